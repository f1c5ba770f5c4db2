/*
 * Shows package records in an editable grid and handles lookups typed into its cells. LoadData
 * creates a fresh Dm_Item_Package and hands it to the base as DataObject. BindGrid then builds the
 * columns from that object's field info, and LayoutGrid decides which columns can be edited.
 * Display and edit switches are read from NumberTable, where any nonzero int counts as on.
 */
namespace GARRERIA.ShareUI.Acc
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Columns;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.ShareBusiness.Acc;
	using GARRERIA.ShareUI.Common;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using TypeHandles;

	public class FrmDm_Item_Package_EditList : FrmDataEditList
	{
		/// <summary>
		/// Holds the same instance as base.DataObject once LoadData has run, and is null before
		/// that.
		/// </summary>
		private Dm_Item_Package obj;

		private IContainer components;

		public FrmDm_Item_Package_EditList()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Components are created first, and the footer flag is set before ConfigGrid and
		/// LoadLayout run.
		/// </summary>
		public FrmDm_Item_Package_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain)
		{
			this.InitializeComponent();
			base.ShowTextFooter = (NumberTable.GetInt32(68908) != 0);
			base.ConfigGrid();
			base.LoadLayout();
		}

		public override void LoadData()
		{
			this.obj = new Dm_Item_Package(base.GARRERIAMain);
			base.DataObject = this.obj;
		}

		public override void BindGrid()
		{
			base.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
			base.grid.SetCheckColumn(base.DataObject.GetFieldInfo("CHECKED"));
			// The two NumberTable values are passed as booleans: 0 gives false, and any other
			// value gives true.
			base.grid.SetTextColumn(base.DataObject.GetFieldInfo("ID_ITEM_LAST_MODIFIED"), NumberTable.GetInt32(68800) != 0, NumberTable.GetInt32(68804) != 0);
			base.grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("ID_RELATION"));
			base.grid.SetTextColumn(base.DataObject.GetFieldInfo("ID_LAST_MODIFIED"), NumberTable.GetInt32(68808) != 0, NumberTable.GetInt32(68812) != 0);
			base.grid.SetDateColumn(base.DataObject.GetFieldInfo("DATE_LAST_MODIFIED"), "", "");
			// The int read from NumberTable is passed unchanged to SetNumberColumn.
			base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("PART_BALANCE"), NumberTable.GetInt32(68816));
			base.grid.BindData();
			// The summary is refreshed after BindData, so the totals are computed over the rows
			// that were just bound.
			base.grid.ViewGrid.UpdateSummary();
		}

		protected override void LayoutGrid()
		{
			// The base layout runs first, and the AllowEdit values set here are applied after it
			// for these two columns only.
			base.LayoutGrid();
			base.grid.ViewGrid.Columns["ID_LAST_MODIFIED"].OptionsColumn.AllowEdit = (NumberTable.GetInt32(68820) != 0);
			base.grid.ViewGrid.Columns["PART_BALANCE"].OptionsColumn.AllowEdit = (NumberTable.GetInt32(68824) != 0);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}

		/// <summary>
		/// Always clears the footer to an empty string, whatever column or cell is current.
		/// </summary>
		public override void SetTextFooter()
		{
			string columnName = base.grid.CurrentColumnName.ToUpper();
			string cellText = base.grid.CurrentCellValue.ToString();
			base.grid.SetTextFooter(string.Empty);
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				// The field name is compared in upper case, so its casing in the grid does not
				// matter.
				string fieldName = ncol.FieldName.ToUpper();
				if (fieldName == "ID_ITEM")
				{
					// Runs the lookup against the PAN_ITEM panel, with PART_BALANCE named in both
					// field lists.
					base.ProcessLookupColumn(gr, textbox, "PAN_ITEM", "", nrow, ncol, new string[]
					{
						"PART_BALANCE"
					}, new string[]
					{
						"PART_BALANCE"
					});
				}
				else if (fieldName == "ID_RELATION")
				{
					base.ProcessLookupColumn(gr, textbox, "PAN_BUSINESS_RELATION", "", nrow, ncol, new string[]
					{
						"ID_LAST_MODIFIED"
					}, new string[]
					{
						"ID_LAST_MODIFIED"
					});
					// After an ID_RELATION lookup, ID_RELATION_HIS on the focused row is set to an
					// empty string.
					base.grid.ViewGrid.SetFocusedRowCellValue("ID_RELATION_HIS", "");
				}
			}
			catch (GARRERIAException ex)
			{
				// Only GARRERIAException is passed to the exception manager, and any other
				// exception propagates to the caller.
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			base.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "";
			base.Name = "";
		}
	}
}
