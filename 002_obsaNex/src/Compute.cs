using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace obsaNex
{
    /// <summary>
    /// Wind pressure helpers: the combination list and its entries.
    /// </summary>
    public static class Compute
    {
        /// <summary>
        /// The combination list; item 1's Tag holds the terrain entry read by MWind.E34.
        /// </summary>
        public static ItemsControl _zb;

        /// <summary>
        /// Splits a stored entry into its fields.
        /// </summary>
        public static List<string> RecallMessage(string message)
        {
            return null;
        }

        /// <summary>
        /// The height below which the wind pressure height factor stays constant.
        /// </summary>
        public static double MultiMinMaxZ(double min, double max, string terrainCategory)
        {
            return 0;
        }
    }

    public static class fLib
    {
        /// <summary>
        /// The cities chosen in the wind panel.
        /// </summary>
        public static List<CityWind> Selections = new List<CityWind>();
    }

    public static class eSaveMSHEETS
    {
        /// <summary>
        /// Writes the terrain factor sheet.
        /// </summary>
        public static Task SaveTFactor(object sender, RoutedEventArgs e)
        {
            return Task.CompletedTask;
        }
    }
}
