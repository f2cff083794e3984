using System.Windows.Controls;

namespace AlphaChinaGrid
{
    public static class ChinaGrid
    {
        /// <summary>
        /// The grid laid over a seismic panel; the panels show or hide it.
        /// </summary>
        public class AlphaChinaGrid : UserControl
        {
        }
    }
}
