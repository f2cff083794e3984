#region using Directives ...

using System.Windows;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using obsaNex.Properties;

#endregion

namespace obsaNex
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : Window
    {
        /// <summary>
        /// Clicking anywhere on the window drags it. DragMove requires the left button to be down,
        /// which holds inside this override.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            DragMove();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public About()
        {
            InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Window_Loaded(object b, RoutedEventArgs d)
        {
            HardwareSerialNumber_tb.Text = KeyForApp.ObtainHardwareSerialNumber();
        }
        /// <summary>
        /// Handler for the Register button, which is wired up in About.xaml. The hardware serial
        /// box is read-only, so only the license code box takes user input. The code goes to the
        /// licence server of the settings, which alone grants the registration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RegisterButton_Click(object b, RoutedEventArgs d)
        {
            SocketClient.NewVer = LicenseCodeFromUser_tb.Text;
            SocketClient.Link(Settings.Default.LicenceServerAddress, Settings.Default.LicenceServerPort);
        }
    }
}
