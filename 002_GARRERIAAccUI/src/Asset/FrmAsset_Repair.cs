/*
 * Lists the repairs of one asset in a grid and resolves codes entered in four columns to their
 * dictionary names. The constructor sets the key on the Asset_Repair that LoadData assigns, loads
 * it, configures the grid and applies the saved layout, then turns off editing and copying.
 * BindGrid marks those code columns as lookup text columns. GridTextBoxLookup serves their lookup
 * lists. GridValidatingCell commits a typed value and resolves it against the same dictionary and
 * filter, or hands quantity and unit price changes to Asset_Repair. The two type getters map
 * dictionary table names to the forms used for them.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Web.Services.Protocols;
using System.Net.Http;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.ViewInfo;
using GARRERIA.AccUI.Systems;
using GARRERIA.AccBusiness.Asset;

namespace GARRERIA.AccUI.Asset
{
    public partial class FrmAsset_Repair : GARRERIA.Base.Forms.FrmDataEditList
    {
        private Guid mPr_key = Guid.Empty;
        private DataSet mDataSet = null;

        /// <summary>
        /// Taken from the constructor's editmode argument; it stays true when the parameterless
        /// constructor is used.
        /// </summary>
        bool mEditMode = true;

        #region "Contructors & LoadData"

        /// <summary>
        /// Builds only the designer components; no key is set and no data is loaded.
        /// </summary>
        public FrmAsset_Repair()
        {
            InitializeComponent();
        }
        public FrmAsset_Repair(GARRERIAMain ftsmain, Guid pr_key, bool editmode)
            : base(ftsmain, true)
        {
            mEditMode = editmode;
            InitializeComponent();

            // Key set, rows loaded, grid configured from the loaded DataSet, then the stored
            // layout applied; the casts rely on DataObject already being an Asset_Repair.
            ShowTextFooter = false;
            ((Asset_Repair)DataObject).Set(pr_key);
            ((Asset_Repair)DataObject).LoadData();
            ConfigGrid();
            LoadLayout();

            // Editing and copying are disabled only after setup, so rows in this list cannot be
            // changed or copied in place.
            AllowEdit = false;
            AllowCopy = false;
        }

        public override void LoadData()
        {
            // Creates the Asset_Repair without reading rows; the constructor sets its key and
            // loads it afterwards.
            DataObject = new Asset_Repair(GARRERIAMain);
        }

        #endregion

        #region "BindGrid"
        public override void BindGrid()
        {
            // Quantity uses DECIMAL_QTY, UNIT_PRICE and AMOUNT use DECIMAL_AMOUNT, and the _ORIG
            // price and amount columns use DECIMAL_AMOUNT_ORIG; each variable must be stored as an
            // int for the casts.
            int mDecimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int mDecimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int mDecimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int mDecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int mDecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int mDecimalExchangeRate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("FR_KEY"), false);
            // Lookup text columns accept a typed code or a lookup list, and each sits beside a
            // plain name column that the lookup fills in.
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("FA_REPAIR_ID"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("FA_REPAIR_NAME"), false);
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("ASSET_PART_ID"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_PART_NAME"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("COMMENT"), false);
            Grid.SetDateColumn(DataObject.GetFieldInfo("REPAIR_DATE"));
            Grid.SetDateColumn(DataObject.GetFieldInfo("START_DATE"));
            Grid.SetDateColumn(DataObject.GetFieldInfo("END_DATE"));
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("FA_SOLUTION_ID"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("FA_SOLUTION_NAME"), false);
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("CONTRACTORS_ID"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACTORS_NAME"), false);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), mDecimalQty);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), mDecimalAmount);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_ORIG"), mDecimalAmountOrig);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), mDecimalAmount);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), mDecimalAmountOrig);
            Grid.SetTextColumn(DataObject.GetFieldInfo("UNIT"), false);
            Grid.BindData();
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Field names are upper-cased before matching, and columns not listed here get no
                // lookup.
                switch (ncol.FieldName.ToUpper())
                {
                    case "FA_REPAIR_ID":
                        // The arrays pair up by position, grid column first and dictionary column
                        // second; the filter 1=1 lets every dictionary row through.
                        ProcessLookupColumn(gr, textbox, "DM_FA_REPAIR", "1=1", nrow, ncol, new string[] { "FA_REPAIR_NAME" },
                            new string[] { "FA_REPAIR_NAME" });
                        break;
                    case "FA_SOLUTION_ID":
                        ProcessLookupColumn(gr, textbox, "DM_FA_REPAIR_SOLUTION", "1=1",
                            nrow, ncol, new string[] { "FA_SOLUTION_NAME" }, new string[] { "FA_SOLUTION_NAME" });
                        break;
                    case "CONTRACTORS_ID":
                         // Contractors use the overload that also takes a column list, and
                         // CONTRACTORS_NAME is filled from PR_DETAIL_NAME.
                         ProcessLookupColumn(gr, textbox, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1",
                            nrow, ncol, new string[] { "CONTRACTORS_NAME" }, new string[] { "PR_DETAIL_NAME" });
                        break;
                    case "ASSET_PART_ID":
                        // Only parts whose FR_KEY equals the data object's FR_KEY are offered.
                        // Single quotes are doubled inside the SQL literal, so O'B becomes 'O''B'.
                        // Both ID and name are copied back.
                        ProcessLookupColumn(gr, textbox, "DM_ASSET_PART", "FR_KEY = '" + DataObject.GetValue("FR_KEY").ToString().Replace("'", "''") + "'", nrow, ncol, 
                            new string[] { "ASSET_PART_ID", "ASSET_PART_NAME"}, new string[] { "ASSET_PART_ID", "ASSET_PART_NAME" });
                        break;
                }
            }
            catch (GARRERIAException ex)
            {
                // Lookup failures go to the exception manager, so the grid event does not throw.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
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
                // The editor's Tag serves as a flag. A Tag that is not a bool, null included,
                // throws on the cast and is swallowed, which leaves mIsValue false so nothing
                // below runs.
                BaseEdit mEditor = gridview.ActiveEditor;
                bool mIsValue = false;
                try
                {
                    mIsValue = (bool)mEditor.Tag;
                }
                catch (Exception)
                {

                }
                // Runs only for plain text editors that are not LookUpEdit, whose Tag is true,
                // with a focused column and a real row handle.
                if ((!(gridview.ActiveEditor is LookUpEdit) && (gridview.ActiveEditor is TextEdit))
                    && (mEditor != null && mEditor.Tag != null) && mIsValue && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn mCol = gridview.FocusedColumn;
                    int mRowhandle = gridview.FocusedRowHandle;

                    // The value is written to the row, and the binding and the data object end
                    // their edits, so the steps below read the new value rather than the old one.
                    Grid.SetValue(mRowhandle, mCol.FieldName, e.Value);
                    BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                    DataObject.EndEdit();

                    switch (mCol.FieldName.ToUpper())
                    {
                        case "FA_REPAIR_ID":
                            // As in the lookup path, FA_REPAIR_NAME is refilled when the code is typed.
                            ProcessGridColumn(Grid, mEditor, "DM_FA_REPAIR", "1=1", mRowhandle,
                                mCol, new string[] { "FA_REPAIR_NAME" }, new string[] { "FA_REPAIR_NAME" });
                            e.Value = mEditor.EditValue;
                            break;
                        case "FA_SOLUTION_ID":
                            // Solution codes are checked against DM_FA_REPAIR_SOLUTION with the
                            // same pairing as in GridTextBoxLookup.
                            ProcessGridColumn(Grid, mEditor, "DM_FA_REPAIR_SOLUTION", "1=1", mRowhandle,
                                mCol, new string[] { "FA_SOLUTION_NAME" }, new string[] { "FA_SOLUTION_NAME" });
                            e.Value = mEditor.EditValue;
                            break;
                        case "CONTRACTORS_ID":
                            // Contractor codes are resolved through the overload with a column
                            // list, matching the lookup path.
                            ProcessGridColumn(Grid, mEditor, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", mRowhandle,
                                mCol, new string[] { "CONTRACTORS_NAME" }, new string[] { "PR_DETAIL_NAME" });
                            e.Value = mEditor.EditValue;
                            break;
                        // Here too e.Value is replaced, so the cell keeps the resolved code.
                        case "ASSET_PART_ID":
                            // Uses the same FR_KEY filter and quote doubling as the lookup, so a
                            // typed part must belong to the data object's FR_KEY.
                            ProcessGridColumn(Grid, mEditor, "DM_ASSET_PART", "FR_KEY = '" + DataObject.GetValue("FR_KEY").ToString().Replace("'", "''") + "'", mRowhandle,
                                mCol, new string[] { "ASSET_PART_ID", "ASSET_PART_NAME" }, new string[] { "ASSET_PART_ID", "ASSET_PART_NAME" });
                            e.Value = mEditor.EditValue;
                            break;
                        // Quantity and unit price have no dictionary; the committed row goes to
                        // Asset_Repair.ColumnValueChanged, which therefore sees the new value.
                        case "QUANTITY":
                           ((Asset_Repair)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(mRowhandle));
                               break;
                        case "UNIT_PRICE":
                            ((Asset_Repair)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(mRowhandle));
                            break;
                    }

                }
            }
            catch (GARRERIAException ex)
            {
                // Validation errors are reported through the exception manager rather than failing
                // the edit with an exception.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Function nap Detail Header

        /// <summary>
        /// Resolves the list form type for a dictionary table name through
        /// GetTypeDicAcc.GetTypeList.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type for a dictionary table name through
        /// GetTypeDicAcc.GetTypeEditDetail.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        #endregion
    }
}
