/*
 * These handlers on the contract-expiry edit list act on the rows the user has checked. One opens
 * a status editor for rows marked IS_CHECK = 1. The other gathers approved contracts marked CHECK
 * = 1, passes their employee IDs to a print dialog, and, if the dialog returns a key, reloads and
 * updates e-contract data for the startDate to endDate range. Both read from a copy of
 * DataObject.DataTable.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMUI.JobOfferManagement;
using GARRERIA.ShareBusiness.Systems;
using GARRERIA.Tools;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Contract_Exp_View_EditList : FrmDataEditList
    {
        private void OpenStatusEdit(object sender, EventArgs e)
        {
            DataRow[] lrList;
            // The status form receives rows of the copied table, not rows of the bound table.
            lrList = DataObject.DataTable.Copy().Select("IS_CHECK = 1");
            if (lrList.Count() > 0)
            {
                if (lrList != null)
                {
                    // Show is non-modal, so the list stays usable while the editor is open.
                    new FrmHr_Employee_Status_Edit(GARRERIAMain, true, lrList).Show();
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn ít nhất 1 hồ sơ!");
            }
        }

        private void ExportContracts(object sender, EventArgs e)
        {
            waitDialog = null;
            Stopwatch sw = new Stopwatch();
            try
            {
                DataTable ldtbContract = DataObject.DataTable.Copy();
                Hr_Employee_EContract lEContract = new Hr_Employee_EContract(GARRERIAMain, false, false, TypeDataEContract.LabourContract);
                string lData = string.Empty;
                string lEmployeeIDs = string.Empty;
                string lEmployeeID = string.Empty;
                foreach (DataRow lrow in ldtbContract.Rows)
                {
                    // A row qualifies only if it is checked, approved and has a contract number
                    // longer than five characters.
                    if (Convert.ToInt16(lrow["CHECK"]) == 1)
                    {
                        if (lrow["STATUS_CONTRACT"].ToString() == Job_Tran_Status.APPROVED)
                        {
                            if (lrow["CONTRACT_NO"].ToString().Length > 5)
                            {
                                // For employees E01 and E02, lData becomes "|E01|E02" and
                                // lEmployeeIDs becomes "'E01','E02',".
                                lData = lData + "|" + lrow["EMPLOYEE_ID"].ToString();
                                lEmployeeID = lrow["EMPLOYEE_ID"].ToString().Trim();
                                lEmployeeIDs = lEmployeeIDs + "'" + lEmployeeID + "',";
                            }
                        }
                    }
                }

                // The leading pipe is stripped only when the text is longer than five characters,
                // so "|E01|E02" becomes "E01|E02".
                if (lData.Length > 5)
                {
                    lData = lData.Remove(0, 1);
                }

                string lRK = string.Empty;

                if (lData.Length > 5)
                {
                    // Dropping the trailing comma gives the quoted list "'E01','E02'", which is
                    // passed to the print form.
                    lEmployeeIDs = lEmployeeIDs.Remove(lEmployeeIDs.Length - 1);
                    lData = lData.Remove(lData.Length - 1);
                    FrmHr_Contract_Print lfrmReport = new FrmHr_Contract_Print(GARRERIAMain, contract, string.Empty, lEmployeeIDs, DateTime.Today, true);
                    // A key is read only when the dialog returns OK, and it must be longer than
                    // five characters for the update to run.
                    if (lfrmReport.ShowDialog() == DialogResult.OK)
                    {
                        lRK = lfrmReport.PR_KEY_TRAN_NO_TEMP.ToString();
                    }
                }

                if (lRK.Length > 5)
                {
                    DataRow[] lrContractPrint;
                    // This filter repeats the status and check conditions without the
                    // contract-number length test. It only decides whether anything is reloaded.
                    lrContractPrint = ldtbContract.Select("STATUS_CONTRACT = '" + Job_Tran_Status.APPROVED + "' AND CHECK = 1");
                    if (lrContractPrint.Count() > 0)
                    {
                        // The stopwatch times only the reload and the update, while the wait
                        // dialog is shown.
                        waitDialog = new WaitDialogForm("Vui lòng đợi...", GARRERIAMain.ResourceManager.GetLocalizedText("frmJob_Offer_Letter_Add_2", "Đang xử lý dữ liệu..."), new Size(300, 40));
                        sw.Start();
                        lEContract.LoadDataByStartDateContract(startDate, endDate);
                        lEContract.UpdateData();
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        sw.Stop();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("frmHr_Offer_Info_Add_7", "Cập nhật thành công") + " " + sw.Elapsed.ToString(@"hh\:mm\:ss"));
                    }
                }
                else
                {
                    // This runs when no key came back, for example when nothing qualified or the
                    // dialog was not confirmed. The stopwatch never started, so the time shows
                    // 00:00:00.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("frmHr_Offer_Info_Add_3", "Cập nhật không thành công") + " " + sw.Elapsed.ToString(@"hh\:mm\:ss"));
                }
            }
            catch (Exception ex)
            {
                // Any exception in the export, including a bad CHECK value, ends up in this
                // message.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Designer components are released before the base form disposes itself.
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
