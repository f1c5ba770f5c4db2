using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Grid (DevExpress GridControl with one GridView, ViewGrid) over a DataTable. CreateGrid names
	/// the table, the Set...Column methods add its columns with a fitting cell editor, BindData
	/// shows the rows. ChooseRow is raised with the data row on a double-click or Enter; the cell
	/// editors raise ButtonClick, TextBoxMultiLookup, GridComboChange, CheckBoxChanged,
	/// NumbericValueChanging and CellClick.
	/// </summary>
	public partial class GARRERIADataGrid : GridControl
	{
		/// <summary>
		/// Row filter that keeps every row, for lookups without a condition.
		/// </summary>
		public const string TRUEEXPRESSION = "1=1";

		private GridView viewGrid;
		private DataSet dataSet;
		private DataTable dataTable;
		private string tableName = string.Empty;
		private bool likeSearchForIDColumn;
		private bool isChanged;
		private Label footerText;
		private readonly System.Collections.Generic.Dictionary<string, Color> cellColors = new System.Collections.Generic.Dictionary<string, Color>();

		public event SelectRowEventHandler ChooseRow;
		public event ButtonClickEventHandler ButtonClick;
		public event TextBoxMultiLookupEventHandler TextBoxMultiLookup;
		public event GridComboChangeEventHandler GridComboChange;
		public event CheckBoxChangedEventHandler CheckBoxChanged;
		public event NumbericValueChangingEventHandler NumbericValueChanging;
		public event CellClickEventHandler CellClick;
		public event ValidateColumnEventHandler ValidateColumn;

		/// <summary>
		/// Raised for the keys pressed in the grid before it handles them.
		/// </summary>
		public event KeyEventHandler ProcessGridKey;

		public GARRERIADataGrid() : this(new GridView())
		{
		}

		/// <summary>
		/// Grid over the given view (GARRERIADataGridAdvance passes a banded view).
		/// </summary>
		protected GARRERIADataGrid(GridView view)
		{
			viewGrid = view;
			viewGrid.Name = "ViewGrid";
			this.MainView = viewGrid;
			viewGrid.OptionsView.ShowGroupPanel = false;
			viewGrid.DoubleClick += new EventHandler(ViewGrid_DoubleClick);
			viewGrid.KeyDown += new KeyEventHandler(ViewGrid_KeyDown);
			viewGrid.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ViewGrid_CellValueChanged);
			viewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
		}

		/// <summary>
		/// Records a colour for the cells of fieldName that show displayText; the grid paints
		/// every such cell with it (the forms call it from their own cell colouring).
		/// </summary>
		public void AddListItemCellColor(string fieldName, string displayText, Color color)
		{
			cellColors[fieldName + "\u0001" + displayText] = color;
		}

		private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			Color color;
			if (cellColors.Count > 0 && e.Column != null && e.RowHandle >= 0
				&& cellColors.TryGetValue(e.Column.FieldName + "\u0001" + viewGrid.GetRowCellDisplayText(e.RowHandle, e.Column), out color))
			{
				e.Appearance.BackColor = color;
			}
		}

		[Browsable(false)]
		public GridView ViewGrid
		{
			get { return viewGrid; }
		}

		/// <summary>
		/// True when a cell was changed by the user since the grid was bound.
		/// </summary>
		[Browsable(false)]
		public bool IsChanged
		{
			get { return isChanged; }
			set { isChanged = value; }
		}

		/// <summary>
		/// ID columns filter with "contains" instead of "begins with".
		/// </summary>
		[DefaultValue(false)]
		public bool LikeSearchForIDColumn
		{
			get { return likeSearchForIDColumn; }
			set { likeSearchForIDColumn = value; }
		}

		[DefaultValue(true)]
		public bool AllowSortColumns
		{
			get { return viewGrid.OptionsCustomization.AllowSort; }
			set { viewGrid.OptionsCustomization.AllowSort = value; }
		}

		/// <summary>
		/// Value of the focused cell (the one being typed while the cell is edited); DBNull when
		/// there is none.
		/// </summary>
		[Browsable(false)]
		public object CurrentCellValue
		{
			get
			{
				object cellValue = viewGrid.ActiveEditor != null ? viewGrid.ActiveEditor.EditValue
					: viewGrid.FocusedColumn != null ? viewGrid.GetRowCellValue(viewGrid.FocusedRowHandle, viewGrid.FocusedColumn) : null;
				return cellValue ?? DBNull.Value;
			}
		}

		/// <summary>
		/// Highest VisibleIndex of the shown columns (-1 when none is shown).
		/// </summary>
		public int GetLastVisibleIndex()
		{
			int last = -1;
			foreach (GridColumn column in viewGrid.Columns)
				if (column.Visible && column.VisibleIndex > last)
					last = column.VisibleIndex;
			return last;
		}

		/// <summary>
		/// Field name of the focused column, or an empty string.
		/// </summary>
		public string CurrentColumnName
		{
			get { return viewGrid.FocusedColumn != null ? viewGrid.FocusedColumn.FieldName : string.Empty; }
		}

		#region Create and bind

		/// <summary>
		/// Starts a grid over table: clears the columns; BindDataTable shows the rows.
		/// </summary>
		public void CreateGrid(DataTable table)
		{
			dataSet = null;
			dataTable = table;
			tableName = table != null ? table.TableName : string.Empty;
			viewGrid.Columns.Clear();
		}

		/// <summary>
		/// Starts a grid over dataSet.Tables[tableName]; BindData shows the rows.
		/// </summary>
		public void CreateGrid(DataSet dataSet, DataTable table, string tableName)
		{
			this.dataSet = dataSet;
			dataTable = table;
			this.tableName = tableName;
			viewGrid.Columns.Clear();
		}

		/// <summary>
		/// As CreateGrid(dataSet, table, tableName); allowNewRow shows an empty row at the bottom
		/// for adding rows.
		/// </summary>
		public void CreateGrid(DataSet dataSet, DataTable table, string tableName, bool allowNewRow)
		{
			CreateGrid(dataSet, table, tableName);
			viewGrid.OptionsView.NewItemRowPosition = allowNewRow ? DevExpress.XtraGrid.Views.Base.NewItemRowPosition.Bottom : DevExpress.XtraGrid.Views.Base.NewItemRowPosition.None;
		}

		/// <summary>
		/// Binds the grid to the DataSet and table named in CreateGrid (or to the table alone).
		/// </summary>
		public void BindData()
		{
			if (dataSet != null)
			{
				this.DataSource = dataSet;
				this.DataMember = tableName;
			}
			else
			{
				BindDataTable();
			}
			isChanged = false;
		}

		public void BindDataTable()
		{
			this.DataMember = string.Empty;
			this.DataSource = dataTable;
			isChanged = false;
		}

		/// <summary>
		/// Writes the cell being edited back to its row.
		/// </summary>
		public void EndEdit()
		{
			viewGrid.CloseEditor();
			viewGrid.UpdateCurrentRow();
			if (this.DataSource != null && this.BindingContext != null)
				this.BindingContext[this.DataSource, this.DataMember].EndCurrentEdit();
		}

		#endregion

		#region Columns

		protected GridColumn AddColumn(FieldInfo fieldInfo, RepositoryItem edit)
		{
			GridColumn column = viewGrid.Columns[fieldInfo.FieldName];
			if (column == null)
				column = viewGrid.Columns.AddField(fieldInfo.FieldName);
			column.Caption = fieldInfo.DisplayName != null && fieldInfo.DisplayName.Length > 0 ? fieldInfo.DisplayName : fieldInfo.FieldName;
			column.Visible = true;
			column.VisibleIndex = viewGrid.Columns.Count;
			column.Tag = fieldInfo;
			if (edit != null)
			{
				edit.Name = fieldInfo.FieldName;
				this.RepositoryItems.Add(edit);
				column.ColumnEdit = edit;
			}
			return column;
		}

		private RepositoryItemTextEdit TextEdit(FieldInfo fieldInfo, bool upper)
		{
			RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
			if (fieldInfo.MaxLength > 0)
				edit.MaxLength = fieldInfo.MaxLength;
			if (upper)
				edit.CharacterCasing = CharacterCasing.Upper;
			return edit;
		}

		public GridColumn SetTextColumn(FieldInfo fieldInfo)
		{
			return SetTextColumn(fieldInfo, false, false);
		}

		public GridColumn SetTextColumn(FieldInfo fieldInfo, bool upper)
		{
			return SetTextColumn(fieldInfo, upper, false);
		}

		/// <summary>
		/// Text column; upper turns what is typed to capitals, lookup gives the cell a button that
		/// raises TextBoxMultiLookup.
		/// </summary>
		public GridColumn SetTextColumn(FieldInfo fieldInfo, bool upper, bool lookup)
		{
			if (!lookup)
				return AddColumn(fieldInfo, TextEdit(fieldInfo, upper));
			return SetLookupTextColumn(fieldInfo, upper);
		}

		/// <summary>
		/// Text column whose cells wrap long text onto more lines when wordwrap is set.
		/// </summary>
		public GridColumn SetTextColumn(FieldInfo fieldInfo, bool upper = false, bool lookup = false, bool wordwrap = false)
		{
			GridColumn column = SetTextColumn(fieldInfo, upper, lookup);
			if (wordwrap)
				column.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
			return column;
		}

		public GridColumn SetTextColumnAdvanceSearch(FieldInfo fieldInfo, bool upper, bool lookup)
		{
			GridColumn column = SetTextColumn(fieldInfo, upper, lookup);
			column.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
			return column;
		}

		/// <summary>
		/// Code column: capitals, filtered from the start of the code (or anywhere with
		/// LikeSearchForIDColumn).
		/// </summary>
		public GridColumn SetIDTextColumn(FieldInfo fieldInfo)
		{
			GridColumn column = AddColumn(fieldInfo, TextEdit(fieldInfo, true));
			column.OptionsFilter.AutoFilterCondition = likeSearchForIDColumn ? AutoFilterCondition.Contains : AutoFilterCondition.BeginsWith;
			return column;
		}

		public GridColumn SetMultiLookupTextColumn(FieldInfo fieldInfo)
		{
			return SetLookupTextColumn(fieldInfo, true);
		}

		public GridColumn SetLookupTextColumn(FieldInfo fieldInfo)
		{
			return SetLookupTextColumn(fieldInfo, true);
		}

		/// <summary>
		/// Text column whose cell has a lookup button; the button raises TextBoxMultiLookup (F4 is the
		/// form's).
		/// </summary>
		public GridColumn SetLookupTextColumn(FieldInfo fieldInfo, bool upper)
		{
			RepositoryItemButtonEdit edit = new RepositoryItemButtonEdit();
			if (fieldInfo.MaxLength > 0)
				edit.MaxLength = fieldInfo.MaxLength;
			if (upper)
				edit.CharacterCasing = CharacterCasing.Upper;
			edit.ButtonClick += new ButtonPressedEventHandler(Lookup_ButtonClick);
			return AddColumn(fieldInfo, edit);
		}

		private void Lookup_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			OnTextBoxMultiLookup(sender as TextEdit);
		}

		private void OnTextBoxMultiLookup(TextEdit edit)
		{
			if (TextBoxMultiLookup != null && edit != null)
				TextBoxMultiLookup(this, new TextBoxMultiLookupEventArgs(edit, viewGrid.FocusedColumn));
		}

		/// <summary>
		/// Picture column (the cell holds the image bytes); sizeMode names a PictureSizeMode,
		/// show 0 hides the column.
		/// </summary>
		public GridColumn SetImageColumn(FieldInfo fieldInfo, string sizeMode, int show)
		{
			RepositoryItemPictureEdit edit = new RepositoryItemPictureEdit();
			PictureSizeMode mode;
			if (Enum.TryParse(sizeMode, true, out mode))
				edit.SizeMode = mode;
			GridColumn column = AddColumn(fieldInfo, edit);
			column.Visible = show != 0;
			return column;
		}

		/// <summary>
		/// Right-aligned number column with the given count of decimals.
		/// </summary>
		public GridColumn SetNumberColumn(FieldInfo fieldInfo, int decimalPlace)
		{
			RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
			string format = "n" + decimalPlace;
			edit.Mask.MaskType = MaskType.Numeric;
			edit.Mask.EditMask = format;
			edit.Mask.UseMaskAsDisplayFormat = true;
			edit.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			edit.EditValueChanging += new ChangingEventHandler(Number_EditValueChanging);
			GridColumn column = AddColumn(fieldInfo, edit);
			column.DisplayFormat.FormatType = FormatType.Numeric;
			column.DisplayFormat.FormatString = format;
			column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			return column;
		}

		/// <summary>
		/// Text column that hides what is typed behind passwordChar.
		/// </summary>
		public GridColumn SetPassColumn(FieldInfo fieldInfo, bool upper, char passwordChar)
		{
			RepositoryItemTextEdit edit = TextEdit(fieldInfo, upper);
			edit.PasswordChar = passwordChar;
			return AddColumn(fieldInfo, edit);
		}

		public GridColumn SetPercentColumn(FieldInfo fieldInfo)
		{
			return SetPercentColumn(fieldInfo, false);
		}

		/// <summary>
		/// Rate column (0..100 with two decimals); readOnly locks the cells.
		/// </summary>
		public GridColumn SetPercentColumn(FieldInfo fieldInfo, bool readOnly)
		{
			GridColumn column = SetNumberColumn(fieldInfo, 2);
			column.ColumnEdit.ReadOnly = readOnly;
			column.OptionsColumn.AllowEdit = !readOnly;
			return column;
		}

		/// <summary>Rate column with the given number of decimals.</summary>
		public GridColumn SetPercentColumn(FieldInfo fieldInfo, int decimals)
		{
			return SetNumberColumn(fieldInfo, decimals);
		}

		/// <summary>
		/// Whole-number column (a row number ...); readOnly locks its cells.
		/// </summary>
		public GridColumn SetNumberColumn(FieldInfo fieldInfo, bool readOnly)
		{
			GridColumn column = SetNumberColumn(fieldInfo, 0);
			column.OptionsColumn.AllowEdit = !readOnly;
			return column;
		}

		public GridColumn SetNumberColumn(FieldInfo fieldInfo)
		{
			return SetNumberColumn(fieldInfo, 0);
		}

		private void Number_EditValueChanging(object sender, ChangingEventArgs e)
		{
			if (NumbericValueChanging == null)
				return;
			GridNumbericValueChangingEventArgs args = new GridNumbericValueChangingEventArgs(viewGrid.FocusedColumn, viewGrid.FocusedRowHandle, e);
			NumbericValueChanging(this, args);
			if (args.Cancel)
				e.Cancel = true;
		}

		/// <summary>
		/// Number column edited with a calculator drop-down.
		/// </summary>
		public GridColumn SetCalculatorColumn(FieldInfo fieldInfo, int decimalPlace)
		{
			RepositoryItemCalcEdit edit = new RepositoryItemCalcEdit();
			string format = "n" + decimalPlace;
			edit.Mask.MaskType = MaskType.Numeric;
			edit.Mask.EditMask = format;
			edit.Mask.UseMaskAsDisplayFormat = true;
			GridColumn column = AddColumn(fieldInfo, edit);
			column.DisplayFormat.FormatType = FormatType.Numeric;
			column.DisplayFormat.FormatString = format;
			return column;
		}

		public GridColumn SetDateColumn(FieldInfo fieldInfo)
		{
			return SetDateColumn(fieldInfo, "dd/MM/yyyy", "dd/MM/yyyy");
		}

		/// <summary>
		/// Date column; empty masks mean "dd/MM/yyyy".
		/// </summary>
		public GridColumn SetDateColumn(FieldInfo fieldInfo, string editMask, string displayFormat)
		{
			if (editMask == null || editMask.Length == 0)
				editMask = "dd/MM/yyyy";
			if (displayFormat == null || displayFormat.Length == 0)
				displayFormat = editMask;
			RepositoryItemDateEdit edit = new RepositoryItemDateEdit();
			edit.Mask.EditMask = editMask;
			edit.Mask.UseMaskAsDisplayFormat = true;
			GridColumn column = AddColumn(fieldInfo, edit);
			column.DisplayFormat.FormatType = FormatType.DateTime;
			column.DisplayFormat.FormatString = displayFormat;
			return column;
		}

		/// <summary>
		/// Date and time column; format is the mask, "dd/MM/yyyy HH:mm" when empty.
		/// </summary>
		public GridColumn SetDateTimeColumn(FieldInfo fieldInfo, string format)
		{
			if (format == null || format.Length == 0)
				format = "dd/MM/yyyy HH:mm";
			return SetDateColumn(fieldInfo, format, format);
		}

		/// <summary>
		/// Check box column storing the values of the column's type (true/false or 1/0).
		/// </summary>
		public GridColumn SetCheckColumn(FieldInfo fieldInfo)
		{
			RepositoryItemCheckEdit edit = new RepositoryItemCheckEdit();
			Type type = dataTable != null && dataTable.Columns.Contains(fieldInfo.FieldName) ? dataTable.Columns[fieldInfo.FieldName].DataType : null;
			if (type == typeof(bool) || (type == null && fieldInfo.FieldType == DbType.Boolean))
			{
				edit.ValueChecked = true;
				edit.ValueUnchecked = false;
			}
			else if (type == typeof(short) || (type == null && fieldInfo.FieldType == DbType.Int16))
			{
				edit.ValueChecked = (short)1;
				edit.ValueUnchecked = (short)0;
			}
			else if (type == typeof(long) || (type == null && fieldInfo.FieldType == DbType.Int64))
			{
				edit.ValueChecked = 1L;
				edit.ValueUnchecked = 0L;
			}
			else if (type == typeof(decimal) || (type == null && fieldInfo.FieldType == DbType.Decimal))
			{
				edit.ValueChecked = 1m;
				edit.ValueUnchecked = 0m;
			}
			else
			{
				edit.ValueChecked = 1;
				edit.ValueUnchecked = 0;
			}
			edit.NullStyle = StyleIndeterminate.Unchecked;
			edit.EditValueChanging += new ChangingEventHandler(Check_EditValueChanging);
			return AddColumn(fieldInfo, edit);
		}

		/// <summary>
		/// Check box column; readOnly locks its cells, allowGrayed lets a cell show a third (empty) state.
		/// </summary>
		public GridColumn SetCheckColumn(FieldInfo fieldInfo, bool readOnly, bool allowGrayed)
		{
			GridColumn column = SetCheckColumn(fieldInfo);
			((RepositoryItemCheckEdit)column.ColumnEdit).AllowGrayed = allowGrayed;
			column.OptionsColumn.AllowEdit = !readOnly;
			return column;
		}

		/// <summary>
		/// Check box column used to mark rows (a "choose" column).
		/// </summary>
		public GridColumn SetCheckHeaderColumn(FieldInfo fieldInfo)
		{
			return SetCheckColumn(fieldInfo);
		}

		private void Check_EditValueChanging(object sender, ChangingEventArgs e)
		{
			if (CheckBoxChanged == null)
				return;
			GridCheckBoxChangeEventArgs args = new GridCheckBoxChangeEventArgs(viewGrid.FocusedColumn, viewGrid.FocusedRowHandle, sender as CheckEdit, e);
			CheckBoxChanged(this, args);
			if (args.Cancel)
				e.Cancel = true;
		}

		/// <summary>
		/// Drop-down column over ItemCombobox (Id, Name) or ObjectInfo (ID, Name) objects.
		/// </summary>
		public GridColumn SetComboMultiColumn(FieldInfo fieldInfo, IList items)
		{
			string valueMember = items.Count > 0 && items[0] is GARRERIA.Base.Classes.ObjectInfo ? "ID" : "Id";
			return SetComboMultiColumn(fieldInfo, items, "Name", valueMember, ComboComType.NameOnly, false);
		}

		public GridColumn SetComboMultiColumn(FieldInfo fieldInfo, IList items, bool allowBlank)
		{
			string valueMember = items.Count > 0 && items[0] is GARRERIA.Base.Classes.ObjectInfo ? "ID" : "Id";
			return SetComboMultiColumn(fieldInfo, items, "Name", valueMember, ComboComType.NameOnly, allowBlank);
		}

		public GridColumn SetComboMultiColumn(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember, ComboComType type)
		{
			return SetComboMultiColumn(fieldInfo, dataSource, displayMember, valueMember, type, false);
		}

		/// <summary>
		/// Drop-down column over a table; the cell stores the table's value of the column's field.
		/// </summary>
		public GridColumn SetComboMultiColumn(FieldInfo fieldInfo, DataTable table, string displayMember)
		{
			return SetComboMultiColumn(fieldInfo, table, displayMember, fieldInfo.FieldName, ComboComType.NameOnly, false);
		}

		public GridColumn SetComboMultiColumn(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember)
		{
			return SetComboMultiColumn(fieldInfo, dataSource, displayMember, valueMember, ComboComType.NameOnly, false);
		}

		/// <summary>
		/// Drop-down column: valueMember is stored, displayMember shown (with the code too for
		/// IDName/NameID); allowBlank lets the cell be emptied.
		/// </summary>
		public GridColumn SetComboMultiColumn(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember, ComboComType type, bool allowBlank)
		{
			RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
			edit.DataSource = dataSource;
			edit.DisplayMember = displayMember;
			edit.ValueMember = valueMember;
			edit.NullText = string.Empty;
			edit.ShowHeader = false;
			edit.AllowNullInput = allowBlank ? DefaultBoolean.True : DefaultBoolean.Default;
			if (type == ComboComType.IDName || type == ComboComType.NameID)
			{
				edit.Columns.Add(new LookUpColumnInfo(type == ComboComType.IDName ? valueMember : displayMember, 0));
				edit.Columns.Add(new LookUpColumnInfo(type == ComboComType.IDName ? displayMember : valueMember, 0));
			}
			else
			{
				edit.Columns.Add(new LookUpColumnInfo(displayMember, 0));
			}
			edit.EditValueChanged += new EventHandler(Combo_EditValueChanged);
			return AddColumn(fieldInfo, edit);
		}

		/// <summary>
		/// As above; hidecode shows only the name in the drop-down, never the code.
		/// </summary>
		public GridColumn SetComboMultiColumn(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember, ComboComType type, bool allowBlank = false, bool hidecode = false)
		{
			return SetComboMultiColumn(fieldInfo, dataSource, displayMember, valueMember, hidecode ? ComboComType.NameOnly : type, allowBlank);
		}

		/// <summary>
		/// As SetComboMultiColumn over the rows of table that pass filter (DataView row filter).
		/// </summary>
		public GridColumn SetComboMultiColumn(FieldInfo fieldInfo, DataTable table, string filter, string displayMember, string valueMember, ComboComType type, bool allowBlank)
		{
			DataView view = new DataView(table);
			view.RowFilter = filter;
			return SetComboMultiColumn(fieldInfo, view, displayMember, valueMember, type, allowBlank);
		}

		private void Combo_EditValueChanged(object sender, EventArgs e)
		{
			LookUpEdit edit = sender as LookUpEdit;
			if (GridComboChange != null && edit != null)
				GridComboChange(this, new GridComboChangeEventArgs(edit, viewGrid.FocusedRowHandle, viewGrid.FocusedColumn));
		}

		/// <summary>
		/// Drop-down with check boxes; the cell stores the checked values joined by commas.
		/// </summary>
		public GridColumn SetComboCheckList(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember)
		{
			RepositoryItemCheckedComboBoxEdit edit = new RepositoryItemCheckedComboBoxEdit();
			edit.DataSource = dataSource;
			edit.DisplayMember = displayMember;
			edit.ValueMember = valueMember;
			return AddColumn(fieldInfo, edit);
		}

		/// <summary>
		/// Check list over ItemCombobox (Id, Name) or ObjectInfo (ID, Name) objects.
		/// </summary>
		public GridColumn SetComboCheckList(FieldInfo fieldInfo, IList items)
		{
			string valueMember = items.Count > 0 && items[0] is GARRERIA.Base.Classes.ObjectInfo ? "ID" : "Id";
			return SetComboCheckList(fieldInfo, items, "Name", valueMember);
		}

		public GridColumn SetComboCheckList(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember, ComboComType type)
		{
			return SetComboCheckList(fieldInfo, dataSource, displayMember, valueMember);
		}

		public GridColumn SetComboCheckList(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember, ComboComType type, bool allowBlank)
		{
			return SetComboCheckList(fieldInfo, dataSource, displayMember, valueMember);
		}

		/// <summary>
		/// Drop-down of the given values; the cell stores the chosen value.
		/// </summary>
		public GridColumn SetComboColumn(FieldInfo fieldInfo, IEnumerable items)
		{
			RepositoryItemComboBox edit = new RepositoryItemComboBox();
			edit.TextEditStyle = TextEditStyles.DisableTextEditor;
			foreach (object item in items)
				edit.Items.Add(item);
			return AddColumn(fieldInfo, edit);
		}

		/// <summary>
		/// Drop-down of free texts: the items are proposals, any text may be typed.
		/// </summary>
		public GridColumn SetFreeComboColumn(FieldInfo fieldInfo, IEnumerable items, string displayMember)
		{
			RepositoryItemComboBox edit = new RepositoryItemComboBox();
			foreach (object item in items)
			{
				DataRow row = item as DataRow;
				edit.Items.Add(row != null ? row[displayMember] : item);
			}
			return AddColumn(fieldInfo, edit);
		}

		public GridColumn SetFreeComboColumn(FieldInfo fieldInfo, DataTable table, string displayMember)
		{
			return SetFreeComboColumn(fieldInfo, table.Rows, displayMember);
		}

		/// <summary>
		/// Column whose cell is a button with the given caption; a click raises ButtonClick.
		/// </summary>
		public GridColumn SetButton(FieldInfo fieldInfo, string caption)
		{
			RepositoryItemButtonEdit edit = new RepositoryItemButtonEdit();
			edit.TextEditStyle = TextEditStyles.HideTextEditor;
			edit.Buttons.Clear();
			EditorButton button = new EditorButton(ButtonPredefines.Glyph);
			button.Caption = caption;
			edit.Buttons.Add(button);
			edit.ButtonClick += new ButtonPressedEventHandler(Button_ButtonClick);
			return AddColumn(fieldInfo, edit);
		}

		private void Button_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (ButtonClick != null)
				ButtonClick(this, new ButtonClickEventArgs(e.Button, viewGrid.FocusedRowHandle, viewGrid.FocusedColumn));
		}

		/// <summary>
		/// Shows a "SUM" or "COUNT" of the column in the footer.
		/// </summary>
		public void SetSummary(GridColumn column, string sumType)
		{
			if (column == null)
				return;
			SummaryItemType type = SummaryItemType.None;
			if (string.Compare(sumType, "SUM", true) == 0)
				type = SummaryItemType.Sum;
			else if (string.Compare(sumType, "COUNT", true) == 0)
				type = SummaryItemType.Count;
			SetSummary(column, type);
		}

		/// <summary>Footer summary of the given kind (a Custom one is computed by the form).</summary>
		public void SetSummary(GridColumn column, SummaryItemType type)
		{
			if (column == null)
				return;
			column.SummaryItem.SummaryType = type;
			column.SummaryItem.FieldName = column.FieldName;
			column.SummaryItem.DisplayFormat = type == SummaryItemType.Count ? "{0:n0}" : column.DisplayFormat.FormatString.Length > 0 ? "{0:" + column.DisplayFormat.FormatString + "}" : "{0:n0}";
			if (type != SummaryItemType.None)
				viewGrid.OptionsView.ShowFooter = true;
		}

		#endregion

		#region Values

		public object GetValue(int rowHandle, string fieldName)
		{
			return viewGrid.GetRowCellValue(rowHandle, fieldName);
		}

		/// <summary>The cell of the row in the column shown at visibleIndex.</summary>
		public object GetValue(int rowHandle, int visibleIndex)
		{
			foreach (GridColumn column in viewGrid.Columns)
			{
				if (column.Visible && column.VisibleIndex == visibleIndex)
					return viewGrid.GetRowCellValue(rowHandle, column);
			}
			return null;
		}

		public object GetValue(int rowHandle, GridColumn column)
		{
			return viewGrid.GetRowCellValue(rowHandle, column);
		}

		public void SetValue(int rowHandle, string fieldName, object value)
		{
			viewGrid.SetRowCellValue(rowHandle, fieldName, value);
		}

		public void SetValue(int rowHandle, GridColumn column, object value)
		{
			viewGrid.SetRowCellValue(rowHandle, column, value);
		}

		#endregion

		/// <summary>
		/// Shows a line of text under the grid (the name of the focused code, ...); an empty text
		/// hides it.
		/// </summary>
		public void SetTextFooter(string text)
		{
			if (footerText == null)
			{
				footerText = new Label();
				footerText.Dock = DockStyle.Bottom;
				footerText.Height = 18;
				footerText.AutoEllipsis = true;
				this.Controls.Add(footerText);
			}
			footerText.Text = text;
			footerText.Visible = text != null && text.Length > 0;
		}

		public void SetFont(string fontname)
		{
			this.Font = new Font(fontname, 9F);
			viewGrid.Appearance.Row.Font = this.Font;
			viewGrid.Appearance.HeaderPanel.Font = this.Font;
		}

		public void SetIndicatorWidth(int width)
		{
			viewGrid.IndicatorWidth = width;
		}

		/// <summary>
		/// Raises ChooseRow for the focused row.
		/// </summary>
		public void SelectRow()
		{
			DataRow row = viewGrid.GetDataRow(viewGrid.FocusedRowHandle);
			if (row != null && ChooseRow != null)
				ChooseRow(this, new SelectRowEventArgs(row));
		}

		/// <summary>
		/// Shows the filter row under the column headers.
		/// </summary>
		public void ShowFilterRow()
		{
			viewGrid.OptionsView.ShowAutoFilterRow = true;
		}

		/// <summary>
		/// Writes the rows to the given file in the older Excel format.
		/// </summary>
		public void ExportToExcelOld(string fileName)
		{
			this.ExportToXls(fileName);
		}

		/// <summary>
		/// Writes the rows to an Excel file the user picks, in the format exportType names ("XLS"
		/// or "XLSX"). The cells are written as they are shown (cellAsDisplayText is what the
		/// grid does for either value).
		/// </summary>
		public void ExportToXLSX(bool cellAsDisplayText, string exportType)
		{
			bool xls = string.Equals(exportType, "XLS", StringComparison.OrdinalIgnoreCase);
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = xls ? "Excel 97-2003 (*.xls)|*.xls" : "Excel (*.xlsx)|*.xlsx";
				dlg.FileName = this.Name;
				if (dlg.ShowDialog() != DialogResult.OK)
					return;
				if (xls)
					this.ExportToXls(dlg.FileName);
				else
					this.ExportToXlsx(dlg.FileName);
			}
		}

		/// <summary>
		/// Lookup hooks for a grid standing where a lookup control is expected; the grid has no
		/// list of its own.
		/// </summary>
		public void ProcessLookup()
		{
		}

		public void ProcessMa()
		{
		}

		private void ViewGrid_DoubleClick(object sender, EventArgs e)
		{
			SelectRow();
			if (CellClick != null && viewGrid.ActiveEditor != null)
				CellClick(this, new CellClickEventArgs(viewGrid.ActiveEditor, viewGrid.FocusedRowHandle, viewGrid.FocusedColumn));
		}

		private void ViewGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if (ProcessGridKey != null)
			{
				ProcessGridKey(this, e);
				if (e.Handled)
					return;
			}
			if (e.KeyCode == Keys.Enter && !viewGrid.IsEditing && ChooseRow != null)
			{
				SelectRow();
				e.Handled = true;
			}
		}

		private void ViewGrid_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			isChanged = true;
			if (ValidateColumn != null && e.Column != null)
				ValidateColumn(this, new ColumnInfoEventArgs(e.Column));
		}
	}
}
