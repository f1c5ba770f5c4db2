/*
 * Loads and edits rows of the Hr_Employee_Task_Assign_Detail table and e-mails notices for
 * submitted or finished rows. Every load method joins the shared sqlSelect text to its own WHERE
 * clause, binds a parameter, clears the current DataTable and refills it through the inherited
 * DataSet under TableName. The public fields act as defaults that AddNew copies into each new row,
 * and listFrKey is the key LoadData filters on. The one-argument constructor, or isempty false,
 * runs LoadData before any field can be set, so at that point listFrKey is still empty.
 * CheckBusinessRules writes server time into modified rows, and SendEmail mails rows whose status
 * matches a template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Hr_Employee_Task_Assign_Detail : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Parent key copied into fr_key by AddNew, only when it differs from the default Guid.
        /// </summary>
        public Guid frkey;
        /// <summary>
        /// Copied into Report_Date by AddNew only when its year is not 1, which is the year of an
        /// unset default DateTime.
        /// </summary>
        public DateTime dateReport;
        /// <summary>
        /// AddNew writes the submitter id into employee_confirm_id, not into a submit column.
        /// </summary>
        public string emp_id_Submit = string.Empty;
        public string emp_name_Submit = string.Empty;
        /// <summary>
        /// AddNew writes the finisher id into confirm_by_userlogin.
        /// </summary>
        public string emp_id_Finish = string.Empty;
        public string emp_name_Finish = string.Empty;
        /// <summary>
        /// Despite the name, LoadData compares fr_key with this whole string, so it must hold a
        /// single key; when it is empty the parameter is sent as DBNull.
        /// </summary>
        public string listFrKey = string.Empty;
        /// <summary>
        /// AddNew writes this value on every new row, with or without other defaults.
        /// </summary>
        public string job_tran_id = "NEW";
        /// <summary>
        /// Loads rows right away, before the caller can set listFrKey, then registers the columns.
        /// </summary>
        public Hr_Employee_Task_Assign_Detail(GARRERIAMain garreRiaMain) : base(garreRiaMain, "Hr_Employee_Task_Assign_Detail")
        {
            LoadData();
            LoadFields();

        }
        /// <summary>
        /// With isempty true no query runs, but the columns are still registered so AddNew and
        /// saving can work.
        /// </summary>
        public Hr_Employee_Task_Assign_Detail(GARRERIAMain garreRiaMain, bool isempty) : base(garreRiaMain, "Hr_Employee_Task_Assign_Detail")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the two-argument constructor, except the third flag is forwarded to the base
        /// constructor.
        /// </summary>
        public Hr_Employee_Task_Assign_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Hr_Employee_Task_Assign_Detail", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Rebuilds the field list on each call; employee_id, fr_key and job_tran_id are registered
        /// with the flag true, all other columns with false.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_tran_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Report_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_confirm_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_confirm_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_confirm_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "confirm_by_userlogin", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "confirm_by_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "confirm_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "confirm_note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decription", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_submit_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "confirm_by_email", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_finish_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_confirm_email", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_by", DbType.String, false));
            ExcludedFieldList = "row_id,row_id,created_by,created_date";
        }
        public override void LoadOtherDm()
        {
        }
        /// <summary>
        /// Builds a CASE expression that turns the Submit and Finish status codes into their
        /// display names from GetName. Any other status, including the empty string AddNew sets,
        /// matches no WHEN and yields NULL. The N prefix keeps the names as Unicode literals.
        /// </summary>
        private string sqlString()
        {
            var listvalues = new string[9];
            listvalues[0] = "CASE WHEN Status = '";
            listvalues[1] = TaskAssignDetail_Status.Submit;
            listvalues[2] = "' THEN N'";
            listvalues[3] = TaskAssignDetail_Status.GetName(GARRERIAMain, TaskAssignDetail_Status.Submit);
            listvalues[4] = "' WHEN Status = '";
            listvalues[5] = TaskAssignDetail_Status.Finish;
            listvalues[6] = "' THEN N'";
            listvalues[7] = TaskAssignDetail_Status.GetName(GARRERIAMain, TaskAssignDetail_Status.Finish);
            listvalues[8] = "' END";

            return string.Concat(listvalues);
        }
        /// <summary>
        /// An empty argument falls back to the status CASE expression. The query returns fr_key as
        /// text, an objkey of the form key-Job_Tran_id=value, every table column and the computed
        /// status_name.
        /// </summary>
        private string sqlSelect(string sql = "")
        {
            if (string.IsNullOrEmpty(sql))
            {
                sql = sqlString();
            }
            return string.Concat("SELECT CONVERT(VARCHAR(50),fr_key) AS fr_key, " +
                     "CONVERT(VARCHAR(50),fr_key)+'-Job_Tran_id='+[Hr_Employee_Task_Assign_Detail].job_tran_id AS objkey,[Hr_Employee_Task_Assign_Detail].*, ",
                     sql,
                     " AS status_name FROM [Hr_Employee_Task_Assign_Detail]");
        }
        /// <summary>
        /// The condition 1 = 0 returns no rows, so the call only fills the table schema, including
        /// the computed columns.
        /// </summary>
        public override void LoadEmptyData()
        {
            string SqlString = string.Concat("", sqlSelect(""), " WHERE 1 = 0");

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlString), this.DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Filters on IdField through a parameter of IdFieldType; existing rows are cleared first
        /// so the table holds only this query's result.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] listvalues = new string[7];
            listvalues[0] = "";
            listvalues[1] = sqlSelect("");
            listvalues[2] = " WHERE ";
            listvalues[3] = IdField;
            listvalues[4] = " = ";
            listvalues[5] = GARRERIAMain.BuildParameterName(IdField);
            listvalues[6] = "";

            string SqlString = string.Concat(listvalues);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Wraps both the row id and the list in commas so only whole items match. For example, a
        /// list "a,b,c" becomes ",a,b,c,", which contains ",b," but not ",ab,". Spaces after the
        /// commas stop items from matching, because ", b," does not contain ",b,".
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            string[] listvalues = new string[5];

            listvalues[0] = "";
            listvalues[1] = sqlSelect("");
            listvalues[2] = " WHERE CHARINDEX(',' + CONVERT(VARCHAR(50), ";
            listvalues[3] = IdField;
            listvalues[4] = ") + ',', ',' + @lisIdKey + ',') > 0";
            string SqlString = string.Concat(listvalues);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@lisIdKey", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Unlike LoadDataByID, the parameter is bound with IdFieldType under the name fr_key, and
        /// LoadOtherDm is not called afterwards.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            string[] listvalues = new string[5];

            listvalues[0] = " ";
            listvalues[1] = sqlSelect("");
            listvalues[2] = " WHERE (fr_key = ";
            listvalues[3] = GARRERIAMain.BuildParameterName("fr_key");
            listvalues[4] = ")";

            string SqlString = string.Concat(listvalues);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", IdFieldType, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// A row is loaded when its fr_key text appears anywhere in listfr_key, so the keys may be
        /// joined with any separator.
        /// </summary>
        public void LoadDataByFrkeyList(object listfr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string SqlString = string.Concat(" ", sqlSelect(""), " WHERE CHARINDEX(CONVERT(VARCHAR(50), fr_key), @fr_key) > 0");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@fr_key", DbType.String, listfr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Filters on the single key in listFrKey; with an empty listFrKey the parameter is NULL
        /// and the equality matches no row.
        /// </summary>
        public override void LoadData()
        {
            string[] listvalues = new string[5];
            listvalues[0] = "";
            listvalues[1] = sqlSelect("");
            listvalues[2] = " WHERE fr_key = ";
            listvalues[3] = GARRERIAMain.BuildParameterName("fr_key");
            listvalues[4] = "";

            string SqlString = string.Concat(listvalues);
            // Casting to DATE drops the time of day, so rows reported on the same day have no
            // fixed order among themselves.
            SqlString = string.Concat(SqlString, " ORDER BY CAST(Report_Date AS DATE) ASC");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.String, string.IsNullOrEmpty(listFrKey) ? (object)DBNull.Value : listFrKey);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks the freshly loaded rows as unchanged, so only later edits count as
            // modifications.
            DataTable.AcceptChanges();
        }

        public override DataRow AddNew()
        {
            // Starts from the row the base class creates and fills in the defaults held in the
            // public fields.
            DataRow changeRow = base.AddNew();
            Guid def = new Guid();
            if (frkey != def)
            {
                changeRow["fr_key"] = frkey;
            }
            changeRow["job_tran_id"] = job_tran_id;
            if (dateReport.Year != 1)
            {
                changeRow["Report_Date"] = dateReport;
            }
            // An empty status gives a NULL status_name and makes SendEmail skip the row until the
            // status is set to Submit or Finish.
            changeRow["status"] = string.Empty;
            // Uses the local clock. CheckBusinessRules only restamps Modified rows, so an added
            // row keeps this value.
            changeRow["modified_date"] = DateTime.Now;
            if (!string.IsNullOrEmpty(emp_id_Submit))
            {
                changeRow["employee_confirm_id"] = emp_id_Submit;
            }
            if (!string.IsNullOrEmpty(emp_name_Submit))
            {
                changeRow["employee_submit_name"] = emp_name_Submit;
            }
            // The confirm and finish names are cleared explicitly whether or not the ids above
            // were set.
            changeRow["employee_confirm_name"] = DBNull.Value;
            if (!string.IsNullOrEmpty(emp_id_Finish))
            {
                changeRow["confirm_by_userlogin"] = emp_id_Finish;
            }
            if (!string.IsNullOrEmpty(emp_name_Finish))
            {
                changeRow["employee_finish_name"] = emp_name_Finish;
            }
            changeRow["confirm_by_name"] = DBNull.Value;
            // Ends the edit on the row, so its column values stay in place.
            changeRow.EndEdit();
            return changeRow;
        }

        /// <summary>
        /// Runs the base rules first, then stamps one server time, read once, on every Modified
        /// row; Added and Deleted rows are left alone.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            var now = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState == DataRowState.Modified)
                {
                    r["modified_date"] = now;
                }
            }
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task. A Submit row is mailed to
        /// employee_confirm_email and a Finish row to confirm_by_email. A row with any other status
        /// is skipped.
        /// </summary>
        public Task SendEmail(DataTable dt, string template_id = "")
        {
            string email_to = string.Empty, email_cc = string.Empty, subject_email = string.Empty, content_email = string.Empty;
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    #region -get HTM by template-

                    // When no template is passed, the first row with a Submit or Finish status
                    // sets template_id. The value then stays for the rest of the loop, so later
                    // rows go through the else branch and are mailed only if they have that same
                    // status.
                    if (string.IsNullOrEmpty(template_id))
                    {
                        if (dr["status"].ToString() == TaskAssignDetail_Status.Submit)
                        {
                            template_id = "Rpt_Email_TaskAssignDetail_Submit";
                            email_to = dr["employee_confirm_email"].ToString();
                        }
                        else if (dr["status"].ToString() == TaskAssignDetail_Status.Finish)
                        {
                            template_id = "Rpt_Email_TaskAssignDetail_Finish";
                            email_to = dr["confirm_by_email"].ToString();
                        }
                        else continue;
                    }
                    else
                    {
                        if (template_id == "Rpt_Email_TaskAssignDetail_Submit" && dr["status"].ToString() == TaskAssignDetail_Status.Submit)
                        {
                            email_to = dr["employee_confirm_email"].ToString();
                        }
                        else if (template_id == "Rpt_Email_TaskAssignDetail_Finish" && dr["status"].ToString() == TaskAssignDetail_Status.Finish)
                        {
                            email_to = dr["confirm_by_email"].ToString();
                        }
                        else continue;
                    }

                    #endregion

                    // call class get html template
                    TemplateHtm template = new Rpt_Email_TaskAssignDetail(GARRERIAMain, dr["employee_id"].ToString());
                    // GetHtml runs before bindTitle and bindSource, which then read the template's
                    // mDataSet, mtitle and mContent.
                    template.GetHtml(null, template_id);

                    subject_email = template.bindTitle(template.mDataSet, template.mtitle);
                    content_email = template.bindSource(template.mDataSet, template.mContent);

                    // The recipient is given both to the constructor and to list_to; email_cc is
                    // still empty, so no copy is sent.
                    var email = new Sys_SendMail(GARRERIAMain, email_to, subject_email, content_email)
                    {
                        list_to = email_to,
                        list_cc = email_cc,
                    };

                    // send
                    var is_success = email.Send_Mail(true);
                    // A failed send is logged and the loop goes on to the next row.
                    if (!is_success)
                        Error_Log.Logging(GARRERIAMain, "SendEmailToNewUser", template_id,
                            string.Concat(new[] { "list_to: ", email_to, ", list_cc: ", email_cc, ", title: ", subject_email, ", result: failed" }));
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole loop; only the template and addresses of the row
                // being processed are logged.
                Error_Log.Logging(GARRERIAMain, "SendEmailToNewUser", template_id,
                    string.Concat(new[] { "list_to: ", email_to, ", list_cc: ", email_cc, ", title: ", subject_email, ", message: ", ex.Message }));
            }

            return Task.CompletedTask;
        }
    }
}
