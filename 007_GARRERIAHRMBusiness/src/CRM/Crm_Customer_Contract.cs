/*
 * Loads customer contracts whose effective date falls between Day_Start and Day_End, and defines
 * their field list, lookup tables, permission and attachment query. CheckContractExpiration asks a
 * stored procedure for contracts within DayWarning days of expiry. For each returned row it
 * gathers recipient addresses through GetEmailApprove, renders a contract-check report to HTML and
 * mails it. GetEmailApprove caches its lookup tables in the shared DataSet on first use, so later
 * rows reuse the table loaded for the first row. Send failures are logged per row, and the method
 * returns a JSON error result built from any exception that escapes.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Web;
using GARRERIA.Base.Security;
using Dm_Employee_Status = GARRERIA.HRMBusiness.HR.Dm_Employee_Status;

namespace GARRERIA.HRMBusiness.CRM
{
    /// <summary>
    /// Contract business object bound to the Crm_Customer_Contract table; the public fields below
    /// steer the loading and warning queries.
    /// </summary>
    public class Crm_Customer_Contract : ObjectBase
    {
        public int DayWarning = 30;
        /// <summary>
        /// Both bounds default to today, so the first load only returns contracts effective today;
        /// callers widen the range and reload.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        public DateTime Day_End = DateTime.Today;
        /// <summary>
        /// Field initializers run before this body, so LoadData already sees the today-to-today
        /// range set above.
        /// </summary>
        public Crm_Customer_Contract(GARRERIAMain ftsmain) : base(ftsmain, "Crm_Customer_Contract")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// The third argument marks fields passed as true; the rest use GetFieldInfo's default, and
        /// Cost_Coordination passes false explicitly.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Contract_Key", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Contract_No", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Contract_Desc", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contact_Address", DbType.Decimal, true),
                 GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Signed_Date", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Effective_Date", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expire_Date", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Responsible_CFund", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Active_Flag", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Month_Payroll", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Payroll", DbType.Decimal),            
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Summary", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Max_Total_Amount", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Term", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Addendum_Content", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Addendum_Flag", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Account_Number", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bank_Name", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bank_Branch", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tax_Number", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Authority_Personnel", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Authority_Personnel_Position", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Represent_Customer", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Present_Position_Customer", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Contact_Position", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Contact_Name", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Contact_Phone_Number", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Contact_Email", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_Rep_Position", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_Representative", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_Representative_Name", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Authorize_Personnel", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Authorize_Personnel_Name", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Phone_Number", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Email", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Authorize_Personnel_Position", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_Authority_Personnel", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cost_Coordination", DbType.Decimal, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_BY", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Date", DbType.Date),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_BY", DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_Date", DbType.Date),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Factory", DbType.Decimal)
            };            
            
            // Customer_No and Customer_Name are listed as excluded from the field handling done by
            // the base class.
            ExcludedFieldList = "Customer_No,Customer_Name";
        }
        
        public override void LoadData()
        {
            // The effective date is cut to its yyyymmdd day, so a contract effective at 15:00 on
            // Day_End still counts as that day. The left joins keep contracts that have no
            // matching customer or factory row.
            const string sql = @"Select a.* From Crm_Customer_Contract a left join Crm_Customer b on a.Customer = b.Customer_Key left join Hrm_Department c on a.Factory = c.Department_Key Where Convert(varchar(10),Effective_Date,112) Between @Day_Start AND @Day_End ORDER BY a.Effective_Date DESC";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Day_End", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Day_Start", DbType.DateTime, Day_Start);
            // Rows are loaded into the shared DataSet under TableName, and DataTable is pointed at
            // that table.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads only the column schema with no rows, then the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            // The 1 = 0 condition matches no row, so only the column layout comes back.
            const string sql = @"Select a.* From Crm_Customer_Contract a Where 1 = 0";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not hold it yet, so repeated calls
        /// do not reload or duplicate them.
        /// </summary>
        public override void LoadOtherDm()
        {   
            if (DataSet.Tables.IndexOf("Dm_Payment_Method") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Payment_Method", "Payment_Method_Key", "Name");

            if (DataSet.Tables.IndexOf("Dm_Employment_Type") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Employment_Type", "Employment_Type_Key", "Name");

            if (DataSet.Tables.IndexOf("Dm_Tax_Type") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Tax_Type", "Tax_Type_Key", "Name");

            if (DataSet.Tables.IndexOf("Dm_Employee_Status") < 0)
            {
                // Employee statuses are limited to the language code held in
                // Dm_Employee_Status.DLV.
                var sql = $"SELECT Employee_Status_Key,Employee_Status_Name FROM Dm_Employee_Status WITH(NOLOCK) Where Lang_ID = '{Dm_Employee_Status.DLV}'";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Employee_Status", "Employee_Status_Key", "Employee_Status_Name", sql);
            }
        }
        public override void SetRole()
        {
            // Ties this object to the CRUD permission entry for customer contracts.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_CRM_CUSTOMER_CONTRACT;
        }

        /// <summary>
        /// Returns the Attach_file column of one contract as a single-column table.
        /// </summary>
        public DataTable LoadAttach(string id)
        {
            var sql = "Select Attach_file From Crm_Customer_Contract Where Customer_Contract_Key = @Customer_Contract_Key";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // A null id is sent as an empty string rather than a null parameter.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Customer_Contract_Key", DbType.String, id ?? string.Empty);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Crm_Customer_Contract");
        }

        #region Check Contract Expiration
        /// <summary>
        /// Runs the expiration procedure with DayWarning and returns its rows as a table named
        /// Expiration_Day.
        /// </summary>
        private DataTable GetCheckContractExpiration()
        {
            const string sql = @"dbo.sp_CRM_Contract_Expiration @Day_Warning ";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Day_Warning", DbType.Decimal, DayWarning);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Expiration_Day");
        }

        /// <summary>
        /// Returns the result of StaticMain.BuildJSONErrors, passing null when nothing escaped to
        /// the outer handlers.
        /// </summary>
        public string CheckContractExpiration()
        {
            Exception exe = null;
            try
            {
                var dt = GetCheckContractExpiration();
                var join = "+";
                //Get list mail có thể trùng, get list mail của Legal chưa có Email => remove Null
                var txtHrEmail = string.Join(join, dt.AsEnumerable().Where(p => string.IsNullOrEmpty(p.Field<string>("Created_Email")) == false).Select(p => p.Field<string>("Created_Email")).Distinct().ToList());
                // Legal and last-approval addresses are each deduplicated and blank values dropped
                // before merging. An address found in both lists stays twice.
                var listLegalEmail = dt.AsEnumerable().Where(p => string.IsNullOrEmpty(p.Field<string>("HR_Legal_Email")) == false).Select(p => p.Field<string>("HR_Legal_Email")).Distinct().ToList();
                var listOrgEmail = dt.AsEnumerable().Where(p => string.IsNullOrEmpty(p.Field<string>("Org_Last_Approval_Email")) == false).Select(p => p.Field<string>("Org_Last_Approval_Email")).Distinct().ToList();                             
                listLegalEmail.AddRange(listOrgEmail);
                // The merged list is joined with "+", for example "a+b+c". GetEmailApprove passes
                // this string to the procedure in its Job_Chart branch and splits it into user
                // keys in its Job_Djcat branch.
                var txtHrLegalEmail = string.Join(join, listLegalEmail);                
                if (dt.Rows.Count > 0)
                {
                    // Each contract row gets its own recipient list and its own mail.
                    foreach (DataRow row in dt.Rows)
                    {
                        //Lưu lại email
                        var lstEmail = new List<string>();
                        var listOrgChatAprEmail = string.Empty;
                        var type = row["Organization_Type"].ToString();
                        var djcat = row["Djcat_Type"].ToString();
                        var multiHr = row["MultiHr_Type"].ToString();
                        // A row can have both a Djcat_Type and a MultiHr_Type value, and both
                        // lookups then add to the same list.
                        if (!string.IsNullOrEmpty(djcat))
                        {
                            lstEmail = GetEmailApprove(djcat, txtHrLegalEmail, lstEmail, "Job_Djcat");
                        }
                        if (!string.IsNullOrEmpty(multiHr))
                        {
                            lstEmail = GetEmailApprove(multiHr, txtHrLegalEmail, lstEmail, "Job_Chart");
                        }                                              

                        // Rows with no resolved recipient are skipped. The braced block below is
                        // only a scope for the send.
                        if (lstEmail.Count <= 0) continue;
                        {
                            var mailSubjectTitle = "Contract expires/Hợp đồng hết hạn";
                            try
                            {
                                // Blank and repeated addresses are removed here, because both
                                // lookups can return the same address.
                                lstEmail = lstEmail.Where(f => !string.IsNullOrWhiteSpace(f)).Distinct().ToList();
                                listOrgChatAprEmail = string.Join(";", lstEmail);
                                //Ngon ngu
                                const string llngu = "EN";
                                var file = string.Empty;
                                var report = GARRERIAMain.ReportTemplate;                                
                                //Lay html tu report
                                var sql = $"SELECT File_Key FROM {GARRERIA.HRMBusiness.Hrm_Job.Dm_Job_Tran.TABLENAME} WITH(NOLOCK) Where Lang_ID = N'{llngu}' AND Job_Code = N'{Hrm_Job.Dm_Job_Tran.CRM_CONTRACT_CHECK}'";
                                var command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                var iFile = GARRERIAMain.DbMain.ExecuteScalar(command);
                                // When no file key is found, file stays empty and the report is
                                // built with an empty template.
                                if (iFile!=null)
                                    file = FrmTranPrint.GetFile(GARRERIAMain, Convert.ToDecimal(iFile));
                                // The report is built for this row's contract key.
                                report = new Rpt_Crm_Contract_Check(GARRERIAMain, "Crm_Customer_Contract", file, 0, row["Customer_Contract_Key"].ToString());
                                string body = string.Empty;
                                if (report != null)
                                {
                                    // Renders the report to HTML in memory and rewinds the stream
                                    // before reading it back as the mail body.
                                    var stream = new MemoryStream();
                                    try
                                    {
                                        report.ExportToHtml(stream);
                                        stream.Seek(0, SeekOrigin.Begin);
                                        body = new StreamReader(stream).ReadToEnd();
                                    }
                                    catch (GARRERIAException exception)
                                    {
                                        throw exception;
                                    }
                                    finally
                                    {
                                        stream.Close();
                                        stream.Flush();
                                    }
                                }

                                // The subject comes from the report's email export options.
                                // mailSubjectTitle is used only in the failure log below.
                                var subject = report.ExportOptions.Email.Subject;
                                // Addresses are joined with ";" into list_to, and the body is the
                                // rendered HTML.
                                var result = new Sys_SendMail(GARRERIAMain)
                                {
                                    list_to = listOrgChatAprEmail,
                                    subject_mail = subject, 
                                    htmlBody = body
                                }.Send_Mail(true);
                                // A false send result is logged with the contract number,
                                // recipients and subject, and the loop moves on.
                                if (!result)
                                {                                    
                                    Error_Log.Logging(GARRERIAMain, "Create Folder Failed!", row["Customer_Contract_No"].ToString(),
                                        string.Concat(new[] { "Receivers:", listOrgChatAprEmail, "Subject:", subject, "Message:" }));
                                }
                            }
                            catch (Exception ex )
                            {
                                // This catch keeps one failing contract from stopping mail for the
                                // remaining rows. It logs the exception message with the fixed
                                // subject title.
                                Error_Log.Logging(GARRERIAMain, "Create Folder Failed!", row["Customer_Contract_No"].ToString(),
                                    string.Concat(new[] { "Receivers:", listOrgChatAprEmail, "Subject:", mailSubjectTitle, "Message:", ex.Message }));
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Errors raised outside the per-row handler, such as a failing expiration query,
                // end the loop and are returned as JSON instead of thrown.
                exe = ex;
            }
            catch (Exception ex)
            {
                exe = ex;
            }
            return StaticMain.BuildJSONErrors(exe);
        }

        /// <summary>
        /// Appends addresses for one row's value to lstEmail and returns that same list. table
        /// chooses the lookup: "Job_Chart" or "Job_Djcat".
        /// </summary>
        private List<string> GetEmailApprove(string job_Chart, string hr_Legal_Email, List<string> lstEmail, string table)
        {
            var sql = string.Empty;
            DbCommand command = null;
            if (table == "Job_Chart")
            {
                // The procedure result is cached under Crm_Contract_Email, so only the first call
                // sends hr_Legal_Email and later calls reuse that table.
                if (DataSet.Tables["Crm_Contract_Email"] == null)
                {
                    sql = "dbo.sp_CRM_Contract_Email @Email_List";
                    command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(command, "@Email_List", DbType.String, hr_Legal_Email ?? string.Empty);
                    GARRERIAMain.DbMain.LoadDataSet(command, DataSet, "Crm_Contract_Email");
                }
                var dtChartJob = DataSet.Tables["Crm_Contract_Email"];
                // For rows whose Created_Email equals job_Chart, both the Approval_Email and the
                // HR_Email columns are added. Two matching rows with the same approver add that
                // approver once per column.
                lstEmail.AddRange(dtChartJob.AsEnumerable().Where(p => p.Field<string>("Created_Email") == job_Chart).Select(p => p.Field<string>("Approval_Email")).Distinct().ToList());
                lstEmail.AddRange(dtChartJob.AsEnumerable().Where(p => p.Field<string>("Created_Email") == job_Chart).Select(p => p.Field<string>("HR_Email")).Distinct().ToList());
            }
            else if (table == "Job_Djcat")
            {
                // Sys_User is also cached after the first call, so later rows filter the already
                // loaded addresses.
                if (DataSet.Tables["Sys_User"] == null)
                {
                    // Each "+"-separated part becomes its own parameter. For example "5+9" gives
                    // IN (@User_Key0,@User_Key1) with values "5" and "9". An empty string still
                    // yields one parameter holding an empty value.
                    var userKeys = (hr_Legal_Email ?? string.Empty).Split('+');
                    var paramNames = new List<string>();
                    for (var i = 0; i < userKeys.Length; i++)
                        paramNames.Add("@User_Key" + i);
                    sql = $@"SELECT distinct User_Email FROM Sys_User
                                WHERE Is_Active = 1 AND User_Key IN ({string.Join(",", paramNames)})";
                    command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    for (var i = 0; i < userKeys.Length; i++)
                        GARRERIAMain.DbMain.AddInParameter(command, paramNames[i], DbType.String, userKeys[i]);
                    GARRERIAMain.DbMain.LoadDataSet(command, DataSet, "Sys_User");
                }
                var dtDjcatJob = DataSet.Tables["Sys_User"];
                // Adds job_Chart itself only when it equals one of the loaded active-user emails,
                // so a value with no match adds nothing.
                lstEmail.AddRange(dtDjcatJob.AsEnumerable().Where(p => p.Field<string>("User_Email") == job_Chart).Select(p => p.Field<string>("User_Email")).Distinct().ToList());
            }

            return lstEmail;
        }
        #endregion
    }
}
