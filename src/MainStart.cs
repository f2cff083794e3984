using System;
using Autodesk.AutoCAD.Runtime;
using Quick3.ReinforcedConcrete;

namespace obsaNex
{
    /// <summary>
    /// AutoCAD creates this class on load, calling Initialize then and Terminate on shutdown.
    /// </summary>
    public partial class MainStart : Autodesk.AutoCAD.Runtime.IExtensionApplication
    {
        /// <summary>
        /// Typing EF at the AutoCAD command line runs this method.
        /// </summary>
        [CommandMethod("EF")]
        public void EF()
        {
            Start();
        }

        public void Initialize()
        {
        }

        public void Terminate()
        {
            return;
        }

        /// <summary>
        /// Builds the one window on first use (settings, licence state, save on close), then shows it.
        /// The licence is checked first, so a check that throws leaves no window behind.
        /// </summary>
        private void Start()
        {
            if (MainStart.MainWindow == null)
            {
                bool isVerification = KeyForApp.RegistrationVerification(eRcAppliction.ApplictionName, eRcAppliction.ProductKey);
                LoadSetup();
                MainWindow.Model.IsVerification = isVerification;
                MainStart.MainWindow.Closed += OnMainWindowClosed;
            }
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModelessWindow(MainStart.MainWindow);
        }

        private void OnMainWindowClosed(object sender, EventArgs e)
        {
            Xml<MainModel>.Serializer(MainWindow.Model, UserPath);
            MainStart.MainWindow = null;
        }

        private void ApplyAdditionalSettings()
        {
        }
    }
}
