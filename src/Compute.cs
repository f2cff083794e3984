using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace obsaNex
{
    /// <summary>
    /// Wind pressure helpers: the combination list and its entries.
    /// </summary>
    public static class Compute
    {
        /// <summary>
        /// The combination list; item 1's Tag holds the terrain entry read by
        /// MWind.PressureHeightFactor.
        /// </summary>
        public static ItemsControl CombinationList;

        /// <summary>
        /// Splits a stored entry into its fields.
        /// </summary>
        public static List<string> RecallMessage(string message)
        {
            return message?.Split(',').ToList();
        }

        /// <summary>
        /// The height below which the wind pressure height factor stays constant (GB 50009-2012
        /// 8.2.1: 5, 10, 15 and 30 m for terrain categories A to D), kept within min and max.
        /// </summary>
        public static double MultiMinMaxZ(double min, double max, string terrainCategory)
        {
            double z = new[] { 5.0, 10, 15, 30 }["ABCD".IndexOf(terrainCategory)];
            return Math.Min(Math.Max(z, min), max);
        }
    }

    public static class fLib
    {
        /// <summary>
        /// The cities chosen in the wind panel: the Wind view hands on its list's selected items.
        /// </summary>
        public static IList Selections = new List<CityWind>();
    }

    public static class eSaveMSHEETS
    {
        /// <summary>
        /// Writes the terrain factor sheet: the model's diagram and footnote, into model space.
        /// </summary>
        public static Task SaveTFactor(object sender, RoutedEventArgs e)
        {
            MTerrainFactor model = MainWindow.Model.MTerrainFactor;
            model.Read();
            SaveTFactor(model);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Adds the footnote to the drawn model, places it by the entries that WordOut queues
        /// (moved by X, Y, given the colour), empties the queue and writes all into model space.
        /// </summary>
        public static void SaveTFactor(MTerrainFactor model)
        {
            int drawn = model.Entities.Count;
            model.WordOut();
            foreach (CoorItem item in InterfMW.TransCoorList)
            {
                foreach (Entity footnote in model.Entities.Skip(drawn))
                {
                    footnote.TransformBy(Matrix3d.Displacement(new Vector3d(item.X, item.Y, 0)));
                    footnote.ColorIndex = item.Color;
                }
            }
            InterfMW.TransCoorList.Clear();
            BaseModel.ToModelSpace(model.Entities);
        }
    }
}
