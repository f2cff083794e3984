using System;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using obsaNex;
using obsaNex.Extensions;
using Autodesk.AutoCAD.Colors;
using System.Windows;
using System.Security.Authentication;
using Autodesk.AutoCAD.GraphicsInterface;

namespace obsaNex
{
    /// <summary>
    /// AutoCAD creates this class on load, calling Initialize then and Terminate on shutdown.
    /// </summary>
    public class MainStart : Autodesk.AutoCAD.Runtime.IExtensionApplication
    {
        public static string ProjectName;
        public static string DesignName;

        public static string UserPath;

        /// <summary>
        /// Static so the one window outlives a single run of the EF command.
        /// </summary>
        public static MainWindow MainWindow;

        public double CurrentVersion;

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
