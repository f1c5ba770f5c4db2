/*
 * Loads, keys and emails rows of the DT_REWARDS_MEETING table through the ObjectBase data layer.
 * The constructors can load data first, then always register the column list. LoadData reads every
 * row, or only those whose TO_DATE falls between Start and End; the by-key loaders read one row;
 * LoadOtherDm adds lookup tables to the shared DataSet. GetPr_key builds a new key from the
 * FROM_DATE period. The two send methods get recipients from a stored procedure and take the first
 * Job_Transaction row. They then call SendEmailStep once per recipient, writing that recipient's
 * EMPL_ID into the row each time.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.Common;
using GARRERIA.HRMBusiness.TempHtml.DisciplinaryTreatTemp;
using GARRERIA.HRMBusiness.TempHtml;
using System.Net.Mail;

namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    public class Dt_Rewards_Meeting : ObjectBase
    {
        public String Pr_Key = String.Empty;
        /// <summary>
        /// Bounds for the optional TO_DATE filter in LoadData. The filter applies only when both
        /// are on or after 1901-01-01, so the default DateTime.MinValue loads all rows.
        /// </summary>
        public DateTime Start, End;
        public String Job_Tran_Status_Id;
        public Attachment FileAttachment = null;
        public string listEmail = String.Empty;
        public string emailCC = String.Empty;
        /// <summary>
        /// When isempty is false, LoadData runs before any caller can set Start or End, so this
        /// first load is always unfiltered. LoadFields runs in both cases.
        /// </summary>
        public Dt_Rewards_Meeting(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DT_REWARDS_MEETING")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the other constructor, but also passes nodanhmuc to the base constructor.
        /// </summary>
        public Dt_Rewards_Meeting(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "DT_REWARDS_MEETING", nodanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // Each call rebuilds the list from scratch, so calling LoadFields twice does not
            // duplicate entries.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPL_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEETING_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SESSION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STANDS", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCUSSION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESULT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_ACCORDING", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUIREMENT", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACHIEVING", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTHER_OPINION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVE_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SLINE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GID", DbType.String, true));
            // PR_KEY is not generated by the table here; GetPr_key assigns it on the row.
            ExcludedFieldList = "PR_KEY";
        }
        string SelectSQLGetByPR_KEY()
        {
            // Returns an unfiltered select ending in a space; every caller either uses it as is or
            // appends its own WHERE clause.
            return "SELECT * FROM " + TableName + " ";
        }
        public override void LoadData()
        {
            string exsql = SelectSQLGetByPR_KEY() ?? "";
            if (Start >= new System.DateTime(1901, 1, 1))
            {
                if (End >= new System.DateTime(1901, 1, 1))
                {
                    // Both bounds test TO_DATE and are inclusive, so a row whose TO_DATE equals
                    // End is included.
                    string[] arsql = { exsql, " WHERE TO_DATE >= ",
                                    this.GARRERIAMain.BuildParameterName("Start"),
                                    " AND TO_DATE <= ",
                                    this.GARRERIAMain.BuildParameterName("End"),
                                    " "};
                    exsql = String.Concat(arsql);
                }
            }
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Start and End are added as parameters even when the SQL has no placeholders for
            // them.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(exsql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Start", DbType.DateTime, this.Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "End", DbType.DateTime, this.End);
            // Unlike the by-key loaders, this does not reassign this.DataTable, and it also calls
            // RefreshDm after the lookup tables are added.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            LoadOtherDm();
            RefreshDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // Filters on the base class's IdField and binds the value with IdFieldType, so the key
            // column and its type come from ObjectBase rather than from PR_KEY.
            string[] arsql = {" ",
                             SelectSQLGetByPR_KEY(),
                             " WHERE ",
                             this.IdField,
                             " = ",
                             this.GARRERIAMain.BuildParameterName(this.IdField),
                             " "
                             };
            string exsql = String.Concat(arsql);
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(exsql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            // TOP 0 returns no rows, only the table schema, so new rows can be added with the
            // right columns.
            string sql = "SELECT TOP 0 * FROM " + this.TableName + " ORDER BY PR_KEY";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Writes a generated key into row["PR_KEY"]. The org part is the fixed "THNEW", and the
        /// period is FROM_DATE as yyMM. If FROM_DATE cannot be converted, for example when it is
        /// DBNull, the period falls back to today's month. A FROM_DATE in month 03 of a year ending
        /// in 25 gives period "2503".
        /// </summary>
        public void GetPr_key(DataRow row)
        {
            string orgid = string.Empty;
            DateTime todate = DateTime.Today;
            try
            {
                orgid = "THNEW";
            }
            catch (Exception) { }
            try
            {
                todate = Convert.ToDateTime(row["FROM_DATE"]);
            }
            catch (Exception) { }
            string key = Sys_AutoGenKey.GetNextKey(orgid, todate.ToString("yyMM"));
            row["PR_KEY"] = key;
        }
        /// <summary>
        /// Binds PR_KEY as a string. Unlike LoadDataByID, it does not call LoadOtherDm, so no
        /// lookup tables are added here.
        /// </summary>
        public void LoadDataByPrKey(object idvalue)
        {
            string[] arsql = {" ",
                             SelectSQLGetByPR_KEY(),
                             " WHERE PR_KEY = ",
                             this.GARRERIAMain.BuildParameterName("PR_KEY"),
                             " "
                             };
            string exsql = String.Concat(arsql);
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(exsql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadOtherDm()
        {
            //Load them de danh muc đối tượng
            if (!NoDanhmuc)
            {
                // Each lookup is loaded only when the DataSet does not already hold a table of
                // that name, so repeated loads reuse the first copy.
                if (this.DataSet.Tables.IndexOf("DM_ORG") < 0)
                {
                    DataTable dmOrg = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORG", "CODE_ORG", "CTCODE");
                }

                if (this.DataSet.Tables.IndexOf("DM_MeetingStatus") < 0)
                {
                    this.DataSet.Tables.Add(Dt_Statistic.Dm_Meeting_Status(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("DM_DEPT") < 0)
                {
                    // The TYPE_ID filter is built by concatenating Dt_Statistic.REWORD into the
                    // SQL text.
                    DataTable dmDept = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_DEPT", "DEPT_ID", "TYPE_ID = '" + Dt_Statistic.REWORD + "'");
                }
            }
        }
        /// <summary>
        /// Builds the meeting template from the row's PR_KEY and gets recipients through
        /// GetEmailStep. It requires Job_Transaction to return at least one row, because Rows[0] is
        /// read without a check. After the loop, Row["EMPL_ID"] holds the last recipient's id.
        /// </summary>
        public void SendMailMeetingSync(DataRow Row, string TemplateId)
        {

            TemplateHtm temphtml = new Rpt_Email_Reward_Meeting(GARRERIAMain, Row["PR_KEY"].ToString(), null);
            DataTable dtEmailStps = GetEmailStep(Row, true);
            Job_Transaction dmJob = new Job_Transaction(GARRERIAMain, false, true);
            dmJob.LoadData();
            DataRow RowTrans = dmJob.DataTable.Rows[0];
            foreach (DataRow rowStep in dtEmailStps.Rows)
            {
                // The current recipient's id is written into the row before sending, so
                // SendEmailStep and its logging see that recipient.
                Row["EMPL_ID"] = rowStep["EMPL_ID"].ToString();
                SendEmailStep(GARRERIAMain, Row, RowTrans, temphtml, TemplateId, rowStep["EMAIL"].ToString(),rowStep);
            }
           
        }
        /// <summary>
        /// The stored procedure receives one string. In meeting mode it joins MEETING_ID, SESSION,
        /// DISCUSSION, RESULT, EMPL_ID and OTHER_OPINION with ";", so values M1, 2, D, R, E5, O
        /// give "M1;2;D;R;E5;O". Otherwise it receives MEETING_ID alone. The result table is named
        /// "DM_ORG".
        /// </summary>
        public DataTable GetEmailStep(DataRow Row, bool isMeeting)
        {
            DbCommand cmd = null;
            string sql = String.Empty;
            string whereValue = string.Empty;
            if (isMeeting)
            {
                string[] whVal = new string[] { Row["MEETING_ID"].ToString(), ";",
                                                Row["SESSION"].ToString(), ";",
                                                Row["DISCUSSION"].ToString(), ";",
                                                Row["RESULT"].ToString(), ";",
                                                Row["EMPL_ID"].ToString(), ";",
                                                Row["OTHER_OPINION"].ToString() };
                whereValue = String.Concat(whVal);
            }
            else
            {
                whereValue = Row["MEETING_ID"].ToString();
            }
            sql = "GetEmailSteps_DT_REWARDS_MEETING";
            cmd = GARRERIAMain.DbMain.GetStoredProcCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@WHERE_VALUE", DbType.String, whereValue);
            return this.GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_ORG");
        }
        /// <summary>
        /// Follows the same path as SendMailMeetingSync with the disciplinary reward template. It
        /// also calls GetEmailStep in meeting mode and likewise requires a Job_Transaction row.
        /// </summary>
        public void SendMailDisciplineSync(DataRow Row, string TemplateId)
        {
            TemplateHtm temphtml = new Rpt_Email_Disciplinary_Reward(GARRERIAMain, Row["PR_KEY"].ToString(), null);
            DataTable dtEmailStps = GetEmailStep(Row, true);
            Job_Transaction dmJob = new Job_Transaction(GARRERIAMain, false, true);
            dmJob.LoadData();
            DataRow RowTrans = dmJob.DataTable.Rows[0];
            foreach (DataRow rowStep in dtEmailStps.Rows)
            {
                Row["EMPL_ID"] = rowStep["EMPL_ID"].ToString();
                SendEmailStep(GARRERIAMain, Row, RowTrans, temphtml, TemplateId, rowStep["EMAIL"].ToString(),rowStep);
            }
        }
        /// <summary>
        /// Returns without sending or logging when MAIL_ACTIVE is false. An empty address is logged
        /// instead of sent. Any exception is logged and not rethrown, so one failed recipient does
        /// not stop the calling loop.
        /// </summary>
        public void SendEmailStep(GARRERIAMain ftsmain, DataRow Row, DataRow RowTrans, TemplateHtm tempHTML, string TemplateId, string toEmail,DataRow RowE)
        {
            string list_to = toEmail;
            string list_cc = string.Empty;
            string title = string.Empty;
            string body = string.Empty;
            try{
            if (!GARRERIA.Base.Utilities.Functions.ToBoolean(ftsmain.SystemVars.GetSystemVar(SysVar.MAIL_ACTIVE)))
                    return;
                // Send Email
                if (!String.IsNullOrEmpty(list_to))
                {
                    Job_Tran_Email job = new Job_Tran_Email(GARRERIAMain, Row, RowTrans, null);
                    // FileAttachment is replaced on every call, so after a loop it holds the
                    // attachment from the last recipient.
                    FileAttachment = job.GetEmailAttachment(ftsmain, Row, RowTrans);
                    // GetHtml runs with TemplateId first; the title and body are then bound from
                    // tempHTML's mDataSet, mtitle and mContent.
                    tempHTML.GetHtml(string.Empty, TemplateId);
                    title = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                    body = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);
                    Sys_SendMail sm = new Sys_SendMail(ftsmain, list_to, title, body);
                    sm.list_to = list_to;
                    bool rt = sm.Send_Mail(FileAttachment, true, false);
                }
                else
                {
                    // Logged under the row's current EMPL_ID; the title is still empty at this
                    // point and the body text is left blank.
                    Error_Log.Logging(ftsmain, "SendEmailStep", Row["EMPL_ID"].ToString(), "list_to=" + list_to + "<br/>list_cc=" + list_cc + "<br/>title=" + title + "<br/>body=");
                }
            }
            catch (Exception ex)
            {
                // The log keeps the recipient and any title already bound, plus the exception
                // message.
                Error_Log.Logging(ftsmain, "SendEmailStep", Row["EMPL_ID"].ToString(), "list_to=" + list_to + "<br/>list_cc=" + list_cc + "<br/>title=" + title + "<br/>Messenge_ERROR==" + ex.Message);
            }
        }
    }
}
