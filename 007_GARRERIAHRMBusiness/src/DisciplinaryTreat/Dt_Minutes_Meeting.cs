/*
 * Loads, keys and mails meeting-minute records of the dt_minutes_meeting table for disciplinary
 * treatment. Every load method runs a SQL query into the inherited DataSet under TableName. Most
 * of them then add lookup tables through LoadOtherDm. For mail, SendMailMeetingSync and
 * SendMailDisciplineSync build an HTML template object, fetch recipient rows with GetEmailStep and
 * take the first Job_Transaction row. They then call SendEmailStep once per recipient, with the
 * caller's row carrying that recipient's Employee_id. To filter LoadData by date, set Start and
 * End before calling it.
 */
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using HtmlAgilityPack;
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    public class Dt_Minutes_Meeting : ObjectBase
    {

        public string Pr_Key = String.Empty;
        /// <summary>
        /// Start and End restrict LoadData only when both are later than DateTime.MinValue, their
        /// default.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        public string Job_Tran_Status_Id;
        /// <summary>
        /// Overwritten by each SendEmailStep call, so after a mailing loop it holds the last
        /// recipient's attachment.
        /// </summary>
        public System.Net.Mail.Attachment FileAttachment;
        public string listEmail = String.Empty, emailCC = String.Empty;

        /// <summary>
        /// LoadData runs here before Start and End can be set, so no date filter applies and every
        /// row of the table is read.
        /// </summary>
        public Dt_Minutes_Meeting(GARRERIAMain ftsmain)
            : base(ftsmain, "dt_minutes_meeting")
		{
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs; only the field metadata is built.
        /// </summary>
        public Dt_Minutes_Meeting(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dt_minutes_meeting")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The nodanhmuc flag goes to the base constructor; LoadOtherDm reads NoDanhmuc to decide
        /// whether lookup tables are added.
        /// </summary>
        public Dt_Minutes_Meeting(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "dt_minutes_meeting", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creator", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mod_User", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Trans_Date", DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Content_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creation_Time", DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mod_Time", DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Template_Id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_Chairman", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start", DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End", DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Location_Meeting", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Object_Meeting", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Guest", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Task_Meeting", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "General_Request", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Status_Id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Id", DbType.String, false)
            };
            ExcludedFieldList = "Pr_Key,Creator,Start,End,Mod_User,Creation_Time,Mod_Time";

        }

        /// <summary>
        /// The "where 1=1" lets every caller append its own "and ..." clause without checking
        /// whether a condition already exists.
        /// </summary>
        string GetLoadDataQuery()
        {
            return @"
select dt.*
from " + TableName + @" dt
where 1=1
";
        }

        public override void LoadData()
        {
            var query = GetLoadDataQuery();
            // Both bounds are required: if only Start is set, no clause is added and the whole
            // table loads.
            if(Start>DateTime.MinValue && End > DateTime.MinValue)
            {
                // SQL binds AND before OR, so the clause reads as (1=1 and Start in range) or
                // Start is null, and rows with no Start are returned as well as those in range.
                query = string.Concat(new string[]
                {
                    query,
                    @"
and (dt.Start between ",
                    "@" + Constant.MSSQLParam + "Start",
                    " and ",
                    "@" + Constant.MSSQLParam + "End",
                    @") or dt.Start is null
"
                });
            }
            
            // Existing rows are cleared before the reload fills the same table again.
            if (DataTable != null)
            {
                DataTable.Clear();
            };
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Both parameters are added whether or not the date clause was appended; without the
            // clause they go unused.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Start", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "End", DbType.DateTime, End);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            LoadOtherDm();
            // Only this load method calls RefreshDm; the ID and key loads do not.
            RefreshDm();
        }

        /// <summary>
        /// Selects the single record whose base-class IdField equals idvalue, typed with
        /// IdFieldType, and applies no date filter. DataTable is then re-read from the DataSet and
        /// the lookup tables are ensured.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            var query = string.Concat(new string[]
            {
                @"
",
                GetLoadDataQuery(),
                "and dt.", IdField, " = @", Constant.MSSQLParam, IdField, @"
"
            });
            if(DataTable != null)
            {
                DataTable.Clear();
            };
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Like LoadDataByID but matches the Pr_Key column as a string. It does not load lookup
        /// tables, so the caller must ensure them if needed.
        /// </summary>
        public void LoadDataByPrKey(object idvalue)
        {
            var query = string.Concat(new string[]
            {
                @"
",
                GetLoadDataQuery(),
                "and dt.Pr_Key", " = @", Constant.MSSQLParam, "Pr_Key", @"
"
            });
            if (DataTable != null)
            {
                DataTable.Clear();
            };
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Key", DbType.String, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // "0=1" matches no row, so only the column schema comes back; this yields an empty
            // table for entering a new record.
            var query = string.Format("select * from {0} where 0=1", TableName);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Assigns the row's document key from TRCodeManager.GetDocCode, using the fixed prefix
        /// "TB1" and the Trans_Date as an eight-digit yyyyMMdd string.
        /// </summary>
        public void GetPr_key(DataRow row)
        {
            string tmp = string.Empty;
            DateTime todate = DateTime.Today;

            try
            {
                tmp = "TB1";
            }
            catch (Exception)
            {
            }

            try
            {
                // If Trans_Date is DBNull or not convertible, the exception is swallowed and
                // todate stays DateTime.Today.
                todate = System.Convert.ToDateTime(row["Trans_Date"]);
            }
            catch (Exception)
            {
            }

            string pr_key = GARRERIAMain.TRCodeManager.GetDocCode(tmp, todate.ToString("yyyyMMdd"));
            // Only the in-memory row is changed; saving it is left to the caller.
            row["Pr_Key"] = pr_key;
        }

        /// <summary>
        /// Each lookup table is added only when absent from the DataSet, so repeated loads keep a
        /// single copy.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("dt_statistic") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dt_statistic", string.Empty, "DM_DisciplinaryTreatment");
                }
                if (DataSet.Tables.IndexOf("DM_Template") < 0)
                {
                    DataSet.Tables.Add(Dt_Statistic.Dm_Meeting_Status(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("DM_CaseRecord") < 0)
                {
                    // Case records are restricted to the category held in Dt_Statistic.PUNISHMENT.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CaseRecord", string.Empty, string.Format(" category = '{0}'", Dt_Statistic.PUNISHMENT));
                }
            }
        }

        /// <summary>
        /// Sends the meeting-minutes mail to every recipient row that GetEmailStep finds for the
        /// composite meeting key.
        /// </summary>
        public void SendMailMeetingSync(DataRow Row, string TemplateId)
        {
            var tempHTML = new TempHtml.DisciplinaryTreatTemp.Rpt_Email_Minutes_Meeting(GARRERIAMain, Row["Pr_Key"].ToString());
            var dsMail = GetEmailStep(Row, true);
            var objJobTran = new JobOfferManagement.Job_Transaction(GARRERIAMain, true, false);
            objJobTran.LoadData();
            // Every mail uses the first Job_Transaction row, so at least one row must exist or the
            // indexer throws.
            var rowEmail = objJobTran.DataTable.Rows[0];
            foreach (DataRow row in dsMail.Rows)
            {
                // The caller's row is passed on with the recipient's Employee_id written into it;
                // after the loop it keeps the last recipient's value.
                Row["Employee_id"] = row["Employee_id"].ToString();
                SendEmailStep(GARRERIAMain, Row, rowEmail, tempHTML, TemplateId, row["Email_2"].ToString(), row);
            }
        }

        /// <summary>
        /// Finds recipients in dm_objectmailnotify whose Template_Id equals a built key, ordered by
        /// User_id.
        /// </summary>
        public DataTable GetEmailStep(DataRow Row, bool isMeeting)
        {
            DbCommand dbcmd = null;
            string paraValue = string.Empty;
            if (isMeeting)
            {
                // With fields A to F and separator S from the STEP master code, the key becomes
                // "ASBSCSDSESF". A missing separator or changed order makes it match no rows.
                var lst = new List<string> {
                    Row["Template_Id"].ToString(), 
                    Textbox.SystemVariables.GetMasterCOde("STEP"), 
                    Row["Step"].ToString(), 
                    Textbox.SystemVariables.GetMasterCOde("STEP"), 
                    Row["Employee_ID"].ToString(), 
                    Textbox.SystemVariables.GetMasterCOde("STEP"), 
                    Row["Name_Chairman"].ToString(), 
                    Textbox.SystemVariables.GetMasterCOde("STEP"), 
                    Row["Job_Tran_Status_Id"].ToString(), 
                    Textbox.SystemVariables.GetMasterCOde("STEP"),
                    Row["Creator"].ToString()
                };
                paraValue = string.Join(string.Empty, lst);
            }
            else
            {
                // For the non-meeting case the key is just the row's Template_Id.
                paraValue = Row["Template_Id"].ToString();
            }
            string strSql = "select * from dm_objectmailnotify OM1 where OM1.Template_Id = @" + Constant.MSSQLParam + "ParaValue order by User_id";
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "@" + Constant.MSSQLParam + "ParaValue", DbType.String, paraValue);
            return GARRERIAMain.DbMain.LoadDataTable(dbcmd, "dm_objectmailnotify");
        }

        /// <summary>
        /// Same flow as SendMailMeetingSync, but with the disciplinary-action template and
        /// recipients looked up by Template_Id alone.
        /// </summary>
        public void SendMailDisciplineSync(DataRow Row, string TemplateId)
        {
            var tempHTML = new TempHtml.DisciplinaryTreatTemp.Rpt_Email_Disciplinary_Action(GARRERIAMain, Row["Pr_Key"].ToString());
            var dsMail = GetEmailStep(Row, false);
            var objJobTran = new JobOfferManagement.Job_Transaction(GARRERIAMain, true, false);
            objJobTran.LoadData();
            var rowEmail = objJobTran.DataTable.Rows[0];
            foreach (DataRow row in dsMail.Rows)
            {
                Row["Employee_id"] = row["Employee_id"].ToString();
                SendEmailStep(GARRERIAMain, Row, rowEmail, tempHTML, TemplateId, row["Email_2"].ToString(), row);
            }
        }
        /// <summary>
        /// Sends one mail to toEmail, with the title and body bound from tempHTML and an attachment
        /// built from the row and transaction. It returns silently when the HRM_NoSendMail system
        /// variable is true.
        /// </summary>
        public void SendEmailStep(GARRERIAMain ftsmain, DataRow Row, DataRow RowTrans, TempHtml.TemplateHtm tempHTML, string TemplateId, string toEmail, DataRow RowE)
        {
            string toadd = toEmail, titleLang = string.Empty, html = string.Empty;
            var strworkNumber = string.Empty;
            try
            {
                // The check sits inside the try, so a failed conversion of the setting is logged
                // instead of thrown.
                if (Utils.Convert.ToBoolean(ftsmain.SystemVars["HRM_NoSendMail"]))
                    return;

                if (!string.IsNullOrEmpty(toadd))
                {
                    var attachment = new JobOfferManagement.Job_Tran_Email(GARRERIAMain, Row, RowTrans);
                    FileAttachment = attachment.GetEmailAttachment(ftsmain, Row, RowTrans);
                    // GetHtml runs first; the title and body are then bound from the template
                    // object's mDataSet, mtitle and mContent.
                    tempHTML.GetHtml(string.Empty ,TemplateId);
                    titleLang = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                    html = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);

                    var Sys_Sendmail = new ShareBusiness.HR.Sys_SendMail(ftsmain, toadd, titleLang, html);
                    Sys_Sendmail.list_to = toadd;
                    bool ok = Sys_Sendmail.Send_Mail(FileAttachment, false, false);
                }
                else
                {
                    // An empty recipient address sends nothing; the event is logged under the
                    // record's Pr_Key.
                    JobOfferManagement.Error_Log.Logging(ftsmain, "SendEmailStep", Row["Pr_Key"].ToString(),
                    string.Concat(new String[] { "strEmail", toadd, "strworkNumber", strworkNumber, "strtitleLang", titleLang, "strmsg: no recipient email" }));
                }
            }
            catch (Exception e)
            {
                // Errors are logged with their message and not rethrown, so a calling loop goes on
                // to the next recipient.
                JobOfferManagement.Error_Log.Logging(ftsmain, "SendEmailStep", Row["Pr_Key"].ToString(),
                string.Concat(new String[] { "strEmail", toadd, "strworkNumber", strworkNumber, "strtitleLang", titleLang, "strmsg", e.Message }));
            }
        }
    }
}
