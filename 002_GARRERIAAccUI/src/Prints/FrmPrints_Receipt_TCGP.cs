/*
 * Shows a Prints_Receipt_TCGP business object as a grid in which each row picks a PR_DETAIL_ID
 * from DM_PR_DETAIL, and the chosen record's name and tax file number are copied into DESCRIPTION
 * and TAX_FILE_NUMBER. The constructor stores its arguments, sets DataObject through LoadData,
 * builds the columns in BindGrid, then lets the base class configure grid and layout. The lookup
 * runs both on cell validation and on the text-box lookup, with the same table and mapping. The
 * isedit flag decides in LoadLayout whether rows can be added, copied, saved and edited.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.AccBusiness;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.AccUI.Prints
{
    public partial class FrmPrints_Receipt_TCGP  : FrmDataEditList
    {
        /// <summary>
        /// Supplied by the caller and handed to the base as DataObject by LoadData, so the grid
        /// works on its DataSet.
        /// </summary>
        private AccBusiness.Prints.Prints_Receipt_TCGP mPrints_Receipt_TCGP;
        private bool mIsEdit = true;
        public string mlistprdetailclass = string.Empty;
        public FrmPrints_Receipt_TCGP(GARRERIA.Base.Systems.GARRERIAMain ftsmain, AccBusiness.Prints.Prints_Receipt_TCGP printsreceiptTCGP, string listprdetailclass, bool isedit)
            : base(ftsmain, true)
        {
            this.mIsEdit = isedit;
            this.mPrints_Receipt_TCGP = printsreceiptTCGP;
            this.mlistprdetailclass = listprdetailclass;
            InitializeComponent();
            // Order matters: BindGrid needs the DataObject set by LoadData, and ConfigGrid works
            // on the columns BindGrid created.
            this.LoadData();
            this.BindGrid();
           
            base.ConfigGrid();
            base.LoadLayout();
        }
        #region Functions Protected
        public override void LoadData()
        {
            this.DataObject = mPrints_Receipt_TCGP;
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override void BindGrid()
        {
            // With no DataObject the grid is left unbuilt instead of failing on DataSet.
            if (DataObject!=null)
            {
                this.grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables[DataObject.TableName], DataObject.TableName);
                // PR_DETAIL_ID becomes the lookup column handled by GridValidatingCell and
                // GridTextBoxLookup; all columns are set up before BindData.
                this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"));
                this.grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
                this.grid.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"), false);
                this.grid.SetDateColumn(DataObject.GetFieldInfo("DAY_START"));
                this.grid.SetDateColumn(DataObject.GetFieldInfo("DAY_END"));
                this.grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
                this.grid.BindData();
            }
        }
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = null;
                edit = gridview.ActiveEditor;
                bool canlookup = false;
                // A null editor or a non-bool Tag throws here; the exception is swallowed and
                // canlookup stays false, so the cell gets no lookup.
                try { canlookup = (bool)edit.Tag; } catch (Exception) { }
                // Only plain text editors flagged for lookup on a data row qualify; LookUpEdit is
                // excluded and negative row handles are skipped.
                if (!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is TextEdit && edit != null && edit.Tag != null && canlookup == true && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {

                    GridColumn gridcolumn = gridview.FocusedColumn;
                    int nrow = gridview.FocusedRowHandle;
                    // The typed value is written to the row first, so the lookup below starts from
                    // the new key.
                    grid.SetValue(nrow, gridcolumn.FieldName, e.Value);
                    if (gridcolumn.FieldName.ToUpper() == "PR_DETAIL_ID")
                    {
                        // Searches DM_PR_DETAIL with the always-true filter 1=1; the two arrays
                        // are in matching order, so DESCRIPTION is filled from PR_DETAIL_NAME and
                        // TAX_FILE_NUMBER from TAX_FILE_NUMBER.
                        ProcessGridColumn(((GARRERIADataGrid)gridview.GridControl), edit, "DM_PR_DETAIL", "1=1", nrow, gridcolumn, new string[] { "DESCRIPTION", "TAX_FILE_NUMBER" }, new string[] { "PR_DETAIL_NAME", "TAX_FILE_NUMBER" });
                        // The editor's value after the lookup replaces the validated value, so the
                        // grid commits what the lookup settled on.
                        e.Value = edit.EditValue;
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // Errors go to the exception manager and are not rethrown, so a failed lookup does
                // not break grid validation.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox,int nrow, GridColumn ncol)
        {
            try
            {
                // ToUpper makes the match case-insensitive; keep table and mappings identical to
                // GridValidatingCell so both paths fill the same columns.
                if (ncol.FieldName.ToUpper() == "PR_DETAIL_ID")
                {
                    ProcessLookupColumn(gr, textbox, "DM_PR_DETAIL", "1=1", nrow, ncol,new string[] { "DESCRIPTION", "TAX_FILE_NUMBER" }, new string[] { "PR_DETAIL_NAME", "TAX_FILE_NUMBER" });
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (mIsEdit)
            {
                // Edit mode: new, copy and save are allowed and shown, while save-new, refresh and
                // undo stay hidden.
                this.AllowNew = true;
                this.AllowCopy = true;
                this.AllowSave = true;
                this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ShowTextFooter = false;
                this.ToolBar.Visible = true;
                this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
                grid.ViewGrid.OptionsBehavior.Editable = true;
            }
            else
            {
                // Read-only mode: new, copy and save are disallowed, Save is hidden and the grid
                // is not editable.
                this.AllowNew = false;
                this.AllowCopy = false;
                this.AllowSave = false;
                this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ShowTextFooter = false;
                this.ToolBar.Visible = true;
                this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
            }
        }
        #endregion
    }
}
