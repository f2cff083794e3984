/*
 * Handles a terrain factor view: text changes rerun MTerrainFactor.Recalculate, two buttons scale
 * Image0 to 0.5 or 0.8, and a thumb drag turns the image. The rotation is stored in the shared
 * model's RotateTransforms, written when a drag ends and applied by RotateImage. Clicking the grid
 * toggles the thumb, and the sheet button awaits the terrain factor export.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
namespace obsaNex
{
    /// <summary>
    /// TerrainFactor.xaml 的交互逻辑
    /// </summary>
    public partial class TerrainFactor : UserControl
    {
        int scaleState = 0;
        public static MTerrainFactor M => MainWindow.Model.MTerrainFactor;
        Point oldP;
        /// <summary>
        /// Bucketed drag angle, set when a drag ends.
        /// </summary>
        int mAngleInt;
        public TerrainFactor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Scales the diagram.
        /// </summary>
        void ScaleImage(double scale)
        {
            Image0.LayoutTransform = new ScaleTransform(scale, scale);
        }
        /// <summary>
        /// Turns the diagram by the model's rotation.
        /// </summary>
        void RotateImage()
        {
            Image0.RenderTransform = M.RotateTransforms;
        }
        private void Input_TextChanged(object sender, TextChangedEventArgs e)
        {
            MTerrainFactor.Recalculate();
        }
        private void Scale05_Click(object sender, RoutedEventArgs e)
        {
            // scaleState records the chosen scale: 0 for 0.5 and 1 for 0.8.
            ScaleImage(0.5);
            scaleState = 0;
        }
        private void Scale08_Click(object sender, RoutedEventArgs e)
        {
            ScaleImage(0.8);
            scaleState = 1;
        }
        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            RotateImage();
        }
        private void Thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            // The press point, in this control's coordinates, is where the drag vector measured in
            // Thumb_DragCompleted starts.
            oldP = Mouse.GetPosition(this);
            RotateImage();
        }
        private void Thumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            var newPoint = Mouse.GetPosition(this);

            Point p1 = newPoint;
            Point p0 = oldP;
            // Only i = 1 is reached before the break, so the body runs once.
            for (int i = 1; i <= 180; i++)
            {
                if (i == 1 | i == 45 | i == 90 | i == 135 | i == 180)
                {
                    double ty = p1.Y - p0.Y;
                    // tx is old minus new X, so moving from the press point by (-10, 10) gives
                    // atan2(10, 10) = 45 degrees.
                    double tx = p0.X - p1.X;
                    double rad = Math.Atan2(ty, tx);
                    var angle = rad * (180 / Math.PI);
                    // The test holds for any angle above -180, so a negative angle such as -45
                    // becomes 45.
                    if (angle > -180 | angle < -270) angle = Math.Abs(angle);
                    var fuhao = Math.Sign(angle);
                    fuhao = fuhao < 0 ? 0 : 0;
                    // Example: 135 degrees gives first = 45 and second = 44/45, so mAngleInt is
                    // 45, while 45 degrees gives 0.
                    var first = ((int)((Math.Abs(angle) - 1) / 90)) * 45;
                    var second = ((Math.Abs(angle) - 1) % 90) / 45;
                    mAngleInt = (int)(first + second + fuhao);
                    TerrainFactor.M.RotateTransforms = new RotateTransform(-angle);
                    break;
                }
            }
            // RotateImage() runs after the rotation is set, so the redraw uses the new transform.
            RotateImage();
        }
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Thumb0.Visibility == Visibility.Hidden) Thumb0.Visibility = Visibility.Visible;
            else Thumb0.Visibility = Visibility.Hidden;
        }
        private void Image_MouseWheel(object sender, MouseWheelEventArgs e)
        {
        }
        private async void SheetOut_btn_Click(object sender, RoutedEventArgs e)
        {
            await eSaveMSHEETS.SaveTFactor(sender, e);
        }
    }
}
