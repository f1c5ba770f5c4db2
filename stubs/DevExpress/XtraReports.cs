// Stand-in for DevExpress.XtraReports.UI and DevExpress.XtraPrinting on System.Windows.Forms, with only
// the members GARRERIA calls. Written from GARRERIA's call sites; not DevExpress code.
// A report holds its DataSource, bands and controls. CreateDocument renders the bands into rows of
// cell texts (detail band once per data row, summaries summed); the preview shows these rows in a
// grid, printing draws them as text lines, and Export* writes them as a simple file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft = 1, TopCenter = 2, TopRight = 4, MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64, BottomLeft = 256, BottomCenter = 512, BottomRight = 1024, TopJustify = 8, MiddleJustify = 128, BottomJustify = 2048 }
    [Flags] public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }
    public enum ImageSizeMode { Normal = 0, StretchImage = 1, ZoomImage = 2, AutoSize = 3, CenterImage = 4, Squeeze = 5, Cover = 6, Tile = 7 }
    public enum PageInfo { None = 0, Number = 1, NumberOfTotal = 2, RomLowNumber, RomHiNumber, DateTime, UserName, Total }
    public enum PdfJpegImageQuality { Lowest = 10, Low = 25, Medium = 50, High = 75, Highest = 100 }
    public enum ImageExportMode { SingleFile = 0, SingleFilePageByPage = 1, DifferentFiles = 2 }
    public enum HtmlExportMode { SingleFile = 0, SingleFilePageByPage, DifferentFiles }
    public enum XlsExportMode { SingleFile = 0, SingleFilePageByPage, DifferentFiles }
    public enum TextExportMode { Value = 0, Text = 1 }
    public enum PrintingSystemCommand { None = 0, Print, PrintDirect, PageSetup, Find, DocumentMap, ZoomIn, ZoomOut, Zoom, ExportXls, ExportXlsx, ExportPdf, ExportHtm, ExportCsv, ExportTxt, ExportRtf, ExportGraphic, ExportMht, ExportDocx, SendPdf, SendXls, SendXlsx, First, Prev, Next, Last, Open, Save, ClosePreview, Parameters, Thumbnails, Scale, Pointer, HandTool, Magnifier, MultiplePages, FillBackground, Watermark, EditPageHF, Customize, SendFile }

    /// <summary>Padding of a report control: left, right, top, bottom (and dpi).</summary>
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom) : this(left, right, top, bottom, 100f) { }
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
        public int All { get { return Left; } set { Left = Right = Top = Bottom = value; } }
        public static readonly PaddingInfo Empty = new PaddingInfo(0, 0, 0, 0);
    }

    public class Brick
    {
        public Brick() { }
        public Brick(object value, string text) { Value = value; Text = text; }
        public object Value { get; set; }
        public string Text { get; set; }
    }

    public class PdfPasswordSecurityOptions
    {
        public string OpenPassword { get; set; }
        public string PermissionsPassword { get; set; }
        public object PermissionsOptions { get; } = new object();
    }

    public class ExportOptionsBase { }
    public class PdfExportOptions : ExportOptionsBase
    {
        public bool ConvertImagesToJpeg { get; set; }
        public PdfJpegImageQuality ImageQuality { get; set; } = PdfJpegImageQuality.Highest;
        public string NeverEmbeddedFonts { get; set; }
        public PdfPasswordSecurityOptions PasswordSecurityOptions { get; } = new PdfPasswordSecurityOptions();
        public string PageRange { get; set; }
        public bool ShowPrintDialogOnOpen { get; set; }
    }
    public class HtmlExportOptions : ExportOptionsBase
    {
        public bool EmbedImagesInHTML { get; set; }
        public HtmlExportMode ExportMode { get; set; }
        public string Title { get; set; }
        public bool RemoveSecondarySymbols { get; set; }
        public string CharacterSet { get; set; } = "utf-8";
    }
    public class MhtExportOptions : HtmlExportOptions { }
    public class XlsExportOptions : ExportOptionsBase
    {
        public string SheetName { get; set; }
        public bool ShowGridLines { get; set; }
        public TextExportMode TextExportMode { get; set; }
        public XlsExportMode ExportMode { get; set; }
    }
    public class XlsxExportOptions : XlsExportOptions { }
    public class ImageExportOptions : ExportOptionsBase
    {
        public ImageExportMode ExportMode { get; set; }
        public System.Drawing.Imaging.ImageFormat Format { get; set; } = System.Drawing.Imaging.ImageFormat.Png;
        public int Resolution { get; set; } = 96;
    }
    public class TextExportOptions : ExportOptionsBase { public string Separator { get; set; } = "\t"; }
    public class CsvExportOptions : TextExportOptions { public CsvExportOptions() { Separator = ","; } }
    public class RtfExportOptions : ExportOptionsBase { }
    public class DocxExportOptions : ExportOptionsBase { }
    public class PrintPreviewExportOptions { public string DefaultFileName { get; set; } = "Document"; public string DefaultDirectory { get; set; } }
    public class EmailOptions { public string Subject { get; set; } public string RecipientAddress { get; set; } public string Body { get; set; } public string RecipientName { get; set; } }

    public class ExportOptions
    {
        public PdfExportOptions Pdf { get; } = new PdfExportOptions();
        public HtmlExportOptions Html { get; } = new HtmlExportOptions();
        public MhtExportOptions Mht { get; } = new MhtExportOptions();
        public XlsExportOptions Xls { get; } = new XlsExportOptions();
        public XlsxExportOptions Xlsx { get; } = new XlsxExportOptions();
        public ImageExportOptions Image { get; } = new ImageExportOptions();
        public TextExportOptions Text { get; } = new TextExportOptions();
        public CsvExportOptions Csv { get; } = new CsvExportOptions();
        public RtfExportOptions Rtf { get; } = new RtfExportOptions();
        public DocxExportOptions Docx { get; } = new DocxExportOptions();
        public PrintPreviewExportOptions PrintPreview { get; } = new PrintPreviewExportOptions();
        public EmailOptions Email { get; } = new EmailOptions();
    }

    public class PrintDocumentEventArgs : EventArgs
    {
        public PrintDocumentEventArgs(PrintDocument doc) { PrintDocument = doc; }
        public PrintDocument PrintDocument { get; private set; }
    }
    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    /// <summary>Name, width and left of a report column (reported when columns are resized).</summary>
    public class ColumnsSizeInfo
    {
        public ColumnsSizeInfo(string name, int width, int left) { Name = name; Width = width; Left = left; }
        public string Name { get; set; }
        public int Width { get; set; }
        public int Left { get; set; }
    }

    public class ColumnsSizeChangeEventArgs : EventArgs
    {
        public ColumnsSizeChangeEventArgs(List<ColumnsSizeInfo> columns) { Columns = columns; }
        public List<ColumnsSizeInfo> Columns { get; private set; }
    }
    public delegate void ColumnsSizeChangeEventHandler(object sender, ColumnsSizeChangeEventArgs e);

    /// <summary>One rendered line of a document: the band kind and its cells.</summary>
    public class DocumentRow
    {
        public DocumentRow(string band, List<DocumentCell> cells) { Band = band; Cells = cells; }
        public string Band { get; private set; }
        public List<DocumentCell> Cells { get; private set; }
    }

    public class DocumentCell
    {
        public DocumentCell(string name, string text, int left, int width, object value) { Name = name; Text = text; Left = left; Width = width; Value = value; }
        public string Name { get; private set; }
        public string Text { get; private set; }
        public int Left { get; private set; }
        public int Width { get; private set; }
        public object Value { get; private set; }
    }

    /// <summary>Holds a built document (its rows) and runs print/export commands on it.</summary>
    public class PrintingSystemBase : Component
    {
        public List<DocumentRow> Rows { get; } = new List<DocumentRow>();
        public List<ColumnsSizeInfo> Columns { get; } = new List<ColumnsSizeInfo>();
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public Drawing.PageWatermark Watermark { get; } = new Drawing.PageWatermark();
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public string DocumentName { get; set; } = "Document";
        public bool ShowMarginsWarning { get; set; } = true;
        public bool ShowPrintStatusDialog { get; set; } = true;
        public int PageCount { get { return Math.Max(1, (Rows.Count + LinesPerPage - 1) / LinesPerPage); } }
        internal int LinesPerPage { get { return Landscape ? 35 : 50; } }
        public event ColumnsSizeChangeEventHandler ColumnsSizeChanged;
        public event PrintDocumentEventHandler StartPrint;
        public event EventHandler AfterBuildPages;
        internal event EventHandler DocumentChanged;

        internal void SetRows(IEnumerable<DocumentRow> rows) { Rows.Clear(); Rows.AddRange(rows); AfterBuildPages?.Invoke(this, EventArgs.Empty); DocumentChanged?.Invoke(this, EventArgs.Empty); }
        internal void OnColumnsSizeChanged(List<ColumnsSizeInfo> cols) { ColumnsSizeChanged?.Invoke(this, new ColumnsSizeChangeEventArgs(cols)); }

        public void ExecCommand(PrintingSystemCommand command) { ExecCommand(command, new object[0]); }
        public virtual void ExecCommand(PrintingSystemCommand command, object[] args)
        {
            switch (command)
            {
                case PrintingSystemCommand.Print: case PrintingSystemCommand.PrintDirect: Print(command == PrintingSystemCommand.Print); break;
                case PrintingSystemCommand.ExportXls: case PrintingSystemCommand.ExportXlsx: case PrintingSystemCommand.SendXls: case PrintingSystemCommand.SendXlsx: ExportWithDialog("Excel (tab separated)|*.xls", "xls", p => DocumentWriter.WriteText(Rows, p, '\t')); break;
                case PrintingSystemCommand.ExportPdf: case PrintingSystemCommand.SendPdf: ExportWithDialog("PDF|*.pdf", "pdf", p => DocumentWriter.WritePdf(Rows, p, DocumentName, Watermark.Text)); break;
                case PrintingSystemCommand.ExportHtm: case PrintingSystemCommand.ExportMht: ExportWithDialog("HTML|*.html", "html", p => DocumentWriter.WriteHtml(Rows, p, DocumentName)); break;
                case PrintingSystemCommand.ExportCsv: ExportWithDialog("CSV|*.csv", "csv", p => DocumentWriter.WriteText(Rows, p, ',')); break;
                case PrintingSystemCommand.ExportTxt: case PrintingSystemCommand.ExportRtf: case PrintingSystemCommand.ExportDocx: ExportWithDialog("Text|*.txt", "txt", p => DocumentWriter.WriteText(Rows, p, '\t')); break;
                case PrintingSystemCommand.ExportGraphic: ExportWithDialog("PNG|*.png", "png", p => DocumentWriter.WriteImage(Rows, p, System.Drawing.Imaging.ImageFormat.Png)); break;
            }
        }

        void ExportWithDialog(string filter, string ext, Action<string> write)
        {
            using (var d = new SaveFileDialog { Filter = filter, DefaultExt = ext, FileName = ExportOptions.PrintPreview.DefaultFileName + "." + ext })
                if (d.ShowDialog() == DialogResult.OK) write(d.FileName);
        }

        /// <summary>Prints the rows as lines of text.</summary>
        public void Print(bool showDialog)
        {
            using (var doc = new PrintDocument { DocumentName = DocumentName })
            {
                doc.DefaultPageSettings.Landscape = Landscape;
                StartPrint?.Invoke(this, new PrintDocumentEventArgs(doc));
                if (showDialog) using (var d = new PrintDialog { Document = doc, UseEXDialog = true }) if (d.ShowDialog() != DialogResult.OK) return;
                int next = 0;
                doc.PrintPage += (s, e) => { next = DocumentWriter.DrawPage(Rows, e.Graphics, e.MarginBounds, next); e.HasMorePages = next < Rows.Count; };
                doc.Print();
            }
        }
    }

    public class PrintingSystem : PrintingSystemBase { }

    /// <summary>Writes document rows as text, HTML, a simple PDF, or an image.</summary>
    public static class DocumentWriter
    {
        static string Line(DocumentRow r, char sep) { return string.Join(sep.ToString(), r.Cells.Select(c => Quote(c.Text, sep))); }
        static string Quote(string s, char sep) { s = s ?? string.Empty; return s.IndexOf(sep) >= 0 || s.Contains("\"") || s.Contains("\n") ? "\"" + s.Replace("\"", "\"\"") + "\"" : s; }

        public static void WriteText(List<DocumentRow> rows, string path, char sep) { File.WriteAllText(path, Text(rows, sep), Encoding.UTF8); }
        public static void WriteText(List<DocumentRow> rows, Stream stream, char sep) { var b = new UTF8Encoding(true).GetBytes(Text(rows, sep)); stream.Write(b, 0, b.Length); }
        static string Text(List<DocumentRow> rows, char sep) { var sb = new StringBuilder(); foreach (var r in rows) sb.AppendLine(Line(r, sep)); return sb.ToString(); }

        public static void WriteHtml(List<DocumentRow> rows, string path, string title) { File.WriteAllText(path, Html(rows, title), Encoding.UTF8); }
        public static void WriteHtml(List<DocumentRow> rows, Stream stream, string title) { WriteHtml(rows, stream, title, Encoding.UTF8); }
        public static void WriteHtml(List<DocumentRow> rows, Stream stream, string title, Encoding encoding)
        {
            var pre = encoding.GetPreamble();
            var b = encoding.GetBytes(Html(rows, title, encoding.WebName));
            stream.Write(pre, 0, pre.Length);
            stream.Write(b, 0, b.Length);
        }
        static string Html(List<DocumentRow> rows, string title, string charset = "utf-8")
        {
            var sb = new StringBuilder("<html><head><meta charset=\"" + charset + "\"><title>").Append(System.Net.WebUtility.HtmlEncode(title ?? string.Empty)).Append("</title></head><body><table border=\"1\" cellspacing=\"0\">");
            foreach (var r in rows)
            {
                sb.Append("<tr>");
                foreach (var c in r.Cells) sb.Append("<td>").Append(System.Net.WebUtility.HtmlEncode(c.Text ?? string.Empty)).Append("</td>");
                sb.Append("</tr>");
            }
            return sb.Append("</table></body></html>").ToString();
        }

        public static void WritePdf(List<DocumentRow> rows, string path, string title, string watermark) { using (var f = File.Create(path)) WritePdf(rows, f, title, watermark); }

        /// <summary>A plain PDF: one Helvetica text line per row, 50 lines a page.</summary>
        public static void WritePdf(List<DocumentRow> rows, Stream stream, string title, string watermark)
        {
            var lines = rows.Select(r => string.Join("   ", r.Cells.Select(c => c.Text))).ToList();
            if (!string.IsNullOrEmpty(watermark)) lines.Insert(0, watermark);
            if (lines.Count == 0) lines.Add(string.Empty);
            var pages = new List<List<string>>();
            for (int i = 0; i < lines.Count; i += 50) pages.Add(lines.Skip(i).Take(50).ToList());
            var enc = Encoding.GetEncoding(1252);
            var objects = new List<string>();
            int n = pages.Count;
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, n).Select(i => (4 + 2 * i) + " 0 R")) + "] /Count " + n + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            foreach (var p in pages)
            {
                var content = new StringBuilder("BT /F1 9 Tf 36 806 Td 12 TL\n");
                foreach (var l in p) content.Append("(").Append(Escape(l)).Append(") Tj T*\n");
                content.Append("ET");
                int pageObj = 4 + 2 * pages.IndexOf(p);
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (pageObj + 1) + " 0 R >>");
                string c = content.ToString();
                objects.Add("<< /Length " + enc.GetByteCount(c) + " >>\nstream\n" + c + "\nendstream");
            }
            var offsets = new List<long>();
            var w = new MemoryStream();
            Action<string> put = s => { var b = enc.GetBytes(s); w.Write(b, 0, b.Length); };
            put("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++) { offsets.Add(w.Position); put((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n"); }
            long xref = w.Position;
            put("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) put(o.ToString("D10") + " 00000 n \n");
            put("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            w.Position = 0;
            w.CopyTo(stream);
        }

        static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in (s ?? string.Empty).Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.NonSpacingMark) continue;
                char c = ch == '\u0111' ? 'd' : ch == '\u0110' ? 'D' : ch;
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\');
                sb.Append(c < 256 ? c : '?');
            }
            return sb.ToString();
        }

        public static void WriteImage(List<DocumentRow> rows, string path, System.Drawing.Imaging.ImageFormat format) { using (var f = File.Create(path)) WriteImage(rows, f, format); }
        public static void WriteImage(List<DocumentRow> rows, Stream stream, System.Drawing.Imaging.ImageFormat format)
        {
            int h = Math.Max(1, rows.Count) * 18 + 20;
            using (var bmp = new Bitmap(1000, Math.Min(h, 20000)))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                DrawPage(rows, g, new Rectangle(10, 10, 980, bmp.Height - 20), 0);
                bmp.Save(stream, format ?? System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>Draws rows from the given index until the area is full; returns the next index.</summary>
        public static int DrawPage(List<DocumentRow> rows, Graphics g, Rectangle area, int start)
        {
            using (var font = new Font("Arial", 8f))
            {
                int y = area.Top, i = start;
                int lineH = (int)Math.Ceiling(font.GetHeight(g)) + 4;
                for (; i < rows.Count && y + lineH <= area.Bottom; i++, y += lineH)
                {
                    var r = rows[i];
                    int minLeft = r.Cells.Count == 0 ? 0 : r.Cells.Min(c => c.Left);
                    int x = area.Left;
                    foreach (var c in r.Cells)
                    {
                        int cx = c.Width > 0 ? area.Left + (c.Left - minLeft) : x;
                        int cw = c.Width > 0 ? c.Width : (int)g.MeasureString(c.Text ?? string.Empty, font).Width + 8;
                        g.DrawString(c.Text ?? string.Empty, font, Brushes.Black, new RectangleF(cx, y, cw, lineH));
                        x = cx + cw;
                    }
                }
                return i;
            }
        }
    }
}

