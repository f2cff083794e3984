/*
 * Holds a region's computed section properties as plain settable values and lets bound listeners
 * be notified through PropertyChanged whenever a caller raises it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace obsaNex
{
    public partial class RegionData : INotifyPropertyChanged
    {
        private readonly Database database;

        public double Area { get; set; }

        public double PolarInertia { get; set; }

        public double InertiaX { get; set; }

        public double InertiaY { get; set; }

        public double RadiusOfGyrationX { get; set; }

        public double RadiusOfGyrationY { get; set; }

        public double SectionModulusXTop { get; set; }

        public double StaticMomentX { get; set; }

        public double StaticMomentY { get; set; }

        public double TorsionConstant { get; set; }

        /// <summary>
        /// The field target keeps event subscribers out of serialization, so serialized data
        /// carries only the property values.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call does nothing when no listener has subscribed.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
