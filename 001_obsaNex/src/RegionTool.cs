using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace obsaNex
{
    public static partial class RegionTool
    {
        /// <summary>
        /// Extension on the selected curve list, so callers can chain it straight after
        /// GetCurvesSelection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionData GetSectionDataFromCurves(this List<Curve> Curves)
        {
            return null;
        }

        /// <summary>
        /// Two overloads share this name: one for a list of curves, one for a single polyline,
        /// chosen by the receiver's static type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Region> CreateRegion(this List<Curve> Curves)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Region CreateRegion(this Polyline Polyline)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Region ResultRegion(this List<Curve> Curves)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetPerimeter(this List<Curve> Curves)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Region MoveToOrigin(this Region Region)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Region CopyToOrigin(this Region Region)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetArea(this Region Region)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point2d GetCentroid(this Region Region)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionData GetSectionData(this Region ResultRegion)
        {
            return default;
        }

        /// <summary>
        /// Unlike GetSectionData, this takes a reference point and returns raw numbers rather than
        /// a bindable RegionData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] GetSectionData2(this Region ResultRegion, Point3d SetPoint)
        {
            return default;
        }

        /// <summary>
        /// These static fields are evaluated once, on first use of RegionTool, so they keep the
        /// database and editor current at that moment even if the user later switches drawings.
        /// </summary>
        static readonly Database db = HostApplicationServices.WorkingDatabase;

        /// <summary>
        /// Type initialization throws if no document is active; the exception then surfaces as
        /// TypeInitializationException on every later RegionTool call.
        /// </summary>
        static readonly Editor ed = AcApp.DocumentManager.MdiActiveDocument.Editor;
        /// <summary>
        /// The UCS origin and axes are copied once; a UCS change made afterwards is not reflected
        /// in org, xAxis or yAxis.
        /// </summary>
        static CoordinateSystem3d cs = ed.CurrentUserCoordinateSystem.CoordinateSystem3d;
        static Point3d org = cs.Origin;
    }
}
