/*
 * Sets up the tool's WPF window. It binds to its model, records the screen DPI into that model
 * once loaded, and starts at 880 by 580. A left-button press anywhere on the window drags it, and
 * the About button opens a modal About dialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace obsaNex
{
    public partial class MainWindow : System.Windows.Window
    {
        public static MainModel M = new MainModel();

        About aboutWindow;

        public MainWindow()
        {
            InitializeComponent();
            // Data bindings in the window resolve against Model, so it is assigned once
            // InitializeComponent has built the controls.
            DataContext = Model;
            base.KeyDown += MainWindow_KeyDown;
            // The screen's DPI, which the models' drawings and pictures are made at.
            Loaded += (sender, e) =>
            {
                // Read in Loaded, once the window is on a screen; at 150% scaling both axes give
                // 144 (96 × 1.5).
                DpiScale dpi = VisualTreeHelper.GetDpi(this);
                Model.DPIX = dpi.PixelsPerInchX;
                Model.DPIY = dpi.PixelsPerInchY;
            };
            Width = 880;
            Height = 580;
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // DragMove needs the left button held down, which holds here because it runs inside
            // the left-button-down handler.
            DragMove();
        }

        private void AboutButton_Click(object sender, RoutedEventArgs e)
        {
            // A new About is built on each click; with this window as Owner, ShowDialog blocks
            // input here until it closes.
            aboutWindow = new About { Owner = this };
            aboutWindow.ShowDialog();
        }

        private void VideoButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ChannelButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
