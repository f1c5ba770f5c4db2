using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Grid work shared by the base forms: stored column layout, the read-only grid setup, the
	/// required-column check and the dictionary lookup behind ProcessLookupColumn.
	/// </summary>
	internal static class GridFormHelper
	{
		internal static DataTable LoadFormInfo(GARRERIAMain main, string formName)
		{
			DataTable table;
			try
			{
				DbCommand cmd = main.DbMain.GetSqlStringCommand("SELECT * FROM DM_FORM_INFO WHERE TYPE1 = " + main.DbMain.BuildParameterName("TYPE1"));
				main.DbMain.AddInParameter(cmd, "TYPE1", DbType.String, formName);
				table = main.DbMain.LoadDataTable(cmd, "DM_FORM_INFO");
			}
			catch (DbException)
			{
				// No stored sizes yet: the form keeps its designed sizes.
				table = new DataTable("DM_FORM_INFO");
				table.Columns.Add("POINT", typeof(decimal));
				table.Columns.Add("TYPE1", typeof(string));
				table.Columns.Add("TYPE2", typeof(string));
				table.Columns.Add("COL", typeof(string));
			}
			if (table.Columns.Contains("TYPE1") && table.Columns.Contains("TYPE2") && table.Columns.Contains("COL"))
			{
				table.PrimaryKey = new DataColumn[] { table.Columns["TYPE1"], table.Columns["TYPE2"], table.Columns["COL"] };
			}
			return table;
		}

		internal static void ConfigReadOnlyGrid(GARRERIADataGrid grid)
		{
			grid.ViewGrid.OptionsBehavior.Editable = false;
			grid.ViewGrid.OptionsSelection.MultiSelect = false;
			grid.ViewGrid.OptionsView.ShowGroupPanel = false;
			grid.ViewGrid.OptionsView.ShowFooter = true;
			if (grid.ViewGrid.RowCount > 0)
			{
				grid.ViewGrid.FocusedRowHandle = 0;
			}
		}

		/// <summary>
		/// Applies the stored settings (position, width, caption, visibility) of each column. A grid
		/// without stored settings keeps the columns the form bound.
		/// </summary>
		internal static void LayoutGrid(GARRERIAMain main, string formName, GARRERIADataGrid grid)
		{
			if (main == null || grid == null)
			{
				return;
			}
			try
			{
				foreach (GridColumn col in grid.ViewGrid.Columns)
				{
					GARRERIAGridColumnInfo info = main.GridManager.LoadColumnInfo(formName, grid.Name, col.FieldName);
					// Nothing stored for the column: it stays as bound.
					if (info == null || info.Width <= 0)
					{
						continue;
					}
					if (!string.IsNullOrEmpty(info.DisplayName))
					{
						col.Caption = info.DisplayName;
					}
					col.Width = info.Width;
					col.VisibleIndex = info.VisibleIndex;
					col.Fixed = info.FixColumn ? FixedStyle.Left : FixedStyle.None;
				}
			}
			catch (Exception)
			{
				// Stored settings that cannot be read leave the grid as bound.
			}
		}

		/// <summary>Stores the columns' current settings for administrators.</summary>
		internal static void SaveGridLayout(GARRERIAMain main, string formName, GARRERIADataGrid grid)
		{
			if (main == null || grid == null || !Utilities.Functions.IsAdmin(main))
			{
				return;
			}
			try
			{
				foreach (GridColumn col in grid.ViewGrid.Columns)
				{
					IRequire require = col.ColumnEdit as IRequire;
					int req = require != null && require.Require ? 1 : 0;
					bool fix = col.Fixed == FixedStyle.Left;
					main.GridManager.SaveColumnSettings(formName, grid.Name, col.FieldName, col.OptionsColumn.AllowEdit, col.Visible, col.Width, col.VisibleIndex, req, true, fix, false, string.Empty, string.Empty);
				}
			}
			catch (Exception)
			{
				// As FrmBase2ListingTree's tree layout: saving a layout never stops the form closing.
			}
		}

		/// <summary>
		/// Checks the columns whose editor is marked required: the first empty cell is focused and
		/// reported, and false is returned.
		/// </summary>
		internal static bool CheckGridRequire(GARRERIAMain main, GARRERIADataGrid grid)
		{
			grid.ViewGrid.CloseEditor();
			grid.ViewGrid.UpdateCurrentRow();
			for (int i = 0; i < grid.ViewGrid.RowCount; i++)
			{
				DataRow row = grid.ViewGrid.GetDataRow(i);
				if (row == null)
				{
					continue;
				}
				foreach (GridColumn col in grid.ViewGrid.Columns)
				{
					IRequire require = col.ColumnEdit as IRequire;
					if (require == null || !require.Require || !col.Visible)
					{
						continue;
					}
					object cellValue = row[col.FieldName];
					if (cellValue == null || cellValue == DBNull.Value || cellValue.ToString().Trim().Length == 0)
					{
						grid.ViewGrid.FocusedRowHandle = i;
						grid.ViewGrid.FocusedColumn = col;
						Utilities.GARRERIAMessageBox.ShowErrorMessage(col.Caption);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Resolves the code typed in a lookup cell against the dictionary table. The column's field
		/// is the key of the dictionary; a single match is taken at once, otherwise the dictionary's
		/// list form (or a plain picker) lets the user choose. srcFields of the chosen row are copied
		/// to dstFields of the grid row. Returns false when nothing was chosen.
		/// </summary>
		internal static bool LookupColumn(GARRERIAForm form, GARRERIADataGrid gr, BaseEdit textbox, string tablename, string fields,
			string condition, int nrow, GridColumn ncol, string[] srcFields, string[] dstFields)
		{
			string key = ncol.FieldName;
			string typedCode = textbox.EditValue == null ? string.Empty : textbox.EditValue.ToString().Trim();
			if (typedCode.Length == 0)
			{
				gr.ViewGrid.SetRowCellValue(nrow, ncol, DBNull.Value);
				return true;
			}
			DataRow chosen = LookupRow(form, tablename, fields, condition, key, typedCode, srcFields);
			if (chosen == null)
			{
				return false;
			}
			gr.ViewGrid.SetRowCellValue(nrow, ncol, chosen[key]);
			textbox.EditValue = chosen[key];
			if (srcFields != null && dstFields != null)
			{
				for (int i = 0; i < srcFields.Length && i < dstFields.Length; i++)
				{
					if (chosen.Table.Columns.Contains(srcFields[i]))
					{
						gr.ViewGrid.SetRowCellValue(nrow, dstFields[i], chosen[srcFields[i]]);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The row of the dictionary table whose key equals value: taken at once when it is the only
		/// match, otherwise chosen by the user. Null when nothing was chosen.
		/// </summary>
		internal static DataRow LookupRow(GARRERIAForm form, string tablename, string fields, string condition, string key, string value, string[] srcFields)
		{
			GARRERIAMain main = form.GARRERIAMain;
			if (string.IsNullOrEmpty(condition))
			{
				condition = "1=1";
			}
			string select = string.IsNullOrEmpty(fields) ? "*" : fields;
			if (select != "*" && select.IndexOf(key, StringComparison.OrdinalIgnoreCase) < 0)
			{
				select = key + "," + select;
			}
			if (select != "*" && srcFields != null)
			{
				foreach (string src in srcFields)
				{
					if (select.IndexOf(src, StringComparison.OrdinalIgnoreCase) < 0)
					{
						select = select + "," + src;
					}
				}
			}
			DbCommand cmd = main.DbMain.GetSqlStringCommand("SELECT " + select + " FROM " + tablename + " WHERE (" + condition + ")");
			DataTable table = main.DbMain.LoadDataTable(cmd, tablename);
			DataRow[] found = table.Select("[" + key + "] = '" + value.Replace("'", "''") + "'");
			if (found.Length == 1)
			{
				return found[0];
			}
			return ChooseRow(form, table, tablename, condition, key, value);
		}

		/// <summary>Lets the user pick one row: through the dictionary's own list form when the form knows it.</summary>
		internal static DataRow ChooseRow(GARRERIAForm form, DataTable table, string tablename, string condition, string key, string value)
		{
			Type listType = form.GetFrmDicList(tablename);
			if (listType != null)
			{
				DataSet ds = new DataSet();
				FrmDataList listForm = Activator.CreateInstance(listType, form.GARRERIAMain, ds, tablename, condition, value, false) as FrmDataList;
				if (listForm != null)
				{
					using (listForm)
					{
						if (listForm.ShowDialog(form) == DialogResult.OK && listForm.RetRow != null)
						{
							DataRow row = listForm.RetRow;
							if (row.Table.Columns.Contains(key))
							{
								DataRow[] match = table.Select("[" + key + "] = '" + row[key].ToString().Replace("'", "''") + "'");
								if (match.Length > 0)
								{
									return match[0];
								}
							}
							return row;
						}
						return null;
					}
				}
			}
			using (FrmPickRow picker = new FrmPickRow(table, key, value))
			{
				return picker.ShowDialog(form) == DialogResult.OK ? picker.Row : null;
			}
		}

		/// <summary>Asks where to write the grid's Excel export; empty when cancelled.</summary>
		internal static string AskExcelFile(IWin32Window owner, string name)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "Excel (*.xlsx)|*.xlsx";
				dlg.FileName = name + ".xlsx";
				return dlg.ShowDialog(owner) == DialogResult.OK ? dlg.FileName : string.Empty;
			}
		}

		/// <summary>
		/// Filters the grid by the focused tree node: rows whose relGridIdField equals the node's
		/// relTreeListIdField value; for a node with children and a parentRelGridIdField, rows whose
		/// parent field equals it. A root node clears the filter when clearFilter is set.
		/// </summary>
		internal static void FilterByNode(GARRERIADataGrid grid, GARRERIATreeList tree, DevExpress.XtraTreeList.Nodes.TreeListNode node,
			string relTreeListIdField, string relGridIdField, string parentRelGridIdField, bool clearFilter)
		{
			if (node == null || string.IsNullOrEmpty(relTreeListIdField) || string.IsNullOrEmpty(relGridIdField))
			{
				return;
			}
			if (node.ParentNode == null && clearFilter)
			{
				grid.ViewGrid.ActiveFilterString = string.Empty;
				return;
			}
			object nodeValue = node.GetValue(relTreeListIdField);
			string nodeId = nodeValue == null ? string.Empty : nodeValue.ToString().Replace("'", "''");
			string field = node.HasChildren && !string.IsNullOrEmpty(parentRelGridIdField) ? parentRelGridIdField : relGridIdField;
			grid.ViewGrid.ActiveFilterString = "[" + field + "] = '" + nodeId + "'";
		}

		/// <summary>Plain picker: the dictionary rows filtered by the typed text, double-click or Enter to choose.</summary>
		private class FrmPickRow : Form
		{
			private readonly DataGridView view;
			private readonly DataTable table;
			public DataRow Row;

			public FrmPickRow(DataTable table, string key, string value)
			{
				this.table = table;
				this.view = new DataGridView();
				this.view.Dock = DockStyle.Fill;
				this.view.ReadOnly = true;
				this.view.AllowUserToAddRows = false;
				this.view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				DataView dv = new DataView(table);
				dv.RowFilter = "Convert([" + key + "], 'System.String') LIKE '" + value.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "*'";
				if (dv.Count == 0)
				{
					dv.RowFilter = string.Empty;
				}
				this.view.DataSource = dv;
				this.view.CellDoubleClick += delegate { Choose(); };
				this.view.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.Handled = true; Choose(); } };
				this.Controls.Add(this.view);
				this.ClientSize = new Size(560, 360);
				this.StartPosition = FormStartPosition.CenterParent;
				this.Text = table.TableName;
			}

			private void Choose()
			{
				if (this.view.CurrentRow == null)
				{
					return;
				}
				DataRowView drv = this.view.CurrentRow.DataBoundItem as DataRowView;
				if (drv != null)
				{
					this.Row = drv.Row;
					this.DialogResult = DialogResult.OK;
				}
			}
		}
	}
}
