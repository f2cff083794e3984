/*
 * Code-behind for a WPF control that draws a sketch from an MMechanicalAnchor DataContext onto
 * Canvas0 and lets the user pan and zoom it. On each text change, Update keeps the DataContext in
 * the ecsdc field, clears Canvas0 and builds seven Line objects whose coordinates mostly add
 * ecsdc.MA to fixed offsets. Update then wraps each line in a Dimension and calls DrawDimension
 * with the canvas. Thumb drags move Canvas0 through its Left and Top, which Border_Loaded0 first
 * sets to 0, and the wheel scales it through a ScaleTransform.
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
    /// MechanicalAnchor.xaml 的交互逻辑
    /// </summary>
    public partial class MechanicalAnchor : UserControl
    {
        MMechanicalAnchor ecsdc;
        int q, w, e;
        public MechanicalAnchor()
        {
            InitializeComponent();
        }




        #region 工具

        private void Update(object sender, RoutedEventArgs e)
        {
            // The cast result is kept in the ecsdc field. A DataContext that is not an
            // MMechanicalAnchor leaves the field null, and the first MA read then throws
            // NullReferenceException.
            ecsdc = DataContext as MMechanicalAnchor;
            // Clearing first makes each edit replace the previous drawing instead of adding to it.
            Canvas0.Children.Clear();
            #region 绘制基础图形
            /*==========*/
            var line0 = new Line()
            {
                X1 = ecsdc.MA + 500,
                Y1 = ecsdc.MA + 350,
                X2 = ecsdc.MA + 675,
                Y2 = ecsdc.MA + 350,
                Stroke = Brushes.White,
                StrokeThickness = 0.7
            };
            // Every coordinate except the x values of line5 and line6 adds ecsdc.MA to a fixed
            // offset, so MA shifts those lines together along both axes. With MA = 20, line0 above
            // runs from (520, 370) to (695, 370).
            Line line1, line2, line3, line4, line5, line6;
            Dimension Dimension0 = new Dimension(line0, Brushes.Red);
            /*==========*/
            line1 = new Line()
            {
                X1 = ecsdc.MA,
                Y1 = ecsdc.MA,
                X2 = ecsdc.MA + 1200,
                Y2 = ecsdc.MA,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
            };
            // line1 is the top edge from (MA, MA) to (MA + 1200, MA). In the example it runs from
            // x = 20 to x = 1220 at y = 20.
            Dimension Dimension1 = new Dimension(line1, Brushes.Red);
            /*==========*/
            line2 = new Line()
            {
                X1 = ecsdc.MA + 380,
                Y1 = ecsdc.MA,
                X2 = ecsdc.MA + 380,
                Y2 = ecsdc.MA + 350,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
            };
            // line2 drops from the top edge, 380 in from the left, down to depth 350. That is the
            // level of line0, which starts 120 further right at MA + 500.
            Dimension Dimension2 = new Dimension(line2, Brushes.Red);
            /*==========*/
            line3 = new Line()
            {
                X1 = ecsdc.MA + 1200,
                Y1 = ecsdc.MA,
                X2 = ecsdc.MA + 1200,
                Y2 = ecsdc.MA + 350,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
            };
            // line3 is the right side at MA + 1200 and has the same 350 height as line2.
            Dimension Dimension3 = new Dimension(line3, Brushes.Red);
            /*==========*/
            line4 = new Line()
            {
                X1 = ecsdc.MA,
                Y1 = ecsdc.MA + 100,
                X2 = ecsdc.MA + 1200,
                Y2 = ecsdc.MA + 100,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
                StrokeDashArray = { 3, 1.5 }
            };
            // line4 is a dashed line across the full 1200 width, 100 below the top edge.
            Dimension Dimension4 = new Dimension(line4, Brushes.Red);
            /*==========*/
            line5 = new Line()
            {
                X1 = 0,
                Y1 = ecsdc.MA,
                X2 = 0,
                Y2 = ecsdc.MA + 350,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
            };
            // line5 stands at x = 0, not at MA, and covers the same height range as line2 and
            // line3.
            Dimension Dimension5 = new Dimension(line5, Brushes.Red);
            /*==========*/
            line6 = new Line()
            {
                X1 = 0,
                Y1 = ecsdc.MA + 175,
                X2 = 1200,
                Y2 = ecsdc.MA + 175,
                StrokeThickness = 0.7,
                Stroke = Brushes.White,
                StrokeDashArray = { 3, 1.5 }
            };
            // line6 is dashed at half the 350 height, MA + 175. Its x ends are the plain values 0
            // and 1200, so with MA = 20 it spans 0 to 1200 while line1 spans 20 to 1220.
            Dimension Dimension6 = new Dimension(line6, Brushes.Red);
            #endregion
            #region 绘制参数
            // The Dimension objects reach Canvas0 only through these calls, which run in numbering
            // order after all seven are built.
            Dimension0.DrawDimension(Canvas0);
            Dimension1.DrawDimension(Canvas0);
            Dimension2.DrawDimension(Canvas0);
            Dimension3.DrawDimension(Canvas0);
            Dimension4.DrawDimension(Canvas0);
            Dimension5.DrawDimension(Canvas0);
            Dimension6.DrawDimension(Canvas0);
            #endregion
        }

        private void InformationChange(object sender, TextChangedEventArgs e)
        {
            // Each TextChanged event rebuilds the whole drawing from the current DataContext
            // values.
            Update(sender, e);
        }


        #endregion

        private void Choice(object sender, RoutedEventArgs e)
        {
        }

        private void Choice1(object sender, RoutedEventArgs e)
        {
        }

        private void SelectionChange(object sender, SelectionChangedEventArgs e)
        {
        }



        #region 缩放控制
        private void Thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
        }

        private void Thumb_DragDeltaT(object sender, DragDeltaEventArgs e)
        {
            // Canvas.GetLeft gives NaN while Left is unset, so these sums depend on Border_Loaded0
            // having placed Canvas0 at (0, 0) first.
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
            // default identity RenderTransform is not a ScaleTransform, so the first notch creates
            // a new one at scale 1 and replaces whatever transform was there.
            zoom.ScaleX = zoom.ScaleY = zoom.ScaleX * (e.Delta > 0 ? 1.1 : 1 / 1.1);
            // The assignment is needed the first time, when zoom is the newly created transform.
            Canvas0.RenderTransform = zoom;
        }
        #endregion
        #region 图框显示控制
        private void Border_Loaded(object sender, RoutedEventArgs e)
        {
            // this.e is required here because the parameter e hides the field of the same name.
            q = 1;
            w = 1;
            this.e = 1;
        }

        private async void Border_Loaded0(object sender, RoutedEventArgs e)
        {
            // Puts Canvas0 at an explicit (0, 0), so the drag handler adds changes to numbers
            // rather than to NaN.
            Canvas.SetLeft(Canvas0, 0);
            Canvas.SetTop(Canvas0, 0);
        }
        #endregion
    }
}
