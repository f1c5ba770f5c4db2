/*
 * A grid form for editing rows that pair a job with an item and a ratio, backed by a Dm_Job_Item
 * data object. The constructor sets the form's options and then calls ConfigGrid and LoadLayout.
 * LoadData creates the data object and BindGrid builds the grid columns from its field
 * definitions. For the JOB_ID and ITEM_ID columns, typed codes are checked in GridValidatingCell
 * and lookups are opened in GridTextBoxLookup. Both methods use the same tables and name columns,
 * and both pass any errors to the main exception manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.AccUI.Systems;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.AccUI.Cost
{
    /// <summary>
    /// Summary description for FrmDm_Job_Item_EditList.
    /// </summary>
    public class FrmDm_Job_Item_EditList : FrmDataEditList
    {

        private System.ComponentModel.Container components;
        public FrmDm_Job_Item_EditList()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public FrmDm_Job_Item_EditList(GARRERIAMain ftsmain, bool editratio)
            : base(ftsmain)
        {
            InitializeComponent();

            this.ShowTextFooter = false;

            // When editratio is true, adding, copying and deleting rows are all switched off, so
            // existing rows can only be edited.
            if (editratio)
            {
                this.AllowNew = false;
                this.AllowCopy = false;
                this.AllowDelete = false;
            }

            this.ConfigGrid();
            this.LoadLayout();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
       
		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            // 
            // groupGrid
            // 
            ((System.Windows.Forms.ScrollableControl)(this.groupGrid)).DockPadding.Bottom = 8;
            ((System.Windows.Forms.ScrollableControl)(this.groupGrid)).DockPadding.Left = 5;
            ((System.Windows.Forms.ScrollableControl)(this.groupGrid)).DockPadding.Right = 8;
            ((System.Windows.Forms.ScrollableControl)(this.groupGrid)).DockPadding.Top = 5;
            this.groupGrid.Name = "groupGrid";
            this.groupGrid.Size = new System.Drawing.Size(456, 250);
            // 
            // grid
            // 
            this.grid.EmbeddedNavigator.Name = "";
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(443, 237);
            // 
            // FrmDm_Job_Item_EditList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(456, 350);
            this.Name = "FrmDm_Job_Item_EditList";
            this.Text = "FrmDm_Job_Item_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();

        }
		#endregion

        public override void BindGrid()
        {
            // The grid must exist before columns are configured on it, and BindData runs last so
            // the bound data uses these column settings.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("JOB_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_NAME"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_NAME"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("RATIO"), 4);

            grid.BindData();
        }
        public override void LoadData()
        {
            DataObject = new Dm_Job_Item(this.GARRERIAMain);
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        public override void SetTextFooter()
        {
            string CurrentColumnName = grid.CurrentColumnName.ToUpper();
            string CurrentColumnValue = grid.CurrentCellValue.ToString();

            // The footer is always cleared, whatever cell is current. The constructor also turns
            // ShowTextFooter off.
            grid.SetTextFooter("");
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit tmpBaseEdit = null;
                tmpBaseEdit = gridview.ActiveEditor;
                bool editquerylookup = false;
                // Tag is cast straight to bool. If the editor is null, or Tag is null or not a
                // bool, the exception is swallowed and editquerylookup stays false.
                try
                {
                    editquerylookup = (bool)tmpBaseEdit.Tag;
                }
                catch (Exception) { }



                // In DevExpress, LookUpEdit derives from TextEdit, so the first test is needed to
                // leave only plain text editors. Those editors must also carry a Tag of true.
                if (!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is TextEdit && tmpBaseEdit != null && tmpBaseEdit.Tag != null && editquerylookup)
                {
                    // Negative row handles, such as the grid's new-item row, are skipped, so only
                    // real data rows are written.
                    if (gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                    {
                        GridColumn nCol = gridview.FocusedColumn;
                        int nrow = gridview.FocusedRowHandle;
                        // The typed code is stored in the row and the edit is committed before the
                        // lookup runs.
                        grid.SetValue(nrow, nCol.FieldName, e.Value);
                        DataObject.EndEdit();

                        switch (nCol.FieldName.ToUpper())
                        {
                            case "JOB_ID":
                                // The code is looked up in DM_JOB with no extra filter ("1=1"),
                                // and the matching JOB_NAME is copied into the JOB_NAME column.
                                // e.Value then takes the editor's value, which may have been
                                // changed by the lookup.
                                ProcessGridColumn(Grid, tmpBaseEdit, "DM_JOB", "1=1", nrow,
                                    nCol, new string[] { "JOB_NAME" },
                                    new string[] { "JOB_NAME" }
                                   );
                                e.Value = tmpBaseEdit.EditValue;
                                break;
                            case "ITEM_ID":
                                // This is the same flow for items: the code is looked up in
                                // DM_ITEM and ITEM_NAME is filled in.
                                ProcessGridColumn(Grid, tmpBaseEdit, "DM_ITEM", "1=1", nrow,
                                   nCol, new string[] { "ITEM_NAME" },
                                   new string[] { "ITEM_NAME" }
                                  );
                                e.Value = tmpBaseEdit.EditValue;
                                break;
                           
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException and other exceptions go to the same handler, so a failed
                // lookup does not escape the validating event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // This uses the same tables, filter and name mappings as GridValidatingCell, so
                // opening a lookup and typing a code fill the row the same way. Other columns are
                // ignored.
                switch (ncol.FieldName.ToUpper())
                {
                    case "JOB_ID":
                        ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow,
                            ncol, new string[] { "JOB_NAME" },
                            new string[] { "JOB_NAME" }
                            );
                        break;
                    case "ITEM_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM", "1=1", nrow,
                            ncol, new string[] { "ITEM_NAME" },
                            new string[] { "ITEM_NAME" }
                            );
                        break;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
