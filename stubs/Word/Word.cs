// Stand-in for Word's interop (Microsoft.Office.Interop.Word): keeps what the report writes and saves it as plain text.
// The real types are COM interfaces; these are plain classes of the same names, so `new Application()` works.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdPaperSize
    {
        wdPaperA4 = 7
    }

    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary = 1
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1
    }

    public enum WdBuiltinStyle
    {
        wdStyleNormal = -1, wdStyleHeading1 = -2, wdStyleHeading2 = -3
    }

    public enum WdUnits
    {
        wdStory = 6
    }

    public class Application
    {
        private Selection selection;

        public Application()
        {
            Documents = new Documents { Application = this };
        }

        public Documents Documents { get; }
        public Document ActiveDocument => Documents.Active;
        public Selection Selection => selection ??= new Selection { Application = this };
        public bool Visible { get; set; }
    }

    public class Documents
    {
        internal Application Application;
        internal Document Active;

        public Document Add() => Active = new Document { Application = Application };
    }

    public class Document
    {
        // Paragraphs (Range), pictures (InlineShape) and tables, in order; the last is always the
        // paragraph at the end of the document, as in Word.
        internal readonly List<object> Blocks = new List<object> { new Range() };
        internal Application Application;

        internal Document()
        {
            Tables = new Tables { Document = this };
            InlineShapes = new InlineShapes { Document = this };
        }

        public PageSetup PageSetup { get; } = new PageSetup();
        public Sections Sections { get; } = new Sections();
        public Tables Tables { get; }
        public InlineShapes InlineShapes { get; }

        // The characters from Start to End, inside the paragraph or cell where Start lies.
        public Range Range(object Start, object End)
        {
            int start = Convert.ToInt32(Start), end = Convert.ToInt32(End), offset = 0;
            foreach (Range container in Containers())
            {
                if (start <= offset + container.Text.Length)
                {
                    return new Range { Owner = container, SpanStart = start - offset, SpanEnd = Math.Min(end - offset, container.Text.Length) };
                }
                offset += container.Text.Length + 1;
            }
            throw new ArgumentOutOfRangeException(nameof(Start));
        }

        // Header lines, the body block by block, then footer lines, as UTF-8 text.
        public void SaveAs2(string FileName) =>
            File.WriteAllLines(FileName, Sections[1].Headers.Lines().Concat(Blocks.SelectMany(Lines)).Concat(Sections[1].Footers.Lines()));

        // Where a character position counts from: paragraphs and table cells in order, each its text and an end mark.
        internal int Offset(Range container) => Containers().TakeWhile(c => c != container).Sum(c => c.Text.Length + 1);

        private IEnumerable<Range> Containers() => Blocks.SelectMany(b => b is Table t ? t.Cells : b is Range r ? new[] { r } : new Range[0]);

        internal static string[] Split(string text) => text.Replace("\r\n", "\n").Split('\r', '\n', '\v');

        private static IEnumerable<string> Lines(object block) =>
            block is Table t ? t.Lines() : block is InlineShape s ? new[] { "[picture: " + s.FileName + "]" } : Split(((Range)block).Shown());
    }

    public class PageSetup
    {
        public WdPaperSize PaperSize { get; set; } = WdPaperSize.wdPaperA4;
    }

    public class Sections
    {
        private readonly Section section = new Section();

        public Section this[int index] => index == 1 ? section : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class Section
    {
        public HeadersFooters Headers { get; } = new HeadersFooters();
        public HeadersFooters Footers { get; } = new HeadersFooters();
    }

    public class HeadersFooters
    {
        private readonly SortedDictionary<WdHeaderFooterIndex, HeaderFooter> items = new SortedDictionary<WdHeaderFooterIndex, HeaderFooter>();
        public HeaderFooter this[WdHeaderFooterIndex index] => items.TryGetValue(index, out HeaderFooter hf) ? hf : items[index] = new HeaderFooter();
        internal IEnumerable<string> Lines() => items.Values.Where(h => h.Range.Text.Length > 0).SelectMany(h => Document.Split(h.Range.Text));
    }

    public class HeaderFooter
    {
        public Range Range { get; } = new Range();
    }

    // A paragraph, cell or header keeps its own text and formula zones; a range from
    // Document.Range is a span of the text of its Owner.
    public class Range
    {
        internal Range Owner;
        internal int SpanStart, SpanEnd;
        internal object Style; // the paragraph style the selection set
        internal readonly List<(int Start, int End)> Zones = new List<(int Start, int End)>();
        private string text = "";

        public string Text
        {
            get => Owner == null ? text : Owner.text.Substring(SpanStart, SpanEnd - SpanStart);
            set => text = Owner == null ? value ?? "" : throw new NotSupportedException();
        }

        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public OMaths OMaths { get; } = new OMaths();

        // The text with each formula zone shown as [formula: ...].
        internal string Shown() => Zones.OrderByDescending(z => z.Start).Aggregate(text,
            (shown, z) => shown[..z.Start] + "[formula: " + shown[z.Start..z.End] + "]" + shown[z.End..]);
    }

    public class Font
    {
        public float Size { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    // An insertion point at the end of the document's last paragraph, or, after Tables.Add, at the
    // end of the new table's first cell until it is moved.
    public class Selection
    {
        internal Application Application;
        private Range cell;
        private Document Document => Application.ActiveDocument ?? throw new InvalidOperationException("No document is open.");
        private Range Target => cell ?? (Range)Document.Blocks[^1];

        public int Start => Document.Offset(Target) + Target.Text.Length;
        public int End => Start;
        public Range Range => new Range { Owner = Target, SpanStart = Target.Text.Length, SpanEnd = Target.Text.Length };
        public ParagraphFormat ParagraphFormat => Target.ParagraphFormat;
        public InlineShapes InlineShapes => Document.InlineShapes;
        public OMaths OMaths => Target.OMaths;

        public object Style
        {
            set => Target.Style = value;
        }

        public void TypeText(string text) => Target.Text += text;

        public void TypeParagraph()
        {
            if (cell != null)
            {
                cell.Text += "\r";
            }
            else
            {
                Document.Blocks.Add(new Range());
            }
        }

        // Only wdStory: to the end of the document.
        public int EndKey(object Unit = null, object Extend = null)
        {
            int from = End;
            cell = Convert.ToInt32(Unit) == (int)WdUnits.wdStory ? null : throw new NotSupportedException();
            return End - from;
        }

        internal void MoveInto(Range range) => cell = range;
    }

    // Add makes the range a formula zone of its paragraph or cell (an empty range, an empty zone);
    // BuildUp changes nothing in plain text.
    public class OMaths
    {
        public Range Add(Range range)
        {
            Range owner = range.Owner ?? range;
            owner.Zones.Add(range.Owner == null ? (0, range.Text.Length) : (range.SpanStart, range.SpanEnd));
            return range;
        }

        public void BuildUp()
        {
        }
    }

    public class InlineShapes
    {
        internal Document Document;

        // The picture goes before the paragraph at the insertion point.
        public InlineShape AddPicture(string FileName)
        {
            var shape = new InlineShape { FileName = FileName };
            Document.Blocks.Insert(Document.Blocks.Count - 1, shape);
            return shape;
        }
    }

    public class InlineShape
    {
        public float Width { get; set; }
        public float Height { get; set; }
        public string FileName { get; internal set; }
    }

    public class Tables
    {
        internal Document Document;

        // The table goes before the paragraph the range lies in, and the selection into its first cell, as in Word.
        public Table Add(Range range, int NumRows, int NumColumns)
        {
            var table = new Table(NumRows, NumColumns);
            Document.Blocks.Insert(Document.Blocks.IndexOf(range.Owner ?? range), table);
            Document.Application.Selection.MoveInto(table.Cells[0]);
            return table;
        }
    }

    public class Table
    {
        private readonly int columns;

        internal Table(int rows, int columns)
        {
            this.columns = columns;
            Cells = Enumerable.Range(0, rows * columns).Select(_ => new Range()).ToArray();
        }

        internal Range[] Cells { get; }
        public Rows Rows { get; } = new Rows();
        public Range Range { get; } = new Range();
        public Borders Borders { get; } = new Borders();

        public Cell Cell(int Row, int Column) => new Cell { Range = Cells[(Row - 1) * columns + Column - 1] };

        // One line per row, cells joined by a tab.
        internal IEnumerable<string> Lines() => Cells.Chunk(columns).SelectMany(row => Document.Split(string.Join("\t", row.Select(c => c.Shown()))));
    }

    public class Rows
    {
        public float Height { get; set; }
    }

    public class Cell
    {
        public Range Range { get; internal set; }
    }

    // Enable is an int in Word (0 or 1).
    public class Borders
    {
        public int Enable { get; set; }
    }
}
