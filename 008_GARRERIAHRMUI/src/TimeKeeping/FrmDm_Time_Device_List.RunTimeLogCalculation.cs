/*
 * Pulls attendance logs from every selected time device in the grid and then recalculates
 * timesheets for the server's current day. After a security check and a date-range dialog, each
 * selected row is read either through the ZkAccess call or the newer SDK call, depending on its
 * port_number value. The outcome of each device is written into the row's log_error column and
 * collected into one summary. A single Hr_Calculate_Timer_Log object records two entries: one
 * after the device reads and one after the recalculation. A message box at the end is chosen by
 * whether device failures or recalculation notes were collected.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Drawing;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmDm_Time_Device_List : GARRERIA.Base.Forms.FrmDataList
    {

        /// <summary>
        /// If the security check throws, the handler returns at once without showing the dialog or
        /// contacting any device.
        /// </summary>
        private void RunTimeLogCalculation(object sender, EventArgs e)
        {
            try
            {
                this.GARRERIAMain.SecurityManager.CheckSecurity(Base.Security.GARRERIAFunctionCollection.DM_TIME_DEVIVE_GETDATATIMELOG, Base.Security.MIRORIAFunctionCollection.EXECU_DM_TIME_DEVIVE_GETDATATIMELOG, Base.Classes.DataAction.ExecuteAction, "");
            }
            catch (Exception ex)
            {
                return;
            }

            // The dialog supplies IsGetDay, IsClean and date_start, and nothing below runs unless
            // it closes with OK.
            FrmDate_Range_CheckLog frm = new FrmDate_Range_CheckLog(this.GARRERIAMain);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // This one logger receives two Logging/UpdateData pairs: the first for the device
                // reads and the second for the recalculation.
                GARRERIA.HRMBusiness.TimeKeeping.Hr_Calculate_Timer_Log logger = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Calculate_Timer_Log(this.GARRERIAMain, true);
                string info_log_calculate = string.Empty, err_core = string.Empty;
                bool is_get_day = frm.IsGetDay;
                bool is_clean_log = frm.IsClean;
                DateTime date_from = frm.date_start;
                DateTime starttime = DateTime.Now; //StartTime  
                DevExpress.Utils.WaitDialogForm frmWait = new DevExpress.Utils.WaitDialogForm("Chờ xíu đang lấy dữ liệu...", this.GARRERIAMain.MsgManager.Localize("I"), new Size(400, 70));
                // starttime is taken again after the wait form is built, so both elapsed-time
                // figures start here.
                starttime = DateTime.Now;
                try
                {
                    string error_log = string.Empty;
                    string ip_address = string.Empty;
                    string port_number = string.Empty;
                    string pass = string.Empty;
                    // These defaults are overwritten for each selected row before they are used.
                    int watemark = 20000;
                    string place = "";
                    int time_out = 10;
                    DateTime dayServer = Functions.GetDateTimeServer(this.GARRERIAMain);
                    // Drops the time of day from the server clock, so a server time of 14:35
                    // becomes midnight of that day; this date drives the recalculation range and
                    // the dates in messages.
                    DateTime today = new DateTime(dayServer.Year, dayServer.Month, dayServer.Day);
                    // This is read before any device is contacted, and it decides later whether
                    // the previous day is recalculated as well.
                    bool IsFirstGetLog = Dm_Time_CheckInOut.Check_Is_First_Get_Log(GARRERIAMain, today);
                    try
                    {
                        foreach (DataRow row in this.DataObject.DataTable.Rows)
                        {
                            string err_ = string.Empty;
                            try
                            {
                                // Reading columns of a deleted DataRow throws, so deleted rows are
                                // skipped before any field access.
                                if (row.RowState != DataRowState.Deleted)
                                {
                                    // A DBNull or non-numeric value here makes Convert throw, and
                                    // the per-row catch below handles it, so only that row is
                                    // marked as failed.
                                    if (Convert.ToInt16(row["is_selected"]) == 1)
                                    {

                                        int id = Convert.ToInt32(row["device_id"]);
                                        ip_address = row["ip_address"].ToString();
                                        port_number = row["port_number"].ToString();
                                        pass = row["password"].ToString();
                                        // The watermark is narrowed to Int16, so a stored value
                                        // above 32767 throws an OverflowException and falls to the
                                        // per-row catch.
                                        watemark = Convert.ToInt16(row["watermark"]);
                                        place = "";
                                        // A positive timeout is passed on as text in place; zero
                                        // or a negative value leaves place empty.
                                        int time_out_inputted = Convert.ToInt32(row["timeout"]);
                                        if (time_out_inputted > 0)
                                        {
                                            place = time_out_inputted.ToString();
                                        }

                                        frmWait.SetCaption(string.Concat(new string[] {
                                            this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(749441), StringTable.Get(749506)),
                                            StringTable.Get(26722), id.ToString(), StringTable.Get(8512), ip_address }));
                                        var deviceType = 0;
                                        // The comparison ignores case, so a port_number matching
                                        // Device_Sdk_Type.PL goes to the ZkAccess call and every
                                        // other value goes to the SDK call. Only the ZkAccess call
                                        // sets deviceType, so it stays 0 for SDK devices.
                                        if (port_number.ToUpper() == Device_Sdk_Type.PL.ToUpper())
                                        {
                                            timeDevice.GetZkAccess_TimeLog(id, pass, watemark, place, time_out, true, date_from, is_clean_log, out err_, out deviceType);
                                        }
                                        else
                                        {
                                            bool is_get_day_ = frm.IsGetDay == true ? true : false;
                                            bool is_clean_ = frm.IsClean;
                                            DateTime date_from_ = frm.date_start;
                                            string error_log_ = string.Empty;
                                            // The SDK path reads from the chosen start date up to
                                            // the local machine's today, and only its error text
                                            // is kept, in err_.
                                            var result = ConnectDeviceNew_SDK.GetAttLogPeriod(this.GARRERIAMain, row, date_from_, DateTime.Today, out error_log_, is_get_day_, is_clean_);
                                            err_ = error_log_;
                                        }

                                        // Each device adds one segment to the summary: a label,
                                        // the device id, a separator, the IP, the error text and
                                        // the device type.
                                        info_log_calculate = string.Concat(new string[] { info_log_calculate,
                                            this.GARRERIAMain.ResourceManager.GetLocalizedText("I_LOG_ERROR_13", StringTable.Get(732220)),
                                            id.ToString(), StringTable.Get(26727), ip_address,
                                            this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(732247), StringTable.Get(732282)),
                                            err_,
                                            this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(732309), StringTable.Get(732332)),
                                            deviceType.ToString() });

                                        // The clean-log note is added only when cleaning was
                                        // requested and the device reported a type above zero;
                                        // otherwise the segment just ends with ". ".
                                        if (is_clean_log && deviceType > 0)
                                        {
                                            info_log_calculate = string.Format("{0}{1}{2}", info_log_calculate,
                                            this.GARRERIAMain.ResourceManager.GetLocalizedText("I_LOG_ERROR_14", StringTable.Get(749630)), ". ");
                                        }
                                        else
                                        {
                                            info_log_calculate = string.Format("{0}{1}", info_log_calculate, ". ");
                                        }

                                        // An empty string here records a successful read for that
                                        // row in the grid.
                                        row["log_error"] = err_;
                                    }
                                }
                            }
                            catch
                            {
                                // The device connection is closed, the row gets a failure text,
                                // and the IP is appended to error_log. The loop then continues
                                // with the next row. A non-empty error_log later selects the
                                // failure messages.
                                timeDevice.DisConnectToDevice();
                                row["log_error"] = string.Format("{0}{1}{2}",
                                    this.GARRERIAMain.ResourceManager.GetLocalizedText("I_LOG_ERROR_15", StringTable.Get(749736)), StringTable.Get(749797), err_);

                                error_log = string.Format("{0}{1}{2}", error_log, StringTable.Get(11829), ip_address);
                            }

                        }
                    }
                    catch (Exception exx)
                    {
                        // Only exceptions outside the per-row try reach this catch, and they stop
                        // the remaining rows from being read.
                        err_core = exx.Message;
                    }
                    finally
                    {
                        // When no exception text was captured, a fixed status text is used
                        // instead, chosen by whether cleaning was requested.
                        if (string.IsNullOrEmpty(err_core))
                        {
                            if (is_clean_log)
                            {
                                err_core = StringTable.Get(749810);
                            }
                            else
                            {
                                err_core = StringTable.Get(732358);
                            }
                        }

                        // The first entry spans from the server time to now and carries the client
                        // machine, the client IP, the status and the per-device summary.
                        // UpdateData is called before the recalculation starts.
                        logger.Logging(dayServer, DateTime.Now, this.GARRERIAMain.UserInfo.ClientMachineName, this.GARRERIAMain.UserInfo.ClientIP, err_core,
                            info_log_calculate, "", "");

                        logger.UpdateData();
                    }

                    // Only the Hours, Minutes and Seconds parts are shown, so whole days are
                    // dropped; 1 h 5 min 3 s displays as 1, 5 and 3.
                    var timerLocal = DateTime.Now.Subtract(starttime);

                    frmWait.SetCaption(string.Concat(new string[] {
                        this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(749893), StringTable.Get(749962)),
                        today.ToShortDateString(), StringTable.Get(4915),
                        timerLocal.Hours.ToString(), StringTable.Get(11826),
                        timerLocal.Minutes.ToString(), StringTable.Get(11826),
                        timerLocal.Seconds.ToString(), StringTable.Get(289276) }));

                    string dataString = string.Empty;
                    string err_core_tu_dong = string.Empty;
                    try
                    {
                        // When this system setting is true, no recalculation happens, and
                        // dataString stays empty unless an exception occurs.
                        if (!Convert.ToBoolean(this.GARRERIAMain.SystemVars["cs_is_tinhcong_tudong_ave_table"]))
                        {
                            // Is_diff_row is set to true around LoadData and UpdateData and to
                            // false during the calculation. The same pattern is repeated for each
                            // day below, so the order of these steps should be kept.
                            Hr_Time_Work_V3 hr_ = new Hr_Time_Work_V3(this.GARRERIAMain, today, today);
                            hr_.Is_diff_row = true;
                            hr_.LoadData();

                            hr_.Is_diff_row = false;
                            // A true result saves the calculated rows. A false result adds the
                            // marker "UPDATESUCCESS" and the date to dataString, which selects the
                            // messages that show dataString.
                            if (hr_.GetAllDataLogTimeAndCalculate(true, null, out err_core_tu_dong))
                            {
                                hr_.Is_diff_row = true;
                                hr_.UpdateData();
                            }
                            else
                            {
                                dataString = string.Format("{0}{1}{2}", dataString, "UPDATESUCCESS", today.ToString("dd/MM/yyyy"));
                            }
                            // A calculation error is shown right away, even when the calculation
                            // returned true.
                            if (!string.IsNullOrEmpty(err_core_tu_dong))
                            {
                                GARRERIAMessageBox.ShowErrorMessage(err_core_tu_dong);
                            }

                            //tinh ngay văn phòng
                            if (IsFirstGetLog)
                            {
                                // On the first log fetch of the day, the previous day is
                                // recalculated as well.
                                var start_ = today.AddDays(-1);
                                string str = this.GARRERIAMain.SystemVars["cs_ngayLVP"].ToString();
                                // One separator string is replaced with another so that InList can
                                // match day names in the setting.
                                str = str.Replace(StringTable.Get(11826), StringTable.Get(11829));

                                frmWait.SetCaption(this.GARRERIAMain.ResourceManager.GetLocalizedText("TK_COMPUTE_DATALOG", StringTable.Get(750056)) + start_.ToShortDateString());

                                // The same calculator object is reused by moving its range to a
                                // single day and loading it again.
                                hr_.Day_Start = start_;
                                hr_.Day_End = start_;

                                hr_.Is_diff_row = true;
                                hr_.LoadData();

                                hr_.Is_diff_row = false;
                                err_core_tu_dong = string.Empty;
                                if (hr_.GetAllDataLogTimeAndCalculate(true, null, out err_core_tu_dong))
                                {
                                    hr_.Is_diff_row = true;
                                    hr_.UpdateData();
                                    hr_.Is_diff_row = false;
                                }
                                else
                                {
                                    dataString = string.Format("{0}{1}{2}", dataString, "UPDATESUCCESS", start_.ToString("dd/MM/yyyy"));
                                }
                                if (!string.IsNullOrEmpty(err_core_tu_dong))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(err_core_tu_dong);
                                }
                                // The check uses the English DayOfWeek name of the previous day.
                                // For example, on a Monday, if "Sunday" is not in the list,
                                // Saturday is recalculated too. The code goes back at most one
                                // extra day.
                                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(start_.DayOfWeek.ToString(), str))
                                {
                                    start_ = start_.AddDays(-1);
                                    frmWait.SetCaption(this.GARRERIAMain.ResourceManager.GetLocalizedText("TK_COMPUTE_DATALOG", StringTable.Get(750056)) + start_.ToShortDateString());
                                    hr_.Day_Start = start_;
                                    hr_.Day_End = start_;

                                    hr_.Is_diff_row = true;
                                    hr_.LoadData();

                                    hr_.Is_diff_row = false;
                                    err_core_tu_dong = string.Empty;
                                    if (hr_.GetAllDataLogTimeAndCalculate(true, null, out err_core_tu_dong))
                                    {
                                        hr_.Is_diff_row = true;
                                        hr_.UpdateData();
                                        hr_.Is_diff_row = false;
                                    }
                                    else
                                    {
                                        dataString = string.Format("{0}{1}{2}", dataString, "UPDATESUCCESS", start_.ToString("dd/MM/yyyy"));
                                    }
                                    if (!string.IsNullOrEmpty(err_core_tu_dong))
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(err_core_tu_dong);
                                    }
                                }
                            }
                            //end  tinh ngay văn phòng
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception replaces everything collected in dataString with the marker
                        // followed by the full exception text.
                        dataString = string.Format("{0}{1}", "UPDATESUCCESS", ex.ToString());
                    }

                    finally
                    {
                        // The second entry's status is dataString, or a fixed text plus today's
                        // date when dataString is empty. dataString is also passed as its own
                        // field.
                        err_core = dataString;
                        if (string.IsNullOrEmpty(err_core))
                        {
                            err_core = StringTable.Get(732505) + today.ToShortDateString();
                        }
                        logger.Logging(dayServer, DateTime.Now, this.GARRERIAMain.UserInfo.ClientMachineName, this.GARRERIAMain.UserInfo.ClientIP, err_core,
                            "", dataString, "");

                        logger.UpdateData();
                    }

                    // The wait form is hidden before any message box so it does not stay in front
                    // of the result.
                    frmWait.Hide();
                    //EndTime
                    TimeSpan timer = DateTime.Now.Subtract(starttime);

                    // Exactly one of four messages is shown, based on whether error_log and
                    // dataString are empty. Both empty gives the total elapsed time, only
                    // dataString shows the recalculation notes, only error_log shows the failed
                    // IPs, and both shows both texts.
                    if (string.IsNullOrEmpty(error_log))
                    {
                        if (string.IsNullOrEmpty(dataString))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[] {
                                this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(289166), StringTable.Get(289229)),
                                StringTable.Get(750089), timer.Hours.ToString(), StringTable.Get(289270),
                                timer.Minutes.ToString(), StringTable.Get(289273),
                                timer.Seconds.ToString(), StringTable.Get(289276) }));
                            return;
                        }
                    }
                    if (string.IsNullOrEmpty(error_log))
                    {
                        if (!string.IsNullOrEmpty(dataString))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(string.Format("{0}{1}{2}", this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(750094), StringTable.Get(750207)),
                          StringTable.Get(8584), dataString));
                            return;
                        }
                    }
                    if (!string.IsNullOrEmpty(error_log))
                    {
                        if (string.IsNullOrEmpty(dataString))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(string.Format("{0}{1}{2}", this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(750345), StringTable.Get(750485)),
                                StringTable.Get(8584), error_log));
                            return;
                        }
                    }
                    if (!string.IsNullOrEmpty(error_log))
                    {
                        if (!string.IsNullOrEmpty(dataString))
                        {
                            string[] mess = new string[] { this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(289320), StringTable.Get(750641)),
                                StringTable.Get(8584), error_log, StringTable.Get(8584), dataString };
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(mess));
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any other exception hides the wait form and shows the full exception text,
                    // including the stack trace.
                    frmWait.Hide();
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }
            }
        }
    }
}
