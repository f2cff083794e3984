using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System;
using System.Collections.Generic;
using System.Linq;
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
            return Curves.ResultRegion().GetSectionData();
        }

        /// <summary>
        /// Two overloads share this name: one for a list of curves, one for a single polyline,
        /// chosen by the receiver's static type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Region> CreateRegion(this List<Curve> Curves)
        {
            DBObjectCollection curves = new DBObjectCollection();
            Curves.ForEach(c => curves.Add(c));
            return Region.CreateFromCurves(curves).Cast<Region>().ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Region CreateRegion(this Polyline Polyline)
        {
            return (Region)Region.CreateFromCurves(new DBObjectCollection { Polyline })[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Region ResultRegion(this List<Curve> Curves)
        {
            // The largest region is the outline; every other one is a hole in it.
            List<Region> regions = Curves.CreateRegion().OrderByDescending(r => r.Area).ToList();
            foreach (Region hole in regions.Skip(1))
            {
                regions[0].BooleanOperation(BooleanOperationType.BoolSubtract, hole);
            }
            return regions[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetPerimeter(this List<Curve> Curves)
        {
            return Curves.Sum(c => c.GetDistanceAtParameter(c.EndParam));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Region MoveToOrigin(this Region Region)
        {
            // Moves the centroid onto the UCS origin.
            Point2d c = Region.GetCentroid();
            Region.TransformBy(Matrix3d.Displacement(-(c.X * xAxis + c.Y * yAxis)));
            return Region;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Region CopyToOrigin(this Region Region)
        {
            return ((Region)Region.Clone()).MoveToOrigin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetArea(this Region Region)
        {
            return Region.Area;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point2d GetCentroid(this Region Region)
        {
            return Region.AreaProperties(ref origin, ref xAxis, ref yAxis).Centroid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionData GetSectionData(this Region ResultRegion)
        {
            return ResultRegion.GetSectionData(origin, new RegionData());
        }

        /// <summary>
        /// Fills data with the figures about the centroid; the centroid, extents and static moments
        /// are measured from basePoint along the UCS axes.
        /// </summary>
        internal static RegionData GetSectionData(this Region region, Point3d basePoint, RegionData data)
        {
            RegionAreaProperties p = region.AreaProperties(ref basePoint, ref xAxis, ref yAxis);
            double a = p.Area, cx = p.Centroid.X, cy = p.Centroid.Y;
            data.Area = a;
            data.CentroidX = cx;
            data.CentroidY = cy;
            data.InertiaX = p.MomentsOfInertia.X - a * cy * cy;
            data.InertiaY = p.MomentsOfInertia.Y - a * cx * cx;
            data.PolarInertia = data.InertiaX + data.InertiaY;
            data.RadiusOfGyrationX = Math.Sqrt(data.InertiaX / a);
            data.RadiusOfGyrationY = Math.Sqrt(data.InertiaY / a);
            data.SectionModulusXTop = data.InertiaX / (p.MaxPoint.Y - cy);
            data.WxDown = data.InertiaX / (cy - p.MinPoint.Y);
            data.WyLeft = data.InertiaY / (cx - p.MinPoint.X);
            data.WyRight = data.InertiaY / (p.MaxPoint.X - cx);
            data.StaticMomentX = a * cy;
            data.StaticMomentY = a * cx;
            data.MinPX = p.MinPoint.X;
            data.MinPY = p.MinPoint.Y;
            data.MaxPX = p.MaxPoint.X;
            data.MaxPY = p.MaxPoint.Y;
            data.MaxLen = Math.Max(p.MaxPoint.X - p.MinPoint.X, p.MaxPoint.Y - p.MinPoint.Y);
            // TorsionConstant and Sx_Shear (the first moment of the part beyond the centroidal axis)
            // need the section cut at that axis, which region figures alone do not give: they stay 0.
            return data;
        }

        /// <summary>
        /// Unlike GetSectionData, this takes a reference point and returns raw numbers rather than
        /// a bindable RegionData: area, centroid X and Y, moments of inertia about the axes through
        /// SetPoint (X, Y) and the product of inertia.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] GetSectionData2(this Region ResultRegion, Point3d SetPoint)
        {
            RegionAreaProperties p = ResultRegion.AreaProperties(ref SetPoint, ref xAxis, ref yAxis);
            return new[] { p.Area, p.Centroid.X, p.Centroid.Y, p.MomentsOfInertia.X, p.MomentsOfInertia.Y, p.ProductOfInertia };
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
