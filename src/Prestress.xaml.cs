/*
 * Code-behind for a WPF control that draws a sketch from an MPrestress DataContext onto Canvas0
 * and lets the user pan and zoom it. Each text change runs Update, which clears the canvas and
 * builds twelve Line objects from PL1, PL2 and PL3 plus fixed offsets. Update then wraps each line
 * in a Dimension and calls DrawDimension with the canvas. A thumb drag shifts Canvas0's Left and
 * Top, the mouse wheel scales it through a ScaleTransform, and Border_Loaded sets q and w to 1.
 */
using Quick3.ReinforcedConcrete;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
namespace obsaNex
{
    /// <summary>
    /// Prestress.xaml 的交互逻辑
    /// </summary>
    public partial class Prestress : UserControl
    {
        MPrestress MPrestress;

        int q, w;

        public Prestress()
        {
            InitializeComponent();
        }

        #region 工具
        /// <summary>
        /// 更新控件修改后的形状信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Update(object sender, RoutedEventArgs e)
        {
            // A DataContext that is not an MPrestress gives null here, and the first PL1 read then
            // throws NullReferenceException, so the DataContext has to be set before text changes
            // arrive.
            var ecsdc = DataContext as MPrestress;

            #region 清除图形
            // Clearing first makes repeated edits replace earlier drawings rather than stack on
            // them.
            Canvas0.Children.Clear();
            #endregion
            #region 绘制图形
            // Every point is an offset from the base corner (PL1 + PL2, PL3 + PL2). PL2 enters
            // both sums, so raising it moves the whole outline diagonally. With PL1 = 100, PL2 =
            // 50 and PL3 = 200, the base is (150, 250) and line0 below runs from (400, 850) to
            // (575, 850).
            var line0 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 250,
                Y1 = ecsdc.PL3 + ecsdc.PL2 + 600,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 425,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 600,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            Line line1, line2, line3, line4, line5, line6, line7, line8, line9, line10, line11;
            // The offsets below are written as (across, down) from the base corner. All lines here
            // use a stroke thickness of 1, against 0.7 in the EmbeddedParts and MechanicalAnchor
            // drawings.
            Dimension Dimension0 = new Dimension(line0, Brushes.Red);
            /*==========*/
            line1 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2,
                Y1 = ecsdc.PL3 + ecsdc.PL2,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 1170,
                Y2 = ecsdc.PL3 + ecsdc.PL2,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line1 is the top edge from (0, 0) to (1170, 0). In the example it spans x = 150 to x
            // = 1320 at y = 250.
            Dimension Dimension1 = new Dimension(line1, Brushes.Red);
            /*==========*/
            line2 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 250,
                Y1 = ecsdc.PL3 + ecsdc.PL2,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 250,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 600,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line2 drops from the top edge at 250 down to depth 600, where line0 starts.
            Dimension Dimension2 = new Dimension(line2, Brushes.Red);
            /*==========*/
            line3 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 1170,
                Y1 = ecsdc.PL3 + ecsdc.PL2,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 1170,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 600,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line3 is the matching drop at 1170 and ends at (1170, 600), where line10 begins.
            Dimension Dimension3 = new Dimension(line3, Brushes.Red);
            /*==========*/
            line4 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 425,
                Y1 = ecsdc.PL3 + ecsdc.PL2 + 600,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 375,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 650,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line4 slants from the right end of line0 at (425, 600) back and down to (375, 650),
            // a 50 by 50 step inward.
            Dimension Dimension4 = new Dimension(line4, Brushes.Red);
            /*==========*/
            line5 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 375,
                Y1 = ecsdc.PL3 + ecsdc.PL2 + 650,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 375,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 850,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line5 continues straight down at 375, from depth 650 to depth 850.
            Dimension Dimension5 = new Dimension(line5, Brushes.Red);
            /*==========*/
            line6 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 375,
                Y1 = ecsdc.PL3 + ecsdc.PL2 + 850,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 425,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 900,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line6 slants out again from (375, 850) to (425, 900), mirroring line4.
            Dimension Dimension6 = new Dimension(line6, Brushes.Red);
            /*==========*/
            line7 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 425,
                Y1 = ecsdc.PL3 + ecsdc.PL2 + 900,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 1345,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 900,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line7 is the bottom edge at depth 900, from 425 to 1345.
            Dimension Dimension7 = new Dimension(line7, Brushes.Red);
            /*==========*/
            line8 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 1345,
                Y1 = ecsdc.PL3 + ecsdc.PL2 + 900,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 1420,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 650,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line8 climbs from the bottom right at (1345, 900) out to (1420, 650), 75 across for
            // 250 up.
            Dimension Dimension8 = new Dimension(line8, Brushes.Red);
            /*==========*/
            line9 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 1420,
                Y1 = ecsdc.PL3 + ecsdc.PL2 + 650,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 1420,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 508,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line9 rises at 1420 from depth 650 to depth 508, and its upper end meets no other
            // line.
            Dimension Dimension9 = new Dimension(line9, Brushes.Red);
            /*==========*/
            line10 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 1170,
                Y1 = ecsdc.PL3 + ecsdc.PL2 + 600,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 1345,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 600,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line10 runs from the foot of line3 at (1170, 600) right to (1345, 600), level with
            // line0.
            Dimension Dimension10 = new Dimension(line10, Brushes.Red);
            /*==========*/
            line11 = new Line()
            {
                X1 = ecsdc.PL1 + ecsdc.PL2 + 1345,
                Y1 = ecsdc.PL3 + ecsdc.PL2 + 600,
                X2 = ecsdc.PL1 + ecsdc.PL2 + 1345,
                Y2 = ecsdc.PL3 + ecsdc.PL2 + 900,
                Stroke = Brushes.White,
                StrokeThickness = 1
            };
            // line11 drops at 1345 from depth 600 to 900, where it meets the end of line7 and the
            // start of line8. Together, line3, line10 and line11 step the right side out by 175.
            Dimension Dimension11 = new Dimension(line11, Brushes.Red);
            #endregion
            #region 绘制参数
            // Dimensions are handed to the canvas only after all twelve are built, and in
            // numbering order.
            Dimension0.DrawDimension(Canvas0);
            Dimension1.DrawDimension(Canvas0);
            Dimension2.DrawDimension(Canvas0);
            Dimension3.DrawDimension(Canvas0);
            Dimension4.DrawDimension(Canvas0);
            Dimension5.DrawDimension(Canvas0);
            Dimension6.DrawDimension(Canvas0);
            Dimension7.DrawDimension(Canvas0);
            Dimension8.DrawDimension(Canvas0);
            Dimension9.DrawDimension(Canvas0);
            Dimension10.DrawDimension(Canvas0);
            Dimension11.DrawDimension(Canvas0);
            #endregion
        }
        #endregion

