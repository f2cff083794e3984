/*
 * Code-behind for a WPF control that draws a sketch from an MEmbeddedParts DataContext onto
 * Canvas0 and lets the user pan and zoom it. Each text change calls Update, which clears Canvas0
 * and builds fifteen Line objects from ML1, ML2, ML3, ML4 and MSA plus fixed offsets. Update then
 * wraps each line in a Dimension and calls DrawDimension with the canvas. A thumb drag shifts
 * Canvas0's Left and Top, which Border_Loaded0 first sets to 0, and the mouse wheel scales the
 * canvas through the ScaleTransform held in its RenderTransform. Border_Loaded sets the integer
 * fields q, w and e to 1.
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
    /// EmbeddedParts.xaml 的交互逻辑
    /// </summary>
    public partial class EmbeddedParts : UserControl
    {
        MEmbeddedParts MEmbeddedParts;
        int q, w, e;
        public EmbeddedParts()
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
            // A DataContext that is not an MEmbeddedParts gives null here, and the first ML1 read
            // then throws NullReferenceException, so an MEmbeddedParts must be the DataContext
            // before any text change reaches Update.
            var ecsdc = DataContext as MEmbeddedParts;

            #region 清除图形
            // Update runs on every edit, so clearing first makes each run replace the previous
            // drawing rather than stack on top of it.
            Canvas0.Children.Clear();
            #endregion
            #region 绘制基础图形
            // Every coordinate comes from two sums, ML1 + ML2 across and ML3 + ML4 down, plus MSA
            // and fixed offsets. With ML1 = 100, ML2 = 50, ML3 = 80, ML4 = 20 and MSA = 30, the
            // base corner is (150, 100), and line0 below is the vertical at x = 180 from y = 330
            // to y = 430.
            var line0 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA,
                Y1 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 200,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 300,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            Line line1, line2, line3, line4, line5, line9, line10, line11, line12, line13, line14;
            Line line6, line7, line8;
            // Each Dimension is built with Brushes.Red, but none reaches Canvas0 until the
            // DrawDimension calls at the end. The Line objects themselves are never added to the
            // canvas directly by this method.
            Dimension Dimension0 = new Dimension(line0, Brushes.Red);
            /*==========*/
            line1 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2,
                Y1 = ecsdc.ML3 + ecsdc.ML4,
                X2 = ecsdc.ML1 + ecsdc.ML2,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 150,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            // line1 is the vertical at ML1 + ML2, running from the base corner down to MSA + 150
            // below it. With the example values it runs from y = 100 to y = 280.
            Dimension Dimension1 = new Dimension(line1, Brushes.Red);
            /*==========*/
            line2 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2,
                Y1 = ecsdc.ML3 + ecsdc.ML4,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA,
                Y2 = ecsdc.ML3 + ecsdc.ML4,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            // line2 spans the top edge from the base corner MSA to the right, from x = 150 to x =
            // 180 in the example.
            Dimension Dimension2 = new Dimension(line2, Brushes.Red);
            /*==========*/
            line3 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA,
                Y1 = ecsdc.ML3 + ecsdc.ML4,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 150,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            // line3 mirrors line1 at x = ML1 + ML2 + MSA, so line1, line2 and line3 form three
            // sides of an open box that is MSA wide.
            Dimension Dimension3 = new Dimension(line3, Brushes.Red);
            /*==========*/
            line4 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA,
                Y1 = ecsdc.ML3 + ecsdc.ML4,
                X2 = ecsdc.ML1 + ecsdc.ML2,
                Y2 = ecsdc.ML3 + ecsdc.ML4,
                Stroke = Brushes.White,
                StrokeThickness = 0.7,
                StrokeDashArray = { 3, 1.5 }
            };
            // line4 retraces line2 from right to left with a dash pattern of 3 on and 1.5 off,
            // both measured in multiples of the stroke thickness.
            Dimension Dimension4 = new Dimension(line4, Brushes.Red);
            /*==========*/
            line5 = new Line()
            {
                X1 = ecsdc.ML1,
                Y1 = ecsdc.ML3,
                X2 = ecsdc.ML1,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 150,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            // line5 is the vertical at ML1 that ends at the same depth as line1. It starts ML4
            // higher (y = 80 against 100 in the example) and sits ML2 further left.
            Dimension Dimension5 = new Dimension(line5, Brushes.Red);
            /*==========*/
            line6 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA,
                Y1 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 250,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 180,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 250,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            // line6 starts at the right side, x = ML1 + ML2 + MSA, and runs 180 to the right at
            // MSA + 250 below the base corner.
            Dimension Dimension6 = new Dimension(line6, Brushes.Red);
            /*==========*/
            line7 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA,
                Y1 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 300,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 180,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 300,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            // line7 repeats line6 50 lower, at MSA + 300, which is the level where line0 ends.
            Dimension Dimension7 = new Dimension(line7, Brushes.Red);
            /*==========*/
            line8 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 180,
                Y1 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 300,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 180,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 250,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            // line8 joins the right ends of line6 and line7. Together with the part of line0
            // between them, these lines close a rectangle 180 wide and 50 high, and line0 reaches
            // another 50 above it.
            Dimension Dimension8 = new Dimension(line8, Brushes.Red);
            /*==========*/
            line9 = new Line()
            {
                X1 = 0,
                Y1 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 150,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 60,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 150,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
                StrokeDashArray = { 3, 1.5 }
            };
            // line9 is a dashed horizontal from the canvas origin x = 0 to 60 past the right side.
            // It lies at depth MSA + 150, where line1, line3 and line5 end.
            Dimension Dimension9 = new Dimension(line9, Brushes.Red);
            /*==========*/
            line10 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA,
                Y1 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 150,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 60,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 150,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
                StrokeDashArray = { 3, 1.5 }
            };
            // line10 lies on top of the last stretch of line9, from the right side out to 60 past
            // it, so the two overlap there.
            Dimension Dimension10 = new Dimension(line10, Brushes.Red);
            /*==========*/
            line11 = new Line()
            {
                X1 = 0,
                Y1 = ecsdc.ML3,
                X2 = 0,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 150,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
                StrokeDashArray = { 3, 1.5 }
            };
            // line11 is a dashed vertical at x = 0 covering the same y range as line5, from ML3 to
            // ML3 + ML4 + MSA + 150.
            Dimension Dimension11 = new Dimension(line11, Brushes.Red);
            /*==========*/
            line12 = new Line()
            {
                X1 = 0,
                Y1 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 250,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 60,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 250,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
                StrokeDashArray = { 3, 1.5 }
            };
            // line12 carries the level of line6 as a dash from x = 0 to 60 past the right side,
            // and line13 below does the same for the level of line7.
            Dimension Dimension12 = new Dimension(line12, Brushes.Red);
            /*==========*/
            line13 = new Line()
            {
                X1 = 0,
                Y1 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 300,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 60,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 300,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
                StrokeDashArray = { 3, 1.5 }
            };
            Dimension Dimension13 = new Dimension(line13, Brushes.Red);
            /*==========*/
            line14 = new Line()
            {
                X1 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 10,
                Y1 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 250,
                X2 = ecsdc.ML1 + ecsdc.ML2 + ecsdc.MSA + 10,
                Y2 = ecsdc.ML3 + ecsdc.ML4 + ecsdc.MSA + 300,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            // line14 is a vertical 10 to the right of line0, between the levels of line6 and
            // line7, inside the rectangle that line8 closes.
            Dimension Dimension14 = new Dimension(line14, Brushes.Red);
            #endregion
            #region 绘制参数
            // The calls run in numbering order, all against the Canvas0 that was cleared at the
            // top of this method.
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
            Dimension12.DrawDimension(Canvas0);
            Dimension13.DrawDimension(Canvas0);
            Dimension14.DrawDimension(Canvas0);
            #endregion
        }

        /// <summary>
        /// Every TextChanged event from a box wired to this handler rebuilds the whole sketch. The
        /// TextChangedEventArgs is passed on as the RoutedEventArgs parameter.
        /// </summary>
        private void InformationChange(object sender, TextChangedEventArgs e)
        {
            Update(sender, e);
        }
        #endregion

        private void Choice(object sender, RoutedEventArgs e)
        {
        }

        private void Choice1(object sender, RoutedEventArgs e)
        {
        }

        private void Choice2(object sender, RoutedEventArgs e)
        {
        }

        private void Choice3(object sender, RoutedEventArgs e)
        {
        }


        #region 缩放控制
        private void Thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
        }

        /// <summary>
        /// Canvas.GetLeft returns NaN while Left is unset, and NaN plus any change stays NaN. That
        /// is why Border_Loaded0 sets Left and Top to 0 before drags are added to them here.
        /// </summary>
        private void Thumb_DragDeltaT(object sender, DragDeltaEventArgs e)
        {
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
            // Dividing by 1.1 on a notch down undoes a notch up: 1 becomes 1.1, then 1. The
            // default identity RenderTransform is not a ScaleTransform, so the first notch starts
            // a new one at scale 1 and replaces whatever transform was there.
            zoom.ScaleX = zoom.ScaleY = zoom.ScaleX * (e.Delta > 0 ? 1.1 : 1 / 1.1);
            // The assignment matters the first time, when zoom is the newly created transform and
            // not one already on Canvas0.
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
            // this.e is needed below because the handler's parameter e hides the field of the same
            // name.
            q = 1;
            w = 1;
            this.e = 1;
        }

        private async void Border_Loaded0(object sender, RoutedEventArgs e)
        {
            // Gives Canvas0 an explicit position of (0, 0), so Thumb_DragDeltaT adds drag changes
            // to numbers rather than to the NaN default.
            Canvas.SetLeft(Canvas0, 0);
            Canvas.SetTop(Canvas0, 0);
        }
        #endregion
    }
}
