/*
 * Reads and prepares employee violation evaluation records from sysEVALUATION_EMPLOYEE_VIOLATION
 * through the ObjectBase data layer, keeping them in a shared DataSet. The constructors optionally
 * fill the table with every non-cancelled record and then register the field list, so LoadFields
 * always runs after any load. LoadEmptyData fetches only the column schema and then adds related
 * lookup tables to the same DataSet. LoadDataByJobTran refills the table using one filter chosen
 * from Pr_Key, IsManager or Condittion, in that order. SetManager sets a row's approval routing
 * from the configured step manager, and SendMailSync sends the step notification for a record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net.Mail;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Evaluation_Employee_Violation : ObjectBase
    {
        public string PositionId = string.Empty;
        /// <summary>
        /// When not empty, LoadDataByJobTran loads only the record with this
        /// EvaluateEmployeeViolationId, and IsManager and Condittion are then ignored.
        /// </summary>
        public string Pr_Key = string.Empty;
        /// <summary>
        /// Used by LoadDataByJobTran only when Pr_Key is empty; it widens the filter to records of
        /// the current user's direct reports.
        /// </summary>
        public bool IsManager;
        public DateTime Start;
        public DateTime End;
        public bool All_Year;
        /// <summary>
        /// Loads all non-cancelled rows first, then registers the fields.
        /// </summary>
        public Evaluation_Employee_Violation(GARRERIAMain ftsmain) : base(ftsmain, "sysEVALUATION_EMPLOYEE_VIOLATION")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the initial query, leaving the table to be filled later, for example
        /// by LoadEmptyData or LoadDataByJobTran.
        /// </summary>
        public Evaluation_Employee_Violation(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "sysEVALUATION_EMPLOYEE_VIOLATION")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Evaluation_Employee_Violation(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "sysEVALUATION_EMPLOYEE_VIOLATION", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the fields
            // rather than adding duplicates.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EvaluateEmployeeViolationId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JobTranId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StatusId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SenderId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreateId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreateDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifyId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifyDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovedId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovedLevelId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ResponseId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ResponseDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ScopeApproved", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ScopeCommunicate", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ScopeFinal", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PublicUserId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PublicDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExpiryDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UploadedFiles", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reason", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Proposal", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Comment", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mission", DbType.String, false));
            // Names here are separated by pipes, with a pipe at each end of the string.
            ExcludedFieldList = "|JobStatusName|JobPriorityName|JobPriorityName|";
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet does not already hold a table of
            // that name, so repeated calls do not load it twice.
            if (DataSet.Tables.IndexOf("sysEVALUATION_EMPLOYEE_VIOLATION_DETAIL") < 0)
            {
                var dtbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sysEVALUATION_EMPLOYEE_VIOLATION_DETAIL", "sysEVALUATION_EMPLOYEE_VIOLATION_DETAIL", this.TableName);
            }

            if (DataSet.Tables.IndexOf("sysJOB_TRAN") < 0)
            {
                var dtbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sysJOB_TRAN", "JobTranId", this.TableName);
            }

            if (DataSet.Tables.IndexOf("PayProcedure") < 0)
            {
                var dtbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PayProcedure", "ProcedureId", this.TableName);
            }

            if (DataSet.Tables.IndexOf("PayType") < 0)
            {
                var dtbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PayType", "TypeId", this.TableName);
            }

            if (DataSet.Tables.IndexOf("sysEMPLOYEE") < 0)
            {
                var dtbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sysEMPLOYEE", "EmployeeId", this.TableName);
            }

            if (DataSet.Tables.IndexOf("sysJOB_TRAN_STATUS") < 0)
            {
                var dtbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sysJOB_TRAN_STATUS", "StatusId", this.TableName);
            }
        }

        //============================
        public override void LoadEmptyData()
        {
            // The condition 1 < 0 is never true, so the query returns no rows but still gives the
            // DataTable the full column schema for entering a new record.
            string[] Cmd = new string[6]
            {
                "Select",
                this.TableNameOrig + ".*",
                "From",
                this.TableNameOrig,
                "Where",
                "1 < 0"
            };

            string Sql = string.Join(" ", Cmd);

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(Sql), this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];

            // Only the empty-data path loads the lookup tables; LoadData does not call
            // LoadOtherDm.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // Cancelled records are excluded by putting the CANCEL status value into the SQL text
            // as a quoted literal, and the newest records come first.
            string[] Cmd = new string[7]
            {
                "SELECT",
                "*",
                "FROM",
                "sysEVALUATION_EMPLOYEE_VIOLATION",
                "WHERE",
                "StatusId <> '" + JobOfferManagement.Job_Tran_Status.CANCEL + "'",
                "ORDER BY CreateDate DESC"
            };

            string Sql = string.Join(" ", Cmd);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void LoadDataByJobTran()
        {
            // Empties the existing rows first, so the table holds only the result of this query.
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }

            string[] Cmd = new string[6]
            {
                "Select",
                "*",
                "From",
                "sysEVALUATION_EMPLOYEE_VIOLATION",
                "Where",
                "StatusId <> '" + JobOfferManagement.Job_Tran_Status.CANCEL + "'",
            };

            string Sql = string.Join(" ", Cmd);

            // Only one filter branch applies. A non-empty Pr_Key wins, then IsManager, then the
            // Condittion text.
            if (!string.IsNullOrEmpty(Pr_Key))
            {
                Sql = string.Concat(Sql, " And EvaluateEmployeeViolationId = @Pr_Key");
            }
            else if (IsManager)
            {
                // The manager filter keeps records for the current user, records for employees
                // whose ManagerId is the current user, and withdrawn records whose SenderId is the
                // current user. Because AND binds tighter than OR, the StatusId and SenderId test
                // forms a single alternative inside the outer parentheses.
                string[] ManagerCmd = new string[11]
                {
                    Sql,
                    "And ( EmployeeId = @EmployeeId",
                    "Or EmployeeId In",
                    "(",
                    "Select",
                    "EmployeeId",
                    "From",
                    "sysEMPLOYEE",
                    "Where",
                    "ManagerId = @EmployeeId",
                    ")"
                    +" Or StatusId = @StatusId  And SenderId = @EmployeeId )"
                };

                Sql = String.Join(" ", ManagerCmd);
            }
            else if (!string.IsNullOrEmpty(Condittion))
            {
                // Condittion is appended with no separator, so its text has to begin with its own
                // space and connective, for example " And EmployeeId = 'x'".
                Sql = Sql + Condittion;
            }

            // The ordering is added after whichever filter was chosen, so it always comes last in
            // the statement.
            Sql = Sql + " Order By CreateDate Desc";

            DbCommand Cmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);

            // EmployeeId and StatusId are added on every path, including the Pr_Key and Condittion
            // paths where the SQL text does not refer to them.
            GARRERIAMain.DbMain.AddInParameter(Cmd2, "EmployeeId", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(Cmd2, "StatusId", DbType.String, String.Format("{0}", JobOfferManagement.Job_Tran_Status.WITHDRAW));

            if (!string.IsNullOrEmpty(Pr_Key))
            {
                // Added only when Pr_Key is set, which matches the only branch whose SQL uses
                // @Pr_Key.
                GARRERIAMain.DbMain.AddInParameter(Cmd2, "Pr_Key", DbType.String, Pr_Key);
            }

            GARRERIAMain.DbMain.LoadDataSet(Cmd2, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Builds the violation message template from the record's id and the transfer row, then
        /// hands both rows to the shared step mailer with sendManager set to true.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId, Attachment attachment)
        {
            var Template = new TempHtml.Rpt_Msg_Evaluation_Employee_Violation(
                GARRERIAMain, Row["EvaluateEmployeeViolationId"].ToString(), RowTransfer);

            JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailStep(
                GARRERIAMain, RowTransfer, Row, Template, TemplateId, attachment, sendManager: true);
        }

        /// <summary>
        /// SenderId works as a flag. It is reset to 0 here and set to 1 only when a manager step is
        /// found for the row's job transaction and status.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            row["SenderId"] = 0;

            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["JobTranId"] = job_tran_id;
            }

            if (!string.IsNullOrEmpty(employee_id))
            {
                row["EmployeeId"] = employee_id;
            }

            // A draft is moved to CHECK before the manager lookup. An explicit status_id still
            // overrides this: DRAFT with status_id "" gives CHECK, while DRAFT with status_id "X"
            // gives "X".
            if (row["StatusId"].ToString().Equals(JobOfferManagement.Job_Tran_Status.DRAFT))
            {
                row["StatusId"] = JobOfferManagement.Job_Tran_Status.CHECK;
            }

            if (!string.IsNullOrEmpty(status_id))
            {
                row["StatusId"] = status_id;
            }

            // The lookup uses the JobTranId and StatusId as they stand after the optional
            // arguments above have been applied.
            DataSet dsSur = JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["JobTranId"].ToString(), row["StatusId"].ToString(), review_extra: JobOfferManagement.Job_Tran_Step_Type.OTHER);

            if (dsSur.Tables[JobOfferManagement.Job_Tran_Config_Employee_Step.TableNameList].Rows.Count > 0)
            {
                // Only the first returned step row is used, even if several match.
                DataRow rowSurMana = dsSur.Tables[JobOfferManagement.Job_Tran_Config_Employee_Step.TableNameList].Rows[0];

                // Optional columns are copied only when the row's table has them, so the method
                // also works on tables without them. EmployeeId is replaced by the step's value
                // even when an employee_id argument was given.
                if (row.Table.Columns.Contains("EmployeeId")) 
                    row["EmployeeId"] = rowSurMana["EmployeeId"];
                if (row.Table.Columns.Contains("EmployeeReplaceId")) 
                    row["EmployeeReplaceId"] = rowSurMana["EmployeeReplaceId"];
                if (row.Table.Columns.Contains("ActingId")) 
                    row["ActingId"] = rowSurMana["ActingId"];
                if (row.Table.Columns.Contains("ManagerReplaceId")) 
                    row["ManagerReplaceId"] = rowSurMana["ManagerReplaceId"];

                // The status also comes from the step row, replacing the status set above.
                row["StatusId"] = rowSurMana["StatusId"];
                row["SenderId"] = 1;
            }
        }
    }
}
