/*
 * Keeps a shift handover book: it loads, creates, validates and numbers handover records, and
 * emails the people named on them. A record is started by AddNew, gets its key from GetPr_key and
 * is checked by CheckShiftHandover before it is stored. LoadData and LoadEmptyData fill the shared
 * DataSet, and LoadOtherDm adds the lookup tables beside it. Mail goes out through SendMailAsync
 * and SendEmail. For each record, GetEmailStep first fills the listEmail and emailCC fields, and
 * the send step then reads them.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.Digital
{
    #region ["Constructor"]
    /// <summary>
    /// Business object for the Dg_Shift_Handover_Book table. The public fields act as inputs to the
    /// loading, numbering and mailing methods, so callers set them before making those calls.
    /// </summary>
    public class Dg_Shift_Handover_Book : ObjectBase
    {
        /// <summary>
        /// Company filter for LoadData. An empty value loads every company. GetOrg also reads it to
        /// find the company name for new rows.
        /// </summary>
        public string Pr_Org;
        /// <summary>
        /// Start and End limit LoadData to a range of work dates. Both must be later than 1 Jan
        /// 1980, so default DateTime values turn the date filter off.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        public string Job_Tran_Id;
        public bool isGetManager;
        public string listPrKey;
        /// <summary>
        /// Semicolon-separated To and CC address lists. GetEmailStep overwrites them for each
        /// record, and SendEmail reads them right after, so they only hold the addresses for the
        /// record being mailed.
        /// </summary>
        public string listEmail, emailCC;
        /// <summary>
        /// Extra employee key that GetEmailStep adds to the recipients whenever it is not an empty
        /// string.
        /// </summary>
        public string EMPLOYEE_BOSS;
        /// <summary>
        /// Holds the most recent attachment built by SendEmail when sentFile is set.
        /// </summary>
        private System.Net.Mail.Attachment fileAttach = null;
        /// <summary>
        /// When true, SendEmail attaches a file built from the record to each mail. Otherwise the
        /// mail is sent without one.
        /// </summary>
        public bool sentFile;
        /// <summary>
        /// Field definitions are loaded before LoadData runs, so a new instance already holds the
        /// full table, or the company- and date-filtered rows if those fields were set first.
        /// </summary>
        public Dg_Shift_Handover_Book(GARRERIAMain ftsmain) : base(ftsmain, "Dg_Shift_Handover_Book") { LoadFields(); LoadData(); }

        #region ["Property"]
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Shift_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Place_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Security", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Mee", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note_Job", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note_Job_Other", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note_Mee", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note_Mee_Other", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note_Security", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Job", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note_QL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORD_STATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_PR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SORT_ORDER", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Status", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_USER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Content", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Suggest", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_Lead", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remarks", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Tkht_Id", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Tkht_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Security_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Mee_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Job_Name", DbType.String, true));
            // Lists, as parameter names, the three filter inputs that LoadData adds to its
            // command.
            ExcludedFieldList = "@Pr_Org,@Start,@End";
        }
        #endregion
        #region ["LoadData"]
        /// <summary>
        /// Select list used by every load. It adds a false IS_CHOOSE flag and empty EMP_NAME and
        /// EMP_PHONE columns to each table row.
        /// </summary>
        private string GetStrFilter()
        {
            return "CAST(0 AS bit) AS IS_CHOOSE, A.*, '' AS EMP_NAME, '' AS EMP_PHONE";
        }
        /// <summary>
        /// Wraps the select in a derived table B, so that WHERE and ORDER BY clauses added later
        /// can use the computed columns as well as the table's own. An empty filter falls back to
        /// GetStrFilter.
        /// </summary>
        private string GetSqlCommand(string strFilter= "")
        {
            if (string.IsNullOrEmpty(strFilter))
            {
                strFilter = GetStrFilter();
            }
            string[] arrayCommand = new string[]
            {
                "SELECT * FROM (SELECT ",
                strFilter,
                " FROM ",
                TableName,
                " AS A) AS B"
            };
            return String.Concat(arrayCommand);
        }
        public override void LoadEmptyData()
        {
            string strFilter = GetStrFilter();
            // WHERE 1 = 0 returns no rows, so only the column schema is loaded. This gives AddNew
            // a table to add to without reading any records.
            string sql = " " + GetSqlCommand(strFilter) + " WHERE 1 = 0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Loads the lookup tables that the handover screen uses into the same DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Setting NoDanhmuc skips every lookup.
            if (!NoDanhmuc)
            {
                // Each lookup is loaded only when its table is not in the DataSet yet, so repeated
                // calls do not read it again or add a duplicate table.
                if (DataSet.Tables.IndexOf("VW_EMPLOYEE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VW_EMPLOYEE", "*", "IS_CHOOSE = 0");
                }
                if (DataSet.Tables.IndexOf("DG_DM_WORKPLACE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DG_DM_WORKPLACE", "PR_KEY, NAME", "");
                }
                if (DataSet.Tables.IndexOf("VW_EMPLOYEE_REASON") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VW_EMPLOYEE_REASON", "*", "IS_CHOOSE = 0");
                }
                if (DataSet.Tables.IndexOf("SYS_COMPANY") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_COMPANY", "PR_KEY, NAME_VN, NAME_EN, NAME_CN", "1 = 1");
                }
                if (DataSet.Tables.IndexOf("HR_EMPLOYEE_OCCUPATION_REASON") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_OCCUPATION_REASON", "*", "");
                }
                if (DataSet.Tables.IndexOf("DG_DM_WORK_CONTENT") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DG_DM_WORK_CONTENT", "*", "");
                }
                if (DataSet.Tables.IndexOf("DG_DM_STATUS_HANDOVER") < 0)
                {
                    // The handover status list is built in code by Dg_Status_Handover rather than
                    // read through TableManager.
                    DataSet.Tables.Add(Dg_Status_Handover.DG_DM_STATUS_HANDOVER(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("MES_QUALITY_REASON") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_QUALITY_REASON", "*", "IS_CHOOSE = 0");
                }
            }
        }
        /// <summary>
        /// Creates a record with defaults and adds it to DataTable at once, so its RowState is
        /// Added. CheckShiftHandover relies on that state for its new-record checks. PR_KEY stays
        /// empty until GetPr_key fills it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = DataTable.NewRow();
            row["PR_KEY"] = "";
            // Pr_Org holds the company name from GetOrg, not the code, and this costs one database
            // query per new row.
            row["Pr_Org"] = GetOrg();
            row["Shift_ID"] = "";
            row["Company_Code"] = "";
            row["Work_Place_ID"] = "";
            row["CREATED_DATE"] = DateTime.Now;
            row["MODIFIED_DATE"] = DateTime.Now;
            row["Employee_Security"] = "";
            row["Employee_Mee"] = "";
            row["Note_Job"] = "";
            row["Note_Job_Other"] = "";
            row["Note_Mee"] = "";
            row["Note_Mee_Other"] = "";
            row["Note_Security"] = "";
            row["Employee_Job"] = "";
            row["Note_QL"] = "";
            row["RECORD_STATUS"] = "";
            row["Job_Tran_ID"] = "";
            row["Content"] = "";
            row["Suggest"] = "";
            row["Working_Lead"] = "";

            // A new record starts on today's date in draft status.
            row["WORK_DATE"] = DateTime.Today;
            row["STATUS"] = Dg_Status_Handover.DRAFT;
            row["Job_PR_KEY"] = "";
            row["SORT_ORDER"] = 0;
            row["Allow_Status"] = 0;
            row["CREATED_USER"] = GARRERIAMain.UserInfo.UserID;
            row["NOTE"] = "";
            row["Remarks"] = string.Empty;
            // Each new record gets its own Guid here, whatever else is filled in later.
            row["Job_Tran_Tkht_Id"] = Guid.NewGuid();


            DataTable.Rows.Add(row);
            return row;
        }
        
        /// <summary>
        /// Reloads DataTable from the database, applying the company and date filters only when
        /// they are set. Newest work dates come first.
        /// </summary>
        public override void LoadData()
        {
            string strFilter = GetStrFilter();
            string sql = " " + GetSqlCommand(strFilter) + " WHERE 1 = 1";
            if (!string.IsNullOrEmpty(Pr_Org))
            {
                sql = sql + " AND Company_Code = @Company_Code";
            }
            // Style 112 turns each date into a yyyymmdd string, so only the day is compared and
            // both ends are included. For example, Start 2024-03-01 15:00 and End 2024-03-31 08:00
            // become 20240301 and 20240331, and any time on 31 March still matches.
            if (Start > new DateTime(1980, 1, 1) && End > new DateTime(1980, 1, 1))
            {
                string[] arrayCommand = new string[]
                {
                    sql,
                    " AND CONVERT(NVARCHAR(50), WORK_DATE,112) BETWEEN CONVERT(NVARCHAR(50), ",
                    GARRERIAMain.BuildParameterName("Start"),
                    ",112) AND CONVERT(NVARCHAR(50), ",
                    GARRERIAMain.BuildParameterName("End"),
                    ",112) "
                };
                sql = String.Concat(arrayCommand);
            }
            sql += " ORDER BY WORK_DATE DESC, WORK_PLACE_ID DESC";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All three parameters are always added, even when the SQL does not use them.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Company_Code", DbType.String, Pr_Org);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Start", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "End", DbType.DateTime, End);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks the loaded rows as unchanged, so only later edits count as changes.
            DataTable.AcceptChanges();
        }
        #endregion
        #region ["GetPR_KEY"]
        /// <summary>
        /// Gives a row the next PR_KEY and SORT_ORDER for its company and work month. It needs
        /// Company_Code and WORK_DATE to be filled first.
        /// </summary>
        public void GetPr_key(DataRow row)
        {
            int maxnop = 0;
            string Company_Code = row["Company_Code"].ToString();
            DateTime Work_Date = Convert.ToDateTime(row["WORK_DATE"]);
            string thang_nam = Company_Code + Work_Date.ToString("MMyyyy") + "-";
            // Keys take the form Company_Code + MMyyyy + "-" + n, and the LIKE prefix limits the
            // search to one company and month. For example, "ES" with a work date in March 2024
            // gives "ES032024-", so the next key is "ES032024-5" when the highest one found is 4.
            // The substring starts right after the prefix, so the parsed number lines up with n
            // for a company code of any length.
            string sqlcommand = "Select Max(cast (substring(PR_KEY," + (thang_nam.Length + 1).ToString() + ",255) as float)) as MaxNOP from Dg_Shift_Handover_Book Where PR_KEY LIKE @PR_KEY";
            DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "PR_KEY", DbType.String, thang_nam + "%");
            object val = GARRERIAMain.DbMain.ExecuteScalar(dbcmd);
            // When no key matches, MAX returns a database null rather than a C# null.
            // Convert.ToInt32 then throws, and the catch starts the month at 1.
            if (val != null)
            {
                try
                {
                    maxnop = Convert.ToInt32(val) + 1;
                }
                catch (Exception)
                {
                    maxnop = 1;
                }
            }
            else
            {
                maxnop = 1;
            }
            // SORT_ORDER gets the same running number as the key suffix.
            row["SORT_ORDER"] = maxnop;
            row["PR_KEY"] = thang_nam + maxnop.ToString();
        }
        #endregion
        /// <summary>
        /// Reads one record by key into a separate table, outside this object's DataSet. Returns
        /// null when the key is not found.
        /// </summary>
        public DataRow LoadDataRowByPR_KEY(string PR_KEY)
        {
            DataRow dr = null;
            string commandStr = "SELECT * FROM "
                                + TableName
                                + " WHERE PR_KEY = @PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(commandStr);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, PR_KEY);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
            if (dt.Rows.Count > 0)
            {
                dr = dt.Rows[0];
            }
            return dr;
        }
        #region ["Send Email"]
        /// <summary>
        /// Copies the object so the background send works on its own rows, and makes sure a
        /// STATUS_ID column exists on the copy. The task is started and not awaited, so the caller
        /// returns at once and any errors are only logged by SendEmail.
        /// </summary>
        public void SendMailAsync(ObjectBase ob, string template_email, string template_msg = "")
        {
            var obcopy = ob.ToCopy();
            DataColumn status_id = obcopy.DataTable.Columns.Contains("STATUS_ID") ? obcopy.DataTable.Columns["STATUS_ID"] : obcopy.DataTable.Columns.Add("STATUS_ID");
            var send_mail = System.Threading.Tasks.Task.Run(() =>
            {
                var Sent = SendEmail(obcopy, template_email, template_msg);
            });
        }
        /// <summary>
        /// Sends one mail per row of the given object. A failure on one row is logged and the loop
        /// moves on to the next row. The work runs before the method returns, and the task it
        /// returns is already complete.
        /// </summary>
        public System.Threading.Tasks.Task SendEmail(ObjectBase obcopy, string template_email, string template_msg = "")
        {
            #region ["send email"]
            string subject = string.Empty;
            string mMail_Title = string.Empty;
            string mMail_Content = string.Empty;
            try
            {
                string filter_email = System.Guid.NewGuid().ToString();
                foreach (DataRow drobj in obcopy.DataTable.Rows)
                {
                    // Job_Tran_Email is used here only to build the attachment when sentFile is
                    // set.
                    var obj = new Job_Tran_Email(GARRERIAMain, drobj, null, null);
                    if (!string.IsNullOrEmpty(template_email))
                    {
                        switch (template_email)
                        {
                            default:

                                try
                                {
                                    // Must run before Sys_SendMail is built, because it sets the
                                    // listEmail and emailCC fields that are read below.
                                    GetEmailStep(drobj, template_email);
                                    var tempHtml = new Rpt_Email_Dg_Shift_Handover(GARRERIAMain, drobj["PR_KEY"].ToString(), null);
                                    tempHtml.GetHtml(string.Empty, template_email);
                                    mMail_Title = tempHtml.bindTitle(tempHtml.mDataSet, tempHtml.mtitle);
                                    mMail_Content = tempHtml.bindSource(tempHtml.mDataSet, tempHtml.mContent);
                                    // subject is always empty here. The title and body come from
                                    // the template, filled with the record's data.
                                    Sys_SendMail send_mail = new Sys_SendMail(this.GARRERIAMain, subject, mMail_Title, mMail_Content);
                                    send_mail.list_cc = emailCC;
                                    send_mail.list_to = listEmail;
                                    if (sentFile)
                                    {
                                        fileAttach = obj.GetEmailAttachment(GARRERIAMain, drobj, null);
                                        bool Sent = send_mail.Send_Mail(fileAttach, true, true);
                                    }
                                    else
                                    {
                                        bool Sent = send_mail.Send_Mail();
                                    }
                                }
                                catch (Exception Ex)
                                {
                                    Error_Log.Logging(GARRERIAMain, "Dg_Shift_Handover_Book", template_email, Ex.Message);
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error_Log.Logging(GARRERIAMain, "Dg_Shift_Handover_Book", template_email, ex.Message);
            }

            #endregion
            return System.Threading.Tasks.Task.CompletedTask;
        }
        /// <summary>
        /// Works out the recipients for one handover row. It gathers the employee keys on the row,
        /// looks them up in VW_EMPLOYEE, and splits their addresses into listEmail and emailCC.
        /// </summary>
        public void GetEmailStep(DataRow Row, string tempEmail)
        {
            DbCommand cmd = null;

            DataSet ds = new DataSet();
            string cmdgetr2e = string.Empty;
            string tb_r2e = string.Empty;
            // The security and QAQC employee keys always take part.
            string tmailFUNCTION = Row["Employee_Security"].ToString() + ";" + Row["Employee_Mee"].ToString();

            if (EMPLOYEE_BOSS != "")
            {
                tmailFUNCTION = tmailFUNCTION + ";" + EMPLOYEE_BOSS;
            }
            // Only the approval template also mails the working lead.
            if (tempEmail == "MAIL_DEMAND_APPROVE")
            {
                tmailFUNCTION = tmailFUNCTION + ";" + Row["Working_Lead"].ToString();
            }
            // Removes duplicate and empty keys. For example, "E1;E2;;E1" becomes "E1;E2".
            tb_r2e = string.Join(";", tmailFUNCTION.Split(';').Distinct().Where(x => !string.IsNullOrEmpty(x)));
            // Surrounding both the list and each PR_KEY with ';' makes LIKE match whole keys only.
            // For example, ";E1;E2;" matches "%;E2;%" but not "%;E;%".
            cmdgetr2e = "SELECT * FROM VW_EMPLOYEE WHERE ';' + @value + ';' LIKE '%;' + PR_KEY + ';%'";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdgetr2e);
            GARRERIAMain.DbMain.AddInParameter(cmd, "value", DbType.String, tb_r2e);
            DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(cmd, "EMAIL_SETTING");
            listEmail = string.Empty;
            emailCC = string.Empty;
            foreach (DataRow i in dt1.Rows)
            {
                // Rows whose Employee_Security differs from the handover row go to CC. Every such
                // address is collected.
                if (i["Employee_Security"].ToString() != Row["Employee_Security"].ToString())
                {
                    emailCC = emailCC + i["EMAIL"]?.ToString() + ";";
                }
                else
                {
                    // listEmail is reset for each handover row, so recipients from earlier rows
                    // do not carry over into later mails.
                    listEmail = listEmail + i["EMAIL"]?.ToString() + ";";
                }
            }
            // Both lists drop duplicate and empty addresses, so no trailing ';' is left.
            emailCC = string.Join(";", emailCC.Split(';').Distinct().Where(x => !string.IsNullOrEmpty(x)));
            listEmail = string.Join(";", (listEmail ?? string.Empty).Split(';').Distinct().Where(x => !string.IsNullOrEmpty(x)));
        }
        #endregion
        /// <summary>
        /// Looks up the company name for Pr_Org, using NAME_VN when it is filled and NAME_CN
        /// otherwise.
        /// </summary>
        private string GetOrg()
        {
            string org = Pr_Org;
            // ES1 and ES2 share the company row ES.
            if (org == "ES1" || org == "ES2")
            {
                org = "ES";
            }
            var sqlCommand = "SELECT (CASE WHEN NAME_VN IS NOT NULL AND NAME_VN <> '' THEN NAME_VN ELSE NAME_CN END) AS Company_Name FROM SYS_COMPANY WHERE PR_KEY = @PR_KEY";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, org);
            // Convert.ToString turns a missing row or a null name into an empty string, so the
            // result is never null.
            return Convert.ToString(GARRERIAMain.DbMain.ExecuteScalar(cmd));
        }
        /// <summary>
        /// Checks a row before it is saved and throws an exception with a Vietnamese message to
        /// block the save.
        /// </summary>
        public void CheckShiftHandover(DataRow row)
        {
            string sqlcommand = string.Empty;
            // These checks run only for rows that are not stored yet.
            if (row.RowState == DataRowState.Added)
            {
                // Counts records for the same day, work place and shift. The date is compared as
                // yyyymmdd, so the time of day is ignored.
                sqlcommand = "SELECT COUNT(*) FROM Dg_Shift_Handover_Book where CONVERT(NVARCHAR(50), WORK_DATE,112) = CONVERT(NVARCHAR(50), CONVERT(DATE, @Work_Date),112) and Work_Place_ID = @Work_Place_ID and Shift_ID = @Shift_ID";
                DbCommand cmdCount = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
                GARRERIAMain.DbMain.AddInParameter(cmdCount, "Work_Date", DbType.String, Convert.ToDateTime(row["WORK_DATE"]).ToString("yyyy-MM-dd"));
                GARRERIAMain.DbMain.AddInParameter(cmdCount, "Work_Place_ID", DbType.String, row["Work_Place_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(cmdCount, "Shift_ID", DbType.String, row["Shift_ID"].ToString());
                object val = GARRERIAMain.DbMain.ExecuteScalar(cmdCount);
                // Any existing match blocks the new record as a duplicate.
                if (short.Parse(val.ToString()) > 0)
                {
                    throw new Exception("Đã tồn tại Work_Date và Ca làm việc này, vui lòng chọn ngày và công khác!!!");
                }
                // Loads the work place's records newest first, so row 0 is the latest work date.
                sqlcommand = "SELECT STATUS_ID, Work_Date FROM Dg_Shift_Handover_Book where Work_Place_ID = @Work_Place_ID ORDER BY Work_Date DESC";
                DbCommand cmdLast = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
                GARRERIAMain.DbMain.AddInParameter(cmdLast, "Work_Place_ID", DbType.String, row["Work_Place_ID"].ToString());
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmdLast, "Dg_Shift_Handover_Book");
                if (dt.Rows.Count > 0)
                {
                    DataRow drTemp = dt.Rows[0];
                    DateTime newWorkDate = Convert.ToDateTime(row["WORK_DATE"]);
                    DateTime oldWorkDate = Convert.ToDateTime(drTemp["WORK_DATE"]);
                    TimeSpan tsp = newWorkDate - oldWorkDate;
                    // TimeSpan.Days drops partial days. With a last date of 2024-03-01, a new date
                    // of 2024-03-02 passes and 2024-03-03 (2 days) throws. A new date earlier than
                    // the last one gives a negative value and passes.
                    if (tsp.Days > 1)
                    {
                        throw new Exception("Chưa cập nhật tình hình sản xuất ngày trước. Vui lòng kiểm tra trước khi tạo mới");
                    }
                    if (dt.AsEnumerable().Where(x => x.Field<DateTime>("WORK_DATE") == oldWorkDate).Count() < short.Parse(val.ToString()))
                    {
                        throw new Exception("Chưa cập nhật tình hình sản xuất ca trước. Vui lòng kiểm tra trước khi tạo mới");
                    }
                }
            }
            // This check runs for new and edited rows alike, whenever Pr_Org is filled.
            if (row["Pr_Org"].ToString() != "")
            {
                // Matches the row's Pr_Org value against the STATUS_ID column of stored records.
                sqlcommand = "SELECT * FROM Dg_Shift_Handover_Book WHERE STATUS_ID = @STATUS_ID";
                DbCommand cmdSearch = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
                GARRERIAMain.DbMain.AddInParameter(cmdSearch, "STATUS_ID", DbType.String, row["Pr_Org"].ToString());
                DataTable dtSearch = GARRERIAMain.DbMain.LoadDataTable(cmdSearch, "Dg_Shift_Handover_Book");

                foreach (DataRow item in dtSearch.Rows)
                {
                    DateTime shift_date = Convert.ToDateTime(item["WORK_DATE"]);
                    // A cross-day shift is counted as starting on the day before its work date.
                    if (Convert.ToBoolean(item["is_crossday"]))
                    {
                        shift_date = shift_date.AddDays(-1);
                    }
                    // Any matching record with a different shift, or a shift date later than this
                    // row's work date, blocks the save.
                    if (item["SHIFT_ID"].ToString() != row["Shift_ID"].ToString() || shift_date > Convert.ToDateTime(row["WORK_DATE"]))
                    {
                        throw new Exception("Dữ liệu đã được chuyển giao, không thể thay đổi!");
                    }
                }
            }
        }
        #region <"Các hàm xử lý dữ liệu">
        /// <summary>
        /// Builds a change summary between a new and an old version of a row. It adds one labelled
        /// "label: value; " entry for each field group that differs, and returns an empty string
        /// when nothing changed.
        /// </summary>
        public string GetListComment(DataRow nRow, DataRow oRow)
        {
            string mReturn = string.Empty;
            // A change of Shift_ID is reported with the Job_Tran_Tkht_Name value.
            if (nRow["Shift_ID"].ToString() != oRow["Shift_ID"].ToString())
            {
                mReturn = mReturn + "Nội dung: " + nRow["Job_Tran_Tkht_Name"].ToString() + "; ";
            }
            if (nRow["Employee_Security"].ToString() != oRow["Employee_Security"].ToString())
            {
                mReturn = mReturn + "Mã Bảo vệ: " + nRow["Employee_Security_Name"].ToString() + "; ";
            }
            if (nRow["Employee_Mee"].ToString() != oRow["Employee_Mee"].ToString())
            {
                mReturn = mReturn + "Mã QAQC: " + nRow["Employee_Mee_Name"].ToString() + "; ";
            }
            // A change in either job note field reports both. For example, Note_Job "A" with
            // Note_Job_Other "B" gives "Ghi chú Sản xuất: A  B; ".
            if (nRow["Note_Job"].ToString() != oRow["Note_Job"].ToString() || nRow["Note_Job_Other"].ToString() != oRow["Note_Job_Other"].ToString())
            {
                mReturn = mReturn + "Ghi chú Sản xuất: " + nRow["Note_Job"].ToString() + " ";
                mReturn = mReturn + (nRow["Note_Job_Other"].ToString() != string.Empty ? " " + nRow["Note_Job_Other"].ToString() : "") + "; ";

            }
            if (nRow["Note_Mee"].ToString() != oRow["Note_Mee"].ToString() || nRow["Note_Mee_Other"].ToString() != oRow["Note_Mee_Other"].ToString())
            {
                mReturn = mReturn + "Ghi chú QAQC: " + nRow["Note_Mee"].ToString() + " ";
                mReturn = mReturn + (nRow["Note_Mee_Other"].ToString() != string.Empty ? " " + nRow["Note_Mee_Other"].ToString() : "") + "; ";

            }
            if (nRow["Note_Security"].ToString() != oRow["Note_Security"].ToString())
            {
                mReturn = mReturn + "Ghi chú Bảo vệ: " + nRow["Note_Security"].ToString() + "; ";
            }
            if (nRow["Note_QL"].ToString() != oRow["Note_QL"].ToString())
            {
                // When Note_QL is cleared, only "; " is added, with no label.
                mReturn = mReturn + (nRow["Note_QL"].ToString() != string.Empty ? "Ghi chú Quản lý: " + nRow["Note_QL"].ToString() : "") + "; ";

            }
            return mReturn;
        }
        #endregion
    }
    #endregion
}
