/*
 * Builds an HTML report of check-in/check-out import records, one row per import number NO, and
 * can send it by email, Zalo, FCM or WeCom. The first constructor takes a key whose string form
 * becomes the employee-id list. The second reads four channel flags from system variables. Only
 * when at least one flag is on does it take the ids from a passed table, load the data and call
 * each enabled sender. LoadData fills the shared state that later calls read: the aggregated
 * DataTable, and MailTo and MailCc. Every sender therefore needs LoadData to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Checkinout_Import : TemplateHtm
    {
        /// <summary>
        /// Set only by the second constructor. When it is not null, LoadData rebuilds UserNos from
        /// its EMPLOYEE_ID column instead of using the constructor key.
        /// </summary>
        DataTable dtb = null;
        string UserNos;

        /// <summary>
        /// Channel flags stay false unless the second constructor reads them as true. Each sender
        /// returns at once when its flag is false, so an instance built with the first constructor
        /// sends nothing.
        /// </summary>
        bool SendMail = false;
        bool SendZaloOa = false;
        bool SendFcm = false;
        bool SendWeC = false;

        /// <summary>
        /// Semicolon-joined, de-duplicated addresses written by LoadData and read by SendEmail.
        /// </summary>
        string MailTo = String.Empty;
        string MailCc = String.Empty;

        /// <summary>
        /// The key's ToString is used as-is for UserNos, and dtb stays null. LoadData therefore
        /// filters on exactly that text.
        /// </summary>
        public Rpt_Checkinout_Import(GARRERIAMain garreriaMain, Object pr_key)
            : base(garreriaMain, "Rpt_Checkinout_Import")
        {
            Report_File_Name = "Checkinout_Import.htm";
            this.UserNos = pr_key.ToString();
            this.LoadFields();
            this.LoadData();
            this.LoadParameter();

        }


        /// <summary>
        /// Nothing is loaded or sent unless at least one channel flag is true.
        /// </summary>
        public Rpt_Checkinout_Import(GARRERIAMain garreriaMain, DataTable dt, DataTable dtTransf, String templateid, String jsonPath)
            : base(garreriaMain, "Rpt_Checkinout_Import")
        {
            try
            {
                // Each flag is read in its own try block. A missing or non-boolean variable leaves
                // only that one flag false and does not block the others.
                SendMail = Convert.ToBoolean(GARRERIAMain.SystemVars["GARRERIA_HRM_SendMail"]);
            }
            catch (Exception) { }
            try
            {
                SendZaloOa = Convert.ToBoolean(GARRERIAMain.SystemVars["GARRERIA_HRM_SendZalo"]);
            }
            catch (Exception) { }
            try
            {
                SendFcm = Convert.ToBoolean(GARRERIAMain.SystemVars["GARRERIA_HRM_SendFCM"]);
            }
            catch (Exception) { }
            try
            {
                SendWeC = Convert.ToBoolean(GARRERIAMain.SystemVars["GARRERIA_HRM_SendWeC"]);
            }
            catch (Exception) { }
            if (SendMail || SendZaloOa || SendFcm || SendWeC)
            {
                // dtb must be assigned before LoadData so that the id list is derived from this
                // table.
                dtb = dt;
                Report_File_Name = "Checkinout_Import.htm";
                LoadFields();
                LoadData();
                LoadParameter();
                // Channels run in a fixed order: email, Zalo, FCM, WeCom. The last three get
                // isThrow false, so their failures are logged, not thrown to the caller.
                if (SendMail)
                {
                    SendEmail(templateid);
                }
                if (SendZaloOa)
                {
                    SendZalo(templateid, false);
                }
                if (SendFcm)
                {
                    SendFCM(templateid, jsonPath, false);
                }
                if (SendWeC)
                {
                    SendWeCom(templateid, false);
                }
            }
        }

        #region System's Event
        public override void LoadFields()
        {
            // The template's only declared field is NO, typed as a string.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NO", DbType.String, false));
        }

        public override void LoadEmptyData()
        {
            // Produces a single placeholder row with NO = 1 in the shared table.
            String strSQL = "SELECT 1 NO";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadData()
        {
            String strSQL;
            DbCommand dbCommand;
            if (dtb != null)
            {
                // Field<Guid> requires every row's EMPLOYEE_ID to be a non-null Guid. Duplicates
                // collapse, so two rows for the same employee give one id.
                String[] p = dtb.AsEnumerable().Select(c => c.Field<Guid>("EMPLOYEE_ID").ToString()).Distinct().Where(q => !String.IsNullOrEmpty(q)).ToArray();
                // The ids are joined with bare commas, with no spaces, which the comma-wrapped
                // LIKE below depends on.
                UserNos = String.Join(",", p);
            }
            strSQL = String.Empty;
            dbCommand = null;

            // Wrapping both sides in commas matches whole ids only. For example, @iUserID "a,b"
            // becomes ",a,b,", and an employee b matches "%,b,%" while "ab" would not. An empty
            // list matches nothing. The left join keeps import rows that have no employee record.
            strSQL = "SELECT C.NO, C.Array_Id, E.EMPLOYEE_NO, C.USER_NO, C.USER_EMAIL, E.EMPLOYEE_EMAIL, C.CC_EMAIL, C.USER_NAME, E.EMPLOYEE_NAME, C.CHECK_TIMES, C.NOTES "
                + "FROM HR_CHECKINOUT_IMPORT C LEFT JOIN HR_EMPLOYEE E ON C.EMPLOYEE_ID = E.EMPLOYEE_ID "
                + "WHERE ',' + @iUserID + ',' LIKE '%,' + CAST(C.EMPLOYEE_ID AS VARCHAR(36)) + ',%' "
                + "ORDER BY E.EMPLOYEE_NO";

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "iUserID", DbType.String, UserNos);

            // dtIds holds the detail rows: one row per matching import record. It is used for
            // recipients and for the per-NO aggregation.
            var dtIds = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "userIds");

            // Returns one row per distinct NO, with placeholder columns cast to NVARCHAR(MAX) so
            // the loop below can write joined text into them. CHECK_COUNT starts at 0.
            strSQL = @"SELECT DISTINCT C.NO,
                            0 AS CHECK_COUNT,
                            CAST(NULL AS NVARCHAR(MAX)) AS EMPLOYEE_NOS,
                            CAST(NULL AS NVARCHAR(MAX)) AS EMPLOYEE_NAMES,
                            CAST(NULL AS NVARCHAR(MAX)) AS EMAILS,
                            CAST(NULL AS NVARCHAR(MAX)) AS Array_Id,
                            CAST(NULL AS NVARCHAR(MAX)) AS CHECK_TIMES,
                            CAST(NULL AS NVARCHAR(MAX)) AS NOTES
                        FROM HR_CHECKINOUT_IMPORT C
                        WHERE ',' + @iUserID + ',' LIKE '%,' + CAST(C.EMPLOYEE_ID AS VARCHAR(36)) + ',%'";

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "iUserID", DbType.String, UserNos);

            // Rows already in the table are dropped only when there are more than 1000. Below
            // that, they stay in the table that LoadDataSet fills next.
            if (DataTable.Rows.Count > 1000)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Each detail row gets one recipient. When EMPLOYEE_NO is empty (no employee matched
            // the join), USER_EMAIL is used; otherwise EMPLOYEE_EMAIL. Blanks are dropped and
            // duplicates removed.
            var p1 = dtIds.AsEnumerable().Select(c => String.IsNullOrEmpty(c.Field<string>("EMPLOYEE_NO")) ? c.Field<string>("USER_EMAIL") : c.Field<string>("EMPLOYEE_EMAIL")).Where(q => !String.IsNullOrEmpty(q)).Distinct().ToArray();
            MailTo = String.Join(";", p1);
            // CC addresses are pooled from CC_EMAIL across all detail rows, not per import number.
            MailCc = String.Join(";", dtIds.AsEnumerable().Select(c => c.Field<string>("CC_EMAIL")).Where(q => !String.IsNullOrEmpty(q)).Distinct().ToArray());

            foreach (DataRow row in DataTable.Rows)
            {
                // Detail rows are matched to this report row by comparing NO as text. For example,
                // three detail rows with NO "X" give CHECK_COUNT 3 for row "X".
                DataRow[] rows = dtIds.AsEnumerable().Where(c => c.Field<string>("NO") == row["NO"].ToString()).ToArray();
                row["CHECK_COUNT"] = rows.Length;

                // Uses the same fallback as the recipients. If one row links to employee E01 and
                // an unlinked row has USER_NO U7, the result is "E01,U7".
                String[] nos = rows.Select(c => String.IsNullOrEmpty(c.Field<string>("EMPLOYEE_NO")) ? c.Field<string>("USER_NO") : c.Field<string>("EMPLOYEE_NO")).Where(q => !String.IsNullOrEmpty(q)).Distinct().ToArray();
                row["EMPLOYEE_NOS"] = String.Join(",", nos);

                String[] names = rows.Select(c => String.IsNullOrEmpty(c.Field<string>("EMPLOYEE_NO")) ? c.Field<string>("USER_NAME") : c.Field<string>("EMPLOYEE_NAME")).Where(q => !String.IsNullOrEmpty(q)).Distinct().ToArray();
                row["EMPLOYEE_NAMES"] = String.Join(",", names);

                String[] emails = rows.Select(c => String.IsNullOrEmpty(c.Field<string>("EMPLOYEE_NO")) ? c.Field<string>("USER_EMAIL") : c.Field<string>("EMPLOYEE_EMAIL")).Where(q => !String.IsNullOrEmpty(q)).Distinct().ToArray();
                // EMAILS is joined with ";", while the other aggregated columns use ",".
                row["EMAILS"] = String.Join(";", emails);

                String[] arrayIds = rows.Select(c => c.Field<string>("Array_Id")).Where(q => !String.IsNullOrEmpty(q)).Distinct().ToArray();
                row["Array_Id"] = String.Join(",", arrayIds);

                // Check times and notes are de-duplicated as whole strings, so two identical
                // entries for different people appear once.
                String[] checkTimes = rows.Select(c => c.Field<string>("CHECK_TIMES")).Where(q => !String.IsNullOrEmpty(q)).Distinct().ToArray();
                row["CHECK_TIMES"] = String.Join(",", checkTimes);

                String[] notes = rows.Select(c => c.Field<string>("NOTES")).Where(q => !String.IsNullOrEmpty(q)).Distinct().ToArray();
                row["NOTES"] = String.Join(",", notes);
            }

            // Assigned after aggregation, so mDataSet holds the filled CHECK_COUNT and text
            // columns.
            mDataSet = base.DataSet;
        }

        public override string GetParameter(string paraname)
        {
            String userno = string.Empty;
            try
            {
                // Trailing commas are trimmed. A missing variable leaves the value empty because
                // the exception is swallowed.
                userno = GARRERIAMain.SystemVars["GARRERIA_HRM_UserNos"].ToString().TrimEnd(',');
            }
            catch (Exception) { }

            String UserIds = string.Empty;
            try
            {
                UserIds = GARRERIAMain.SystemVars["GARRERIA_HRM_UserIds"].ToString().TrimEnd(',');
            }
            catch (Exception) { }

            // Only the first row is read, and only as a test for whether any data loaded. The
            // three list parameters return "" when the table is empty.
            DataRow MonthCalendar = null;
            if (base.DataSet.Tables[TableName].Rows.Count > 0)
                MonthCalendar = base.DataSet.Tables[TableName].Rows[0];

            switch (paraname)
            {
                case "P_DoanhNghiep": return GARRERIAMain.SystemVars["P_DoanhNghiep"].ToString().Trim();
                case "P_DonVi": return GARRERIAMain.SystemVars["Current_CorpName"].ToString().Trim();
                case "P_NguoiLapEmail": return GARRERIAMain.SystemVars["GARRERIA_HRM_Emp_Email"].ToString().Trim();
                case "P_NguoiLapHoTen": return GARRERIAMain.SystemVars["GARRERIA_HRM_Emp_Name"].ToString().Trim();
                case "P_NgaySinh": return GARRERIAMain.SystemVars["GARRERIA_HRM_Emp_BirthDay"].ToString().Trim();
                case "P_ChucVu": return GARRERIAMain.SystemVars["P_ChucVu"].ToString().Trim();
                case "P_DiaChi": return GARRERIAMain.SystemVars["P_DiaChi"].ToString().Trim();
                // Uses the server's local time in the current culture's default format.
                case "P_NgayTao": return System.DateTime.Now.ToString();

                case "P_List_Collection":
                    if (MonthCalendar != null)
                    {
                        // Builds a report cursor script whose query passes the user list as p1 to
                        // a stored procedure, followed by a stylesheet. For example, userno "A,B"
                        // yields <ReportCursorScript><query p1="A,B"
                        // cmd="UP_RPT_Checkinout_Import"/><xsl
                        // href="Rpt_Checkinout_Import.xslt"/></ReportCursorScript>.
                        string x1 = userno + "\" cmd=\"UP_RPT_Checkinout_Import\"/>";
                        return "<ReportCursorScript><query p1=\"" + x1 + "<xsl href=\"Rpt_Checkinout_Import.xslt\"/></ReportCursorScript>";
                    }
                    else return "";
                // Same procedure and parameter as the list above, rendered with the approval
                // stylesheet instead.
                case "P_List_Approval_Collection":
                    if (MonthCalendar != null)
                    {
                        string x1 = userno + "\" cmd=\"UP_RPT_Checkinout_Import\"/>";
                        return "<ReportCursorScript><query p1=\"" + x1 + "<xsl href=\"Rpt_Checkinout_Approval.xslt\"/></ReportCursorScript>";
                    }
                    else return "";
                case "P_List_Collection_Export":
                    if (MonthCalendar != null)
                    {
                        // Restores the trailing comma removed by TrimEnd, then URL-escapes the
                        // text. For example, "a,b" becomes "a%2Cb%2C", which is passed as p2 to
                        // the export procedure.
                        string x2 = Uri.EscapeDataString(UserIds + ",");
                        string x1 = userno + "\" p2=\"" + x2;
                        return "<ReportCursorScript><query p1=\"" + x1 + "\" cmd=\"UP_RPT_Checkinout_Export\"/><xsl href=\"Rpt_Checkinout_Export.xslt\"/></ReportCursorScript>";
                    }
                    else return "";
            }
            return "";
        }


        public override List<String> GetVarList()
        {
            // Declares twelve names. P_TuNgay has no case in GetParameter, so it falls through and
            // yields an empty string.
            var p = new String[12] { "P_DoanhNghiep", "P_DonVi", "P_NguoiLapHoTen", "P_NguoiLapEmail", "P_NgaySinh", "P_ChucVu", "P_DiaChi", "P_TuNgay", "P_NgayTao", "P_List_Collection", "P_List_Approval_Collection", "P_List_Collection_Export" };
            return new List<String>(p);
        }


        #endregion System's Event

        public void SendEmail(string TemplateId)
        {
            string err = string.Empty;
            string send_from = string.Empty;
            string Title = string.Empty;
            string Html_String = string.Empty;
            try
            {
                // Continues only when SendMail is true and Garreria_AdminGateway_HasService
                // converts to false. A conversion failure goes to the outer catch and is logged.
                if (!(SendMail && Convert.ToBoolean(GARRERIAMain.SystemVars["Garreria_AdminGateway_HasService"]) == false)) return;

                String work_mail;

                // Looks up the current user's mail details. send_from is used here only in the log
                // text.
                Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, out send_from, out work_mail);

                // Only this one template id sends mail. Any other id returns without sending or
                // logging.
                if (TemplateId == "6045eb64-68ab-498f-97ed-3009ec2f1da4")
                {
                    try
                    {
                        // When LoadData found no addresses, a "no recipient" entry is logged
                        // instead of sending.
                        if (!String.IsNullOrEmpty(MailTo))
                        {
                            GetHtml(string.Empty, TemplateId);
                            // Title and body are bound against the whole DataSet. One mail
                            // therefore covers every import number and goes to the combined MailTo
                            // and MailCc lists.
                            Title = bindTitle(DataSet, this.mtitle);

                            Html_String = bindSource(DataSet, mContent);

                            GARRERIA.ShareBusiness.HR.Sys_SendMail mailer = new GARRERIA.ShareBusiness.HR.Sys_SendMail(GARRERIAMain, err, Title, Html_String);

                            mailer.list_to = MailTo;
                            mailer.list_cc = MailCc;

                            bool rs = mailer.Send_Mail(true);
                        }
                        else
                        {
                            Error_Log.Logging(GARRERIAMain, "Send Email Bảng Chấm Công", TemplateId, "Lỗi gửi mail" + err + "\nFrom: " + send_from + "\nTitle: " + Title + "\nKhông có người nhận");
                        }
                    }
                    catch (Exception ex)
                    {
                        Error_Log.Logging(GARRERIAMain, "Send Email Bảng Chấm Công", TemplateId, "Lỗi gửi mail" + err + "\nFrom: " + send_from + "\nTitle: " + Title + "\nErrror: " + ex.Message);
                    }

                }

            }
            catch (Exception ex)
            {
                Error_Log.Logging(GARRERIAMain, "Send Email Bảng Chấm Công", TemplateId, "Lỗi gửi mail" + err + "\nFrom: " + send_from + "\nTitle: " + Title + "\nErrror: " + ex.Message);
            }
        }

        /// <summary>
        /// Gửi tin nhắn Zalo
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="isThrow"></param>
        public void SendZalo(String TemplateId, Boolean isThrow = false)
        {
            string errs = string.Empty;
            string recEmployee_Id = string.Empty;
            try
            {
                // Zalo sends one message per aggregated row, meaning per import number.
                if (SendZaloOa == false) return;

                GARRERIA.ShareBusiness.HR.Hr_Zalo_Oa zalo_oa = new GARRERIA.ShareBusiness.HR.Hr_Zalo_Oa(GARRERIAMain);

                foreach (DataRow r in DataTable.Rows)
                {
                    // The copy is cut down to this single row so that template binding sees only
                    // this import number's data.
                    DataSet ds_new = DataSet.Copy();

                    ds_new.Tables[TableName].Clear();

                    ds_new.Tables[TableName].ImportRow(r);

                    // Recipient key is Array_Id followed by employee numbers. For example, "i1,i2"
                    // and "E01" give "i1,i2,E01". An empty Array_Id leaves a leading comma.
                    string UserNos = r["Array_Id"].ToString() + "," + r["EMPLOYEE_NOS"].ToString();

                    // A placeholder transaction row is created because the message builder takes a
                    // transaction row as input.
                    DataRow fakeTransaction = Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);

                    GARRERIA.ShareBusiness.Zalo.Zalo_Detail zaDetail = Job_Tran_Message.GetDetailZalo(GARRERIAMain, fakeTransaction, r,
                        TemplateId, UserNos, string.Empty, ds_new, null);

                    // A row with no phone numbers is logged and skipped, and the loop continues
                    // with the next row.
                    if (zaDetail.PhoneNumber == null) { errs += recEmployee_Id + "\nKhông có SĐT"; Error_Log.Logging(GARRERIAMain, "ZALO", TemplateId, "Không có SĐT"); continue; }
                    foreach (String phoneNumber in zaDetail.PhoneNumber)
                    {
                        try
                        {
                            // Each number is sent in its own try block, so one failed number does
                            // not stop the rest.
                            zalo_oa.SendMsgZalo(phoneNumber, zaDetail.Messages, zaDetail.FilePath, null
                               , RalsaTia.TransactionType.List);
                        }
                        catch (Exception ex)
                        {
                            var err = ex.Message;
                            //Bỏ vô log
                            Error_Log.Logging(GARRERIAMain, "ZALO", TemplateId, err);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error outside the per-number try ends the whole loop. The finally block still
                // runs after this return and throws the collected text when isThrow is true.
                errs = errs + recEmployee_Id + "\nLỗi: " + ex.Message + "\n";
                // Bỏ vô log
                Error_Log.Logging(GARRERIAMain, "ZALO", TemplateId, "Lỗi gửi tin nhắn\n" + ex.Message);
                return;
            }
            finally
            {
                // Nếu được yêu cầu ném lỗi
                if (isThrow)
                {
                    // SHOW lỗi ra cho người dùng (n nếu n có)
                    if (!String.IsNullOrEmpty(errs)) throw new Exception(errs);
                }
            }
        }


        /// <summary>
        /// Gửi thông báo vào hệ thống pushnotification của Firebase
        /// </summary>
        /// <param name="template_id"></param>
        /// <param name="jsonPath"></param>
        /// <param name="isThrow"></param>
        public void SendFCM(string template_id, string jsonPath, bool isThrow = false)
        {
            string errs = string.Empty;
            string recEmployee_Id = string.Empty;
            try
            {
                if (SendFcm == false) return;
                // FCM sends one notification per aggregated row, using the credential path passed
                // in as jsonPath.
                GARRERIA.ShareBusiness.FCM.Fcm_User_Device fcmMess = new ShareBusiness.FCM.Fcm_User_Device(GARRERIAMain, false);
                foreach (DataRow r in DataTable.Rows)
                {
                    DataSet ds_new = DataSet.Copy();

                    ds_new.Tables[TableName].Clear();

                    ds_new.Tables[TableName].ImportRow(r);

                    string UserNos = r["Array_Id"].ToString() + "," + r["EMPLOYEE_NOS"].ToString();

                    DataRow transInfo = Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);

                    try
                    {
                        GARRERIA.ShareBusiness.FCM.Fcm_Detail fcmDetail = Job_Tran_Message.GetDetailFCM(GARRERIAMain, transInfo, r,
                                    template_id, UserNos, string.Empty, ds_new, null);
                        fcmMess.sendFcmNotify(fcmDetail, jsonPath);
                    }
                    catch (Exception ex)
                    {
                        // Any failure on a row is rethrown to the outer catch. That catch logs it
                        // and stops the remaining rows, unlike the per-number handling in Zalo and
                        // WeCom.
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                errs = errs + recEmployee_Id + "\nLỗi: " + ex.Message + "\n";

                // Bỏ vô log
                Error_Log.Logging(GARRERIAMain, "FCM", template_id, "Lỗi gửi tin nhắn\n" + ex.Message);
                return;
            }
            finally
            {
                // Nếu được yêu cầu ném lỗi
                if (isThrow)
                {
                    // SHOW lỗi ra cho người dùng (n nếu n có)
                    if (!String.IsNullOrEmpty(errs)) throw new Exception(errs);
                }
            }

        }



        /// <summary>
        /// Gửi tin nhắn vào OA của công ty trong WeCom
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="isThrow"></param>
        /// <exception cref="Exception"></exception>
        public void SendWeCom(String TemplateId, Boolean isThrow = false)
        {
            var err = string.Empty;
            var employeeId = string.Empty;
            try
            {
                if (SendWeC == false) return;


                foreach (DataRow r in DataTable.Rows)
                {
                    var newDs = DataSet.Copy();
                    newDs.Tables[TableName].Clear();
                    newDs.Tables[TableName].ImportRow(r);

                    var userNos = r["Array_Id"].ToString() + "," + r["EMPLOYEE_NOS"].ToString();

                    var fakeTransaction = Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    // WeCom reuses the Zalo detail builder to get its phone numbers, message and
                    // file path.
                    var zaDetail = Job_Tran_Message.GetDetailZalo(GARRERIAMain, fakeTransaction, r,
                        TemplateId, userNos, string.Empty, newDs, null);

                    // A row without phone numbers is logged under WECOM and skipped.
                    if (zaDetail.PhoneNumber == null) { err += employeeId + "\nKhông có SĐT"; Error_Log.Logging(GARRERIAMain, "WECOM", TemplateId, "Không có SĐT WeCom"); continue; }
                    foreach (var phoneNumber in zaDetail.PhoneNumber)
                    {
                        try
                        {
                            // Each number is sent separately. A failure is logged and the loop
                            // moves on to the next number.
                            GARRERIA.ShareBusiness.OA_WeCom.WeCom_Mes.sendMess(GARRERIAMain, phoneNumber, zaDetail.Messages, zaDetail.FilePath);
                        }
                        catch (Exception ex)
                        {
                            var strErr = ex.Message;
                            //Bỏ vô log
                            Error_Log.Logging(GARRERIAMain, "WECOM", TemplateId, strErr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error outside the per-number try stops all remaining rows. The error is
                // logged here, and it is thrown from finally only when isThrow is true.
                err = err + employeeId + "\nLỗi: " + ex.Message + "\n";

                // Bỏ vô log
                Error_Log.Logging(GARRERIAMain, "WECOM", TemplateId, "Lỗi gửi WeCom\n" + ex.Message);
                return;
            }
            finally
            {
                // Nếu được yêu cầu ném lỗi
                if (isThrow)
                {
                    // SHOW lỗi ra cho người dùng (n nếu n có)
                    if (!String.IsNullOrEmpty(err)) throw new Exception(err);
                }
            }
        }
    }
}
