/*
 * Builds and sends a password-reset email for one user id. The constructor stores the user id and
 * OTP, then LoadData looks the user up with one query and, when that finds no rows, a second
 * query, leaving the result in mDataSet under TableName with DataTable pointing at it. GetVarList
 * names the template placeholders, and GetParameter returns a value for each name, mostly read
 * from system variables. SendEmail must run after construction: it refuses the admin account and
 * empty lookups, chooses the recipient by template id, loads and binds the template against
 * mDataSet, and sends through Sys_SendMail.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_Email_Reset_Password : TemplateHtm
    {
        /// <summary>
        /// Bound as the i_PAR_ parameter of both lookup queries and compared, case-insensitively,
        /// with the admin user in SendEmail.
        /// </summary>
        private string _UserId = string.Empty;
        /// <summary>
        /// Set by SendEmail from the EMPL_ID column of the first looked-up row.
        /// </summary>
        public string Employee_Id_Request = string.Empty;
        /// <summary>
        /// Set by SendEmail: the EMPL_ID of the first row for the column-based templates, or the
        /// pOTP system variable for the format 5 template.
        /// </summary>
        public string Employee_Id_Receive = string.Empty;
        /// <summary>
        /// Holds the address SendEmail chose, even when that address is empty.
        /// </summary>
        public string Email_To = string.Empty;
        /// <summary>
        /// Returned as the value of the p_OTP placeholder; empty when the caller passes no OTP.
        /// </summary>
        private string _Otp = string.Empty;
        /// <summary>
        /// Fields are assigned before LoadData because LoadData binds _UserId into its queries;
        /// LoadParameter then runs once the data is in place.
        /// </summary>
        public Rpt_Email_Reset_Password(GARRERIAMain garreriaMain, string userid, string otp = "") : base(garreriaMain, PageName.nameof(PAGE._FORGET_VIEW_))
        {
            _UserId = userid;
            _Otp = otp;
            Report_File_Name = PageName.nameof(PAGE._FORGET_VIEW_);
            LoadData();
            LoadParameter();

        }
        #region override
        /// <summary>
        /// Runs a fixed query with no parameters into DataSet and points DataTable at the loaded
        /// table.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlStr = PageName.nameof(QueryStatement._FORGET_VIEW_Query_One_21);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadData()
        {
            mDataSet = new DataSet();
            string sqlStr = string.Empty;
            System.Data.DataTable tb = new System.Data.DataTable(TableName);
            // The query text goes through GetQueryCheckLanguage with the application name and the
            // forget-view language key before it runs.
            sqlStr = CCustom.GetQueryCheckLanguage(PageName.nameof(QueryStatement._FORGET_VIEW_Query_Two_21), GARRERIAMain.GetAppName(HRMName.Key_Application_One), PageName.nameof(Language_Key._FORGET_VIEW_));
            System.Data.Common.DbCommand cmdValidate = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            GARRERIAMain.DbMain.AddInParameter(cmdValidate, PageName.nameof(Prefix.i_PAR_), System.Data.DbType.AnsiString, _UserId);
            tb = GARRERIAMain.DbMain.LoadDataTable(cmdValidate, PageName.nameof(PAGE._FORGET_VIEW_));
            // Fallback lookup: when the first query returns no row for the user id, the second
            // query is tried with the same parameter.
            if (tb.Rows.Count == 0)
            {
                sqlStr = CCustom.GetQueryCheckLanguage(PageName.nameof(QueryStatement._FORGET_VIEW_Query_Three_21), GARRERIAMain.GetAppName(HRMName.Key_Application_One), PageName.nameof(Language_Key._FORGET_VIEW_));
                cmdValidate = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                GARRERIAMain.DbMain.AddInParameter(cmdValidate, PageName.nameof(Prefix.i_PAR_), System.Data.DbType.AnsiString, _UserId);
                tb = GARRERIAMain.DbMain.LoadDataTable(cmdValidate, PageName.nameof(PAGE._FORGET_VIEW_));
            }
            
            // mDataSet is recreated at the top of each call, so the table is always added as a
            // copy; tb itself is not kept.
            if (!mDataSet.Tables.Contains(TableName)) { mDataSet.Tables.Add(tb.Copy()); }
            // DataTable may still have zero rows here; SendEmail checks for that before reading
            // from it.
            DataTable = mDataSet.Tables[TableName];
        }

        public override string GetParameter(string paraname)
        {
            string fsDateFormat = GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(VariablesBase.FIN_DATE_FORMAT)).ToString();
            // Get lại data mà cursor đang đứng
            if (mDataSet.Tables[mTableName] != null)
            {
                if (mDataSet.Tables[mTableName].Rows.Count > PageName.nameof(Num._0))
                {
                    DataRow dr = mDataSet.Tables[mTableName].Rows[PageName.nameof(Num._0)];
                }
            }
            // Each placeholder name maps to a system variable, trimmed; some names differ from
            // their variable, e.g. NAME_ reads EMPLOYEE_NAME and RECEIVE_EMPLID_HEADER reads
            // _RECEIVE_EMPLID_HEADER_.
            if (paraname == PageName.nameof(_Para._REQUEST_EMPLID_HEADER_))
                return GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para._REQUEST_EMPLID_HEADER_)).ToString().Trim();
            if (paraname == PageName.nameof(_Para.RECEIVE_EMPLID_HEADER))
                return GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para._RECEIVE_EMPLID_HEADER_)).ToString().Trim();
            if (paraname == PageName.nameof(_Para.NAME_))
                return GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.EMPLOYEE_NAME)).ToString().Trim();
            if (paraname == PageName.nameof(_Para.p_USER_ID))
                return GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.USER_ID)).ToString().Trim();
            // The current-date placeholder reads the system variable keyed by
            // CRoleAccess._fcnb_input2.
            if (paraname == PageName.nameof(_Para.p_current_date))
                return GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(CRoleAccess._fcnb_input2)).ToString().Trim();
            if (paraname == PageName.nameof(_Para.p_STAFF_CODE))
                return GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.p_STAFF_CODE)).ToString().Trim();
            if (paraname == PageName.nameof(_Para.p_WORK_EMAIL))
                return GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.p_WORK_EMAIL)).ToString().Trim();
            // Returns the current local time as text, not a stored value.
            if (paraname == PageName.nameof(_Para.p_HRM_FORGET_CODE))
                return System.DateTime.Now.ToString();
            if (paraname == PageName.nameof(_Para.p_OTP))
                return _Otp;
            // Any name not matched above yields an empty string.
            return "";
        }

        public override List<string> GetVarList()
        {
            // The list is seeded from ImportHeader and must hold at least nine entries, or the
            // assignment to index 8 throws; entries past index 8 keep what ImportHeader gave.
            var lstVar = new List<string>(ImportHeader(PageName.nameof(Num._14)));
            lstVar[PageName.nameof(Num._0)] = (PageName.nameof(_Para._REQUEST_EMPLID_HEADER_));
            lstVar[PageName.nameof(Num._1)] = (PageName.nameof(_Para.RECEIVE_EMPLID_HEADER));
            lstVar[PageName.nameof(Num._2)] = (PageName.nameof(_Para.NAME_));
            lstVar[PageName.nameof(Num._3)] = (PageName.nameof(_Para.p_USER_ID));
            lstVar[PageName.nameof(Num._4)] = (PageName.nameof(_Para.p_current_date));

            lstVar[PageName.nameof(Num._5)] = (PageName.nameof(_Para.p_STAFF_CODE));

            lstVar[PageName.nameof(Num._6)] = (PageName.nameof(_Para.p_WORK_EMAIL));

            lstVar[PageName.nameof(Num._7)] = (PageName.nameof(_Para.p_HRM_FORGET_CODE));
            lstVar[PageName.nameof(Num._8)] = (PageName.nameof(_Para.p_OTP));
            return lstVar;
        }
        #endregion
        /// <summary>
        /// TemplateId chooses where the recipient address comes from: system variables for format
        /// 5, the WORK_EMAIL column for SendEmailProvidedEmail, and the EMAIL column otherwise.
        /// </summary>
        public void SendEmail(string TemplateId)
        {
            string emailTo = string.Empty;
            string emailCc = string.Empty;
            string title = string.Empty;
            string content = string.Empty;
            string OTP = string.Empty;
            try
            {
                //reset pass admin
                if (_UserId.ToUpper() == GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.AdminGeneral)).ToString().ToUpper())
                {
                    throw new System.Exception("This user cannot be reset password");
                }
                // An empty lookup ends the call here, so every branch below can read row 0.
                if (base.DataTable.Rows.Count == 0)
                {
                    throw new System.Exception("Email không tồn tại hoặc không đúng định dạng email");
                }
                Employee_Id_Request = base.DataTable.Rows[PageName.nameof(Num._0)][PageName.nameof(APP_CONTROL.EMPL_ID)].ToString();
                if(TemplateId == PageName.nameof(_Para._FORGET_VIEW_TEMPFORMAT5Email))
                {
                    //format 5
                    try
                    {
                        // Failures reading p_Email are swallowed, leaving emailTo empty so the OTP
                        // lookup below can run.
                        emailTo = GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.p_Email)).ToString();
                    }
                    catch (Exception)
                    {
                    }
                    if (string.IsNullOrEmpty(emailTo))
                    {
                        try
                        {
                            // The pOTP system variable is used as the key for looking up the
                            // employee's work mail; a failure reading it leaves OTP empty and no
                            // lookup is made.
                            OTP = GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.pOTP)).ToString();
                        }
                        catch (Exception)
                        {
                        }
                        if (!string.IsNullOrEmpty(OTP))
                        {
                            string otherMail = string.Empty;
                            Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, OTP, out emailTo, out otherMail);
                        }
                    }
                    // Set even when no address was found, so the caller can still read what was
                    // tried.
                    Employee_Id_Receive = OTP;
                    Email_To = emailTo;
                    if (!string.IsNullOrEmpty(emailTo))
                    {
                        // mtitle and mContent are checked right after this call, so a template
                        // without a title or body fails before anything is sent.
                        GetHtml(string.Empty, TemplateId);
                        if (string.IsNullOrEmpty(mtitle)) { throw new System.Exception("Error - Chưa cấu hình tiêu đề mail ####404card"); }
                        // Title and body are bound against mDataSet, the same data loaded by
                        // LoadData.
                        title = bindTitle(mDataSet, mtitle);
                        if (string.IsNullOrEmpty(mContent)) { throw new System.Exception("Error - Chưa cấu hình nội dung mail ####404card"); }
                        content = bindSource(mDataSet, mContent);
                        Sys_SendMail obj = new Sys_SendMail(GARRERIAMain, emailTo, title, content)
                        {
                            list_to = emailTo
                            ,list_cc = emailCc
                        };
                        // The SEND_MAIL system variable becomes a flag: any non-zero integer
                        // passes true, zero passes false.
                        bool val = obj.Send_Mail(GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.SEND_MAIL)).SafeToInt() != 0);
                        // A false result from Send_Mail is turned into an exception, so a return
                        // without an exception means the send reported success.
                        if (!val) { throw new System.Exception("Error - SendMail ####404card"); }
                    }
                    else
                    {   
                        throw new System.Exception("Error - SendMail ####404card");
                    }
                }
                else if (TemplateId == PageName.nameof(_Para.SendEmailProvidedEmail))
                {
                    // Row 0 exists here because of the earlier empty check; the address comes from
                    // WORK_EMAIL.
                    if (base.DataTable.Rows.Count > PageName.nameof(Num._0))
                    {
                        emailTo = base.DataTable.Rows[PageName.nameof(Num._0)][PageName.nameof(Headers.WORK_EMAIL)].ToString();
                        Email_To = emailTo;
                        Employee_Id_Receive = base.DataTable.Rows[PageName.nameof(Num._0)][PageName.nameof(APP_CONTROL.EMPL_ID)].ToString();
                    }
                    if (!string.IsNullOrEmpty(emailTo))
                    {
                        GetHtml(string.Empty, TemplateId);
                        if (string.IsNullOrEmpty(mtitle)) { throw new System.Exception("Error - Chưa cấu hình tiêu đề mail ####404card"); }
                        title = bindTitle(mDataSet, mtitle);
                        if (string.IsNullOrEmpty(mContent)) { throw new System.Exception("Error - Chưa cấu hình nội dung mail ####404card"); }
                        content = bindSource(mDataSet, mContent);
                        Sys_SendMail obj = new Sys_SendMail(GARRERIAMain, emailTo, title, content)
                        {
                            list_to = emailTo
                            , list_cc = emailCc
                        };
                        bool val = obj.Send_Mail(GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.SEND_MAIL)).SafeToInt() != 0);
                        if (!val) { throw new System.Exception("Error - SendMail ####404card"); }
                    }
                    else
                    {
                        // An empty WORK_EMAIL value ends the call with a send error, without
                        // loading any template.
                        throw new System.Exception("Error - SendMail ####404card");
                    }
                }
                else
                {
                    if (base.DataTable.Rows.Count > PageName.nameof(Num._0))
                    {
                        // Other template ids read the address from the EMAIL column instead of
                        // WORK_EMAIL.
                        emailTo = base.DataTable.Rows[PageName.nameof(Num._0)][PageName.nameof(_Para.EMAIL)].ToString();
                        Email_To = emailTo;
                        Employee_Id_Receive = base.DataTable.Rows[PageName.nameof(Num._0)][PageName.nameof(APP_CONTROL.EMPL_ID)].ToString();
                    }
                    if (!string.IsNullOrEmpty(emailTo))
                    {
                        GetHtml(string.Empty, TemplateId);
                        if (string.IsNullOrEmpty(mtitle)) { throw new System.Exception("Error - Chưa cấu hình tiêu đề mail ####404card"); }
                        title = bindTitle(mDataSet, mtitle);
                        if (string.IsNullOrEmpty(mContent)) { throw new System.Exception("Error - Chưa cấu hình nội dung mail ####404card"); }
                        content = bindSource(mDataSet, mContent);
                        Sys_SendMail obj = new Sys_SendMail(GARRERIAMain, emailTo, title, content)
                        {
                            list_to = emailTo
                            , list_cc = emailCc
                        };
                        bool val = obj.Send_Mail(GARRERIAMain.SystemVars.GetSystemVar(PageName.nameof(_Para.SEND_MAIL)).SafeToInt() != 0);
                        if (!val) { throw new System.Exception("Error - SendMail ####404card"); }
                    }
                    else
                    {
                        throw new System.Exception("Error - SendMail ####404card");
                    }
                }
            }
            catch (Exception sEx)
            {
                // Every error, including the validation messages above, is rethrown to the caller.
                throw sEx;
            }

        }

    }
}
