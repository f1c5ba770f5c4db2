/*
 * Runs one scheduled timekeeping mail job for the timer row it is given. It loads the notification
 * config row, then splits the timer's underscore-delimited parameter into a report key and a date
 * window. It runs two SQL lookups, one for the report name and one for the recipient rows. It then
 * builds the report, exports it to Excel in memory and hands the attachment to Sys_SendMail. One
 * Sys_SendMail instance, one html_template and one memory stream are shared by the whole run. For
 * each report run, RunReportDataNotShow must come before the viewer is built and the export is
 * made, and the stream must be rewound before it is attached.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;
using GARRERIA.HRMReport.TK;
using GARRERIA.HRMReport.TK_V2;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Data.Common;
using System.Net.Mail;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmOption_Send_TimeSheet_V4_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        /// <summary>
        /// Gui mail bảng công
        /// Gửi mail nhân viên nghỉ
        /// </summary>
        public string Send_Email_Service_TimeKeeping(DataRow row_timer)
        {
            // Returns string.Empty when the job finishes or is skipped, and the exception message
            // when a GARRERIAException or any other exception escapes. Failures inside report
            // construction are handled further down and do not reach the caller.
            try
            {
                // Both ends of the report window start at the server's current date. The parsing
                // below may move one end, or reset both, depending on the parameter's period
                // marker.
                DateTime current_time = Functions.GetShortDateTimeServer(GARRERIAMain);
                DateTime day_start = current_time;
                DateTime day_end = current_time;
                if (row_timer.RowState != DataRowState.Deleted)
                {
                    /// Lấy thông tin config
                    if (row_timer != null)
                    {
                        Hr_Notifications_Config Hr_Notifications_Config_Bus = new Hr_Notifications_Config(GARRERIAMain);
                        // Rows.Find looks up the config table by primary key, using the config id
                        // stored on the timer row.
                        DataRow row_hr_notifications_config = Hr_Notifications_Config_Bus.DataTable.Rows.Find(row_timer[Hr_Notifications_Timekeeping_Base.Hr_Notifications_Config_Id]);
                        string hour_run = row_hr_notifications_config[Hr_Notifications_Config_Base.Hour_Run].ToString();
                        string minute_run = row_hr_notifications_config[Hr_Notifications_Config_Base.Minute_Run].ToString();
                        // The column name is looked up through TextLookup rather than written as a
                        // constant field.
                        string run_option = row_hr_notifications_config[Helpers2.TextLookup.Get(765802)].ToString();
                        string sql_str = row_timer[Hr_Table_Service_Timer_Timekeeping_Base.C_SQLSTRING_PARA].ToString();
                        // An empty parameter string ends the job here, and the caller gets
                        // string.Empty just as on success.
                        if (string.Equals(sql_str, string.Empty)) return string.Empty;
                        // Logs the expected layout of the parameter string together with the
                        // actual value, so a malformed schedule can be traced from the log.
                        GARRERIAMain.ExceptionManager.LogError("Định dạng: REPORT_NAME|report_group_Id|day_start|day_end|File_Name|_Sheet_(_row|_col|_quantity)" + sql_str);
                        string Result = sql_str;

                        char[] delimiter = "_".ToCharArray();
                        // For example, "A_3_x_y_z_D_p_q" splits into eight parts: "A", "3", "x",
                        // "y", "z", "D", "p", "q".
                        string[] text_ = Result.Split(delimiter);
                        // The day offset defaults to 1. It is only parsed when there are exactly
                        // eight parts, so with nine or more parts it stays at 1. If text_[1] is
                        // not a number, int.TryParse sets index to 0, and the day and week cases
                        // below then leave the window at zero length.
                        int index = 1;
                        if (text_.Length == 8)
                        {
                            int.TryParse(text_[index], out index);
                        }

                        // With six or more parts only the first segment is used as the report key.
                        // With fewer than six parts the whole parameter string stays the key, and
                        // the window stays at today.
                        if (text_.Length >= 6)
                        {
                            sql_str = text_[0];
                            if (text_.Length >= 8)
                            {
                                // text_[5] is the period marker. Any value that matches none of
                                // the three markers leaves both dates at current_time.
                                if (string.Equals(text_[5], DateTime_Type.D_DAY))
                                {

                                    // Forward window. With current_time on the 10th and index 7,
                                    // day_start stays the 10th and day_end becomes the 17th.
                                    day_end = day_start.AddDays(index);
                                }
                                else if (string.Equals(text_[5], DateTime_Type.D_WEEK))
                                {
                                    // Backward window. With current_time on the 10th and index 7,
                                    // day_start becomes the 3rd and day_end stays the 10th.
                                    day_start = day_end.AddDays(-index);
                                }
                                else if (string.Equals(text_[5], DateTime_Type.D_M))
                                {
                                    // For this marker both bounds are replaced by whatever
                                    // ReportPeriod.GetDayStartDayEnd derives from current_time.
                                    ReportPeriod.GetDayStartDayEnd(GARRERIAMain, current_time, ref day_start, ref day_end);
                                }
                            }
                        }

                        string report_name_mail = string.Empty;
                        // The lookup SQL is the constant text with a named parameter appended. The
                        // report key is bound as a typed string parameter instead of being spliced
                        // into the text.
                        string str = Hr_Notifications_Type_Timekeeping_Base.SEND_EMAIL_REPORT_INFOR + GARRERIAMain.BuildParameterName(Hr_Table_Service_Timer_Timekeeping_Base.C_SQLSTRING_PARA);
                        DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Table_Service_Timer_Timekeeping_Base.C_SQLSTRING_PARA, DbType.String, sql_str);
                        DataTable table_email = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TABLE");

                        if (table_email.Rows.Count > 0)
                        {
                            // Only the first returned row counts. Its task name selects the report
                            // class below, and an empty result leads to the final else branch.
                            report_name_mail = table_email.Rows[0][Hr_Table_Service_Timer_Timekeeping_Base.Task_Name].ToString();
                        }

                        if (report_name_mail.Length > 0)
                        {
                            // The recipient query is built by plain concatenation of five pieces,
                            // with the report key as the fourth.
                            string[] StoreParaValues = new string[5];
                            StoreParaValues[0] = Hr_Table_Service_Timer_Timekeeping_Base.Report_Name;
                            StoreParaValues[1] = Hr_Notifications_Type_Timekeeping_Base.SEND_EMAIL_REPORT;
                            StoreParaValues[2] = Sys_User_Timekeeping_Base.Sys_Group_Id;
                            // Single quotes are doubled so the key can sit inside a quoted SQL
                            // literal. For example, O'K becomes O''K.
                            StoreParaValues[3] = sql_str.Replace("'", "''");
                            StoreParaValues[4] = Sys_File_Timekeeping_Base.Sys_File_Id;

                            str = string.Concat(StoreParaValues);
                            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                            // Each row of this table is one recipient set. If the table has no
                            // rows, recipients are taken from the report object itself further
                            // down.
                            DataTable table_send_mail = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TABLE_send_mail");

                            Sys_SendMail sys_SendMail_Bus = new Sys_SendMail(GARRERIAMain);
                            // The flag starts true. Each branch below sets it false only when
                            // every recipient list is blank.
                            bool IsSendMailBCTC = true;
                            if (row_hr_notifications_config != null)
                            {
                                // Only configs marked HTML build and mail a report. Any other
                                // setting falls through to the log entry after this block.
                                if (Convert.ToBoolean(row_hr_notifications_config[Hr_Notifications_Config_Base.Is_HTML]))
                                {
                                    // The key can still be empty here if the parameter string
                                    // began with an underscore.
                                    if (sql_str.Length > 0)
                                    {
                                        string reportGroup = string.Empty;
                                        GARRERIAReport ExcuteReport = null;
                                        ReportManager Master_Manage;
                                        ReportPeriod ReportPeriodInput;
                                        GARRERIAReportViewer ReportViewer;
                                        string html_template = string.Empty;
                                        // The config's Path_File value is the default mail body. A
                                        // recipient row with a non-empty Html column replaces it.
                                        html_template = row_hr_notifications_config[Hr_Notifications_Config_Base.Path_File].ToString();
                                        // This stream is used by the no-recipient-row branch. The
                                        // per-row branch swaps in a fresh stream for each
                                        // attachment.
                                        System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                                        MailMessage mail = new MailMessage();
                                        Attachment attachment_report = null;
                                        string ReportTempName = string.Empty;
                                        try
                                        {
                                            // The match ignores case and surrounding spaces. Each
                                            // listed report class receives the report key in its
                                            // constructor.
                                            switch (report_name_mail.Trim().ToUpper())
                                            {
                                                case "RPT_EXECUTEPROCEDURE_COLUMNCONFIG": ExcuteReport = new Rpt_ExecuteProcedure_ColumnConfig(sql_str, GARRERIAMain); break;
                                                case "RPT_EMPLOYEE_LEAVE_ABOUT_NEXT_N_DATE": ExcuteReport = new Rpt_Hr_Employee_Leave_About_With_NDate(sql_str, GARRERIAMain); break;
                                                case "RPT_EMPLOYEE_LEAVE_IN_WEEK": ExcuteReport = new Rpt_Hr_Employee_Leave_InWeek_Next(sql_str, GARRERIAMain); break;
                                                case "RPT_HR_TIME_CHECK_INOUT": ExcuteReport = new GARRERIA.TK.Rpt_Hr_Time_Check_InOut(sql_str, GARRERIAMain); break;
                                                case "RPT_HR_TIME_CHECK_INOUT_TK": ExcuteReport = new GARRERIA.TK.Rpt_Hr_Time_Check_InOut_TK(sql_str, GARRERIAMain); break;
                                                case "RPT_TIMESHEET_TOTAL_MONTH_V4": ExcuteReport = new Rpt_TimeSheet_Total_Month_V4(sql_str, GARRERIAMain); break;
                                                case "RPT_TIMESHEET_TOTAL_MONTH_PIVOT_V4": ExcuteReport = new Rpt_TimeSheet_Total_Month_Pivot_V4(sql_str, GARRERIAMain); break;
                                                case "RPT_TIMESHEET_TOTAL_MONTH_V4_G2": ExcuteReport = new Rpt_TimeSheet_Total_Month_V4_G2(sql_str, GARRERIAMain); break;
                                                case "RPT_TIMESHEET_TOTAL_MONTH_PIVOT_V4_G2": ExcuteReport = new Rpt_TimeSheet_Total_Month_Pivot_V4_G2(sql_str, GARRERIAMain); break;
                                                default:
                                                    break;
                                            }

                                            // Names that are not in the switch are resolved
                                            // through HRMStartProcedure.LoadReportWeb using the
                                            // same name and key.
                                            if (ExcuteReport == null)
                                            {
                                                GARRERIA.HRMUI.Systems.HRMStartProcedure Proc = new HRMUI.Systems.HRMStartProcedure(GARRERIAMain);

                                                ExcuteReport = Proc.LoadReportWeb(report_name_mail, sql_str);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure while building the report is logged in the
                                            // background. The job then continues as if no report
                                            // was found, which leads to the message at the end of
                                            // this block.
                                            ExcuteReport = null;
                                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                                        }

                                        if (ExcuteReport != null)
                                        {
                                            // Two paths follow. If recipient rows exist, the
                                            // report is run and mailed once per row. If not, it is
                                            // run once and mailed to the addresses the report
                                            // object carries.
                                            if (table_send_mail.Rows.Count > 0)
                                            {
                                                //danh sach user
                                                string list_To = string.Empty;
                                                string list_cc = string.Empty;
                                                string list_bcc = string.Empty;

                                                // The sys_SendMail_Bus and the mail object are
                                                // shared across every loop pass, and each row adds
                                                // another attachment to the same mail. Each row's
                                                // recipient lists replace those set by an earlier
                                                // row.
                                                foreach (DataRow dt_ in table_send_mail.Rows)
                                                {
                                                    // Recipients are read fresh from every row and
                                                    // trimmed. A blank cell leaves that list empty for
                                                    // this pass only.
                                                    list_To = dt_[Sys_User_Timekeeping_Base.Email].ToString().Trim();
                                                    list_cc = dt_[GARRERIA.Base.Business.Sys_User_Base.EmailCC].ToString().Trim();
                                                    list_bcc = dt_[Sys_User_Base.EmailBcc].ToString().Trim();
                                                    if (dt_[Sys_User_Timekeeping_Base.Html].ToString().Trim().Length > 0)
                                                    {
                                                        // The override is not reset for later rows, so a row
                                                        // with a blank Html column inherits the last
                                                        // non-blank body rather than the config default.
                                                        html_template = dt_[Sys_User_Timekeeping_Base.Html].ToString().Trim();
                                                    }

                                                    // A new manager and period are made on each pass,
                                                    // but they wrap the same ExcuteReport instance.
                                                    // Filter values written to that instance on one pass
                                                    // are still there on the next.
                                                    Master_Manage = new ReportManager(ExcuteReport, GARRERIAMain);
                                                    // The period carries the first-year start, the
                                                    // computed window and the current-year start. Its
                                                    // name is replaced immediately below.
                                                    ReportPeriodInput = new ReportPeriod(GARRERIAMain.MsgManager.Localize("S_00(%1)"),
                                                        GARRERIAMain.DayStartOfFirstYear, day_start, day_end,
                                                        GARRERIAMain.DayStartOfCurrentYear);
                                                    bool use_full_period_name = false;
                                                    try
                                                    {
                                                        // If the system variable is missing or is not a
                                                        // boolean, the empty catch leaves the short period
                                                        // name in place.
                                                        use_full_period_name = (bool)GARRERIAMain.SystemVars.GetSystemVar(Helpers2.TextLookup.Get(87774));
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    // The short name is two localized labels, each
                                                    // followed by a date formatted with the
                                                    // application's culture.
                                                    ReportPeriodInput.ReportPeriodName = GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773818)) + Helpers2.TextLookup.Get(4915)
                                                        + ReportPeriodInput.DayStart.ToString(Helpers2.TextLookup.Get(26117), GARRERIAMain.GARRERIACultureInfo) + Helpers2.TextLookup.Get(4915)
                                                        + GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773845)) + Helpers2.TextLookup.Get(4915)
                                                        + ReportPeriodInput.DayEnd.ToString(Helpers2.TextLookup.Get(26117), GARRERIAMain.GARRERIACultureInfo);
                                                    if (use_full_period_name)
                                                    {
                                                        // The long name spells out the year, month and day
                                                        // of each bound, with a localized label after each
                                                        // part.
                                                        ReportPeriodInput.ReportPeriodName = GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773868)) + Helpers2.TextLookup.Get(4915)
                                                            + ReportPeriodInput.DayStart.Year.ToString(Helpers2.TextLookup.Get(78811)) + GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773903))
                                                            + ReportPeriodInput.DayStart.Month.ToString(Helpers2.TextLookup.Get(29728)) + GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773928))
                                                            + ReportPeriodInput.DayStart.Day.ToString(Helpers2.TextLookup.Get(29728)) + GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773955))
                                                            + Helpers2.TextLookup.Get(4915) + GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773978)) + Helpers2.TextLookup.Get(4915)
                                                            + ReportPeriodInput.DayEnd.Year.ToString(Helpers2.TextLookup.Get(78811)) + GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773903))
                                                            + ReportPeriodInput.DayEnd.Month.ToString(Helpers2.TextLookup.Get(29728)) + GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773928))
                                                            + ReportPeriodInput.DayEnd.Day.ToString(Helpers2.TextLookup.Get(29728)) + GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(773955));
                                                    }
                                                    // The period is written to whatever the manager
                                                    // exposes as Report, and only then is Report set to
                                                    // ExcuteReport.
                                                    Master_Manage.Report.ReportPeriod = ReportPeriodInput;
                                                    Master_Manage.Report = ExcuteReport;

                                                    // A non-empty value in the first looked-up column
                                                    // clears the organization filter. Otherwise a
                                                    // non-empty second column is wrapped between two
                                                    // lookup strings to form the filter. When both are
                                                    // blank, the filter stays empty.
                                                    if (!string.Equals(dt_[Helpers2.TextLookup.Get(774009)].ToString().Trim(), string.Empty))
                                                    {
                                                        Master_Manage.Report.FilterStringWithoutOrganization = string.Empty;
                                                    }
                                                    else if (!string.Equals(dt_[Helpers2.TextLookup.Get(3162)].ToString().Trim(), string.Empty))
                                                    {
                                                        Master_Manage.Report.FilterStringWithoutOrganization = Helpers2.TextLookup.Get(774070) + dt_[Helpers2.TextLookup.Get(3162)].ToString().Trim() + Helpers2.TextLookup.Get(774117);
                                                    }
                                                    else
                                                    {
                                                        Master_Manage.Report.FilterStringWithoutOrganization = string.Empty;
                                                    }
                                                    // When the fixed filter ends with the looked-up
                                                    // suffix, it is prepended to the current
                                                    // FilterString. If FilterString is empty, a closing
                                                    // lookup string is appended instead.
                                                    if (Master_Manage.Report.Fixed_FilterString.Trim().EndsWith(Helpers2.TextLookup.Get(774124)))
                                                    {
                                                        if (!string.Equals(Master_Manage.Report.FilterString, string.Empty))
                                                        {
                                                            Master_Manage.Report.FilterString = Master_Manage.Report.Fixed_FilterString.Trim() + Helpers2.TextLookup.Get(4915) + Master_Manage.Report.FilterString;
                                                        }
                                                        else
                                                        {
                                                            Master_Manage.Report.FilterString = Master_Manage.Report.Fixed_FilterString.Trim() + Helpers2.TextLookup.Get(376177);
                                                        }
                                                    }
                                                    // An empty organization filter falls back to the
                                                    // fixed filter. An empty fixed filter, or one ending
                                                    // with the suffix, also gets another lookup string
                                                    // appended.
                                                    if (Master_Manage.Report.FilterStringWithoutOrganization.Length == 0)
                                                    {
                                                        if (Master_Manage.Report.Fixed_FilterString.Length > 0 && !Master_Manage.Report.Fixed_FilterString.Trim().EndsWith(Helpers2.TextLookup.Get(774124)))
                                                        {
                                                            Master_Manage.Report.FilterStringWithoutOrganization = Master_Manage.Report.Fixed_FilterString;
                                                        }
                                                        else
                                                        {
                                                            Master_Manage.Report.FilterStringWithoutOrganization = Master_Manage.Report.Fixed_FilterString + Helpers2.TextLookup.Get(760253);
                                                        }
                                                    }
                                                    else if (Master_Manage.Report.Fixed_FilterString.Trim().EndsWith(Helpers2.TextLookup.Get(774124)))
                                                    {
                                                        Master_Manage.Report.FilterStringWithoutOrganization = Master_Manage.Report.Fixed_FilterString.Trim() + Helpers2.TextLookup.Get(4915) + Master_Manage.Report.FilterStringWithoutOrganization;
                                                    }

                                                    // Report data must be loaded before the viewer is
                                                    // created, because both emptiness checks and the
                                                    // export read from the filled dataset.
                                                    Master_Manage.RunReportDataNotShow();
                                                    ReportViewer = new GARRERIAReportViewer(GARRERIAMain, ExcuteReport, false);

                                                    // Both the report's template table and the viewer's
                                                    // bound table must have rows. If either is empty,
                                                    // this row only shows a message and sends nothing.
                                                    if (ExcuteReport.DataSet.Tables[ExcuteReport.Template_Table_Tmp].Rows.Count == 0)
                                                    {

                                                        GARRERIAMain.ShowInformationMessage(sql_str + Helpers2.TextLookup.Get(774131));
                                                    }
                                                    else if (((DataSet)ReportViewer.DataSource).Tables[ReportViewer.DataMember].Rows.
                                                        Count == 0)
                                                    {

                                                        GARRERIAMain.ShowInformationMessage(sql_str + Helpers2.TextLookup.Get(774131));
                                                    }
                                                    else
                                                    {
                                                        // Each row gets its own stream, so an attachment
                                                        // already added to the mail keeps its own content.
                                                        memStream = new System.IO.MemoryStream();
                                                        ReportViewer.ExportToXls(memStream, default(DevExpress.XtraPrinting.XlsExportOptions));
                                                        // ExportToXls leaves the stream position at the end.
                                                        // Rewinding is needed so the Attachment reads the
                                                        // workbook from its first byte.
                                                        long test = memStream.Seek(0, System.IO.SeekOrigin.Begin);

                                                        // The same resource key, BANG_CONG_ plus the report
                                                        // key, drives both the attachment name here and the
                                                        // subject prefix below. For key "ABC" the key is
                                                        // "BANG_CONG_ABC".
                                                        ReportTempName = GARRERIAMain.ResourceManager.GetLocalizedText($"BANG_CONG_{sql_str}", "HR");
                                                        attachment_report = new Attachment(memStream, ReportTempName, "application/vnd.ms-excel");

                                                        mail.Attachments.Add(attachment_report);

                                                        reportGroup = GARRERIAMain.ResourceManager.GetLocalizedText($"BANG_CONG_{sql_str}", $"BANG_CONG_{sql_str}");

                                                        // Only a row whose To, Cc and Bcc are all blank is
                                                        // skipped. Any one non-blank list is enough to send.
                                                        if (string.Equals(list_To.Trim(), string.Empty)
                                                            && string.Equals(list_cc.Trim(), string.Empty)
                                                            && string.Equals(list_bcc.Trim(), string.Empty))
                                                        {
                                                            IsSendMailBCTC = false;
                                                        }
                                                        else
                                                        {
                                                            // The shared sender still holds the previous row's
                                                            // lists. Clearing them first stops an address from
                                                            // an earlier row reaching this row's mail.
                                                            sys_SendMail_Bus.list_to = string.Empty;
                                                            sys_SendMail_Bus.list_cc = string.Empty;
                                                            sys_SendMail_Bus.list_bcc = string.Empty;
                                                            if (list_To.Trim().Length > 0)
                                                            {
                                                                sys_SendMail_Bus.list_to = list_To;
                                                            }
                                                            if (list_cc.Trim().Length > 0)
                                                            {
                                                                sys_SendMail_Bus.list_cc = list_cc;
                                                            }
                                                            if (list_bcc.Trim().Length > 0)
                                                            {
                                                                sys_SendMail_Bus.list_bcc = list_bcc;
                                                            }
                                                            // Resetting the flag to true matters because an
                                                            // earlier row in the loop may have set it false.
                                                            IsSendMailBCTC = true;
                                                        }

                                                        if (IsSendMailBCTC)
                                                        {
                                                            GARRERIAMain.ExceptionManager.LogError(Helpers2.TextLookup.Get(774327) + reportGroup);
                                                            sys_SendMail_Bus.htmlBody = html_template;

                                                            // The subject is the report-group text, a lookup
                                                            // separator, the day, another separator and the
                                                            // month of the run date. It does not use the report
                                                            // window, so a run on 5 March gets day 5 and month
                                                            // 3.
                                                            sys_SendMail_Bus.subject_mail = reportGroup + Helpers2.TextLookup.Get(26727) + current_time.Day.ToString(Helpers2.TextLookup.Get(29728))
                                                                + Helpers2.TextLookup.Get(93624) + current_time.Month.ToString(Helpers2.TextLookup.Get(29728));
                                                            // Only the attachment made for this row is passed to
                                                            // Send_Mail, so each row's mail carries only its own
                                                            // export.
                                                            bool Send_Mail = sys_SendMail_Bus.Send_Mail(attachment_report, false, true);
                                                        }
                                                        else
                                                        {
                                                            // A row with no recipients gets an information
                                                            // message naming the report key. The loop then moves
                                                            // on to the next row.
                                                            GARRERIAMain.ShowInformationMessage(sql_str + Helpers2.TextLookup.Get(774364));
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With no recipient rows, the period is given an
                                                // empty name and the report is run once.
                                                Master_Manage = new ReportManager(ExcuteReport, GARRERIAMain);
                                                ReportPeriodInput = new ReportPeriod(string.Empty, GARRERIAMain.DayStartOfFirstYear,
                                                    day_start, day_end, GARRERIAMain.DayStartOfCurrentYear);
                                                Master_Manage.Report.ReportPeriod = ReportPeriodInput;
                                                Master_Manage.Report = ExcuteReport;

                                                // Because the organization filter is cleared here,
                                                // the empty-filter fallback below decides its final
                                                // value from Fixed_FilterString.
                                                Master_Manage.Report.FilterStringWithoutOrganization = string.Empty;
                                                if (Master_Manage.Report.Fixed_FilterString.Trim().EndsWith(Helpers2.TextLookup.Get(774124)))
                                                {
                                                    if (!string.Equals(Master_Manage.Report.FilterString, string.Empty))
                                                    {
                                                        Master_Manage.Report.FilterString = Master_Manage.Report.Fixed_FilterString.Trim() + Helpers2.TextLookup.Get(4915) + Master_Manage.Report.FilterString;
                                                    }
                                                    else
                                                    {
                                                        Master_Manage.Report.FilterString = Master_Manage.Report.Fixed_FilterString.Trim() + Helpers2.TextLookup.Get(376177);
                                                    }
                                                }
                                                if (Master_Manage.Report.FilterStringWithoutOrganization.Length == 0)
                                                {
                                                    if (Master_Manage.Report.Fixed_FilterString.Length > 0 && !Master_Manage.Report.Fixed_FilterString.Trim().EndsWith(Helpers2.TextLookup.Get(774124)))
                                                    {
                                                        Master_Manage.Report.FilterStringWithoutOrganization = Master_Manage.Report.Fixed_FilterString;
                                                    }
                                                    else
                                                    {
                                                        Master_Manage.Report.FilterStringWithoutOrganization = Master_Manage.Report.Fixed_FilterString + Helpers2.TextLookup.Get(760253);
                                                    }
                                                }
                                                else if (Master_Manage.Report.Fixed_FilterString.Trim().EndsWith(Helpers2.TextLookup.Get(774124)))
                                                {
                                                    Master_Manage.Report.FilterStringWithoutOrganization = Master_Manage.Report.Fixed_FilterString.Trim() + Helpers2.TextLookup.Get(4915) + Master_Manage.Report.FilterStringWithoutOrganization;
                                                }

                                                Master_Manage.RunReportDataNotShow();
                                                ReportViewer = new GARRERIAReportViewer(GARRERIAMain, ExcuteReport, false);

                                                // The same two emptiness checks as in the row loop
                                                // decide whether anything is exported.
                                                if (ExcuteReport.DataSet.Tables[ExcuteReport.Template_Table_Tmp].Rows.Count == 0)
                                                {

                                                    GARRERIAMain.ShowInformationMessage(sql_str + Helpers2.TextLookup.Get(774131));
                                                }
                                                else if (((DataSet)ReportViewer.DataSource).Tables[ReportViewer.DataMember].Rows.
                                                    Count == 0)
                                                {

                                                    GARRERIAMain.ShowInformationMessage(sql_str + Helpers2.TextLookup.Get(774131));
                                                }
                                                else
                                                {
                                                    // This export writes into the stream created before
                                                    // the report was built, and that stream is rewound
                                                    // before being attached.
                                                    ReportViewer.ExportToXls(memStream, default(DevExpress.XtraPrinting.XlsExportOptions));
                                                    long test = memStream.Seek(0, System.IO.SeekOrigin.Begin);

                                                    ReportTempName = GARRERIAMain.ResourceManager.GetLocalizedText($"BANG_CONG_{sql_str}", "HR");
                                                    attachment_report = new Attachment(memStream, ReportTempName, "application/vnd.ms-excel");

                                                    mail.Attachments.Add(attachment_report);

                                                    reportGroup = GARRERIAMain.ResourceManager.GetLocalizedText($"BANG_CONG_{sql_str}", $"BANG_CONG_{sql_str}");

                                                    // Nothing is sent only when all three address lists
                                                    // on the report object are empty.
                                                    if (ExcuteReport.List_Email_To.Length == 0)
                                                    {
                                                        if (ExcuteReport.List_Email_Cc.Length == 0)
                                                        {
                                                            if (ExcuteReport.List_Email_Bcc.Length == 0)
                                                            {
                                                                IsSendMailBCTC = false;
                                                            }
                                                        }
                                                    }
                                                    if (IsSendMailBCTC)
                                                    {
                                                        // Only non-empty lists are copied. The sender's
                                                        // other lists keep the values set when it was
                                                        // constructed.
                                                        if (ExcuteReport.List_Email_To.Length > 0)
                                                        {
                                                            sys_SendMail_Bus.list_to = ExcuteReport.List_Email_To;
                                                        }
                                                        if (ExcuteReport.List_Email_Cc.Length > 0)
                                                        {
                                                            sys_SendMail_Bus.list_cc = ExcuteReport.List_Email_Cc;
                                                        }
                                                        if (ExcuteReport.List_Email_Bcc.Length > 0)
                                                        {
                                                            sys_SendMail_Bus.list_bcc = ExcuteReport.List_Email_Bcc;
                                                        }
                                                        IsSendMailBCTC = true;
                                                    }
                                                    if (IsSendMailBCTC)
                                                    {
                                                        sys_SendMail_Bus.htmlBody = html_template;

                                                        sys_SendMail_Bus.subject_mail = reportGroup + Helpers2.TextLookup.Get(26727) + current_time.Day.ToString(Helpers2.TextLookup.Get(29728))
                                                            + Helpers2.TextLookup.Get(93624) + current_time.Month.ToString(Helpers2.TextLookup.Get(29728));
                                                        bool Send_Mail = sys_SendMail_Bus.Send_Mail(attachment_report, false, true);
                                                    }
                                                    else
                                                    {
                                                        // An information message names the report key when
                                                        // the report carries no addresses.
                                                        GARRERIAMain.ShowInformationMessage(sql_str + Helpers2.TextLookup.Get(774364));
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // This message is shown when neither the switch nor
                                            // LoadReportWeb produced a report, or when building it
                                            // threw.
                                            GARRERIAMain.ShowInformationMessage(sql_str + Helpers2.TextLookup.Get(774401));
                                        }
                                        // Once the HTML path is taken, the job returns
                                        // string.Empty whether or not any mail went out, unless an
                                        // exception escapes to the outer handlers.
                                        return string.Empty;
                                    }
                                }
                                // Reached when the config is not marked HTML or the report key is
                                // empty. The job then ends with string.Empty from the final
                                // return.
                                GARRERIAMain.ExceptionManager.LogError("Email nhân viên nghỉ" + report_name_mail);
                            }
                            else
                            {
                                // The else branch of the config-row check only writes a log entry,
                                // and no report is built.
                                GARRERIAMain.ExceptionManager.LogError("Giửi email theo báo cáo" + report_name_mail);
                            }
                        }
                        else
                        {
                            // Logs when the first lookup returned no task name for the report key,
                            // so no report can be chosen.
                            GARRERIAMain.ExceptionManager.LogError("Kiểm tra tên báo cáo được khai" + report_name_mail);
                        }
                    }
                }

            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // This specific handler has to come before the general one, because C# does not
                // allow a catch for a derived exception type after a catch for its base type.
                GARRERIAMain.ExceptionManager.LogError(ex.Message);
                return ex.Message;
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.LogError(exception.Message);
                return exception.Message;
            }

            // Covers every path that did not return earlier, including a deleted timer row and the
            // three log-only branches.
            return string.Empty;
        }
    }
}
