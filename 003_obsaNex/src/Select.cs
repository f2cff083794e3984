using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using AcGi = Autodesk.AutoCAD.GraphicsInterface;

namespace obsaNex
{
    public static class Select
    {
        /// <summary>
        /// Extension on Database that returns the chosen outlines as curves.
        /// </summary>
        public static List<Curve> GetCurvesSelection(this Database db)
        {
            return null;
        }
    }
}
