/*
 * Reads and prepares employee transfer records in the Hr_Employee_Transfer table for an approval
 * workflow. Public fields act as filters; LoadData and LoadDataStep combine them into
 * parameterized SQL built from shared SELECT and FROM helpers, and each load replaces the rows of
 * the shared DataTable. New rows from AddNew start as drafts owned by the current user's employee
 * record. SetManager then resolves the approver chain through
 * Job_Tran_Config_Employee_Step.GetManager and copies the first resolved manager's job,
 * organization and type data into the row. SendMailSync renders the transfer report and sends it
 * through the same step helper.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Business object for the Hr_Employee_Transfer table; the public fields below are set by
    /// callers before a load or AddNew and are read at query-building time.
    /// </summary>
    public class Hr_Employee_Transfer : ObjectBase
    {
        /// <summary>
        /// Organization filter used only by LoadDataStep, and only when IdList is empty.
        /// </summary>
        public string Pr_Org_Id;
        /// <summary>
        /// Id list passed to dbo.CharacterToTable; when non-empty, LoadDataStep restricts rows to
        /// these Employee_Tran_Id values and skips every other filter except employee_id.
        /// </summary>
        public string IdList = string.Empty;
        /// <summary>
        /// When true and IdList is empty, LoadDataStep hides transfers whose status is WITHDRAW or
        /// DRAFT.
        /// </summary>
        public bool IsManage;
        /// <summary>
        /// Status filter applied to status_id; an empty string disables it.
        /// </summary>
        public string Status = string.Empty;
        public string employee_id = string.Empty;
        public string Job_Tran_Id = string.Empty;
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// Both dates default to today, so a load filters on today unless the caller sets the year
        /// to 1 (for example default(DateTime)), which turns that bound off.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;
        /// <summary>
        /// Organization id placed on new rows by AddNew and forwarded to GetManager when resolving
        /// approvers.
        /// </summary>
        public string Pr_Org_Contly = string.Empty;
        /// <summary>
        /// Switches AddNew into the path that also runs SetManager on the new row.
        /// </summary>
        public bool isAddNewTran = false;
        /// <summary>
        /// Manager id that AddNew writes into manager_id, together with that manager's work mail
        /// and mobile.
        /// </summary>
        public string manager_Id_New = string.Empty;
        /// <summary>
        /// When isempty is false, LoadData runs here with the default filters, so only transfers
        /// with day_start on or after today and day_end on or before today are loaded; LoadFields
        /// runs afterwards in both cases.
        /// </summary>
        public Hr_Employee_Transfer(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Employee_Transfer", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field metadata list from scratch on each call, so repeated calls do not
        /// accumulate entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // Employee_Tran_Id is the only field registered with the fourth argument set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Tran_Id", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_config_tran_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_start", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_id_new", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_id_next", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_id_name_next", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_job_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_job_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "this_status_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "next_employee_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_type_id_new", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contractor_type_id_new", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "this_status_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Employee_Id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "next_employee_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_tran_id_old", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_date", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_by", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_name_new", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "order_no", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_mobile_new", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_work_mail_new", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "activity_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_mobile", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_work_mail", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "processing_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "activity_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "activity_mail", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_type_name_new", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contractor_type_name_new", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "next_processing_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "next_processing_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "next_processing_mail", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "this_activity_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "this_processing_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "this_activity_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "this_activity_mail", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_job_id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_old", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_config_tran_id_new", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_config_tran_id_old", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id_new", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_id_new", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_name_new", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_id_old", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_name_old", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_id_old", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_name_old", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_type_id_old", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_type_name_old", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contractor_type_id_old", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contractor_type_name_old", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note_action", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "flow_activity", DbType.String, false));

            // Comma-separated column names held in ExcludedFieldList for the base class; several
            // of them differ from the registered fields only in case or wording.
            ExcludedFieldList = "Job_Title,Tran_No,Employee_No,Employee_Name,Employee_Type_Id,Employee_Type_New_Id,Employee_Type_Old_Id,User_Add_Id,Pr_Org_Job_Id,Pr_Org_New_Job_Id,Pr_Org_Old_Job_Id,Pr_Org_Name,Pr_Org_Name_New,Pr_Org_Name_Old,Note,Note_Manager,Note_Group,Job_Id,Job_Id_New,Job_Id_Old,Status_Name,User_Add,Job_Name,Job_Name_New,Job_Name_Old,Employee_Type_Name,Employee_Type_New_Name,Employee_Type_Old_Name,Process_Active_Id,IsProcess_Active,Order_No";
        }

        /// <summary>
        /// Loads lookup tables into the shared DataSet only when NoDanhmuc is false, and each only
        /// if a table of that name is not already present, so repeated loads reuse the cached
        /// tables.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Hr_Employee_Transfer") < 0)
                {
                    DataTable transferTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Transfer", "TABLE", "");
                }
                if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
                {
                    DataTable employeeTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "TABLE", "");
                }
                if (DataSet.Tables.IndexOf("Job_Tran_Config_Contractor_Type") < 0)
                {
                    DataTable contractorTypeTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Job_Tran_Config_Contractor_Type", "TABLE", "");
                }
                // Note templates are limited to those whose Type_Id equals the HR transfer
                // approval type.
                if (DataSet.Tables.IndexOf("Dm_Note_Template_View") < 0)
                {
                    string whereStr_Dm = string.Concat("Type_Id = '", GARRERIA.ShareBusiness.HR.Dm_Type_Premission_Approval.HR_TRANSFER, "'");
                    DataTable noteTemplateTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Note_Template_View", "TABLE", "", whereStr_Dm);
                }
            }
        }
        /// <summary>
        /// Shared FROM clause; the NOLOCK hint allows reads without waiting on row locks.
        /// </summary>
        private string GetFrom_FieldExport()
        {
            return "From Hr_Employee_Transfer Hr_Employee_Transfer(Nolock) ";
        }
        /// <summary>
        /// Builds the base SELECT; an empty FromExport falls back to the plain FROM clause, while
        /// callers pass an extended one to add joins.
        /// </summary>
        private string GetWhere_FieldExport(string FromExport = "")
        {
            if (string.IsNullOrEmpty(FromExport))
            {
                FromExport = GetFrom_FieldExport();
            }
            // employee_name comes from a correlated subquery on Hr_Employee, and the trailing
            // "Where 1 = 1" lets every caller append conditions that all start with " and".
            return string.Concat("Select Hr_Employee_Transfer.*, (Select Full_Name From Hr_Employee (NoLock) where Employee_Id = Hr_Employee_Transfer.employee_id) as employee_name ", FromExport, " Where 1 = 1");
        }
        private string GetWhere_FieldExportIDList()
        {
            if (!string.IsNullOrEmpty(IdList))
            {
                return " and Hr_Employee_Transfer.Employee_Tran_Id in (SELECT * FROM dbo.CharacterToTable(@LisIdKey))";
            }
            return string.Empty;
        }
        /// <summary>
        /// Fills the table through the base SELECT plus a left join to Hr_Employee, filtered on one
        /// fixed Employee_Tran_Id, then loads the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string fromExport = string.Concat(GetFrom_FieldExport(), " Left Join Hr_Employee with (NoLock) on Hr_Employee.Employee_Id = Hr_Employee_Transfer.employee_id");
            string sqlString = string.Concat(" ", GetWhere_FieldExport(fromExport), " and Hr_Employee_Transfer.Employee_Tran_Id = '00000000-0000-0000-0000-000000000000'");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Clearing the existing rows before LoadDataSet keeps stale rows from being merged
            // into the new result.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        /// <summary>
        /// Loads the single transfer whose IdField equals idvalue, passed as a typed parameter,
        /// then loads the lookup tables.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] wfields = new string[] { " ",
                GetWhere_FieldExport(""),
                " and Hr_Employee_Transfer.", IdField, "=", GARRERIAMain.BuildParameterName(IdField) };
            string sqlString = string.Concat(wfields);

            if (DataTable != null)
                DataTable.Clear();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Loads the transfers whose ids appear in lisIdKey, split by dbo.CharacterToTable in the
        /// database, then loads the lookup tables.
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            string sqlString = string.Concat(" ", GetWhere_FieldExport(""), " and Hr_Employee_Transfer.Employee_Tran_Id in (SELECT * FROM dbo.CharacterToTable(@LisIdKey))");

            if (DataTable != null)
                DataTable.Clear();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LisIdKey", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Loads transfers filtered by the date range, employee_id and Status fields, newest
        /// modification first; unlike the other loads it does not call LoadOtherDm.
        /// </summary>
        public override void LoadData()
        {
            string sqlString = string.Concat(" ", GetWhere_FieldExport(""), " ");
            // Year 1 is how an unset DateTime shows up, so a bound is used only when the caller
            // has set a real date.
            if (mDay_Start.Year != 1)
            {
                sqlString = string.Concat(sqlString, " and Hr_Employee_Transfer.day_start >= @day_start");
            }
            if (mDay_End.Year != 1)
            {
                sqlString = string.Concat(sqlString, " and Hr_Employee_Transfer.day_end <= @day_end");
            }
            // employee_id is sent as a Guid parameter, so a non-empty value must be a valid GUID
            // string.
            if (!string.IsNullOrEmpty(employee_id))
            {
                sqlString = string.Concat(sqlString, " and Hr_Employee_Transfer.employee_id = @employee_id");
            }
            if (!string.IsNullOrEmpty(Status))
            {
                sqlString = string.Concat(sqlString, " and Hr_Employee_Transfer.status_id = @status_id");
            }

            sqlString = string.Concat(sqlString, " Order by Hr_Employee_Transfer.modified_date desc");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Parameters are added under the same conditions as their SQL clauses, so each
            // placeholder in the text has exactly one matching parameter.
            if (mDay_Start.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_start", DbType.Date, mDay_Start);
            }
            if (mDay_End.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_end", DbType.Date, mDay_End);
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.Guid, employee_id);
            }
            if (!string.IsNullOrEmpty(Status))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "status_id", DbType.String, Status);
            }
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the loaded rows as unchanged, so they are not treated as pending
            // inserts.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads transfers together with their workflow step data for the step-employee view; the
        /// result replaces the shared DataTable and no lookup tables are loaded.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand dbCommand;
            string sqlString = string.Empty;
            string field_process, from_step;

            // GetScriptStep returns the extra select columns in field_process and, through
            // from_step, the joins that bring in Job_Tran_Config_Employee_Step, which the
            // conditions below reference.
            field_process = Job_Tran_Config_Employee_Step.GetScriptStep(out from_step, Step_Employee_Id, "Hr_Employee_Transfer", "Employee_Tran_Id");

            string fromExport_1 = string.Concat(this.GetFrom_FieldExport(), from_step);

            // Pieces in order: base SELECT over the joined FROM, optional id-list filter, step
            // columns, then a restriction to steps whose Doc_Id is this table.
            string[] wfields = new string[] { " ",
                            GetWhere_FieldExport(fromExport_1),
                            " ",
                            GetWhere_FieldExportIDList(),
                            " ",
                            field_process,
                            " and Job_Tran_Config_Employee_Step.Doc_Id = 'Hr_Employee_Transfer'"
            };
            sqlString = string.Concat(wfields);
            // The employee filter is applied whether or not IdList is set.
            if (!string.IsNullOrEmpty(employee_id))
            {
                sqlString = string.Concat(sqlString, " and Hr_Employee_Transfer.employee_id = @employee_id");
            }
            // All filters inside this block are skipped when IdList is set; for example, with
            // IdList set and employee_id empty, only the id-list and Doc_Id conditions remain.
            if (string.IsNullOrEmpty(IdList))
            {
                if (IsManage)
                {
                    // Isnull maps a missing status to an empty string, so rows with no status pass
                    // this exclusion.
                    string[] wmanage = new string[] { sqlString, " and Isnull(Hr_Employee_Transfer.status_id,'') not in ('", Job_Tran_Status.WITHDRAW, "', '", Job_Tran_Status.DRAFT, "')" };
                    sqlString = string.Concat(wmanage);
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    sqlString = string.Concat(sqlString, " and Hr_Employee_Transfer.status_id = ", GARRERIAMain.BuildParameterName("status_id"), " ");
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // A row matches if Step_Employee_Id appears anywhere inside the step's
                    // Step_Employee_Id text (LIKE with % on both sides), or equals the step's
                    // this_employee_id or employee_id, or the transfer's created_by.
                    string[] wstep = new string[] { sqlString,
                        " and (Job_Tran_Config_Employee_Step.Step_Employee_Id like ", GARRERIAMain.BuildParameterName("credit_type"),
                        " or Job_Tran_Config_Employee_Step.this_employee_id = ", GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                        " or Job_Tran_Config_Employee_Step.employee_id = ", GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                        " or Hr_Employee_Transfer.created_by = ", GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                        ")" };
                    sqlString = string.Concat(wstep);
                }
                if (mDay_Start.Year != 1)
                {
                    sqlString = string.Concat(sqlString, " and Hr_Employee_Transfer.day_start >= @day_start");
                }
                if (mDay_End.Year != 1)
                {
                    sqlString = string.Concat(sqlString, " and Hr_Employee_Transfer.day_end <= @day_end");
                }
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    sqlString = string.Concat(sqlString, " and Hr_Employee_Transfer.pr_org_id = ", GARRERIAMain.BuildParameterName("pr_org_id"), " ");
                }
            }
            // Newest modifications come first; this ORDER BY is appended after every condition.
            sqlString = string.Concat(sqlString, " order by Hr_Employee_Transfer.modified_date desc");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Every parameter is added here whether or not its clause was appended; empty Guid
            // inputs become DBNull instead of an empty string.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.Guid, string.IsNullOrEmpty(employee_id) ? (object)DBNull.Value : employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LisIdKey", DbType.String, IdList);
            // Wrapping the id in % gives a contains match, so for example an id X yields the
            // pattern %X%.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "credit_type", DbType.String, string.Concat("%", Step_Employee_Id, "%"));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Step_Employee_Id", DbType.Guid, string.IsNullOrEmpty(Step_Employee_Id) ? (object)DBNull.Value : Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_start", DbType.Date, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_end", DbType.Date, mDay_End);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "status_id", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_org_id", DbType.Guid, Pr_Org_Id);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Builds the HTML report body for the transfer from Row's Employee_Tran_Id and
        /// RowTransfer, then passes it with TemplateId to the shared step mail sender.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            GARRERIA.HRMBusiness.TempHtml.TemplateHtm contentString = new GARRERIA.HRMBusiness.TempHtml.Rpt_Hr_Employee_Transfer(GARRERIAMain, Row["Employee_Tran_Id"].ToString(), RowTransfer);
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, contentString, TemplateId, null, null, false);
        }

        /// <summary>
        /// Creates a row through the base class, stamps it as a draft owned by the current user's
        /// employee, and optionally runs manager resolution when isAddNewTran is set.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // The owner defaults to the logged-in user's employee id; SetManager may later replace
            // it with the resolved employee.
            row["employee_id"] = GARRERIAMain.UserInfo.EmployeeId;
            row["Job_Tran_Id"] = Job_Tran_Id;
            row["created_date"] = DateTime.Today;
            row["modified_date"] = DateTime.Today;
            string manager_work_mail = string.Empty;
            string manager_mobile = string.Empty;
            // The mail and mobile lookup runs even when manager_Id_New is empty, but its results
            // are written only inside the check below.
            Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, manager_Id_New, out manager_work_mail, out manager_mobile);
            // The Contains checks let this work on tables loaded without the manager contact
            // columns.
            if (!string.IsNullOrEmpty(manager_Id_New))
            {
                row["manager_id"] = manager_Id_New;
                if (row.Table.Columns.Contains("manager_mobile"))
                {
                    row["manager_mobile"] = manager_mobile;
                }
                if (row.Table.Columns.Contains("manager_work_mail"))
                {
                    row["manager_work_mail"] = manager_work_mail;
                }
            }
            // Every new row starts in DRAFT status, which LoadDataStep hides when IsManage is
            // true.
            row["status_id"] = Job_Tran_Status.DRAFT;

            // On this path this_status_id is set to 0, but SetManager sets it to 1 and sets
            // status_id back to DRAFT because empty strings are passed for its overrides.
            if (isAddNewTran)
            {
                row["this_status_id"] = 0;
                row["Job_Tran_Id"] = this.Job_Tran_Id;
                if (!string.IsNullOrEmpty(Pr_Org_Contly))
                {
                    row["pr_org_id"] = Pr_Org_Contly;
                }
                // Pr_Org_Contly is forwarded to GetManager as the organization.
                this.SetManager(row,string.Empty,string.Empty,string.Empty,Pr_Org_Contly);
            }
            row.EndEdit();
            return row;
        }
        /// <summary>
        /// Applies a status and the optional identifiers to the row, collects the known managers
        /// into a priority map, and overwrites the row's employee, job, organization and type
        /// columns with the first manager row that GetManager returns.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "",string employee_id="",string status_id="", string Pr_Org_Contly = "")
        {
            // this_status_id is always set to 1 here, and again below when a manager is found.
            row["this_status_id"] = 1;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["Job_Tran_Id"] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["employee_id"] = employee_id;
            }
            // An empty status_id leaves the row in DRAFT; any other value replaces it.
            row["status_id"] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row["status_id"] = status_id;
            }
            // The display name is looked up by the key "Hr_Tran_Status_" plus the status, so
            // status "5" would use key "Hr_Tran_Status_5", with the raw status passed as a second
            // argument.
            if (row.Table.Columns.Contains("status_name"))
            {
                row["status_name"] = Job_Tran_Status.GetName(GARRERIAMain, string.Concat("Hr_Tran_Status_", row["status_id"].ToString()), row["status_id"].ToString());
            }
            // Maps a fixed key to each known manager's id, mobile and mail; only managers with a
            // non-empty id are added.
            Dictionary<int, eStep> dic_manager_src = new Dictionary<int, eStep>();
            if (row.Table.Columns.Contains("manager_id_next"))
            {
                string manager_id_next = row["manager_id_next"].ToString();
                if (!string.IsNullOrEmpty(manager_id_next))
                {
                    // The next manager goes in under key 2 and the current manager under key 3;
                    // the keys differ, so both Add calls succeed when both ids are present.
                    int manager_id_next_key = 2;
                    string manager_mobile_new = string.Empty;
                    string manager_work_mail_new = string.Empty;
                    if (row.Table.Columns.Contains("manager_mobile_new"))
                    {
                        manager_mobile_new = row["manager_mobile_new"].ToString();
                    }
                    if (row.Table.Columns.Contains("manager_work_mail_new"))
                    {
                        manager_work_mail_new = row["manager_work_mail_new"].ToString();
                    }
                    dic_manager_src.Add(manager_id_next_key, new eStep(manager_id_next, manager_mobile_new, manager_work_mail_new));
                }
            }
            if (row.Table.Columns.Contains("manager_id"))
            {
                string manager_id = row["manager_id"].ToString();
                if (!string.IsNullOrEmpty(manager_id))
                {
                    int manager_id_key = 3;
                    string manager_mobile = string.Empty;
                    string manager_work_mail = string.Empty;
                    if (row.Table.Columns.Contains("manager_mobile"))
                    {
                        manager_mobile = row["manager_mobile"].ToString();
                    }
                    if (row.Table.Columns.Contains("manager_work_mail"))
                    {
                        manager_work_mail = row["manager_work_mail"].ToString();
                    }
                    dic_manager_src.Add(manager_id_key, new eStep(manager_id, manager_mobile, manager_work_mail));
                }
            }

                // GetManager receives the row's Job_Tran_Id and employee_id as they are after the
                // overrides above, plus the organization and the map; its result must contain a
                // dt_manager table.
                DataSet manager = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["Job_Tran_Id"].ToString(), row["employee_id"].ToString(), Pr_Org_Contly, dic_manager_src, null);
                // When no manager row comes back, the row keeps its current values; otherwise only
                // the first row is used, even if several come back.
                if (manager.Tables["dt_manager"].Rows.Count > 0)
                {
                    DataRow manager_inf = manager.Tables["dt_manager"].Rows[0];
                    row["employee_id"] = manager_inf["employee_id"];
                    row["employee_id_name"] = manager_inf["employee_id_name"];
                    row["job_id_new"] = manager_inf["job_id_new"];
                    row["job_name_new"] = manager_inf["job_name_new"];
                    row["pr_org_id"] = manager_inf["pr_org_id"];
                    row["pr_org_name"] = manager_inf["pr_org_name"];
                    row["employee_type_id_new"] = manager_inf["employee_type_id_new"];
                    row["employee_type_name_new"] = manager_inf["employee_type_name_new"];
                    row["contractor_type_id_new"] = manager_inf["contractor_type_id_new"];
                    row["contractor_type_name_new"] = manager_inf["contractor_type_name_new"];
                    row["pr_org_config_tran_id"] = manager_inf["pr_org_config_tran_id"];
                    row["this_status_id"] = 1;
                }           
        }
    }
}
