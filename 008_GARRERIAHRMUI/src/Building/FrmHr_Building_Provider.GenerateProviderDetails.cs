/*
 * Builds and rebuilds a provider's schedule of detail rows, opens the detail edit list, and keeps
 * a target date field in step with a base date plus a month count. Schedule generation reads a
 * start date, a total length and a step in months from the first provider row or the first detail
 * row. It then adds one row per whole step through providerManager.AddNewDetail, each row spanning
 * Company to PeriodDue. The first path runs only when no detail rows exist and auto-fill is
 * checked. The second path appends to an existing schedule after pruning rows that start past an
 * end date read from the provider row.
 */
using DevExpress.Data;
using DevExpress.Printing.Core.Native;
using DevExpress.Utils;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.HRMUI.Building;
using GARRERIA.ShareBusiness.Systems;
using GARRERIA.Tools;
using Newtonsoft.Json;
using Resources;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider : FrmBase2
    {
        /// <summary>
        /// Runs two paths in turn. The first needs a Yes to the opening prompt, an empty detail
        /// table and the auto-fill box, and it returns once it builds rows. Otherwise control falls
        /// through to the second path, which acts only when detail rows already exist, so at most
        /// one path adds rows per call.
        /// </summary>
        private void GenerateProviderDetails(object sender, EventArgs e)
        {
            if (GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1166078), StringTable.Get(1166181))) == DialogResult.Yes)
            {
                if (this.providerManager.hr_maintenance.DataTable != null)
                {
                    if (this.providerManager.hr_provider_detail.DataTable != null)
                    {
                        if (this.providerManager.hr_provider_detail.DataTable.Rows.Count == 0)
                        {
                            if (this.autoFillCheck.CheckBox.Checked)
                            {
                                // The same step value is read again below as period, so requiring
                                // it above zero keeps the later division from dividing by zero.
                                if (Convert.ToInt32(this.providerManager.hr_provider.DataTable.Rows[0][StringTable.Get(1166274)]) > 0)
                                {
                                    // Existing hr_maintenance rows are cleared so the schedule is
                                    // rebuilt from scratch.
                                    this.providerManager.hr_maintenance.DeleteAll();
                                    DateTime dtstart = Convert.ToDateTime(this.providerManager.hr_provider.DataTable.Rows[0][StringTable.Get(1166331)]);
                                    int expiretype1 = Convert.ToInt32(this.providerManager.hr_provider.DataTable.Rows[0][StringTable.Get(1166364)]);
                                    int period = Convert.ToInt32(this.providerManager.hr_provider.DataTable.Rows[0][StringTable.Get(1166274)]);
                                    // Integer division gives the number of whole steps. A length
                                    // of 12 with a step of 3 yields 4 rows, a length of 10 with a
                                    // step of 3 yields 3 and drops the spare month, and a length
                                    // of zero or less yields no rows.
                                    int iEnd = (expiretype1 / period);
                                    for (int oneday = 1; oneday <= iEnd; oneday++)
                                    {
                                        DataRow row1 = this.providerManager.AddNewDetail(OperationTypes.Insert);
                                        // Row n starts (n-1) steps after dtstart and is due one
                                        // step later. With a 1 Jan start and a step of 3, the rows
                                        // span Jan–Apr, Apr–Jul, Jul–Oct and Oct–Jan. AddMonths
                                        // clamps to month end, so a 31 Jan start with a step of 1
                                        // is due 28 or 29 Feb.
                                        row1["Company"] = dtstart.AddMonths((oneday - 1) * period);
                                        row1["PeriodDue"] = dtstart.AddMonths((oneday) * period);
                                        // All three numbering columns receive the same 1-based row
                                        // index.
                                        row1["FrequencyID"] = (oneday);
                                        row1["DutyInterval"] = (oneday);
                                        row1["Period"] = (oneday);
                                        // ActualWork starts out equal to the row's start date.
                                        row1["ActualWork"] = row1["Company"];
                                        row1.EndEdit();
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // The second path extends an existing schedule, taking its start date, length and step
            // from the first detail row rather than the provider row.
            if (this.providerManager.hr_maintenance.DataTable != null)
            {
                if (this.providerManager.hr_provider_detail.DataTable != null)
                {
                    if (this.providerManager.hr_provider_detail.DataTable.Rows.Count > 0)
                    {
                        DateTime DateSign = Convert.ToDateTime(this.providerManager.hr_provider_detail.DataTable.Rows[0][StringTable.Get(1161399)]);// ngay dot bao tri dau renbevan cua detail
                        int iExpireType = Convert.ToInt32(this.providerManager.hr_provider_detail.DataTable.Rows[0]["ExpireType"]);
                        DateTime dtend = Convert.ToDateTime(this.providerManager.hr_provider.DataTable.Rows[0][StringTable.Get(1166428)]);// ngay ket thuc hop dong
                        int iPeriod = Convert.ToInt32(this.providerManager.hr_provider_detail.DataTable.Rows[0]["Period"]);// khoang cach giua 2 dot baot tri
                        // This count is taken before any deletion below, and the new rows are
                        // numbered after it.
                        int iRowCount = this.providerManager.hr_maintenance.DataTable.Rows.Count;// loai tan suat
                        // When hr_maintenance has no rows, or the length or step is not positive,
                        // this path does nothing.
                        if (iExpireType > 0 && iPeriod > 0 && iRowCount > 0)
                        {
                            //hiện ra yes or no
                            if (GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Nếu như sửa đổi dữ liệu bây giờ thì dộng tất cả sẽ bị xóa hết." + " Bạn có muốn tiếp tục chỉnh lại dữ liệu?", "Bạn có muốn tiếp tục chỉnh lại dữ liệu?")) == DialogResult.Yes)
                            {
                                // Rows already marked Deleted are skipped, because reading a field
                                // of a deleted row throws. The loop runs over a snapshot of the
                                // rows, so the foreach stays valid even when a row is removed.
                                foreach (DataRow row in this.providerManager.hr_maintenance.DataTable.Select())
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        // Rows starting strictly after dtend are removed, and a
                                        // row starting exactly on dtend is kept.
                                        if (Convert.ToDateTime(row["Company"]).CompareTo(dtend) > 0)
                                        {
                                            row.Delete();
                                        }
                                    }
                                }
                                #region update

                                // This uses the same step count as the first path, but the dates
                                // restart from DateSign, the first detail row's date.
                                for (int oneday = 1; oneday <= iExpireType / iPeriod; oneday++)
                                {
                                    DataRow row1 = this.providerManager.AddNewDetail(OperationTypes.Insert);

                                    row1["Company"] = DateSign.AddMonths(((oneday - 1) * iPeriod));
                                    row1["PeriodDue"] = DateSign.AddMonths(((oneday) * iPeriod));
                                    // Numbering continues after the earlier count. With 4 existing
                                    // rows and 3 new steps, the new rows get 5, 6 and 7.
                                    row1["FrequencyID"] = (oneday + iRowCount);
                                    row1["DutyInterval"] = (oneday + iRowCount);
                                    row1["Period"] = (oneday + iRowCount);
                                    row1["ActualWork"] = row1["Company"];
                                    row1.EndEdit();
                                }
                                #endregion
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer's component container is freed only on an explicit dispose, while the base
        /// class cleanup runs in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OpenProviderDetailList(object sender, EventArgs e)
        {
            try
            {
                // A DBNull ProviderID becomes an empty string here, so the check below skips the
                // dialog for a provider without an id.
                string ProviderId = this.providerManager.hr_provider.DataTable.Rows[0]["ProviderID"].ToString();
                if (ProviderId != null && ProviderId!=string.Empty)
                {
                    // The dialog is modal, so this handler waits until the list is closed.
                    FrmHr_Building_Provider_Detail_EditList frm = new FrmHr_Building_Provider_Detail_EditList(this.GARRERIAMain, ProviderId);
                    DialogResult re = frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a provider table with no rows, is passed to
                // GARRERIAException instead of leaving the handler.
                new GARRERIAException(ex);
            }
        }

        private void UpdateTargetDate(object sender, EventArgs e)
        {
            DateTime dTNgayHop = Convert.ToDateTime(this.baseDateEdit.DateTime.EditValue);//ngay hop dong
            // A null month count converts to 0, and the target then simply mirrors the base date.
            if (Convert.ToInt32(this.monthsEdit.NumericTextBox.EditValue) == 0)
            {
                this.dateField1.DateTime.EditValue = dTNgayHop;
                return;
            }

            int iSothang = Convert.ToInt32(this.monthsEdit.NumericTextBox.EditValue);
            // For example, 31 Mar plus 2 months gives 31 May, while 31 Mar plus 1 month is clamped
            // to 30 Apr.
            dTNgayHop = dTNgayHop.AddMonths(iSothang);

            this.dateField1.DateTime.EditValue = dTNgayHop;
        }

        /// <summary>
        /// The calculation matches UpdateTargetDate line for line, so keep the two in step when
        /// changing either.
        /// </summary>
        private void RecalculateTargetDate(object sender, EventArgs e)
        {
            DateTime dTNgayHop = Convert.ToDateTime(this.baseDateEdit.DateTime.EditValue);
            if (Convert.ToInt32(this.monthsEdit.NumericTextBox.EditValue) == 0)
            {
                this.dateField1.DateTime.EditValue = dTNgayHop;
                return;
            }

            int iSothang = Convert.ToInt32(this.monthsEdit.NumericTextBox.EditValue);
            dTNgayHop = dTNgayHop.AddMonths(iSothang);

            this.dateField1.DateTime.EditValue = dTNgayHop;

        }
    }
}
