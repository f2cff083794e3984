using System.Windows;
using System.Windows.Controls;

namespace obsaNex
{
    /// <summary>
    /// PileQuk.xaml 的交互逻辑: the bearing check of one borehole.
    /// </summary>
    public partial class PileQuk : UserControl
    {
        public static MPileQuk M => MainWindow.Model.MPileQuk;
        public PileQuk()
        {
            // A new model (no settings file) has no layers list yet: it starts from the sample
            // borehole; a loaded one stays as it was saved.
            if (M.Soils == null)
            {
                M.GenSoilsAndPile();
            }
            InitializeComponent();
        }
        /// <summary>
        /// Checks the current inputs; false when the borehole has no layers, which shows the
        /// HasNoneSoil warning and leaves nothing to draw or report.
        /// </summary>
        bool Operated()
        {
            M.Operating();
            return !M.HasNoneSoil;
        }
        private void Calculate_Click(object sender, RoutedEventArgs e)
        {
            if (Operated())
            {
                M.Drawing(MainWindow.Model.DPIX, MainWindow.Model.DPIY);
                M.DrawCADImage(MainWindow.Model.DPIX, MainWindow.Model.DPIY);
            }
        }
        /// <summary>
        /// Entities in a drawing are not added twice, so each placing draws them anew.
        /// </summary>
        private void ToDrawing_Click(object sender, RoutedEventArgs e)
        {
            if (Operated())
            {
                M.Drawing(MainWindow.Model.DPIX, MainWindow.Model.DPIY);
                BaseModel.ToModelSpace(M.Entities);
            }
        }
        private void Report_Click(object sender, RoutedEventArgs e)
        {
            if (Operated())
            {
                M.WordOut();
            }
        }
    }
}
