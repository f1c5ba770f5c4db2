/*
 * Turns contract appendix records into HTML notification messages and delivers them by email, Zalo
 * and FCM push. Each constructor picks a template file for the base class, stores one or more
 * record keys, then calls LoadFields to fill the shared DataSet, DataTable and mDataSet and calls
 * LoadParameter. Only the five-argument constructor reads the three send flags, and it dispatches
 * SendEmail, SendZalo and SendFCM in that order. LoadFields has two paths: for template id
 * "tu-phu-luc-hop-dong" it loads a stored procedure result and adds aggregated list columns to it;
 * otherwise it runs a filtered query and loads an audit table. GetVarList names the template
 * variables and GetParameter returns their values. The recipient lists built by LoadFields are
 * later read by SendEmail.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness.Zalo;
using RalsaTia;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.HR;
using Newtonsoft.Json;
using DevExpress.XtraPrinting.BarCode;
using System.Web;
using TransactionType = RalsaTia.TransactionType;

namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// The base constructor receives the template file name, so the file is fixed before any field
    /// in this class is set.
    /// </summary>
    public class Rpt_Msg_Contract_Appendix : TemplateHtm
    {
        /// <summary>
        /// Assigned only by the five-argument constructor; the other constructors pass null to
        /// LoadFields, so the template path there keeps the key list taken from pr_key.
        /// </summary>
        DataTable dt { set; get; }
        DataRow dtTransf { set; get; }
        /// <summary>
        /// The three send flags stay false unless the five-argument constructor reads them from
        /// system variables, so SendZalo and SendFCM return at once on instances built any other
        /// way.
        /// </summary>
        bool isSendEmail = false;
        bool isSendZalo = false;
        bool isSendFCM = false;
        /// <summary>
        /// A comma-joined key string bound as list_contract_prkey. It starts as pr_key.ToString()
        /// in the first constructor and is replaced by the distinct employee_prkey values when a
        /// table is supplied.
        /// </summary>
        string listContract_Prkey;
        /// <summary>
        /// Used only by the path that is not the template path: a non-empty value adds the WHERE
        /// clause on ConstantDefine.PARAMETER_PR_KEY. Its empty-string default means no such
        /// clause.
        /// </summary>
        public Object Pr_key = string.Empty;
        /// <summary>
        /// Set by the list constructor. When non-empty it adds an IN filter that splits the string
        /// in SQL and binds the string as list_prkey.
        /// </summary>
        string List_Prkey = string.Empty;
        /// <summary>
        /// Employee keys whose work mails GetParameter returns for the "wmails" variable.
        /// </summary>
        string ListEmployeeChecked = string.Empty;
        /// <summary>
        /// Recipient lists joined with commas, built from dtCheck in the template path of
        /// LoadFields. SendEmail sends only when the To list is non-empty.
        /// </summary>
        string listContractApproveTo = string.Empty;
        string listContractApproveCc = string.Empty;
        /// <summary>
        /// Holds the template id. LoadFields and LoadEmptyData branch on it, and only the first and
        /// five-argument constructors set it, so the other constructors always take the path that
        /// is not the template path.
        /// </summary>
        string list_contract_foms_product = string.Empty;

        /// <summary>
        /// Single-key constructor. The template id selects both the file (through GetTempLatename)
        /// and the LoadFields path. A null pr_key throws a NullReferenceException at the ToString
        /// call.
        /// </summary>
        public Rpt_Msg_Contract_Appendix(GARRERIAMain garreriaMain, object pr_key, string templateid = "")
            : base(garreriaMain, GetTempLatename(templateid))
        {
            // Must be set before LoadFields, which branches on this value.
            list_contract_foms_product = templateid;
            Report_File_Name = "Rpt_Msg_Contract_Appendix";
            Pr_key = pr_key;
            listContract_Prkey = pr_key.ToString();
            // dt is still null here, so the template path keeps the key list copied from pr_key.
            LoadFields(dt);
            LoadParameter();
        }

        /// <summary>
        /// The template id is left empty, so this always uses default.htm and the path that is not
        /// the template path, filtered by pr_key.
        /// </summary>
        public Rpt_Msg_Contract_Appendix(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf)
            : base(garreriaMain, GetTempLatename())
        {
            Report_File_Name = "Rpt_Msg_Contract_Appendix";
            Pr_key = pr_key;
            dtTransf = rowTransf;
            LoadFields(dt);
            LoadParameter();
        }

        /// <summary>
        /// Pr_key keeps its empty default here, so only the List_Prkey filter is appended to the
        /// query.
        /// </summary>
        public Rpt_Msg_Contract_Appendix(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker)
            : base(garreriaMain, GetTempLatename())
        {
            Report_File_Name = "Rpt_Msg_Contract_Appendix";
            this.List_Prkey = List_Prkey;
            this.ListEmployeeChecked = ListChecker;
            LoadFields(dt);
            LoadParameter();
        }

        /// <summary>
        /// Always passes PL-default.htm to the base class, whatever templateid is. The body loads
        /// data and sends only when at least one of the three flags reads true.
        /// </summary>
        public Rpt_Msg_Contract_Appendix(GARRERIAMain garreriaMain, DataTable dt, DataTable dtTransf, string templateid, string jsonPath)
        : base(garreriaMain, "PL-default.htm")
        {
            list_contract_foms_product = templateid;
            // Each flag is read in its own try. A value that Convert.ToBoolean cannot convert
            // throws, the exception is swallowed, and that flag stays false while the others are
            // still read.
            try
            {
                isSendEmail = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("systemVars.email_flag"));
            }
            catch { }
            try
            {
                isSendZalo = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("systemVars.zalo_oa_flag"));
            }
            catch { }
            try
            {
                isSendFCM = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("systemVars.fcm_flag"));
            }
            catch { }
            if (isSendEmail || isSendZalo || isSendFCM)
            {
                this.dt = dt;
                Report_File_Name = "Rpt_Msg_Contract_Appendix";
                LoadFields();
                // this.dt was assigned just above, so the template path rebuilds
                // listContract_Prkey from the employee_prkey column of the passed table.
                LoadFields(this.dt);
                LoadParameter();
                // Sends in the fixed order email, Zalo, FCM. Each send method also checks its own
                // flag.
                if (isSendEmail)
                {
                    SendEmail(templateid);
                }

                if (isSendZalo)
                {
                    // isThrow is the negation of DEBUG_OLD. When DEBUG_OLD is false, errors
                    // collected by SendZalo are thrown from its finally block and leave this
                    // constructor, so FCM is not sent.
                    SendZalo(templateid, !ConstantDefine.DEBUG_OLD);
                }

                if (isSendFCM)
                {
                    SendFCM(templateid, jsonPath, !ConstantDefine.DEBUG_OLD);
                }
            }
        }


        /// <summary>
        /// Lấy tên template phù hợp theo template id, nếu chưa có mẫu từng thì sử dụng mẫu default.htm
        /// Nếu là phụ lục hợp đồng thì mẫu mặc định PL-default.htm
        /// </summary>
        /// <param name="templateid"></param>
        /// <returns></returns>
        private static string GetTempLatename(string templateid = "")
        {
            // Exact, case-sensitive match. Any other value, including the empty default, gives
            // default.htm.
            if (templateid == "tu-phu-luc-hop-dong")
            {
                return "PL-default.htm";
            }
            else
            {
                return "default.htm";
            }
        }

        /// <summary>
        /// Uses the same two paths as LoadFields but does not add the aggregated list columns.
        /// </summary>
        public override void LoadEmptyData()
        {
            if (list_contract_foms_product == "tu-phu-luc-hop-dong")
            {
                if (dt != null)
                {
                    // Distinct employee keys replace the key list. For example, rows with keys A,
                    // B, A give "A,B". A DBNull in employee_prkey makes Field<Guid> throw an
                    // InvalidCastException.
                    string[] dsEmployee = dt.AsEnumerable()
                                        .Select(x => System.Convert.ToString(x.Field<Guid>("employee_prkey")))
                                        .Where(x => !string.IsNullOrEmpty(x))
                                        .Distinct()
                                        .ToArray();
                    listContract_Prkey = string.Join(",", dsEmployee);
                }   
                string sql = string.Empty;
                DbCommand command = null;
                sql = @"SELECT
                              [employee_prkey]										--00
	                        , [employee_id]											--01
                        FROM 
	                        [dbo].[hr_employee_full_list]                           --02
                        WHERE 
	                        [employee_prkey] IN (@list_contract_prkey)";
                command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                DataTable dtCheck = GARRERIAMain.DbMain.LoadDataTable(command, "default.htm");
                sql = @"SP_HR_MSG_CONTRACT_230_LETTER";
                command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(command, "list_contract_prkey", DbType.AnsiStringFixedLength, listContract_Prkey);
                // Rows already in DataTable are cleared before the reload into the same table
                // name.
                if (DataTable.Rows.Count > 0)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // Outside the template path, mDataSet is replaced by a new DataSet and DataTable
                // is pointed at the table loaded into it.
                string sql = string.Empty;
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                mDataSet = new DataSet();
                GARRERIAMain.DbMain.LoadDataSet(command, mDataSet, TableName);
                DataTable = mDataSet.Tables[TableName];
            }
        }


        /// <summary>
        /// Load dữ liệu cho máy tinh
        /// </summary>
        private void LoadFields(DataTable dt)
        {
            // Template path: it loads rows for the key list, builds the mail recipient lists, and
            // then adds per-row aggregated columns.
            if (list_contract_foms_product == "tu-phu-luc-hop-dong")
            {
                if (dt != null)
                {
                    // Runs only when a table was passed in. A Guid string is never empty, so the
                    // Where keeps every key and Distinct removes repeats.
                    string[] dsEmployee = dt.AsEnumerable()
                        .Select(x => Convert.ToString(x.Field<Guid>("employee_prkey")))
                        .Where(x => !string.IsNullOrEmpty(x))
                        .Distinct()
                        .ToArray();
                    listContract_Prkey = string.Join(",", dsEmployee);
                }

                string sql = string.Empty;
                DbCommand command = null;
                sql = @"SELECT
                              [employee_prkey]										--00
	                        , [employee_id]											--01
                        FROM 
	                        [dbo].[hr_employee_full_list]                           --02
                        WHERE 
	                        [employee_prkey] IN (@list_contract_prkey)";
                command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(command, "list_contract_prkey", DbType.AnsiStringFixedLength, listContract_Prkey);
                DataTable dtCheck = GARRERIAMain.DbMain.LoadDataTable(command, "default.htm");
                sql = @"SP_HR_MSG_CONTRACT_230_LETTER";
                command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The stored procedure gets the same comma-joined key string as the lookup query
                // above.
                GARRERIAMain.DbMain.AddInParameter(command, "list_contract_prkey", DbType.AnsiStringFixedLength, listContract_Prkey);
                if (DataTable.Rows.Count > 0)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // The To list holds the distinct non-empty values of the sys_approved_list_id
                // column. For example, the values X, empty, X, Y give "X,Y".
                string[] listContractApprove = dtCheck.AsEnumerable()
                  .Select(x => System.Convert.ToString(x.Field<string>(ConstantDefine.sys_approved_list_id)))
                  .Where(x => !string.IsNullOrEmpty(x))
                  .Distinct()
                  .ToArray();
                listContractApproveTo = string.Join(",", listContractApprove);
                // The Cc list is built the same way from the view_cc_contract_list_id column.
                listContractApproveCc = string.Join(",", dtCheck.AsEnumerable()
                  .Select(x => System.Convert.ToString(x.Field<string>(ConstantDefine.view_cc_contract_list_id)))
                  .Where(x => !string.IsNullOrEmpty(x))
                  .Distinct()
                  .ToArray());
                // Each procedure row is matched to dtCheck rows by comparing the
                // ConstantDefine.PARAMETER_PR_KEY value as a string. The matches fill con_item and
                // six comma-joined list columns on that row.
                foreach (DataRow row in DataTable.Rows)
                {
                    DataRow[] dtRows = dtCheck.AsEnumerable()
                                  .Where(r => r.Field<string>(ConstantDefine.PARAMETER_PR_KEY) == row[ConstantDefine.PARAMETER_PR_KEY].ToString())
                                  .ToArray();
                    // Counts matched rows before any Distinct, so duplicates count. For example,
                    // two matches whose ct_from_value is "10" and "10" give con_item 2 but
                    // list_ct_from_value "10".
                    row["con_item"] = (int)dtRows.Count();
                    // ct_attribute_list_prkey
                    string[] strArray = dtRows
                            .Select(x => System.Convert.ToString(x.Field<string>("ct_attribute_list_prkey")))
                            .Where(x => !string.IsNullOrEmpty(x))
                            .Distinct()
                            .ToArray();
                    // Empty and null values are dropped, so a row with no matches, or with only
                    // empty values, gets an empty string rather than DBNull.
                    row["list_attribute"] = string.Join(",", strArray);

                    // ct_modify_attribute_list_prkey
                    string[] strArray3 = dtRows
                             .Select(x => System.Convert.ToString(x.Field<string>("ct_modify_attribute_list_prkey")))
                             .Where(x => !string.IsNullOrEmpty(x))
                             .Distinct()
                             .ToArray();
                    row["list_modify_attribute"] = string.Join(",", strArray3);

                    // approve_decission
                    string[] strArray4 = dtRows
                            .Select(x => System.Convert.ToString(x.Field<string>("approve_decission")))
                            .Where(x => !string.IsNullOrEmpty(x))
                            .Distinct()
                            .ToArray();
                    row["list_approve_decission"] = string.Join(",", strArray4);

                    // ct_from_value
                    string[] strArray5 = dtRows
                            .Select(x => System.Convert.ToString(x.Field<string>("ct_from_value")))
                            .Where(x => !string.IsNullOrEmpty(x))
                            .Distinct()
                            .ToArray();
                    row["list_ct_from_value"] = string.Join(",", strArray5);

                    // ct_from_value_display
                    string[] strArray6 = dtRows
                           .Select(x => System.Convert.ToString(x.Field<string>("ct_from_value_display")))
                           .Where(x => !string.IsNullOrEmpty(x))
                           .Distinct()
                           .ToArray();
                    row["list_ct_from_value_display"] = string.Join(",", strArray6);

                    // ct_to_value
                    string[] strArray7 = dtRows
                           .Select(x => System.Convert.ToString(x.Field<string>("ct_to_value")))
                           .Where(x => !string.IsNullOrEmpty(x))
                           .Distinct()
                           .ToArray();
                    row["list_ct_to_value"] = string.Join(",", strArray7);
                }
                // Points mDataSet at the same DataSet, so GetParameter's reads of
                // mDataSet.Tables[mTableName] see the rows loaded here.
                mDataSet = DataSet;
            }
            else
            {
                string sql = string.Empty;
                DbCommand command = null;
                // The filters are appended to a query text that starts empty.
                if (Pr_key.ToString() != string.Empty)
                {
                    sql += $@" WHERE {ConstantDefine.PARAMETER_PR_KEY} = " + GARRERIAMain.BuildParameterName(ConstantDefine.PARAMETER_PR_KEY);
                }
                if (!String.IsNullOrEmpty(List_Prkey))
                {
                    sql += @" AND hr_recruitment.recruitment_prkey IN (SELECT * FROM garreria_reportView_fn_string_split(@list_prkey))";
                }
                command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The key parameter is added even when Pr_key is empty and no WHERE clause refers
                // to it.
                GARRERIAMain.DbMain.AddInParameter(command, ConstantDefine.PARAMETER_PR_KEY, DbType.AnsiStringFixedLength, Pr_key);
                if (!String.IsNullOrEmpty(List_Prkey))
                {
                    GARRERIAMain.DbMain.AddInParameter(command, "list_prkey", DbType.String, List_Prkey);
                }
                GARRERIAMain.DbMain.LoadDataSet(command, mDataSet, TableName);
                DataTable = mDataSet.Tables[TableName];
                // Only the first row of mTableName drives the audit lookup. Its recruitment key
                // and employee id go to the audit procedure, and the result is loaded into the
                // ConstantDefine.AUDIT table of the same set.
                if (mDataSet.Tables[mTableName].Rows.Count > 0)
                {
                    DataRow contractRow = mDataSet.Tables[mTableName].Rows[0];
                    sql = @"SP_HR_MSG_CONTRACT_APPEDNIX_LETTER_AUDIT @audit_prkey, @audit_employee_id";
                    command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(command, "audit_prkey", DbType.String, contractRow["Hr_recruitment_prkey"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(command, "audit_employee_id", DbType.String, contractRow["Hr_employee_id"].ToString());
                    GARRERIAMain.DbMain.LoadDataSet(command, mDataSet, ConstantDefine.AUDIT);
                }
            }
        }

        /// <summary>
        /// Lấy thông tin của nhân viên nhận thông báo
        /// </summary>
        /// <param name="c_mailnum"></param>
        /// <returns></returns>
        private string getEmployeeMail(string c_mailnum)
        {
            // A null or empty key list returns an empty string without querying the database.
            string strResult = string.Empty;
            if (!string.IsNullOrEmpty(c_mailnum))
            {
                string sql = @"SELECT
                                     A.work_mail									            --00
                                FROM
                                        [dbo].[GARRERIA_PR_fn_hr_get_employee_extend](@session_language)  A
                                WHERE 
                                        A.employee_prkey IN (SELECT * FROM garreria_reportView_fn_string_split(@list_employee))";
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The extended employee function is called with the current session language.
                command.Parameters.Add(GARRERIAMain.DbMain.CreateParameter(ConstantDefine.SESSION_LANGUAGE, DbType.AnsiStringFixedLength, GARRERIAMain.CurrentLanguage));
                GARRERIAMain.DbMain.AddInParameter(command, "list_employee", DbType.String, c_mailnum);
                // Mails are de-duplicated with case-sensitive Distinct and joined with ";". For
                // example, m1, m1, m2 give "m1;m2". A null work_mail survives as one empty
                // segment.
                List<string> Wmail = GARRERIAMain.DbMain.LoadDataTable(command, "employee_mail").AsEnumerable()
                       .Select(x => System.Convert.ToString(x.Field<string>("work_mail"))).Distinct().ToList();
                strResult = string.Join(";", Wmail);
            }
            return strResult;
        }

        /// <summary>
        /// Gọi hàm xử lý param cho các field để thực thi cột Parameter trong bảng ReportInfo
        /// </summary>
        /// <param name="paraname"></param>
        /// <returns></returns>
        public override string GetParameter(string paraname)
        {
            // Every call reads the image URL and runs the getEmployeeMail query below, whatever
            // paraname is; only the audit cases and "wmails" use those results.
            string data = GARRERIAMain.SystemVars.GetSystemVar(ConstantDefine.SYSTEM_VARS_GARRERIA_IMAGE_URL).ToString();
            DataRow row = null;
            // row is the first row of mTableName, or null when that table is empty. The audit
            // cases then return an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
                row = mDataSet.Tables[mTableName].Rows[0];
            string listEmployeeChecked = getEmployeeMail(ListEmployeeChecked);
            switch (paraname)
            {
                case "mail_garreria":
                    return GARRERIAMain.SystemVars.GetSystemVar("systemVars.email_address").ToString().Trim();
                case "systemname":
                    return GARRERIAMain.SystemVars.GetSystemVar("systemVars.email_partner_email").ToString().Trim();
                case "supportlink":
                    return GARRERIAMain.SystemVars.GetSystemVar("systemVars.email_partner_link").ToString().Trim();
                case "garreria_support_name":
                    return GARRERIAMain.SystemVars.GetSystemVar("systemVars.email_partner_name").ToString().Trim();
                case "garreria_support_phone":
                    return GARRERIAMain.SystemVars.GetSystemVar("systemVars.email_partner_phone").ToString().Trim();
                case "garreria_support_link":
                    return GARRERIAMain.SystemVars.GetSystemVar("systemVars.email_partner_link").ToString().Trim();
                case "garreria_support_name_en":
                    return GARRERIAMain.SystemVars.GetSystemVar("systemVars.email_partner_name_en").ToString().Trim();
                // Formats IDENTITY_IMAGE with the image URL and the row's key. That link is then
                // wrapped in IMG_DISPLAY_1 together with IMAGE_SEAL. The result is empty when
                // there is no row or no key column.
                case ConstantDefine.AUDIT_NAME:
                    if (row != null)
                    {
                        if (row.Table.Columns.Contains(ConstantDefine.PARAMETER_PR_KEY))
                        {
                            string param = string.Format(ConstantDefine.IDENTITY_IMAGE, data, row[ConstantDefine.PARAMETER_PR_KEY].ToString());
                            return string.Format(ConstantDefine.IMG_DISPLAY_1, param, ConstantDefine.IMAGE_SEAL);
                        }
                    }
                    return "";
                // Same image link as the case above, wrapped in IMG_DISPLAY_2 instead.
                case ConstantDefine.audit_name_en:
                    if (row != null)
                    {
                        if (row.Table.Columns.Contains(ConstantDefine.PARAMETER_PR_KEY))
                        {
                            string param = string.Format(ConstantDefine.IDENTITY_IMAGE, data, row[ConstantDefine.PARAMETER_PR_KEY].ToString());
                            return string.Format(ConstantDefine.IMG_DISPLAY_2, param, ConstantDefine.IMAGE_SEAL);
                        }
                    }
                    return "";
                case "wmails":
                    return listEmployeeChecked;
                // Any name not matched above returns an empty string; this includes
                // "_approve_text_image" from GetVarList.
                default:
                    return "";
            }
        }


        /// <summary>
        /// Các field được tạo ra ở dataset có tên .VarList
        /// </summary>
        public override List<string> GetVarList()
        {
            // Eleven variable names in a fixed order. A name gets a value only when it matches a
            // case in GetParameter exactly.
            string[] arrVarList = new string[11];
            arrVarList[0] = "mail_garreria";
            arrVarList[1] = "systemname";
            arrVarList[2] = "supportlink";
            arrVarList[3] = "garreria_support_name";
            arrVarList[4] = "garreria_support_phone";
            arrVarList[5] = "garreria_support_link";
            arrVarList[6] = "garreria_support_name_en";
            arrVarList[7] = "_approve_text_image";
            arrVarList[8] = ConstantDefine.AUDIT_NAME;
            arrVarList[9] = ConstantDefine.audit_name_en;
            arrVarList[10] = "wmails";
            return new List<string>(arrVarList);
        }

        /// <summary>
        /// Hàm thực hiện gửi email với các tham số truyền vào phía dưới
        /// </summary>
        /// <param name="TemplateId"></param>
        public void SendEmail(string TemplateId)
        {
            string sender = string.Empty;
            string sender_display = string.Empty;
            string email_subject = string.Empty;
            string his_key = string.Empty;
            try
            {
                if (!isSendEmail || Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("systemVars.email_flag")))
                {
                    return;
                }
                string FLD_EXTEND;
                // Fills sender_display and FLD_EXTEND for the current user's employee id. In this
                // method they appear only in log text.
                Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, out sender_display, out FLD_EXTEND);
                // Only the "tu-phu-luc-hop-dong" template id sends mail; any other id leaves this
                // method without sending or logging.
                if (TemplateId == "tu-phu-luc-hop-dong")
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(listContractApproveTo))
                        {
                            // GetHtml runs before the title and body are bound from DataSet, so
                            // they come from the template loaded for TemplateId.
                            GetHtml(string.Empty, TemplateId);
                            email_subject = bindTitle(DataSet, mtitle);
                            his_key = bindSource(DataSet, mContent);
                            // To and Cc come from the lists LoadFields built; sender is still the
                            // empty string here.
                            bool mailSent = new Sys_SendMail(GARRERIAMain, sender, email_subject, his_key)
                            {
                                list_to = listContractApproveTo,
                                list_cc = listContractApproveCc,
                            }.Send_Mail(true);
                        }
                        else
                        {
                            //Logging ra bảng log
                            Error_Log.Logging(GARRERIAMain, "Rpt_Msg_Contract_Appendix", TemplateId, String.Format("-->{0}-->{1}-->{2}-->{3}", sender, sender_display, email_subject, "Hr_work_email_register  Null "));
                        }

                    }
                    catch (Exception ex)
                    {
                        //Logging ra bảng log
                        Error_Log.Logging(GARRERIAMain, "Rpt_Msg_Contract_Appendix", TemplateId, String.Format("-->{0}-->{1}-->{2}-->{3}-->{4}", sender, sender_display, email_subject, " Send_Mail Exception ", ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors outside the inner try, including the call that reads the current
                // user's mail, and logs them with the same fields.
                Error_Log.Logging(GARRERIAMain, "Rpt_Msg_Contract_Appendix", TemplateId, String.Format("-->{0}-->{1}-->{2}-->{3}-->{4}", sender, sender_display, email_subject, "SendEmail Exception", ex.Message));

            }
        }

        /// <summary>
        /// Sends one Zalo message per DataTable row. Rows without a phone are noted in his_key,
        /// while send failures for single phones are only logged.
        /// </summary>
        public void SendZalo(string TemplateId, bool isThrow = false)
        {
            string his_key = string.Empty;
            string msg = string.Empty;

            try
            {
                if (!isSendZalo) { return; }
                Hr_Zalo_Oa zalo = new Hr_Zalo_Oa(GARRERIAMain);
                foreach (DataRow dr in DataTable.Rows)
                {
                    DataRow row = dr;
                    // The whole DataSet is copied, then the copy's table is cleared and only this
                    // row is imported. This way the message built from rowDataSet describes one
                    // employee.
                    DataSet rowDataSet = DataSet.Copy();
                    rowDataSet.Tables[TableName].Clear();
                    rowDataSet.Tables[TableName].ImportRow(row);
                    // The two email columns are joined with ";". A DBNull value adds nothing, so a
                    // missing view email gives "m1;".
                    string mContent = string.Concat(rowDataSet.Tables[TableName].Rows[0]["hr_work_email"], ";",
                rowDataSet.Tables[TableName].Rows[0]["view_employee_email"]);
                    // A placeholder transaction row is built for the call to GetDetailZalo.
                    DataRow dr_tran = Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    GARRERIA.ShareBusiness.Zalo.Zalo_Detail zaloDetail = Job_Tran_Message.GetDetailZalo(GARRERIAMain, dr_tran, row, TemplateId, mContent, string.Empty, rowDataSet, null);

                    // PhoneNumber is null when employee not register zalo
                    if (zaloDetail.PhoneNumber == null)
                    {
                        // The note is appended once per employee without a phone. Two such
                        // employees give the text twice in his_key, and with isThrow it is thrown
                        // after the loop.
                        his_key = string.Concat(his_key, msg, "; Nhân viên này chưa đăng ký Zalo cá nhân hoặc sai số điện thoại zalo ");
                        Error_Log.Logging(GARRERIAMain, "Rpt_Msg_Contract_Appendix", TemplateId, "Nhân viên này chưa đăng ký Zalo cá nhân hoặc sai số điện thoại zalo");
                        continue;
                    }

                    foreach (string phone in zaloDetail.PhoneNumber)
                    {
                        try
                        {
                            // A failure for one phone is logged and the loop goes on to the next
                            // phone. It is not added to his_key, so it never causes the throw in
                            // finally.
                            zalo.SendMsgZalo(phone, zaloDetail.Messages, zaloDetail.FilePath, null, TransactionType.SEND_TEXT_IMAGE);
                        }
                        catch (Exception ex)
                        {
                            string exString = ex.Message;
                            Error_Log.Logging(GARRERIAMain, "Rpt_Msg_Contract_Appendix", TemplateId, exString);
                            continue;
                        }
                    }

                }
                return;
            }
            catch (Exception ex)
            {
                // An error outside the per-phone try stops the remaining rows and is added to
                // his_key, so finally throws it when isThrow is true.
                string[] errList = new[] { his_key, msg, "SendZalo exception.", ex.Message, "The system processing has an error" };
                his_key = string.Concat(errList);
                Error_Log.Logging(GARRERIAMain, "Rpt_Msg_Contract_Appendix", TemplateId, string.Concat("SendZalo exception. ", ex.Message));
                return;
            }
            finally
            {
                // finally also runs after the return statements above. Throwing here replaces the
                // normal return with an exception carrying his_key.
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(his_key))
                    {
                        throw new Exception(his_key);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one FCM notification per DataTable row. Unlike SendZalo, a failure on any row ends
        /// the loop, so later rows are not notified.
        /// </summary>
        public void SendFCM(string template_id, string jsonPath, bool isThrow = false)
        {
            string his_key = string.Empty;
            string msg = string.Empty;
            try
            {
                if (!isSendFCM) { return; }
                // DEBUG_OLD is passed to the device helper as its own setting, separate from
                // isThrow.
                Fcm_User_Device fcm = new Fcm_User_Device(GARRERIAMain, ConstantDefine.DEBUG_OLD);

                foreach (DataRow dr in DataTable.Rows)
                {
                    DataRow row = dr;
                    // Each row is isolated in a copy of the DataSet, the same way as in SendZalo.
                    DataSet rowDataSet = DataSet.Copy();
                    rowDataSet.Tables[TableName].Clear();
                    rowDataSet.Tables[TableName].ImportRow(row);
                    string mContent = string.Concat(rowDataSet.Tables[TableName].Rows[0]["hr_work_email"], ";",
                rowDataSet.Tables[TableName].Rows[0]["view_employee_email"]);
                    DataRow dr_tran = Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    // A failure while building or sending for this row leaves the loop and reaches
                    // the outer catch, which logs it and sets his_key.
                    try
                    {
                        Fcm_Detail fcm_data = Job_Tran_Message.GetDetailFCM(GARRERIAMain, dr_tran, row, template_id, mContent, string.Empty, rowDataSet, null);

                        fcm.sendFcmNotify(fcm_data, jsonPath);
                    }
                    catch (System.Exception ex)
                    {
                        throw ex;
                    }

                }
                return;
            }
            catch (Exception ex)
            {
                // his_key is empty before this point, so it becomes non-empty only here, and
                // finally then throws only after a caught exception.
                string[] errList = new[] { his_key, msg, "SendFCM exception.", ex.Message, "The system processing has an error" };
                his_key = string.Concat(errList);
                Error_Log.Logging(GARRERIAMain, "Rpt_Msg_Contract_Appendix", template_id, string.Concat("SendFCM exception. ", ex.Message));
                return;
            }
            finally
            {
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(his_key))
                    {
                        throw new Exception(his_key);
                    }
                }
            }

        }
    }


}
