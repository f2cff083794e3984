/*
 * Shows one modeless window with a title and a picture loaded from a file path. GetInstance keeps
 * that window in a static field and clears the field when the window closes, so ShowInstance
 * either refreshes the open window or builds a new one. The window is dragged by a left click on
 * its body and closed by its button.
 */
#region using Directives ...

using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Runtime.CompilerServices;

#endregion

namespace obsaNex
{
    /// <summary>
    /// Interaction logic for Diagram.xaml
    /// </summary>
    public partial class Diagrams : Window
    {
        private static Diagrams _form;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Diagrams()
        {
            InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Diagrams GetInstance()
        {
            if (_form == null)
            {
                // A closed window cannot be shown again: the next call makes a new one.
                _form = new Diagrams();
                _form.Closed += (s, e) => _form = null;
            }
            return _form;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowInstance(string title, string imagePath)
        {
            Diagrams form = GetInstance();
            form.DTitle.Text = title;
            // Uri needs an absolute path, so a relative imagePath is resolved against the current
            // directory first.
            form.Img.Source = new BitmapImage(new Uri(Path.GetFullPath(imagePath)));
            // Show is modeless and returns at once, leaving AutoCAD usable while the diagram is
            // open.
            form.Show();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            DragMove();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CloseButton_Click(object b, RoutedEventArgs d)
        {
            Close();
        }
    }
}
