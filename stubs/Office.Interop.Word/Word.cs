// Stand-in for Microsoft Word's COM interop (Microsoft.Office.Interop.Word). Word is a host
// program that can't run here: this one keeps a document in memory (its tables of cells, its
// text form fields and their texts) so that the code that fills a document runs; nothing is
// shown and no file is read or written.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
	/// <summary>The Word application: its open documents.</summary>
	public class Application
	{
		public Application() { Documents = new Documents(); }
		public int Hwnd { get { return 0; } }
		public bool Visible { get; set; }
		public Documents Documents { get; private set; }
		public void Quit() { Documents.Items.Clear(); }
	}

	public class Documents
	{
		internal readonly List<Document> Items = new List<Document>();

		/// <summary>A document for the file; its content is not read (it starts without tables or fields).</summary>
		public Document Open(object fileName)
		{
			Document document = new Document { FullName = Convert.ToString(fileName) };
			Items.Add(document);
			return document;
		}
	}

	public class Document
	{
		public Document()
		{
			Tables = new Tables();
			Paragraphs = new Paragraphs(this);
			FormFields = new FormFields();
		}

		public string FullName { get; internal set; }
		public Tables Tables { get; private set; }
		public Paragraphs Paragraphs { get; private set; }
		public FormFields FormFields { get; private set; }
		/// <summary>Whether the grammar of the document counts as checked; kept only.</summary>
		public bool GrammarChecked { get; set; }

		public Range Range(ref object start, ref object end)
		{
			return new Range(this, Convert.ToInt32(start), Convert.ToInt32(end));
		}

		public void Close() { }
	}

	public class Font
	{
		public string Name { get; set; }
		public float Size { get; set; }
	}

	/// <summary>A stretch of a document (or of a table cell) and its text.</summary>
	public class Range
	{
		private readonly Document document;

		internal Range(Document document, int start, int end)
		{
			this.document = document;
			Start = start;
			End = end;
			Font = new Font();
		}

		public int Start { get; private set; }
		public int End { get; private set; }
		public string Text { get; set; }
		public Font Font { get; private set; }
		public Tables Tables { get { return document.Tables; } }

		public void SetRange(int start, int end)
		{
			Start = start;
			End = end;
		}

		public void InsertParagraphAfter()
		{
			Text = (Text ?? string.Empty) + "\r";
		}
	}

	public class Paragraph
	{
		public Range Range { get; internal set; }
	}

	public class Paragraphs
	{
		private readonly Document document;
		private readonly Dictionary<int, Paragraph> items = new Dictionary<int, Paragraph>();

		internal Paragraphs(Document document) { this.document = document; }

		/// <summary>Paragraph index (1-based).</summary>
		public Paragraph this[int index]
		{
			get
			{
				Paragraph paragraph;
				if (!items.TryGetValue(index, out paragraph))
				{
					paragraph = new Paragraph { Range = new Range(document, index, index) };
					items[index] = paragraph;
				}
				return paragraph;
			}
		}
	}

	public class Tables
	{
		private readonly List<Table> items = new List<Table>();

		public int Count { get { return items.Count; } }

		/// <summary>Table index (1-based).</summary>
		public Table this[int index] { get { return items[index - 1]; } }

		public Table Add(Range range, int numRows, int numColumns, object defaultTableBehavior, object autoFitBehavior)
		{
			Table table = new Table(range, numRows, numColumns);
			items.Add(table);
			return table;
		}
	}

	public class Cell
	{
		internal Cell(Range range) { Range = range; }
		public Range Range { get; private set; }
	}

	public class Row
	{
		internal readonly List<Cell> Cells = new List<Cell>();
	}

	public class Rows
	{
		private readonly Table table;
		internal readonly List<Row> Items = new List<Row>();

		internal Rows(Table table) { this.table = table; }

		public int Count { get { return Items.Count; } }

		/// <summary>Row index (1-based).</summary>
		public Row this[int index] { get { return Items[index - 1]; } }

		/// <summary>Adds a row before beforeRow (a Row of the table), or at the end when it is missing.</summary>
		public Row Add(ref object beforeRow)
		{
			Row row = table.NewRow();
			int at = Items.IndexOf(beforeRow as Row);
			if (at < 0) Items.Add(row); else Items.Insert(at, row);
			return row;
		}
	}

	public class Columns
	{
		private readonly Table table;
		internal Columns(Table table) { this.table = table; }
		public int Count { get { return table.ColumnCount; } }
		public void DistributeWidth() { }
	}

	/// <summary>A table of the document: rows of cells, each with its text.</summary>
	public class Table
	{
		internal readonly int ColumnCount;

		internal Table(Range range, int numRows, int numColumns)
		{
			Range = range;
			ColumnCount = numColumns;
			Rows = new Rows(this);
			Columns = new Columns(this);
			for (int i = 0; i < numRows; i++) Rows.Items.Add(NewRow());
		}

		public Range Range { get; private set; }
		public Rows Rows { get; private set; }
		public Columns Columns { get; private set; }

		internal Row NewRow()
		{
			Row row = new Row();
			for (int c = 0; c < ColumnCount; c++) row.Cells.Add(new Cell(new Range(null, 0, 0)));
			return row;
		}

		/// <summary>The cell at row and column (both 1-based).</summary>
		public Cell Cell(int row, int column)
		{
			return Rows[row].Cells[column - 1];
		}
	}

	public class FormField
	{
		public string Result { get; set; }
	}

	/// <summary>The text form fields of the document by name (made on first use).</summary>
	public class FormFields
	{
		private readonly Dictionary<string, FormField> items = new Dictionary<string, FormField>(StringComparer.OrdinalIgnoreCase);

		public FormField get_Item(ref object index)
		{
			string name = Convert.ToString(index);
			FormField field;
			if (!items.TryGetValue(name, out field))
			{
				field = new FormField();
				items[name] = field;
			}
			return field;
		}
	}
}
