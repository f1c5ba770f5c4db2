/*
 * Edits the job and expense lines of one contract in a grid. The constructor sets up the grid and
 * toolbar, then gives the Contract_Job data object the contract type, contract number and currency
 * before loading it. When a text cell is validated, the value is written to the row and EndEdit is
 * called on the data object. A job code is then processed against DM_JOB, an expense code against
 * DM_EXPENSE, and a price or quantity change passes the row to DataChanged. GridTextBoxLookup runs
 * the same two lookups when they are started from the cell's text box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraGrid.Columns;
using GARRERIA.AccBusiness;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Contracts;
using GARRERIA.AccUI.Systems;

namespace GARRERIA.AccUI.Contracts
{
	public class FrmContract_Job_EditList : FrmDataEditList
	{
		/// <summary>
		/// Designer component container, released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.Container components;

		public FrmContract_Job_EditList(GARRERIAMain ftsmain, string contracttype, string contractno, string currencyid)
			:base(ftsmain)
		{
			InitializeComponent();

			this.ShowGroupPanel=false;

			ConfigGrid();		
			// The casts below rely on DataObject already being a Contract_Job, which is the only
			// type this form's LoadData creates.
			LoadLayout();

			((Contract_Job)this.DataObject).Set(contracttype, contractno, currencyid);
            ((Contract_Job)this.DataObject).LoadData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(0, 96);
			this.groupGrid.Padding = new System.Windows.Forms.Padding(5, 5, 8, 8);
			this.groupGrid.Size = new System.Drawing.Size(456, 184);
			// 
			// groupBox
			// 
			this.groupBox.Location = new System.Drawing.Point(0, 280);
			this.groupBox.Size = new System.Drawing.Size(456, 70);
			// 
			// split
			// 
			this.split.Location = new System.Drawing.Point(209, 5);
			this.split.Size = new System.Drawing.Size(5, 171);
			// 
			// groupTop
			// 
			this.groupTop.Size = new System.Drawing.Size(456, 70);
			// 
			// FrmContract_Job_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Name = "FrmContract_Job_EditList";
			this.Text = "FrmContract_Job_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// JOB_ID and EXPENSE_ID are lookup text columns, each followed by its name column.
		/// Currency is plain text, and the three numbers use precisions from system variables that
		/// must each hold an int.
		/// </summary>
		public override void BindGrid()
		{

			int DECIMAL_QTY = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
			int DECIMAL_PRICE_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
			int DECIMAL_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetLookupTextColumn(DataObject.GetFieldInfo("JOB_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_NAME"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("EXPENSE_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("EXPENSE_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENCY_ID"), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_ORIG"), DECIMAL_PRICE_ORIG);
			grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), DECIMAL_QTY);
			grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), DECIMAL_AMOUNT_ORIG);

			grid.BindData();
		}

		public override void LoadData()
		{
            // Only a Contract_Job is created, which the casts in the constructor and in
            // GridValidatingCell depend on.
            DataObject = new Contract_Job(GARRERIAMain, true);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDicAcc.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDicAcc.GetTypeEditDetail(tablename);
		}

		public override void SetTextFooter()
		{
			string col = grid.CurrentColumnName.ToUpper();
			string val = grid.CurrentCellValue.ToString();

			// The footer is always cleared, whatever column and value are current.
			grid.SetTextFooter(string.Empty);
		}

		#region GRID

		/// <summary>
		/// Acts only on a plain TextEdit (not a LookUpEdit) whose Tag is the boolean true, with a
		/// focused column and a data row handle of 0 or above. Any other editor passes validation
		/// with its value unchanged.
		/// </summary>
		public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				BaseEdit edit = null;
				edit = (BaseEdit)gridview.ActiveEditor;
				bool cancel = false;
				// A Tag that is null or not a bool throws here; the exception is swallowed and
				// cancel stays false, so the handling below is skipped.
				try
				{
					cancel = (bool)((Control)edit).Tag;
				}
				catch (Exception)
				{
				}

				if (gridview.ActiveEditor is LookUpEdit == false && gridview.ActiveEditor is TextEdit && edit != null && ((Control)edit).Tag != null && cancel == true && gridview.FocusedColumn != null &&
					gridview.FocusedRowHandle >= 0)
				{
					GridColumn column = gridview.FocusedColumn;
					int nrow = gridview.FocusedRowHandle;
					// The typed value is written into the row, and EndEdit is called, before a
					// lookup or DataChanged reads that row.
					grid.SetValue(nrow, column.FieldName, e.Value);

                    Contract_Job contract_job = (Contract_Job)this.DataObject;
                    contract_job.EndEdit();

					switch (column.FieldName.ToUpper())
					{
                        case "JOB_ID":
                            // The filter "1=1" places no limit on DM_JOB, and JOB_NAME is the only
                            // source and target column. The editor's value after the call replaces
                            // the value being validated.
                            this.ProcessGridColumn((GARRERIADataGrid)gridview.GridControl, edit, "DM_JOB", "1=1", nrow, column, new string[] { "JOB_NAME" }, new string[] { "JOB_NAME" });
                            e.Value = edit.EditValue;
                            break;

                        case "EXPENSE_ID":
                            // The expense code follows the same pattern against DM_EXPENSE, with
                            // EXPENSE_NAME as the paired column.
                            this.ProcessGridColumn((GARRERIADataGrid)gridview.GridControl, edit, "DM_EXPENSE", "1=1", nrow, column, new string[] { "EXPENSE_NAME" }, new string[] { "EXPENSE_NAME" });
                            e.Value = edit.EditValue;
                            break;


						// A price change and a quantity change take the same path: the focused
						// DataRow is passed to DataChanged on the data object.
						case "UNIT_PRICE_ORIG":
							contract_job.DataChanged(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetDataRow(nrow));
							break;

						case "QUANTITY":
							contract_job.DataChanged(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetDataRow(nrow));
							break;
					}
				}

			}
			catch (GARRERIAException exc)
			{
                // Both catch branches report through the ExceptionManager and do not rethrow, so a
                // failure here does not reach the grid's validation.
                GARRERIAMain.ExceptionManager.ProcessException(exc);
			}
			catch (Exception exc)
			{
                GARRERIAMain.ExceptionManager.ProcessException(exc);
			}
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{
                // The switch has no default branch, so a column other than JOB_ID or EXPENSE_ID
                // gets no lookup.
                switch (ncol.FieldName.ToUpper())
                {
                    case "JOB_ID":
                        ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol, new string[] { "JOB_NAME" }, new string[] { "JOB_NAME" });
                        break;

                    case "EXPENSE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_EXPENSE", "1=1", nrow, ncol, new string[] { "EXPENSE_NAME" }, new string[] { "EXPENSE_NAME" });
                        break;
                }

			}
			catch (GARRERIAException exc)
			{
                GARRERIAMain.ExceptionManager.ProcessException(exc);
			}
			catch (Exception exc)
			{
                GARRERIAMain.ExceptionManager.ProcessException(exc);
			}
		}

		#endregion
		
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			// Six toolbar items are hidden before the base layout is loaded.
			base.ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			base.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			base.ToolBar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			base.ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;

			base.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			base.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

			base.LoadLayout(ftsmain);

		}
		
		
	}
}
