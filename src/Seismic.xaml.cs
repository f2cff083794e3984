using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Autodesk.AutoCAD.EditorInput;
using eGet;
using AlphaChinaGrid;
namespace obsaNex
{
    /// <summary>
    /// Seismic.xaml 的交互逻辑
    /// </summary>
    public partial class Seismic : UserControl
    {
        public static MSeismic M => MainWindow.Model.MSeismic;
        public Seismic()
        {
            InitializeComponent();
            Grid0.Children.Add(new ChinaGrid.AlphaChinaGrid());
        }
        private void GridForPaths_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var operation = GridForPaths;
            if (operation == null)
            {
                Console.WriteLine("GridChildren 集合为空。");
                return;
            }
            else if (operation.Children.Count > 1)
            {
                var s = (operation.Children[1] as RadioButton);
                s.IsChecked = false;
            }
        }
        /// <summary>
        /// Acts only when a county was chosen, not when the list is cleared or replaced.
        /// </summary>
        private void Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0) return;
            var blockId = eBlock.FindBlock(MSeismic.GetInstance().PgEBlockName);
            var pgPoint = MSeismic.GetInstance().PgBasePoint;
            // FirstOrDefault returns null when the grid holds no AlphaChinaGrid, and the next line
            // then throws.
            var g = (Grid0.Children.OfType<ChinaGrid.AlphaChinaGrid>().FirstOrDefault());
            g.Visibility = Visibility.Visible;
            // Mode 10 is the only mode that shows the rotation thumb on the coefficient panel.
            if (MSeismic.GetInstance().Checked == 10)
            {
                SeismicCoefficient.M.Thumb0.Visibility = Visibility.Visible;
            }
            else SeismicCoefficient.M.Thumb0.Visibility = Visibility.Hidden;
            // Checked is used below as a child index, so the method stops when GridForPaths has
            // too few children for it. A null Checked is treated as 10.
            if (GridForPaths.Children.Count <= MSeismic.GetInstance().Checked.NotNull(10)) return;
            StackPanel panel;
            // All panels are collapsed first, so that only the selected one is left visible
            // afterwards; the RadioButton among them is not a panel and stays.
            for (int i = 0; i < GridForPaths.Children.Count; i++)
            {
                if ((panel = GridForPaths.Children[i] as StackPanel) != null) panel.Visibility = Visibility.Collapsed;
            }
            panel = (GridForPaths.Children[MSeismic.GetInstance().Checked.NotNull(10)] as StackPanel);
            panel.Visibility = Visibility.Visible;
            var fGetPoints = new fGetPoint
            {
                PointX = pgPoint.X,
                PointY = pgPoint.Y,
                PointZ = pgPoint.Z,
                GivenEnt = blockId
            };
            if (blockId.IsNull) return;
            // A prompt from the modeless window runs inside the window's user interaction.
            Editor editor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            using (EditorUserInteraction interaction = editor.StartUserInteraction(Window.GetWindow(this)))
            {
                fGetPoints.InsertAtPickedPoint();
                interaction.End();
            }
        }
    }
}
