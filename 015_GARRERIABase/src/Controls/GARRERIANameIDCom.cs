using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label, a code box (txtID, with a lookup button) and the code's name (txtName).
	/// Set names the table of a DataSet the codes come from. The form binds txtID to its row,
	/// handles Lookup by calling ProcessLookup (pick from the list) and Leave by calling ProcessMa
	/// (check the typed code, and pick from the list when it is unknown).
	/// </summary>
	public class GARRERIANameIDCom : GARRERIAControl
	{
		private ButtonEdit idBox;
		private TextEdit nameBox;
		private GARRERIAMain mMain;
		private DataSet mDataSet;
		private string mTableName = string.Empty;
		private string idField = string.Empty;
		private string nameField = string.Empty;
		private string condition = string.Empty;
		private string displayName = string.Empty;
		private ListType showStyle = ListType.GRID;

		public event LookupEventHandler Lookup;

		public GARRERIANameIDCom()
		{
			idBox = new ButtonEdit();
			idBox.Name = "txtID";
			idBox.EditValue = string.Empty;
			idBox.EnterMoveNextControl = true;
			idBox.ButtonClick += new ButtonPressedEventHandler(IdBox_ButtonClick);
			idBox.KeyDown += new KeyEventHandler(IdBox_KeyDown);
			SetEditor(idBox);
			idBox.Dock = DockStyle.Left;
			idBox.Width = 100;

			nameBox = new TextEdit();
			nameBox.Name = "txtName";
			nameBox.EditValue = string.Empty;
			nameBox.Properties.ReadOnly = true;
			nameBox.TabStop = false;
			nameBox.Dock = DockStyle.Fill;
			this.Controls.Add(nameBox);
			nameBox.BringToFront();
		}

		[Browsable(false)]
		public ButtonEdit txtID
		{
			get { return idBox; }
		}

		[Browsable(false)]
		public TextEdit txtName
		{
			get { return nameBox; }
		}

		[DefaultValue(100)]
		public int TextIDLength
		{
			get { return idBox.Width; }
			set { idBox.Width = value; }
		}

		/// <summary>
		/// Width of the name box, placed after the code box.
		/// </summary>
		public int TextNameLength
		{
			get { return nameBox.Width; }
			set
			{
				nameBox.Dock = DockStyle.Left;
				nameBox.Width = value;
			}
		}

		/// <summary>
		/// Caption of the lookup list.
		/// </summary>
		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; }
		}

		/// <summary>
		/// Row filter (DataView syntax) applied to the lookup list.
		/// </summary>
		public string Condition
		{
			get { return condition; }
			set { condition = value; }
		}

		public ListType ShowStyle
		{
			get { return showStyle; }
		}

		#region Set

		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName)
		{
			Set(ftsmain, dataSet, tableName, ListType.GRID, string.Empty, string.Empty, false);
		}

		/// <summary>
		/// Codes come from dataSet.Tables[tableName]; the last flag is kept for the callers and
		/// does not change the list.
		/// </summary>
		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, bool flag)
		{
			Set(ftsmain, dataSet, tableName, ListType.GRID, string.Empty, string.Empty, flag);
		}

		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, ListType listType)
		{
			Set(ftsmain, dataSet, tableName, listType, string.Empty, string.Empty, false);
		}

		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, ListType listType, string condition)
		{
			Set(ftsmain, dataSet, tableName, listType, string.Empty, condition, false);
		}

		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, ListType listType, bool flag)
		{
			Set(ftsmain, dataSet, tableName, listType, string.Empty, string.Empty, flag);
		}

		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, ListType listType, string condition, bool flag)
		{
			Set(ftsmain, dataSet, tableName, listType, string.Empty, condition, flag);
		}

		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, string fieldList)
		{
			Set(ftsmain, dataSet, tableName, ListType.GRID, fieldList, string.Empty, false);
		}

		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, string condition, bool flag, bool flag2)
		{
			Set(ftsmain, dataSet, tableName, ListType.GRID, string.Empty, condition, flag);
		}

		/// <summary>
		/// fieldList ("ID_FIELD,NAME_FIELD") names the code and name columns.
		/// </summary>
		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, string fieldList, string condition, bool flag)
		{
			Set(ftsmain, dataSet, tableName, ListType.GRID, fieldList, condition, flag);
		}

		private void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, ListType listType, string fieldList, string condition, bool flag)
		{
			mMain = ftsmain;
			mDataSet = dataSet;
			mTableName = tableName;
			showStyle = listType;
			if (condition != null && condition.Length > 0)
				this.condition = condition;
			idField = string.Empty;
			nameField = string.Empty;
			if (fieldList != null && fieldList.Length > 0)
			{
				string[] fields = fieldList.Split(',');
				idField = fields[0].Trim();
				if (fields.Length > 1)
					nameField = fields[1].Trim();
			}
		}

		#endregion

		public void SetTextLength(FieldInfo fieldInfo)
		{
			if (fieldInfo != null && fieldInfo.MaxLength > 0)
				idBox.Properties.MaxLength = fieldInfo.MaxLength;
		}

		public void SetCase(bool upper)
		{
			idBox.Properties.CharacterCasing = upper ? CharacterCasing.Upper : CharacterCasing.Normal;
		}

		private void IdBox_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			OnLookup(EventArgs.Empty);
		}

		private void IdBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F4 && !idBox.Properties.ReadOnly)
			{
				OnLookup(EventArgs.Empty);
				e.Handled = true;
			}
		}

		protected virtual void OnLookup(EventArgs e)
		{
			if (Lookup != null)
				Lookup(this, e);
			else
				ProcessLookup();
		}

		#region Lookup

		private DataTable LookupTable
		{
			get
			{
				if (mDataSet == null || mTableName.Length == 0 || !mDataSet.Tables.Contains(mTableName))
					return null;
				return mDataSet.Tables[mTableName];
			}
		}

		/// <summary>
		/// Code column: the one named in Set, else TABLE_ID (DM_ACCOUNT: ACCOUNT_ID), else the key,
		/// else the first column ending in _ID.
		/// </summary>
		private string IdField(DataTable table)
		{
			if (idField.Length > 0 && table.Columns.Contains(idField))
				return idField;
			string baseName = BaseName(table.TableName);
			if (table.Columns.Contains(baseName + "_ID"))
				return table.Columns[baseName + "_ID"].ColumnName;
			if (table.PrimaryKey.Length > 0 && string.Compare(table.PrimaryKey[0].ColumnName, "PR_KEY", true) != 0)
				return table.PrimaryKey[0].ColumnName;
			foreach (DataColumn column in table.Columns)
				if (column.ColumnName.ToUpper().EndsWith("_ID"))
					return column.ColumnName;
			return table.Columns[0].ColumnName;
		}

		private string NameField(DataTable table)
		{
			if (nameField.Length > 0 && table.Columns.Contains(nameField))
				return nameField;
			string baseName = BaseName(table.TableName);
			if (table.Columns.Contains(baseName + "_NAME"))
				return table.Columns[baseName + "_NAME"].ColumnName;
			foreach (DataColumn column in table.Columns)
				if (column.ColumnName.ToUpper().EndsWith("_NAME"))
					return column.ColumnName;
			int i = table.Columns.IndexOf(IdField(table));
			return table.Columns[i + 1 < table.Columns.Count ? i + 1 : i].ColumnName;
		}

		private static string BaseName(string tableName)
		{
			string name = tableName.ToUpper();
			foreach (string prefix in new string[] { "DM_", "HR_", "V_" })
				if (name.StartsWith(prefix))
					return name.Substring(prefix.Length);
			return name;
		}

		private DataRow FindRow(string id)
		{
			DataTable table = LookupTable;
			if (table == null || table.Columns.Count == 0)
				return null;
			string field = IdField(table);
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				if (string.Compare(Convert.ToString(row[field]).Trim(), id, true) == 0)
					return row;
			}
			return null;
		}

		private void ShowRow(DataRow row)
		{
			DataTable table = row.Table;
			string id = Convert.ToString(row[IdField(table)]).Trim();
			if (Convert.ToString(idBox.EditValue) != id)
				idBox.EditValue = id;
			nameBox.EditValue = Convert.ToString(row[NameField(table)]).Trim();
		}

		/// <summary>
		/// Shows the name of the code in txtID (after the form loads or moves its row).
		/// </summary>
		public void UpdateInfo()
		{
			string id = Convert.ToString(idBox.EditValue).Trim();
			DataRow row = id.Length > 0 ? FindRow(id) : null;
			nameBox.EditValue = row != null ? Convert.ToString(row[NameField(row.Table)]).Trim() : string.Empty;
		}

		public void UpdateInfoNoLoad()
		{
			UpdateInfo();
		}

		/// <summary>
		/// Checks the typed code: a known code gets its name, an unknown one opens the list
		/// filtered by what was typed, an empty one clears the name.
		/// </summary>
		public override void ProcessMa()
		{
			string id = Convert.ToString(idBox.EditValue).Trim();
			if (id.Length == 0)
			{
				nameBox.EditValue = string.Empty;
				return;
			}
			DataRow row = FindRow(id);
			if (row != null)
				ShowRow(row);
			else
				ShowList(id);
		}

		/// <summary>
		/// Like ProcessMa without opening the list: an unknown code just has no name.
		/// </summary>
		public void ProcessMaExisting()
		{
			UpdateInfo();
		}

		/// <summary>
		/// Opens the list of codes and puts the chosen one in txtID.
		/// </summary>
		public override void ProcessLookup()
		{
			ShowList(string.Empty);
		}

		private void ShowList(string typed)
		{
			DataTable table = LookupTable;
			if (table == null || idBox.Properties.ReadOnly || !idBox.Enabled)
				return;
			string id = IdField(table);
			string name = NameField(table);
			DataView view = new DataView(table);
			view.RowFilter = condition;
			using (LookupListForm frm = new LookupListForm(view, id, name, typed, displayName.Length > 0 ? displayName : label.Text))
			{
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK && frm.SelectedRow != null)
				{
					ShowRow(frm.SelectedRow);
					IsChanged = true;
				}
			}
		}

		#endregion

		/// <summary>
		/// List of codes and names with a search box; Enter or a double-click picks the row.
		/// </summary>
		private class LookupListForm : Form
		{
			private TextBox search;
			private DataGridView grid;
			private DataView view;
			private string idField;
			private string nameField;
			private string baseFilter;

			public DataRow SelectedRow;

			public LookupListForm(DataView view, string idField, string nameField, string typed, string caption)
			{
				this.view = view;
				this.idField = idField;
				this.nameField = nameField;
				this.baseFilter = view.RowFilter;
				this.Text = caption;
				this.StartPosition = FormStartPosition.CenterParent;
				this.Size = new Size(520, 420);
				this.MinimizeBox = false;
				this.MaximizeBox = false;
				this.ShowInTaskbar = false;
				this.KeyPreview = true;

				search = new TextBox();
				search.Dock = DockStyle.Top;
				search.Text = typed;
				search.TextChanged += delegate { ApplyFilter(); };

				grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.ReadOnly = true;
				grid.AllowUserToAddRows = false;
				grid.AllowUserToDeleteRows = false;
				grid.RowHeadersVisible = false;
				grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				grid.MultiSelect = false;
				grid.AutoGenerateColumns = false;
				grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
				grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = idField, HeaderText = idField, FillWeight = 30 });
				if (nameField != idField)
					grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameField, HeaderText = nameField, FillWeight = 70 });
				grid.DataSource = view;
				grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Pick(); };

				this.Controls.Add(grid);
				this.Controls.Add(search);
				ApplyFilter();
			}

			private void ApplyFilter()
			{
				string searchText = search.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
				string filter = searchText.Length == 0 ? string.Empty
					: string.Format("(Convert([{0}], 'System.String') LIKE '{2}%' OR Convert([{1}], 'System.String') LIKE '%{2}%')", idField, nameField, searchText);
				if (baseFilter != null && baseFilter.Length > 0)
					filter = filter.Length == 0 ? baseFilter : "(" + baseFilter + ") AND " + filter;
				view.RowFilter = filter;
			}

			private void Pick()
			{
				if (grid.CurrentRow == null)
					return;
				DataRowView rowView = grid.CurrentRow.DataBoundItem as DataRowView;
				if (rowView == null)
					return;
				SelectedRow = rowView.Row;
				DialogResult = DialogResult.OK;
			}

			protected override void OnKeyDown(KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
					Pick();
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Escape)
				{
					DialogResult = DialogResult.Cancel;
					e.Handled = true;
				}
				else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && search.Focused)
				{
					grid.Focus();
				}
				base.OnKeyDown(e);
			}

			protected override void OnShown(EventArgs e)
			{
				base.OnShown(e);
				search.Focus();
				search.SelectionStart = search.Text.Length;
			}
		}
	}
}
