/*
 * Shows a grid for adjusting asset parts against their book figures for one date, asset key and
 * adjustment key, backed by an Adjustment_Asset_Part business object. The constructor stores the
 * keys and date, passes them to that object and loads it, then sets up the grid, toolbar and
 * per-column edit rules. BindGrid lays out the columns using the system decimal settings. Users
 * may edit only the actual figures, status, notes and frequency, and edits to actual quantity or
 * value are committed and handed back to the business object during cell validation. The get-data
 * button reloads the data and, after a Yes answer, refills it for the same keys.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.AccBusiness.Asset;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace GARRERIA.AccUI.Asset
{
    public partial class FrmAdjustment_Asset_Part : FrmDataEditList
    {
        #region Config
        /// <summary>
        /// Typed view of DataObject, assigned only in LoadData; the other members use it without a
        /// null check.
        /// </summary>
        private Adjustment_Asset_Part mAdjustment_Asset_Part;

        #endregion

        #region Business Processing

        public FrmAdjustment_Asset_Part(GARRERIAMain ftsmain,DateTime date,Guid pr_key_fa,Guid pr_key_adj)
            : base(ftsmain)
        {
            InitializeComponent();
            mPr_Key_FA = pr_key_fa; 
            mPr_Key_Adj = pr_key_adj;
            mDate = date;
            // mAdjustment_Asset_Part is assigned only in LoadData, so LoadData must already have
            // run by this point; the three fields are set first because they are what SetParameter
            // receives.
            mAdjustment_Asset_Part.SetParameter(mDate,mPr_Key_FA, mPr_Key_Adj);
            mAdjustment_Asset_Part.LoadData();
            base.ConfigGrid();
            base.LoadLayout();
            //Config Toolbar
            ToolBar.EditVisible = BarItemVisibility.Never;
            // Print is the only command forced visible; edit, new, copy, refresh, close and filter
            // are hidden.
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.RefreshVisible = BarItemVisibility.Never;
            ToolBar.CloseVisible = BarItemVisibility.Never;
            ToolBar.FilterVisible = BarItemVisibility.Never;
            ToolBar.PrintVisible = BarItemVisibility.Always;
            //Config Grid
            grid.ShowFilterRow();
            // Runs after the grid is configured and the filter row is shown, so every column in
            // ViewGrid gets its edit rule.
            ConfigGridColumn();
        }
        private Guid mPr_Key_FA;
        private Guid mPr_Key_Adj;
        private DateTime mDate;

        public override void LoadData()
        {
            DataObject = new Adjustment_Asset_Part(GARRERIAMain);
            mAdjustment_Asset_Part = (Adjustment_Asset_Part)DataObject;
        }


        public override void BindGrid()
        {
            // Quantity columns below use DECIMAL_QTY places and money columns use DECIMAL_AMOUNT;
            // both casts require these system variables to hold ints.
            int decimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalAmt = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"),false);
            grid.SetDateColumn(DataObject.GetFieldInfo("ADJUSTMENT_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_NO"),true);
            grid.SetIDTextColumn(DataObject.GetFieldInfo("ASSET_ID"));
            grid.SetIDTextColumn(DataObject.GetFieldInfo("ASSET_PART_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"),false);
            grid.SetIDTextColumn(DataObject.GetFieldInfo("FA_STATUS_ID"));
            grid.SetIDTextColumn(DataObject.GetFieldInfo("FA_STATUS_ASSET_ID"));
            grid.SetDateColumn(DataObject.GetFieldInfo("USE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("LIQUID_DATE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BOOK_QUANTITY"),decimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BOOK_VALUE_ORIG"),decimalAmt);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ACTUAL_QUANTITY"),decimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ACTUAL_VALUE"),decimalAmt);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DIFF_QUANTITY"),decimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DIFF_VALUE"),decimalAmt);
            // The status combo takes its list from the DM_FA_STATUS_ASSET table in the same
            // DataSet, stores FA_STATUS_ASSET_ID and shows only the name; the frequency combo
            // below works the same way with DM_FA_FREQUENCY.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ADJUSTMENT_STATUS_ID"),DataObject.DataSet.Tables["DM_FA_STATUS_ASSET"],
                "FA_STATUS_ASSET_NAME", "FA_STATUS_ASSET_ID",ComboComType.NameOnly,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE1"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE2"),false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("FA_FREQUENCY_ID"), DataObject.DataSet.Tables["DM_FA_FREQUENCY"], "FA_FREQUENCY_NAME", "FA_FREQUENCY_ID",ComboComType.NameOnly,false);
            grid.BindData();
            // Recalculates the footer summaries now that data is bound.
            grid.ViewGrid.UpdateSummary();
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
            string currentColumnName = grid.CurrentColumnName.ToUpper();
            string currentValue = grid.CurrentCellValue.ToString();
            // Whatever cell has focus, the footer is set to an empty string.
            grid.SetTextFooter(string.Empty);
        }
        #endregion
        #region Function
      
        public  void ConfigGridColumn()
        {
            base.ConfigGridOther();
            foreach (GridColumn dc in grid.ViewGrid.Columns)
            {
                GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "GRID", dc.FieldName);
                // Only the actual quantity and value, adjustment status, both notes and frequency
                // stay editable; the book, difference, date and key columns are locked.
                if (Functions.InListAbsolute(dc.FieldName.ToUpper(), "ACTUAL_QUANTITY,ACTUAL_VALUE, ADJUSTMENT_STATUS_ID, NOTE1, NOTE2, FA_FREQUENCY_ID"))
                {
                    dc.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    dc.OptionsColumn.AllowEdit = false;
                }
            }
        }
        #endregion
        private void cmdGetData_Click(object sender, EventArgs e)
        {
            try
            {
                // Returning on NoNotSave leaves unsaved edits in place; otherwise the data is
                // reloaded before the user is asked whether to replace it.
                if (CheckChanged() == ChangedStatus.NoNotSave) return;
                mAdjustment_Asset_Part.LoadData();
                // Only a Yes answer refills the data, after SetParameter is reapplied with the
                // stored keys; No and Cancel keep the freshly reloaded rows.
                if (GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.MsgManager.Localize("MSG_DELETE_CURRENT_DATA")) == DialogResult.Yes)
                {
                    mAdjustment_Asset_Part.SetParameter(mDate, mPr_Key_FA, mPr_Key_Adj);
                    mAdjustment_Asset_Part.FillData();
                }
                // The indicator width follows the row count so that row numbers fit.
                grid.SetIndicatorWidth(DataObject.DataTable.Rows.Count);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit Editor = null;
                Editor = gridview.ActiveEditor;
                bool checkheader = false;
                try
                {
                    // Tag must hold a bool; if the editor is null or Tag holds anything else, the
                    // cast throws, checkheader stays false and the block below is skipped.
                    checkheader = (bool)Editor.Tag;
                }
                catch (Exception) { }
                // Only plain text editors whose Tag is true, on a focused column and a data row,
                // are handled; negative handles belong to group or new-item rows, and lookup
                // editors are passed over.
                if ((!(gridview.ActiveEditor is LookUpEdit)) && gridview.ActiveEditor is TextEdit
                    && Editor != null && Editor.Tag != null && checkheader && gridview.FocusedColumn != null
                    && gridview.FocusedRowHandle >= 0)
                {

                    //Nếu là Giá trị
                    GridColumn clickedColumn = gridview.FocusedColumn;
                    int currentRow = gridview.FocusedRowHandle;
                    // The value is written and EndEdit is called during validation, so the DataRow
                    // already holds the new number when DataChanged receives it.
                    grid.SetValue(currentRow, clickedColumn.FieldName, e.Value);
                    mAdjustment_Asset_Part.EndEdit();
                    string fieldname = clickedColumn.FieldName.ToUpper();
                    // Only changes to actual quantity or value are passed to DataChanged; notes
                    // and other text fields are just committed.
                    if (fieldname == "ACTUAL_QUANTITY" || fieldname == "ACTUAL_VALUE")
                    {
                        mAdjustment_Asset_Part.DataChanged(grid.ViewGrid.GetDataRow(currentRow));
                    }
                }
            }
            catch (GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }  


    }
}
