/*
 * Loads, defaults and validates rows of a timekeeping-error request table kept in the inherited
 * DataSet under TableName, building SQL text by joining constant fragments from NameTablesql and
 * NameTable with this object's public filter fields. Constructors decide whether LoadData or
 * LoadDataFCM runs, and each one calls LoadFields last. The four loaders each refill the TableName
 * table. LoadOtherDm adds lookup tables only when they are absent and fills
 * Reason_Unexpected_Leave, which LoadDataUnexpectedLeave and CheckBusinessRules later read. AddNew
 * writes default values and can call SetManager to copy approver data into the row.
 * CheckBusinessRules walks every row, throws on the first violation, and uses CheckPermissionDate
 * to count requests per monthly window.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Request_Err_Timekeeping : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Read only by LoadDataStep: when true and PrKeys is empty, it adds the withdraw/draft
        /// status clause to the step query.
        /// </summary>
        public bool IsManage;
        /// <summary>
        /// When true, AddNew also sets the job transaction id and status and then calls SetManager,
        /// which fills approver columns from the configured step.
        /// </summary>
        public bool isAddNewTran;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Day_Start and Day_End bound the date filter in LoadData and LoadDataUnexpectedLeave
        /// whenever PrKeys is empty. Both default to today, so an untouched object loads only
        /// today's range.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        public DateTime Day_End = DateTime.Today;
        /// <summary>
        /// Holds one key or a list of keys. In LoadData and LoadDataUnexpectedLeave a non-empty
        /// value replaces the date-range filter. In LoadDataStep it also suppresses every optional
        /// filter, and in LoadDataFCM it is matched against the organization column.
        /// </summary>
        public string PrKeys = string.Empty;
        /// <summary>
        /// Compared with Submit_Manage and Approved_Manage to choose which user-specific clauses
        /// the list queries add. Any other value adds neither branch.
        /// </summary>
        public string UserType = string.Empty;
        public string Pr_Organization_Id = string.Empty;
        /// <summary>
        /// Only the exact value "001" changes the LoadData query; any other non-empty value is
        /// ignored.
        /// </summary>
        public string Position_id = string.Empty;
        public string Job_Tran_Status_Id = string.Empty;
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// Copied into each row made by AddNew when non-empty. Otherwise the row keeps the default
        /// the table gives it.
        /// </summary>
        public string Reason_Err_Id = string.Empty;
        /// <summary>
        /// Reason ids joined by NameTablesql.Condition_String, set by LoadOtherDm.
        /// CheckBusinessRules tests it with string.Contains, which is a substring test on the
        /// joined text rather than a per-item comparison. While it is still empty, that test
        /// matches only rows whose reason is also empty.
        /// </summary>
        public string Reason_Unexpected_Leave = string.Empty;
        /// <summary>
        /// When set, LoadDataStep adds the step-employee clauses and binds this value both plainly
        /// and wrapped in the LIKE prefix and suffix.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// Backing field for Employee_id. LoadDataStep reads this value, not the public Employee_Id
        /// field, for its employee filter.
        /// </summary>
        private string employee_id = string.Empty;
        public string Pr_Org_Contly = string.Empty;
        /// <summary>
        /// Loads the list with the default filters before describing the fields, so callers get a
        /// filled table at once.
        /// </summary>
        public Hr_Request_Err_Timekeeping(GARRERIAMain ftsmain) : base(ftsmain, nameof(Hr_Request_Err_Timekeeping))
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the list query, leaving the table untouched until a loader
        /// is called.
        /// </summary>
        public Hr_Request_Err_Timekeeping(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, nameof(Hr_Request_Err_Timekeeping))
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        public Hr_Request_Err_Timekeeping(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, nameof(Hr_Request_Err_Timekeeping), NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        /// <summary>
        /// PrKeys and Job_Tran_Id must be assigned before LoadDataFCM runs, because that method
        /// builds its filters from them.
        /// </summary>
        public Hr_Request_Err_Timekeeping(GARRERIAMain ftsmain, bool isLoadDataFCM, bool NoDanhMuc, string job_tran_id, string pr_key) : base(ftsmain, nameof(Hr_Request_Err_Timekeeping), NoDanhMuc)
        {
            PrKeys = pr_key;
            Job_Tran_Id = job_tran_id;
            if (isLoadDataFCM)
            {
                LoadDataFCM();
            }

            LoadFields();
        }


        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it twice does not add
        /// duplicate field descriptors.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Description.Description_FieldName, (DbType)DataTypeDef.NVarChar, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Reason.Reason_FieldName, (DbType)DataTypeDef.NVarChar, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUEST_TIME".ToString(), (DbType)DataTypeDef.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AwardRequest.Employee_id_FieldName, (DbType)DataTypeDef.NVarChar, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SalaryDepartsAllowances.Reason_Err_Id_FieldName, (DbType)DataTypeDef.NVarChar, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Job_Tran_Pr_Organization_Id_FieldName, (DbType)DataTypeDef.NVarChar, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Job_Tran_Id_FieldName, (DbType)DataTypeDef.NVarChar, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Job_Tran_Status_Id_FieldName, (DbType)DataTypeDef.NVarChar, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, To_Date_FieldName, (DbType)DataTypeDef.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, From_Date_FieldName, (DbType)DataTypeDef.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CreatedDate_FieldName, (DbType)DataTypeDef.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CreatedBy.CreatedBy_FieldName, (DbType)DataTypeDef.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ModifiedBy.ModifiedBy_FieldName, (DbType)DataTypeDef.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ModifiedDate_FieldName, (DbType)DataTypeDef.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ModifiedNetWorkID_FieldName, (DbType)DataTypeDef.NVarChar, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ModifiedNetWork_FieldName, (DbType)DataTypeDef.NVarChar, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Earlylatetime.To_Time_FieldName, (DbType)DataTypeDef.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Earlylatetime.From_Time_FieldName, (DbType)DataTypeDef.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EarlylatetimeDetail.Timekeeping_Table_FieldName, (DbType)DataTypeDef.NVarChar, true));
            // Fields named in this list are treated separately from the collection above by the
            // base class's field handling.
            ExcludedFieldList = DefNameTable.Hr_Request_Err_Timekeeping_Fieldname;
        }


        public string Employee_id
        {
            get => employee_id;
            set => employee_id = value;
        }


        /// <summary>
        /// Builds the main list query in stages: a fixed transaction clause, then user-type
        /// clauses, a status filter, either a key filter or a date range, and the inherited
        /// Condittion text. It ends with the ordering clause and then refills the TableName table.
        /// </summary>
        public override void LoadData()
        {

            string listframe_step = string.Empty;
            // Overwrites Job_Tran_Id on every call, so a value a caller set beforehand is replaced
            // before the query uses it.
            Job_Tran_Id = NameTablesql.Hr_Request_Err_Timekeeping_Job_Tran_Id;
            if (UserType == Submit_Manage)
            {

                // Submitters need their permitted step keys; the permission table is cached in the
                // DataSet for later use by other code.
                Job_Tran_Config_Employee_Step.Step_Permission step_Permission = Job_Tran_Config_Employee_Step.getStep_Permission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Id, NameTable.Job_Tran_Config_Employee_Step_TableName);
                listframe_step = step_Permission.list_frkey_step;

                // DataTableCollection.Add throws when a table with the same name already exists,
                // so the table is added only on the first load.
                if (DataSet.Tables.IndexOf(NameTable.Job_Tran_Config_Employee_Step_TableName) < 0)
                {
                    DataSet.Tables.Add(step_Permission.step_Permission);
                }
            }
            string sb = NameTablesql.Job_Tran_Where_No_Withdraw + Job_Tran_Id + NameTablesql.Job_Tran_Field_Operators_Equal;
            // Approvers see requests tied to their own employee id. The id is inserted three
            // times, between fragments naming the step-configuration and employee tables.
            if (UserType == Approved_Manage)
            {
                sb = sb
                  + NameTablesql.Hr_Request_Err_Timekeeping_Approved_Manage
                  + GARRERIAMain.UserInfo.EmployeeId
                  + NameTable.Job_Tran_Config_Employee_Step_TableName
                  + GARRERIAMain.UserInfo.EmployeeId
                  + NameTablesql.Job_Tran_Config_Employee_Step_Or
                  + GARRERIAMain.UserInfo.EmployeeId
                  + NameTable.Employee_TableName;
            }
            else if (UserType == Submit_Manage)
            {
                // Submitters are limited to the withdrawn and draft statuses. Their step list then
                // narrows the rows further, or a null-check fragment takes its place when they
                // have no steps.
                sb = sb
                  + NameTablesql.Job_Tran_Status
                  + Job_Tran_Status.WITHDRAW
                  + NameTablesql.Job_Tran_Status_WITHDRAW
                  + Job_Tran_Status.DRAFT
                  + NameTablesql.Job_Tran_Field_Operators_Equal;
                if (!string.IsNullOrEmpty(Position_id))
                {
                    if (Position_id == "001")
                    {
                        sb = sb + NameTablesql.Job_Tran_Where_Position_Machine;
                    }
                }
                if (!string.IsNullOrEmpty(listframe_step))
                {
                    // Functions.PopulateString turns the step key list into the form the step
                    // clause expects.
                    sb = sb + NameTablesql.Job_Tran_Where_Step_Machine + Functions.PopulateString(listframe_step);
                }
                else
                {
                    sb = sb + NameTablesql.Hr_Request_Err_Timekeeping_where_null;
                }
            }
            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {

                sb = sb + NameTablesql.Job_Tran_Status_Id_Filter + Job_Tran_Status_Id + NameTable.Job_Tran_Status_TableName;
            }

            // A key list takes priority over dates; without keys, the range fragments use
            // Day_Start and Day_End twice, once for each of the two date conditions.
            if (!string.IsNullOrEmpty(PrKeys))
            {

                sb = sb + NameTablesql.PrKeys_Filter + Functions.PopulateString(PrKeys) + NameTable.PrKeys_TableName;
            }
            else
            {

                sb = sb
                    + NameTablesql.Hr_Request_Err_Timekeeping_Day_Start + Functions.ParseDate(Day_Start)
                    + NameTablesql.PrKeys_TableName + Functions.ParseDate(Day_End)
                    + NameTablesql.Hr_Request_Err_Timekeeping_Day_End + Functions.ParseDate(Day_Start)
                    + NameTablesql.PrKeys_TableName + Functions.ParseDate(Day_End)
                    + NameTable.Hr_Request_Err_Timekeeping_TableName;
            }

            // The inherited search condition is appended after a position-name token is swapped
            // for this table's own column expression.
            if (!String.IsNullOrEmpty(Condittion))
            {
                sb = sb
                    + NameTablesql.PrKeys_TableName
                    + Condittion.Replace(NameTablesql.SearchBy_PositionName, NameTablesql.Hr_Request_Err_Timekeeping_SearchBy_PositionName);
            }

            sb = sb + NameTablesql.End_Where_OrderBy;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sb);

            // The table is cleared first so LoadDataSet refills it instead of appending to rows
            // from an earlier load.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is re-pointed at the DataSet's table so that callers and
            // CheckBusinessRules see the fresh rows.
            DataTable = DataSet.Tables[TableName];
        }


        /// <summary>
        /// Runs a fixed query to give the table its shape without filters, then loads the lookup
        /// tables a new entry needs.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sb = NameTablesql.Hr_Request_Err_Timekeeping_LoadEmptyData;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sb);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }


        /// <summary>
        /// The id is turned into text with ToString and placed inside the query, so a null idvalue
        /// throws NullReferenceException before any query runs.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sb = NameTablesql.Hr_Request_Err_Timekeeping_LoadDataByID + idvalue.ToString() + NameTablesql.Job_Tran_Field_Operators_Equal;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sb);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }


            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }


        /// <summary>
        /// Each lookup table is loaded only when no table with that name is in the DataSet yet, so
        /// later calls reuse the cached copies instead of refreshing them. The first group is
        /// skipped entirely when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            string HR_REQUEST_ID_String = string.Empty;
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(NameTable.Hr_Err_Time_Keeping_TableName) < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, NameTable.Hr_Err_Time_Keeping_TableName, NameTable.Hr_Err_Time_Keeping_DefFilter);
                }
                if (DataSet.Tables.IndexOf(NameTable.Adjustment_Pay_Type_TableName) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, NameTable.Adjustment_Pay_Type_TableName, PrKeys_ByRow, NameTable.Hr_Err_Time_Keeping_DefFilter);
                }
                if (DataSet.Tables.IndexOf(NameTable.Hr_Request_Err_Timekeeping_Type_TableName) < 0)
                {
                    DataSet.Tables.Add(Err_TimeKeeping_Type.LoadTable(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf(NameTable.Reason_Err_TableName) < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, NameTable.Reason_Err_TableName, NameTable.Hr_Err_Time_Keeping_DefFilter);
                }
                if (DataSet.Tables.IndexOf(NameTable.Employee_TableName) < 0)
                {
                    // HR_REQUEST_ID_String is reused for each command-based load; each branch
                    // assigns its own command text just before use.
                    HR_REQUEST_ID_String = NameTablesql.Hr_Request_Err_Timekeeping_HR_REQUEST_ID_String;
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, NameTable.Employee_TableName, PrKeys_ByRow, NameTable.Related_Filter, HR_REQUEST_ID_String);
                }
                if (DataSet.Tables.IndexOf(NameTable.Job_Tran_Pr_Organization_TableName) < 0)
                {
                    HR_REQUEST_ID_String = NameTablesql.Hr_Err_Time_Keeping_HR_REQUEST_ID_String;
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, NameTable.Job_Tran_Pr_Organization_TableName, PrKeys_ByRow, NameTable.Related_Filter, HR_REQUEST_ID_String);
                }
                if (DataSet.Tables.IndexOf(NameTable.Job_Tran_Pr_Organization_Contly_TableName) < 0)
                {
                    HR_REQUEST_ID_String = NameTablesql.Hr_Err_Time_Keeping_HR_REQUEST_ID_New_String;
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, NameTable.Job_Tran_Pr_Organization_Contly_TableName, PrKeys_ByRow, NameTable.Related_Filter, HR_REQUEST_ID_String);
                }
            }
            // The step-involvement table loads even when NoDanhmuc is set, because
            // Reason_Unexpected_Leave is derived from it.
            if (DataSet.Tables.IndexOf(NameTable.Job_Tran_Step_Invole_TableName) < 0)
            {
                HR_REQUEST_ID_String = NameTablesql.Hr_Request_Err_Timekeeping_HR_REQUEST_ID_You_Step_Invole_String;
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, NameTable.Job_Tran_Step_Invole_TableName, PrKeys_ByRow, NameTable.Related_Filter, HR_REQUEST_ID_String);
                // Collects the distinct reason ids from the step-involvement rows. A DBNull reason
                // becomes null through Field<string>, and string.Join writes null as an empty
                // entry. When the table already existed, this line is skipped and the field keeps
                // its earlier value.
                Reason_Unexpected_Leave = string.Join(NameTablesql.Condition_String,
                    DataSet.Tables[NameTable.Job_Tran_Step_Invole_TableName].AsEnumerable()
                        .Select(r => r.Field<string>(Reason_Err_Id_FieldName))
                        .Distinct()
                        .ToList());
            }
        }


        /// <summary>
        /// Takes a row from the base class and stamps it with the current user, the current time
        /// and draft status. It also copies Reason_Err_Id when that field is set, and with
        /// isAddNewTran it sets the transaction id and calls SetManager.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[Employee_Id_FieldName] = GARRERIAMain.UserInfo.EmployeeId;
            row[CreatedBy.CreatedBy_FieldName] = GARRERIAMain.UserInfo.EmployeeId;
            // CreatedDate and To_Date both get DateTime.Now. A new row left unedited therefore has
            // a duration near zero in the CheckBusinessRules age check.
            row[CreatedDate_FieldName] = DateTime.Now;
            row[Earlylatetime.To_Time_FieldName] = DateTime.Now;
            row[To_Date_FieldName] = DateTime.Now;
            // This default is overwritten with the AddNew reason constant when isAddNewTran is
            // true.
            row[SalaryDepartsAllowances.Reason_Err_Id_FieldName] = NameTablesql.Hr_Request_Err_Timekeeping_Draft;
            row[ModifiedNetWorkID_FieldName] = NameTablesql.Hr_Request_Err_Timekeeping_Local_network;
            row[Job_Tran_Status_Id_FieldName] = Job_Tran_Status.DRAFT;
            row[ModifiedNetWork_FieldName] = GARRERIAMain.UserInfo.Local_network;
            row[ModifiedBy.ModifiedBy_FieldName] = GARRERIAMain.UserInfo.UserID;

            row[Hr_Request_Status_Id_FieldName] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(Reason_Err_Id))
            {
                row[Reason_Err_Id_FieldName] = Reason_Err_Id;
            }
            if (isAddNewTran)
            {

                // Falls back to the default transaction id only when none was set. The fallback is
                // stored on the field, so later calls reuse it.
                if (string.IsNullOrEmpty(Job_Tran_Id))
                {
                    Job_Tran_Id = NameTablesql.Hr_Request_Err_Timekeeping_AddNew_Job_Tran_Id;
                }
                row[SalaryDepartsAllowances.Reason_Err_Id_FieldName] = NameTablesql.Hr_Request_Err_Timekeeping_AddNew_Reason_Err_Id;
                row[Job_Tran_Id_FieldName] = Job_Tran_Id;
                row[Job_Tran_Status_Id_FieldName] = Job_Tran_Status.DRAFT;
                if (!string.IsNullOrEmpty(Pr_Org_Contly))
                {
                    row[Job_Tran_Pr_Organization_Id_FieldName] = Pr_Org_Contly;
                }
                // Empty strings make SetManager keep the job id, employee id and draft status
                // already in the row. Only Pr_Org_Contly is passed on to the manager lookup.
                SetManager(row, string.Empty, string.Empty, string.Empty, Pr_Org_Contly);
            }
            return row;
        }


        /// <summary>
        /// The Pr_Org_Contly parameter hides the field of the same name, so only the value passed
        /// in reaches GetManager.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {

            row[SalaryDepartsAllowances.Reason_Err_Id_FieldName] = NameTablesql.Hr_Request_Err_Timekeeping_AddNew_Reason_Err_Id;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row[Job_Tran_Id_FieldName] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row[Employee_Id_FieldName] = employee_id;
            }
            // Status is reset to draft first, so a non-empty status_id is the only way to store
            // any other status.
            row[Job_Tran_Status_Id_FieldName] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row[Job_Tran_Status_Id_FieldName] = status_id;
            }
            // The lookup reads the row's job id and employee id after the overrides above, so
            // passed-in values affect which manager is found.
            DataSet DataSetManager = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row[Job_Tran_Id_FieldName].ToString(), row[Employee_Id_FieldName].ToString(), Pr_Org_Contly, null, null);
            // Only the first manager row is used. With no rows, the row keeps its defaults and the
            // reason constant set on entry.
            if (DataSetManager.Tables[NameTable.Job_Tran_Pr_Organization_Table].Rows.Count > 0)
            {

                DataRow drmanager = DataSetManager.Tables[NameTable.Job_Tran_Pr_Organization_Table].Rows[0];
                // The row's employee id is replaced with the manager row's value, overwriting what
                // AddNew or the employee_id argument stored.
                row[Employee_Id_FieldName] = drmanager[Employee_Id_FieldName];
                row[SalaryDepartsAllowances.Reason_Hr_Request_Sup_Group_Id_FieldName] = drmanager[SalaryDepartsAllowances.Reason_Hr_Request_Sup_Group_Id_FieldName];
                row[Pr_Organization_Id_FieldName] = drmanager[Pr_Organization_Id_FieldName];
                row[Position_Id_FieldName] = drmanager[Position_Id_FieldName];
                row[Job_Tran_Pr_Organization_Id_FieldName] = drmanager[Job_Tran_Pr_Organization_Id_FieldName];
                row[Pr_Org_Contly_Id_FieldName] = drmanager[Pr_Org_Contly_Id_FieldName];
                row[Job_Tran_Step_Name_FieldName] = drmanager[Job_Tran_Step_Name_FieldName];
                // The target column Reason_Sup_Group_Id takes its value from the manager row's
                // step id column.
                row[Reason_Sup_Group_Id_FieldName] = drmanager[Job_Tran_Step_Id_FieldName];
                row[EarlylatetimeDetail.Handle_Type_ID_FieldName] = drmanager[EarlylatetimeDetail.Handle_Type_ID_FieldName];
                row[Pr_Org_Contly_FieldName] = drmanager[NameTable.Job_Tran_Pr_Organization_Contly_Table];
                row[PrKeys_Id_FieldName] = drmanager[PrKeys_Id_FieldName];

                row[SalaryDepartsAllowances.Reason_Err_Id_FieldName] = NameTablesql.Hr_Request_Err_Timekeeping_AddNew_Reason_Err_Id;
            }
        }

        /// <summary>
        /// Runs the base checks first, then walks every row and throws on the first failure, so one
        /// save reports one problem. Live rows are checked for unexpected-leave keys, age, and the
        /// monthly request count; deleted rows are checked for their status.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The age limit defaults to 30 days when the system variable is null. Convert.ToInt16
            // throws if the value is not a number in the Int16 range.
            int dateCanceled = GARRERIAMain.SystemVars["HR_REQUEST_ERR_USER_DATE_CANCELED"] == null ? 30 : Convert.ToInt16(GARRERIAMain.SystemVars["HR_REQUEST_ERR_USER_DATE_CANCELED"]);
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // A row whose reason is in the unexpected-leave list must carry a key that is
                    // neither empty nor the reserved constant.
                    if (Reason_Unexpected_Leave.Contains(row[Reason_Err_Id_FieldName].ToString()))
                    {
                        if (row[PrKeys_Id_FieldName].ToString() == NameTablesql.Hr_Request_Err_Timekeeping_CheckBusinessRules_PrKeys_Id || string.IsNullOrEmpty(row[PrKeys_Id_FieldName].ToString()))
                            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText(NameResource.Resource138076, NameResource.Resource138080));
                    }
                    if (row.RowState == DataRowState.Added)
                    {

                        // The age check is skipped for one specific transaction id.
                        if (row[Job_Tran_Id_FieldName].ToString() != NameTablesql.Hr_Request_Err_Timekeeping_CheckBusinessRules_Job_Tran_Id)
                        {
                            // TimeSpan.Days counts whole days and drops the remainder. With a
                            // limit of 30, a To_Date 30 days and 23 hours before CreatedDate gives
                            // 30 and passes, while 31 days gives 31 and throws. A To_Date later
                            // than CreatedDate gives a negative value and always passes.
                            TimeSpan duration = Convert.ToDateTime(row[CreatedDate_FieldName]) - Convert.ToDateTime(row[To_Date_FieldName]);
                            if (duration.Days > dateCanceled)
                            {
                                throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText(NameResource.Resource138142, NameResource.Resource138177 + dateCanceled.ToString() + NameResource.Resource773863));
                            }
                        }


                    }

                    if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                    {
                        // The From_Date column, read as text, is the list of ids to check; the
                        // employee id is added to it inside CheckPermissionDate, and To_Date picks
                        // the monthly window.
                        DataTable requestsup = CheckPermissionDate(row[PrKeys_FieldName].ToString(), row[Employee_Id_FieldName].ToString(), row[From_Date_FieldName].ToString(), row[Reason_Err_Id_FieldName].ToString(), Convert.ToDateTime(row[To_Date_FieldName]));
                        string errorMessage = string.Empty;
                        if (requestsup.Rows.Count > 0)
                        {
                            errorMessage = GARRERIAMain.ResourceManager.GetLocalizedText(NameResource.Resource138145, NameResource.Resource844665);
                            foreach (DataRow rowerr in requestsup.Rows)
                            {
                                // Builds one message line per returned employee and sup-group
                                // value. The message is raised as a plain Exception, not a
                                // GARRERIAException.
                                errorMessage = errorMessage + NameResource.Resource596020 + rowerr[Employee_Id_FieldName].ToString()
                                    + NameResource.Resource157156 + rowerr[SalaryDepartsAllowances.Reason_Hr_Request_Sup_Group_Id_FieldName].ToString()
                                    + NameResource.Resource1194280;
                            }
                            throw new Exception(errorMessage);
                        }
                    }
                }
                else
                {
                    // Deleted rows only expose their Original version, so the status before
                    // deletion is read from it. Deletion is allowed only when that status was
                    // draft, withdrawn or cancelled.
                    if (row[Job_Tran_Status_Id_FieldName, DataRowVersion.Original].ToString() != Job_Tran_Status.DRAFT)
                    {

                        if (row[Job_Tran_Status_Id_FieldName, DataRowVersion.Original].ToString() != Job_Tran_Status.WITHDRAW)
                        {

                            if (row[Job_Tran_Status_Id_FieldName, DataRowVersion.Original].ToString() != Job_Tran_Status.CANCEL)
                            {
                                throw new GARRERIAException(NameResource.Resource138186);
                            }

                        }

                    }
                }
            }
        }
        /// <summary>
        /// Returns the employees who have reached the request limit in the monthly window around
        /// Workingday, or an empty table when the check does not apply. It applies only when
        /// CODE_TYPE equals the configured request type name.
        /// </summary>
        private DataTable CheckPermissionDate(string PrKeys, string employee_id, string ERROR_CHECKIN_OR_CHECKOUT, string CODE_TYPE, DateTime Workingday)
        {
            int hour = 4;
            string requestTypeName = string.Empty;
            DataTable result = new DataTable();
            List<string> EMPLOYEE_ID_List = new List<string>();
            try
            {
                // A conversion failure returns an empty table, which skips the check. A null
                // system variable does not throw: Convert.ToInt32 turns it into 0, and a limit of
                // 0 makes every id's query count as reached.
                hour = Convert.ToInt32(GARRERIAMain.SystemVars["HR_REQUEST_IN_MONTH"]);
            }
            catch (Exception)
            {
                return result;
            }
            try
            {
                // A null system variable makes ToString throw, and the catch below then uses the
                // same fallback name as an empty value would.
                requestTypeName = GARRERIAMain.SystemVars["HR_REQUEST_TIMEKEEPING_NAME_TYPES"].ToString();
                if (string.IsNullOrEmpty(requestTypeName))
                {
                    requestTypeName = NameTableAlongSQL.Employee_TableName;
                }
                if (CODE_TYPE != requestTypeName)
                {
                    return result;
                }
            }
            catch (Exception)
            {
                requestTypeName = NameTableAlongSQL.Employee_TableName;
                if (CODE_TYPE != requestTypeName)
                {
                    return result;
                }
            }
            // The employee id is appended to the id list; the split drops empty pieces and
            // Distinct removes repeats. For example, text holding ids A and B plus employee B
            // gives two queries, one for A and one for B.
            ERROR_CHECKIN_OR_CHECKOUT = ERROR_CHECKIN_OR_CHECKOUT + NameTablesql.Condition_String + employee_id;
            var duplicateKeys = ERROR_CHECKIN_OR_CHECKOUT.Split(new[] { NameTablesql.Condition_Character }).Where(c => !string.IsNullOrEmpty(c)).Distinct().ToList();

            string sb = string.Empty;
            DbCommand dbCommand = null;
            // The window runs from the 16th of Workingday's month to the 15th of the next month,
            // whatever day Workingday falls on. March 3 gives March 16 to April 15, and December
            // 20 gives December 16 to January 15 of the following year.
            DateTime WorkingDay_Start = new DateTime(Workingday.Year, Workingday.Month, 16);
            var WorkingDay_Next = WorkingDay_Start.AddMonths(1);
            var WorkingDay_End = WorkingDay_Next.AddDays(-1);
            // One query per id counts matching requests that have a check, checked, approved or
            // finish status and a created date inside the window.
            foreach (var item in duplicateKeys)
            {
                sb = NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate
                   + requestTypeName
                   + NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate_Employee_Id
                   + PrKeys
                   + NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate_Table
                   + Job_Tran_Status.CHECK
                   + NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Employee_Id
                   + Job_Tran_Status.CHECKED
                   + NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Employee_Id
                   + Job_Tran_Status.APPROVED
                   + NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Employee_Id
                   + Job_Tran_Status.FINISH
                   + NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Job_Tran_Pr_Org_Related
                   + item
                   + NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Org_Related
                   + item
                   + NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Where_CreatedDate
                   + Functions.ParseDate(WorkingDay_Start)
                   + NameTablesql.PrKeys_TableName
                   + Functions.ParseDate(WorkingDay_End)
                   + NameTablesql.Hr_Request_Err_Timekeeping_End;
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sb);
                var data = GARRERIAMain.DbMain.LoadDataTable(dbCommand, NameTableAlongSQL.Hr_Request_Err_Timekeeping_Check_TableName);
                // Once an id's count reaches the limit, the employee id of every returned row is
                // collected, not just the id being checked.
                if (data.Rows.Count >= hour)
                {
                    foreach (DataRow dr in data.Rows)
                    {
                        EMPLOYEE_ID_List.Add(dr[Employee_Id_FieldName].ToString());
                    }
                }
            }


            // A second query fetches display rows for the distinct collected employees;
            // CheckBusinessRules throws if any come back.
            if (EMPLOYEE_ID_List.Count > 0)
            {
                sb = NameTablesql.Hr_Request_Err_Timekeeping_CheckPermissionDate_Where
                    + GARRERIA.Base.Utilities.Functions.PopulateString(string.Join(NameTablesql.Condition_String, EMPLOYEE_ID_List.Distinct()));

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sb);
                result = GARRERIAMain.DbMain.LoadDataTable(dbCommand, NameTableAlongSQL.Employee_No_Error);
            }
            return result;
        }

        /// <summary>
        /// Follows LoadData with a different transaction id, limited to the reasons in
        /// Reason_Unexpected_Leave. If LoadOtherDm has not filled that list yet, an empty list is
        /// passed to Functions.PopulateString.
        /// </summary>
        public void LoadDataUnexpectedLeave()
        {
            string listframe_step = string.Empty;
            Job_Tran_Id = NameTablesql.Hr_Request_Err_Timekeeping_Unexpected_Leave_Job_Tran_Id;
            if (UserType == Submit_Manage)
            {

                Job_Tran_Config_Employee_Step.Step_Permission step_Permission = Job_Tran_Config_Employee_Step.getStep_Permission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Id, NameTable.Job_Tran_Config_Employee_Step_TableName);
                listframe_step = step_Permission.list_frkey_step;

                if (DataSet.Tables.IndexOf(NameTable.Job_Tran_Config_Employee_Step_TableName) < 0)
                {
                    DataSet.Tables.Add(step_Permission.step_Permission);
                }
            }

            string sb = NameTablesql.Hr_Request_Err_Timekeeping_LoadDataUnexpectedLeave
               + GARRERIA.Base.Utilities.Functions.PopulateString(Reason_Unexpected_Leave)
               + NameTablesql.Hr_Request_Err_Timekeeping_WHERE_NO_Job_Tran_Id_Field
               + Job_Tran_Id
               + NameTablesql.Hr_Request_Err_Timekeeping_Unexpected_Leave_End;
            // Approvers get a single step-employee clause here, unlike the three-part clause in
            // LoadData.
            if (UserType == Approved_Manage)
            {
                sb = sb
                    + NameTablesql.Job_Tran_Where_Step_Machine_FieldName
                    + GARRERIAMain.UserInfo.EmployeeId
                    + NameTablesql.Job_Tran_Field_Operators_Equal;
            }
            else if (UserType == Submit_Manage)
            {
                sb = sb
                   + NameTablesql.Job_Tran_Status
                   + Job_Tran_Status.WITHDRAW
                   + NameTablesql.Job_Tran_Status_WITHDRAW
                   + Job_Tran_Status.DRAFT
                   + NameTablesql.Job_Tran_Field_Operators_Equal;
                // Submitters here are narrowed by Pr_Organization_Id, where LoadData narrows by
                // Position_id instead.
                if (!string.IsNullOrEmpty(Pr_Organization_Id))
                {
                    sb = sb
                           + NameTablesql.Where_Job_Tran_Pr_Organization_Id
                           + Pr_Organization_Id
                           + NameTablesql.Job_Tran_Field_Operators_Equal;
                }
                if (!string.IsNullOrEmpty(listframe_step))
                {
                    sb = sb + NameTablesql.Job_Tran_Where_Step_Machine + GARRERIA.Base.Utilities.Functions.PopulateString(listframe_step);
                }
                else
                {
                    sb = sb + NameTablesql.Hr_Request_Err_Timekeeping_where_null;
                }
            }
            // The remaining stages (status, keys or date range, search condition, ordering and
            // refill) match LoadData step for step.
            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {

                sb = sb + NameTablesql.Job_Tran_Status_Id_Filter + Job_Tran_Status_Id + NameTable.Job_Tran_Status_TableName;
            }

            if (!string.IsNullOrEmpty(PrKeys))
            {

                sb = sb + NameTablesql.PrKeys_Filter + Functions.PopulateString(PrKeys) + NameTable.PrKeys_TableName;
            }
            else
            {

                sb = sb
                    + NameTablesql.Hr_Request_Err_Timekeeping_Day_Start + Functions.ParseDate(Day_Start)
                    + NameTablesql.PrKeys_TableName + Functions.ParseDate(Day_End)
                    + NameTablesql.Hr_Request_Err_Timekeeping_Day_End + Functions.ParseDate(Day_Start)
                    + NameTablesql.PrKeys_TableName + Functions.ParseDate(Day_End)
                    + NameTable.Hr_Request_Err_Timekeeping_TableName;
            }

            if (!String.IsNullOrEmpty(Condittion))
            {
                sb = sb
                    + NameTablesql.PrKeys_TableName
                    + Condittion.Replace(NameTablesql.SearchBy_PositionName, NameTablesql.Hr_Request_Err_Timekeeping_SearchBy_PositionName);
            }

            sb = sb + NameTablesql.End_Where_OrderBy;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sb);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Builds the e-mail template from the request row's key and passes it with both rows to
        /// the shared step mailer.
        /// </summary>
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            TemplateHtm TemplateHtm = new Rpt_Email_Hr_Request_Err_TimeKeeping(GARRERIAMain, Row[PrKeys_FieldName].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, TemplateHtm, TemplateId);
        }

        /// <summary>
        /// Like SendEmailStep, but the transfer row also goes into the template, so the template
        /// can use both rows.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm TemplateHtm = new Rpt_Email_Hr_Request_Err_TimeKeeping(GARRERIAMain, Row[PrKeys_FieldName].ToString(), RowTransfer);
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, TemplateHtm, TemplateId);
        }

        /// <summary>
        /// Replaces the whole DataSet with a new one, dropping any lookup or permission tables
        /// loaded earlier. Each filter is added only when its field is set; with both empty, the
        /// base query runs unfiltered.
        /// </summary>
        public void LoadDataFCM()
        {
            DataSet = new DataSet();
            string sb = NameTablesql.Hr_Request_Err_Timekeeping_LoadDataFCM;
            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                sb = sb
                       + NameTablesql.Hr_Request_Err_Timekeeping_WHERE_NO_Job_Tran_Id_Field
                       + Job_Tran_Id
                       + NameTablesql.Job_Tran_Field_Operators_Equal;
            }
            // PrKeys is compared with the organization column here, not with the request keys as
            // in the other loaders.
            if (!string.IsNullOrEmpty(PrKeys))
            {
                sb = sb
                       + NameTablesql.Hr_Request_Err_Timekeeping_Job_Tran_Pr_Organization_Id_String
                       + PrKeys
                       + NameTablesql.Job_Tran_Field_Operators_Equal;
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sb);



            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Builds the step query with bound parameters for most values, though the date range is
        /// still inlined. All seven parameters are added on every call, even when the built SQL
        /// does not refer to some of them.
        /// </summary>
        public void LoadDataStep()
        {

            DbCommand dbCommand = null;
            string sb = string.Empty;
            string Filter_Step_Employee_Id = string.Empty;
            // With keys present, a step-employee filter fragment goes into the select part.
            if (!string.IsNullOrEmpty(PrKeys))
            {
                Filter_Step_Employee_Id = NameTablesql.Hr_Request_Err_Timekeeping_LoadDataStep_Filter_Step_Employee_Id;
            }
            string job_tran_con = string.Empty;
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                job_tran_con = NameTablesql.Condition_String_Robot + GARRERIAMain.BuildParameterName(Job_Tran_Step_Employee_Id_FieldName) + NameTable.PrKeys_TableName;
            }
            sb = NameTablesql.Hr_Request_Err_Timekeeping_LoadDataStep_SelectU
                + Filter_Step_Employee_Id
                + NameTablesql.Hr_Request_Err_Timekeeping_Unsigned_EXTRA
                + Job_Tran_Status.REJECT
                + NameTablesql.Hr_Request_Err_Timekeeping_LoadDataStep_Where_1_1
                + job_tran_con
                + NameTablesql.Hr_Request_Err_Timekeeping_LoadDataStep_End;
            // The employee filter depends on the private employee_id, set through the Employee_id
            // property.
            if (!string.IsNullOrEmpty(employee_id))
            {
                sb = sb + NameTablesql.Job_Tran_Employee_id_Filter;
            }
            // When keys are given, every optional filter below is skipped, so the key alone
            // decides which rows come back.
            if (string.IsNullOrEmpty(PrKeys))
            {
                if (IsManage)
                {
                    sb = sb
                    + NameTablesql.Job_Tran_Status
                    + Job_Tran_Status.WITHDRAW
                    + NameTablesql.Job_Tran_Where_No_Job_Tran_Id
                    + Job_Tran_Status.DRAFT
                    + NameTable.Job_Tran_Status_TableName;
                }
                if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                {
                    sb = sb
                           + NameTablesql.Hr_Request_Err_Timekeeping_Job_Tran_Status_Id_Filter
                           + GARRERIAMain.BuildParameterName(Job_Tran_Status_Id_FieldName)
                           + NameTable.PrKeys_TableName;
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    sb = sb
                      + NameTablesql.Hr_Request_Err_Timekeeping_Job_Tran_Config_Employee_Step_TableName
                      + GARRERIAMain.BuildParameterName(Job_Tran_Id_Step_Condition_FieldName)
                      + NameTablesql.Hr_Request_Err_Timekeeping_Job_Tran_Config_Employee_Step_Employee_Id
                      + GARRERIAMain.BuildParameterName(Job_Tran_Step_Employee_Id_FieldName)
                      + NameTablesql.Hr_Request_Err_Timekeeping_Job_Tran_Config_Employee_Step_Table
                      + GARRERIAMain.BuildParameterName(Job_Tran_Step_Employee_Id_FieldName)
                      + NameTablesql.Hr_Request_Err_Timekeeping_Step_Employee_Id_1
                      + GARRERIAMain.BuildParameterName(Job_Tran_Step_Employee_Id_FieldName)
                      + NameTablesql.Hr_Request_Err_Timekeeping_Step_Employee_Id;
                }
                // The date range is added only when both Functions.CompareDate checks against the
                // configured constants succeed; otherwise no date filter applies.
                if (Functions.CompareDate(Day_Start, NameTableCompareDate.Hr_Request_Err_Timekeeping_CompareDate) &&
                  Functions.CompareDate(Day_End, NameTableCompareDate.Hr_Request_Err_Timekeeping_CompareDate_Day_End))
                {
                    sb = sb
                        + NameTablesql.Job_Tran_Where_Day_Start
                        + Functions.ParseDate(Day_Start)
                        + NameTablesql.PrKeys_TableName
                        + Functions.ParseDate(Day_End)
                        + NameTable.PrKeys_TableName;
                }

                if (!string.IsNullOrEmpty(Pr_Organization_Id))
                {
                    sb = sb
                           + NameTablesql.Hr_Request_Err_Timekeeping_Job_Tran_Pr_Organization_Id_Filter
                           + GARRERIAMain.BuildParameterName(Job_Tran_Pr_Organization_Id_FieldName)
                           + NameTable.PrKeys_TableName;
                }
            }
            // Ordering goes last because every optional clause must come before it in the SQL.
            sb = sb + NameTablesql.Hr_Request_Err_Timekeeping_ORDER_BY_CreatedDate;
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sb);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Employee_Id_FieldName, DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_PrKeys_Robot_FieldName, DbType.String, PrKeys);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Id_FieldName, DbType.String, Job_Tran_Id);
            // This parameter wraps Step_Employee_Id in the LIKE prefix and suffix, while the next
            // one binds the plain value for the equality clauses.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Id_Step_Condition_FieldName, DbType.String, NameTablesql.Like_Prefix + Step_Employee_Id + NameTablesql.Like_Suffix);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Step_Employee_Id_FieldName, DbType.String, Step_Employee_Id);


            GARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Status_Id_FieldName, DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Pr_Organization_Id_FieldName, DbType.String, Pr_Organization_Id);
            // Clears the rows currently referenced by DataTable before LoadDataSet refills the
            // TableName table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];


        }
    }
}
