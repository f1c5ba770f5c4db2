using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a look-up editor (ComboBox). EditValue is the key (ValueMember) of a row of
	/// the list it was Set with: a list of ItemCombobox/ObjectInfo, or a table of a DataSet.
	/// ComboChange is raised when the value changes.
	/// </summary>
	public class GARRERIAComboCom : GARRERIAControl
	{
		/// <summary>
		/// How the combo is used by the form; the list behaves the same in every mode.
		/// </summary>
		public enum GARRERIAComboComMode
		{
			None, Normal, NormalMode, Standard, Single, Both, Edit, EditMode, EditList, ADD_MODE, Update, ReadOnly,
			DataDisplay, Database, Adapter, Char, DropDownList, DxEdit, Handle, KeyDisplayValue, MODE_COMBOXTOGRID,
			MultiAppend, MultiChoose, ReadAndFillData, SQLCase, SQLCase4, ShowIDAndName, Tab, Title, TreeView, hrm
		}

		public enum GARRERIAComboComType
		{
			Standard, SORT, ComboBoxDB, TreeViewCheckBox
		}

		public enum EnumBlankLine
		{
			NotBlank, Blank
		}

		public enum EnumSort
		{
			NotSort, SortValue
		}

		private GARRERIALookUpEdit comboBox;
		private string tableName = string.Empty;
		private string idName = string.Empty;
		private string tableMappingName = string.Empty;

		public event EventHandler ComboChange;

		public GARRERIAComboCom()
		{
			comboBox = new GARRERIALookUpEdit();
			comboBox.Name = "ComboBox";
			comboBox.Properties.ShowHeader = false;
			comboBox.Properties.NullText = string.Empty;
			SetEditor(comboBox);
		}

		[Browsable(false)]
		public GARRERIALookUpEdit ComboBox
		{
			get { return comboBox; }
		}

		/// <summary>
		/// Table of the DataSet the list comes from (Set with a table name).
		/// </summary>
		public string TableName
		{
			get { return tableName; }
		}

		public string TableMappingName
		{
			get { return tableMappingName; }
		}

		/// <summary>
		/// Key field of the list.
		/// </summary>
		public string IDName
		{
			get { return idName; }
		}

		protected override void OnEditValueChanged(EventArgs e)
		{
			if (ComboChange != null)
				ComboChange(this, e);
		}

		#region Set

		/// <summary>
		/// Fills the list from ItemCombobox (Id, Name) or ObjectInfo (ID, Name) objects.
		/// </summary>
		public void Set(IList items)
		{
			Set(items, false);
		}

		/// <summary>
		/// As Set(items); blankLine puts an empty entry first.
		/// </summary>
		public void Set(IList items, bool blankLine)
		{
			IList list = items;
			if (blankLine)
			{
				ArrayList withBlank = new ArrayList();
				if (items.Count > 0 && items[0] is ObjectInfo)
					withBlank.Add(new ObjectInfo(string.Empty, string.Empty));
				else
					withBlank.Add(new ItemCombobox(string.Empty, string.Empty));
				withBlank.AddRange(items);
				list = withBlank;
			}
			SetList(list, items.Count > 0 && items[0] is ObjectInfo ? "ID" : "Id", "Name", ComboComType.NameOnly, blankLine);
		}

		/// <summary>
		/// Fills the list from objects keyed by valueMember; the two widths size the editor's
		/// drop-down when they are not 0.
		/// </summary>
		public void Set(IList items, string valueMember, int width, int popupWidth)
		{
			SetList(items, valueMember.Length > 0 ? valueMember : "Id", "Name", ComboComType.NameOnly, false);
			if (popupWidth > 0)
				comboBox.Properties.PopupWidth = popupWidth;
		}

		public void Set(IList items, string valueMember, GARRERIAComboComMode mode, GARRERIAComboComType type, bool blankLine)
		{
			Set(items, blankLine);
			if (valueMember.Length > 0)
				comboBox.Properties.ValueMember = valueMember;
		}

		public void Set(GARRERIAMain ftsmain, string tableName, DataSet dataSet, string idField, string nameField)
		{
			Set(ftsmain, tableName, dataSet, idField, nameField, ComboComType.NameOnly, false);
		}

		public void Set(GARRERIAMain ftsmain, string tableName, string condition, DataSet dataSet, string idField, string nameField)
		{
			Set(ftsmain, tableName, condition, dataSet, idField, nameField, ComboComType.NameOnly, false);
		}

		public void Set(GARRERIAMain ftsmain, DataTable table, string idField, string nameField, ComboComType type)
		{
			Set(ftsmain, table, idField, nameField, type, false);
		}

		/// <summary>
		/// Fills the list from a table: idField is the value, nameField (and, by type, idField) is shown.
		/// </summary>
		public void Set(GARRERIAMain ftsmain, DataTable table, string idField, string nameField, ComboComType type, bool allowBlank)
		{
			this.tableName = table.TableName;
			SetList(table, idField, nameField, type, allowBlank);
		}

		public void Set(GARRERIAMain ftsmain, DataTable table, string idField, string nameField, ComboComType type, bool allowBlank, GARRERIAComboComMode mode)
		{
			Set(ftsmain, table, idField, nameField, type, allowBlank);
		}

		/// <summary>
		/// Fills the list from dataSet.Tables[tableName] (the form's ObjectBase loads it).
		/// </summary>
		public void Set(GARRERIAMain ftsmain, string tableName, DataSet dataSet, string idField, string nameField, ComboComType type, bool allowBlank)
		{
			this.tableName = tableName;
			this.tableMappingName = tableName;
			SetList(dataSet.Tables[tableName], idField, nameField, type, allowBlank);
		}

		public void Set(GARRERIAMain ftsmain, string tableName, DataSet dataSet, string idField, string nameField, ComboComType type)
		{
			Set(ftsmain, tableName, dataSet, idField, nameField, type, false);
		}

		/// <summary>
		/// As above over the rows of dataSet.Tables[tableName] that pass condition (a row filter,
		/// e.g. the districts of the chosen province).
		/// </summary>
		public void Set(GARRERIAMain ftsmain, string tableName, string condition, DataSet dataSet, string idField, string nameField, ComboComType type, bool allowBlank)
		{
			this.tableName = tableName;
			this.tableMappingName = tableName;
			SetList(new DataView(dataSet.Tables[tableName], condition, null, DataViewRowState.CurrentRows), idField, nameField, type, allowBlank);
		}

		/// <summary>
		/// As above; nameField2 (the name in its other form, e.g. the unaccented one) is shown as
		/// one more column of the drop-down.
		/// </summary>
		public void Set(GARRERIAMain ftsmain, string tableName, DataSet dataSet, string idField, string nameField, string nameField2, ComboComType type, bool allowBlank)
		{
			Set(ftsmain, tableName, dataSet, idField, nameField, type, allowBlank);
			if (dataSet.Tables[tableName].Columns.Contains(nameField2))
				comboBox.Properties.Columns.Add(new LookUpColumnInfo(nameField2, 0));
		}

		public void Set(GARRERIAMain ftsmain, string tableName, DataSet dataSet, string idField, string nameField, bool allowBlank, GARRERIAComboComMode mode)
		{
			Set(ftsmain, tableName, dataSet, idField, nameField, ComboComType.NameOnly, allowBlank);
		}

		/// <summary>
		/// Fills the list from dataSet.Tables[tableName]: the field's own column is the value,
		/// nameField is shown; popupWidth sizes the drop-down when it is not 0.
		/// </summary>
		public void Set(GARRERIAMain ftsmain, FieldInfo fieldInfo, DataSet dataSet, string tableName, string nameField, int popupWidth, bool allowBlank)
		{
			Set(ftsmain, tableName, dataSet, fieldInfo.FieldName, nameField, ComboComType.NameOnly, allowBlank);
			if (popupWidth > 0)
				comboBox.Properties.PopupWidth = popupWidth;
		}

		public void Set(GARRERIAMain ftsmain, string tableName, DataSet dataSet, string idField, string nameField, ComboComType type, bool allowBlank, GARRERIAComboComMode mode)
		{
			Set(ftsmain, tableName, dataSet, idField, nameField, type, allowBlank);
		}

		public void Set(GARRERIAMain ftsmain, string tableName, DataSet dataSet, string idField, string nameField, ComboComType type, bool allowBlank, GARRERIAComboComMode mode, bool sort, bool blankLine)
		{
			Set(ftsmain, tableName, dataSet, idField, nameField, type, allowBlank);
		}

		private void SetList(object dataSource, string idField, string nameField, ComboComType type, bool allowBlank)
		{
			idName = idField;
			comboBox.Properties.Columns.Clear();
			switch (type)
			{
				case ComboComType.IDName:
					comboBox.Properties.Columns.Add(new LookUpColumnInfo(idField, 0));
					comboBox.Properties.Columns.Add(new LookUpColumnInfo(nameField, 0));
					comboBox.Properties.DisplayMember = nameField;
					break;
				case ComboComType.IDOnly:
					comboBox.Properties.Columns.Add(new LookUpColumnInfo(idField, 0));
					comboBox.Properties.DisplayMember = idField;
					break;
				case ComboComType.NameID:
					comboBox.Properties.Columns.Add(new LookUpColumnInfo(nameField, 0));
					comboBox.Properties.Columns.Add(new LookUpColumnInfo(idField, 0));
					comboBox.Properties.DisplayMember = nameField;
					break;
				default:
					comboBox.Properties.Columns.Add(new LookUpColumnInfo(nameField, 0));
					comboBox.Properties.DisplayMember = nameField;
					break;
			}
			comboBox.Properties.ValueMember = idField;
			comboBox.Properties.AllowNullInput = allowBlank ? DefaultBoolean.True : DefaultBoolean.Default;
			comboBox.Properties.DataSource = dataSource;
		}

		#endregion

		/// <summary>
		/// Selects the row whose key is value.
		/// </summary>
		public void SetValue(object value)
		{
			comboBox.EditValue = value;
		}

		/// <summary>
		/// Selects the index-th row of the list.
		/// </summary>
		public void SetEditValue(int index)
		{
			comboBox.ItemIndex = index;
		}

		/// <summary>
		/// The selected row of the list as the list holds it (a DataRowView for a table list), or null.
		/// </summary>
		public object GetCurrentRow()
		{
			return comboBox.GetSelectedDataRow();
		}
	}
}
