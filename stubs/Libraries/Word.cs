// Stand-in for Microsoft.Office.Interop.Word (Word is a host program that cannot run here).
// Only the members the program calls. A document is a list of paragraphs and tables; SaveAs2
// writes its text and its tables (cells separated by tabs) to the named file as plain text.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }

    public class Application
    {
        public Documents Documents { get; }
        public bool ShowAnimation { get; set; }
        public bool Visible { get; set; }

        public Application() { Documents = new Documents(this); }

        public float InchesToPoints(float inches) => inches * 72f;
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Documents
    {
        readonly Application application;
        internal Documents(Application application) { this.application = application; }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
            => new Document(application);
    }

    public class PageSetup
    {
        public WdOrientation Orientation { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
    }

    public class Font
    {
        public int Bold { get; set; }
        public float Size { get; set; }
    }

    /// <summary>A paragraph of text or a table: the blocks a document is made of.</summary>
    public abstract class Block { }

    public class Paragraph : Block
    {
        internal string Text = "";
        public Range Range { get; }
        internal Paragraph(Document document) { Range = new Range(document, this); }
    }

    public class Range
    {
        readonly Document document;
        readonly Block block;   // null: the whole document
        internal Range(Document document, Block block) { this.document = document; this.block = block; }

        /// <summary>
        /// Font settings are kept but never reach the text SaveAs2 writes, so Bold and Size change
        /// nothing in the file, unlike Word.
        /// </summary>
        public Font Font { get; } = new Font();

        public string Text
        {
            get => block is Paragraph p ? p.Text : block is Cell c ? c.Text : document.ToString();
            set
            {
                if (block is Paragraph p) p.Text = value;
                else if (block is Cell c) c.Text = value;
                else
                {
                    document.Blocks.Clear();
                    var paragraph = new Paragraph(document) { Text = value };
                    document.Blocks.Add(paragraph);
                }
            }
        }

        /// <summary>
        /// Does nothing in this stub, so the range keeps its whole paragraph, cell or document;
        /// Word moves the range to the given character positions.
        /// </summary>
        public void SetRange(int Start, int End) { }

        public void InsertParagraphAfter()
        {
            int at = block == null ? document.Blocks.Count : document.Blocks.IndexOf(block) + 1;
            document.Blocks.Insert(at, new Paragraph(document));
        }

        internal int Position => block == null ? document.Blocks.Count : document.Blocks.IndexOf(block) + 1;
    }

    public class Paragraphs
    {
        readonly Document document;
        internal Paragraphs(Document document) { this.document = document; }

        /// <summary>
        /// The Range argument is ignored and the paragraph always goes at the end, whereas Word
        /// inserts the new paragraph before the given range.
        /// </summary>
        public Paragraph Add(ref object Range)
        {
            var paragraph = new Paragraph(document);
            document.Blocks.Add(paragraph);
            return paragraph;
        }
    }

    public class Cell : Block
    {
        internal string Text = "";
        public Range Range { get; }
        internal Cell(Document document) { Range = new Range(document, this); }
    }

    public class Borders
    {
        public int Enable { get; set; }
    }

    public class Table : Block
    {
        internal readonly Cell[,] Cells;
        public Borders Borders { get; } = new Borders();
        public Range Range { get; }

        internal Table(Document document, int rows, int columns)
        {
            Cells = new Cell[rows, columns];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    Cells[r, c] = new Cell(document);
            Range = new Range(document, this);
        }

        public Cell Cell(int Row, int Column) => Cells[Row - 1, Column - 1];
    }

    public class Tables
    {
        readonly Document document;
        internal Tables(Document document) { this.document = document; }

        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            var table = new Table(document, NumRows, NumColumns);
            document.Blocks.Insert(Range.Position, table);
            return table;
        }
    }

    public class Document
    {
        internal readonly List<Block> Blocks = new List<Block>();

        public Document() : this(new Application()) { }
        internal Document(Application application)
        {
            Application = application;
            Paragraphs = new Paragraphs(this);
            Tables = new Tables(this);
        }

        public Application Application { get; }
        public PageSetup PageSetup { get; } = new PageSetup();
        public Range Content => new Range(this, null);
        public Paragraphs Paragraphs { get; }
        public Tables Tables { get; }

        /// <summary>
        /// Writes plain text under whatever name is given, without Word's formatting, margins,
        /// orientation or borders, while Word saves a formatted document.
        /// </summary>
        public void SaveAs2(object FileName) => File.WriteAllText(FileName.ToString(), ToString());
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }

        public override string ToString()
        {
            var lines = new List<string>();
            foreach (var block in Blocks)
            {
                if (block is Paragraph p) lines.Add(p.Text.TrimEnd('\r', '\n'));
                else if (block is Table t)
                    for (int r = 0; r < t.Cells.GetLength(0); r++)
                        lines.Add(string.Join("\t", Enumerable.Range(0, t.Cells.GetLength(1)).Select(c => t.Cells[r, c].Text)));
            }
            return string.Join("\r\n", lines) + "\r\n";
        }
    }
}
