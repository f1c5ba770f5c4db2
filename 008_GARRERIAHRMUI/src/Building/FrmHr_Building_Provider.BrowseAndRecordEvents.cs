/*
 * Drives a building provider voucher form built on FrmBase2 and DevExpress controls. It creates
 * the business manager, opens a listing dialog to pick a record, sets toolbar buttons by
 * transaction type, binds lookups and numeric editors, and checks detail deletions. The other
 * overrides read providerManager, which LoadData sets by casting ObjectManager, so they rely on
 * LoadData having run first. The browse button handlers share two helpers that show a file or
 * folder dialog and return an empty string on cancel, so each handler changes its text box only
 * when a path comes back.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using System.IO;

using GARRERIA.HRMReport.DataSet;
using GARRERIA.HRMReport;
using GARRERIA.ReportBase;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Customization.Controls;
using DevExpress.XtraEditors.Controls;
using Microsoft.Office.Interop.Excel;
using GARRERIA.Base.Systems;
using System.Data;
using DevExpress.XtraCharts;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.ShareUI.HRM;
using Resources;

namespace GARRERIA.HRMUI.Building
{
    /// <summary>
    /// Description	: 	Phiếu XD nhà cung cấp
    /// </summary>
    public partial class FrmHr_Building_Provider: FrmBase2
    {
        public override void LoadData()
        {
            // The manager is built from the main object, the current TranId and providerContext,
            // and is stored in the base class's ObjectManager.
            ObjectManager = new GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Manager(GARRERIAMain, TranId, providerContext);
            // A typed copy lets later code reach manager members such as hr_provider,
            // hr_building_equipment and AddNewDetail without casting each time.
            providerManager = (Hr_Building_Provider_Manager) this.ObjectManager;
        }
        public override void LoadFormFind()
        {
            // The listing form is created on the first call and reused after that. Its last
            // argument shows deleted records only when ShowDeleteRecord is exactly 1.
            if (FormFind==null)
                FormFind=new FrmHr_Building_Provider_Listing(GARRERIAMain, providerManager
                    , providerManager.GetTranClass()
                    , string.Empty
                    , providerManager.TranId
                    , ShowDeleteRecord == 1);

            System.Windows.Forms.DialogResult result = FormFind.ShowDialog();
            // Only when the listing reports Ok is RetValue loaded as the primary key. A cancelled
            // dialog leaves the current record in place.
            if (FormFind.Ok)
            {
                providerManager.LoadRecordWithPrkey((object) FormFind.RetValue);
            }
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, so the toolbar settings below override whatever it set.
            base.LoadLayout(ftsmain);
            // NEW_PRO reads the first set of flags and every other type reads the set ending in 2.
            // A button shows only when its flag is exactly 1, so ShowCopyRecord2 = 2 on a
            // non-NEW_PRO type hides Copy.
            if (this.TranId.SetEquals(GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Tran_Type.NEW_PRO))
            {
                this.toolbar.NewVisible = ShowNewRecord == 1 ? BarItemVisibility.Always : BarItemVisibility.Never;
                this.toolbar.CopyVisible = ShowCopyRecord == 1 ? BarItemVisibility.Always : BarItemVisibility.Never;
                this.toolbar.DeleteVisible = ShowDeleteRecord == 1 ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
            else
            {
                this.toolbar.NewVisible = ShowNewRecord2 == 1 ? BarItemVisibility.Always : BarItemVisibility.Never;
                this.toolbar.CopyVisible = ShowCopyRecord2 == 1 ? BarItemVisibility.Always : BarItemVisibility.Never;
                this.toolbar.DeleteVisible = ShowDeleteRecord2 == 1 ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
        }
        public override void PrintRecord()
        {
            // The print dialog opens only while the toolbar's print command is enabled.
            if (this.ToolBar.PrintEnable)
            {
                // The print form is created once, with the hr_provider object the manager holds at
                // that moment, and the same instance is shown on later prints.
                if (this.mFrmTranPrint == null)
                    this.mFrmTranPrint = new FrmHr_Building_Provider_Print(GARRERIAMain
                                    , providerManager.hr_provider
                                    , providerContext);
                System.Windows.Forms.DialogResult result = mFrmTranPrint.ShowDialog();
            }
        }

        protected override void RemoveRow(int prerowhandle)
        {
            DataRow pr = Grid.ViewGrid.GetDataRow(prerowhandle);
            if (pr != null)
            {
                // Only rows added in this session are candidates. Rows loaded from storage or
                // edited rows are never removed here.
                if (pr.RowState == DataRowState.Added)
                {
                    // The row counts as blank when the trimmed text of this column is empty, so a
                    // cell holding only spaces also qualifies.
                    if (pr[StringTable.Get(1151969)].ToString().Trim().Length == 0)
                    {
                        // RejectChanges on an Added row removes it from its table. Wrapping it in
                        // BeginInit/EndInit holds grid updates until the removal is done, and
                        // focus then returns to the grid.
                        Grid.BeginInit();
                        pr.RejectChanges();
                        Grid.EndInit();
                        Grid.Focus();
                    }
                }
            }
        }
        public override void SetControls()
        {
            // The provider lookup binds to the NUMBUILD field in grid list mode. Its last argument
            // is true only for the NEW_PRO transaction type.
            ProviderLookup.Set(this.GARRERIAMain, providerManager.DataSet,
                                GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Field.NUMBUILD, ListType.GRID, GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Tran_Type.NEW_PRO.SetEquals(TranId ));
            // The group combo gets the opposite flag, false for NEW_PRO and true for every other
            // type, so the two controls switch in opposite ways.
            comboSelector2.Set(this.GARRERIAMain, TableBase.HR_BUILDING_GROUP, providerManager.DataSet
                , null, G_HR_BUILDING_GROUP_ID, ComboComType.NameOnly, !GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Tran_Type.NEW_PRO.SetEquals(TranId));
              
            comboSelector1.Set(GARRERIATransactionStatus.GetGARRERIATransactionStatusList(this.GARRERIAMain));
            // Each numeric editor's precision comes from the application parameters under the
            // field key passed, so changing a key changes that editor's decimal places.
            AreaNumeric.SetDecimalPlace(GARRERIAMain.GARRERIAParams.GetDecimalPlace(GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Field.DECIMAL_PLACE_AREASITE));
            TaxRateNumeric.SetDecimalPlace(GARRERIAMain.GARRERIAParams.GetDecimalPlace(GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Field.DECIMAL_PLACE_AREAWORK));
            UnitPriceNumeric.SetDecimalPlace(GARRERIAMain.GARRERIAParams.GetDecimalPlace(GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Field.DECIMAL_PLACE_AREALEFT));
            RentNumeric.SetDecimalPlace(GARRERIAMain.GARRERIAParams.GetDecimalPlace(GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Field.DECIMAL_PLACE_AREASALE));
        }

        protected override void ShowCalculationForm()
        {
            // Opens without blocking the form. The confirm flag is true for any nonzero
            // ShowConfirmRecord.
            new FrmSys_Tran_Calculation_EditList(GARRERIAMain, TranId , ShowConfirmRecord != 0).Show();
        }
        protected override void ShowConfigForm()
        {
            new FrmSys_Tran_Config_EditList(GARRERIAMain,TranId, ShowConfirmRecord != 0).Show();
        }
        /// <summary>
        /// Left empty, so the options command does nothing on this form.
        /// </summary>
        protected override void ShowOptionForm()
        {
        }

        #region FrmBase Event
        private void ReservedHook()
        {
        }
        #endregion


        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }
        public override void DeleteRecord()
        {
            // Deletion goes ahead only when TranId equals Hr_Building_Tran_Type.CONTRACT. Any
            // other type raises a GARRERIAException with a localized message before the base
            // delete runs.
            if (TranId != GARRERIA.HRMBusiness.Building.Hr_Building_Tran_Type.CONTRACT)
            {
                throw new GARRERIAException(StringTable.Get(1151992));
            }
            base.DeleteRecord();
        }
        public override void EditRecord()
        {
            // After the base edit starts, the detail list keyed by DECIMAL_PLACE_QTY gets one new
            // row if it is empty, so the grid always has at least one line to edit.
            base.EditRecord();
            if (providerManager.ObjectList[GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Field.DECIMAL_PLACE_QTY].DataTable.Rows.Count == 0)
            {
                DataRow dr = providerManager.AddNewDetail(GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Field.DECIMAL_PLACE_QTY);
            }
        }
        public override void DeleteDetail()
        {
            // The base removal runs first. Rows it marked as deleted are then checked, and some
            // are restored.
            base.DeleteDetail();
            // The equipment check applies only to transaction types other than CONTRACT, and only
            // when the equipment list exists.
            if (TranId != GARRERIA.HRMBusiness.Building.Hr_Building_Tran_Type.CONTRACT)
            {
                if (providerManager.hr_building_equipment!=null) {
                foreach (DataRow dr in providerManager.hr_building_equipment.DataTable.Rows)
                {
                        // A deleted row's values can only be read through DataRowVersion.Original,
                        // which is why the comparison below asks for that version.
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            // When the original EQUIPMENT_ID differs from TranId, an info message
                            // is shown and RejectChanges brings the row back to Unchanged. The
                            // message appears once for each restored row.
                            if (dr[GARRERIA.HRMBusiness.Building.Hr_Building_Equipment_Field.EQUIPMENT_ID,
                                        DataRowVersion.Original].ToString() != TranId)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(
                                    GARRERIAMain.ResourceManager.GetLocalizedText("HRMUI.FrmHr_Building_Provider.CanCapphep",
                                    "HRMUI.FrmHr_Building_Provider.ThietBiNay"));
                                dr.RejectChanges();
                            }
                        }
                    }
                }
            }
        }
       

        private void GridFocusedRowChanging(object sender, CancelEventArgs e)
        {
            DataRow drh = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
        }
        
        #region Btn
        /// <summary>
        /// Returns the chosen Excel file's path, or an empty string on cancel. FilterIndex is
        /// 1-based, so 2 preselects the .xlsx filter.
        /// </summary>
        private string PickFilePath()
        {
            try
            {
                OpenFileDialog f = new OpenFileDialog();
                f.Filter = "Excel (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx";
                f.FilterIndex = 2;
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // FileInfo.ToString gives back the path as the dialog supplied it.
                    return new FileInfo(f.FileName).ToString();
                }
                else
                    return "";
            }
            catch (Exception exception)
            {
                // The error is shown to the user and then rethrown, so the calling handler also
                // sees the exception.
                GARRERIAMessageBox.ShowErrorMessage(exception.ToString());
                throw;
            }
        }
        /// <summary>
        /// Starts browsing at defaultPath and allows new folders. It returns the chosen folder, or
        /// an empty string on cancel. Errors are shown and rethrown like in PickFilePath.
        /// </summary>
        private string PickFolderPath(string defaultPath)
        {
            try
            {
                FolderBrowserDialog f = new FolderBrowserDialog();
                f.SelectedPath = defaultPath;
                f.Description = "Chọn thư mục ";
                f.ShowNewFolderButton = true;
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return f.SelectedPath.ToString();
                }
                else
                    return "";
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.ToString());
                throw;
            }
        }

        private void OpenBuildingDetail(object sender, EventArgs e)
        {
            // Opens the building detail dialog modally with no owning list, keyed by the value in
            // BuildingCodeText. The two flags are true when their integer constants are nonzero.
            FrmDm_Hr_Building_EditDetail frm = new FrmDm_Hr_Building_EditDetail(GARRERIAMain, (FrmDataList)null
                , IntConstants.Get(422484) != 0
                , IntConstants.Get(422488) != 0
                , BuildingCodeText.Textbox.EditValue
                , StringTable.Get(8117));
            System.Windows.Forms.DialogResult result = frm.ShowDialog();
        }
        private void OpenUnitRentalDetail(object sender, EventArgs e)
        {
            // Same pattern as the building dialog, but keyed by the ID currently held in
            // ProviderLookup.
            FrmDm_Hr_Building_Unit_Rental_EditDetail frm = new FrmDm_Hr_Building_Unit_Rental_EditDetail(GARRERIAMain, (FrmDataList)null
                , IntConstants.Get(422492) != 0
                , IntConstants.Get(422496) != 0
                , ProviderLookup.txtID.EditValue
                , StringTable.Get(8117));
            System.Windows.Forms.DialogResult result = frm.ShowDialog();
        }

        private void BrowseFolderPrimary(object sender, EventArgs e)
        {
            // The folder text box's current value becomes the dialog's starting folder.
            string path = PickFolderPath(PrimaryFolderText.Textbox.EditValue.ToString());
            // An empty result means the dialog was cancelled, and the earlier path is kept.
            if (path != string.Empty)
                PrimaryFolderText.Textbox.EditValue = path;
        }
        private void BrowseFolderSecondary(object sender, EventArgs e)
        {
            // Same pattern as the primary folder, applied to SecondaryFolderText.
            string path = PickFolderPath(SecondaryFolderText.Textbox.EditValue.ToString());
            if (path != string.Empty)
                SecondaryFolderText.Textbox.EditValue = path;
        }
        private void BrowseFilePrimary(object sender, EventArgs e)
        {
            // File pickers start with no preset path. The text box changes only when a file was
            // chosen.
            string path = PickFilePath();
            if (path != string.Empty)
                PrimaryFileText.Textbox.EditValue = path;
        }
        private void BrowseFileSecondary(object sender, EventArgs e)
        {
            string path = PickFilePath();
            if (path != string.Empty)
                SecondaryFileText.Textbox.EditValue = path;
        }
        private void BrowseFolderTertiary(object sender, EventArgs e)
        {
            // Uses the tertiary folder box's own value as its starting folder.
            string path = PickFolderPath(TertiaryFolderText.Textbox.EditValue.ToString());
            if (path != string.Empty)
                TertiaryFolderText.Textbox.EditValue = path;
        }
        private void BrowseFolderQuaternary(object sender, EventArgs e)
        {
            // The fourth through seventh folder boxes follow the same start-at-current-value
            // pattern.
            string path = PickFolderPath(FolderText4.Textbox.EditValue.ToString());
            if (path != string.Empty)
                FolderText4.Textbox.EditValue = path;
        }
        private void BrowseFolderFifth(object sender, EventArgs e)
        {
            string path = PickFolderPath(FolderText5.Textbox.EditValue.ToString());
            if (path != string.Empty)
                FolderText5.Textbox.EditValue = path;
        }
        private void BrowseFolderSixth(object sender, EventArgs e)
        {
            string path = PickFolderPath(FolderText6.Textbox.EditValue.ToString());
            if (path != string.Empty)
                FolderText6.Textbox.EditValue = path;
        }
        private void BrowseFileTertiary(object sender, EventArgs e)
        {
            // Writes into TertiaryFileText only after a file is picked.
            string path = PickFilePath();
            if (path != string.Empty)
                TertiaryFileText.Textbox.EditValue = path;
        }
        private void BrowseFileQuaternary(object sender, EventArgs e)
        {
            string path = PickFilePath();
            if (path != string.Empty)
                QuaternaryFileText.Textbox.EditValue = path;
        }
        private void BrowseFolderSeventh(object sender, EventArgs e)
        {
            string path = PickFolderPath(FolderText7.Textbox.EditValue.ToString());
            if (path != string.Empty)
                FolderText7.Textbox.EditValue = path;
        }
        private void BrowseFileFifth(object sender, EventArgs e)
        {
            // The fifth through eighth file boxes reuse PickFilePath and keep their value on
            // cancel.
            string path = PickFilePath();
            if (path != string.Empty)
                FileText5.Textbox.EditValue = path;
        }
        private void BrowseFileSixth(object sender, EventArgs e)
        {
            string path = PickFilePath();
            if (path != string.Empty)
                FileText6.Textbox.EditValue = path;
        }
        private void BrowseFileSeventh(object sender, EventArgs e)
        {
            string path = PickFilePath();
            if (path != string.Empty)
                FileText7.Textbox.EditValue = path;
        }
        private void BrowseFileEighth(object sender, EventArgs e)
        {
            // The last file box, FileText8, follows the same rule as the others.
            string path = PickFilePath();
            if (path != string.Empty)
                FileText8.Textbox.EditValue = path;
        }
        #endregion
    }
}
