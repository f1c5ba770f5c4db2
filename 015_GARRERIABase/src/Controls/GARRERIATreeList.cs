using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Tree list (DevExpress TreeList) over a self-referencing table: CreateTreeList names the key
	/// and parent fields, the Set...Column methods add columns with a fitting cell editor, BindData
	/// shows the nodes. The cell editors raise ButtonClick, TextBoxLookup, TreeListComboChange and
	/// ComboBoxClick.
	/// </summary>
	public class GARRERIATreeList : TreeList
	{
		private DataTable dataTable;

		public event ButtonClickEventHandler ButtonClick;
		public event ComboBoxClickEventHandler ComboBoxClick;
		public event TextBoxLookupEventHandler TextBoxLookup;
		public event TreeListComboChangeEventHandler TreeListComboChange;

		public void CreateTreeList(DataTable table, string keyFieldName, string parentFieldName)
		{
			dataTable = table;
			this.KeyFieldName = keyFieldName;
			this.ParentFieldName = parentFieldName;
			this.Columns.Clear();
		}

		public void BindData()
		{
			this.DataSource = dataTable;
		}

		private int FocusedRow
		{
			get { return this.FocusedNode != null ? this.FocusedNode.Id : -1; }
		}

		private TreeListColumn AddColumn(FieldInfo fieldInfo, RepositoryItem edit)
		{
			TreeListColumn column = this.Columns[fieldInfo.FieldName];
			if (column == null)
				column = this.Columns.AddField(fieldInfo.FieldName);
			column.Caption = fieldInfo.DisplayName != null && fieldInfo.DisplayName.Length > 0 ? fieldInfo.DisplayName : fieldInfo.FieldName;
			column.Visible = true;
			column.VisibleIndex = this.Columns.Count;
			column.ColumnEdit = edit;
			return column;
		}

		public TreeListColumn SetTextColumn(FieldInfo fieldInfo)
		{
			return SetTextColumn(fieldInfo, false);
		}

		/// <summary>
		/// Text column; upper turns what is typed to capitals.
		/// </summary>
		public TreeListColumn SetTextColumn(FieldInfo fieldInfo, bool upper)
		{
			RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
			if (fieldInfo.MaxLength > 0)
				edit.MaxLength = fieldInfo.MaxLength;
			if (upper)
				edit.CharacterCasing = CharacterCasing.Upper;
			return AddColumn(fieldInfo, edit);
		}

		/// <summary>
		/// Text column; lookup gives the cell a lookup button (see SetLookupTextColumn).
		/// </summary>
		public TreeListColumn SetTextColumn(FieldInfo fieldInfo, bool upper, bool lookup)
		{
			return lookup ? SetLookupTextColumn(fieldInfo, upper) : SetTextColumn(fieldInfo, upper);
		}

		/// <summary>
		/// Text column whose cells wrap long text onto more lines when wordwrap is set.
		/// </summary>
		public TreeListColumn SetTextColumn(FieldInfo fieldInfo, bool upper = false, bool lookup = false, bool wordwrap = false)
		{
			TreeListColumn column = SetTextColumn(fieldInfo, upper, lookup);
			if (wordwrap)
				column.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
			return column;
		}

		/// <summary>
		/// Text column whose cell has a lookup button; the button and F4 raise TextBoxLookup.
		/// </summary>
		public TreeListColumn SetLookupTextColumn(FieldInfo fieldInfo, bool upper)
		{
			RepositoryItemButtonEdit edit = new RepositoryItemButtonEdit();
			if (fieldInfo.MaxLength > 0)
				edit.MaxLength = fieldInfo.MaxLength;
			if (upper)
				edit.CharacterCasing = CharacterCasing.Upper;
			edit.ButtonClick += delegate(object sender, ButtonPressedEventArgs e) { OnTextBoxLookup(sender as TextEdit); };
			edit.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.F4)
				{
					OnTextBoxLookup(sender as TextEdit);
					e.Handled = true;
				}
			};
			return AddColumn(fieldInfo, edit);
		}

		private void OnTextBoxLookup(TextEdit edit)
		{
			if (TextBoxLookup != null && edit != null)
				TextBoxLookup(this, new TextBoxLookupEventArgs(edit, FocusedRow, this.FocusedColumn, this.FocusedNode));
		}

		public TreeListColumn SetNumberColumn(FieldInfo fieldInfo)
		{
			return SetNumberColumn(fieldInfo, 0);
		}

		/// <summary>
		/// Whole-number column; readOnly locks its cells.
		/// </summary>
		public TreeListColumn SetNumberColumn(FieldInfo fieldInfo, bool readOnly)
		{
			TreeListColumn column = SetNumberColumn(fieldInfo, 0);
			column.OptionsColumn.AllowEdit = !readOnly;
			return column;
		}

		/// <summary>
		/// Right-aligned number column with the given count of decimals.
		/// </summary>
		public TreeListColumn SetNumberColumn(FieldInfo fieldInfo, int decimalPlace)
		{
			RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
			string format = "n" + decimalPlace;
			edit.Mask.MaskType = MaskType.Numeric;
			edit.Mask.EditMask = format;
			edit.Mask.UseMaskAsDisplayFormat = true;
			edit.DisplayFormat.FormatType = FormatType.Numeric;
			edit.DisplayFormat.FormatString = format;
			edit.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			TreeListColumn column = AddColumn(fieldInfo, edit);
			column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			return column;
		}

		public TreeListColumn SetDateColumn(FieldInfo fieldInfo)
		{
			RepositoryItemDateEdit edit = new RepositoryItemDateEdit();
			edit.Mask.EditMask = "dd/MM/yyyy";
			edit.Mask.UseMaskAsDisplayFormat = true;
			return AddColumn(fieldInfo, edit);
		}

		/// <summary>
		/// Check box column storing the values of the column's type (true/false or 1/0).
		/// </summary>
		public TreeListColumn SetCheckColumn(FieldInfo fieldInfo)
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
			else
			{
				edit.ValueChecked = 1;
				edit.ValueUnchecked = 0;
			}
			edit.NullStyle = StyleIndeterminate.Unchecked;
			return AddColumn(fieldInfo, edit);
		}

		/// <summary>
		/// Drop-down column over ItemCombobox (Id, Name) or ObjectInfo (ID, Name) objects.
		/// </summary>
		public TreeListColumn SetComboMultiColumn(FieldInfo fieldInfo, IList items)
		{
			string valueMember = items.Count > 0 && items[0] is GARRERIA.Base.Classes.ObjectInfo ? "ID" : "Id";
			return SetComboMultiColumn(fieldInfo, items, "Name", valueMember, ComboComType.NameOnly, false);
		}

		public TreeListColumn SetComboMultiColumn(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember)
		{
			return SetComboMultiColumn(fieldInfo, dataSource, displayMember, valueMember, ComboComType.NameOnly, false);
		}

		/// <summary>
		/// Drop-down column: valueMember is stored, displayMember shown; allowBlank lets the cell
		/// be emptied. A new value raises TreeListComboChange, a click ComboBoxClick.
		/// </summary>
		public TreeListColumn SetComboMultiColumn(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember, ComboComType type, bool allowBlank)
		{
			RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
			edit.DataSource = dataSource;
			edit.DisplayMember = displayMember;
			edit.ValueMember = valueMember;
			edit.NullText = string.Empty;
			edit.ShowHeader = false;
			edit.AllowNullInput = allowBlank ? DefaultBoolean.True : DefaultBoolean.Default;
			edit.Columns.Add(new LookUpColumnInfo(displayMember, 0));
			edit.EditValueChanged += delegate(object sender, EventArgs e)
			{
				LookUpEdit lookUp = sender as LookUpEdit;
				if (TreeListComboChange != null && lookUp != null)
					TreeListComboChange(this, new TreeListComboChangeEventArgs(lookUp, FocusedRow, this.FocusedColumn));
			};
			edit.Click += delegate(object sender, EventArgs e)
			{
				if (ComboBoxClick != null)
					ComboBoxClick(this, new ComboBoxClickEventArgs(this.FocusedNode));
			};
			return AddColumn(fieldInfo, edit);
		}

		/// <summary>
		/// Column whose cell is a button with the given caption; a click raises ButtonClick.
		/// </summary>
		public TreeListColumn SetButton(FieldInfo fieldInfo, string caption)
		{
			RepositoryItemButtonEdit edit = new RepositoryItemButtonEdit();
			edit.TextEditStyle = TextEditStyles.HideTextEditor;
			edit.Buttons.Clear();
			EditorButton button = new EditorButton(ButtonPredefines.Glyph);
			button.Caption = caption;
			edit.Buttons.Add(button);
			edit.ButtonClick += delegate(object sender, ButtonPressedEventArgs e)
			{
				if (ButtonClick != null)
					ButtonClick(this, new ButtonClickEventArgs(e.Button, FocusedRow, this.FocusedColumn, this.FocusedNode));
			};
			return AddColumn(fieldInfo, edit);
		}

		/// <summary>
		/// Shows a "SUM" or "COUNT" of the column in the footer.
		/// </summary>
		public void SetSummary(TreeListColumn column, string sumType)
		{
			if (column == null)
				return;
			SummaryItemType type = SummaryItemType.None;
			if (string.Compare(sumType, "SUM", true) == 0)
				type = SummaryItemType.Sum;
			else if (string.Compare(sumType, "COUNT", true) == 0)
				type = SummaryItemType.Count;
			column.SummaryFooter = type;
			column.AllNodesSummary = true;
			if (type != SummaryItemType.None)
				this.OptionsView.ShowSummaryFooter = true;
		}

		public void SetFont(string fontname)
		{
			this.Font = new Font(fontname, 9F);
		}
	}
}
