/*
 * Connects an asset transaction screen to its business manager by overriding the hooks of the
 * layout base form. LoadData creates the manager, and nearly every other member depends on the
 * typed reference it stores, so it has to run before them. LoadLayout and SetControls set up the
 * header controls: they bind pickers and combos to the manager's DataSet and set read-only and
 * visibility flags from numbered constants. Grid hooks undo blank rows, show lookup text in the
 * footer for certain columns and reorder or hide columns. The event handlers send any exception to
 * the main exception manager so that none escapes the event.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASSET_V2;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public partial class FrmHr_Inv_Asset : FrmBase2_Layout
    {

        #region method

        /// <summary>
        /// Calls straight through to the base insert, so new detail rows follow whatever the base
        /// form does.
        /// </summary>
        public override DataRow InsertDetail()
        {
            return base.InsertDetail();
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        public override void LoadData()
        {
            // The manager is built for the current TranId. ObjectManager is the base form's
            // general handle, and the cast on the next line gives the typed reference that
            // LoadFormFind, SetControls, SetTextFooter, LoadDm and the handlers use. If this has
            // not run, that reference is null.
            ObjectManager = new Hr_Inv_Asset_Manager(GARRERIAMain, TranId);
            mHr_Inv_Asset_Manager = (Hr_Inv_Asset_Manager)ObjectManager;
        }

        public override void LoadFormFind()
        {
            // The listing form is built once and reused, so its constructor arguments are taken
            // from the manager only on the first call.
            if (FormFind == null)
            {
                FormFind = new FrmHr_Inv_Asset_Listing(GARRERIAMain, mHr_Inv_Asset_Manager, mHr_Inv_Asset_Manager.GetTranClass(), mHr_Inv_Asset_Manager.TranId, IntConstants.Get(453220) != 0);
            }

            var qqq = FormFind.ShowDialog();
            // Only a confirmed choice loads a record by its key. Cancelling the dialog leaves the
            // current record untouched.
            if (FormFind.Ok)
            {
                mHr_Inv_Asset_Manager.LoadRecordWithPrkey(FormFind.RetValue);
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            bool usingForeignCurrency = GARRERIAMain.UseForeignCurrency;

            // Both branches set the same six controls but read different constant slots. This lets
            // the transaction whose TranId matches the table string lock fields separately from
            // every other transaction.
            if (TranId == StringTable.Get(158855))
            {
                comboCurrency.ComboBox.Properties.ReadOnly = IntConstants.Get(453224) != 0;
                nameIdCombo.txtID.Properties.ReadOnly = IntConstants.Get(453228) != 0;
                nameIdAsset.txtID.Properties.ReadOnly = IntConstants.Get(453232) != 0;
                actionButton.Visible = IntConstants.Get(453236) != 0;
                comboLocation.ComboBox.Properties.ReadOnly = IntConstants.Get(453240) != 0;
                nameIdSupplier.txtID.Properties.ReadOnly = IntConstants.Get(453244) != 0;
            }
            else
            {
                comboLocation.ComboBox.Properties.ReadOnly = IntConstants.Get(453248) != 0;
                nameIdSupplier.txtID.Properties.ReadOnly = IntConstants.Get(453252) != 0;
                actionButton.Visible = IntConstants.Get(453256) != 0;
                comboCurrency.ComboBox.Properties.ReadOnly = IntConstants.Get(453260) != 0;
                nameIdCombo.txtID.Properties.ReadOnly = IntConstants.Get(453264) != 0;
                nameIdAsset.txtID.Properties.ReadOnly = IntConstants.Get(453268) != 0;
            }
        }

        public override DataRow NewDetail()
        {
            return base.NewDetail();
        }

        public override void NewRecord()
        {
            base.NewRecord();
            // The focus is set after base.NewRecord has prepared the blank record, so the cursor
            // lands on the new entry.
            firstTextBox.Focus();
        }

        public override void PrintRecord()
        {
            // When printing is disabled on the toolbar, the call returns silently with no dialog.
            if (ToolBar.PrintEnable)
            {
                mFrmTranPrint.ShowDialog();
            }

        }

        protected override void RemoveRow(int prerowhandle)
        {
            // prerowhandle is the grid handle of the row that was focused before. An invalid
            // handle gives null, and then nothing happens.
            DataRow previousRow = Grid.ViewGrid.GetDataRow(prerowhandle);
            if (previousRow != null)
            {
                if ((int)previousRow.RowState == IntConstants.Get(453272))
                {
                    // A DBNull or all-space value turns into an empty string here. For example, "
                    // " trims to length 0, so the row is treated as blank and its changes are
                    // rolled back. For a row in the Added state, DataRow.RejectChanges removes the
                    // row from the table.
                    if (previousRow[StringTable.Get(307945)].ToString().Trim().Length == 0)
                    {
                        // BeginInit and EndInit stop the grid from redrawing while the row is
                        // rolled back. Focus then goes back to the grid.
                        Grid.BeginInit();
                        previousRow.RejectChanges();
                        Grid.EndInit();
                        Grid.Focus();
                    }
                }
            }
        }

        public override void SetControls()
        {
            // The three name/id pickers share one DataSet key. Each combo gets a table name, two
            // column keys and a ComboComType taken from a constant. comboLocation and
            // comboCurrency receive the same string arguments and differ only in their constant
            // slots.
            nameIdAsset.Set(GARRERIAMain, ObjectManager.DataSet, StringTable.Get(8084), IntConstants.Get(453276) != 0);
            nameIdCombo.Set(GARRERIAMain, ObjectManager.DataSet, StringTable.Get(8084), IntConstants.Get(453280) != 0);
            nameIdSupplier.Set(GARRERIAMain, ObjectManager.DataSet, StringTable.Get(8084), IntConstants.Get(453284) != 0);
            comboCategory.Set(GARRERIAMain, StringTable.Get(154069), ObjectManager.DataSet, StringTable.Get(1213069), StringTable.Get(1213100), (ComboComType)IntConstants.Get(453288), IntConstants.Get(453292) != 0);
            comboLocation.Set(GARRERIAMain, StringTable.Get(1215810), ObjectManager.DataSet, StringTable.Get(1215864), StringTable.Get(1215835), (ComboComType)IntConstants.Get(453296), IntConstants.Get(453300) != 0);
            comboCurrency.Set(GARRERIAMain, StringTable.Get(1215810), ObjectManager.DataSet, StringTable.Get(1215864), StringTable.Get(1215835), (ComboComType)IntConstants.Get(453304), IntConstants.Get(453308) != 0);
            textAssetName.SetCase(IntConstants.Get(453312) != 0);

            // The config value is unboxed to bool without a check, so it must be stored as a
            // boolean.
            if ((bool)mHr_Inv_Asset_Manager.GetConfigValue(StringTable.Get(1235686)))
            {
                firstTextBox.Enabled = IntConstants.Get(453316) != 0;
            }
        }

        public override void SetTextFooter()
        {
            // Only the column name is converted to upper case before it is compared with the table
            // strings.
            string currentColumnName = Grid.CurrentColumnName.ToUpper();
            string cellValue = Grid.CurrentCellValue.ToString();
            // Each branch pairs a grid column with a lookup table loaded through GetDm.
            // TableManager.GetRowValue finds the entry that matches the cell's text and returns
            // what goes in the footer. The fourth branch uses the same table and column keys as
            // the location and currency combos.
            if (currentColumnName == StringTable.Get(1235380))
            {
                Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mHr_Inv_Asset_Manager.GetDm(StringTable.Get(1235561)), StringTable.Get(1235561), cellValue));
            }
            else if (currentColumnName == StringTable.Get(1235401))
            {
                Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mHr_Inv_Asset_Manager.GetDm(StringTable.Get(1235582)), StringTable.Get(1235582), cellValue));
            }
            else if (currentColumnName == StringTable.Get(1235459))
            {
                Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mHr_Inv_Asset_Manager.GetDm(StringTable.Get(1235611)), StringTable.Get(1235611), cellValue));
            }
            else if (currentColumnName == StringTable.Get(1215864))
            {
                Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mHr_Inv_Asset_Manager.GetDm(StringTable.Get(1215810)), StringTable.Get(1215810), cellValue));
            }
            else if (currentColumnName == StringTable.Get(22259))
            {
                Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mHr_Inv_Asset_Manager.GetDm(StringTable.Get(22244)), StringTable.Get(22244), cellValue));
            }
            else
            {
                // Any other column clears the footer so that text from the previous column does
                // not stay. Refresh then redraws the grid.
                Grid.SetTextFooter(string.Empty);
            }
            Grid.Refresh();
        }

        protected override void ShowCalculationForm()
        {
            // Opens a modal editor for the calculation settings of this TranId.
            new FrmSys_Tran_Calculation_EditList(GARRERIAMain, TranId, IntConstants.Get(453320) != 0).ShowDialog();
        }

        protected override void ShowConfigForm()
        {
            // Opens a modal editor for the configuration settings of this TranId.
            new FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, IntConstants.Get(453324) != 0).ShowDialog();
        }

        private void SetColumnVisibility(bool visibleLocked)
        {
            // When locked, the first check runs only while that column's VisibleIndex is below the
            // constant. In that case each of nine columns takes the position currently held by a
            // partner column. Each assignment reads positions after the earlier moves, so changing
            // the order of these lines changes the final layout. When not locked, the same nine
            // columns are shown or hidden from their own constant slots.
            if (visibleLocked)
            {
                if (Grid.ViewGrid.Columns[StringTable.Get(1234848)].VisibleIndex < IntConstants.Get(453328))
                {
                    Grid.ViewGrid.Columns[StringTable.Get(24379)].VisibleIndex = Grid.ViewGrid.Columns[StringTable.Get(23130)].VisibleIndex;
                    Grid.ViewGrid.Columns[StringTable.Get(1234848)].VisibleIndex = Grid.ViewGrid.Columns[StringTable.Get(284414)].VisibleIndex;
                    Grid.ViewGrid.Columns[StringTable.Get(1235026)].VisibleIndex = Grid.ViewGrid.Columns[StringTable.Get(1234997)].VisibleIndex;
                    Grid.ViewGrid.Columns[StringTable.Get(1234871)].VisibleIndex = Grid.ViewGrid.Columns[StringTable.Get(1234916)].VisibleIndex;
                    Grid.ViewGrid.Columns[StringTable.Get(1235711)].VisibleIndex = Grid.ViewGrid.Columns[StringTable.Get(646011)].VisibleIndex;
                    Grid.ViewGrid.Columns[StringTable.Get(1235752)].VisibleIndex = Grid.ViewGrid.Columns[StringTable.Get(1235791)].VisibleIndex;
                    Grid.ViewGrid.Columns[StringTable.Get(1235820)].VisibleIndex = Grid.ViewGrid.Columns[StringTable.Get(1235869)].VisibleIndex;
                    Grid.ViewGrid.Columns[StringTable.Get(1235065)].VisibleIndex = Grid.ViewGrid.Columns[StringTable.Get(299472)].VisibleIndex;
                    Grid.ViewGrid.Columns[StringTable.Get(1235908)].VisibleIndex = Grid.ViewGrid.Columns[StringTable.Get(1235937)].VisibleIndex;
                    return;
                }
            }
            else
            {
                Grid.ViewGrid.Columns[StringTable.Get(24379)].Visible = IntConstants.Get(453332) != 0;
                Grid.ViewGrid.Columns[StringTable.Get(1234848)].Visible = IntConstants.Get(453336) != 0;
                Grid.ViewGrid.Columns[StringTable.Get(1235026)].Visible = IntConstants.Get(453340) != 0;
                Grid.ViewGrid.Columns[StringTable.Get(1234871)].Visible = IntConstants.Get(453344) != 0;
                Grid.ViewGrid.Columns[StringTable.Get(1235711)].Visible = IntConstants.Get(453348) != 0;
                Grid.ViewGrid.Columns[StringTable.Get(1235752)].Visible = IntConstants.Get(453352) != 0;
                Grid.ViewGrid.Columns[StringTable.Get(1235820)].Visible = IntConstants.Get(453356) != 0;
                Grid.ViewGrid.Columns[StringTable.Get(1235065)].Visible = IntConstants.Get(453360) != 0;
                Grid.ViewGrid.Columns[StringTable.Get(1235908)].Visible = IntConstants.Get(453364) != 0;
            }
        }

        /// <summary>
        /// Left empty, so the base bottom-panel update never runs for this form.
        /// </summary>
        public override void UpdateBottom()
        {
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The base info is refreshed first, then each name/id picker updates its own display.
            nameIdSupplier.UpdateInfo();
            nameIdCombo.UpdateInfo();
            nameIdAsset.UpdateInfo();
        }

        public override void LoadDm(string tablename)
        {
            // Lookup tables are loaded by the manager, not by the base implementation.
            mHr_Inv_Asset_Manager.LoadDm(tablename);
        }

        public override void DeleteRecord()
        {
            base.DeleteRecord();
        }

        public override void EditRecord()
        {
            base.EditRecord();
        }

        public override void UpdateRecord()
        {
            string modeText = Mode.ToString();
            // The flag is set only after base.UpdateRecord returns. If the base update throws, Ok
            // keeps its previous value.
            base.UpdateRecord();
            isInitialized = IntConstants.Get(453368) != 0;
        }

        #endregion

        #region prop
        /// <summary>
        /// Reports isInitialized, which this code assigns only in UpdateRecord. A caller can
        /// therefore read it after the form closes to see whether an update finished.
        /// </summary>
        public bool Ok => isInitialized;

        /// <summary>
        /// Left empty, so the base ledger release does not run here.
        /// </summary>
        public override void ReleaseFormLedger()
        {
        }

        /// <summary>
        /// Left empty, so pressing F4 does nothing on this form.
        /// </summary>
        protected override void ProcessF4Key()
        {
        }
        #endregion

        #region Event
        private void CheckAssetValue(object sender, EventArgs e)
        {
            try
            {
                // Each step in the chain must pass before the next runs: the mode check, a valid
                // current row, then a non-empty value in the checked column.
                if ((int)Mode != IntConstants.Get(453372))
                {
                    if (mHr_Inv_Asset_Manager.Hr_Inv_Asset.IsValidRow(IntConstants.Get(453376)))
                    {
                        if (mHr_Inv_Asset_Manager.Hr_Inv_Asset.GetValue(StringTable.Get(4761)).ToString() != string.Empty)
                        {
                            bool enabled = mHr_Inv_Asset_Manager.GetConfigValue(StringTable.Get(1235956)).ToString() != string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void CheckRowValidity(object sender, EventArgs e)
        {
            try
            {
                // The int value of CheckChanged() is compared with a constant. Only when they
                // differ is the current row's validity checked.
                if ((int)CheckChanged() != IntConstants.Get(453380))
                {
                    bool connected = mHr_Inv_Asset_Manager.Hr_Inv_Asset.IsValidRow(IntConstants.Get(453384));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void WarnIfNoRows(object sender, EventArgs e)
        {
            try
            {
                // DataTable.Rows also counts rows marked Deleted until AcceptChanges is called.
                // The error message appears when the count is at or below the constant.
                if (mHr_Inv_Asset_Manager.Hr_Inv_Asset.DataTable.Rows.Count <= IntConstants.Get(453388))
                {
                    GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(1235987));
                    return;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Handler with no body. Closing the form does no extra work here.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion
    }
}
