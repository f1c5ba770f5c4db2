/*
 * Loads, filters and creates rows of a ticket table using the database helper, the shared DataSet
 * and the DataTable inherited from ObjectBase. The constructor registers the columns and then
 * loads every row. Callers set the public filter fields (Start, End, Status, listPrKey,
 * Step_Employee_Id, type_ticket, Status_Ticket, Employee_Id and the flags) before calling a
 * loader, because each loader reads them when it builds its SQL text and parameters. Most loaders
 * clear this.DataTable and refill it from the named table in this.DataSet; LoadDataByAssets
 * instead returns a separate table. AddNew and SetManager fill rows with defaults and with
 * approver details from Job_Tran_Config_Employee_Step. LoadListSchedule uses AddNew to generate
 * rows for each user for the year held in Years.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.HR;
using System.Text;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
    public partial class Asm_Mt_Ticket_Plan : ObjectBase
    {
        /// <summary>
        /// Start and End bound date_create. The date filters apply only when both values are later
        /// than 1900-01-01, so leaving them at default(DateTime) turns the range off in LoadData,
        /// LoadDataStep and LoadDataByProcessing.
        /// </summary>
        public DateTime Start, End;
        public string Job_Tran_Status_Id;
        /// <summary>
        /// In this file, IsManage and IsViewer add exclusions for withdrawn and draft statuses,
        /// deadline chooses which deadline comparison LoadDataStep uses, not_approved replaces the
        /// creator filter, and isGetManager makes AddNew look up an approver.
        /// </summary>
        public bool IsManage, isGetManager, IsViewer, deadline, show_emp, not_approved;
        /// <summary>
        /// listPrKey is a comma-separated list of keys matched against pr_index. Step_Employee_Id
        /// drives the employee filters in LoadDataStep, Status is an exact job_tran_status_oid
        /// match, and LoadDataByProcessing compares Pr_Org with pr_org.
        /// </summary>
        public string PrkeyList, Job_Tran_Id, Step_Employee_Id, listPrKey, Status, Pr_Org;
        private string _employee_Id;
        public string type_ticket, employee_res_id, em_create_crash, Status_Ticket;
        public Boolean processing;
        /// <summary>
        /// Years is the calendar year that LoadListSchedule and listDay work on. MaxTime is
        /// overwritten for each user with the last extend_entry in that user's rows.
        /// </summary>
        public int Years, MaxTime;
        #region Constructor
        /// <summary>
        /// If UserInfo is null, the constructor returns after setting IsCheckId, so neither the
        /// column list nor the data is loaded for that instance.
        /// </summary>
        public Asm_Mt_Ticket_Plan(GARRERIAMain ftsmain) : base(ftsmain, DataTableName)
        {
            IsCheckId = Constant_IsCheckId != 0 ? true : false;
            if (GARRERIAMain.UserInfo == null)
                return;
            // LoadFields runs before LoadData so the column descriptions exist before the first
            // fill.
            this.LoadFields();
            this.LoadData();
        }

        #endregion

        public string Employee_Id
        {
            get { return _employee_Id; }
            set { _employee_Id = value; }
        }

        #region Fields

        /// <summary>
        /// Builds the column list, with the database type of each column. oid takes the key flag
        /// and every other column takes the required flag from the base constants.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "oid", DbType.Guid, this.Constant_IsKey != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_code", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "code", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_create", DbType.DateTime, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "deadline", DbType.DateTime, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_estimate", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "emergency", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_start", DbType.DateTime, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_end", DbType.DateTime, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "deadline_update", DbType.DateTime, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_update", DbType.DateTime, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "update_by", DbType.Int32, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "create_by", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_oid", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_status_oid", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_contly", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_code", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "em_create_crash", DbType.Int32, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "step_employee_id", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_step_oid", DbType.Guid, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "result", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_ticket", DbType.Int32, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_res_id", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "em_create_name", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "em_create_code", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_name", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_res_name", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_tek", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_status_tek_name", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "contract_status_oid", DbType.String, this.Constant_IsRequire != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "contract_status_id", DbType.String, this.Constant_IsRequire != 0));
            // The bracketed, comma-separated names include the columns that AddNew and SetManager
            // copy from the approver lookup, such as em_create_name, pr_org_code and pr_org_name.
            this.ExcludedFieldList = "[job_tran_status_tek_name],[pr_org_contly],[pr_org_code],[pr_org_name],[employee_res_id],[employee_res_name],[em_create],[em_create_name],[em_create_code],[em_create_crash]";
        }

        #endregion

        #region clause
        /// <summary>
        /// Returns "*", so every query built from GetSQLBase selects all columns.
        /// </summary>
        private string GetFields()
        {
            return "*";
        }
        /// <summary>
        /// The parameter is a column list even though it is named PR_ORG. An empty value falls back
        /// to GetFields, so GetSQLBase("") gives "SELECT * FROM [&lt;table&gt;] " with a trailing
        /// space, ready for a WHERE clause to be appended.
        /// </summary>
        private string GetSQLBase(string PR_ORG = "")
        {
            if (string.IsNullOrEmpty(PR_ORG))
            {
                PR_ORG = GetFields();
            }
            string[] subqueries = {
                    "SELECT ",
                    PR_ORG,
                    " FROM [",
                    this.TableName,
                    "] "
                };
            string str_queries = string.Concat(subqueries);
            return str_queries;
        }

        /// <summary>
        /// Returns an empty string when Step_Employee_Id is empty. When other is empty, it returns
        /// a plain equality test on step_employee_id. Otherwise the text in other is inserted as
        /// raw SQL and ORed with that test. LoadDataStep passes "[employee_res_id] IS NULL", which
        /// gives " AND ([employee_res_id] IS NULL OR [step_employee_id] = &lt;param&gt;) ".
        /// </summary>
        private string GetEmployeeFilter(string other = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(other))
                {
                    return string.Concat(" AND [step_employee_id] = ", this.GARRERIAMain.BuildParameterName("step_employee_id"), " ");
                }
                string[] subqueries =
                {
                    " AND (",
                    other,
                    " OR [step_employee_id] = ",
                    this.GARRERIAMain.BuildParameterName("step_employee_id"),
                    ") "
                };
                return string.Concat(subqueries);
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds one parameter name for each comma-separated item. For example, "a,b,c" becomes "
        /// AND [pr_index] in (&lt;listPrKey0&gt;,&lt;listPrKey1&gt;,&lt;listPrKey2&gt;) ". Any
        /// query that uses this text must also call AddListPrKeyParameters, which splits the same
        /// string the same way so the index-based names line up.
        /// </summary>
        private string GetListPrKeyFilter()
        {
            if (!string.IsNullOrEmpty(listPrKey))
            {
                string[] keys = listPrKey.Split(',');
                string[] names = new string[keys.Length];
                for (int i = 0; i < keys.Length; i++)
                {
                    names[i] = this.GARRERIAMain.BuildParameterName(string.Concat("listPrKey", i.ToString()));
                }
                return string.Concat(" AND [pr_index] in (", string.Join(",", names), ") ");
            }
            return String.Empty;
        }

        /// <summary>
        /// Binds each split item, trimmed, under listPrKey0, listPrKey1 and so on. An empty item
        /// such as the middle one in "a,,b" still gets its own parameter, holding an empty string.
        /// </summary>
        private void AddListPrKeyParameters(DbCommand dbCommand)
        {
            if (string.IsNullOrEmpty(listPrKey))
                return;
            string[] keys = listPrKey.Split(',');
            for (int i = 0; i < keys.Length; i++)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, string.Concat("listPrKey", i.ToString()), DbType.String, keys[i].Trim());
            }
        }

        #endregion

        #region Load Data
        /// <summary>
        /// The WHERE 1!=1 condition matches no rows, so the fill only brings in the table's
        /// columns. The lookup tables are then loaded for display.
        /// </summary>
        public override void LoadEmptyData()
        {
            string str_fields = string.Concat(GetFields(), " ");
            string str_queries = string.Concat(" ", GetSQLBase(str_fields), " WHERE 1!=1");
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(str_queries);
            // Clearing first means the fill into the same named table starts from an empty table.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);


            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Loads the single row whose IdField equals idvalue. The value is bound with IdFieldType,
        /// and the lookup tables are loaded afterwards, as LoadEmptyData does.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] subqueries = {
                " ",
                GetSQLBase(""),
                " WHERE ",
                this.IdField,
                " = ",
                GARRERIAMain.BuildParameterName(this.IdField),
                " "
            };
            string queries = String.Concat(subqueries);

            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand sql = this.GARRERIAMain.DbMain.GetSqlStringCommand(queries);
            this.GARRERIAMain.DbMain.AddInParameter(sql, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(sql, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }
        /// <summary>
        /// Wraps the base SELECT in a subquery named [ticket] and always excludes the REJECT
        /// status. It then adds the key-list filter and the employee filter, followed by optional
        /// filters taken from the public fields. The result replaces the rows in this.DataTable.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand dbCommand = null;
            string str_fields = string.Concat(GetFields(), " ");
            string[] str_where = {
                "SELECT * FROM (",
                GetSQLBase(str_fields),
                ") [ticket] WHERE 1 = 1 ",
                this.GetListPrKeyFilter(),
                " AND [job_tran_status_oid] != '",
                Job_Tran_Status.REJECT,
                "' ",
                this.GetEmployeeFilter("[employee_res_id] IS NULL"),
                " "
            };

            string sql = string.Concat(str_where);
            // The manage, status and employee filters are added only when no key list is set. With
            // a key list, only the listed pr_index values and the filters that follow this block
            // constrain the result.
            if (string.IsNullOrEmpty(listPrKey))
            {
                if (IsManage)
                {
                    string[] subqueries = {
                        sql,
                        " AND [job_tran_status_oid] != '",
                        Job_Tran_Status.WITHDRAW,
                        "' AND [job_tran_status_oid] != '",
                        Job_Tran_Status.DRAFT,
                        "'"
                    };
                    sql = string.Concat(subqueries);
                }

                if (!string.IsNullOrEmpty(Status)) {
                    sql = string.Concat(sql, " AND [job_tran_status_oid] = ", this.GARRERIAMain.BuildParameterName("job_tran_status_oid"), " ");
                }
                // A row matches if pr_org_tek contains the id (through LIKE) or if any of
                // employee_res_id, employee_id or step_employee_id equals it. All three equality
                // tests share one parameter.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    string[] subqueries = {
                        sql,
                        " AND ([pr_org_tek] LIKE ",
                        this.GARRERIAMain.BuildParameterName("pr_org_tek"),
                        " OR [employee_res_id] = ",
                        this.GARRERIAMain.BuildParameterName("step_employee_id"),
                        " OR [employee_id] = ",
                        this.GARRERIAMain.BuildParameterName("step_employee_id"),
                        " OR [step_employee_id] = ",
                        this.GARRERIAMain.BuildParameterName("step_employee_id"),
                        ")"
                    };
                    sql = string.Concat(subqueries);
                }

            }
            // A null or empty type_ticket adds no filter. The parameter is bound further down
            // under the same condition, so the text and the parameter stay paired.
            if (type_ticket != null)
            { 
                if (!string.Equals(type_ticket, ""))
                { sql = string.Concat(sql, " AND [ticket_type_oid] = ", this.GARRERIAMain.BuildParameterName("type_ticket")); }
            }

            if (Status_Ticket != null)
            {
                if (!string.Equals(Status_Ticket, ""))
                { sql = string.Concat(sql, " AND [status_ticket] = ", this.GARRERIAMain.BuildParameterName("status_ticket")); }
            }
            // When not_approved is true, the create_by filter is never added, even if Employee_Id
            // is set.
            if (not_approved)
            {
                sql = string.Concat(sql, " AND [result] is null");
            }else if (Employee_Id != null)
            {
                if (!string.Equals(Employee_Id, "" ))
                { sql = string.Concat(sql, " AND [create_by] = ", this.GARRERIAMain.BuildParameterName("employee_id")); }
            }

            // Uses the literal names @date_start and @date_end rather than BuildParameterName. The
            // parameters are bound below under the same two-date condition.
            if (Start > new DateTime(1900, 01, 01) && End > new DateTime(1900, 01, 01))
            {
                sql = string.Concat(sql, " AND [date_create] >= @date_start AND [date_create] <= @date_end");
            }
            // Exactly one of these two comparisons is always added. Rows with a null deadline or a
            // null date_create fail both, because a SQL comparison with NULL is never true.
            if (deadline)
            {
                sql = string.Concat(sql, " AND [deadline] <= [date_create]");
            }
            else
            {
                sql = string.Concat(sql, " AND [deadline] > [date_create]");
            }
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // These four parameters are bound whether or not the clause that names them was added
            // to the text.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, this.Employee_Id);
            this.AddListPrKeyParameters(dbCommand);
            // The id is wrapped in wildcards for the LIKE test. For example, Step_Employee_Id "E5"
            // is bound as "%E5%".
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_org_tek", DbType.String, String.Concat("%", Step_Employee_Id, "%"));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "step_employee_id", DbType.String, Step_Employee_Id);
            if (Start > new DateTime(1900, 01, 01) && End > new DateTime(1900, 01, 01))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "date_start", DbType.DateTime, Start);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "date_end", DbType.DateTime, End);
            }
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "job_tran_status_oid", DbType.String, Status);
            if (!string.IsNullOrEmpty(type_ticket))
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "type_ticket", DbType.String, type_ticket);
            if (!string.IsNullOrEmpty(Status_Ticket))
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "status_ticket", DbType.String, Status_Ticket);
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads lookup tables into this.DataSet, skipping all of them when NoDanhmuc is set. Each
        /// table is added only if a table with that name is not already present, because
        /// DataTableCollection.Add throws on a duplicate name. This lets the method be called after
        /// every load.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(kt_Re_Status.TableName) < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, kt_Re_Status.TableName, kt_Re_Status.DefaultMap, kt_Re_Status.ExcludeMap);

                if (this.DataSet.Tables.IndexOf(kt_Source.TableName) < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, kt_Source.TableName, kt_Source.DefaultMap, kt_Source.ExcludeMap);

                if (this.DataSet.Tables.IndexOf(this.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                {
                    // Adds a copy rather than the table itself, because a DataTable that already
                    // belongs to another DataSet cannot be added to this one.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (this.DataSet.Tables.IndexOf(HRM_Dm_Area.TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HRM_Dm_Area.TableName, HRM_Dm_Area.DefaultMap, HRM_Dm_Area.ExcludeMap);
                }
                // hr_dm_buildings, and hr_dm_floor below, are loaded with HRM_Dm_Area's maps.
                if (this.DataSet.Tables.IndexOf("hr_dm_buildings") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_dm_buildings", HRM_Dm_Area.DefaultMap, HRM_Dm_Area.ExcludeMap);
                }
                if (this.DataSet.Tables.IndexOf("hr_dm_floor") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_dm_floor", HRM_Dm_Area.DefaultMap, HRM_Dm_Area.ExcludeMap);
                }
                if (this.DataSet.Tables.IndexOf(Hr_Pr_Office_List.TableName) < 0)
                {
                    // The office list is filtered by the organization filter plus the pr
                    // organization filter, with pr_org rewritten to oid so the condition applies
                    // to the office table's own key.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Pr_Office_List.TableName, Hr_Pr_Office_List.DefaultMap, string.Concat(this.GetOrganizationFilter(), " ", this.GetPrOrganizationFilter().Replace("pr_org", "oid"), " "));
                }
                if (this.DataSet.Tables.IndexOf(Hr_Pr_Buildings_Floor_Room.TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Pr_Buildings_Floor_Room.TableName, Hr_Pr_Buildings_Floor_Room.DefaultMap, Hr_Pr_Buildings_Floor_Room.ExcludeMap);
                }
                
                if (this.DataSet.Tables.IndexOf(Asm_Dm_Priority.TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Asm_Dm_Priority.TableName, Asm_Dm_Priority.DefaultMap, Asm_Dm_Priority.ExcludeMap);
                }
                if (this.DataSet.Tables.IndexOf(Asm_Dm_Status_Ticket.TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Asm_Dm_Status_Ticket.TableName, Asm_Dm_Status_Ticket.DefaultMap, Asm_Dm_Status_Ticket.ExcludeMap);
                }
                if (this.DataSet.Tables.IndexOf(Asm_Dm_Ticket_Type.TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Asm_Dm_Ticket_Type.TableName, Asm_Dm_Ticket_Type.DefaultMap, Asm_Dm_Ticket_Type.ExcludeMap);
                }
                if (this.DataSet.Tables.IndexOf(Asm_Dm_Re_Status.TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Asm_Dm_Re_Status.TableName, Asm_Dm_Re_Status.DefaultMap, Asm_Dm_Re_Status.ExcludeMap);
                }
                // These four tables come from static builder methods rather than TableManager, but
                // the same presence check is applied.
                if (this.DataSet.Tables.IndexOf("asm_priority") < 0)
                {
                    this.DataSet.Tables.Add(Dm_ASM_Priority.Asm_Priority(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("repair_status") < 0)
                {
                    this.DataSet.Tables.Add(Dm_Repair_Status.Repair_Status(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("ticket_type") < 0)
                {
                    this.DataSet.Tables.Add(Dm_Ticket_Type.Ticket_Type(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("re_status") < 0)
                {
                    this.DataSet.Tables.Add(Dm_Results.Dm_Re_Status(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("asm_dm_location") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "asm_dm_location", "oid", Asm_Dm_Priority.ExcludeMap);
                }
            }
        }


        /// <summary>
        /// Loads every row, optionally limited to the Start..End range on date_create. When
        /// IsViewer is set, withdrawn and draft tickets are excluded. Rows are ordered by oid.
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Concat(" ", GetSQLBase(""), " WHERE 1 = 1");
            if (Start > new DateTime(1900, 01, 01) && End > new DateTime(1900, 01, 01))
            {
                string[] subqueries = {
                sql,
                " AND [date_create] >= ",
                this.GARRERIAMain.BuildParameterName("date_start"),
                " AND [date_create] <= ",
                this.GARRERIAMain.BuildParameterName("date_end"),
                " "
            };
                sql = string.Concat(subqueries);
            }
            if (IsViewer)
            {
                string[] subqueries = {
                sql,
                " AND [job_tran_status_oid] != '",
                Job_Tran_Status.WITHDRAW,
                "' AND [job_tran_status_oid] != '",
                Job_Tran_Status.DRAFT,
                "'"
            };
                sql = string.Concat(subqueries);
            }
            string finalQueries = String.Concat(sql, " ORDER BY [oid] ASC");
            DbCommand sql2 = this.GARRERIAMain.DbMain.GetSqlStringCommand(finalQueries);
            // Both date parameters are bound even when the range clause was not added.
            this.GARRERIAMain.DbMain.AddInParameter(sql2, "date_start", DbType.DateTime, Start);
            this.GARRERIAMain.DbMain.AddInParameter(sql2, "date_end", DbType.DateTime, End);

            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(sql2, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // AcceptChanges marks the freshly loaded rows as unchanged, so a later save does not
            // treat them as new or edited.
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Creates a row with defaults: a new Guid, DRAFT status, the current user as create_by,
        /// and a deadline ten days after today. When isGetManager is set and the lookup returns
        /// rows, the approver fields are copied from the first row. The row is already in DataTable
        /// when it is returned, so callers edit the stored row directly.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow r = this.DataTable.NewRow();
            r["oid"] = Guid.NewGuid();
            r["employee_code"] = string.Empty;
            r["code"] = string.Empty;
            r["date_create"] = DateTime.Now;
            r["deadline"] = DateTime.Today.AddDays(10);
            r["time_estimate"] = string.Empty;
            r["emergency"] = string.Empty;
            r["employee_id"] = string.Empty;
            r["date_start"] = DateTime.Today;
            r["date_end"] = DateTime.Today;
            r["deadline_update"] = DateTime.Now;
            r["date_update"] = DateTime.Now;
            r["update_by"] = 0;
            r["create_by"] = this.GARRERIAMain.UserInfo.UserID;
            r["job_tran_oid"] = this.Job_Tran_Id;
            r["job_tran_status_oid"] = Job_Tran_Status.DRAFT;
            r["job_tran_status_tek_name"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("Job_Tran_Config_Employee_Step.Employee_TechnicalControl_ID", "10");
            r["pr_org_contly"] = string.Empty;
            r["pr_org_code"] = string.Empty;
            r["em_create_crash"] = 0;
            r["step_employee_id"] = string.Empty;
            r["job_tran_step_oid"] = Guid.Empty;
            r["status_ticket"] = 0;
            r["result"] = String.Empty;
            r["employee_res_id"] = String.Empty;
            r["pr_org"] = String.Empty;

            if (isGetManager == true)
            {
                // Looks up the approver for this.Job_Tran_Id, using the current user's employee id
                // and an empty organization argument.
                DataSet ds = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, this.Job_Tran_Id, this.GARRERIAMain.UserInfo.EmployeeId, "");
                if (ds.Tables["Job_Tran_Config_Employee_Step"].Rows.Count > 0)
                {
                    System.Data.DataRow val = ds.Tables["Job_Tran_Config_Employee_Step"].Rows[0];
                    r["employee_id"] = val["employee_id"];
                    r["em_create_name"] = val["em_create_name"];
                    r["pr_org_contly"] = val["pr_org_contly"];
                    r["em_create_code"] = val["em_create_code"];
                    r["pr_org_code"] = val["pr_org_code"];
                    r["pr_org_name"] = val["pr_org_name"];
                    r["job_tran_step_oid"] = val["job_tran_step_oid"];
                    r["em_create_crash"] = 0;
                }
            }

            this.DataTable.Rows.Add(r);
            return r;
        }
        /// <summary>
        /// Filters tickets where pr_org_tek contains Employee_Id or pr_org equals Pr_Org, together
        /// with the optional key list and date range. Employee_Id is used here, not
        /// Step_Employee_Id.
        /// </summary>
        public void LoadDataByProcessing()
        {
            DbCommand dbCommand = null;
            string str_fields = string.Concat(GetFields(), " ");
            string[] str_where = {
                "SELECT * FROM (",
                GetSQLBase(str_fields),
                ") [ticket] WHERE 1 = 1 ",
                this.GetListPrKeyFilter(),
                " "
            };
            
            string sql = string.Concat(str_where);
            if (Start > new DateTime(1900, 01, 01) && End > new DateTime(1900, 01, 01))
            {
                sql = string.Concat(sql, " AND [date_create] >= @date_start AND [date_create] <= @date_end");
            }
            // This condition is always added, so a null Pr_Org leaves only the LIKE test able to
            // match.
            sql = string.Concat(sql, " AND ([pr_org_tek] LIKE @pr_org_tek OR [pr_org] = @pr_org)");
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, this.Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_org_tek", DbType.String, String.Concat("%", Employee_Id, "%"));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_org", DbType.String, Pr_Org);
            this.AddListPrKeyParameters(dbCommand);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "date_start", DbType.DateTime, Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "date_end", DbType.DateTime, End);

            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Reads every core_user row, the tickets in the window around Years, and all tickets. For
        /// each distinct non-empty employee_code, it finds that user's latest ticket and calls
        /// tickey, which appends generated rows through AddNew. The returned table therefore holds
        /// only the rows generated in this call.
        /// </summary>
        public DataTable LoadListSchedule()
        {
            string sql = @"select * from [core_user]";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable dt_userEmITSupport = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand,"core_user");

            sql = string.Concat(@"select * from [", this.TableName, @"] where [date_create] >= @date_start and [date_create] <= @date_end order by update_by asc");
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // With Years = Y, the window runs from 31 December of Y-1 to 1 January of Y+1, and
            // both bounds are inclusive.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "date_start", DbType.DateTime, new DateTime(Years - 1,12,31)); //ngày cuối cùng của năm trước
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "date_end", DbType.DateTime, new DateTime(Years + 1, 1, 1)); //ngày đầu tiên của năm sau
            DataTable data_time = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.TableName);

            sql = string.Concat(GetSQLBase(""), " ORDER BY [oid] ASC");
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable data_tk = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.TableName);

            List<string> em_list = dt_userEmITSupport.AsEnumerable().Select(r => r.Field<string>("employee_code")).Distinct().ToList();
            // Clearing here means the returned DataTable holds only the rows that tickey adds
            // below.
            if(this.DataTable != null) { this.DataTable.Clear(); }

            foreach (string em in em_list)
            {
                if (!string.IsNullOrEmpty(em))
                {
                    // Sorted newest first, so the first matching row is the user's most recent
                    // ticket in the window.
                    var result = data_time.AsEnumerable().OrderByDescending(r => r.Field<DateTime>("date_create")).Where(r => r.Field<string>("employee_code") == em);
                    // em comes from this same table, so the filtered sequence has at least one
                    // row, and CopyToDataTable (which throws on an empty sequence) succeeds. The
                    // rows are ordered by result_code.
                    DataTable CopyToDataTable = dt_userEmITSupport.AsEnumerable().OrderBy(r => r.Field<string>("result_code")).Where(r => r.Field<string>("employee_code") == em).CopyToDataTable();
                    // extend_entry must parse as a 16-bit integer, otherwise Convert.ToInt16
                    // throws. The value is taken from the last row in result_code order.
                    MaxTime = Convert.ToInt16(CopyToDataTable.Rows[CopyToDataTable.Rows.Count - 1]["extend_entry"].ToString());
                    if (result.Count() > 0)
                    {
                        DataRow dr = result.CopyToDataTable().Rows[0];
                        tickey(em, CopyToDataTable, dr);
                    }
                    else
                    {
                        //IT support chưa có ticket nào
                        tickey(em, CopyToDataTable, null);
                    }
                }
            }
            return this.DataTable;
        }
        /// <summary>
        /// Starts from the latest ticket's date_create, or the first user row's date_create when
        /// there is no ticket. It walks the list from listDay backwards in steps of 50; with 120
        /// items it visits indexes 119, 69 and 19. Each item that prefixes some date_create adds a
        /// row whose start moves forward by maxsla months from the previous generated row.
        /// </summary>
        private void tickey(string employee_id,DataTable dt, DataRow date)
        {
            IEnumerable<DataRow> distinctRows = dt.AsEnumerable().Distinct();
            List<int> intlist = distinctRows.Select(r => r.Field<int>("extend_entry")).ToList();

            string dayoffset;
            DateTime datecreatemax = Convert.ToDateTime(dt.Rows[0]["date_create"].ToString());
            int maxsla = Convert.ToInt16(dt.Rows[0]["extend_entry"]);
            
            List<string> dayoff = listDay(dt, maxsla, datecreatemax, date);

            DateTime datestart;

            // When there is no ticket, datecreatemax is reused as the starting point.
            datestart = date == null ? datecreatemax : Convert.ToDateTime(date["date_create"].ToString());

            for (int i = dayoff.Count - 1; i >= 0; i-= 50)
            {
                dayoffset = dayoff[i];
                // The item is concatenated into a DataTable.Select LIKE expression on date_create,
                // so it is matched as a text prefix.
                if (dt.Select("date_create like '" + dayoffset + "%'").Length != 0)
                {
                    // AddNew applies its defaults, including the approver lookup when isGetManager
                    // is set. The fields below then override them.
                    DataRow newrow = AddNew();
                    datestart = datestart.AddMonths(maxsla);
                    newrow["employee_code"] = employee_id;
                    newrow["code"] = "TICKETAUTO";
                    newrow["result"] = dayoffset;
                    newrow["date_create"] = datestart;
                    newrow["deadline"] = datestart.AddDays(50);
                    newrow["result"] = dayoffset;
                    newrow["status_ticket"] = 1000000001;
                }
            }
        }

        /// <summary>
        /// Works in units of whole days divided by 50. For example, if datemax is 200 days before
        /// 31 December of Years, dayoffsetmax is 4, so the loop runs only for i = 4. For each i, it
        /// takes the first extend_entry value, in descending order, that divides i and is not
        /// larger than i. It then adds the result_code of the first row whose deadline text starts
        /// with that value, so each i contributes at most one item.
        /// </summary>
        private List<string> listDay(DataTable dt, int maxsla, DateTime datemax, DataRow date)
        {
            List<string> dayoff = new List<string>();
            IEnumerable<DataRow> distinctRows = dt.AsEnumerable().Distinct();
            List<int> intlist = distinctRows.OrderByDescending(r => r.Field<int>("extend_entry")).Select(r => r.Field<int>("extend_entry")).ToList();

            string dayoffset = dt.Rows[0]["result_code"].ToString();

            //số ngày tối đa cần order Ticket trong nam`
            int dayoffsetmax = (new DateTime(Years, 12, 31) - datemax).Days / 50;
            int datestart = 0;
            if (date != null)
            {
                // With a previous ticket, the range starts at that ticket's offset from datemax.
                // The upper bound is measured from the ticket to the year end and shifted by the
                // same offset.
                datestart = (Convert.ToDateTime(date["date_create"].ToString()) - datemax).Days/ 50;
                dayoffsetmax = (new DateTime(Years, 12, 31) - Convert.ToDateTime(date["date_create"].ToString())).Days/ 50 + datestart;
            }
            for(int i = dayoffsetmax; i >= datestart + 1; i -= 50)
            {
                foreach (int sla in intlist)
                {
                    // An extend_entry of zero would make i % sla throw DivideByZeroException. The
                    // break statements stop checking further values after the first one that
                    // divides i.
                    if(i%sla == 0 && i >= sla)
                    {
                        DataRow[] dr = dt.Select("deadline like '" + sla.ToString() + "%'");
                        if(dr.Length == 0)
                        {
                            break;
                        }else
                        {
                            dayoff.Add(dr[0]["result_code"].ToString());
                        }
                        break;
                    }
                }
            }
            return dayoff;
        }

        /// <summary>
        /// Returns a new table named "TABLE" holding the tickets whose pr_org equals Assets_Id and
        /// whose ticket_type_oid equals Ticket_Type. this.DataTable is left untouched.
        /// </summary>
        public DataTable LoadDataByAssets(string Assets_Id, string Ticket_Type)
        {
            string[] sql = {
                "SELECT * FROM [" + this.TableName + "] WHERE [pr_org] = ",
                this.GARRERIAMain.BuildParameterName("pr_org"),
                " AND [ticket_type_oid] = ",
                this.GARRERIAMain.BuildParameterName("ticket_type_oid"),
                " "
            };
            string str_queries = string.Concat(sql);

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(str_queries);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_org", DbType.String, Assets_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ticket_type_oid", DbType.String, Ticket_Type);
            DataTable data = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TABLE");

            return data;
        }
        #endregion

        #region Get InterFace

        /// <summary>
        /// Resets em_create_crash to Zero and applies the non-empty overrides. The status is set to
        /// DRAFT unless status_id is given. The method gathers mail recipients from em_create and
        /// employee_res_id, then asks GetManager for the approver. em_create_crash becomes One only
        /// when the lookup returns a row.
        /// </summary>
        public void SetManager(DataRow row,string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            row["em_create_crash"] = Constant_Int.Zero;

            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["job_tran_oid"] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["employee_id"] = employee_id;
            }
            row["job_tran_status_oid"] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id ))
            {
                row["job_tran_status_oid"] = status_id;
            }
            if (row.Table.Columns.Contains("job_tran_status_tek_name") )
            {
                // The status name is looked up with the filter "[oid]=" followed by the status
                // value as plain text, and the status value itself is passed as the fallback.
                row["job_tran_status_tek_name"] = Job_Tran_Status.GetName(GARRERIAMain
                  , string.Concat("[oid]=", row["job_tran_status_oid"].ToString())
                   , row["job_tran_status_oid"].ToString());
            }

            // Each key is added at most once in this method, so Dictionary.Add cannot hit a
            // duplicate key here.
            Dictionary<int, eStep> listemailto = new Dictionary<int, eStep>();

            if (row.Table.Columns.Contains("em_create"))
            {
                string name = row["em_create"].ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    int key = Constant_Int.Three;
                    string work_mail = string.Empty, emailcc = string.Empty;
                    // The out arguments come back in the order emailcc, then work_mail.
                    GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetWork_Mail(this.GARRERIAMain, name, out  emailcc, out work_mail);
                    listemailto.Add(key, new eStep(name, work_mail, emailcc));
                }
            }
            
            if (row.Table.Columns.Contains("employee_res_id"))
            {
                string name = row["employee_res_id"].ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    int key = Constant_Int.Five;
                    string work_mail = string.Empty , emailcc = string.Empty;
                    GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetWork_Mail(this.GARRERIAMain, name, out  emailcc , out work_mail );
                    listemailto.Add(key, new eStep(name, work_mail, emailcc));
                }
            }
            // Reads job_tran_oid and employee_id from the row after the overrides above, so those
            // arguments change which approver is found.
            DataSet r = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, row["job_tran_oid"].ToString(), row["employee_id"].ToString(), Pr_Org_Contly, listemailto);
            if (r.Tables["Job_Tran_Config_Employee_Step"].Rows.Count > 0)
            {
                System.Data.DataRow val = r.Tables["Job_Tran_Config_Employee_Step"].Rows[Constant_Int.Zero];
                row["employee_id"] = val["employee_id"];
                row["em_create_name"] = val["em_create_name"];
                row["pr_org_contly"] = val["pr_org_contly"];
                row["em_create_code"] = val["em_create_code"];
                row["pr_org_code"] = val["pr_org_code"];
                row["pr_org_name"] = val["pr_org_name"];
                row["job_tran_step_oid"] = val["job_tran_step_oid"];
                row["em_create_crash"] = GARRERIA.Base.Systems.Constant_Int.One;
            }
        }
        #endregion

        /// <summary>
        /// Runs the SQL text from BaseSQL.LoadDataByMonhSql with Start and End bound as date_start
        /// and date_end. Unlike the other loaders, it has no 1900-01-01 check, so both parameters
        /// are always used as given.
        /// </summary>
        public void LoadDataByMonth()
        {
            if (this.DataTable != null)
                this.DataTable.Clear();

            string str_queries = BaseSQL.LoadDataByMonhSql();
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(str_queries);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand,"date_start",DbType.DateTime,Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "date_end", DbType.DateTime, End);

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

    }
}
