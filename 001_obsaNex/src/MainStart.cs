using System;
using Autodesk.AutoCAD.Runtime;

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
        }

        public void Initialize()
        {
        }

        public void Terminate()
        {
            return;
        }

        private void OnMainWindowClosed(object sender, EventArgs e)
        {
        }

        private void ApplyAdditionalSettings()
        {
        }
    }
}
