/*
 * Holds the record-command overrides and helpers for the building form. They decide which panels
 * and fields can be edited from the transaction case (New, Update, View, ReadOnly) and from
 * TranId, a transaction type such as contract, design, construction or wiring. Each record action
 * calls the base class first, then refreshes buildingLookup and re-applies the enabled states, so
 * the extra work runs after the base call. Only the contract type can delete a whole record, and
 * in other types a detail deletion is undone for some rows. File and folder pickers each write the
 * chosen path into one text box, and two identical handlers recompute derived numbers from count,
 * height and a percentage.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI;
using System.Data;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building : FrmBase2
    {
        /// <summary>
        /// Most editors, and the SetCase flag, are enabled in every case but View, so ReadOnly
        /// still leaves them enabled here. monthsCount starts at 1 for a new record and is
        /// otherwise read from the stored CURRENCYRATE value. The count field uses DecimalQuantity,
        /// while the cost, power and design fields use DecimalPrice.
        /// </summary>
        public override void SetControls()
        {
            textContractNo.SetCase(GARRERIATransactionBase.GARRERIATransactionCase != GARRERIATransactionCase.View);
            textContractNo.Enabled = GARRERIATransactionBase.GARRERIATransactionCase != GARRERIATransactionCase.View;
            dateGroundEnd.Enabled = GARRERIATransactionBase.GARRERIATransactionCase != GARRERIATransactionCase.View;
            numericDesignWidth.Enabled = GARRERIATransactionBase.GARRERIATransactionCase != GARRERIATransactionCase.View;
            numericElectricPower.Enabled = GARRERIATransactionBase.GARRERIATransactionCase != GARRERIATransactionCase.View;
            monthsCount.NumericTextBox.EditValue = GARRERIATransactionBase.GARRERIATransactionCase == GARRERIATransactionCase.New
            ? 1
            : GARRERIATransactionBase.GetIntValue("CURRENCYRATE"); ;
            numericElectricCost.Enabled = GARRERIATransactionBase.GARRERIATransactionCase != GARRERIATransactionCase.View;
            // The last argument is true only in Update, unlike the other editors, whose flag is
            // true in every case except View.
            buildingLookup.Set(GARRERIAMain, buildingManager.DataSet, Hr_Building.GetCustomerList(GARRERIAMain), ListType.GRID,
                GARRERIATransactionBase.GARRERIATransactionCase == GARRERIATransactionCase.Update);
            comboDepartment.Set(GARRERIAMain, Hr_Building.hr_building.EDCUSTOMER1.Name, buildingManager.DataSet,
               Hr_Building.hr_building.cusername.Name, Hr_Building.hr_building.EDCUSTOMER.Name,
                ComboComType.NameOnly, GARRERIATransactionBase.GARRERIATransactionCase != GARRERIATransactionCase.View);
            comboStatus.Set(GARRERIATransactionStatus.GetGARRERIATransactionStatusList(GARRERIAMain));
            numericBtsCount.SetDecimalPlace(GARRERIATransactionBase.DecimalQuantity);
            numericElectricCost.SetDecimalPlace(GARRERIATransactionBase.DecimalPrice);
            numericElectricPower.SetDecimalPlace(GARRERIATransactionBase.DecimalPrice);
            numericDesignWidth.SetDecimalPlace(GARRERIATransactionBase.DecimalPrice);
            numericDesignDepth.SetDecimalPlace(GARRERIATransactionBase.DecimalPrice);
        }

        /// <summary>
        /// Opens a non-modal calculation list for this TranId; the flag passed is true only in
        /// ReadOnly, not in View.
        /// </summary>
        protected override void ShowCalculationForm()
        {
            new FrmSys_Tran_Calculation_EditList(GARRERIAMain, TranId, GARRERIATransactionBase.GARRERIATransactionCase == GARRERIATransactionCase.ReadOnly).Show();
        }

        /// <summary>
        /// Same as ShowCalculationForm but for the configuration list, with the same ReadOnly-only
        /// flag.
        /// </summary>
        protected override void ShowConfigForm()
        {
            new FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, GARRERIATransactionBase.GARRERIATransactionCase == GARRERIATransactionCase.ReadOnly).Show();
        }

        protected override void ShowOptionForm()
        {
        }

        private void ResetViewState()
        {
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        /// <summary>
        /// Only the contract type may delete a whole record; any other TranId throws before the
        /// base delete runs, so nothing is removed.
        /// </summary>
        public override void DeleteRecord()
        {
            if (TranId != Hr_Building_Tran_Type.CONTRACT)
            {
                throw new GARRERIAException("hr_building_cannotdeletebas");
            }
            base.DeleteRecord();
        }

        public override void EditRecord()
        {
            base.EditRecord();
            buildingLookup.UpdateInfo();
            // If the header table has no rows, one equipment detail row is added through
            // buildingManager; the returned row is not used afterwards.
            if (ObjectManager.ObjectList[Hr_Building.hr_building.Name].DataTable.Rows.Count == 0)
            {
                DataRow newRow = buildingManager.AddNewDetail(Hr_Building.hr_building_equipment.Name);
            }
            // Only the contract type may edit the top panel; other types lock it and open either
            // the design groups or the construction groups.
            if (TranId == Hr_Building_Tran_Type.CONTRACT)
            {
                //4. Cho phép nhập liệu bên thông tin chung
                palExtTop.Enabled = true;
            }
            else
            {
                palExtTop.Enabled = false;
                // Construction and wiring enable the same groups (construction on, design off),
                // and design does the reverse; any other non-contract TranId leaves the groups as
                // they were.
                if (TranId == Hr_Building_Tran_Type.CONSTRUCTION)
                {
                    groupDesign_1.Enabled = false;
                    groupDesign_2.Enabled = false;
                    groupDesign_3.Enabled = false;
                    groupContruct_1.Enabled = true;
                    groupContruct_2.Enabled = true;
                    groupContruct_3.Enabled = true;
                }
                else if (TranId == Hr_Building_Tran_Type.WIRING)
                {
                    groupDesign_1.Enabled = false;
                    groupDesign_2.Enabled = false;
                    groupDesign_3.Enabled = false;
                    groupContruct_1.Enabled = true;
                    groupContruct_2.Enabled = true;
                    groupContruct_3.Enabled = true;
                }
                else if (TranId == Hr_Building_Tran_Type.DESIGN)
                {
                    groupDesign_1.Enabled = true;
                    groupDesign_2.Enabled = true;
                    groupDesign_3.Enabled = true;
                    groupContruct_1.Enabled = false;
                    groupContruct_2.Enabled = false;
                    groupContruct_3.Enabled = false;
                }
            }
               // Disabled at the end of every edit, whatever the type, as NewRecord also does.
               buttonRecordNext.Enabled = false;

        }

        public override void DeleteDetail()
        {
            base.DeleteDetail();
            // The check only runs outside the contract type, so in a contract every deleted detail
            // row stays deleted.
            if (TranId != Hr_Building_Tran_Type.CONTRACT)
            {
                foreach (DataRow row in buildingManager.hr_building_equipment.DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row throws when its current version is read, so the original
                        // equimentid is used instead. A row whose value differs from TranId gets a
                        // message and is restored by RejectChanges. As a result only rows that
                        // carry the current TranId stay deleted.
                        if (row["equimentid", DataRowVersion.Original].ToString() != TranId)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Đã sử dụng bên Báo Ca", "Không thể hủy"));
                            row.RejectChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A new record opens the top panel and every design and construction group regardless of
        /// TranId, unlike EditRecord.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
            buildingLookup.UpdateInfo();
            palExtTop.Enabled = true;
            groupDesign_1.Enabled = true;
            groupDesign_2.Enabled = true;
            groupDesign_3.Enabled = true;
            groupContruct_1.Enabled = true;
            groupContruct_2.Enabled = true;
            groupContruct_3.Enabled = true;

            buttonRecordNext.Enabled = false;
        }


        public override void NextRecord()
        {
            // The lookup info is refreshed only after the base call has moved to the next record.
            base.NextRecord();
            buildingLookup.UpdateInfo();

        }

        public override void PreviousRecord()
        {
            // Same order as NextRecord: move back first, then refresh the lookup.
            base.PreviousRecord();
            buildingLookup.UpdateInfo();
        }

        private void ValidateFocusedRow(object sender, CancelEventArgs e)
        {
            DataRow drEquipdetail = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
        }

        private string BrowseForFile()
        {
            try
            {
                // Shows a file picker and returns the full chosen path, or an empty string on
                // cancel.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "All files (*.*)|*.*|" +
                           "PDF file (*.pdf)|*pdf|" +
                             "Excel file (*.xls)|*.xls|" +
                             "JPEG file (*.jpg)|*.jpg|" +
                             "JPEG file (*.jpeg)|*.jpeg|" +
                             "PNG file (*.png)|*.png";
                // FilterIndex is 1-based, so the first entry, all files, is preselected.
                dlg.FilterIndex = 1;
                dlg.InitialDirectory = @"c:\";
                dlg.RestoreDirectory = true;
                // Cancel returns an empty string, which every caller treats as no change.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var lan = new FileInfo(dlg.FileName).ToString();
                    return lan;
                }
                return "";
            }
            catch (Exception ex)
            {
                // The error is shown and then rethrown, so the click handler also receives the
                // exception.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                throw;
            }
        }

        private string BrowseForFolder(string path)
        {
            try
            {
                // Starts from the given path and lets the user create a new folder.
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.SelectedPath = path;
                dlg.Description = "Select Folder";
                dlg.ShowNewFolderButton = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // After OK the chosen folder is also opened through the shell before its path
                    // is returned.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                    {
                        FileName = dlg.SelectedPath.ToString()
                    });

                    return dlg.SelectedPath.ToString();
                }
                return "";
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                throw;
            }
        }

        private void OnFolderBrowseClick(object sender, EventArgs e)
        {
            // A null field value is passed as an empty path.
            var lan = BrowseForFolder(Convert.ToString(textContractName.Textbox.EditValue));
            // Only a non-empty result replaces the field, so a cancel keeps the old value.
            if (!string.IsNullOrEmpty(lan))
            {
                textContractName.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick(object sender, EventArgs e)
        {
            // Each numbered file handler follows this pattern and writes the path into a different
            // text box; a cancelled dialog leaves that box unchanged.
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textOwnerPhone.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick2(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textOwnerName.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick3(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textBuildingAddress.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick4(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textBuildingCode.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick5(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textVoucherAmount.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick6(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textPlotName.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick7(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textPlotNo.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick8(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textBuildingArea.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick9(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textSupplierPhone.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick10(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textSupplierAddress.Textbox.EditValue = lan;
            }
        }

        private void OnFileBrowseClick11(object sender, EventArgs e)
        {
            var lan = BrowseForFile();
            if (!string.IsNullOrEmpty(lan))
            {
                textSupplierEmail.Textbox.EditValue = lan;
            }
        }

        private void OnUnusedClick(object sender, EventArgs e)
        {
        }

        private void RecalculateAmounts(object sender, EventArgs e)
        {
            // Power becomes count times height, and the design width adds the cost percentage on
            // top: count 3, height 4 and cost 10 give 12, then 12 × 1.10 = 13.2. Height goes
            // through Convert.ToInt32, so a fractional height is rounded to a whole number first.
            // A height of zero sets both outputs to 0.
            if (Convert.ToInt32(numericBtsHeight.NumericTextBox.EditValue) != 0)
            {
                numericElectricPower.NumericTextBox.EditValue = Convert.ToDecimal(numericBtsCount.NumericTextBox.EditValue) * Convert.ToInt32(numericBtsHeight.NumericTextBox.EditValue);
                numericDesignWidth.NumericTextBox.EditValue = Convert.ToDecimal(numericBtsCount.NumericTextBox.EditValue) * Convert.ToInt32(numericBtsHeight.NumericTextBox.EditValue) * (Convert.ToDecimal(numericElectricCost.NumericTextBox.EditValue) / 100 + 1);
            }
            else
            {
                numericElectricPower.NumericTextBox.EditValue = 0;
                numericDesignWidth.NumericTextBox.EditValue = 0;
            }
        }

        private void RecalculateAmountsFallback(object sender, EventArgs e)
        {
            // Same formula and zero case as RecalculateAmounts, so a change to one must be
            // repeated in the other.
            if (Convert.ToInt32(numericBtsHeight.NumericTextBox.EditValue) != 0)
            {
                numericElectricPower.NumericTextBox.EditValue = Convert.ToDecimal(numericBtsCount.NumericTextBox.EditValue) * Convert.ToInt32(numericBtsHeight.NumericTextBox.EditValue);
                numericDesignWidth.NumericTextBox.EditValue = Convert.ToDecimal(numericBtsCount.NumericTextBox.EditValue) * Convert.ToInt32(numericBtsHeight.NumericTextBox.EditValue) * (Convert.ToDecimal(numericElectricCost.NumericTextBox.EditValue) / 100 + 1);
            }
            else
            {
                numericElectricPower.NumericTextBox.EditValue = 0;
                numericDesignWidth.NumericTextBox.EditValue = 0;
            }
        }
    }
}
