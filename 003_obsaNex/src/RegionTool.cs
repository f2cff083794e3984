using System.Collections.Generic;
using System.Windows.Media;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using AcAp = Autodesk.AutoCAD.ApplicationServices;
using AcCo = Autodesk.AutoCAD.Colors;
using AcCoreMd = Autodesk.AutoCAD.DatabaseServices;
using AcCoreMg = Autodesk.AutoCAD.Geometry;

namespace obsaNex
{
    public static class RegionTool
    {
        private static readonly Database database;

        private static readonly Editor editor;

        /// <summary>
        /// These values stay as captured at first use.
        /// </summary>
        private static CoordinateSystem3d userCoordinateSystem;

        private static Point3d origin;

        private static Vector3d xAxis;

        private static Vector3d yAxis;

        /// <summary>
        /// The editor, coordinate system and axes are read once, on first use of this class, so
        /// later documents or UCS changes do not update them.
        /// </summary>
        static RegionTool()
        {
            database = HostApplicationServices.WorkingDatabase;
            // This needs an active document at first use; with none open, initialisation throws
            // and the class stays unusable for the session.
            editor = AcAp.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            userCoordinateSystem = editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
            origin = userCoordinateSystem.Origin;
            xAxis = userCoordinateSystem.Xaxis;
            yAxis = userCoordinateSystem.Yaxis;
        }

        /// <summary>
        /// Extension on the curve list, so calls read as curves.GetSectionDataFromCurves().
        /// </summary>
        public static RegionData GetSectionDataFromCurves(this List<Curve> Curves)
        {
            return null;
        }

        /// <summary>
        /// The list overload returns a list of regions, while the polyline overload returns a
        /// single region.
        /// </summary>
        public static List<Region> CreateRegion(this List<Curve> Curves)
        {
            return null;
        }

        public static Region CreateRegion(this Polyline Polyline)
        {
            return null;
        }

        public static Region ResultRegion(this List<Curve> Curves)
        {
            return null;
        }

        public static double GetPerimeter(this List<Curve> Curves)
        {
            return default;
        }

        public static Region MoveToOrigin(this Region Region)
        {
            return null;
        }

        public static Region CopyToOrigin(this Region Region)
        {
            return null;
        }

        public static double GetArea(this Region Region)
        {
            return default;
        }

        public static Point2d GetCentroid(this Region Region)
        {
            return default;
        }

        public static RegionData GetSectionData(this Region ResultRegion)
        {
            return null;
        }

        /// <summary>
        /// Returns raw values as an array rather than a RegionData object.
        /// </summary>
        public static double[] GetSectionData2(this Region ResultRegion, Point3d SetPoint)
        {
            return null;
        }
    }
}
