/*
 * Shows the print-defaults table as an editable grid and ties the three code columns PRINTS_ID,
 * ORGANIZATION_ID and TRAN_ID to their name columns. BindGrid declares those three as lookup text
 * columns. When such a cell validates, GridValidatingCell writes the typed value into the row,
 * commits it, and lets ProcessGridColumn resolve it against DM_PRINTS, DM_ORGANIZATION or
 * SYS_TRAN. GridTextBoxLookup maps the same columns to the same tables for an explicit lookup.
 * Both switches must stay in step with the lookup columns set in BindGrid.
 */
using System;
using System.ComponentModel;
using System.Data;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Prints
{
	public class FrmDm_Prints_Default_EditList : FrmDataEditList
	{
        private IContainer components;

		public FrmDm_Prints_Default_EditList() {
			InitializeComponent();
		}
		/// <summary>
		/// The footer is turned off before ConfigGrid and LoadLayout run.
		/// </summary>
		public FrmDm_Prints_Default_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			InitializeComponent();
			ShowTextFooter = false;
			ConfigGrid();
			LoadLayout();
		}

        public override void BindGrid()
        {
            // The three columns set through SetLookupTextColumn are exactly the ones the switches
            // below handle, each followed by the name column passed to the lookup. BindData is
            // called only after every column is declared.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("PRINTS_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_NAME"), false);

            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_NAME"), false);

            grid.SetLookupTextColumn(DataObject.GetFieldInfo("TRAN_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NAME"), false);

            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_YEAR"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }

        public override void LoadData()
        {
           // Built without the second argument that the detail form passes.
           DataObject  =  new Dm_Prints_Default(GARRERIAMain);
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
        /// Runs when a grid cell editor validates. The editor's Tag is read as a bool flag. A null
        /// Tag, a non-bool Tag or a missing editor throws inside the inner try and leaves
        /// lookupColumn false, so such cells pass through untouched.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit activeEditor1 = gridview.ActiveEditor;
                bool lookupColumn = false;
                try
                {
                    lookupColumn = (bool)activeEditor1.Tag;
                }
                catch (Exception)
                {
                }

                // LookUpEdit also derives from TextEdit, so the first test is what keeps dropdown
                // editors out; only plain text editors flagged true go on.
                if (!(gridview.ActiveEditor is LookUpEdit) && (gridview.ActiveEditor is TextEdit) && (activeEditor1 != null) && (activeEditor1.Tag != null) && lookupColumn)
                {
                    // Skips the cell when no column is focused or when the row handle is negative,
                    // as DevExpress uses for group rows and the new-item row.
                    if (gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                    {
                        GridColumn col = gridview.FocusedColumn;
                        int nRow = gridview.FocusedRowHandle;
                        // The typed value is stored and committed on both the binding context and
                        // DataObject before the lookup, so ProcessGridColumn works on the row as
                        // it now stands.
                        this.Grid.SetValue(nRow, col.FieldName, e.Value);

                        this.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                        DataObject.EndEdit();

                        // ToUpper makes the match case-insensitive, so a field named "tran_id"
                        // still reaches the TRAN_ID case. The "1=1" argument puts no condition on
                        // the lookup table.
                        switch (col.FieldName.ToUpper())
                        {

                            case "PRINTS_ID":
                                ProcessGridColumn(this.Grid, activeEditor1, "DM_PRINTS", "1=1",
                                                  nRow, col, new string[] { "PRINTS_NAME" }, new string[] { "PRINTS_NAME" });
                                // e.Value is replaced with what the editor holds after the lookup,
                                // so the grid accepts the resolved value rather than the raw text.
                                e.Value = activeEditor1.EditValue;
                                break;

                             case "ORGANIZATION_ID":
                                ProcessGridColumn(this.Grid, activeEditor1, "DM_ORGANIZATION", "1=1",
                                                  nRow, col, new string[] { "ORGANIZATION_NAME" }, new string[] { "ORGANIZATION_NAME" });
                                e.Value = activeEditor1.EditValue;
                                break;

                            case "TRAN_ID":
                                ProcessGridColumn(this.Grid, activeEditor1, "SYS_TRAN", "1=1",
                                                  nRow, col, new string[] { "TRAN_NAME" }, new string[] { "TRAN_NAME" });
                                e.Value = activeEditor1.EditValue;
                                
                                break;
                        
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Uses the same column-to-table mapping as GridValidatingCell but calls
        /// ProcessLookupColumn with the textbox itself; any other column does nothing.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "PRINTS_ID":
                        ProcessLookupColumn(this.Grid, textbox, "DM_PRINTS", "1=1",
                                                   nrow, ncol, new string[] { "PRINTS_NAME" }, new string[] { "PRINTS_NAME" });
                        break;

                    case "ORGANIZATION_ID":
                        ProcessLookupColumn(this.Grid, textbox, "DM_ORGANIZATION", "1=1",
                                                  nrow, ncol, new string[] { "ORGANIZATION_NAME" }, new string[] { "ORGANIZATION_NAME" });
                        break;

                    case "TRAN_ID":
                        ProcessLookupColumn(this.Grid, textbox, "SYS_TRAN", "1=1",
                                                  nrow, ncol, new string[] { "TRAN_NAME" }, new string[] { "TRAN_NAME" });
                        break;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Whatever the current cell holds, the footer text ends up as an empty string.
        /// </summary>
        public override void SetTextFooter()
        {
            grid.CurrentColumnName.ToUpper();
            grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }

        #region Code do VS tu sinh ra

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
			// components is created in InitializeComponent, so it is disposed here before the base
			// form releases its own resources.
			if( disposing ) if (components != null) components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Prints_Default_EditList";
			this.Name = "FrmDm_Prints_Default_EditList";

		}
		#endregion

		#endregion
	}
}