        private void InformationChange(object sender, TextChangedEventArgs e)
        {
            // Every TextChanged event re-runs Update, so each edit rebuilds the whole sketch from
            // the current DataContext values.
            Update(sender, e);
        }


        private void Choice(object sender, RoutedEventArgs e)
        {
        }



        #region 缩放控制
        private void Thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
        }

        private void Thumb_DragDeltaT(object sender, DragDeltaEventArgs e)
        {
            // Canvas.GetLeft returns NaN while Left is unset, and NaN plus any change stays NaN,
            // so this moves the canvas only once Left and Top already hold numbers.
            double X = Canvas.GetLeft(Canvas0) + e.HorizontalChange;
            double Y = Canvas.GetTop(Canvas0) + e.VerticalChange;
            Canvas.SetLeft(Canvas0, X);
            Canvas.SetTop(Canvas0, Y);
        }

        private void Thumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void Grid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Each notch scales the sketch by a tenth, up or down.
            var zoom = Canvas0.RenderTransform as ScaleTransform ?? new ScaleTransform();
            // Dividing by 1.1 on a notch down undoes a notch up: 1 becomes 1.1, then 1. If
            // RenderTransform is not a ScaleTransform, as with the default identity transform, a
            // new one at scale 1 takes its place.
            zoom.ScaleX = zoom.ScaleY = zoom.ScaleX * (e.Delta > 0 ? 1.1 : 1 / 1.1);
            // Reassigning matters the first time, when zoom is the newly created transform.
            Canvas0.RenderTransform = zoom;
        }
        #endregion
        #region 图框显示控制
        /// <summary>
        /// 总显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_Loaded(object sender, RoutedEventArgs e)
        {
            // Sets the q and w fields to 1 once the border has loaded.
            q = 1;
            w = 1;
        }
        #endregion
    }
}
