/*
 * Event handlers for the building form: they set a contract end date from a start date and a month
 * count, open windows for the current building, and rebuild its pay-group rows. The two date
 * handlers read dateContractStart and monthsCount and write dateGroundEnd. The window handlers and
 * the pay-group generator all read row 0 of buildingManager.hr_building, so that table must
 * already hold the loaded building. Pay-group generation runs only in contract mode, after a Yes
 * answer, and replaces every existing pay-group row.
 */
using System;
using System.Text;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using System.Windows.Forms;
using System.Data;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building : FrmBase2
    {
        /// <summary>
        /// The end date is the start date plus the month count, and a count of 0 keeps the start
        /// date. AddMonths clamps to the last valid day, so 31 Jan plus 1 month gives 28 or 29 Feb.
        /// A null month value converts to 0, and a null start converts to DateTime.MinValue.
        /// </summary>
        void ComputeEndDate(object sender, EventArgs e)
        {
            DateTime AcceptDate = Convert.ToDateTime(dateContractStart.DateTime.EditValue);
            if (System.Convert.ToInt32(monthsCount.NumericTextBox.EditValue) == 0)
            {
                dateGroundEnd.DateTime.EditValue = AcceptDate;
            }
            else
            {
                int Vo_ChuKy = System.Convert.ToInt32(monthsCount.NumericTextBox.EditValue);
                AcceptDate = AcceptDate.AddMonths(Vo_ChuKy);
                dateGroundEnd.DateTime.EditValue = AcceptDate;
            }
        }

        /// <summary>
        /// Uses the same rule as ComputeEndDate and writes the same field, so any change to how the
        /// end date is worked out must be made in both handlers.
        /// </summary>
        private void RecalculateEndDate(object sender, EventArgs e)
        {
            DateTime AcceptDate = Convert.ToDateTime(dateContractStart.DateTime.EditValue);
            if (System.Convert.ToInt32(monthsCount.NumericTextBox.EditValue) == 0)
            {
                dateGroundEnd.DateTime.EditValue = AcceptDate;
            }
            else
            {
                int Vo_ChuKy = System.Convert.ToInt32(monthsCount.NumericTextBox.EditValue);
                AcceptDate = AcceptDate.AddMonths(Vo_ChuKy);
                dateGroundEnd.DateTime.EditValue = AcceptDate;
            }
        }

        private void OpenEditDetail(object sender, EventArgs e)
        {
            // Opens the dialog modally with the ID from buildingLookup, so this form waits until
            // it closes.
            FrmDm_Hr_Building_EditDetail f = new FrmDm_Hr_Building_EditDetail(GARRERIAMain, null, true, true, buildingLookup.txtID.EditValue, "FrmDm_Hr_Building_EditDetail");
            DialogResult rs = f.ShowDialog();
        }

        private void OpenDetailList(object sender, EventArgs e)
        {
            try
            {
                // An empty table makes Rows[0] throw, and the catch below handles that. A DBNull
                // id turns into an empty string, so the empty-string test is what keeps the window
                // closed for an unsaved building.
                string id_Building = buildingManager.hr_building.DataTable.Rows[0]["id_building"].ToString();
                if (id_Building != null)
                {
                    if (id_Building != string.Empty)
                    {
                        // Show is non-modal, so each click opens another detail window.
                        FrmHr_Building_Detail_EditList f = new FrmHr_Building_Detail_EditList(GARRERIAMain, id_Building);
                        f.Show();
                    }                    
                }
            }
            catch (Exception ex)
            {
                new GARRERIAException(ex);
            }
        }

        private void OpenProviderListing(object sender, EventArgs e)
        {
            try
            {
                // Reads the id the same way as OpenDetailList, so an empty table throws here and
                // is caught below.
                string id_Building = buildingManager.hr_building.DataTable.Rows[0]["id_building"].ToString();
                if (id_Building != null)
                {
                    if (id_Building != string.Empty)
                    {
                        // Opens the provider listing non-modally with the NEW_PRO transaction type
                        // and the current building id.
                        new FrmHr_Building_Provider_Listing(GARRERIAMain, null, "FrmHr_Building_Provider_Listing", string.Empty, Hr_Building_Provider_Tran_Type.NEW_PRO, id_Building, true).Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the whole exception text, stack trace included.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        private void GeneratePayGroups(object sender, EventArgs e)
        {
            if (TranId == Hr_Building_Tran_Type.CONTRACT)
            {
                // No and Cancel both leave the pay groups unchanged.
                if ((int)GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmAsk_Additional", "FrmConfirmAdd_Additional")) == (int)AskResult.YES)
                {
                    if (buildingManager.hr_building_pay_group.DataTable != null)
                    {
                        // Both periods and both prices must be positive. Any check that fails
                        // returns silently, and the period checks also keep the divisions below
                        // from dividing by zero.
                        if (System.Convert.ToInt32(buildingManager.hr_building.DataTable.Rows[0]["ky_chot_dien_nuoc"]) > 0)
                        {
                            if (Convert.ToDecimal(buildingManager.hr_building.DataTable.Rows[0]["gia_dien"]) > 0)
                            {
                                if (System.Convert.ToInt32(buildingManager.hr_building.DataTable.Rows[0]["ky_chot_nc"]) > 0)
                                {
                                    if (Convert.ToDecimal(buildingManager.hr_building.DataTable.Rows[0]["gia_nuoc"]) > 0)
                                    {
                                        // Clears the old rows first, so running the handler again
                                        // does not duplicate them.
                                        buildingManager.hr_building_pay_group.DeleteAll();

                                        DateTime fromDate = Convert.ToDateTime(buildingManager.hr_building.DataTable.Rows[0]["from_date"]);
                                        int soThang = System.Convert.ToInt32(buildingManager.hr_building.DataTable.Rows[0]["months"]);

                                        int KyChotDien = System.Convert.ToInt32(buildingManager.hr_building.DataTable.Rows[0]["ky_chot_dien_nuoc"]);
                                        decimal giaDien = Convert.ToDecimal(buildingManager.hr_building.DataTable.Rows[0]["gia_dien"]);
                                        int KyChotNuoc = System.Convert.ToInt32(buildingManager.hr_building.DataTable.Rows[0]["ky_chot_nc"]);
                                        decimal giaNuoc = Convert.ToDecimal(buildingManager.hr_building.DataTable.Rows[0]["gia_nuoc"]);

                                        // Integer division drops any remainder. With 12 months and
                                        // a period of 3, this makes 4 ELECTRIC rows with cycles 1
                                        // to 4, dated from_date plus 0, 3, 6 and 9 months. With 10
                                        // months and the same period it makes 3 rows, and with 0
                                        // months none.
                                        int SoNgayDien = soThang / KyChotDien; //số ngày chốt điện, ko phải tháng
                                        for (int i = 1; i <= SoNgayDien; i++)
                                        {
                                            // EndEdit commits each row once its fields are set.
                                            DataRow newRow = buildingManager.AddNewDetail(0);
                                            newRow["building_group"] = Hr_Building_Pay_Type.ELECTRIC;
                                            newRow["cycle_date"] = fromDate.AddMonths((i - 1) * KyChotDien);
                                            newRow["cycle"] = i;
                                            newRow["vpc_money"] = giaDien;
                                            newRow.EndEdit();
                                        }

                                        // Builds GROUND rows the same way, using their own period
                                        // and price.
                                        int SoNgayNuoc = soThang / KyChotNuoc;
                                        for (int i = 1; i <= SoNgayNuoc; i++)
                                        {
                                            DataRow newRow = buildingManager.AddNewDetail(0);
                                            newRow["building_group"] = Hr_Building_Pay_Type.GROUND;
                                            newRow["cycle_date"] = fromDate.AddMonths((i - 1) * KyChotNuoc);
                                            newRow["cycle"] = i;
                                            newRow["vpc_money"] = giaNuoc;
                                            newRow.EndEdit();
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer-created components only during an explicit dispose, then lets the
        /// base form release its own resources.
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
    }
}
