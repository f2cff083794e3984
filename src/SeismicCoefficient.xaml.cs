using AlphaChinaGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace obsaNex
{
    /// <summary>
    /// SeismicCoefficient.xaml 的交互逻辑
    /// </summary>
    public partial class SeismicCoefficient : UserControl
    {
        int modeChecks = 0;
        int scaleState = 0;
        public static MSeismicCoefficient M => MainWindow.Model.MSeismicCoefficient;
        Canvas CanvasChecked;
        /// <summary>
        /// Children added to GridForPaths by the current mode.
        /// </summary>
        List<UIElement> figureTexts = new List<UIElement>();
        int lastFixedChild;
        int AngleInt;
        Transform RotateTransforms;
        Point oldP;
        /// <summary>
        /// Opacity of the image, changed by the wheel.
        /// </summary>
        double imageOpacity = 1.0;
        int overlayRow, overlayColumn, canvasRow, canvasColumn;
        public SeismicCoefficient()
        {
            InitializeComponent();
            Grid0.Children.Add(new ChinaGrid.AlphaChinaGrid());
            M.Thumb0 = Thumb0;
        }
        /// <summary>
        /// Works the whole coefficient out again and redraws it.
        /// </summary>
        void AllSeismicCoefficient()
        {
            M.Read();
        }
        /// <summary>
        /// Turns the diagram by the thumb's rotation.
        /// </summary>
        void RotateImage()
        {
            ImageEffect.RenderTransform = RotateTransforms;
        }
        /// <summary>
        /// Shows the amplified coefficient.
        /// </summary>
        void AlphaUp()
        {
            M.AlphaUp();
        }
        /// <summary>
        /// Moves the grid's ChinaGrid overlay to that cell.
        /// </summary>
        void MoveOverlay(int row, int column, Grid grid)
        {
            foreach (var overlay in grid.Children.OfType<ChinaGrid.AlphaChinaGrid>())
            {
                Grid.SetRow(overlay, row);
                Grid.SetColumn(overlay, column);
            }
        }
        /// <summary>
        /// Moves the grid's thumb canvas to that cell.
        /// </summary>
        void MoveCanvas(int row, int column, Grid grid)
        {
            foreach (var canvas in grid.Children.OfType<Canvas>())
            {
                Grid.SetRow(canvas, row);
                Grid.SetColumn(canvas, column);
            }
        }
        /// <summary>
        /// Lists the curve's figures after the fixed children of GridForPaths; lastFixedChild is the
        /// last fixed child, so Mode_Checked removes them again.
        /// </summary>
        void ShowFigures()
        {
            foreach (var old in figureTexts)
                GridForPaths.Children.Remove(old);
            figureTexts.Clear();
            lastFixedChild = GridForPaths.Children.Count - 1;
            foreach (var text in new[] { "γ = " + M.Gamma, "η1 = " + M.Eta1, "η2 = " + M.Eta2, "α1 = " + M.Alpha1 })
            {
                var line = new TextBlock { Text = text };
                figureTexts.Add(line);
                GridForPaths.Children.Add(line);
            }
        }
        /// <summary>
        /// Scales the diagram.
        /// </summary>
        void ScaleImage(double scale)
        {
            ImageEffect.LayoutTransform = new ScaleTransform(scale, scale);
        }
        private void Height_TextChanged(object sender, TextChangedEventArgs e)
        {
            // KKZ = 3.12 * (h/15)^0.338, clamped to [0, 3] and rounded to 4 places. Example: h =
            // 15 gives 3.12, which is capped at 3.0. Non-numeric text leaves KKZ as it is.
            if (!double.TryParse((sender as TextBox).Text, out double h)) return;
            SeismicCoefficient.M.CA.KKZ = Math.Round(Math.Min(Math.Max((Math.Pow((h / 15), 2 * 0.169)) * 3.12, 0.0000), 3.0000), 4);
        }
        private void ClearRadio_Click(object sender, RoutedEventArgs e)
        {
            var operation = GridForPaths;
            if (operation == null)
            {
                Console.WriteLine("GridChildren 集合为空。");
            }
            else if (operation.Children.Count > 1)
            {
                var s = (operation.Children[1] as RadioButton);
                s.IsChecked = false;
            }
        }
        private void Mode_Checked(object sender, RoutedEventArgs e)
        {
            // The mode chosen is the checked button's Tag.
            MSeismic.GetInstance().Checked = Convert.ToInt32((sender as FrameworkElement).Tag);
            ChinaGrid.AlphaChinaGrid g = (Grid0.Children.OfType<ChinaGrid.AlphaChinaGrid>().FirstOrDefault());
            g.Visibility = Visibility.Hidden;
            if (MSeismic.GetInstance().Checked == 10)
            {
                CanvasChecked = Canvas0;
                Thumb0.Visibility = Visibility.Visible;
                this.Thumb0.Style = TryFindResource("ThumbStyle") as Style;
                AllSeismicCoefficient();
            }
            else
            {
                CanvasChecked = null;
                Thumb0.Visibility = Visibility.Hidden;
                this.Thumb0.Style = TryFindResource("PothumbStyle") as Style;
            }
            // The first call only counts itself, because nothing has been added yet. Later calls
            // remove the previously added figure texts, working from the highest index down.
            if (modeChecks != 0)
            {
                if (MSeismic.GetInstance().Checked == 10 | MSeismic.GetInstance().Checked == 0)
                {
                    // The removal base depends on mode. Modes 10 and 0 start from lastFixedChild and
                    // then reset it to 0. Other modes start from a fixed 4.
                    for (int i = 0; i < figureTexts.Count; i++)
                        GridForPaths.Children.RemoveAt(lastFixedChild + figureTexts.Count - i);
                    figureTexts.Clear();
                    lastFixedChild = 0;
                }
                else
                {
                    for (int i = 0; i < figureTexts.Count; i++)
                        GridForPaths.Children.RemoveAt(4 + figureTexts.Count - i);
                    figureTexts.Clear();
                    lastFixedChild = 4;
                }
            }
            modeChecks++;
        }
        private void Layout_Checked(object sender, RoutedEventArgs e)
        {
            if (L3.IsChecked == true)
            {
                G0.Visibility = Visibility.Hidden;
                G1.Visibility = Visibility.Visible;
            }
            if (L0.IsChecked == true)
            {
                G0.Visibility = Visibility.Visible;
                G1.Visibility = Visibility.Hidden;
            }
        }
        private void AlphaUp_Click(object sender, RoutedEventArgs e)
        {
            SeismicCoefficient.M.AlphaUp();
        }
        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            RotateImage();
        }
        private void Thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            oldP = Mouse.GetPosition(this);
            AlphaUp();
        }
        private void Thumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            var newPoint = Mouse.GetPosition(this);

            Point p1 = newPoint;
            Point p0 = oldP;
            // Only i == 1 runs the body before the break, so the loop executes once.
            for (int i = 1; i <= 180; i++)
            {
                if (i == 1 | i == 45 | i == 90 | i == 135 | i == 180)
                {
                    double ty = p1.Y - p0.Y;
                    double tx = p0.X - p1.X;
                    double rad = Math.Atan2(ty, tx);
                    var angle = rad * (180 / Math.PI);
                    // Angles from Atan2 lie in (-180, 180], so this condition holds for every
                    // angle except exactly -180. After it, angle is almost always non-negative.
                    if (angle > -180 | angle < -270) angle = Math.Abs(angle);
                    var fuhao = Math.Sign(angle);
                    // Both branches give 0, so fuhao never adds anything to AngleInt.
                    fuhao = fuhao < 0 ? 0 : 0;
                    // The angle is mapped to 45-step buckets per 90 degrees. Example: angle 100
                    // gives first = 45 and second = 0.2, and AngleInt becomes 45.
                    var first = ((int)((Math.Abs(angle) - 1) / 90)) * 45;
                    var second = ((Math.Abs(angle) - 1) % 90) / 45;
                    AngleInt = (int)(first + second + fuhao);
                    RotateTransforms = new RotateTransform(-angle);
                    break;
                }
            }
            RotateImage();
        }
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Thumb0.Visibility == Visibility.Hidden) Thumb0.Visibility = Visibility.Visible;
            else Thumb0.Visibility = Visibility.Hidden;
            if (G1.Visibility == Visibility.Visible)
            {
                Grid operation;
                if ((operation = this.Grid0) == null)
                {
                    Console.WriteLine("GridChildren 集合为空。");
                    return;
                }
                else if (operation.Children.Count > 9)
                {
                    // Both move calls require more than nine children in Grid0.
                    MoveOverlay(overlayRow, overlayColumn, operation);
                    MoveCanvas(canvasRow, canvasColumn, operation);
                    // Acconfines are only recomputed when there is existing depth or when mode 10
                    // is active.
                    if (lastFixedChild != 0 | MSeismic.GetInstance().Checked == 10)
                    {
                        ShowFigures();
                    }
                }
            }
        }
        private void Image_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                // Opacity goes up in 0.1 steps and is clamped to the range [0.2, 1.2].
                imageOpacity += 0.1;
                if (imageOpacity >= 1.2) imageOpacity = 1.2;
                ImageEffect.Opacity = imageOpacity;
            }
            else if (e.Delta < 0)
            {
                imageOpacity -= 0.1;
                if (imageOpacity < 0.2) imageOpacity = 0.2;
                ImageEffect.Opacity = imageOpacity;
            }
        }
        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            // ScaleImage(0.8) runs only after a scale-up, and then the state goes back to 0.
            if (scaleState == 1)
            {
                ScaleImage(0.8);
                scaleState = 0;
            }
        }
    }
}
