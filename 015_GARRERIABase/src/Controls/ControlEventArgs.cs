using System;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// The item a combo composite has just selected.
	/// </summary>
	public class ComboChangedEventArgs : EventArgs
	{
		private object item;

		public ComboChangedEventArgs(object item)
		{
			this.item = item;
		}

		public object Item
		{
			get { return item; }
		}
	}

	/// <summary>
	/// The data row a grid row stands for, raised when the user chooses a row.
	/// </summary>
	public class SelectRowEventArgs : EventArgs
	{
		private DataRow row;

		public SelectRowEventArgs(DataRow dr)
		{
			row = dr;
		}

		public DataRow rowvalue
		{
			get { return row; }
		}
	}

	/// <summary>
	/// A button of a cell editor was pressed: in a grid (Col, Row) or in a tree list (treeCol, Node).
	/// </summary>
	public class ButtonClickEventArgs : EventArgs
	{
		private EditorButton button;
		private int row;
		private GridColumn col;
		private TreeListColumn treecolumn;
		private TreeListNode node;

		public ButtonClickEventArgs(EditorButton button, int row, GridColumn col)
		{
			this.button = button;
			this.row = row;
			this.col = col;
		}

		public ButtonClickEventArgs(EditorButton button, int row, TreeListColumn treeCol, TreeListNode node)
		{
			this.button = button;
			this.row = row;
			this.treecolumn = treeCol;
			this.node = node;
		}

		public EditorButton Button { get { return button; } }
		public int Row { get { return row; } }
		public GridColumn Col { get { return col; } }
		public TreeListColumn treeCol { get { return treecolumn; } }
		public TreeListNode Node { get { return node; } }
	}

	/// <summary>
	/// A cell's in-place editor was clicked.
	/// </summary>
	public class CellClickEventArgs : EventArgs
	{
		private BaseEdit ctl;
		private int rowHandle;
		private GridColumn column;

		public CellClickEventArgs(BaseEdit control, int row, GridColumn col)
		{
			ctl = control;
			rowHandle = row;
			column = col;
		}

		public BaseEdit control { get { return ctl; } }
		public int row { get { return rowHandle; } }
		public GridColumn col { get { return column; } }
	}

	/// <summary>
	/// A grid row was double-clicked.
	/// </summary>
	public class CellDoubleClickEventArgs : EventArgs
	{
		private int rowHandle;
		private GridColumn column;

		public CellDoubleClickEventArgs(int row, GridColumn col)
		{
			rowHandle = row;
			column = col;
		}

		public int row { get { return rowHandle; } }
		public GridColumn col { get { return column; } }
	}

	/// <summary>
	/// A change of status that a handler may cancel.
	/// </summary>
	public class StatusCancelEventArgs : CancelEventArgs
	{
		private object status;

		public StatusCancelEventArgs(object status)
		{
			this.status = status;
		}

		public object Status { get { return status; } }
	}

	/// <summary>
	/// A grid check box is about to change; EventChanging carries old and new value and Cancel.
	/// </summary>
	public class GridCheckBoxChangeEventArgs : CancelEventArgs
	{
		private GridColumn column;
		private int rowHandle;
		private CheckEdit check;
		private ChangingEventArgs changing;

		public GridCheckBoxChangeEventArgs(GridColumn col, int row, CheckEdit check, ChangingEventArgs changing)
		{
			column = col;
			rowHandle = row;
			this.check = check;
			this.changing = changing;
		}

		public GridColumn Col { get { return column; } }
		public int Row { get { return rowHandle; } }
		public CheckEdit Checkedit { get { return check; } }
		public ChangingEventArgs EventChanging { get { return changing; } }
	}

	/// <summary>
	/// A grid numeric cell is about to change; EventChanging carries old and new value and Cancel.
	/// </summary>
	public class GridNumbericValueChangingEventArgs : CancelEventArgs
	{
		private GridColumn column;
		private int rowHandle;
		private ChangingEventArgs changing;

		public GridNumbericValueChangingEventArgs(GridColumn col, int row, ChangingEventArgs changing)
		{
			column = col;
			rowHandle = row;
			this.changing = changing;
		}

		public GridColumn Col { get { return column; } }
		public int Row { get { return rowHandle; } }
		public ChangingEventArgs EventChanging { get { return changing; } }
	}

	/// <summary>
	/// A combo cell of a tree list was clicked.
	/// </summary>
	public class ComboBoxClickEventArgs : EventArgs
	{
		private TreeListNode node;

		public ComboBoxClickEventArgs(TreeListNode node)
		{
			this.node = node;
		}

		public TreeListNode Node { get { return node; } }
	}

	/// <summary>
	/// A combo cell of a grid got a new value.
	/// </summary>
	public class GridComboChangeEventArgs : CancelEventArgs
	{
		private LookUpEdit ctl;
		private int rowHandle;
		private GridColumn column;

		public GridComboChangeEventArgs(LookUpEdit control, int row, GridColumn col)
		{
			ctl = control;
			rowHandle = row;
			column = col;
		}

		public LookUpEdit control { get { return ctl; } }
		public int row { get { return rowHandle; } }
		public GridColumn col { get { return column; } }
	}

	/// <summary>
	/// A date cell of a grid got a new value.
	/// </summary>
	public class GridDateChangeEventArgs : EventArgs
	{
		private DateEdit ctl;
		private int rowHandle;
		private GridColumn column;

		public GridDateChangeEventArgs(DateEdit control, int row, GridColumn col)
		{
			ctl = control;
			rowHandle = row;
			column = col;
		}

		public DateEdit control { get { return ctl; } }
		public int row { get { return rowHandle; } }
		public GridColumn col { get { return column; } }
	}

	/// <summary>
	/// The user left a text cell of a grid.
	/// </summary>
	public class TextBoxLeaveEventArgs : EventArgs
	{
		private TextEdit ctl;
		private int rowHandle;
		private GridColumn column;

		public TextBoxLeaveEventArgs(TextEdit control, int row, GridColumn col)
		{
			ctl = control;
			rowHandle = row;
			column = col;
		}

		public TextEdit control { get { return ctl; } }
		public int row { get { return rowHandle; } }
		public GridColumn col { get { return column; } }
	}

	/// <summary>
	/// The lookup key was pressed in a text cell of a tree list.
	/// </summary>
	public class TextBoxLookupEventArgs : EventArgs
	{
		private TextEdit ctl;
		private int rowHandle;
		private TreeListColumn column;
		private TreeListNode node;

		public TextBoxLookupEventArgs(TextEdit control, int row, TreeListColumn treecol, TreeListNode node)
		{
			ctl = control;
			rowHandle = row;
			column = treecol;
			this.node = node;
		}

		public TextEdit control { get { return ctl; } }
		public int row { get { return rowHandle; } }
		public TreeListColumn treecol { get { return column; } }
		public TreeListNode Node { get { return node; } }
	}

	/// <summary>
	/// The lookup key was pressed in a grid text cell that takes several codes.
	/// </summary>
	public class TextBoxMultiLookupEventArgs : EventArgs
	{
		private TextEdit ctl;
		private GridColumn column;

		public TextBoxMultiLookupEventArgs(TextEdit control, GridColumn col)
		{
			ctl = control;
			column = col;
		}

		public TextEdit control { get { return ctl; } }
		public GridColumn col { get { return column; } }

		public object Value
		{
			get { return ctl.EditValue; }
		}
	}

	/// <summary>
	/// The grid column a validation is about.
	/// </summary>
	public class ColumnInfoEventArgs : EventArgs
	{
		private GridColumn column;

		public ColumnInfoEventArgs(GridColumn col)
		{
			column = col;
		}

		public GridColumn Column { get { return column; } }

		public string FieldName
		{
			get { return column.FieldName; }
		}
	}

	/// <summary>
	/// Raised by a lookup composite when its list is asked for.
	/// </summary>
	public class LookupEventArgs : EventArgs
	{
	}

	/// <summary>
	/// The key an on-screen keyboard button stands for, as SendKeys writes it ("A", "{BACKSPACE}"),
	/// or a command such as "Esc" or "SAVE".
	/// </summary>
	public class KeyboardEventArgs : EventArgs
	{
		private string key;

		public KeyboardEventArgs(string key)
		{
			this.key = key;
		}

		public string KeyboardKeyPressed
		{
			get { return key; }
		}
	}

	/// <summary>
	/// A group of a choice list was chosen.
	/// </summary>
	public class GroupChoiceEventArgs : EventArgs
	{
		private object group;

		public GroupChoiceEventArgs(object group)
		{
			this.group = group;
		}

		public object Group { get { return group; } }
	}

	/// <summary>
	/// An item of a choice list was chosen.
	/// </summary>
	public class ItemChoiceEventArgs : EventArgs
	{
		private object item;

		public ItemChoiceEventArgs(object item)
		{
			this.item = item;
		}

		public object Item { get { return item; } }
	}
}
