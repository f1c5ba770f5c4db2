/*
 * Builds a leave notification from employee and leave data and delivers it by mail, Zalo, FCM push
 * and WeCom. The second constructor reads one system flag per channel; if any is on, it stores the
 * passed table, loads fields, data and parameters, then calls each enabled sender in turn.
 * LoadData turns the employee ids into the key string, fetches employee and leave rows through two
 * stored procedures, builds the mail recipient lists, and writes per-employee summaries into each
 * leave row. The senders read that shared DataSet: mail sends one message for all rows, while the
 * other channels send one message per leave row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness.Zalo;
using GARRERIA.ShareBusiness.OA_WeCom;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Design;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Tools;
using RalsaTia;
using TransactionType = RalsaTia.TransactionType;


namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Leave_Hour_Import : TemplateHtm
    {
        #region thiết lập và biến báo mail
        /// <summary>
        /// Set only by the second constructor, and only when some channel is enabled; while
        /// non-null, LoadData rebuilds mPr_Key from its Employee_Id column.
        /// </summary>
        private System.Data.DataTable _tblLeave_Hour_Main = null;
        /// <summary>
        /// Each flag stays false when its system variable is missing or cannot be converted,
        /// because the constructor swallows those errors.
        /// </summary>
        bool _bIsSendMail = false;
        bool _bIsSendZalo = false;
        bool _bIsSendFcm = false;
        bool _bIsSendWecom = false;
        /// <summary>
        /// Comma-joined address lists filled by LoadData and read only by SendEmail.
        /// </summary>
        string list_to = string.Empty;
        string list_cc = string.Empty;
        /// <summary>
        /// Comma-separated key string passed as pr_str_id to both stored procedures in LoadData.
        /// </summary>
        string mPr_Key = string.Empty;
        /// <summary>
        /// Loads data and parameters for a single key and sends nothing; pr_key must be non-null,
        /// since ToString is called on it.
        /// </summary>
        public Rpt_Leave_Hour_Import(GARRERIAMain ftsmain, object pr_key)
            : base(ftsmain, "HrLeave_Hour_Import")
        {
            Report_File_Name = "HrLeave_Hour";
            mPr_Key = pr_key.ToString();

            LoadData();

            LoadParameter();
        }
        /// <summary>
        /// Loads and sends in one step; when every channel flag is off, nothing is loaded or sent.
        /// </summary>
        public Rpt_Leave_Hour_Import(GARRERIAMain garreriaMain, System.Data.DataTable dt, System.Data.DataTable dtTransf, string templateid, string jsonPath)
            : base(garreriaMain, "HrLeave_Hour_Import")
        {
            // Each flag is read in its own try block, so a missing or bad value for one channel
            // does not stop the others from being read.
            try
            {
                _bIsSendMail = System.Convert.ToBoolean(GARRERIAMain.SystemVars["IsSendMail"]);
            }
            catch (Exception ex) { }

            try
            {
                _bIsSendZalo = System.Convert.ToBoolean(GARRERIAMain.SystemVars["IsSendZalo"]);
            }
            catch (Exception ex) { }

            try
            {
                _bIsSendFcm = System.Convert.ToBoolean(GARRERIAMain.SystemVars["IsSendFcm"]);
            }
            catch (Exception ex) { }
            try
            {
                _bIsSendWecom = System.Convert.ToBoolean(GARRERIAMain.SystemVars["IsSendWeCom"]);
            }
            catch (Exception ex) { }
            if (_bIsSendMail || _bIsSendZalo || _bIsSendFcm || _bIsSendWecom)
            {
                _tblLeave_Hour_Main = dt;
                Report_File_Name = "HrLeave_Hour";
                LoadFields();
               
                // LoadData must run before the senders, because it fills list_to, list_cc and the
                // Hr* columns that they read.
                LoadData();

                LoadParameter();

                // Channels go in a fixed order: mail, Zalo, FCM, WeCom. The later senders get
                // isThrow false, so their failures are logged and do not stop the channels after
                // them.
                if(_bIsSendMail)
                {
                    SendEmail(templateid);
                }    
                if(_bIsSendZalo)
                {
                    SendZalo(templateid, false);
                }
                if (_bIsSendFcm)
                {
                    SendFCM(templateid, jsonPath, false);
                }
                if (_bIsSendWecom)
                {
                    SendWeCom(templateid, false);
                }    
            } 
        }
        #endregion

        public override void LoadEmptyData()
        {
            // A SELECT with no FROM returns one row of empty strings, which gives the table its
            // columns without loading real data.
            string strCommand = "select   '' as id"
                                + ", '' as report_url"
                                + ", '' as pr_type"
                                + ", '' as file_name"
                                + ", '' as user_create" 
                                + ", '' as user_edit "
                                + ", '' as note";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strCommand), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadData()
        {
            if (_tblLeave_Hour_Main != null)
            {
                // Field<Guid> throws if an Employee_Id cell is DBNull. Example: rows for employees
                // A, A and B give the key "A,B".
                string[] sEmployees = _tblLeave_Hour_Main.AsEnumerable().Select(x => x.Field<Guid>("Employee_Id").ToString()).Where(x=> !string.IsNullOrEmpty(x)).Distinct().ToArray();
                mPr_Key = string.Join(",", sEmployees);
            }    

            string strCommand = string.Empty;
            DbCommand cmd = null;
            // The first procedure returns the employee view rows for the ids in mPr_Key; they are
            // used for recipients and per-row summaries.
            strCommand = SQLStoreProcedure.USPGET_HR_EMPLOYEE_VIEW_BY_IDS;
            cmd = GARRERIAMain.DbMain.GetStoredProcCommand(strCommand);

            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_str_id", System.Data.DbType.String, mPr_Key);
            System.Data.DataTable dtEmployees = GARRERIAMain.DbMain.LoadDataTable(cmd, SQLStoreProcedure.USPGET_HR_EMPLOYEE_VIEW_BY_IDS);

            strCommand = SQLStoreProcedure.USPGET_SYS_REPORT_LEAVE_VIEW;
            cmd = GARRERIAMain.DbMain.GetStoredProcCommand(strCommand);

            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_str_id", System.Data.DbType.String, mPr_Key);
            // Rows from an earlier load are cleared before the table is refilled from the leave
            // view procedure.
            if (DataTable.Rows.Count > 0)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            string[] result;

            // For each employee, Work_Mail is used when EmployeeNo is set and Mail_Address when it
            // is empty. Blanks are dropped and duplicates removed, so rows giving M1, M1 and W2
            // produce "M1,W2".
            result = dtEmployees.AsEnumerable().Select(x => string.IsNullOrEmpty(x.Field<string>("EmployeeNo")) ? x.Field<string>("Mail_Address") : x.Field<string>("Work_Mail")).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray();
            list_to = string.Join(",", result);

            // The CC list takes each employee's HrReporter_Mail, with blanks and duplicates
            // removed in the same way.
            list_cc = string.Join(",", dtEmployees.AsEnumerable().Select(x => x.Field<string>("HrReporter_Mail")).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray());

            // Each leave row is matched to employee rows by EmployeeId, and the aggregates are
            // written back into it. The result set must already have these columns, or the indexer
            // throws ArgumentException.
            foreach (DataRow row in DataTable.Rows)
            {
                // The helper holds the current leave row so that its IsSameEmployee method can
                // serve as the Where predicate.
                RowWorkingPlaceEmployeDayOff wkplax = new RowWorkingPlaceEmployeDayOff();

                wkplax.workingLeaveRow = row;

                DataRow[] wkrowe = dtEmployees.AsEnumerable().Where(wkplax.IsSameEmployee).ToArray();

                // Stores how many employee rows matched this leave row.
                row["HrDays"] = (int)wkrowe.Count();

                // Uses EmployeeNo when present and falls back to Employee_No otherwise; the
                // distinct values are joined with commas.
                string[] wkEmployeeNos = wkrowe.Select(x => string.IsNullOrEmpty(x.Field<string>("EmployeeNo")) ? x.Field<string>("Employee_No") : x.Field<string>("EmployeeNo")).Where(x => !(string.IsNullOrEmpty(x))).Distinct().ToArray();
                row["HrEmployeeNos"] = string.Join(",", wkEmployeeNos);

                // The same EmployeeNo switch picks Team_Id for rows that have a number and
                // Team_Name for rows that do not.
                string[] wkteamIds = wkrowe.Select(x => string.IsNullOrEmpty(x.Field<string>("EmployeeNo")) ? x.Field<string>("Team_Name") : x.Field<string>("Team_Id")).Where(x => !(string.IsNullOrEmpty(x))).Distinct().ToArray();
                row["HrTeamIds"] = string.Join(",", wkteamIds);

                string[] wkMails = wkrowe.Select(x => string.IsNullOrEmpty(x.Field<string>("EmployeeNo")) ? x.Field<string>("Mail_Address") : x.Field<string>("Work_Mail")).Where(x => !(string.IsNullOrEmpty(x))).Distinct().ToArray();
                row["HrMails"] = string.Join(",", wkMails);

                string[] wkdepNames = wkrowe.Select(x => x.Field<string>("Department_Name")).Where(x => !(string.IsNullOrEmpty(x))).Distinct().ToArray();
                row["Department_Name"] = string.Join(",", wkdepNames);

                // Overwrites the leave row's HrDepartmentNos with the distinct, non-blank values
                // from the employee view's column of the same name.
                string[] wkdepNos = wkrowe.Select(x => x.Field<string>("HrDepartmentNos")).Where(x => !(string.IsNullOrEmpty(x))).Distinct().ToArray();
                row["HrDepartmentNos"] = string.Join(",", wkdepNos);

            }


            // mDataSet refers to the same DataSet instance, so later changes to DataSet are
            // visible through it.
            mDataSet = DataSet;
        }
        /// <summary>
        /// Turns a template placeholder name into text. Both system lists are read inside try
        /// blocks and have trailing commas trimmed, so "A,B," becomes "A,B", and a missing variable
        /// leaves an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string inClause = string.Empty;
            try
            {
                string val = GARRERIAMain.SystemVars[SystemParameter.LEAVE_REFERENCE_DATE].ToString();
                inClause = val.TrimEnd(',');
            }
            catch (Exception ex)
            {
            }

            string inClause2 = string.Empty;
            try
            {
                string val = GARRERIAMain.SystemVars["LEAVE_WORKING_PLACE_ID"].ToString();
                inClause2 = val.TrimEnd(',');
            }
            catch (Exception ex)
            {
            }

            // wr_Row is only a presence check: the three HR_LEAVE_* link cases return "" when the
            // leave table has no rows.
            DataRow wr_Row = null;
            if (DataSet.Tables[TableName].Rows.Count > 0)
            {
                wr_Row = DataSet.Tables[TableName].Rows[0];
            }    

            switch (paraname)
            {
                case RPH_LEAVE.USER_USER1_SYS:
                    return GARRERIAMain.SystemVars[RPH_LEAVE.USER_USER1_SYS].ToString().Trim();

                case RPH_LEAVE.USER_USER2_SYS:
                    return GARRERIAMain.SystemVars[MyParameter.LOGIN_USER].ToString().Trim();

                case RPH_COMMON.LOGIN_COMPANY_ID_SYS:
                    return GARRERIAMain.SystemVars[MyParameter.LOGIN_COMPANY_ID].ToString().Trim();

                case RPH_LEAVE.SYS_LEAVE_REFERENCE_DATE:
                    return GARRERIAMain.SystemVars[SystemParameter.LEAVE_REFERENCE_DATE].ToString().Trim();

                case RPH_LEAVE.SYS_LEAVE_WORKING_PLACE_ID:
                    return GARRERIAMain.SystemVars[SystemParameter.LEAVE_WORKING_PLACE_ID].ToString().Trim();

                case RPH_LEAVE.SYS_DAY_OFF:
                    return GARRERIAMain.SystemVars[RPH_LEAVE.SYS_DAY_OFF].ToString().Trim();

                case RPH_LEAVE.SYS_REG_IN_DATE:
                    return GARRERIAMain.SystemVars[RPH_LEAVE.SYS_REG_IN_DATE].ToString().Trim();

                case RPH_COMMON.SYS_DATE:
                    // Uses the current local time, formatted with the current culture's default
                    // format.
                    return System.DateTime.Now.ToString();

                case RPH_LEAVE.HR_LEAVE_COMPANY_ID:
                    if (wr_Row != null)
                    {
                        // A comma is appended again after trimming. Example: inClause "X,Y" gives
                        // STRING_QUOTE + "X,Y," + COMPANY_ID.
                        string company_ids = inClause + ",";
                        return GARRERIAMainBase.STRING_QUOTE + company_ids + RPH_LEAVE.COMPANY_ID;
                    }
                    return "";
                case RPH_LEAVE.HR_LEAVE_BRANCH_ID:
                    if (wr_Row != null)
                    {
                        string branch_ids = inClause + ",";
                        return GARRERIAMainBase.STRING_QUOTE + branch_ids + RPH_LEAVE.BRANCH_ID;
                    }
                    return "";

                case RPH_LEAVE.HR_LEAVE_WORKING_PLACE_ID:
                    if (wr_Row != null)
                    {
                        // Only the working-place list is URL-escaped, after its trailing comma is
                        // added back. Example: "W1,W2" becomes "W1%2CW2%2C", which is placed
                        // between WORKING_PLACE_ID and HR_LEAVE_LIST.
                        string data = System.Uri.EscapeDataString(inClause2 + ",");
                        string parameter = inClause + RPH_LEAVE.WORKING_PLACE_ID + data;
                        return GARRERIAMainBase.STRING_QUOTE + parameter + RPH_LEAVE.HR_LEAVE_LIST;
                    }
                    return "";
            }
            return "";
        }
        /// <summary>
        /// Names of the placeholders the template may use; each one is resolved through
        /// GetParameter, and any name with no case there yields "".
        /// </summary>
        public override List<string> GetVarList()
        {
            List<string> vlist = new List<string>(
                new string[] {
                    RPH_LEAVE.USER_USER1_SYS,
                    RPH_LEAVE.USER_USER2_SYS,
                    RPH_COMMON.LOGIN_COMPANY_ID_SYS,
                    RPH_LEAVE.SYS_LEAVE_REFERENCE_DATE,
                    RPH_LEAVE.SYS_LEAVE_WORKING_PLACE_ID,
                    RPH_LEAVE.SYS_DAY_OFF,
                    RPH_LEAVE.SYS_REG_IN_DATE,
                    RPH_LEAVE.HR_LEAVE_EMPLOYEE_NO,
                    RPH_COMMON.SYS_DATE,
                    RPH_LEAVE.HR_LEAVE_COMPANY_ID,
                    RPH_LEAVE.HR_LEAVE_BRANCH_ID,
                    RPH_LEAVE.HR_LEAVE_WORKING_PLACE_ID
                });
            return vlist;
        }
        /// <summary>
        /// Sends nothing when mail is off or when the ReportSendMail variable is numeric. Otherwise
        /// it sends one message for the whole DataSet, and only for the leave mail template id; any
        /// other template id is a no-op.
        /// </summary>
        public void SendEmail(string TemplateId)
        {
            string strException = string.Empty;
            string sendCcEmail = string.Empty;
            string subject = string.Empty;
            string body = string.Empty;

            try
            {
                if (_bIsSendMail)
                {
                    if (Utilities.IsNumeric(GARRERIAMain.SystemVars["ReportSendMail"]))
                        return;
                }
                else
                    return;

                string sendFrom;
                // Looks up the current user's work mail details; sendCcEmail is then included in
                // the log text.
                Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, out sendCcEmail, out sendFrom);

                if (TemplateId == WFPM_Template_Settings.CONST_TEMPLATE_LEAVE_MAIL)
                {
                    try
                    {
                        Sys_SendMail sendMail;
                        if (!string.IsNullOrEmpty(list_to))
                        {
                            // Title and body are bound against the whole DataSet, so a single
                            // message covers every leave row.
                            GetHtml(string.Empty, TemplateId);
                            subject = bindTitle(DataSet, mtitle);
                            body = bindSource(DataSet, mContent);

                            sendMail = new Sys_SendMail(GARRERIAMain, strException, subject, body);
                            sendMail.list_to = list_to;
                            sendMail.list_cc = list_cc;
                            bool logging = sendMail.Send_Mail(false);
                        }
                        else
                        {
                            // When no recipient address was found, the attempt is logged instead
                            // of sent.
                            Error_Log.Logging(GARRERIAMain, "SendEmail", TemplateId, "sendTo|sendFrom|sendCcEmail|subject|body : " + strException + " - " + sendCcEmail + " - " + subject + " - She/he doesnt have email ");
                        }
                    }
                    catch (Exception ex)
                    {
                        Error_Log.Logging(GARRERIAMain, "SendEmail", TemplateId, "sendTo|sendFrom|sendCcEmail|subject|body : " + strException + " - " + sendCcEmail + " - " + subject + " - Exception:" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Error_Log.Logging(GARRERIAMain, "SendEmail", TemplateId, "sendTo|sendFrom|sendCcEmail|subject|body : " + strException + " - " + sendCcEmail + " - " + subject + " - Exception:" + ex.Message);
            }
        }
        /// <summary>
        /// Sends one Zalo message per leave row. Each phone failure is logged and skipped; any
        /// other failure ends the loop. With isThrow set, the collected error text is rethrown from
        /// finally.
        /// </summary>
        public void SendZalo(string TemplateId, bool isThrow = false)
        {
            string strException = string.Empty;
            string message = string.Empty;
            try
            {
                if (_bIsSendZalo == false)
                    return;

                Hr_Zalo_Oa zalo = new Hr_Zalo_Oa(GARRERIAMain);
                DataRow dtEmployees = null;
               
                foreach (DataRow item in DataTable.Rows)
                {
                    dtEmployees = item;
                    //lấy data đúng theo dòng item
                    DataSet dtset = DataSet.Copy();
                    dtset.Tables[TableName].Clear();
                    dtset.Tables[TableName].ImportRow(item);

                    // Passes "Department_Name,HrEmployeeNos" as one string, for example
                    // "Sales,E1,E2".
                    string hr_days = dtEmployees["Department_Name"].ToString() + "," + dtEmployees["HrEmployeeNos"].ToString();

                    DataRow dtTmp = Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    Zalo_Detail zalodetail = Job_Tran_Message.GetDetailZalo(GARRERIAMain, dtTmp, dtEmployees, TemplateId, hr_days, string.Empty, dtset);
                    // A row with no phone list is logged and skipped, and the remaining rows
                    // continue.
                    if (zalodetail.PhoneNumber == null)
                    {
                        strException += message;
                        Error_Log.Logging(GARRERIAMain, "Rpt_Leave_Hour_Result", TemplateId, "Sdt bị null");
                        continue;
                    }
                    foreach (string eachphone in zalodetail.PhoneNumber)
                    {
                        try
                        {
                            // A failing phone is logged with its message cut to 500 characters,
                            // and sending moves on to the next phone.
                            zalo.SendMsgZalo(eachphone, zalodetail.Messages, zalodetail.FilePath, null, TransactionType.TEXT_AND_LINK);
                        }
                        catch (Exception ex)
                        {
                            string errormess = ex.Message;
                            if (errormess.Length > 500)
                            {
                                errormess = errormess.Substring(0, 500);
                            }
                            Error_Log.Logging(GARRERIAMain, "Rpt_Leave_Hour_Result", TemplateId, errormess);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-phone sends lands here and stops the remaining rows.
                // The finally block still runs after this return.
                strException = strException + message + "Loi Rpt_Leave_Hour_Result -> " + ex.Message + Environment.NewLine;
                Error_Log.Logging(GARRERIAMain, "Rpt_Leave_Hour_Result", TemplateId, "Exception:" + ex.Message);
                return;
            }
            finally
            {
                // With isThrow set, the exception thrown in finally replaces the normal return.
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(strException))
                        throw new Exception(strException);
                }
            }
            return;
        }
        /// <summary>
        /// Sends one push notification per leave row, using the same single-row DataSet copy as
        /// SendZalo.
        /// </summary>
        public void SendFCM(string template_id, string jsonPath, bool isThrow = false)
        {
            string strException = string.Empty;
            string message = string.Empty;
            try
            {
                if (_bIsSendFcm == false)
                    return;

                var fcm = new Fcm_User_Device(GARRERIAMain, false);

                foreach (DataRow item in DataTable.Rows)
                {
                    //lấy data đúng theo dòng item
                    DataSet dtset = DataSet.Copy();
                    dtset.Tables[TableName].Clear();
                    dtset.Tables[TableName].ImportRow(item);

                    string hr_days = item["Department_Name"].ToString() + "," + item["HrEmployeeNos"].ToString();

                    DataRow dtTmp = Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    // The inner catch rethrows, so one failing row ends the loop at the outer
                    // catch; unlike SendZalo, later rows are not attempted.
                    try
                    {
                        var fcmdetail = Job_Tran_Message.GetDetailFCM(GARRERIAMain, dtTmp, item, template_id, hr_days, string.Empty, dtset);
                        fcm.sendFcmNotify(fcmdetail, jsonPath);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                strException = strException + message + "Loi Rpt_Leave_Hour_Result -> " + ex.Message + Environment.NewLine;
                Error_Log.Logging(GARRERIAMain, "Rpt_Leave_Hour_Import", template_id, "Exception:" + ex.Message);
                return;
            }
            finally
            {
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(strException))
                        throw new Exception(strException);
                }
            }
            return;
        }
        /// <summary>
        /// Builds recipients and text through the Zalo detail builder, then delivers each through
        /// WeCom. Error handling matches SendZalo: per-recipient failures are logged and skipped,
        /// and other failures stop the loop.
        /// </summary>
        public void SendWeCom(string TemplateId, bool isThrow = false)
        {
            string strException = string.Empty;
            string message = string.Empty;

            try
            {
                if (_bIsSendWecom == false)
                    return;

                foreach (DataRow item in DataTable.Rows)
                {
                    DataSet dtset = DataSet.Copy();
                    dtset.Tables[TableName].Clear();
                    dtset.Tables[TableName].ImportRow(item);

                    string hr_Emails = item["Department_Name"].ToString() + "," + item["HrEmployeeNos"].ToString();

                    DataRow dtTmp = Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);

                    // The PhoneNumber entries from this builder become the WeCom recipients for
                    // this row.
                    Zalo_Detail zaDetail = Job_Tran_Message.GetDetailZalo(GARRERIAMain, dtTmp, item, TemplateId, hr_Emails, string.Empty, dtset);

                    if (zaDetail.PhoneNumber == null)
                    {
                        strException += message;
                        Error_Log.Logging(GARRERIAMain, "Rpt_Leave_Hour_Import", TemplateId, "Sdt bị null");
                        continue;
                    }

                    foreach (string eachphone in zaDetail.PhoneNumber)
                    {
                        try
                        {
                            WeCom_Mes.sendMess(GARRERIAMain, eachphone, zaDetail.Messages, zaDetail.FilePath);
                        }
                        catch (Exception ex)
                        {
                            string errormess = ex.Message;
                            if (errormess.Length > 500)
                            {
                                errormess = errormess.Substring(0, 500);
                            }
                            Error_Log.Logging(GARRERIAMain, "Rpt_Leave_Hour_Import", TemplateId, errormess);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                strException = strException + message + "Loi Rpt_Leave_Hour_Result -> " + ex.Message + Environment.NewLine;
                Error_Log.Logging(GARRERIAMain, "Rpt_Leave_Hour_Import", TemplateId, "Exception:" + ex.Message);
                return;
            }
            finally
            {
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(strException))
                        throw new Exception(strException);
                }
            }
            return;
        }
        /// <summary>
        /// Wraps one leave row so that the employee match can be passed to Where as a method group.
        /// </summary>
        private sealed class RowWorkingPlaceEmployeDayOff
        {
            public DataRow workingLeaveRow;
            public bool IsSameEmployee(DataRow x)
            {
                // Compares the values as strings. A DBNull EmployeeId in the leave row becomes "",
                // while a DBNull in the employee row reads as null, so neither one matches the
                // other.
                return x.Field<string>("EmployeeId") == workingLeaveRow["EmployeeId"].ToString();
            }
        }
    }
}
