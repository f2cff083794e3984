using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace obsaNex
{
    /// <summary>
    /// Text styles of the drawings.
    /// </summary>
    public enum eTextStyleType
    {
        建筑,
        微软雅黑,
    }

    public static class eNumberCalc
    {
        public static double Round(double value, int digits)
        {
            return Math.Round(value, digits);
        }
    }

    /// <summary>
    /// Drawing settings shared by the models.
    /// </summary>
    public static class eParameter
    {
        /// <summary>
        /// Height of horizontal text in drawing units.
        /// </summary>
        public static double eHorFontSize = 3.5;

        /// <summary>
        /// Flag of a placement entry that holds a footnote.
        /// </summary>
        public static string WordOut = "WordOut";
    }

    /// <summary>
    /// Drawing scale.
    /// </summary>
    public static class Bsc
    {
        public static double xScale = 1.0;
    }

    /// <summary>
    /// Width of a font height for each text style.
    /// </summary>
    public struct OutFontWidthData
    {
        public double Height { get; set; }

        public double Width { get; set; }
    }

    public class DBHelper
    {
        public static DBHelper Instance { get; } = new DBHelper();

        public Distributor Distributor { get; } = new Distributor();

        public FontModifyValue FontModifyValue { get; } = new FontModifyValue();
    }

    /// <summary>
    /// Hands out one shared object of each type.
    /// </summary>
    public class Distributor
    {
        private readonly Dictionary<Type, object> objects = new Dictionary<Type, object>();

        public T Resolve<T>() where T : new()
        {
            if (!objects.TryGetValue(typeof(T), out var value))
            {
                value = new T();
                objects[typeof(T)] = value;
            }
            return (T)value;
        }
    }

    public class FontModifyValue
    {
        /// <summary>
        /// The width of one character of the style at that height; null for no height.
        /// </summary>
        public OutFontWidthData? Get(double fontHeight, eTextStyleType style)
        {
            if (fontHeight <= 0)
            {
                return null;
            }
            return new OutFontWidthData { Height = fontHeight, Width = fontHeight * TextWidth.Factor(style) };
        }
    }

    /// <summary>
    /// Character widths of the text styles, as a share of the text height.
    /// </summary>
    public static class TextWidth
    {
        public static double Factor(eTextStyleType style)
        {
            return style == eTextStyleType.建筑 ? 0.7 : 1.0;
        }

        /// <summary>
        /// Width of a text in characters: one outside ASCII counts whole, an ASCII one half.
        /// </summary>
        public static double Units(string text)
        {
            return text.Sum(c => c < 128 ? 0.5 : 1.0);
        }

        public static double Of(string text, double height, eTextStyleType style)
        {
            return Units(text) * height * Factor(style);
        }
    }

    public static class TextEntityDbId
    {
        /// <summary>
        /// The model height of text that shows size thousandths of the view's larger side.
        /// </summary>
        public static double GetModelFontHeight(int size, double viewWidth, double viewHeight)
        {
            return size * Math.Max(viewWidth, viewHeight) / 1000.0;
        }
    }

    public class CadPackage
    {
        /// <summary>
        /// Width of a text at that height, rounded up to whole drawing units.
        /// </summary>
        public int GetTextSize(double height, string text, eTextStyleType style)
        {
            return (int)Math.Ceiling(TextWidth.Of(text, height, style));
        }
    }

    /// <summary>
    /// Extents of a text drawn by HorizonWord: X holds the right edge of each character, from the
    /// text's start.
    /// </summary>
    public class WordExtent
    {
        public List<int> X { get; } = new List<int>();
    }

    /// <summary>
    /// A block of text lines written into a model's drawing.
    /// </summary>
    public class eWord
    {
        public BaseModel Parent { get; }

        public int XSize { get; }

        public OutFontWidthData? Value { get; }

        public IList<string> Lines { get; }

        public eTextStyleType Style { get; }

        public TextHorizontalMode HorizontalMode { get; }

        public TextVerticalMode VerticalMode { get; }

        public eWord(BaseModel parent, int xSize, OutFontWidthData? value, IList<string> lines, eTextStyleType style, TextHorizontalMode horizontalMode, TextVerticalMode verticalMode, object tag)
        {
            Parent = parent;
            XSize = xSize;
            Value = value;
            Lines = lines;
            Style = style;
            HorizontalMode = horizontalMode;
            VerticalMode = verticalMode;
        }
    }

    /// <summary>
    /// An eWord laid out as one line; GetLength gives the width of its longest line.
    /// </summary>
    public class MTextAlwaysOneLine
    {
        private readonly eWord word;

        public AttachmentPoint CmbAttch { get; set; }

        public BaseModel Parent { get; set; }

        public Point3d Location { get; set; }

        public bool UpMoveDown { get; set; }

        public bool CanOperate { get; set; }

        public MTextAlwaysOneLine(eWord word)
        {
            this.word = word;
        }

        /// <summary>
        /// Length of the longest line at the word's font width (the xSize per character without one).
        /// </summary>
        public double GetLength()
        {
            double charWidth = word.Value?.Width ?? word.XSize;
            return word.Lines.Max(TextWidth.Units) * charWidth;
        }
    }

    /// <summary>
    /// Placement entry of the interface's coordinate list.
    /// </summary>
    public class CoorItem
    {
        public double X { get; set; }

        public double Y { get; set; }

        public string Flag { get; set; }

        public int Color { get; set; }

        public double LineLengthSize { get; set; }

        public int WordTotalSize { get; set; }
    }

    public static class InterfMW
    {
        /// <summary>
        /// Entries placed by the models, read by the interface.
        /// </summary>
        public static List<CoorItem> TransCoorList = new List<CoorItem>();
    }
}
