/*
 * Holds the section figures of a closed shape for data binding. GetSectionData merges the given
 * curves into one region, taking the largest region and subtracting every smaller one as a hole,
 * then writes that region's figures into this instance.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace obsaNex
{
    public partial class RegionData : INotifyPropertyChanged
    {
        readonly Database db;

        public double CentroidX { get; set; }

        public double CentroidY { get; set; }

        public double A { get; set; }

        public double Ip { get; set; }

        public double Ix { get; set; }

        public double Iy { get; set; }

        public double Rix { get; set; }

        public double Riy { get; set; }

        public double WxUp { get; set; }

        public double WxDown { get; set; }

        public double WyLeft { get; set; }

        public double WyRight { get; set; }

        public double Sx { get; set; }

        public double Sy { get; set; }

        public double MaxPX { get; set; }

        public double MaxPY { get; set; }

        public double MinPX { get; set; }

        public double MinPY { get; set; }

        /// <summary>
        /// Larger of the bounding-box width and height; a 200 by 300 box gives 300.
        /// </summary>
        public double MaxLen { get; set; }

        public double T { get; set; }
        public double Sx_Shear { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetSectionData(List<Curve> Curves, Point3d SetPoint)
        {
            // CentroidX, CentroidY, the extents and the static moments come out relative to
            // SetPoint along the current UCS axes, while the inertia figures are shifted to the
            // centroid, so moving SetPoint changes only the former.
            Curves.ResultRegion().GetSectionData(SetPoint, this);
        }
    }
}
