// Stand-in for Word's interop (Microsoft.Office.Interop.Word): keeps what the report writes and saves it as plain text.
// The real types are COM interfaces; these are plain classes of the same names, so `new Application()` works.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdPaperSize
    {
        wdPaperLetter = 2, wdPaperA3 = 6, wdPaperA4 = 7, wdPaperA5 = 9
    }

    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary = 1, wdHeaderFooterFirstPage = 2, wdHeaderFooterEvenPages = 3
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2
    }

    public enum WdBuiltinStyle
    {
        wdStyleNormal = -1, wdStyleHeading1 = -2, wdStyleHeading2 = -3
    }

    public class Application
    {
        private Selection selection;

        public Documents Documents { get; } = new Documents();
        public Document ActiveDocument => Documents.Active;
        public Selection Selection => selection ??= new Selection { Application = this };
        public bool Visible { get; set; }

        public void Quit() => Documents.ToList().ForEach(d => d.Close());
    }

    public class Documents : IEnumerable<Document>
    {
        internal readonly List<Document> Items = new List<Document>();
        internal Document Active;

        public Document Add()
        {
            Items.Add(Active = new Document(this));
            return Active;
        }

        public int Count => Items.Count;
        public IEnumerator<Document> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Document
    {
        private readonly Documents owner;
        internal readonly List<object> Blocks = new List<object>(); // paragraphs (Range), pictures (InlineShape) and tables, in order
        private bool open; // the last block still takes what the selection writes

        internal Document(Documents owner)
        {
            this.owner = owner;
            Tables = new Tables { Document = this };
            InlineShapes = new InlineShapes { Document = this };
            // The whole body as text; setting it replaces the body, InsertAfter adds to the last paragraph.
            Content = new Range
            {
                Read = () => string.Join(Environment.NewLine, Blocks.SelectMany(Lines)),
                Write = text => { Blocks.Clear(); open = false; Current.Text = text; },
                Append = text => Current.Text += text
            };
        }

        public PageSetup PageSetup { get; } = new PageSetup();
        public Sections Sections { get; } = new Sections();
        public Tables Tables { get; }
        public InlineShapes InlineShapes { get; }
        public Range Content { get; }

        // Header lines, the body block by block, then footer lines, as UTF-8 text.
        public void SaveAs2(string FileName) =>
            File.WriteAllLines(FileName, Sections[1].Headers.Lines().Concat(Blocks.SelectMany(Lines)).Concat(Sections[1].Footers.Lines()));

        public void Close()
        {
            owner.Items.Remove(this);
            owner.Active = owner.Active == this ? owner.Items.LastOrDefault() : owner.Active;
        }

        // The open paragraph at the end of the body, started when there is none.
        internal Range Current => open && Blocks[^1] is Range last ? last : (Range)Place(new Range());

        internal void EndParagraph()
        {
            if (!open)
            {
                Blocks.Add(new Range());
            }
            open = false;
        }

        // A picture or table takes the place of an empty open paragraph, as Word puts it there.
        internal object Place(object block)
        {
            if (open && Blocks[^1] is Range last && last.Text.Length == 0)
            {
                Blocks.RemoveAt(Blocks.Count - 1);
            }
            Blocks.Add(block);
            open = !(block is Table);
            return block;
        }

        internal static string[] Split(string text) => text.Replace("\r\n", "\n").Split('\r', '\n', '\v');

        private static IEnumerable<string> Lines(object block) =>
            block is Table t ? t.Lines() : block is InlineShape s ? new[] { "[picture: " + s.FileName + "]" } : Split(((Range)block).Text);
    }

    public class PageSetup
    {
        public WdPaperSize PaperSize { get; set; } = WdPaperSize.wdPaperA4;
    }

    public class Sections
    {
        private readonly Section section = new Section();

        public Section this[int index] => index == 1 ? section : throw new ArgumentOutOfRangeException(nameof(index));
        public int Count => 1;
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

    // A range keeps its own text, or shows text kept elsewhere through Read, Write and Append.
    public class Range
    {
        internal Func<string> Read;
        internal Action<string> Write, Append;
        internal object Style; // the paragraph style the selection set
        private string text = "";
        private OMaths oMaths;

        public string Text
        {
            get => Read != null ? Read() : text;
            set => (Write ?? (v => text = v ?? ""))(value);
        }

        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public OMaths OMaths => oMaths ??= new OMaths();

        public void InsertAfter(string text) => (Append ?? (t => Text += t))(text);
    }

    public class Font
    {
        public float Size { get; set; }
        public int Bold { get; set; }
        public string Name { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    // Writes into the active document's last paragraph.
    public class Selection
    {
        internal Application Application;
        private Document Document => Application.ActiveDocument ?? throw new InvalidOperationException("No document is open.");

        public void TypeText(string text) => Range.InsertAfter(text);
        public void TypeParagraph() => Document.EndParagraph();
        public Range Range => Document.Current;
        public Font Font => Range.Font;
        public ParagraphFormat ParagraphFormat => Range.ParagraphFormat;

        public object Style
        {
            get => Document.Current.Style;
            set => Document.Current.Style = value;
        }

        public InlineShapes InlineShapes => Document.InlineShapes;
        public OMaths OMaths => Range.OMaths;
    }

    // Formulas stay as typed: Add only marks the range, BuildUp changes nothing in plain text.
    public class OMaths
    {
        public Range Add(Range range)
        {
            Count++;
            return range;
        }

        public void BuildUp()
        {
        }

        public int Count { get; private set; }
    }

    public class InlineShapes
    {
        internal Document Document;

        public InlineShape AddPicture(string FileName) => (InlineShape)Document.Place(new InlineShape { FileName = FileName });
        public int Count => Document.Blocks.OfType<InlineShape>().Count();
    }

    public class InlineShape
    {
        public float Width { get; set; }
        public float Height { get; set; }
        public string FileName { get; internal set; }
    }

    public class Tables : IEnumerable<Table>
    {
        internal Document Document;

        // The table goes at the current position; the range only says where in Word.
        public Table Add(Range range, int NumRows, int NumColumns) => (Table)Document.Place(new Table(NumRows, NumColumns));
        public int Count => Document.Blocks.OfType<Table>().Count();
        public Table this[int index] => Document.Blocks.OfType<Table>().ElementAt(index - 1);
        public IEnumerator<Table> GetEnumerator() => Document.Blocks.OfType<Table>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Table
    {
        private readonly Cell[] cells;

        internal Table(int rows, int columns)
        {
            cells = Enumerable.Range(0, rows * columns).Select(_ => new Cell()).ToArray();
            Rows = new Rows { Count = rows };
            Columns = new Columns { Count = columns };
            Range = new Range { Read = () => string.Join(Environment.NewLine, Lines()) };
        }

        public Rows Rows { get; }
        public Columns Columns { get; }
        public Range Range { get; }
        public Borders Borders { get; } = new Borders();

        public Cell Cell(int Row, int Column) => cells[(Row - 1) * Columns.Count + Column - 1];

        // One line per row, cells joined by a tab.
        internal IEnumerable<string> Lines() => cells.Chunk(Columns.Count).Select(row => string.Join("\t", row.Select(c => c.Range.Text)));
    }

    public class Rows
    {
        public int Count { get; internal set; }
        public float Height { get; set; }
    }

    public class Columns
    {
        public int Count { get; internal set; }
    }

    public class Cell
    {
        public Range Range { get; } = new Range();
    }

    // Enable is an int in Word (0 or 1).
    public class Borders
    {
        public int Enable { get; set; }
    }
}
