/*
 * Reads, filters and creates schedule rows for a single table held in this object's DataSet,
 * building every read as SQL text around one shared joined SELECT. _sqlSelect supplies that
 * SELECT, _getFilter wraps any query as a derived table aliased by TableName, and _where_step and
 * _where_listPrkey add optional clauses driven by the public fields. Callers set Start, End,
 * Status, Step_Employee_Id, listPrKey, Employee_Id, Years or the role flags first, then call one
 * Load method, which clears DataTable when it exists and refills it from the database.
 * LoadListSchedule instead projects rows in memory, passing each title through PatternSchedule,
 * which takes keys from loopScheduleByPattern and creates rows with AddNew.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    /// <summary>
    /// Query settings live in public fields, so an instance carries state between calls: a
    /// Step_Employee_Id or Status left from one Load call still shapes the next one until it is
    /// reset.
    /// </summary>
    public class Asm_Mt_Ticket_Schedule : ObjectBase
    {
        /// <summary>
        /// Date bounds read by the Load methods. Left at their default they equal 0001-01-01, which
        /// LoadData treats as unset; LoadDataStep, LoadDataByProcessing and LoadDataByResult
        /// instead test Start against 0001-01-01 and End against 9999-12-31.
        /// </summary>
        public DateTime Start, End;
        public string Job_Tran_Status_Id;
        /// <summary>
        /// IsManage or IsViewer makes LoadDataStep, and IsViewer alone makes LoadData, drop rows
        /// whose Status is WITHDRAW or DRAFT. isGetManager makes AddNew fill a new row from the
        /// first manager step returned for Job_Tran_Id.
        /// </summary>
        public bool IsManage, isGetManager, IsViewer;
        /// <summary>
        /// listPrKey acts as a switch: when non-empty, LoadDataStep keeps only rows with an
        /// employee_request_id and matches Step_Employee_Id directly, skipping the Status, role,
        /// employee-list and date clauses. Its text itself is bound only as the pr_org parameter.
        /// </summary>
        public string Job_Tran_Id, Step_Employee_Id, listPrKey, Status, Pr_Org;
        private string employeeId;
        /// <summary>
        /// Target year for LoadListSchedule: with Years = 2024 it reads schedules from 2023-01-01
        /// to 2024-12-31 and projects steps up to 2024-12-31. A value of 0 or 1 makes the DateTime
        /// constructor throw, since year Years - 1 must be at least 1.
        /// </summary>
        public int Years;
        #region Constructors
        /// <summary>
        /// Registers the fields, then runs LoadData once, so a new instance is already filled. At
        /// that point Start and End are still default and IsViewer is false, so no date or status
        /// clause is added and only the base query's own conditions and its top 300 cap limit the
        /// rows.
        /// </summary>
        public Asm_Mt_Ticket_Schedule(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Mt_Ticket_Schedule")
        {
            this.IsCheckId = false;
            LoadFields();
            LoadData();
        }

        #endregion
        /// <summary>
        /// Employee key bound as the Employee_Id parameter in LoadDataStep and
        /// LoadDataByProcessing; LoadDataByProcessing also wraps it in double quotes to form a JSON
        /// member name.
        /// </summary>
        public string Employee_Id
        {
            get { return employeeId; }
            set { employeeId = value; }
        }
        #region Override Methods
        /// <summary>
        /// Builds FieldCollection from scratch on every call, one FieldInfo per schedule column
        /// with its DbType. AddNew writes values that fit these types, for example a Guid for
        /// Asm_Mt_Ticket_Schedule_Id and decimals for Repeat and Free_Time.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asm_Mt_Ticket_Schedule_Id", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_data", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Theme_Colors", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pattern", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Repeat_Date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Repeat", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Free_Time", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Request_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Request_UpDown", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Employee_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Active_Id", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ot_Time", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nc_Time", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Time", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_hr_type_id", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Active", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Limit_Time", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Limit_Time_Ot", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Index", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emp_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emp_Code", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Repeat_Key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Repair_Status_Id", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Priority_Id", DbType.Guid, true));
            // The excluded names are passed as one comma-separated string; Job_Tran_Id and
            // Step_Employee_Id also appear in FieldCollection above.
            this.ExcludedFieldList = "Job_Tran_Id, Step_Employee_Id, AM_Status_Id";
        }
        /// <summary>
        /// Returns the shared base query that the other reads wrap. The text ends inside an open
        /// WHERE clause, so callers may append ' and ...' conditions directly, as LoadDataStep,
        /// LoadDataByProcessing and LoadDataByResult do before wrapping it with _getFilter.
        /// </summary>
        private string _sqlSelect()
        {
            // Joins each schedule to priority, repair status, organisations, job transaction data
            // and per-schedule day totals. The OUT and INN subqueries sum TIMESTAMPDIFF in hours
            // and in minutes over the same rows, so a 09:00 to 11:30 day adds 2 to time_out and
            // 150 to free_out. Employee columns switch source: with a matching transfer detail
            // they come from tempTable, joined on Step_Employee_Id, otherwise from the E_Admin
            // subquery, which is joined through the transfer's employee_id or else pr_employee_id.
            return @"Select top 300 Asm_Mt_Ticket_Schedule.*,
                    Asm_Priority.Name Priority_Name, Asm_Priority.Note Priority_Note,
                    Dm_Repair_Status.Name Repair_Status_Name,
                dm_organization.organization_name as dm_organization_name,
                  GARRERIAConfig.E_Admin.Full_Name User_Request_Name, 
                   GARRERIAConfig.E_Admin.Employee_Code User_Request_Code,
                    GARRERIAConfig.E_Admin.Created_On as request_created_on,
                    Times_Asm_Mt_Ticket_Schedule_OUT.time_out,Times_Asm_Mt_Ticket_Schedule_OUT.free_time as free_out,
                    Times_Asm_Mt_Ticket_Schedule_IN.time_in,Times_Asm_Mt_Ticket_Schedule_IN.free_time as free_in,
                    case when employee_transfer_detail.employee_transfer_detail_id is null then GARRERIAConfig.E_Admin.Full_Name else tempTable.Full_Name end as Employee,
                    case when employee_transfer_detail.employee_transfer_detail_id is null then GARRERIAConfig.E_Admin.Employee_Code else tempTable.Employee_Code end as Employee_Code,
                    case when employee_transfer_detail.employee_transfer_detail_id is null then GARRERIAConfig.E_Admin.Employee_Type else tempTable.Employee_Type end as Employee_Type,
                    case when employee_transfer_detail.employee_transfer_detail_id is null then GARRERIAConfig.E_Admin.Employee_Type_Name else tempTable.Employee_Type_Name end as Employee_Type_Name,
                    pr_hr_organization.organization_name as organization_name,
                    Job_Tran.Job_Tran_Id as pr_job_tran_request_id, Job_Tran.Pr_Org as Job_Pr_Org,
                   tbl_Job_Tran_Status.Name Job_Status_Name,tbl_Job_Tran_Status.Note Job_Status_Note,
                    Job_Tran_Process.Job_Tran_Id as pr_job_tran_process_id,Job_Tran_Process.Employee_Request_UpDown as pr_employee_process,
                    tbl_Job_Tran_Process_Status.Note Job_Process_Status_Note,
                    tbl_Job_Tran_Process_Status.Name Job_Process_Status,
                    tbl_Job_Tran_Process_Status.Color Job_Process_Color

                     FROM asm_mt_ticket_schedule

                       
 
                    left join (Select asm_mt_ticket_schedule_id,SUM(TIMESTAMPDIFF(hour,start_date,end_date)) time_out,sum(TIMESTAMPDIFF(minute,start_date,end_date)) as free_time from asm_mt_ticket_day where asm_mt_ticket_schedule_id is not null and type_day = 'OUT'
                    group by asm_mt_ticket_schedule_id) as Times_Asm_Mt_Ticket_Schedule_OUT ON Asm_Mt_Ticket_Schedule.Asm_Mt_Ticket_Schedule_Id = Times_Asm_Mt_Ticket_Schedule_OUT.Asm_Mt_Ticket_Schedule_Id

                    left join (Select asm_mt_ticket_schedule_id,SUM(TIMESTAMPDIFF(hour,start_date,end_date)) time_in,sum(TIMESTAMPDIFF(minute,start_date,end_date)) as free_time from 
                    asm_mt_ticket_day where asm_mt_ticket_schedule_id is not null and type_day='INN'
                    group by asm_mt_ticket_schedule_id) as Times_Asm_Mt_Ticket_Schedule_IN ON Asm_Mt_Ticket_Schedule.Asm_Mt_Ticket_Schedule_Id = Times_Asm_Mt_Ticket_Schedule_IN.Asm_Mt_Ticket_Schedule_Id

                                       left join Dm_Repair_Status on 
                     Dm_Repair_Status.Dm_Repair_Status_id = asm_mt_ticket_schedule.repair_status_id
 
                    left join Asm_Priority on 
                     Asm_Priority.asm_priority_id = asm_mt_ticket_schedule.priority_id

                     left join Asm_Emp_Tran on 
                    Asm_Emp_Tran.Emp_Id = Asm_Mt_Ticket_Schedule.Step_Employee_Id

                    left join Pr_Hr_Organization on
                    Pr_Hr_Organization.Organization_Id = Asm_Mt_Ticket_Schedule.Organization_Id

                    left join
                    (SELECT dm_organization.organization_name,dm_organization.organization_id

                FROM dm_organization) as dm_organization on
                    Asm_Mt_Ticket_Schedule.pr_organization_id = dm_organization.organization_id



                    left join 
                    (select employee_transfer_detail_id,employee_transfer_id,employee_id from pr_employee_transfer_detail) as employee_transfer_detail on 
                     employee_transfer_detail.employee_transfer_detail_id = employee_id_new and employee_transfer_detail.employee_transfer_id = Asm_Mt_Ticket_Schedule.transfer_id
                    left join 
                    (select GARRERIAConfig.E_Admin.full_name,GARRERIAConfig.E_Admin.created_on,GARRERIAConfig.E_Admin.employee_code,GARRERIAConfig.E_Admin.active,GARRERIAConfig.E_Admin.employee_id,pr_employee_type.Name as employee_type_name,pr_employee_type.acc_employee_type_id as employee_type from GARRERIAConfig.E_Admin 
                    left join pr_employee_type on
                    pr_employee_type.acc_employee_type_id = GARRERIAConfig.E_Admin.employee_type_id
                    ) as GARRERIAConfig.E_Admin on 
                    GARRERIAConfig.E_Admin.employee_id = case when  employee_transfer_detail.employee_id is null then Asm_Mt_Ticket_Schedule.pr_employee_id else employee_transfer_detail.employee_id end

                    left join 
                    (select pr_hr_organization.organization_name,pr_hr_organization.organization_code,pr_hr_organization.organization_id from pr_hr_organization ) as Organization_Request on
                    Organization_Request.Organization_Id = Asm_Mt_Ticket_Schedule.Pr_Org
                    Left Join 
                    (select GARRERIAConfig.E_Admin.full_name,GARRERIAConfig.E_Admin.created_on,GARRERIAConfig.E_Admin.employee_code,GARRERIAConfig.E_Admin.active,GARRERIAConfig.E_Admin.employee_id,pr_employee_type.Name as employee_type_name,
                    pr_employee_type.acc_employee_type_id as employee_type from GARRERIAConfig.E_Admin 
                    left join pr_employee_type on
                    pr_employee_type.acc_employee_type_id = GARRERIAConfig.E_Admin.employee_type_id) as tempTable on 
                    tempTable.employee_id = Asm_Mt_Ticket_Schedule.Step_Employee_Id 

 

                    left join 
                    (SELECT Job_Tran.Job_Tran_Id,Job_Tran.job_tran_name,job_tran.Job_Tran_Status_Id,job_tran.Employee_Request_UpDown,job_tran.employee_request_id,pr_org
                    FROM job.Job_Tran) as Job_Tran  on
                    Job_Tran.Job_Tran_id = Asm_Mt_Ticket_Schedule.Job_Tran_Id

                    left join 
                    (SELECT Job_Tran_Status.Note,Job_Tran_Status.Job_Tran_Status_Id,Job_Tran_Status.Name,Job_Tran_Status.Color FROM Job.Job_Tran_Status) as tbl_Job_Tran_Status on
                    Job_Tran.Job_Tran_Status_Id = tbl_Job_Tran_Status.Job_Tran_Status_Id

                    left join (SELECT Job_Tran.employee_request_id,max(updown.Updatetime) as Updatetime,Job_Tran.job_tran_name,Job_Tran.Employee_Request_UpDown,Job_Tran.Job_Tran_Api_Key,Job_Tran.Job_Tran_Id FROM job.Job_Tran LEFT JOIN (Select Job_Tran_Process.job_tran_process_id ,Job_Tran_Process.Job_Tran_Id , Job_Tran_Process.Employee_Request_UpDown,Job_Tran_Process.employee_request_id,max(Job_Tran_Process.CreatedUTC) as Updatetime,Job_Tran_Process.Job_Tran_Status_Id,Job_Tran_Process.Step_Employee_Id from job.Job_Tran_Process where Job_Tran_Process.Job_Tran_Status_Id='99991231235959999'

                    group by Job_Tran_Process.Employee_Request_ID) updown ON Job_Tran.Job_Tran_Id = updown.Job_Tran_Id 

                    where Job_Tran.employee_request_id is not null group by Job_Tran.Job_Tran_Id) 
                    as Job_Tran_Name on Job_Tran_Name.employee_request_id = Asm_Mt_Ticket_Schedule.employee_request_id

                    left join (Select Job_Tran_Process.job_tran_process_id,Job_Tran_Process.Job_Tran_Id,
                    Job_Tran_Process.Step_Employee_Id,Job_Tran_Process.Employee_Request_UpDown,Job_Tran_Process.employee_request_id,Job_Tran_Process.Job_Tran_Status_Id from job.Job_Tran_Process) as Job_Tran_Process
                    on Job_Tran_Process.employee_request_id = Asm_Mt_Ticket_Schedule.employee_request_id  

                    left join 
                    (SELECT Job_Tran_Status.Note,Job_Tran_Status.Job_Tran_Status_Id,Job_Tran_Status.Name,Job_Tran_Status.Color FROM Job.Job_Tran_Status) as tbl_Job_Tran_Process_Status on
                    Job_Tran_Process.Job_Tran_Status_Id = tbl_Job_Tran_Process_Status.Job_Tran_Status_Id

                    where Job_Tran.employee_request_id is not null";


        }
        /// <summary>
        /// Wraps a query as 'select * from (query) as TableName ', falling back to _sqlSelect when
        /// filter is null or empty. The outer WHERE that callers add sees the inner query's output
        /// columns under the TableName alias, and any row cap inside the inner query is applied
        /// before those outer conditions.
        /// </summary>
        private string _getFilter(string filter = "")
        {
            if (string.IsNullOrEmpty(filter))
            {
                filter = _sqlSelect();
            }
            string[] result = new string[]
            {"select * from (", filter, ") as ", this.TableName, " "};
            return string.Concat(result);
        }

        /// <summary>
        /// Returns an equality clause on the Step_Employee_Id parameter, or empty text when
        /// Step_Employee_Id is null or empty. tail names the compared column, and an empty tail
        /// falls back to Asm_Mt_Ticket_Schedule.Step_Employee_Id. Example: tail 'X.Col' with
        /// Step_Employee_Id 'E1' gives ' and X.Col = ' plus the built parameter name, with the
        /// value bound separately.
        /// </summary>
        private string _where_step(string tail = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(tail))
                {
                    return string.Concat(" and Asm_Mt_Ticket_Schedule.Step_Employee_Id = ", this.GARRERIAMain.BuildParameterName("Step_Employee_Id"), " ");
                }
                var sql = string.Concat(new string[] { " and ", tail, " = ", this.GARRERIAMain.BuildParameterName("Step_Employee_Id"), " " });
                return sql;
            }
            return string.Empty;
        }
        /// <summary>
        /// Maps DBNull to 0 and passes anything else to Convert.ToDecimal, which throws on text
        /// that is not a number.
        /// </summary>
        private static decimal _toDecimal(object value)
        {
            return value == DBNull.Value ? 0m : System.Convert.ToDecimal(value);
        }

        /// <summary>
        /// Returns a not-null check on employee_request_id whenever listPrKey is non-empty; the
        /// key's value never enters the clause.
        /// </summary>
        private string _where_listPrkey()
        {
            if (!string.IsNullOrEmpty(listPrKey))
            {
                return " and Asm_Mt_Ticket_Schedule.employee_request_id is not null ";
            }
            return string.Empty;
        }

        /// <summary>
        /// Produces an empty DataTable that still has the full column list: ' limit 1' is appended
        /// inside the base query's WHERE tail, the result is wrapped, and the outer 'where 1 = 0'
        /// returns no rows. Existing rows are cleared first, and LoadOtherDm then makes sure the
        /// lookup tables are present.
        /// </summary>
        public override void LoadEmptyData()
        {

            string sqlcmd = string.Concat(_sqlSelect(), " limit 1");

            string result = string.Concat(" ", _getFilter(sqlcmd), " where 1 = 0 ");
            System.Data.Common.DbCommand dbCommand
                = GARRERIAMain.DbMain.GetSqlStringCommand(result);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Loads one schedule by key. The outer WHERE compares the wrapped query's IdField column
        /// with a parameter of the same name, so idvalue is bound with IdFieldType rather than
        /// spliced into the text. No row comes back when the schedule fails the base query's own
        /// condition, a non-null employee_request_id on the joined job transaction.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string result = string.Concat(new string[] { " ", _getFilter(""), " where Asm_Mt_Ticket_Schedule.", IdField, " = ", GARRERIAMain.BuildParameterName(IdField), " " });
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            System.Data.Common.DbCommand dbCommand
                = GARRERIAMain.DbMain.GetSqlStringCommand(result);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();


        }
        /// <summary>
        /// Loads schedules visible to a step employee, newest key first, then recomputes Total_Time
        /// in memory. The base query is narrowed to rows with a schedule key and REJECT rows are
        /// dropped. Two paths follow: with listPrKey set, only the employee_request_id check and a
        /// direct Step_Employee_Id match are added; with it empty, the role, Status, employee-list
        /// and date-bound clauses below apply.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand dbCommand = null;
            string sqlSelect = string.Concat(_sqlSelect(), " and Asm_Mt_Ticket_Schedule.Asm_Mt_Ticket_Schedule_Id is not null ");
            // The Status <> REJECT test also removes rows whose Status is NULL, because a
            // comparison with NULL is never true. Job_Tran_Status constants are spliced into the
            // text as quoted literals, not bound as parameters.
            string filter = string.Concat(new string[]
            {
                "select Asm_Mt_Ticket_Schedule.* from (", _getFilter(sqlSelect), ") as Asm_Mt_Ticket_Schedule where 1 = 1 ", _where_listPrkey(),
                " and Asm_Mt_Ticket_Schedule.Status <> '", Job_Tran_Status.REJECT, "' ", (string.IsNullOrEmpty(listPrKey) ? string.Empty : _where_step("Asm_Mt_Ticket_Schedule.Step_Employee_Id")), " "
            });
            // Everything in this block is skipped whenever listPrKey is set.
            if (string.IsNullOrEmpty(listPrKey))
            {
                if (IsManage || IsViewer)
                {
                    filter = string.Concat(new string[] { filter, " and (Asm_Mt_Ticket_Schedule.Status <> '", Job_Tran_Status.WITHDRAW, "' and Asm_Mt_Ticket_Schedule.Status <> '", Job_Tran_Status.DRAFT, "') " });
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    filter = string.Concat(filter, " and Asm_Mt_Ticket_Schedule.Status = ", GARRERIAMain.BuildParameterName("Status"), " ");
                }
                // Matches the employee in any of four places: as an item of the comma-separated
                // List_Employee column, or as the Step_Employee_Id, Employee_Id or User_Id column.
                // For E1 the pattern is '%,E1,%', so the list matches only where the id sits
                // between commas, such as ',E0,E1,' but not 'E1,E2'.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    filter = string.Concat(new string[]
                    {
                        filter, " and (Asm_Mt_Ticket_Schedule.List_Employee like ", GARRERIAMain.BuildParameterName("List_Employee"),
                        " or Asm_Mt_Ticket_Schedule.Step_Employee_Id = ", GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                        " or Asm_Mt_Ticket_Schedule.Employee_Id = ", GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                        " or Asm_Mt_Ticket_Schedule.User_Id = ", GARRERIAMain.BuildParameterName("Step_Employee_Id"), ") "
                    });
                }
                // Start and End add no date range on this path; their only effect is this extra
                // key clause, appended when Start is exactly 0001-01-01 and End exactly
                // 9999-12-31.
                if (Start == new DateTime(0001, 01, 01))
                {
                    if (End == new DateTime(9999, 12, 31))
                    {
                        filter = string.Concat(filter, " and Asm_Mt_Ticket_Schedule.Asm_Mt_Ticket_Schedule_Id <> -1 ");
                    }
                }

            }

            // The sort is appended after every condition, so it must stay the last piece of text.
            filter = string.Concat(filter, " order by Asm_Mt_Ticket_Schedule_Id desc");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(filter);

            // All six parameters are bound on every call, whatever clauses the text ended up with.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_org", DbType.String, listPrKey);
            // With Step_Employee_Id null, string.Concat treats it as empty and the pattern becomes
            // '%,,%'.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "List_Employee", DbType.String,
                string.Concat("%,", Step_Employee_Id, ",%"));

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Step_Employee_Id", DbType.String, Step_Employee_Id);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "From_Date", DbType.DateTime, this.Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "To_Date", DbType.DateTime, this.End);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Status", DbType.String, this.Status);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Rows loaded from the database need Priority_Id and Repair_Status_Id normalised to
            // empty text. Total_Time is the sum of Nc_Time, Ot_Time and Free_Time, and a DBNull in
            // any of them counts as zero.
            foreach (DataRow row in this.DataTable.Rows)
            {
                // Whitespace-only values also become empty text, so '  ' is stored as ''.
                row["Priority_Id"] = (!string.IsNullOrWhiteSpace(row["Priority_Id"].ToString()) ? row["Priority_Id"].ToString() : "");
                row["Repair_Status_Id"] = (string.IsNullOrWhiteSpace(row["Repair_Status_Id"].ToString()) ? "" : row["Repair_Status_Id"].ToString());
                // Example: Nc_Time 2, Ot_Time DBNull and Free_Time 1.5 give a Total_Time of 3.5.
                row["Total_Time"] = _toDecimal(row["Nc_Time"]) + _toDecimal(row["Ot_Time"]) + _toDecimal(row["Free_Time"]);
            }
        }

        /// <summary>
        /// Makes sure each lookup table the views read is in the DataSet, unless NoDanhmuc is set.
        /// Each block runs only while the DataSet holds no table of that name, so a table
        /// registered under that name is not fetched again on later loads.
        /// </summary>
        public override void LoadOtherDm()
        {

            if (!NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("Dm_Organization") < 0)
                {
                    System.Data.DataTable organizationTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "Dm_Organization", "Id", "Full_Name");
                }
                if (this.DataSet.Tables.IndexOf("Employee") < 0)
                {
                    System.Data.DataTable employeeTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "Employee", "Id", "Full_Name");
                }
                if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // shared organisation table stays untouched.
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (this.DataSet.Tables.IndexOf("Job.Job_Tran") < 0)
                {
                    System.Data.DataTable jobTranTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "Job.Job_Tran", "Id", "Full_Name");
                }
                if (this.DataSet.Tables.IndexOf("Job_Tran_Status") < 0)
                {
                    System.Data.DataTable jobTranStatusTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "Job_Tran_Status", "Id", "Full_Name");
                }
                if (this.DataSet.Tables.IndexOf("Emp_Tran") < 0)
                {
                    System.Data.DataTable empTranTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "Emp_Tran", "Id", "Full_Name");
                }
                if (this.DataSet.Tables.IndexOf("Pr_Employee") < 0)
                {
                    // Pr_Employee rows are limited by GetOrganizationFilter and by
                    // GetPrOrganizationFilter, in which each lowercase 'pr_hr_organization'
                    // becomes the alias 'P'; Replace is case-sensitive, so other spellings stay as
                    // they are.
                    System.Data.DataTable prEmployeeTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "Pr_Employee", "Pr_Employee_Id",
                        string.Concat(this.GetOrganizationFilter(), " and ",
                        this.GetPrOrganizationFilter().Replace("pr_hr_organization", "P"), " "));
                }
                if (this.DataSet.Tables.IndexOf("Job_Tran_Process") < 0)
                {
                    System.Data.DataTable processTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "Job_Tran_Process", "Job_Tran_Process_Id",
                        "Process_Name");
                }
                if (this.DataSet.Tables.IndexOf("Asm_Category") < 0)
                {
                    System.Data.DataTable categoryTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "Asm_Category", "Asm_Category_Id", "Name");
                }
                if (this.DataSet.Tables.IndexOf("pr_employee_transfer") < 0)
                {
                    System.Data.DataTable employeeTransferTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "pr_employee_transfer", "employee_transfer_id",
                        "Name");
                }
                if (this.DataSet.Tables.IndexOf("pr_employee_transfer_detail") < 0)
                {
                    System.Data.DataTable employeeTransferDetailTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                        this.DataSet, "pr_employee_transfer_detail", "employee_transfer_detail_id",
                        "Name");
                }
                if (this.DataSet.Tables.IndexOf("Asm_Priority") < 0)
                {
                    // These two lists come from static builders instead of LoadLocalizedTable; the
                    // guards find them on later calls only if the builders name their tables
                    // 'Asm_Priority' and 'Repair_Status'.
                    this.DataSet.Tables.Add(Dm_ASM_Priority.Asm_Priority(GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("Repair_Status") < 0)
                {
                    this.DataSet.Tables.Add(Dm_Repair_Status.Repair_Status(GARRERIAMain));
                }
            }
        }
        /// <summary>
        /// Loads schedules through the full base query, newest key first, optionally bounded by
        /// Start_Date, and hides withdrawn or draft rows from viewers. Unlike the other loaders it
        /// calls AcceptChanges at the end, so every loaded row starts in the Unchanged state.
        /// </summary>
        public override void LoadData()
        {
            var sqlCmd = string.Concat(" ", _getFilter(""), " where 1 = 1 ");
            // The Start_Date range is added whenever Start or End has been set.
            if (Start != new DateTime(0001, 01, 01) || End != new DateTime(0001, 01, 01))
            {
                // Both bounds are inclusive. If only End is set, From_Date stays 0001-01-01 and
                // the range covers everything up to End; if only Start is set, To_Date stays
                // 0001-01-01, so no later Start_Date passes.
                sqlCmd = string.Concat(new string[]
                {
                    sqlCmd, " and Asm_Mt_Ticket_Schedule.Start_Date >= ", GARRERIAMain.BuildParameterName("From_Date"),
                    " and Asm_Mt_Ticket_Schedule.Start_Date <= ", GARRERIAMain.BuildParameterName("To_Date"), " "
                });
            }

            if (this.IsViewer)
            {
                sqlCmd = string.Concat(new string[] { sqlCmd, " and (Asm_Mt_Ticket_Schedule.Status <> '", Job_Tran_Status.WITHDRAW, "' and Asm_Mt_Ticket_Schedule.Status <> '", Job_Tran_Status.DRAFT, "') " });

            }
            sqlCmd = string.Concat(sqlCmd,
                " order by Asm_Mt_Ticket_Schedule.Asm_Mt_Ticket_Schedule_Id desc");

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "From_Date", DbType.DateTime, this.Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "To_Date", DbType.DateTime, this.End);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
        }
        #endregion
        /// <summary>
        /// Creates a new draft schedule row with defaults and adds it to DataTable before returning
        /// it, so DataTable must already exist, for example after LoadEmptyData or a Load call. The
        /// key is a fresh Guid, dates are today, Repeat is 1, User_Id is the current user and
        /// Status is DRAFT.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = this.DataTable.NewRow();
            // A fresh Guid on every call gives each row projected by PatternSchedule its own key.
            row["Asm_Mt_Ticket_Schedule_Id"] = Guid.NewGuid();
            row["Title"] = string.Empty;
            row["Description"] = string.Empty;
            row["pr_data"] = System.DateTime.Today;
            row["Theme_Colors"] = string.Empty;
            row["Start_Date"] = System.DateTime.Today;
            row["Pattern"] = string.Empty;
            row["Repeat_Date"] = System.DateTime.Today;
            row["Repeat"] = 1;
            row["User_Id"] = GARRERIAMain.UserInfo.UserID;
            row["Note"] = string.Empty;
            row["Free_Time"] = 0;
            row["Employee_Request_Id"] = string.Empty;
            row["Job_Tran_Id"] = Job_Tran_Id;
            row["Status"] = Job_Tran_Status.DRAFT;
            // Index holds localized message text looked up from the error resources under the key
            // shown.
            row["Index"] = GARRERIAMain.ResourceManager.GetLocalizedText(
                "Message_Error_System", "E_0049");
            row["Organization_Id"] = string.Empty;
            row["Organization_Name"] = string.Empty;
            row["Employee_Id"] = string.Empty;
            row["Employee_Request_UpDown"] = 0;
            row["Step_Employee_Id"] = string.Empty;
            row["Emp_Name"] = string.Empty;
            row["Emp_Code"] = string.Empty;
            row["Active_Id"] = Guid.Empty;
            // The first row of the 'Job.Job_Tran_Config_Step' table returned for Job_Tran_Id and
            // the current user's employee overrides the step fields and sets
            // Employee_Request_UpDown to 1. The DataSet must contain a table of exactly that name,
            // or the indexer yields null and reading Rows throws; with zero rows the defaults
            // stay.
            if (isGetManager)
            {
                var ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id,
                    GARRERIAMain.UserInfo.EmployeeId, "", null, null);
                if (ds.Tables["Job.Job_Tran_Config_Step"].Rows.Count > 0)
                {
                    var dr = ds.Tables["Job.Job_Tran_Config_Step"].Rows[0];
                    row["Employee_Id"] = dr["Employee_Id"];
                    row["pr_hr_type_id"] = dr["pr_hr_type_id"];
                    row["Organization_Id"] = dr["Organization_Id"];
                    row["Active"] = dr["Active"];
                    row["Organization_Name"] = dr["Organization_Name"];
                    row["Step_Name"] = dr["Step_Name"];
                    row["Active_Id"] = dr["Active_Id"];
                    row["Employee_Request_UpDown"] = 1;
                }
            }
            this.DataTable.Rows.Add(row);
            return row;
        }
        /// <summary>
        /// load data theo eProcessing
        /// </summary>
        public void LoadDataByProcessing()
        {
            // Loads schedules whose current step employee is Employee_Id, limited to rows with a
            // Job_Tran_Id and not APPROVED. Data_Json is read per employee, with the path built
            // from the quoted id, so E1 reads $."E1".employee_status. A row passes when that
            // status is not '2', or when it is '2' with was_auth '0', the fixed Status code and
            // Employee_Request_UpDown '0'.
            DbCommand dbCommand = null;
            string sqlSelect = string.Concat(_sqlSelect(), " and Asm_Mt_Ticket_Schedule.Job_Tran_Id is not null ");
            // If the employee has no entry in Data_Json, Json_extract yields NULL, neither branch
            // of the OR is true, and the row is left out.
            string filter = string.Concat(new string[]
            {
                "select Asm_Mt_Ticket_Schedule.* from (", _getFilter(sqlSelect), ") as Asm_Mt_Ticket_Schedule where 1 = 1 ", _where_listPrkey(),
                " and Asm_Mt_Ticket_Schedule.Step_Employee_Id = @Employee_Id" +
                " and (Json_extract(Asm_Mt_Ticket_Schedule.Data_Json, concat('$.', @Step_Employee, '.employee_status')) != '2'" +
                " OR (Json_extract(Asm_Mt_Ticket_Schedule.Data_Json, concat('$.', @Step_Employee, '.employee_status')) = '2' and Json_extract(Asm_Mt_Ticket_Schedule.Data_Json, concat('$.', @Step_Employee, '.was_auth')) = '0' and Asm_Mt_Ticket_Schedule.Status = '20201000000000180' and Asm_Mt_Ticket_Schedule.Employee_Request_UpDown = '0'))" +
                " and Asm_Mt_Ticket_Schedule.Status <> '",
                Job_Tran_Status.APPROVED, "' "
            });
            // Same key clause as in LoadDataStep, added only when Start is 0001-01-01 and End is
            // 9999-12-31; no date range is applied on this path.
            if (Start == new DateTime(0001, 01, 01))
            {
                if (End == new DateTime(9999, 12, 31))
                {
                    filter = string.Concat(filter, " and Asm_Mt_Ticket_Schedule.Asm_Mt_Ticket_Schedule_Id <> -1 ");
                }
            }
            filter = string.Concat(filter, " order by Asm_Mt_Ticket_Schedule_Id desc");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(filter);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.String, Employee_Id);
            // Wrapping the id in double quotes makes it a quoted JSON member name, so an id
            // containing dots or dashes still forms a single path step.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Step_Employee", DbType.String, string.Concat("\"", Employee_Id, "\""));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Org", DbType.String, Pr_Org);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "From_Date", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "To_Date", DbType.DateTime, End);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Loads schedules that carry an employee request and a step employee and are not APPROVED,
        /// newest key first, then recomputes Total_Time in memory. Status, Step_Employee_Id and the
        /// role flags do not affect this query; only listPrKey adds an extra clause.
        /// </summary>
        public void LoadDataByResult()
        {
            DbCommand dbCommand = null;
            string sqlSelect = string.Concat(_sqlSelect(), " and Asm_Mt_Ticket_Schedule.Employee_Request_Id is not null ");
            string filter = string.Concat(new string[]
            {
                "select Asm_Mt_Ticket_Schedule.* from (", _getFilter(sqlSelect), ") as Asm_Mt_Ticket_Schedule where 1 = 1 ", _where_listPrkey(),
                " and Asm_Mt_Ticket_Schedule.Step_Employee_Id is not null and Asm_Mt_Ticket_Schedule.Status <> '",
                Job_Tran_Status.APPROVED, "' "
            });
            if (Start == new DateTime(0001, 01, 01))
            {
                if (End == new DateTime(9999, 12, 31))
                {
                    filter = string.Concat(filter, " and Asm_Mt_Ticket_Schedule.Asm_Mt_Ticket_Schedule_Id <> -1 ");
                }
            }
            filter = string.Concat(filter, " order by Asm_Mt_Ticket_Schedule_Id desc");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(filter);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "From_Date", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "To_Date", DbType.DateTime, End);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // A null time column counts as zero.
            foreach (DataRow row in this.DataTable.Rows)
            {
                // Example: Nc_Time 1, Ot_Time 0.5 and Free_Time 0 give 1.5.
                row["Total_Time"] = _toDecimal(row["Nc_Time"]) + _toDecimal(row["Ot_Time"]) + _toDecimal(row["Free_Time"]);
            }
        }

        /// <summary>
        /// Builds projected schedule rows in memory. It reads every job transaction and the
        /// schedules whose Start_Date falls in year Years - 1 or Years, then for each distinct
        /// non-empty Title passes that title's pattern rows, ordered by Pattern_Key, and its latest
        /// schedule by pr_data to PatternSchedule. DataTable is cleared and then receives rows
        /// through AddNew, so it must already exist.
        /// </summary>
        public DataTable LoadListSchedule()
        {
            string sql = @"SELECT Job_Tran.*,pr_org FROM Job.Job_Tran";
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable dtTran = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Job.Job_Tran");

            // BETWEEN is inclusive, but End_Date is midnight on 31 December, so a Start_Date later
            // that same day falls outside the range.
            sql = @"select * from Asm_Mt_Ticket_Schedule where Start_Date between @Start_Date and @End_Date";
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "Start_Date", DbType.DateTime, new DateTime(Years - 1, 1, 1));
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "End_Date", DbType.DateTime, new DateTime(Years, 12, 31));
            DataTable dtSchedule = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Job.Job_Tran_Process");

            sql = string.Concat(_getFilter(""), " where 1 = 0");
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable dtAsmSchedule = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Asm_Mt_Ticket_Schedule");

            // Titles are de-duplicated with ordinal, case-sensitive string equality, so 'Pump' and
            // 'pump' count as two titles; a null Title survives here and is skipped in the loop.
            var titles = dtTran.AsEnumerable()
                               .Select(row => row.Field<string>("Title"))
                               .ToList()
                               .AsEnumerable()
                               .Distinct()
                               .ToList();
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            foreach (var item in titles)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    // jobOrderFinish is a deferred query, so Count() and CopyToDataTable each run
                    // it again. Field<DateTime> throws on a DBNull pr_data, so every schedule row
                    // read here needs a pr_data value.
                    var jobOrderFinish = dtSchedule.AsEnumerable()
                                            .OrderByDescending(row => row.Field<DateTime>("pr_data"))
                                            .Where(row => row.Field<string>("Title") == item);
                    // CopyToDataTable throws on an empty sequence, but this title came from
                    // dtTran, so at least one pattern row matches.
                    DataTable dtPattern = dtTran.AsEnumerable()
                                            .OrderBy(row => row.Field<string>("Pattern_Key"))
                                            .Where(row => row.Field<string>("Title") == item)
                                            .CopyToDataTable();
                    if (jobOrderFinish.Count() > 0)
                    {
                        // Row 0 holds the latest pr_data for the title because of the descending
                        // sort; with no schedule yet, PatternSchedule starts from the pattern's
                        // own Start_Pattern.
                        DataRow rowFinish = jobOrderFinish.CopyToDataTable().Rows[0];
                        PatternSchedule(item, dtPattern, rowFinish);
                    }
                    else
                    {
                        PatternSchedule(item, dtPattern, null);
                    }
                }
            }

            return this.DataTable;
        }
        /// <summary>
        /// Turns the keys from loopScheduleByPattern into new rows. The first pattern row supplies
        /// Start_Pattern and Repeat_Month; dates start from the latest schedule's pr_data or,
        /// without one, from Start_Pattern, and advance by Repeat_Month months before each row is
        /// written. Example: a base of 2024-01-15, Repeat_Month 3 and two keys give rows dated
        /// 2024-04-15 and 2024-07-15.
        /// </summary>
        private void PatternSchedule(string title, DataTable dtPattern, DataRow rowFinish)
        {
            var startDate = Convert.ToDateTime(dtPattern.Rows[0]["Start_Pattern"].ToString());
            int repeatPattern = Convert.ToInt16(dtPattern.Rows[0]["Repeat_Month"]);
            var listDateByPattern = loopScheduleByPattern(dtPattern, repeatPattern, startDate, rowFinish);

            DateTime _pr_data = rowFinish == null ? startDate : Convert.ToDateTime(rowFinish["pr_data"].ToString());

            // The key list is walked from its end, which holds the smallest step counters, so
            // dates rise in step with the counters.
            for (int i = listDateByPattern.Count - 1; i >= 0; i -= 1)
            {
                string patternKey = listDateByPattern[i];
                // Pattern_Key is spliced between single quotes into the DataTable filter
                // expression; a key with no matching pattern row is skipped.
                DataRow[] rowResult = dtPattern.Select(string.Concat("Pattern_Key = '", patternKey, "'"));
                if (rowResult.Length != 0)
                {
                    // AddNew appends the row with its defaults and, when isGetManager is set, the
                    // manager fields; the assignments below then override title, description,
                    // dates and totals.
                    DataRow dr = this.AddNew();
                    // The date advances only for matched keys, so a skipped key leaves no gap in
                    // the dates.
                    _pr_data = _pr_data.AddMonths(repeatPattern);
                    dr["Title"] = title;
                    dr["Description"] = "Auto";
                    dr["Employee_Request_Id"] = patternKey;
                    dr["pr_data"] = _pr_data;
                    dr["Start_Date"] = _pr_data;
                    dr["Employee_Request_Id"] = patternKey;
                    // Convert.ToDecimal throws on a DBNull Work_Time, so pattern rows need a value
                    // there.
                    dr["Total_Time"] = System.Convert.ToDecimal(rowResult[0]["Work_Time"]);
                    dr["Emp_Name"] = rowResult[0]["Employee_Name"].ToString();
                    dr["Emp_Code"] = rowResult[0]["Employee_Code"].ToString();
                }
            }
        }
        /// <summary>
        /// Counts six-day steps from a start point to 31 December of Years and, for each counter i
        /// from the top down to cycle + 1, records the Pattern_Key of the largest Repeat_Month that
        /// divides i. Without a finished schedule the start is Start_Pattern and cycle is 7; with
        /// one, cycle is the steps from Start_Pattern to its pr_data, and the top is cycle plus the
        /// steps from there to year end.
        /// </summary>
        private List<string> loopScheduleByPattern(DataTable dtPattern, int repeatPattern, DateTime startDate, DataRow rowFinish)
        {
            List<string> listDateByPattern = new List<string>();
            var queryDistinct = System.Linq.Enumerable.Distinct(dtPattern.AsEnumerable());
            var pattern = queryDistinct.OrderByDescending(c => c.Field<int>("Repeat_Month"))
                                       .Select(c => c.Field<int>("Repeat_Month"))
                                       .ToList();

            DateTime PR_DATA_ORDER_BY = new DateTime(Years, 12, 31);
            // Example: Start_Pattern 2024-01-01 with Years 2024 spans 365 days, and integer
            // division by 6 yields 60, so i runs from 60 down to 8.
            int pr_data = PR_DATA_ORDER_BY.Subtract(startDate).Days / 6;
            int cycle = 7;
            if (rowFinish != null)
            {
                cycle = Convert.ToDateTime(rowFinish["pr_data"].ToString()).Subtract(startDate).Days / 6;
                // Example: the same start with a finished pr_data of 2024-07-01 gives cycle 182 /
                // 6 = 30 and a top of 183 / 6 + 30 = 60, so i runs from 60 down to 31.
                pr_data = new DateTime(Years, 12, 31).Subtract(Convert.ToDateTime(rowFinish["pr_data"].ToString())).Days / 6 + cycle;
            }
            // When the top is at or below cycle, for instance a start date after the year end,
            // which gives a negative count, the loop does not run and the list is empty.
            for (int i = pr_data; i >= cycle + 1; i -= 1)
            {
                foreach (var item in pattern)
                {
                    // Because pattern is sorted from the largest Repeat_Month, the first divisor
                    // wins: with months 6 and 3, i = 60 records the 6-month key, i = 57 the
                    // 3-month key and i = 59 nothing. A Repeat_Month of 0 throws
                    // DivideByZeroException.
                    if (i % item == 0 && i >= item)
                    {
                        var rowResult = dtPattern.Select(string.Concat("Repeat_Month = '", item.ToString(), "'"));
                        // Both exits leave the inner scan, so at most one key is added per counter
                        // value.
                        if (rowResult.Length == 0) break;
                        listDateByPattern.Add(rowResult[0]["Pattern_Key"].ToString());
                        break;
                    }
                }
            }
            return listDateByPattern;
        }
        /// <summary>
        /// Loads raw schedule rows, without the base query's joins, whose start_date is on or after
        /// start_date and whose end_date is on or before endDate, newest key first. Rows with a
        /// null end_date fail the end bound and are left out.
        /// </summary>
        public void LoadDataByYear(DateTime start_date, DateTime endDate, string Job_Status)
        {
            string sqlSelect = string.Concat("select * from asm_mt_ticket_schedule where start_date >=",
                GARRERIAMain.DbMain.BuildParameterName("Start_Date"), " and end_date <=",
                GARRERIAMain.DbMain.BuildParameterName("End_Date"));
            // Any non-empty Job_Status filters on the bound Job_Tran_Status_Id parameter.
            if (!string.IsNullOrEmpty(Job_Status))
            {
                sqlSelect = string.Concat(sqlSelect, " and Status = ", GARRERIAMain.DbMain.BuildParameterName("Job_Tran_Status_Id"), " ");
            }
            sqlSelect = string.Concat(sqlSelect, " order by Asm_Mt_Ticket_Schedule_Id desc ");
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_Date", DbType.DateTime, start_date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_Date", DbType.DateTime, endDate);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Job_Tran_Status_Id", DbType.String, Job_Status);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Fills DataTable in two passes over schedules whose Start_Date lies between Start and End
        /// inclusive. The first query loads a distinct set of keys and link columns into DataTable;
        /// the second reads the full rows, and the loop below copies selected values onto the
        /// matching first-pass rows.
        /// </summary>
        public void LoadDataByMonth()
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            string sql = @"select distinct asm_mt_ticket_schedule.asm_mt_ticket_schedule_id,pr_employee_id,transfer_id,priority_id,
                Repair_Status_Id
                from asm_mt_ticket_schedule
                where Start_Date between @Start_Date and @End_Date";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_Date", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_Date", DbType.DateTime, End);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            string sql1 = @"SELECT * FROM asm_mt_ticket_schedule where Start_Date between @Start_Date and @End_Date";
            DbCommand dbCmdAsm = GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
            GARRERIAMain.DbMain.AddInParameter(dbCmdAsm, "Start_Date", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(dbCmdAsm, "End_Date", DbType.DateTime, End);
            DataTable dtAsmSchedule = GARRERIAMain.DbMain.LoadDataTable(dbCmdAsm, "asm_mt_ticket_schedule");

            // Each row of the second query fills the DataTable row with the same key, or a new row
            // when none exists. The columns the loop
            // reads, such as Schedule_Date, Employee, Year and Month, must exist in both tables,
            // or the indexer throws.
            foreach (DataRow dr in dtAsmSchedule.Rows)
            {
                // Each incoming row scans every row of DataTable, so the cost grows with the
                // product of both row counts; object.Equals compares the boxed keys by value, so
                // equal Guids match.
                DataRow row = this.DataTable.AsEnumerable().FirstOrDefault(r => object.Equals(r["Asm_Mt_Ticket_Schedule_Id"], dr["Asm_Mt_Ticket_Schedule_Id"]));
                bool isNew = row == null;
                if (isNew) row = this.DataTable.NewRow();
                row["Asm_Mt_Ticket_Schedule_Id"] = dr["Asm_Mt_Ticket_Schedule_Id"];
                row["Title"] = dr["Title"];
                row["Description"] = "Schedule";
                row["Description"] = "Schedule";
                row["pr_data"] = dr["Schedule_Date"];
                row["Employee"] = dr["Employee"];
                row["Year"] = dr["Year"];
                row["pr_hr_type_id"] = dr["pr_hr_type_id"];
                row["Month"] = dr["Month"];
                row["Repeat_Key"] = dr["Repeat_Key"];
                if (isNew) this.DataTable.Rows.Add(row);
            }

        }

    }
}
