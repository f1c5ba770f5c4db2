/*
 * Sends each selected employee a payslip image through the Zalo official account sender, tracking
 * progress on the form and saving a per-row send count. The handler first scans the loaded salary
 * tables to build a pending list in mainDataTable with no duplicate keys, and sets a total. It
 * then walks one table again, renders a report for each employee to a temporary PNG and sends it.
 * Each sent employee moves from mainDataTable into detailDataTable. The counters firstValue,
 * secondValue and totalValue change as the loop runs, and RefreshTotals is called after each
 * change. Afterwards the changed counts are saved, the run is written to a timer log, and the user
 * sees either a success message or a list of failed employees.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.HRM;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Print : FrmTranPrint
    {
        /// <summary>
        /// Event handler that acts only when at least one salary data object is loaded, the user
        /// answers yes to the confirmation and a report entry is selected in listReport.
        /// </summary>
        private void SendSalaryPayslips(object sender, EventArgs e)
        {
            try
            {
                // Stored in the field that is passed to every per-employee report constructor in
                // the sending loop.
                CheckBoxChecked = CheckCombo.CheckBox.Checked;
                // Returns silently, before any prompt, when no salary data is loaded.
                if (primaryDataObject == null && secondaryDataObject == null)
                    return;
                WaitDialogForm frm = null;
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hr", "Hr_Q00118")) == Global.CONST_MESSAGEBOX_CAPTION_YES_BUTTON_EN)
                {
                    // On the paths inside the selected-report branch below, the wait dialog is
                    // hidden and disposed before any result or error message is shown.
                    frm = new WaitDialogForm("Vui lòng chờ trong giây lát...", GARRERIAMain.ResourceManager.GetLocalizedText("Base", "WAIT_MESSAGE"), new Size(300, 50));
                    // Without a selected entry of this type, the confirmed send does nothing
                    // further.
                    TransactionOutputObject transObj = listReport.SelectedItem as TransactionOutputObject;
                    if (transObj != null)
                    {

                        // Template resolved from the selected report's key; the same path is
                        // handed to every per-employee report.
                        var pdfTemplate = GetFile(transObj.Pr_Key);
                        DateTime lastWrieTimeUtc = File.GetLastWriteTimeUtc(pdfTemplate);

                        // When checked, rows whose ECOUNT_SEND_ZALO count is non-zero are skipped
                        // in both passes, so a repeat run only reaches employees with no recorded
                        // send.
                        bool bIsSendByMonth = chkSendByMonth.CheckBox.Checked;
                        string sErrorMessage = string.Empty;
                        string sPhong = "";
                        DevExpress.XtraReports.UI.XtraReport prevReportTemplate = GARRERIAMain.ReportTemplate;

                        string sResult = "";

                        // One sender instance is reused for every employee in the run.
                        Hr_Zalo_Oa hrZaloOa = new Hr_Zalo_Oa(this.GARRERIAMain);

                        // Counters are reset for each run: firstValue counts successful sends,
                        // secondValue counts failures and totalValue counts distinct pending
                        // employees.
                        firstValue = 0;
                        secondValue = 0;
                        totalValue = 0;
                        remainingValue = 0;
                        // mainDataTable holds the employees still pending; it is refilled from
                        // scratch here and shrinks as each send succeeds.
                        mainDataTable.Clear();
                        try
                        {
                            // First pass only counts and lists candidates; nothing is sent yet.
                            if (primaryDataObject != null)
                            {
                                foreach (DataRow salaryRow in primaryDataObject.DataTable.Rows)
                                {
                                    // A row qualifies only if it is not deleted in the DataTable,
                                    // is not marked deleted in the object-state column, and has
                                    // both a key and an HE_CODE.
                                    if (salaryRow.RowState != DataRowState.Deleted
                                            && Convert.ToInt16(salaryRow[Base.Global.CONST_OBJECT_STATE_COL]) != Global.CONST_OBJECT_STATE_DELETE_VALUE
                                            && salaryRow[Base.Global.CONST_ID_COL].ToString().Length > 0
                                            && salaryRow[Hr_Salary.Cons.HE_CODE].ToString().Length > 0)
                                    {
                                        // With no single recipient and no selection list, every
                                        // row passes; otherwise the key must equal recipientFilter
                                        // or appear in listEmployeeKey_Selected once its single
                                        // quotes are removed.
                                        if ((recipientFilter.Length == 0 && listEmployeeKey_Selected.Length == 0)
                                            || (recipientFilter.Length > 0 && salaryRow[Base.Global.CONST_ID_COL].ToString() == recipientFilter)
                                            || (listEmployeeKey_Selected.Length > 0 && Functions.InListAbsolute(salaryRow[Base.Global.CONST_ID_COL].ToString(), listEmployeeKey_Selected.Replace("'", "")))
                                            )
                                        {
                                            string sEmployeeKey = salaryRow[Base.Global.CONST_ID_COL].ToString();
                                            string sEmployeeCode = salaryRow[Hr_Salary.Cons.HE_CODE].ToString();
                                            sPhong = salaryRow[Base.Global.CONST_IP_PHONGBAN_COL].ToString();
                                            // Convert.ToInt32 throws on a DBNull count, which ends
                                            // the whole run in the catch block below rather than
                                            // skipping the row.
                                            int iExporting = Convert.ToInt32(salaryRow[Hr_Salary.Cons.ECOUNT_SEND_ZALO]);
                                            if (bIsSendByMonth == false || iExporting == 0)
                                            {
                                                // Rows.Find requires a primary key on mainDataTable;
                                                // the check stops an employee found in both tables
                                                // from being counted twice. For example, key 7
                                                // present in the primary and secondary rows adds one
                                                // row and raises totalValue by 1.
                                                if (mainDataTable.Rows.Find(sEmployeeKey) == null)
                                                {
                                                    mainDataTable.Rows.Add(new [] {sEmployeeKey, sEmployeeCode});
                                                    totalValue += 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Secondary rows pass the same filters and merge into the same pending
                            // list.
                            if (secondaryDataObject != null)
                            {
                                foreach (DataRow salaryRow in secondaryDataObject.DataTable.Rows)
                                {
                                    if (salaryRow.RowState != DataRowState.Deleted
                                            && Convert.ToInt16(salaryRow[Base.Global.CONST_OBJECT_STATE_COL]) != Global.CONST_OBJECT_STATE_DELETE_VALUE
                                            && salaryRow[Base.Global.CONST_ID_COL].ToString().Length > 0
                                            && salaryRow[Hr_Salary.Cons.HE_CODE].ToString().Length > 0)
                                    {
                                        if ((recipientFilter.Length == 0 && listEmployeeKey_Selected.Length == 0)
                                     || (recipientFilter.Length > 0 && salaryRow[Base.Global.CONST_ID_COL].ToString() == recipientFilter)
                                     || (listEmployeeKey_Selected.Length > 0 && Functions.InListAbsolute(salaryRow[Base.Global.CONST_ID_COL].ToString(), listEmployeeKey_Selected.Replace("'", "")))
                                     )
                                        {
                                            string sEmployeeKey = salaryRow[Base.Global.CONST_ID_COL].ToString();
                                            string sEmployeeCode = salaryRow[Hr_Salary.Cons.HE_CODE].ToString();
                                            sPhong = salaryRow[Base.Global.CONST_IP_PHONGBAN_COL].ToString();
                                            int iExporting = Convert.ToInt32(salaryRow[Hr_Salary.Cons.ECOUNT_SEND_ZALO]);
                                            if (bIsSendByMonth == false || iExporting == 0)
                                            {
                                                if (mainDataTable.Rows.Find(sEmployeeKey) == null)
                                                {
                                                    mainDataTable.Rows.Add(new [] {sEmployeeKey, sEmployeeCode});
                                                    totalValue += 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            
                            // DoEvents lets the form repaint the total before the slow sending
                            // loop starts.
                            totalValueBox.NumericTextBox.EditValue = totalValue;
                            System.Windows.Forms.Application.DoEvents();
                            RefreshTotals();
                            // Second pass sends from the primary table when it exists, and from
                            // the secondary table only otherwise. Employees listed from the other
                            // table alone stay in mainDataTable.
                            if (primaryDataObject != null)
                            {
                                foreach (DataRow salaryRow in primaryDataObject.DataTable.Rows)
                                {
                                    // Same filters as the first pass plus a non-zero ENET_AMOUNT.
                                    // An employee with a zero net amount is counted in totalValue
                                    // but is never sent and stays pending.
                                    if (salaryRow.RowState != DataRowState.Deleted
                                            && Convert.ToInt16(salaryRow[Base.Global.CONST_OBJECT_STATE_COL]) != Global.CONST_OBJECT_STATE_DELETE_VALUE
                                            && salaryRow[Base.Global.CONST_ID_COL].ToString().Length > 0
                                            && salaryRow[Hr_Salary.Cons.HE_CODE].ToString().Length > 0
                                            && Convert.ToDecimal(salaryRow[Hr_Salary.Cons.ENET_AMOUNT]) != 0m
                                            && ((recipientFilter.Length == 0 && listEmployeeKey_Selected.Length == 0)
                                            || (recipientFilter.Length > 0 && salaryRow[Base.Global.CONST_ID_COL].ToString() == recipientFilter)
                                            || (listEmployeeKey_Selected.Length > 0 && Functions.InListAbsolute(salaryRow[Base.Global.CONST_ID_COL].ToString(), listEmployeeKey_Selected.Replace("'", ""))))
                                            )
                                    {
                                        string sEmployeeKey = salaryRow[Base.Global.CONST_ID_COL].ToString();
                                        string sEmployeeCode = salaryRow[Hr_Salary.Cons.HE_CODE].ToString();
                                        sPhong = salaryRow[Base.Global.CONST_IP_PHONGBAN_COL].ToString();
                                        int iExporting = Convert.ToInt32(salaryRow[Hr_Salary.Cons.ECOUNT_SEND_ZALO]);
                                        if (bIsSendByMonth == false || iExporting == 0)
                                        {
                                            // Each send has its own try block, so one failing
                                            // employee is recorded and the loop moves on to the
                                            // next row.
                                            try
                                            {

                                                // Report scoped to this single employee key, built
                                                // with the shared template, dates, checkbox state
                                                // and filter text.
                                                Rpt_Pr_Employee_Salary rpt_Salary = new Rpt_Pr_Employee_Salary(GARRERIAMain, pdfTemplate, m_iMaxRecord, ReportName, "", sEmployeeKey, FromDate, SalaryDate, CheckBoxChecked, FilterText);
                                                string filePath = Functions.GetTempFilePathWithExtension(".png");
                                                // The payslip is sent as a PNG image rendered to a
                                                // fresh temporary path.
                                                rpt_Salary.ExportToImage(filePath, ImageFormat.Png);
                                                // The message text is the localized PR_005 string
                                                // formatted with the salary month as two digits; a
                                                // SalaryDate in March gives 03.
                                                hrZaloOa.SendMsgZalo(sEmployeeCode, string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("Hr", "PR_005"), SalaryDate.Month.ToString("00")), filePath);

                                                // The incremented count is what the send-by-month
                                                // option checks on the next run; EndEdit commits it
                                                // to the row before the save after the loop.
                                                salaryRow[Hr_Salary.Cons.ECOUNT_SEND_ZALO] = Convert.ToInt32(salaryRow[Hr_Salary.Cons.ECOUNT_SEND_ZALO]) + 1;
                                                salaryRow.EndEdit();

                                                // Moves the employee from pending to sent, using the
                                                // row the first pass added under the same key.
                                                DataRow row = mainDataTable.Rows.Find(sEmployeeKey);
                                                mainDataTable.Rows.Remove(row);

                                                DataRow trueRow = detailDataTable.Rows.Add(new [] { sEmployeeKey, sEmployeeCode});
                                                firstValue = firstValue + 1;
                                                System.Windows.Forms.Application.DoEvents();
                                                // DoEvents after every success keeps the counters
                                                // and the wait dialog repainting during the loop.
                                                RefreshTotals();
                                            }
                                            catch (Exception ex)
                                            {
                                                // On failure, the row's send count is left
                                                // unchanged. The key and department are appended to
                                                // sErrorMessage as one line, and the exception text
                                                // is appended to sResult.
                                                secondValue = secondValue + 1;
                                                RefreshTotals();
                                                sErrorMessage = string.Concat(sErrorMessage, sEmployeeKey, Global.CONST_MSG_SEPARATOR_SPLIT, sPhong, Global.CONST_MSG_SEPARATOR_SPLIT_NEW_LINE);
                                                sResult = string.Concat(sResult, Base.Resources.Localization.Hr_Text_Donvi, ex.Message.ToString());
                                            }
                                        }
                                    }
                                }
                                // A single save after the loop persists every incremented send
                                // count. An exception thrown outside the per-row try skips this
                                // save, so counts already raised in memory are not written.
                                if (primaryDataObject.HasChanged())
                                    primaryDataObject.UpdateData();
                            }
                            else if (secondaryDataObject != null)
                            {
                                // Mirrors the primary loop when only the secondary table is
                                // loaded, with the same filters, per-row handling and counters.
                                foreach (DataRow salaryRow in secondaryDataObject.DataTable.Rows)
                                {
                                    if (salaryRow.RowState != DataRowState.Deleted
                                            && Convert.ToInt16(salaryRow[Base.Global.CONST_OBJECT_STATE_COL]) != Global.CONST_OBJECT_STATE_DELETE_VALUE
                                            && salaryRow[Base.Global.CONST_ID_COL].ToString().Length > 0
                                            && salaryRow[Hr_Salary.Cons.HE_CODE].ToString().Length > 0
                                            && Convert.ToDecimal(salaryRow[Hr_Salary.Cons.ENET_AMOUNT]) != 0m
                                            && ((recipientFilter.Length == 0 && listEmployeeKey_Selected.Length == 0)
                                            || (recipientFilter.Length > 0 && salaryRow[Base.Global.CONST_ID_COL].ToString() == recipientFilter)
                                            || (listEmployeeKey_Selected.Length > 0 && Functions.InListAbsolute(salaryRow[Base.Global.CONST_ID_COL].ToString(), listEmployeeKey_Selected.Replace("'", ""))))
                                            )
                                    {
                                        string sEmployeeKey = salaryRow[Base.Global.CONST_ID_COL].ToString();
                                        string sEmployeeCode = salaryRow[Hr_Salary.Cons.HE_CODE].ToString();
                                        sPhong = salaryRow[Base.Global.CONST_IP_PHONGBAN_COL].ToString();
                                        int iExporting = Convert.ToInt32(salaryRow[Hr_Salary.Cons.ECOUNT_SEND_ZALO]);
                                        if (bIsSendByMonth == false || iExporting == 0)
                                        {
                                            try
                                            {
                                                Rpt_Pr_Employee_Salary rpt_Salary = new Rpt_Pr_Employee_Salary(GARRERIAMain, pdfTemplate, m_iMaxRecord, ReportName, "", sEmployeeKey, FromDate, SalaryDate, CheckBoxChecked, FilterText);

                                                string filePath = Functions.GetTempFilePathWithExtension(".png");
                                                rpt_Salary.ExportToImage(filePath, ImageFormat.Png);

                                                // The message caption carries the salary month as
                                                // two digits, as in the primary loop.
                                                hrZaloOa.SendMsgZalo(sEmployeeCode, string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("Hr", "PR_005"), SalaryDate.Month.ToString("00")), filePath);

                                                // The incremented count lets a later send-by-month
                                                // run skip this employee once the table is saved.
                                                salaryRow[Hr_Salary.Cons.ECOUNT_SEND_ZALO] = Convert.ToInt32(salaryRow[Hr_Salary.Cons.ECOUNT_SEND_ZALO]) + 1;
                                                salaryRow.EndEdit();

                                                DataRow row = mainDataTable.Rows.Find(sEmployeeKey);
                                                mainDataTable.Rows.Remove(row);

                                                DataRow trueRow = detailDataTable.Rows.Add(new [] {sEmployeeKey, sEmployeeCode});

                                                firstValue = firstValue + 1;
                                                System.Windows.Forms.Application.DoEvents();
                                                RefreshTotals();
                                            }
                                            catch (Exception ex)
                                            {
                                                // Failures here are recorded the same way as in the
                                                // primary loop.
                                                secondValue = secondValue + 1;
                                                RefreshTotals();
                                                sErrorMessage = string.Concat(sErrorMessage, sEmployeeKey, Global.CONST_MSG_SEPARATOR_SPLIT, sPhong, Global.CONST_MSG_SEPARATOR_SPLIT_NEW_LINE);
                                                sResult = string.Concat(sResult, Base.Resources.Localization.Hr_Text_Donvi, ex.Message.ToString());
                                            }
                                        }
                                    }
                                }
                                // Persists the incremented counts of the secondary table in one
                                // update.
                                if (secondaryDataObject.HasChanged())
                                    secondaryDataObject.UpdateData();
                            }

                            // Server time truncated to the minute for the log, so 14:37:52 becomes
                            // 14:37:00; the exact time is passed as well.
                            DateTime dtTimeCurrent = Functions.GetDateTimeServer(GARRERIAMain);
                            DateTime dtTimeServer = new DateTime(dtTimeCurrent.Year, dtTimeCurrent.Month, dtTimeCurrent.Day, dtTimeCurrent.Hour, dtTimeCurrent.Minute, 0);
                            // Log failures are swallowed so they never prevent the result messages
                            // from being shown.
                            try
                            {
                                Hr_Calculate_Timer_Log task_log = new Hr_Calculate_Timer_Log(this.GARRERIAMain, false);
                                // The run is logged under the salary-calculation transaction name,
                                // with the collected exception texts and the list of failed
                                // employees.
                                task_log.Logging(dtTimeServer, dtTimeCurrent, this.GARRERIAMain.UserInfo.ClientMachineName, this.GARRERIAMain.UserInfo.ClientIP, Hr_Calculate_Timer_Log.Cons.CON_TRANS_NAME_TINH_LUONG, "", sResult, sErrorMessage);
                                task_log.UpdateData();
                            }
                            catch
                            { }

                            // Closes the wait dialog before any modal message so it does not stay
                            // on top of them.
                            if (frm != null)
                            {
                                frm.Hide();
                                frm.Dispose();
                            }

                            // An empty error list means no per-row failure. This includes a run
                            // where no row matched and nothing was sent.
                            if (sErrorMessage.Length == 0)
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Gửi Salary thành công!"));
                            else
                            {
                                // Failed employees, one per line with their department, are listed
                                // in a dedicated dialog; its result is not used.
                                GARRERIAMessageBox_Send_PayRoll_Info frmMessage = new GARRERIAMessageBox_Send_PayRoll_Info(this.GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText("Hr", "PR_008"), sErrorMessage);
                                DialogResult result = frmMessage.ShowDialog();
                            }
                            // Exception texts are shown in a separate message after the list of
                            // failed employees.
                            if (sResult.Length > 0)
                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Hr", "PR_90032"), sResult));

                        }
                        catch (Exception ex)
                        {
                            // An unexpected failure during the run closes the wait dialog first.
                            // It then shows whichever employees had already failed and passes the
                            // exception to the exception manager.
                            if (frm != null)
                            {
                                frm.Hide();
                                frm.Dispose();
                            }
                            GARRERIAMessageBox_Send_PayRoll_Info frmMessage = new GARRERIAMessageBox_Send_PayRoll_Info(this.GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText("Hr", "PR_008"), sErrorMessage);
                            DialogResult result = frmMessage.ShowDialog();
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors raised before the inner try, such as resolving the template or reading
                // its write time, are shown as a plain error message.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
