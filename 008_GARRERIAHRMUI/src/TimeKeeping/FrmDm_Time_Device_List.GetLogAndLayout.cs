/*
 * Pulls attendance logs from each saved, non-local time device in the form's data table and writes
 * each device's result text into that row's Description. It builds a running summary across
 * devices and records the run once in a timer log. Device work goes through the shared timeDevice
 * field, which the finger/face dialog also receives. SaveLayout stores the state of the context
 * menu items as user grid layout entries, and Dispose releases the designer components.
 */
using DevExpress.Utils;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareUI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmDm_Time_Device_List : GARRERIA.Base.Forms.FrmDataList
    {
        private void GetLogButtonClick(object sender, EventArgs e)
        {
            // The range dialog supplies IsGetDay and IsClean; cancelling returns before any device
            // is contacted or anything is logged.
            FrmDate_Range_CheckLog form = new FrmDate_Range_CheckLog(base.GARRERIAMain);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Hr_Calculate_Timer_Log hr_Calculate_Timer_Log = new Hr_Calculate_Timer_Log(base.GARRERIAMain, form.IsGetDay);
            // Accumulates one summary entry per processed device; the finished text is passed to
            // the timer log.
            string objFP_Employee = string.Empty;
            string statusMessage = string.Empty;
            bool isClean = form.IsClean;
            WaitDialogForm waitDialogForm = new WaitDialogForm("Đang lấy dữ liệu từ máy chấm công...", base.GARRERIAMain.ResourceManager.GetString("HRM.Common.TitleProcessingForm"), new Size(350, 50));
            try
            {
                string failedDeviceTitles = string.Empty;
                string deviceTitle = string.Empty;
                DateTime dateTimeServer = Functions.GetDateTimeServer(base.GARRERIAMain);
                // Keeps only the server's calendar date, so 14:35 on a server day becomes 00:00 of
                // that day; this date goes to the first-run check and to the log entry.
                DateTime date = new DateTime(dateTimeServer.Year, dateTimeServer.Month, dateTimeServer.Day);
                Hr_Device_All_Log.Check_Is_First_Get_Log(base.GARRERIAMain, date);
                try
                {
                    foreach (DataRow rowPro in base.DataObject.DataTable.Rows)
                    {
                        string item = string.Empty;
                        try
                        {
                            // Rows not yet saved (Added) and local devices are skipped. A
                            // non-numeric or null Is_Local throws, which the per-row catch handles
                            // like a device failure.
                            if (rowPro.RowState != DataRowState.Added && Convert.ToInt16(rowPro["Is_Local"]) == 0)
                            {
                                int deviceSysId = Convert.ToInt32(rowPro["Device_Sysid"]);
                                deviceTitle = rowPro["Device_Title"].ToString();
                                waitDialogForm.SetCaption(string.Concat(base.GARRERIAMain.ResourceManager.GetString("HRM.Hr_Device_All_Log.LogGet"), "...", deviceTitle));
                                int errorCode = 0;
                                int fromYearMonth = 0;
                                // Passing 0 as the starting year-month; item receives the device's
                                // result text and errorCode its error code.
                                timeDevice.Get_ALl_TimeLog_Lastest(deviceSysId, fromYearMonth, isClean, ref item, ref errorCode);
                                // Each entry is the previous summary followed by the label, id, "
                                // - ", title, ": ", result text, error-code label, ": ", code and
                                // ";\r\n". For example, device 3 titled Gate returning OK with
                                // code 0 appends "<label>3 - Gate: OK<code label>: 0;\r\n".
                                string[] summaryParts = new string[11];
                                summaryParts[0] = objFP_Employee;
                                summaryParts[1] = base.GARRERIAMain.ResourceManager.GetString("HRM.Dm_Device.FingerDevice");
                                summaryParts[2] = deviceSysId.ToString();
                                summaryParts[3] = " - ";
                                summaryParts[4] = deviceTitle;
                                summaryParts[5] = ": ";
                                summaryParts[6] = item;
                                summaryParts[7] = base.GARRERIAMain.ResourceManager.GetString("HRM.Hr_Calculate_Timer_Log.ErrorCode");
                                summaryParts[8] = ": ";
                                summaryParts[9] = errorCode.ToString();
                                summaryParts[10] = ";\r\n";
                                objFP_Employee = string.Concat(summaryParts);
                                // When cleaning and the device reports a positive error code, the
                                // days-error text is appended. Otherwise another ";\r\n" is added
                                // to the entry.
                                if (isClean && errorCode > 0)
                                {
                                    objFP_Employee = string.Concat(objFP_Employee, base.GARRERIAMain.ResourceManager.GetString("HRM.Hr_Calculate_Timer_Log.DaysError"), ";\r\n");
                                }
                                else
                                {
                                    objFP_Employee = string.Concat(objFP_Employee, ";\r\n");
                                }
                                rowPro["Description"] = item;
                            }
                        }
                        catch
                        {
                            // A failure on one row hides the wait dialog, disconnects the device
                            // and marks the row with the connect-error text plus "0" and any
                            // partial result. The loop then moves on to the next row.
                            if (waitDialogForm != null)
                            {
                                waitDialogForm.Hide();
                            }
                            timeDevice.DisConnectToDevice();
                            rowPro["Description"] = string.Concat(base.GARRERIAMain.ResourceManager.GetString("HRM.Hr_Calculate_Timer_Log.ErrorConnectByFPID"), 0.ToString(), item);
                            failedDeviceTitles = string.Concat(failedDeviceTitles, " - ", deviceTitle);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only exceptions that escape the per-row handling reach here, and their
                    // message becomes the logged status.
                    statusMessage = ex.Message;
                }
                finally
                {
                    if (waitDialogForm != null)
                    {
                        waitDialogForm.Hide();
                    }
                    // An empty status means the loop finished without an outer exception. Per-row
                    // failures still count as success, with the message chosen by whether cleaning
                    // was requested.
                    if (statusMessage == "")
                    {
                        statusMessage = ((!isClean) ? base.GARRERIAMain.ResourceManager.GetString("HRM.Device.SuccessGetData") : base.GARRERIAMain.ResourceManager.GetString("HRM.Device.SuccessGetDataByClean"));
                    }
                    // The log entry is written in finally, so the run is recorded even when the
                    // loop threw. It pairs the server date with the client's local time, machine
                    // name and IP; UpdateData then persists it.
                    hr_Calculate_Timer_Log.Logging(date, DateTime.Now, base.GARRERIAMain.UserInfo.ClientMachineName, base.GARRERIAMain.UserInfo.ClientIP, statusMessage, objFP_Employee, "", "");
                    hr_Calculate_Timer_Log.UpdateData();
                }
            }
            catch (Exception ex2)
            {
                if (waitDialogForm != null)
                {
                    waitDialogForm.Hide();
                }
                // Errors from the server time lookup or the first-run check end the run here
                // without recording it in the timer log.
                statusMessage = ex2.Message;
                ExceptionManager.SaveLogError("Error when getting log data from the machine", ex2);
                GARRERIAMessageBox.ShowErrorMessage(statusMessage);
            }
        }

        /// <summary>
        /// Saves the base layout first, then one "Grv_All" entry per menu item keyed by the item's
        /// name. Items whose index in the grid's context menu holds a separator are skipped. Each
        /// entry stores whether a tooltip is set, Available, width, image index, Enabled and the
        /// Tag text, with an empty string when Tag is null.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (contextMenu == null)
            {
                return;
            }
            ToolStripItem toolStripItem = null;
            for (int i = 0; i < contextMenu.Items.Count; i++)
            {
                if (base.grid.ContextMenuStrip.Items[i] is ToolStripSeparator)
                {
                    continue;
                }
                toolStripItem = contextMenu.Items[i];
                base.GARRERIAMain.GridManager.WriteUserGridLayout(base.Name, "Grv_All", toolStripItem.Name, toolStripItem.ToolTipText != string.Empty, toolStripItem.Available, toolStripItem.Width, toolStripItem.ImageIndex, 0, sortOrder: false, toolStripItem.Enabled, (toolStripItem.Tag == null) ? string.Empty : toolStripItem.Tag.ToString());
            }
        }

        /// <summary>
        /// Shows the wait dialog only while the finger/face form is built for today's date range
        /// with the shared timeDevice. It hides the wait dialog before the modal display so it does
        /// not stay over the dialog.
        /// </summary>
        private void OpenFingerDataFace(object sender, EventArgs e)
        {
            try
            {
                base.GARRERIAMain.WaitDialogShow("", "");
                FrmHr_Employee_FingerDataFace frmHr_Employee_FingerDataFace = new FrmHr_Employee_FingerDataFace(base.GARRERIAMain, DateTime.Today, DateTime.Today, this.timeDevice);
                base.GARRERIAMain.WaitDialogHide();
                DialogResult dialogResult = frmHr_Employee_FingerDataFace.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // Construction or display errors are logged, the wait dialog is hidden and the
                // message is shown to the user.
                ExceptionManager.SaveLogError("Error when uploading finger data to the machine", ex);
                base.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on explicit disposal, before base cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