namespace DevExpress.XtraPrinting.Drawing
{
    public enum DirectionMode { Horizontal = 0, ForwardDiagonal = 1, BackwardDiagonal = 2, Vertical = 3, Forward = ForwardDiagonal }

    public class PageWatermark
    {
        public string Text { get; set; }
        public int TextTransparency { get; set; } = 50;
        public DirectionMode TextDirection { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Gray;
        public Image Image { get; set; }
        public bool ImageTiling { get; set; }
        public string PageRange { get; set; }
        public bool ShowBehind { get; set; } = true;
    }
    public class Watermark : PageWatermark { }
}

namespace DevExpress.XtraPrinting.Control
{
    public class BrickEventArgs : EventArgs
    {
        public BrickEventArgs(Brick brick) { Brick = brick; }
        public Brick Brick { get; private set; }
    }
    public delegate void BrickEventHandler(object sender, BrickEventArgs e);

    /// <summary>Shows a printing system's document rows in a grid; runs its commands.</summary>
    public class PrintControl : System.Windows.Forms.Control
    {
        readonly DataGridView grid;
        PrintingSystemBase ps;
        float zoom = 1f;

        public PrintControl()
        {
            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, ColumnHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect, BorderStyle = BorderStyle.None };
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0 || ps == null || e.RowIndex >= ps.Rows.Count) return;
                var cells = ps.Rows[e.RowIndex].Cells;
                var c = e.ColumnIndex >= 0 && e.ColumnIndex < cells.Count ? cells[e.ColumnIndex] : null;
                BrickDoubleClick?.Invoke(this, new BrickEventArgs(new Brick(c == null ? null : c.Value, c == null ? null : c.Text)));
            };
            grid.ColumnWidthChanged += (s, e) => { if (ps != null && ps.Columns.Count > 0) ps.OnColumnsSizeChanged(ps.Columns.Select((c, i) => new ColumnsSizeInfo(c.Name, i < grid.Columns.Count ? grid.Columns[i].Width : c.Width, c.Left)).ToList()); };
            Controls.Add(grid);
            PageColum = new PageColumnHolder();
        }

        public PrintingSystemBase PrintingSystem
        {
            get { return ps; }
            set
            {
                if (ps != null) ps.DocumentChanged -= OnDocumentChanged;
                ps = value;
                if (ps != null) ps.DocumentChanged += OnDocumentChanged;
                Fill();
            }
        }
        public PageColumnHolder PageColum { get; private set; }
        public bool IsMetric { get; set; }
        public float Zoom { get { return zoom; } set { zoom = Math.Max(0.1f, value); grid.Font = new Font(Font.FontFamily, Math.Max(4f, Font.Size * zoom)); } }
        public event BrickEventHandler BrickDoubleClick;
        public event BrickEventHandler BrickClick;

        void OnDocumentChanged(object sender, EventArgs e) { Fill(); }

        void Fill()
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (ps == null) return;
            int cols = ps.Rows.Count == 0 ? 0 : ps.Rows.Max(r => r.Cells.Count);
            for (int i = 0; i < cols; i++)
            {
                var c = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable, Width = 100 };
                if (i < ps.Columns.Count && ps.Columns[i].Width > 0) c.Width = ps.Columns[i].Width;
                grid.Columns.Add(c);
            }
            foreach (var r in ps.Rows)
            {
                int idx = grid.Rows.Add();
                for (int i = 0; i < r.Cells.Count; i++) grid.Rows[idx].Cells[i].Value = r.Cells[i].Text;
                if (r.Band != "Detail") grid.Rows[idx].DefaultCellStyle.Font = new Font(grid.Font, FontStyle.Bold);
            }
        }

        public void ExecCommand(PrintingSystemCommand command) { ExecCommand(command, new object[0]); }
        public void ExecCommand(PrintingSystemCommand command, object[] args)
        {
            switch (command)
            {
                case PrintingSystemCommand.ZoomIn: Zoom = zoom * 1.25f; break;
                case PrintingSystemCommand.ZoomOut: Zoom = zoom / 1.25f; break;
                case PrintingSystemCommand.Find: case PrintingSystemCommand.DocumentMap: break;
                default: ps?.ExecCommand(command, args); break;
            }
        }
        public void SelectFirstPage() { if (grid.Rows.Count > 0) grid.FirstDisplayedScrollingRowIndex = 0; }
        public void SelectLastPage() { if (grid.Rows.Count > 0) grid.FirstDisplayedScrollingRowIndex = grid.Rows.Count - 1; }
        public void SelectNextPage() { if (grid.Rows.Count > 0) grid.FirstDisplayedScrollingRowIndex = Math.Min(grid.Rows.Count - 1, grid.FirstDisplayedScrollingRowIndex + Math.Max(1, grid.DisplayedRowCount(false))); }
        public void SelectPrevPage() { if (grid.Rows.Count > 0) grid.FirstDisplayedScrollingRowIndex = Math.Max(0, grid.FirstDisplayedScrollingRowIndex - Math.Max(1, grid.DisplayedRowCount(false))); }
    }

    public class PageColumnHolder { public PrintingSystemBase PrintingSystem { get; set; } }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter : Component
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public Type Type { get; set; } = typeof(string);
        public bool Visible { get; set; } = true;
    }
    public class ParameterCollection : List<Parameter>
    {
        public Parameter this[string name] { get { return Find(p => p.Name == name); } }
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum ProcessDuplicatesMode { Leave = 0, Merge, Suppress, SuppressAndShrink, Ignore = Leave }
    public enum ProcessDuplicatesTarget { Value = 0, Tag = 1 }
    public enum SummaryFunc { Sum = 0, Avg, Count, Max, Min, RecordNumber, Percentage, Median, DCount, Custom }
    public enum SummaryRunning { None = 0, Group, Page, Report }
    public enum VerticalAnchorStyles { None = 0, Top = 1, Bottom = 2, Both = 3 }
    public enum XRColumnSortOrder { None = 0, Ascending = 1, Descending = 2 }
    public enum ReportUnit { HundredthsOfAnInch = 0, TenthsOfAMillimeter = 1, Pixels = 2 }
    public enum BandKind { Detail = 0, PageHeader, PageFooter, ReportHeader, ReportFooter, GroupHeader, GroupFooter, TopMargin, BottomMargin, DetailReport }

    public class PrintOnPageEventArgs : EventArgs
    {
        public PrintOnPageEventArgs(int pageIndex, int pageCount) { PageIndex = pageIndex; PageCount = pageCount; }
        public int PageIndex { get; private set; }
        public int PageCount { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void PrintOnPageEventHandler(object sender, PrintOnPageEventArgs e);

    public class PreviewMouseEventArgs : EventArgs
    {
        public PreviewMouseEventArgs(Brick brick) { Brick = brick; }
        public Brick Brick { get; private set; }
    }
    public delegate void PreviewMouseEventHandler(object sender, PreviewMouseEventArgs e);

    public class TextFormatEventArgs : EventArgs
    {
        public TextFormatEventArgs(object value, string text) { Value = value; Text = text; }
        public object Value { get; private set; }
        public string Text { get; set; }
    }
    public delegate void TextFormatEventHandler(object sender, TextFormatEventArgs e);

    public class SummaryGetResultEventArgs : EventArgs
    {
        public SummaryGetResultEventArgs(IList values) { CalculatedValues = values; }
        public IList CalculatedValues { get; private set; }
        public object Result { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void SummaryGetResultHandler(object sender, SummaryGetResultEventArgs e);

    /// <summary>A data binding of a control property ("Text") to a field.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, string.Empty) { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString; }
        public string PropertyName { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { var b = new XRBinding(propertyName, dataSource, dataMember); Add(b); return b; }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString) { var b = new XRBinding(propertyName, dataSource, dataMember, formatString); Add(b); return b; }
        public XRBinding this[string propertyName] { get { return Find(b => b.PropertyName == propertyName); } }
    }

    public class ExpressionBinding
    {
        public ExpressionBinding(string eventName, string propertyName, string expression) { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; private set; }
        public string PropertyName { get; private set; }
        public string Expression { get; set; }
    }

    public class XRSummary
    {
        public XRSummary() { }
        public XRSummary(SummaryRunning running, SummaryFunc func, string formatString) { Running = running; Func = func; FormatString = formatString; }
        public SummaryRunning Running { get; set; }
        public SummaryFunc Func { get; set; }
        public string FormatString { get; set; }
        public bool IgnoreNullValues { get; set; }
    }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UsePadding { get; set; } = true;
    }

    public class XRControlStyle
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class XRControlStyleSheet : List<XRControlStyle>
    {
        public XRControlStyle this[string name] { get { return Find(s => s.Name == name); } }
        public new void Add(XRControlStyle style) { RemoveAll(s => s.Name == style.Name && style.Name != null); base.Add(style); }
    }

    public class XRControlCollection : List<XRControl>
    {
        readonly XRControl owner;
        internal XRControlCollection(XRControl owner) { this.owner = owner; }
        public new int Add(XRControl c) { c.Parent = owner; base.Add(c); return Count - 1; }
        public new void AddRange(IEnumerable<XRControl> cs) { foreach (var c in cs) Add(c); }
        public new void Insert(int i, XRControl c) { c.Parent = owner; base.Insert(i, c); }
        public XRControl this[string name] { get { return Find(c => c.Name == name); } }
        public void SetChildIndex(XRControl c, int index) { if (Remove(c)) base.Insert(Math.Min(index, Count), c); }
    }

    /// <summary>Base of report elements: position, size, look, text, bindings and children.</summary>
    public class XRControl : Component
    {
        float left, top, width = 100, height = 23;
        public XRControl() { Controls = new XRControlCollection(this); }
        public string Name { get; set; }
        public virtual string Text { get; set; } = string.Empty;
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public int Left { get { return (int)left; } set { left = value; } }
        public int Top { get { return (int)top; } set { top = value; } }
        public int Width { get { return (int)width; } set { width = value; } }
        public int Height { get { return (int)height; } set { height = value; } }
        public int Right { get { return (int)(left + width); } }
        public int Bottom { get { return (int)(top + height); } }
        public float LeftF { get { return left; } set { left = value; } }
        public float TopF { get { return top; } set { top = value; } }
        public float WidthF { get { return width; } set { width = value; } }
        public float HeightF { get { return height; } set { height = value; } }
        public Point Location { get { return new Point(Left, Top); } set { left = value.X; top = value.Y; } }
        public PointF LocationF { get { return new PointF(left, top); } set { left = value.X; top = value.Y; } }
        public PointFloat LocationFloat { get { return new PointFloat(left, top); } set { left = value.X; top = value.Y; } }
        public Size Size { get { return new Size(Width, Height); } set { width = value.Width; height = value.Height; } }
        public SizeF SizeF { get { return new SizeF(width, height); } set { width = value.Width; height = value.Height; } }
        public RectangleF BoundsF { get { return new RectangleF(left, top, width, height); } set { left = value.X; top = value.Y; width = value.Width; height = value.Height; } }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public string StyleName { get; set; }
        public string EvenStyleName { get; set; }
        public string OddStyleName { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool WordWrap { get; set; } = true;
        public float Dpi { get; set; } = 100f;
        public VerticalAnchorStyles AnchorVertical { get; set; }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public List<ExpressionBinding> ExpressionBindings { get; } = new List<ExpressionBinding>();
        public XRControlCollection Controls { get; private set; }
        public XRControl Parent { get; internal set; }
        public string NavigateUrl { get; set; }
        public string Bookmark { get; set; }
        public ProcessDuplicatesMode ProcessDuplicatesMode { get; set; }
        public ProcessDuplicatesTarget ProcessDuplicatesTarget { get; set; }
        public XtraReport RootReport { get { XRControl c = this; while (c.Parent != null) c = c.Parent; return c as XtraReport ?? c.Report; } }
        internal XtraReport Report { get; set; }

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;
        public event PrintOnPageEventHandler PrintOnPage;
        public event PreviewMouseEventHandler PreviewClick;
        public event PreviewMouseEventHandler PreviewDoubleClick;

        public void BringToFront() { if (Parent != null && Parent.Controls.Remove(this)) Parent.Controls.Add(this); }
        public void SendToBack() { if (Parent != null && Parent.Controls.Remove(this)) Parent.Controls.Insert(0, this); }
        public void BeginInit() { }
        public void EndInit() { }
        public void SuspendLayout() { }
        public void ResumeLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }

        /// <summary>Raises BeforePrint; false when a handler cancelled printing of this control.</summary>
        internal bool RaiseBeforePrint()
        {
            var e = new PrintEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel;
        }
        internal void RaiseAfterPrint() { AfterPrint?.Invoke(this, EventArgs.Empty); }
        internal void RaisePrintOnPage(int index, int count) { PrintOnPage?.Invoke(this, new PrintOnPageEventArgs(index, count)); }
        internal void RaisePreviewDoubleClick(Brick b) { PreviewDoubleClick?.Invoke(this, new PreviewMouseEventArgs(b)); }
        internal bool HasPreviewDoubleClick { get { return PreviewDoubleClick != null; } }
    }

    public class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; } = new XRSummary();
        public bool Multiline { get; set; }
        public float Angle { get; set; }
        public string TextFormatString { get; set; }
        public string NullValueText { get; set; }
        public bool AutoWidth { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
        public event TextFormatEventHandler SummaryCalculated;
        public event SummaryGetResultHandler SummaryGetResult;
        public event EventHandler SummaryReset;
        public event EventHandler SummaryRowChanged;
        internal string RaiseSummaryCalculated(object value, string text) { if (SummaryCalculated == null) return text; var e = new TextFormatEventArgs(value, text); SummaryCalculated(this, e); return e.Text; }
        internal bool RaiseSummaryGetResult(IList values, out object result) { result = null; if (SummaryGetResult == null) return false; var e = new SummaryGetResultEventArgs(values); SummaryGetResult(this, e); result = e.Result; return e.Handled; }
        internal void RaiseSummaryReset() { SummaryReset?.Invoke(this, EventArgs.Empty); }
        internal void RaiseSummaryRowChanged() { SummaryRowChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
        public XRTableRow Row { get { return Parent as XRTableRow; } }
    }

    public class XRTableCellCollection : List<XRTableCell>
    {
        readonly XRTableRow owner;
        internal XRTableCellCollection(XRTableRow owner) { this.owner = owner; }
        public new int Add(XRTableCell c) { c.Parent = owner; base.Add(c); return Count - 1; }
        public new void AddRange(IEnumerable<XRTableCell> cs) { foreach (var c in cs) Add(c); }
        public new void Insert(int i, XRTableCell c) { c.Parent = owner; base.Insert(i, c); }
        public void SetChildIndex(XRTableCell c, int index) { if (Remove(c)) base.Insert(Math.Min(index, Count), c); }
        public XRTableCell this[string name] { get { return Find(c => c.Name == name); } }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }
        public XRTableCellCollection Cells { get; private set; }
        public double Weight { get; set; } = 1;
        public XRTable Table { get { return Parent as XRTable; } }
    }

    public class XRTableRowCollection : List<XRTableRow>
    {
        readonly XRTable owner;
        internal XRTableRowCollection(XRTable owner) { this.owner = owner; }
        public new int Add(XRTableRow r) { r.Parent = owner; base.Add(r); return Count - 1; }
        public new void AddRange(IEnumerable<XRTableRow> rs) { foreach (var r in rs) Add(r); }
        public new void Insert(int i, XRTableRow r) { r.Parent = owner; base.Insert(i, r); }
        public XRTableRow FirstRow { get { return Count > 0 ? this[0] : null; } }
        public XRTableRow LastRow { get { return Count > 0 ? this[Count - 1] : null; } }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable() { Rows = new XRTableRowCollection(this); }
        public XRTableRowCollection Rows { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
        public void AdjustSize() { }
    }

    public class XRLine : XRControl
    {
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
        public int LineWidth { get; set; } = 1;
        public LineDirection LineDirection { get; set; }
    }
    public enum LineDirection { Horizontal = 0, Vertical, Slant, BackSlant }

    public class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public string Format { get; set; }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public string ImageUrl { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class XRPanel : XRControl { }
    public class XRCheckBox : XRLabel { public bool Checked { get; set; } public CheckState CheckState { get; set; } }
    public class XRRichText : XRLabel { public string Rtf { get; set; } }
    public class XRPageBreak : XRControl { }
    public class XRBarCode : XRLabel { }
    public class XRChart : XRControl { public object DataSource { get; set; } }

    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
        public string ReportSourceUrl { get; set; }
    }

    public class GroupField
    {
        public GroupField() { }
        public GroupField(string fieldName) { FieldName = fieldName; }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }

    public class GroupFieldCollection : List<GroupField> { }

    public class Band : XRControl
    {
        public virtual BandKind BandKind { get { return BandKind.Detail; } }
        public bool KeepTogether { get; set; }
        public PageBreak PageBreak { get; set; }
    }
    public enum PageBreak { None = 0, BeforeBand, AfterBand, BeforeBandExceptFirstEntry, AfterBandExceptLastEntry }

    public class DetailBand : Band { public override BandKind BandKind { get { return BandKind.Detail; } } public XRGroupSortingCollection SortFields { get; } = new XRGroupSortingCollection(); }
    public class XRGroupSortingCollection : List<GroupField> { }
    public class PageHeaderBand : Band { public override BandKind BandKind { get { return BandKind.PageHeader; } } }
    public class PageFooterBand : Band { public override BandKind BandKind { get { return BandKind.PageFooter; } } }
    public class ReportHeaderBand : Band { public override BandKind BandKind { get { return BandKind.ReportHeader; } } }
    public class ReportFooterBand : Band { public override BandKind BandKind { get { return BandKind.ReportFooter; } } }
    public class TopMarginBand : Band { public override BandKind BandKind { get { return BandKind.TopMargin; } } }
    public class BottomMarginBand : Band { public override BandKind BandKind { get { return BandKind.BottomMargin; } } }
    public class GroupHeaderBand : Band
    {
        public override BandKind BandKind { get { return BandKind.GroupHeader; } }
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
        public int Level { get; set; }
        public bool RepeatEveryPage { get; set; }
    }
    public class GroupFooterBand : Band
    {
        public override BandKind BandKind { get { return BandKind.GroupFooter; } }
        public int Level { get; set; }
    }

    public class BandCollection : List<Band>
    {
        readonly XtraReport owner;
        internal BandCollection(XtraReport owner) { this.owner = owner; }
        public new void Add(Band b) { b.Parent = owner; base.Add(b); }
        public new void AddRange(IEnumerable<Band> bands) { foreach (var b in bands) Add(b); }
        public Band GetBandByType(Type type) { return Find(b => type.IsInstanceOfType(b)); }
        public Band this[BandKind kind] { get { return Find(b => b.BandKind == kind); } }
        public Band this[string name] { get { return Find(b => b.Name == name); } }
    }

    /// <summary>A report: data, bands of controls; builds a document of rows, previews, prints, exports.</summary>
    public class XtraReport : Band, ISupportInitialize
    {
        readonly PrintingSystemBase printingSystem = new PrintingSystem();
        IList rows;
        int current = -1, groupStart, groupEnd;

        public XtraReport() { Bands = new BandCollection(this); }
        public BandCollection Bands { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = string.Empty;
        public object DataAdapter { get; set; }
        public string FilterString { get; set; } = string.Empty;
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public PrintingSystemBase PrintingSystem { get { return printingSystem; } }
        public ExportOptions ExportOptions { get { return printingSystem.ExportOptions; } }
        public XtraPrinting.Drawing.PageWatermark Watermark { get { return printingSystem.Watermark; } }
        public bool Landscape { get { return printingSystem.Landscape; } set { printingSystem.Landscape = value; } }
        public PaperKind PaperKind { get { return printingSystem.PaperKind; } set { printingSystem.PaperKind = value; } }
        public Margins Margins { get { return printingSystem.Margins; } set { printingSystem.Margins = value; } }
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public ReportUnit ReportUnit { get; set; }
        public string DisplayName { get; set; }
        public string Version { get; set; }
        public bool RequestParameters { get; set; } = true;
        public Parameters.ParameterCollection Parameters { get; } = new Parameters.ParameterCollection();
        public int CurrentRowIndex { get { return current; } }
        public int RowCount { get { return rows == null ? 0 : rows.Count; } }
        public bool ShowPrintMarginsWarning { get; set; } = true;
        public bool ShowPrintStatusDialog { get; set; } = true;
        public bool ShowPreviewMarginLines { get; set; } = true;
        public bool AllowResizeColumn { get; set; }
        public Utils.FormatInfo FormatInfo { get; } = new Utils.FormatInfo();
        public event EventHandler DataSourceRowChanged;
        public event PrintOnPageEventHandler PageCompleted;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Value of a field in the current data row.</summary>
        public object GetCurrentColumnValue(string fieldName) { return ValueAt(current, fieldName); }
        public T GetCurrentColumnValue<T>(string fieldName) { object v = GetCurrentColumnValue(fieldName); return v == null || v is DBNull ? default(T) : (T)Convert.ChangeType(v, typeof(T)); }
        public object GetPreviousColumnValue(string fieldName) { return ValueAt(current - 1, fieldName); }
        public object GetNextColumnValue(string fieldName) { return ValueAt(current + 1, fieldName); }
        public object GetCurrentRow() { return rows != null && current >= 0 && current < rows.Count ? rows[current] : null; }

        object ValueAt(int index, string field)
        {
            if (rows == null || index < 0 || index >= rows.Count) return null;
            return FieldValue(rows[index], field);
        }

        /// <summary>Value of a field ("Field" or "Table.Field") in a row object.</summary>
        internal static object FieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            object v = XtraEditors.Repository.RepositoryItemValue.Get(row, field);
            if (v == null && field.Contains("."))
                v = XtraEditors.Repository.RepositoryItemValue.Get(row, field.Substring(field.LastIndexOf('.') + 1));
            return v;
        }

        /// <summary>The report's rows: DataSource (+DataMember), filtered by FilterString.</summary>
        internal IList LoadRows()
        {
            object ds = DataSource;
            IList list = null;
            var set = ds as DataSet;
            DataTable table = ds as DataTable;
            if (set != null)
            {
                string dm = DataMember ?? string.Empty;
                if (dm.Contains(".")) dm = dm.Substring(0, dm.IndexOf('.'));
                table = dm.Length > 0 && set.Tables.Contains(dm) ? set.Tables[dm] : set.Tables.Count > 0 ? set.Tables[0] : null;
            }
            if (table != null)
            {
                var view = new DataView(table);
                if (!string.IsNullOrEmpty(FilterString)) { try { view.RowFilter = XtraGrid.Views.Base.CriteriaAccess.ToRowFilter(FilterString); } catch (Exception) { } }
                list = view;
            }
            else if (ds is DataView) list = (DataView)ds;
            else if (ds != null) list = ListBindingHelper.GetList(ds, string.IsNullOrEmpty(DataMember) ? null : DataMember) as IList;
            return list;
        }

        public void CreateDocument() { CreateDocument(false); }

        /// <summary>Renders the bands over the data rows into the printing system's document.</summary>
        public virtual void CreateDocument(bool buildForInstantPreview)
        {
            printingSystem.DocumentName = DisplayName ?? Name ?? "Report";
            printingSystem.SetRows(Render());
        }

        internal List<DocumentRow> Render()
        {
            var outRows = new List<DocumentRow>();
            rows = LoadRows();
            current = -1;
            if (!RaiseBeforePrint()) return outRows;
            var detail = Bands.OfType<DetailBand>().FirstOrDefault();
            var groups = Bands.OfType<GroupHeaderBand>().OrderBy(g => g.Level).ToList();
            var groupFooters = Bands.OfType<GroupFooterBand>().OrderByDescending(g => g.Level).ToList();
            var totals = new Dictionary<XRLabel, List<object>>();
            var groupTotals = new Dictionary<XRLabel, List<object>>();
            RegisterDetailInfo();
            Emit(outRows, Bands.OfType<ReportHeaderBand>(), totals);
            Emit(outRows, Bands.OfType<PageHeaderBand>(), totals);
            int n = rows == null ? 0 : rows.Count;
            object[] lastKeys = null;
            for (int i = 0; i < n; i++)
            {
                current = i;
                DataSourceRowChanged?.Invoke(this, EventArgs.Empty);
                object[] keys = groups.Select(g => (object)string.Join("|", g.GroupFields.Select(f => Convert.ToString(ValueAt(i, f.FieldName))))).ToArray();
                int changed = 0;
                if (lastKeys != null)
                {
                    changed = -1;
                    for (int k = 0; k < keys.Length; k++) if (!Equals(keys[k], lastKeys[k])) { changed = k; break; }
                }
                if (lastKeys != null && changed >= 0 && groupFooters.Count > 0) { current = i - 1; groupEnd = i; Emit(outRows, groupFooters, groupTotals); current = i; groupTotals.Clear(); }
                if (lastKeys == null || changed >= 0)
                {
                    groupStart = i;
                    groupEnd = i + 1;
                    while (groupEnd < n && groups.Count > 0 && groups.All(g => g.GroupFields.All(f => Equals(Convert.ToString(ValueAt(groupEnd, f.FieldName)), Convert.ToString(ValueAt(i, f.FieldName)))))) groupEnd++;
                    if (groups.Count == 0) groupEnd = n;
                    Emit(outRows, groups.Skip(Math.Max(0, changed)), groupTotals);
                }
                lastKeys = keys;
                if (detail != null) Emit(outRows, new Band[] { detail }, totals, groupTotals);
            }
            if (lastKeys != null && groupFooters.Count > 0) { current = n - 1; groupEnd = n; Emit(outRows, groupFooters, groupTotals); }
            current = n - 1;
            Emit(outRows, Bands.OfType<ReportFooterBand>(), totals);
            Emit(outRows, Bands.OfType<PageFooterBand>(), totals);
            foreach (var b in Bands) b.RaisePrintOnPage(0, 1);
            PageCompleted?.Invoke(this, new PrintOnPageEventArgs(0, 1));
            return outRows;
        }

        void Emit(List<DocumentRow> outRows, IEnumerable<Band> bands, Dictionary<XRLabel, List<object>> sums, Dictionary<XRLabel, List<object>> groupSums = null)
        {
            foreach (var band in bands)
            {
                if (!band.Visible || !band.RaiseBeforePrint()) continue;
                bool detail = band is DetailBand;
                var lines = new List<List<DocumentCell>>();
                foreach (var c in band.Controls) Collect(c, 0, 0, lines, 0, detail, sums, groupSums, outRows);
                foreach (var line in lines.Where(l => l.Count > 0)) outRows.Add(new DocumentRow(band.BandKind.ToString(), line.OrderBy(x => x.Left).ToList()));
                band.RaiseAfterPrint();
            }
        }

        /// <summary>Adds the texts of a control and its children: table rows become their own lines.</summary>
        void Collect(XRControl c, int dx, int dy, List<List<DocumentCell>> lines, int line, bool detail, Dictionary<XRLabel, List<object>> sums, Dictionary<XRLabel, List<object>> groupSums, List<DocumentRow> outRows)
        {
            if (!c.Visible || !c.RaiseBeforePrint()) return;
            while (lines.Count <= line) lines.Add(new List<DocumentCell>());
            var sub = c as XRSubreport;
            if (sub != null && sub.ReportSource != null)
            {
                sub.ReportSource.CreateDocument();
                outRows.AddRange(sub.ReportSource.PrintingSystem.Rows);
                return;
            }
            var table = c as XRTable;
            if (table != null)
            {
                int first = lines.Count;
                foreach (var row in table.Rows)
                {
                    if (!row.Visible || !row.RaiseBeforePrint()) continue;
                    lines.Add(new List<DocumentCell>());
                    int left = dx + table.Left;
                    foreach (var cell in row.Cells)
                    {
                        if (!cell.Visible) { continue; }
                        int x = cell.Left > 0 || row.Cells.IndexOf(cell) == 0 ? dx + table.Left + cell.Left : left;
                        AddCell(cell, x, lines[lines.Count - 1], detail, sums, groupSums);
                        left = x + cell.Width;
                    }
                }
                return;
            }
            var label = c as XRLabel;
            if (label != null) AddCell(label, dx + c.Left, lines[line], detail, sums, groupSums);
            else if (c is XRPageInfo) lines[line].Add(new DocumentCell(c.Name, "1 / 1", dx + c.Left, c.Width, null));
            foreach (var child in c.Controls) Collect(child, dx + c.Left, dy + c.Top, lines, line, detail, sums, groupSums, outRows);
        }

        void AddCell(XRLabel cell, int left, List<DocumentCell> line, bool detail, Dictionary<XRLabel, List<object>> sums, Dictionary<XRLabel, List<object>> groupSums)
        {
            var binding = cell.DataBindings.FirstOrDefault(b => b.PropertyName == "Text" || b.PropertyName == "ViewAsField") ?? cell.DataBindings.FirstOrDefault();
            object value = null;
            string text = cell.Text;
            bool summary = cell.Summary != null && cell.Summary.Running != SummaryRunning.None;
            if (binding != null)
            {
                value = GetCurrentColumnValue(binding.DataMember);
                if (detail || !summary) text = Format(value, binding.FormatString ?? cell.TextFormatString);
                if (detail)
                {
                    foreach (var d in new[] { sums, groupSums })
                    {
                        if (d == null) continue;
                        List<object> l;
                        if (!d.TryGetValue(cell, out l)) d[cell] = l = new List<object>();
                        l.Add(value);
                    }
                    cell.RaiseSummaryRowChanged();
                }
            }
            if (!detail && summary)
            {
                string field = binding == null ? null : binding.DataMember;
                int from = cell.Summary.Running == SummaryRunning.Group ? groupStart : 0;
                int to = cell.Summary.Running == SummaryRunning.Group ? groupEnd : RowCount;
                var vals = new List<object>();
                for (int r = from; r < to && field != null; r++) vals.Add(ValueAt(r, field));
                object result;
                if (!cell.RaiseSummaryGetResult(vals, out result)) result = Aggregate(cell.Summary.Func, vals);
                value = result;
                text = Format(result, cell.Summary.FormatString ?? binding?.FormatString);
                text = cell.RaiseSummaryCalculated(result, text);
                cell.RaiseSummaryReset();
            }
            line.Add(new DocumentCell(cell.Name, text ?? string.Empty, left, cell.Width, value));
        }

        static object Aggregate(SummaryFunc f, List<object> vals)
        {
            var nums = new List<decimal>();
            foreach (var v in vals) { decimal d; if (v != null && !(v is DBNull) && decimal.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d)) nums.Add(d); }
            switch (f)
            {
                case SummaryFunc.Count: return vals.Count(v => v != null && !(v is DBNull));
                case SummaryFunc.DCount: return vals.Where(v => v != null && !(v is DBNull)).Distinct().Count();
                case SummaryFunc.Avg: return nums.Count == 0 ? 0m : nums.Average();
                case SummaryFunc.Max: return nums.Count == 0 ? (object)null : nums.Max();
                case SummaryFunc.Min: return nums.Count == 0 ? (object)null : nums.Min();
                case SummaryFunc.RecordNumber: return vals.Count;
                default: return nums.Sum();
            }
        }

        static string Format(object value, string format)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (string.IsNullOrEmpty(format)) return Convert.ToString(value);
            try { return format.Contains("{") ? string.Format(format, value) : string.Format("{0:" + format + "}", value); }
            catch (FormatException) { return Convert.ToString(value); }
        }

        /// <summary>Records the detail columns with the printing system (overridden by reports that allow resizing).</summary>
        public virtual void RegisterDetailInfo() { }
        /// <summary>Called after the user resized columns in the preview.</summary>
        public virtual void RefreshContent(ColumnsSizeChangeEventArgs e) { }

        public void ShowPreview() { ShowPreviewForm(false); }
        public void ShowPreviewDialog() { ShowPreviewForm(true); }
        public void ShowRibbonPreview() { ShowPreview(); }
        public void ShowRibbonPreviewDialog() { ShowPreviewDialog(); }
        public void ShowDesigner() { ShowPreview(); }
        public void ShowDesignerDialog() { ShowPreviewDialog(); }

        void ShowPreviewForm(bool modal)
        {
            CreateDocument();
            var f = new Form { Text = DisplayName ?? Name ?? "Preview", Size = new Size(900, 650), StartPosition = FormStartPosition.CenterScreen };
            var pc = new XtraPrinting.Control.PrintControl { Dock = DockStyle.Fill, PrintingSystem = printingSystem };
            var bar = new ToolStrip();
            bar.Items.Add("Print", null, (s, e) => printingSystem.ExecCommand(PrintingSystemCommand.Print));
            bar.Items.Add("Export Excel", null, (s, e) => printingSystem.ExecCommand(PrintingSystemCommand.ExportXlsx));
            bar.Items.Add("Export PDF", null, (s, e) => printingSystem.ExecCommand(PrintingSystemCommand.ExportPdf));
            f.Controls.Add(pc);
            f.Controls.Add(bar);
            if (modal) using (f) f.ShowDialog(); else f.Show();
        }

        public void Print() { CreateDocument(); printingSystem.Print(false); }
        public void Print(string printerName) { Print(); }
        public DialogResult PrintDialog() { CreateDocument(); printingSystem.Print(true); return DialogResult.OK; }

        List<DocumentRow> Doc() { if (printingSystem.Rows.Count == 0) CreateDocument(); return printingSystem.Rows; }
        public void ExportToPdf(string path) { DocumentWriter.WritePdf(Doc(), path, DisplayName ?? Name, Watermark.Text); }
        public void ExportToPdf(Stream stream) { DocumentWriter.WritePdf(Doc(), stream, DisplayName ?? Name, Watermark.Text); }
        public void ExportToPdf(string path, PdfExportOptions options) { ExportToPdf(path); }
        public void ExportToPdf(Stream stream, PdfExportOptions options) { ExportToPdf(stream); }
        public void ExportToHtml(string path) { DocumentWriter.WriteHtml(Doc(), path, DisplayName ?? Name); }
        public void ExportToHtml(Stream stream) { DocumentWriter.WriteHtml(Doc(), stream, DisplayName ?? Name); }
        public void ExportToHtml(string path, HtmlExportOptions options) { ExportToHtml(path); }
        public void ExportToHtml(Stream stream, HtmlExportOptions options) { ExportToHtml(stream); }
        /// <summary>Writes the HTML in the given encoding (the optional flag only keeps ExportToHtml(stream, null) meaning the options overload).</summary>
        public void ExportToHtml(Stream stream, Encoding encoding, bool byEncoding = true) { DocumentWriter.WriteHtml(Doc(), stream, DisplayName ?? Name, encoding ?? Encoding.UTF8); }
        public void ExportToMht(string path) { ExportToHtml(path); }
        public void ExportToMht(Stream stream) { ExportToHtml(stream); }
        public void ExportToMht(Stream stream, MhtExportOptions options) { ExportToHtml(stream); }
        public void ExportToXls(string path) { DocumentWriter.WriteText(Doc(), path, '\t'); }
        public void ExportToXls(Stream stream) { DocumentWriter.WriteText(Doc(), stream, '\t'); }
        public void ExportToXls(string path, XlsExportOptions options) { ExportToXls(path); }
        public void ExportToXls(Stream stream, XlsExportOptions options) { ExportToXls(stream); }
        public void ExportToXlsx(string path) { ExportToXls(path); }
        public void ExportToXlsx(Stream stream) { ExportToXls(stream); }
        public void ExportToXlsx(string path, XlsxExportOptions options) { ExportToXls(path); }
        public void ExportToXlsx(Stream stream, XlsxExportOptions options) { ExportToXls(stream); }
        public void ExportToCsv(string path) { DocumentWriter.WriteText(Doc(), path, ','); }
        public void ExportToCsv(Stream stream) { DocumentWriter.WriteText(Doc(), stream, ','); }
        public void ExportToText(string path) { DocumentWriter.WriteText(Doc(), path, '\t'); }
        public void ExportToText(Stream stream) { DocumentWriter.WriteText(Doc(), stream, '\t'); }
        public void ExportToRtf(string path) { ExportToText(path); }
        public void ExportToRtf(Stream stream) { ExportToText(stream); }
        public void ExportToDocx(string path) { ExportToText(path); }
        public void ExportToDocx(Stream stream) { ExportToText(stream); }
        public void ExportToImage(string path) { DocumentWriter.WriteImage(Doc(), path, System.Drawing.Imaging.ImageFormat.Png); }
        public void ExportToImage(string path, System.Drawing.Imaging.ImageFormat format) { DocumentWriter.WriteImage(Doc(), path, format); }
        public void ExportToImage(Stream stream, System.Drawing.Imaging.ImageFormat format) { DocumentWriter.WriteImage(Doc(), stream, format); }
        public void ExportToImage(Stream stream, ImageExportOptions options) { DocumentWriter.WriteImage(Doc(), stream, options == null ? null : options.Format); }
        public void ExportToImage(string path, ImageExportOptions options) { DocumentWriter.WriteImage(Doc(), path, options == null ? null : options.Format); }

        public void SaveLayout(string path) { }
        public void SaveLayout(Stream stream) { }
        public void LoadLayout(string path) { }
        public void LoadLayout(Stream stream) { }
        public static XtraReport FromFile(string path, bool loadState) { return new XtraReport(); }
    }

    public class ReportPrintTool : IDisposable
    {
        readonly XtraReport report;
        public ReportPrintTool(XtraReport report) { this.report = report; }
        public void ShowPreview() { report.ShowPreview(); }
        public void ShowPreviewDialog() { report.ShowPreviewDialog(); }
        public void ShowRibbonPreview() { report.ShowPreview(); }
        public void ShowRibbonPreviewDialog() { report.ShowPreviewDialog(); }
        public void Print() { report.Print(); }
        public void Print(string printerName) { report.Print(); }
        public DialogResult PrintDialog() { return report.PrintDialog(); }
        public PrintingSystemBase PrintingSystem { get { return report.PrintingSystem; } }
        public void Dispose() { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    internal static class CriteriaAccess
    {
        public static string ToRowFilter(string s) { return Criteria.ToRowFilter(s); }
    }
}
