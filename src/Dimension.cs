using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Quick3.ReinforcedConcrete
{
    /// <summary>
    /// A sketch line labelled with its length at its middle, in the label's brush.
    /// </summary>
    public class Dimension
    {
        private readonly Line line;

        private readonly Brush brush;

        public Dimension(Line line, Brush brush)
        {
            this.line = line;
            this.brush = brush;
        }

        public void DrawDimension(Canvas canvas)
        {
            canvas.Children.Add(line);
            var label = new TextBlock
            {
                Text = Math.Round(Math.Sqrt(Math.Pow(line.X2 - line.X1, 2) + Math.Pow(line.Y2 - line.Y1, 2))).ToString(),
                Foreground = brush,
                FontSize = 12,
            };
            Canvas.SetLeft(label, (line.X1 + line.X2) / 2);
            Canvas.SetTop(label, (line.Y1 + line.Y2) / 2);
            canvas.Children.Add(label);
        }
    }

    /// <summary>
    /// The program's name and product key, used by the licence check.
    /// </summary>
    public static class eRcAppliction
    {
        public static string ApplictionName = "obsaNex";

        public static string ProductKey = "obsaNex-ERC";
    }
}
