/*
 * Editable grid of hamlet records from Dm_Hamlets, with columns for code, name, commune code,
 * commune name, user and an active flag. The constructor hides the footer text, then configures
 * and lays out the grid; BindGrid builds each column from the data object's field info. Commune
 * codes are resolved against DM_COMMUNES both when a lookup is opened on a cell and after a
 * validated edit, and the commune name column is read-only. Cell validation writes the new value
 * into the row and commits it to the data object before any lookup runs. Errors go to the main
 * exception manager.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hamlets_EditList : FrmDataEditList
    {
        #region DESIGNER

        /// <summary>
        /// InitializeComponent creates this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Khoi tao

        public FrmDm_Hamlets_EditList()
        {
            InitializeComponent();
           

        }
        /// <summary>
        /// Khoi tao giao dien
        /// </summary>
        public FrmDm_Hamlets_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            // Footer text is turned off before ConfigGrid and LoadLayout run.
            this.ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// nap du lieu
        /// </summary>
        public override void LoadData()
        {
            // Creates the Dm_Hamlets business object that supplies the grid's DataSet, table and
            // field info.
            DataObject = new Dm_Hamlets(GARRERIAMain);
        }
        /// <summary>
        /// Gan du lieu vao Grid
        /// </summary>
        /// 
        public override void BindGrid()
        {
            // The grid is created on the data object's DataSet and table, each column is set up
            // from its field info, and BindData then attaches the rows.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Only HAMLET_ID passes true to SetTextColumn; every other text column passes false.
            grid.SetTextColumn(DataObject.GetFieldInfo("HAMLET_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("HAMLET_NAME"), false);
            // COMMUNE_ID is a lookup column, while COMMUNE_NAME is a plain text column that
            // LayoutGrid makes read-only, so users cannot type into it and ProcessLookupColumn
            // fills it.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("COMMUNE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMUNE_NAME"), false);

            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
            //summary
            this.grid.ViewGrid.UpdateSummary();
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            this.grid.ViewGrid.Columns["COMMUNE_NAME"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Cau hinh lai luoi danh muc phan giai
        /// </summary>
        /// <param name="gr"></param>

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Only the COMMUNE_ID column has a lookup; for any other column nothing happens.
                // The filter "1=1" is always true, so no commune is filtered out, and both
                // field-name arrays hold COMMUNE_NAME.
                if (ncol.FieldName.ToUpper() == "COMMUNE_ID")
                {
                    ProcessLookupColumn(gr, textbox, "DM_COMMUNES"
                        , "1=1", nrow, ncol, new string[] { "COMMUNE_NAME" }, new string[] { "COMMUNE_NAME" });
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit editor = gridview.ActiveEditor;
                bool isCT = false;
                // A null editor or a Tag that is not a bool makes this throw; the empty catch
                // leaves isCT false, so the guard below returns.
                try
                {
                    isCT = (bool)editor.Tag;
                    if (gridview.FocusedColumn.FieldName == "USED_BALANCE")
                    {
                        ((DataRowView)this.Grid.ViewGrid.GetFocusedRow()).Row["REMAINING_BALANCE"] = Convert.ToDecimal(((DataRowView)this.Grid.ViewGrid.GetFocusedRow()).Row["TOTAL_BALANCE"]) - Convert.ToDecimal(editor.EditValue);

                    }
                }
                catch (Exception) { }


                // Work continues only for a plain TextEdit that is not a LookUpEdit or DateEdit
                // and whose Tag is true, with a focused column and a row handle of 0 or more. For
                // example, a tagged text cell on row 3 goes on, while a LookUpEdit cell, or any
                // cell on a negative handle such as a group or new-item row, returns here.
                if (!((!(gridview.ActiveEditor is LookUpEdit) &&
                    !(gridview.ActiveEditor is DateEdit) &&
                    gridview.ActiveEditor is TextEdit && editor != null && editor.Tag != null) &&
                    isCT)
                    || gridview.FocusedColumn == null
                    || gridview.FocusedRowHandle < 0)
                    return;
                
                // The value is written into the grid row, the binding's pending edit is ended and
                // DataObject.EndEdit commits it, so the row already holds the new code when the
                // commune lookup runs.
                GridColumn col = gridview.FocusedColumn;
                int row = gridview.FocusedRowHandle;
                GARRERIADataGrid grid = (GARRERIADataGrid)gridview.GridControl;
                grid.SetValue(row, col.FieldName, e.Value);
                BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                DataObject.EndEdit();

                // For COMMUNE_ID the lookup reruns against DM_COMMUNES with the same arguments as
                // GridTextBoxLookup, using the edited row and column.
                if (col.FieldName.ToUpper() == "COMMUNE_ID")
                {
                    ProcessLookupColumn(grid, editor, "DM_COMMUNES"
                        , "1=1", row, col, new string[] { "COMMUNE_NAME" }, new string[] { "COMMUNE_NAME" });
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through GetTypeDic; GetFrmDicEditDetail
            // does the same for edit-detail forms.
            var frmType = GetTypeDic.GetTypeList(tablename);
            return frmType;
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            var frmType = GetTypeDic.GetTypeEditDetail(tablename);
            return frmType;
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing managed resources, then lets the base
            // form clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);


        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Hamlets_EditList";
            this.Name = "FrmDm_Hamlets_EditList";

        }
        #endregion
    }
}
