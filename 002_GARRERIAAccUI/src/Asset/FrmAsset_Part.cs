/*
 * Shows the parts of one asset in a grid and opens a location form for a chosen part. The
 * parameterised constructor sets the key on the Asset_Part that LoadData assigns to DataObject,
 * loads it, configures the grid and then applies the saved layout. BindGrid lays out the columns,
 * with names taken from lookup tables in the same DataSet, and wires the two button columns to
 * grid_ButtonClick. That handler opens FrmAsset_Part_Location either to add a location or with its
 * flag set for status.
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
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.ViewInfo;
using GARRERIA.AccUI.Systems;
using GARRERIA.AccBusiness.Asset;

namespace GARRERIA.AccUI.Asset
{
    public partial class FrmAsset_Part : GARRERIA.Base.Forms.FrmDataEditList
    {
        private Guid mPr_key = Guid.Empty;
        private DataSet mDataSet = null;

        /// <summary>
        /// Set from the constructor's editmode argument; it keeps its default of true when the
        /// parameterless constructor is used.
        /// </summary>
        bool mEditMode = true;

        #region "Contructors & LoadData"

        /// <summary>
        /// Builds only the designer components; no data object key is set, nothing is loaded and
        /// the grid is not configured.
        /// </summary>
        public FrmAsset_Part()
        {
            InitializeComponent();
        }
        public FrmAsset_Part(GARRERIAMain ftsmain, Guid pr_key, bool editmode)
            : base(ftsmain, true)
        {
            mEditMode = editmode;
            InitializeComponent();

            // The order matters: key set, rows loaded, grid built from the loaded DataSet, then
            // the stored layout applied over the configured columns.
            ShowTextFooter = false;
            ((Asset_Part)DataObject).Set(pr_key);
            ((Asset_Part)DataObject).LoadData();
            ConfigGrid();
            LoadLayout();
            // Editing and copying are switched off once setup is done, so rows in this list cannot
            // be changed or copied in place.
            AllowEdit = false;
            AllowCopy = false;
        }

        public override void LoadData()
        {
            // Assigns a new Asset_Part bound to the main application object without reading rows;
            // the constructor calls Set and LoadData on it afterwards.
            DataObject = new Asset_Part(GARRERIAMain);
        }

        #endregion

        #region "BindGrid"
        public override void BindGrid()
        {
            // Decimal places come from system variables and are cast to int, so each must be
            // stored as an int; quantity uses DECIMAL_QTY and both value columns use
            // DECIMAL_AMOUNT.
            int mDecimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int mDecimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int mDecimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int mDecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int mDecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int mDecimalExchangeRate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            // The grid is created from the data object's table before any column is set up, and
            // BindData runs only after every column is configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("FR_KEY"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_PART_ID"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("ASSET_PART_NAME"), false);
            // Combo columns store the ID but show the name only, read from a table that must exist
            // in the data object's DataSet, e.g. DEPARTMENT_ID shows DEPARTMENT_NAME from
            // DM_DEPARTMENT.
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"),
                DataObject.DataSet.Tables["DM_DEPARTMENT"], "DEPARTMENT_NAME", "DEPARTMENT_ID", ComboComType.NameOnly, false);
            Grid.SetDateColumn(DataObject.GetFieldInfo("USE_DATE"));
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("FA_STATUS_ID"),
                DataObject.DataSet.Tables["DM_FA_STATUS"], "FA_STATUS_NAME", "FA_STATUS_ID", ComboComType.NameOnly, false);
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("FA_STATUS_ASSET_ID"),
                DataObject.DataSet.Tables["DM_FA_STATUS_ASSET"], "FA_STATUS_ASSET_NAME", "FA_STATUS_ASSET_ID", ComboComType.NameOnly, false);
            Grid.SetDateColumn(DataObject.GetFieldInfo("LIQUID_DATE"));
            Grid.SetNumberColumn(DataObject.GetFieldInfo("VALUE_ORIG"), mDecimalAmount);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("VALUE_ORIG_EXTRA"), mDecimalAmount);
            Grid.SetTextColumn(DataObject.GetFieldInfo("UNIT"), false);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), mDecimalQty);

            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("FA_FREQUENCY_ID"),
                DataObject.DataSet.Tables["DM_FA_FREQUENCY"], "FA_FREQUENCY_NAME", "FA_FREQUENCY_ID", ComboComType.NameOnly, false);
            // Both columns get a "..." button, and a click reaches grid_ButtonClick, which tells
            // them apart by field name.
            Grid.SetButton(DataObject.GetFieldInfo("PART_LOCATION"), "...");
            Grid.SetButton(DataObject.GetFieldInfo("LOCATION_STATUS"), "...");
            Grid.BindData();
            Grid.ButtonClick += new ButtonClickEventHandler(grid_ButtonClick);
        }

        /// <summary>
        /// Acts only on the focused row; negative row handles are skipped. Any exception, such as a
        /// failed Guid cast when PR_KEY is null, is passed to the application's exception manager
        /// instead of escaping the event.
        /// </summary>
        private void grid_ButtonClick(object sender, ButtonClickEventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow mRow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    if(e.Col.FieldName == "PART_LOCATION" && mRow != null)
                    {
                        // Opens the location form for this part's PR_KEY and department with the
                        // flag false, and starts a new record before showing it.
                        FrmAsset_Part_Location frm = new FrmAsset_Part_Location(GARRERIAMain, (Guid)mRow["PR_KEY"],
                            mRow["DEPARTMENT_ID"].ToString(), false);
                        frm.NewRecord();
                        // ShowDialog blocks until the form closes, and the parts are then reloaded
                        // by the row's FR_KEY so the grid reflects any change made there.
                        frm.ShowDialog();
                        ((Asset_Part)DataObject).LoadDataByFrkey(mRow["FR_KEY"]);
                    }

                    if(e.Col.FieldName == "LOCATION_STATUS" && mRow != null)
                    {
                        // Opens the same form with the flag true, but without NewRecord and
                        // without reloading the parts afterwards.
                        FrmAsset_Part_Location frm = new FrmAsset_Part_Location(GARRERIAMain, (Guid)mRow["PR_KEY"],
                            mRow["DEPARTMENT_ID"].ToString(), true);
                        frm.ShowDialog();
                    }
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
        #endregion
    }
}
