/*
 * Reads rows of the hr_candidates_interview_schedule table for recruitment and sends emails about
 * interview schedules and results. The constructors fill the shared DataSet through LoadData.
 * LoadFields registers the table's columns with their types, and LoadOtherDm adds lookup tables
 * for candidates, interviews, applications, statuses, rounds and work results. Callers narrow
 * LoadData by setting candidates_id, interview_id, is_calendar, DayStart and DayEnd and then
 * calling it again. SendEmail and SendResult fill an HTML template, send it through Sys_SendMail
 * and log failed sends and exceptions instead of throwing.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Candidates_Interview_Schedule : ObjectBase
    {
        /// <summary>
        /// The date filter applies only when both DayStart and DayEnd are set. A row must start on
        /// or after DayStart and end on or before DayEnd, so a schedule that crosses either edge is
        /// left out.
        /// </summary>
        public DateTime DayStart, DayEnd;
        /// <summary>
        /// When true, LoadData keeps only rows whose calendar_lich_phong_van equals 1.
        /// </summary>
        public bool is_calendar;
        public bool is_email;
        /// <summary>
        /// Field initializers run before this body, so the first LoadData sees empty candidates_id
        /// and interview_id, is_calendar false and default dates. That call applies no filters and
        /// loads every row of the table.
        /// </summary>
        public Hr_Candidates_Interview_Schedule(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Candidates_Interview_Schedule")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// May hold several ids joined by '|'. LoadData splits it, while LoadDataByInter and
        /// LoadDataByCandidates bind the whole string as one value.
        /// </summary>
        public string candidates_id = string.Empty;
        public string interview_id = string.Empty;
        /// <summary>
        /// Passing isempty as true skips LoadData, so DataTable stays unset until a Load method
        /// runs. LoadFields still runs either way.
        /// </summary>
        public Hr_Candidates_Interview_Schedule(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Candidates_Interview_Schedule")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the field set
            // instead of adding duplicates.
            FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "int_stt", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_send_email", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "inter_view", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "candidates_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "interview_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rec_request_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_working", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "dm_status", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_status", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "str_dm_status", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "str_work_result", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ghi_chu_tinh_trang", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "dung_gio", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "muon", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hieu_qua", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "enable", System.Data.DbType.Boolean, true));
            this.ExcludedFieldList = "|";
        }
        public override void LoadOtherDm()
        {
            // Each lookup is guarded by IndexOf < 0, so repeated calls keep the existing table.
            // This matters because DataTableCollection.Add throws when a table of the same name
            // already exists.
            if (DataSet.Tables.IndexOf("hr_candidates") < 0)
            {
                DataTable dm_candidates = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_candidates", "candidates_id", "candidates_name");
            }
            if (DataSet.Tables.IndexOf("hr_candidates_interview") < 0)
            {
                // Unlike the other lookups, this one lists its columns explicitly, including
                // ket_luan and the schedule_start and schedule_end times.
                string SelectFields = "candidates_id,interview_id,candidates_name,interview_name,ket_luan,ghi_chu,method,schedule_start,schedule_end";
                DataTable dm_interview = this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "hr_candidates_interview", "candidates_id", "name", SelectFields);
            }
            if (DataSet.Tables.IndexOf("hr_candidates_application") < 0)
            {
                DataTable dm_candidates_application = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_candidates_application", "candidates_application_id", "name");
            }
            if (DataSet.Tables.IndexOf("hr_apply_professional") < 0)
            {
                DataTable dm_apply_professional = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_apply_professional", "apply_professional_id", "name");
            }

            if (DataSet.Tables.IndexOf("dm_status") < 0)
            {
                DataSet.Tables.Add(Hr_Candidates_Position_Status.GetStatusTable(this.GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf("round") < 0)
            {
                DataSet.Tables.Add(Rec_Round.GetDataTable(GARRERIAMain));
            }

            if (DataSet.Tables.IndexOf("work_result_dm") < 0)
            {
                // Built in memory with field_id and field_name columns and three rows: Waiting,
                // Not_Accepted and Accepted.
                DataTable dm = new DataTable("work_result_dm");
                DataColumn field_id = dm.Columns.Add("field_id");
                DataColumn field_name = dm.Columns.Add("field_name");

                DataRow r = dm.NewRow();
                r["field_id"] = Hr_Candidates_Position_Status.Waiting;
                // The resource key is Rec_Candidates_Manager.ReferenceType followed by the status
                // value. The second argument passed here is "Waiting", while the two rows below
                // pass "Result".
                r["field_name"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(Rec_Candidates_Manager.ReferenceType + Hr_Candidates_Position_Status.Waiting, "Waiting");
                dm.Rows.Add(r);

                r = dm.NewRow();
                r["field_id"] = Hr_Candidates_Position_Status.Not_Accepted;
                r["field_name"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(Rec_Candidates_Manager.ReferenceType + Hr_Candidates_Position_Status.Not_Accepted, "Result");
                dm.Rows.Add(r);

                r = dm.NewRow();
                r["field_id"] = Hr_Candidates_Position_Status.Accepted;
                r["field_name"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(Rec_Candidates_Manager.ReferenceType + Hr_Candidates_Position_Status.Accepted, "Result");
                dm.Rows.Add(r);

                DataSet.Tables.Add(dm);
            }
        }
        public override void LoadData()
        {
            // Starting with 1=1 lets every optional filter below be appended as " and ..." without
            // tracking whether it is the first.
            string sqlCommand = @"select * from hr_candidates_interview_schedule where 1=1";
            // An exact, case-sensitive comparison with this literal group id. For any other group,
            // a set interview_id does not narrow the rows.
            if (this.GARRERIAMain.UserInfo.UserGroupID == "adminisStradors")
            {
                if (!string.IsNullOrEmpty(this.interview_id))
                {
                    sqlCommand += " and interview_id=@interview_id";
                }
            }
            // For example, "C1|C2" gives ["C1","C2"], and an empty value gives an empty array, so
            // the parameter loop below adds nothing.
            string[] candidatesIds = string.IsNullOrEmpty(this.candidates_id) ? new string[0] : this.candidates_id.Split('|');
            if (!string.IsNullOrEmpty(this.candidates_id))
            {
                // With two ids this appends " and candidates_id in
                // (@candidates_id_0,@candidates_id_1)". A value such as "C1||C2" yields an empty
                // middle id that is still bound.
                sqlCommand += " and candidates_id in (" + string.Join(",", candidatesIds.Select((id, index) => "@candidates_id_" + index)) + ")";
            }
            if (is_calendar)
            {
                sqlCommand += " and calendar_lich_phong_van=1"; //1 là sự kiện hiển thị trên lịch
            }
            // new DateTime(1,1,1) equals DateTime.MinValue, the default of an unset DateTime
            // field, so it marks a date the caller never set.
            if (DayStart != new DateTime(1, 1, 1) && DayEnd != new DateTime(1, 1, 1))
            {
                sqlCommand += " and schedule_start >= '" + DayStart.ParseDate() + "' and schedule_end <= '" + DayEnd.ParseDate() + "'";
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", System.Data.DbType.Int64, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "interview_id", System.Data.DbType.String, this.interview_id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "candidates_id", System.Data.DbType.String, this.candidates_id);
            // The names candidates_id_0, candidates_id_1 and so on match the placeholders
            // generated above by the same index.
            for (int index = 0; index < candidatesIds.Length; index++)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "candidates_id_" + index, System.Data.DbType.String, candidatesIds[index]);
            }
            // Rows go into the DataSet table named by TableName, and DataTable is then pointed at
            // it. Unlike LoadEmptyData, this method does not call LoadOtherDm, so the lookups must
            // be loaded separately.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadEmptyData()
        {
            // The 1=0 condition returns no rows but still brings back the column schema, giving an
            // empty table ready for new records.
            string sqlCommand = @"select * from hr_candidates_interview_schedule where 1=0";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Loads into a separate "inter" table and leaves DataTable untouched. Because it uses
        /// plain equality, a '|'-joined candidates_id matches only a stored id equal to the whole
        /// string.
        /// </summary>
        public void LoadDataByInter()
        {
            string sqlCommand = @"select a.* from hr_candidates_interview_schedule a where candidates_id=@candidates_id";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "candidates_id", System.Data.DbType.String, this.candidates_id);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "inter");
        }
        /// <summary>
        /// Loads candidate rows into the "candidates" table. The whole candidates_id string is
        /// bound as one parameter, so the IN list holds a single value.
        /// </summary>
        public void LoadDataByCandidates()
        {
            string sqlCommand = @"select * from hr_candidates where candidates_id in (@candidates_id)";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "candidates_id", System.Data.DbType.String, this.candidates_id);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "candidates");
        }
        /// <summary>
        /// dt_mail is only inspected for its columns to choose the recipient path. The recipient,
        /// candidate and interview values all come from row.
        /// </summary>
        public void SendEmail(Base.Systems.GARRERIAMain ftsmain, DataTable dt_mail, DataRow row, string TemplateId)
        {
            string address_TO = string.Empty;
            string address_CC = string.Empty;
            string title_mail = string.Empty;
            string content = string.Empty;
            string attachments = string.Empty;
            try
            {
                TempHtml.TemplateHtm template;
                // When dt_mail carries both candidates_id and interview, the mail goes to the
                // candidate's email_address for that interview. Otherwise it goes to manager_email
                // with an empty interview value.
                if (dt_mail.Columns.Contains("candidates_id") && dt_mail.Columns.Contains("interview"))
                {
                    address_TO = row["email_address"].ToString();

                    template = new TempHtml.Rpt_Email_Hr_Candidates_Interview_Schedule(ftsmain, row["candidates_id"].ToString(), row["interview"].ToString());
                    // GetHtml runs before the bind calls, which read mDataSet, mtitle and mContent
                    // from the template to build the subject and body.
                    template.GetHtml(string.Empty, TemplateId);
                    title_mail = template.bindTitle(template.mDataSet, template.mtitle);
                    content = template.bindSource(template.mDataSet, template.mContent);
                    // address_TO is passed to the constructor and also set as list_to. address_CC
                    // is never assigned, so the cc list is always empty.
                    bool IsSendEmail = new ShareBusiness.HR.Sys_SendMail(ftsmain, address_TO, title_mail, content)
                    {
                        list_to = address_TO,
                        list_cc = address_CC,
                    }.Send_Mail();
                    // A false result is logged with candidates_id, the recipients and the subject.
                    // No exception reaches the caller.
                    if (!IsSendEmail)
                    {
                        JobOfferManagement.Error_Log.Logging(ftsmain, "hr_candidates_interview_schedule", row["candidates_id"].ToString(), "errorstr: Không thể gửi đến " + address_TO + " cc " + address_CC + ": " + title_mail);
                    }
                }
                else
                {
                    address_TO = row["manager_email"].ToString();
                    template = new TempHtml.Rpt_Email_Hr_Candidates_Interview_Schedule(ftsmain, row["candidates_id"].ToString(), "");
                    template.GetHtml(string.Empty, TemplateId);
                    title_mail = template.bindTitle(template.mDataSet, template.mtitle);
                    content = template.bindSource(template.mDataSet, template.mContent);
                    bool IsSendEmail = new ShareBusiness.HR.Sys_SendMail(ftsmain, address_TO, title_mail, content)
                    {
                        list_to = address_TO,
                        list_cc = address_CC,
                    }.Send_Mail();
                    if (!IsSendEmail)
                    {
                        JobOfferManagement.Error_Log.Logging(ftsmain, "hr_candidates_interview_schedule", row["candidates_id"].ToString(), "errorstr: Không thể gửi đến " + address_TO + " cc " + address_CC + ": " + title_mail);
                    }
                }
            }
            catch(Exception e)
            {
                // Any exception is logged with its message and the method returns normally, so
                // callers get no signal that sending failed.
                JobOfferManagement.Error_Log.Logging(ftsmain, "hr_candidates_interview_schedule", row["candidates_id"].ToString(), "errorstr: Không thể gửi đến " + address_TO + " cc " + address_CC + ": " + title_mail + ", msg: " + e.Message);
            }
        }

        /// <summary>
        /// Emails an interview result, built from row's interview_id, to the manager in row_manager
        /// and the evaluator in row_evaluate.
        /// </summary>
        public void SendResult(Base.Systems.GARRERIAMain ftsmain, DataRow row , DataRow row_manager, DataRow row_evaluate, string TemplateId)
        {
            string address_TO = string.Empty;
            string address_CC = string.Empty;
            string title_mail = string.Empty;
            string content = string.Empty;
            string attachments = string.Empty;
            try
            {
                address_TO = row_manager["email"].ToString() + ";" + row_evaluate["email"].ToString();
                // row["interview_id"] is passed as the raw object from the row, not converted to a
                // string as in SendEmail.
                TempHtml.TemplateHtm template = new TempHtml.Rpt_Email_Result_Interviewed(ftsmain, row["interview_id"]);
                template.GetHtml(string.Empty, TemplateId);
                title_mail = template.bindTitle(template.mDataSet, template.mtitle);
                content = template.bindSource(template.mDataSet, template.mContent);
                bool IsSendEmail = new ShareBusiness.HR.Sys_SendMail(ftsmain, address_TO, title_mail, content)
                {
                    list_to = address_TO,
                    list_cc = address_CC,
                }.Send_Mail();
                // A false send result is logged under the row's candidates_id rather than thrown,
                // as in SendEmail.
                if (!IsSendEmail)
                {
                    JobOfferManagement.Error_Log.Logging(ftsmain, "hr_candidates_interview_schedule", row["candidates_id"].ToString(), "errorstr: Không thể gửi đến " + address_TO + " cc " + address_CC + ": " + title_mail);
                }
            }
            catch (Exception e)
            {
                // Exceptions from template building or sending are logged with their message, and
                // the method returns normally.
                JobOfferManagement.Error_Log.Logging(ftsmain, "hr_candidates_interview_schedule", row["candidates_id"].ToString(), "errorstr: Không thể gửi đến " + address_TO + " cc " + address_CC + ": " + title_mail + ", msg: " + e.Message);
            }
        }
    }
}
