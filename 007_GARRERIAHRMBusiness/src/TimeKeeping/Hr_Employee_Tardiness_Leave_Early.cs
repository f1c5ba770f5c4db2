/*
 * Loads, creates and checks employee late-arrival, leave-early and forgotten check-in/out records
 * for one business object, using different SQL for web and offline mode (GARRERIAMain.IsWeb).
 * Callers set the public filter fields (Employee_Id, PrKeys, Start_Date, End_Date, Job_Tran_Id,
 * Job_Tran_Status_Id, UserType, isManager) before calling a load method. The load methods fill
 * DataSet under TableName, and LoadOtherDm adds lookup tables beside it. AddNew stamps a new row
 * with dates, owner and an initial workflow status, and SetManager later moves the status on and
 * copies in the approver from Job_Tran_Config_Employee_Step.GetManager. CheckBusinessRules limits
 * how many forgotten check-in/out days, and how much GROUP_TRANS per day, an employee may claim.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Security;
using System.Linq;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;
using GARRERIA.HRMBusiness.TempHtml;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
	/// <summary>
    /// Class Hr_Employee_Tardiness_Leave_Early
    /// </summary>
    public partial class Hr_Employee_Tardiness_Leave_Early : ObjectBase
    {
        /// <summary>
        /// Filter and context inputs read by the load and rule methods; they keep their defaults
        /// (null strings) until the caller assigns them after construction.
        /// </summary>
        public string Employee_Id, PrKeys, UserType, Pr_Organization_Id, Job_Tran_Status_Id, Job_Tran_Id;
        /// <summary>
        /// Date window for LoadData, LoadDataByStep, CountAllData and CheckBusinessRules; until
        /// assigned it is DateTime.MinValue.
        /// </summary>
        public DateTime Start_Date, End_Date;
        /// <summary>
        /// Minute limit from the HR_LIMIT_LEAVE_MINUTES system variable; its only use here is as an
        /// argument to Functions.PeriodStart and Functions.PeriodEnd in CheckBusinessRules.
        /// </summary>
        int _LimitLeaveMinutes;
        public bool diff_cancel, diff_approved;
        public int IsShowByStep, IsNotShowByStep;
        /// <summary>
        /// isManager switches LoadDataByStep between excluding certain TYPE codes and restricting
        /// rows to the current employee.
        /// </summary>
        public bool isDayone, isManager;

        /// <summary>
        /// Constructor
        /// </summary>
        public Hr_Employee_Tardiness_Leave_Early(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_EMPLOYEE_TARDINESS_LEAVE_EARLY")
        {
            // The setting is read once, when the object is built, so later changes to the system
            // variable do not reach an existing instance.
            object limitLeaveMinutes = GARRERIAMain.SystemVars["HR_LIMIT_LEAVE_MINUTES"];
            // A missing variable becomes the text "120", which the next line parses to 120
            // minutes.
            if (limitLeaveMinutes == null) limitLeaveMinutes = "120";
            // A value that is present but not an integer, such as "1.5" or blank text, falls back
            // to 8, not to the 120 used when the variable is missing.
            _LimitLeaveMinutes = int.TryParse(limitLeaveMinutes.ToString(), out int parsedMinutes) ? parsedMinutes : 8;


			// Runs before the caller can set the filter fields, so LoadData sees UserType as null,
			// skips the step-permission branch, and binds DateTime.MinValue for both dates.
			if (!isempty)
            {
                LoadData();
            }

            // Runs whether or not data was loaded, so an object built with isempty true still has
            // its FieldCollection.
            LoadFields();
        }

        /// <summary>
        /// Set Role
        /// </summary>
        public override void SetRole()
        {
            // Ties this object to the CRUD permission entry used for role checks.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_TARDINESS_LEAVE_EARLY;
        }

        /// <summary>
        /// LoadFields
        /// </summary>
        public override void LoadFields()
        {
            // Rebuilds the list from scratch, so calling LoadFields again does not duplicate
            // entries.
            this.FieldCollection = new List<FieldInfo>();

            // EMPLOYEE_ID is the only field registered with the final flag set to true; every
            // other field passes false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_OF_WEEK", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOUR_COUNT", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOUR_COUNT_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_BY", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_WORK_HOUR_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_WORK_HOUR_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TRAN_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TRAN_STATUS_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANAGER", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_TIMEKEEPING_TRAN", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_TIMEKEEPING_TRAN_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_APPROVED", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_TRANS", DbType.Int32, false));
            // FROM_DATETIME and TO_DATETIME are the columns every UNION branch in LoadData
            // selects, alongside DATE.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_DATETIME", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATETIME", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IP_WAN", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IP_LAN", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ERROR_MESSAGE", DbType.String, false));
            // FORGET_SHIFT_COUNT is selected by every branch of the web LoadData query but not by
            // LoadDataByID.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORGET_SHIFT_COUNT", DbType.Decimal, false));
			// Comma-separated with no spaces. Several names here, such as FULLNAME, IDNO and
			// TITLE_NAME, are not registered in FieldCollection above.
			this.ExcludedFieldList = "EMPLOYEE_CODE,EMPLOYEE_NAME,JOB_TRAN_STATUS_NAME,PR_ORGANIZATION_CODE,PR_ORGANIZATION_NAME,FULLNAME,IDNO,TITLE_CODE,TITLE_NAME,HOUR_COUNT_NAME";
           
		}

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // Web mode reads seven source tables; offline mode reads only the main tardiness and
            // leave-early tables.
            if (GARRERIAMain.IsWeb)
            {
                string where_step = string.Empty;
                // Step permissions are only looked up for employee and manager user types; other
                // user types skip this block.
                if (UserType == GARRERIA.HRMBusiness.INFO.USERMANAGERTYPE || UserType == GARRERIA.HRMBusiness.INFO.USERTYPE)// nhan vien , quan ly
                {
                        // Permissions are resolved for the signed-in user's employee id, not for
                        // the Employee_Id field, together with the current Job_Tran_Id.
                        Job_Tran_Config_Employee_Step.Step_Permission step = Job_Tran_Config_Employee_Step.getStep_Permission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Id, "Step_Permission");
                        // where_step collects the permitted step keys, but the SQL built below
                        // never reads it.
                        where_step += step.list_frkey_step;
                        // The IndexOf guard adds the Step_Permission table only once, so a repeat
                        // call does not hit a duplicate-name error in DataSet.Tables.Add.
                        if(DataSet.Tables.IndexOf("Step_Permission") < 0)
                            DataSet.Tables.Add(step.step_Permission);
                }

                // Seven SELECTs joined by UNION, one per source table (main, first shift and
                // second shift lateness and early leaving, and forgotten check-in/out). Each
                // branch tags its rows with a literal DIFF value from Tardiness_Leave_Early_Type
                // or Hr_Leave_Type so callers can tell the source apart. UNION also drops rows
                // that are identical across all columns.
                string[] dataselectstring =
                    {

                    "SELECT Hr_Employee_Tardiness.EMPLOYEE_ID, Hr_Employee_Tardiness.DATE, Hr_Employee_Tardiness.HOUR_COUNT, Hr_Employee_Tardiness.FROM_DATETIME, Hr_Employee_Tardiness.TO_DATETIME,",
                    "Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Tardiness.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Tardiness.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Tardiness + "' DIFF,Hr_Employee_Tardiness.Forget_Shift_Count  ",
                    "FROM Hr_Employee_Tardiness",
                    "UNION",
                    "SELECT Hr_Employee_Leave_Early_By_Main.EMPLOYEE_ID, Hr_Employee_Leave_Early_By_Main.DATE, Hr_Employee_Leave_Early_By_Main.HOUR_COUNT, Hr_Employee_Leave_Early_By_Main.FROM_DATETIME, Hr_Employee_Leave_Early_By_Main.TO_DATETIME,",
                    "Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Leave_Early_By_Main.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Leave_Early_By_Main.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Leave_Early + "' DIFF ,Hr_Employee_Leave_Early_By_Main.Forget_Shift_Count ",
                    "FROM Hr_Employee_Leave_Early_By_Main",
                    "UNION",
                    "SELECT Hr_Employee_Tardiness_First_Shift.EMPLOYEE_ID, Hr_Employee_Tardiness_First_Shift.DATE, Hr_Employee_Tardiness_First_Shift.HOUR_COUNT, Hr_Employee_Tardiness_First_Shift.FROM_DATETIME, Hr_Employee_Tardiness_First_Shift.TO_DATETIME,",
                    "Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Tardiness_First_Shift.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Tardiness_First_Shift.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Tardiness_First_Shift + "' DIFF ,Hr_Employee_Tardiness_First_Shift.Forget_Shift_Count ",
                    "FROM Hr_Employee_Tardiness_First_Shift",
                    "UNION",
                    "SELECT Hr_Employee_Leave_Early_By_First_Shift.EMPLOYEE_ID, Hr_Employee_Leave_Early_By_First_Shift.DATE, Hr_Employee_Leave_Early_By_First_Shift.HOUR_COUNT, Hr_Employee_Leave_Early_By_First_Shift.FROM_DATETIME, Hr_Employee_Leave_Early_By_First_Shift.TO_DATETIME,",
                    "Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Leave_Early_By_First_Shift.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Leave_Early_By_First_Shift.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Leave_Early_First_Shift + "' DIFF   ,Hr_Employee_Leave_Early_By_First_Shift.Forget_Shift_Count",
                    "FROM Hr_Employee_Leave_Early_By_First_Shift",
                    "UNION",
                    "SELECT Hr_Employee_Tardiness_Second_Shift.EMPLOYEE_ID, Hr_Employee_Tardiness_Second_Shift.DATE, Hr_Employee_Tardiness_Second_Shift.HOUR_COUNT, Hr_Employee_Tardiness_Second_Shift.FROM_DATETIME, Hr_Employee_Tardiness_Second_Shift.TO_DATETIME,",
                    "Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Tardiness_Second_Shift.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Tardiness_Second_Shift.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Tardiness_Second_Shift + "' DIFF  ,Hr_Employee_Tardiness_Second_Shift.Forget_Shift_Count",
                    "FROM Hr_Employee_Tardiness_Second_Shift",
                    "UNION",
                    "SELECT Hr_Employee_Leave_Early_By_Second_Shift.EMPLOYEE_ID, Hr_Employee_Leave_Early_By_Second_Shift.DATE, Hr_Employee_Leave_Early_By_Second_Shift.HOUR_COUNT, Hr_Employee_Leave_Early_By_Second_Shift.FROM_DATETIME, Hr_Employee_Leave_Early_By_Second_Shift.TO_DATETIME,",
                    "Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Leave_Early_By_Second_Shift.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Leave_Early_By_Second_Shift.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Leave_Early_Second_Shift + "' DIFF   ,Hr_Employee_Leave_Early_By_Second_Shift.Forget_Shift_Count",
                    "FROM Hr_Employee_Leave_Early_By_Second_Shift",
                    "UNION",
                    "SELECT Hr_Employee_Leave_Forget_Check_Inout.EMPLOYEE_ID, Hr_Employee_Leave_Forget_Check_Inout.DATE, Hr_Employee_Leave_Forget_Check_Inout.HOUR_COUNT, Hr_Employee_Leave_Forget_Check_Inout.FROM_DATETIME, Hr_Employee_Leave_Forget_Check_Inout.TO_DATETIME,",
                    "Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Leave_Forget_Check_Inout.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Leave_Forget_Check_Inout.JOB_TRAN_ID, '" + GARRERIA.HRMBusiness.Hr_Leave_Type.FORGET_CHECK_INOUT + "' DIFF   ,Hr_Employee_Leave_Forget_Check_Inout.Forget_Shift_Count",
                    "FROM Hr_Employee_Leave_Forget_Check_Inout" +
                    "",
                };


                // Joining with spaces is what separates one fragment from the next; the last
                // fragment carries no trailing clause.
                var sql = string.Join(" ", dataselectstring);

                // The organization filter is appended only when the user's organization list is an
                // empty string; a null list skips it.
                if (GARRERIAMain.UserInfo.ListPrOrganizationID == "")
                {
                    // GetPrOrganizationFilter returns text with "|" as a placeholder for the
                    // column name, filled here with Hr_Employee.PR_ORGANIZATION_ID.
                    sql += GetPrOrganizationFilter().Replace("|", "Hr_Employee.PR_ORGANIZATION_ID");
                }

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // .Date drops the time of day, so a Start_Date of 10:30 on a day binds as midnight
                // of that day.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@p0", DbType.Date, Start_Date.Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@p1", DbType.Date, End_Date.Date);

                // LoadDataByCommand runs the command and loads the result for this object.
                this.LoadDataByCommand(cmd);
            }
            else
            {
                // Selects every column from both tables with A.* and B.*, so the UNION only works
                // while the two tables keep matching column counts and compatible types. TYPE_NAME
                // is filled with the source constant rather than read from a column.
                var sql = "Select A.*, '" + Tardiness_Leave_Early_Type.Tardiness + "' TYPE_NAME " +
                          "from Hr_Employee_Tardiness A " +
                          "Union " +
                          "Select B.* , '" + Tardiness_Leave_Early_Type.Leave_Early + "' TYPE_NAME " +
                          "from Hr_Employee_Leave_Early_By_Main B ";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                this.LoadDataByCommand(cmd);
            }
         
        }

        /// <summary>
        /// LoadEmptyData
        /// </summary>
        public override void LoadEmptyData()
        {
            // Both branches return no rows ("Where 1 = 2" is never true). They load only the
            // column layout, so new rows can be added against the right schema.
            if (GARRERIAMain.IsWeb)
            {
                // Web mode takes its empty schema from the Hr_Employee_Tardiness_Leave_Early table
                // itself, not from the UNION that LoadData uses.
                var sql = "Select TOP 1 * From Hr_Employee_Tardiness_Leave_Early Where 1 = 2";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Clearing first keeps earlier rows from staying in the table when LoadDataSet
                // fills it again.
                if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                // The DataTable reference is re-read after loading, because the load may have
                // created the table under TableName.
                this.DataTable = this.DataSet.Tables[this.TableName];
                // Lookup tables are loaded here in web mode only; the offline branch goes through
                // LoadDataByCommand instead.
                this.LoadOtherDm();
            }
            else
            {
                // TYPE is copied into a leading TYPE_NAME column so the empty offline schema has
                // the same TYPE_NAME column as the offline LoadData query.
                var sql = "Select A.TYPE TYPE_NAME, A.* " +
                          "From Hr_Employee_Tardiness A " +
                          "Where 1 = 2 " +
                          "Union " +
                          "Select B.TYPE TYPE_NAME, B.* " +
                          "From Hr_Employee_Leave_Early_By_Main B " +
                          "Where 1 = 2";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                this.LoadDataByCommand(cmd);
            }
        }

        /// <summary>
        /// LoadDataByID
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            // Uses the same seven-way UNION as web LoadData, without FORGET_SHIFT_COUNT, the
            // organization filter and the date parameters. In SQL a WHERE clause written after the
            // last SELECT of a UNION belongs to that last SELECT only.
            var sql =
                "SELECT     Hr_Employee_Tardiness.EMPLOYEE_ID, Hr_Employee_Tardiness.DATE, Hr_Employee_Tardiness.HOUR_COUNT, Hr_Employee_Tardiness.FROM_DATETIME, Hr_Employee_Tardiness.TO_DATETIME, "
                + " Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Tardiness.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Tardiness.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Tardiness + "' DIFF "
                + "FROM         Hr_Employee_Tardiness "
                + "UNION "
                + "SELECT  Hr_Employee_Leave_Early_By_Main.EMPLOYEE_ID, Hr_Employee_Leave_Early_By_Main.DATE, Hr_Employee_Leave_Early_By_Main.HOUR_COUNT, Hr_Employee_Leave_Early_By_Main.FROM_DATETIME, Hr_Employee_Leave_Early_By_Main.TO_DATETIME,"
                + " Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Leave_Early_By_Main.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Leave_Early_By_Main.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Leave_Early + "' DIFF "
                + "FROM Hr_Employee_Leave_Early_By_Main "
                + "UNION "
                + "SELECT     Hr_Employee_Tardiness_First_Shift.EMPLOYEE_ID, Hr_Employee_Tardiness_First_Shift.DATE, Hr_Employee_Tardiness_First_Shift.HOUR_COUNT, Hr_Employee_Tardiness_First_Shift.FROM_DATETIME, Hr_Employee_Tardiness_First_Shift.TO_DATETIME,"
                + " Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Tardiness_First_Shift.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Tardiness_First_Shift.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Tardiness_First_Shift + "' DIFF "
                + "FROM         Hr_Employee_Tardiness_First_Shift "
                + "UNION "
                + "SELECT   Hr_Employee_Leave_Early_By_First_Shift.EMPLOYEE_ID, Hr_Employee_Leave_Early_By_First_Shift.DATE, Hr_Employee_Leave_Early_By_First_Shift.HOUR_COUNT, Hr_Employee_Leave_Early_By_First_Shift.FROM_DATETIME, Hr_Employee_Leave_Early_By_First_Shift.TO_DATETIME,"
                + " Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Leave_Early_By_First_Shift.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Leave_Early_By_First_Shift.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Leave_Early_First_Shift + "' DIFF "
                + "FROM         Hr_Employee_Leave_Early_By_First_Shift "
                + "UNION "
                + "SELECT     Hr_Employee_Tardiness_Second_Shift.EMPLOYEE_ID, Hr_Employee_Tardiness_Second_Shift.DATE, Hr_Employee_Tardiness_Second_Shift.HOUR_COUNT, Hr_Employee_Tardiness_Second_Shift.FROM_DATETIME, Hr_Employee_Tardiness_Second_Shift.TO_DATETIME,"
                + " Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Tardiness_Second_Shift.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Tardiness_Second_Shift.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Tardiness_Second_Shift + "' DIFF "
                + "FROM         Hr_Employee_Tardiness_Second_Shift "
                + "UNION "
                + "SELECT     Hr_Employee_Leave_Early_By_Second_Shift.EMPLOYEE_ID, Hr_Employee_Leave_Early_By_Second_Shift.DATE, Hr_Employee_Leave_Early_By_Second_Shift.HOUR_COUNT, Hr_Employee_Leave_Early_By_Second_Shift.FROM_DATETIME, Hr_Employee_Leave_Early_By_Second_Shift.TO_DATETIME,"
                + " Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Leave_Early_By_Second_Shift.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Leave_Early_By_Second_Shift.JOB_TRAN_ID, '" + Tardiness_Leave_Early_Type.Leave_Early_Second_Shift + "' DIFF "
                + "FROM         Hr_Employee_Leave_Early_By_Second_Shift "
                + "UNION "
                + "SELECT     Hr_Employee_Leave_Forget_Check_Inout.EMPLOYEE_ID, Hr_Employee_Leave_Forget_Check_Inout.DATE, Hr_Employee_Leave_Forget_Check_Inout.HOUR_COUNT, Hr_Employee_Leave_Forget_Check_Inout.FROM_DATETIME, Hr_Employee_Leave_Forget_Check_Inout.TO_DATETIME,"
                + " Tardiness_Leave_Early_Type.NAME_ID TYPE, '' TYPE_NAME, Hr_Employee_Leave_Forget_Check_Inout.FROM_TIMEKEEPING_TRAN_ID, Hr_Employee_Leave_Forget_Check_Inout.JOB_TRAN_ID, '" + GARRERIA.HRMBusiness.Hr_Leave_Type.FORGET_CHECK_INOUT + "' DIFF "
                + "FROM         Hr_Employee_Leave_Forget_Check_Inout "
                + "WHERE  " + TableName + ".FROM_TIMEKEEPING_TRAN_ID = @FROM_TIMEKEEPING_TRAN_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The id is bound as a string parameter through ToString, so a null idvalue throws
            // before any query runs.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@FROM_TIMEKEEPING_TRAN_ID", DbType.String, idvalue.ToString());

            // Clearing first means the table holds only the rows for this id after the reload.
            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are reloaded after every by-id load; each one is only added if it is
            // missing.
            LoadOtherDm();
        }

        /// <summary>
        /// LoadOtherDm
        /// </summary>
        public override void LoadOtherDm()
        {
            // Holds the employee lookup query text, which differs between web and offline mode.
            string emp_id_filter = string.Empty;

            // When NoDanhmuc is set, no lookup tables are added at all.
            if (!NoDanhmuc)
            {

                // Each lookup is added only if the DataSet lacks a table of that name, so repeated
                // calls are cheap and never add duplicates.
                if (DataSet.Tables.IndexOf(DataTableName.JOB_TRAN_STATUS) < 0)
                {
                    // Copy is needed because a DataTable can belong to only one DataSet, and the
                    // status table returned by LoadStatus3 may already belong to another one.
                    DataTable tbl = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.LoadStatus3(GARRERIAMain).Copy();
                    // Renaming the copy lets the IndexOf check above find it on the next call.
                    tbl.TableName = DataTableName.JOB_TRAN_STATUS;
                    DataSet.Tables.Add(tbl);
                }
                if (DataSet.Tables.IndexOf(DataTableName.DM_TYPE) < 0)
                {
                    DataSet.Tables.Add(Tardiness_Leave_Early_Type.Dm_Type(GARRERIAMain));
                }
               
                if (DataSet.Tables.IndexOf(DataTableName.DM_EMPLOYEE) < 0)
                {
                    // Web mode reads VW_HR_EMPLOYEE_ALL and offline mode reads
                    // VW_HR_EMPLOYEE_ALL_OFFLINE. "where 1 = 1" gives a base that further AND
                    // conditions can be appended to.
                    if (GARRERIAMain.IsWeb)
                        emp_id_filter = "select ID, CODE, NAME,FULLNAME from VW_HR_EMPLOYEE_ALL where 1 = 1 ";
                    else
                        emp_id_filter = "select ID, CODE, NAME,FULLNAME from VW_HR_EMPLOYEE_ALL_OFFLINE where 1 = 1 ";

                    // The lookup is registered as DM_EMPLOYEE, keyed by ID and sorted by NAME; the
                    // returned table is not used further in this method.
                    DataTable tbles = this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet,
                                                    DataTableName.DM_EMPLOYEE,
                                                    KeyFieldName.ID,
                                                    SortFieldName.NAME,
                                                    emp_id_filter);
                }



                if (DataSet.Tables.IndexOf(DataTableName.HR_PR_ORGANIZATION) < 0)
                {
                    if (!GARRERIAMain.IsWeb)
                    {
                        
                        // Offline mode copies the organization table held by GARRERIAMain, for the
                        // same one-DataSet-per-table reason as the status copy.
                        DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                    }
                    else
                    {
                        // Web mode loads a localized organization table sorted by NAME under the
                        // HR_PR_ORGANIZATION name.
                        DataTable tbl =
                            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                                DataTableName.HR_PR_ORGANIZATION,
                                MIRORIATableCollection.HR_PR_ORGANIZATION,
                                SortFieldName.NAME);
                    }


                }
            }
        }

        /// <summary>
        /// LoadDataByStep
        /// </summary>
        public void LoadDataByStep()
        {
            // DataTable must already exist (for example after LoadData or LoadEmptyData); clearing
            // it keeps old rows from mixing with the new result.
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }
            // Starts from the shared select in BusinessUtilities and drops cancelled and rejected
            // records. The forecast-leave clause from GetListMyForecastLeaveDate is appended after
            // them and is empty unless PrKeys is exactly string.Empty.
            string sql = string.Concat(BusinessUtilities.Hr_Employee_Tardiness_Leave_Early_Select(),
                     "where 1 = 1 " +
                     " and JOB_TRAN_STATUS_ID <> '" + Job_Tran_Status.CANCEL + "' " +
                     " and JOB_TRAN_STATUS_ID <> '" + MIRORIAConstant.StatusId_Da_Reject + "' ",
                           GetListMyForecastLeaveDate());


            // The extra filters below are added only when Functions.CheckEmpty reports PrKeys as
            // empty.
            if (Functions.CheckEmpty(PrKeys, string.Empty))
            {
                // Wraps the base query as a derived table and keeps records that overlap the
                // window. For example, a record from the 3rd to the 5th passes for a window from
                // the 5th to the 10th, because TO_DATE 5 >= 5 and FROM_DATE 3 <= 10. Managers see
                // all employees except the listed TYPE codes; everyone else sees only their own
                // rows. The status filter is added whenever Job_Tran_Status_Id is not
                // string.Empty, and null also counts as not empty here.
                sql = string.Concat(

                    "Select * from (" + sql + ") AS temp " +
                    "Where 1 = 1 ",

                    " And TO_DATE >= @Fromdate ",

                    " And FROM_DATE <= @ToDate ",

                    isManager ? string.Concat(" And TYPE not in ('TC','SM','PS','NS') ")
                              : string.Concat(" And EMPLOYEE_ID = @EMPLOYEE_ID "),

                    Job_Tran_Status_Id != string.Empty ? string.Concat(" And JOB_TRAN_STATUS_ID = @JOB_TRAN_STATUS_ID ") : string.Empty
                   );

                sql = string.Format(@"{0}", sql);
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Every parameter is bound whether or not the chosen SQL text uses it, so the
            // BusinessUtilities select and the forecast clause can refer to any of them.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PrKeys", DbType.String, PrKeys);
            // The employee parameter takes the signed-in user's employee id, not the Employee_Id
            // field.
            GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.EMPLOYEE_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@_MANAGER_ID_", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            // The formula filter is worked out for the signed-in employee through
            // Job_Tran_Config_Employee_Step.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@_FORMULA_FILTER_", DbType.String, Job_Tran_Config_Employee_Step.Get_Formula_Filter_By_Employee(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId));
            // The dates go through Functions.ParseDate before binding as DbType.Date.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Fromdate", DbType.Date, Functions.ParseDate(Start_Date));
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ToDate", DbType.Date, Functions.ParseDate(End_Date));
            GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.JOB_TRAN_STATUS_ID, DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            // The DataTable reference is re-read after LoadDataSet, as in the other load methods.
            this.DataTable = DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Builds a new row on top of base.AddNew. It stamps dates and the owner, then sets the
        /// workflow status: DRAFT with the first approver's details in web mode, APPROVED offline.
        /// </summary>
        public override DataRow AddNew()
        {

            DataRow oRow = base.AddNew();

           


            // One server-time reading is used for CREATED_DATE, MODIFIED_DATE and DATE, so all
            // three agree, and client clock drift does not affect them.
            DateTime ngay_hien_tai = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            oRow[FieldName.CREATED_DATE] = ngay_hien_tai;

               // Only web mode fills in the employee and modifier from the signed-in user; offline
               // rows leave EMPLOYEE_ID to the caller.
               if(GARRERIAMain.IsWeb)
               {
                    oRow[ FieldName.EMPLOYEE_ID] = this.GARRERIAMain.UserInfo.EmployeeId;
                    oRow[FieldName.MODIFIED_BY] = this.GARRERIAMain.UserInfo.EmployeeId;
               }
                oRow[FieldName.MODIFIED_DATE] = ngay_hien_tai;

                // DATE keeps only the date part of the server time; DAY_OF_WEEK is set to 0 rather
                // than worked out from it.
                oRow[FieldName.DATE] = ngay_hien_tai.Date;
                oRow[FieldName.DAY_OF_WEEK] = 0;

            // JOB_TRAN_ID comes from the field, so the caller must set Job_Tran_Id before AddNew
            // for GetManager below to look up the right workflow.
            oRow[FieldName.JOB_TRAN_ID] = Job_Tran_Id;

            oRow[FieldName.JOB_TRAN_STATUS_ID] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
			if (GARRERIAMain.IsWeb)
            {
                // Asks the workflow configuration for the approver chain of the current employee
                // for this job transaction, with an empty string and null for the last two
                // arguments.
                DataSet job_tran_step =
                                           GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(
                                                    GARRERIAMain,
                                                    Job_Tran_Id,
                                                    this.GARRERIAMain.UserInfo.EmployeeId,
                                                    "",
                                                    null);
                oRow[FieldName.JOB_TRAN_STATUS_ID] = Job_Tran_Status.DRAFT;
            

            // The Contains check and the row count check together handle a result with no manager
            // table or an empty one; in both cases the row keeps DRAFT with no manager fields set.
            if (job_tran_step.Tables.Contains(K_FULL_MANAGER_TABLE))
            {

                
                // Only the first manager row is used; any further rows are ignored.
                if (job_tran_step.Tables[K_FULL_MANAGER_TABLE].Rows.Count > 0)
                {
                    oRow[GARRERIA.HRMBusiness.FieldName.MANAGER] = job_tran_step.Tables[K_FULL_MANAGER_TABLE].Rows[0][GARRERIA.HRMBusiness.FieldName.MANAGER];
                    // JOB_TRAN_CONFIG_STEP_ID and IS_TODO record which workflow step the new
                    // request starts at.
                    oRow[FieldName.JOB_TRAN_CONFIG_STEP_ID] = job_tran_step.Tables[K_FULL_MANAGER_TABLE].Rows[0][FieldName.JOB_TRAN_CONFIG_STEP_ID];
                    oRow[FieldName.IS_TODO] = job_tran_step.Tables[K_FULL_MANAGER_TABLE].Rows[0][FieldName.IS_TODO];
                }
            }
            }
            else
            {
                // Offline rows skip approval and overwrite the DRAFT status set above with
                // APPROVED.
                oRow[FieldName.JOB_TRAN_STATUS_ID] = Job_Tran_Status.APPROVED;
            }

            // CREATED_BY is the user id, while MODIFIED_BY in web mode is the employee id, so the
            // two columns hold different kinds of identifier.
            oRow[FieldName.CREATED_BY] = this.GARRERIAMain.UserInfo.UserID;

            return oRow;
        }

        /// <summary>
        /// SendEmailStep
        /// </summary>
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId, bool isDayone)
        {
            // The mail template object is built with an empty DataTable and the request's
            // EMPLOYEE_ID. The isDayone parameter is passed through, not the field of the same
            // name.
            var temp = new Rpt_Emai_Hr_Employee_Tardiness_Leave_Early(this.GARRERIAMain, new DataTable(), isDayone, Row[FieldName.EMPLOYEE_ID].ToString());
            // Sending, including template lookup by TemplateId, is handled by
            // Job_Tran_Config_Employee_Step.SendEmailStep.
            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowJob, Row, temp, TemplateId);
        }

        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // Works like SendEmailStep except that the template is always built with isDayone set
            // to true.
            var temp = new Rpt_Emai_Hr_Employee_Tardiness_Leave_Early(this.GARRERIAMain, new DataTable(), true, Row[FieldName.EMPLOYEE_ID].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, temp, TemplateId);
        }

        public void LoadDataFCM()
        {
            // Replacing the DataSet drops every earlier table, including lookups and
            // Step_Permission, so later code must reload them if needed.
            DataSet = new DataSet();
            // The EMPLOYEE_ID condition and its parameter are added only when PrKeys is non-empty,
            // so the SQL text and the parameters always match.
            string sql = BusinessUtilities.Hr_Employee_Tardiness_Leave_Early_Select() +
                         " Where 1 = 1 and JOB_TRAN_STATUS_ID IN ('APPR','DASEND','TODO') " +
                         (string.IsNullOrEmpty(this.PrKeys) 
                         ? "" 
                         : "And (EMPLOYEE_ID= @PrKeys)");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (!string.IsNullOrEmpty(this.PrKeys)) GARRERIAMain.DbMain.AddInParameter(cmd, "@PrKeys", DbType.String, this.PrKeys);
            if (DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Runs the base rules first, then in web mode checks the employee's own requests against
        /// two system limits, throwing a GARRERIAException with the P_TERM_OVER_TIME text when
        /// either is exceeded.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Both limits start at 0, which turns their check off.
            decimal numberDayOff = 0, totalTimeType = 0;

            try
            {
                // A missing system variable or a non-numeric value throws, and the empty catch
                // leaves the limit at 0, disabling that check.
                numberDayOff = Convert.ToDecimal(GARRERIAMain.SystemVars["HR_ORGANIZATION_SHIFT_WORK_DAY_OFF"].ToString());
            }
            catch { }

            try
            {
                totalTimeType = Convert.ToDecimal(GARRERIAMain.SystemVars["HR_JOB_LATE_EARLY_IN_WORK_DAY"].ToString());
            }
            catch { }

            if (GARRERIAMain.IsWeb)
            {
                // The checks apply only when the request's Employee_Id is the signed-in employee;
                // requests entered for someone else skip them.
                if ((string)Employee_Id == GARRERIAMain.UserInfo.EmployeeId)
                {
                    // The existing records are queried only if at least one limit is active.
                    if (totalTimeType > 0 || numberDayOff > 0)
                    {
                        #region Kiểm tra đã đi muộn đi sớm nháp chưa
                        // Only forgotten check-in/out records count toward the limits; the other
                        // tardiness tables are not queried.
                        var sqlQuery2 = " SELECT Hr_Employee_Leave_Forget_Check_Inout.* FROM Hr_Employee_Leave_Forget_Check_Inout " +
                                        " WHERE Hr_Employee_Leave_Forget_Check_Inout.EMPLOYEE_ID = @EMPLOYEE_ID " +
                                        " AND Hr_Employee_Leave_Forget_Check_Inout.DATE BETWEEN @DayFrom AND @DayTo ";

                        DbCommand cmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery2);

                        GARRERIAMain.DbMain.AddInParameter(cmd2, FieldName.EMPLOYEE_ID, DbType.String, Employee_Id);

                        // The search window is widened from Start_Date and End_Date by
                        // Functions.PeriodStart and PeriodEnd, using the configured minute limit.
                        GARRERIAMain.DbMain.AddInParameter(cmd2, "DayFrom", DbType.Date,
                            Functions.PeriodStart(GARRERIAMain, Start_Date, _LimitLeaveMinutes));
                        GARRERIAMain.DbMain.AddInParameter(cmd2, "DayTo", DbType.Date,
                            Functions.PeriodEnd(GARRERIAMain, End_Date, _LimitLeaveMinutes));
                        DataTable dt2 = GARRERIAMain.DbMain.LoadDataTable(cmd2, DataTableName.HR_EMPLOYEE_TARDINESS_LEAVE_EARLY);
                        #endregion

                        // The loop goes over every row of the loaded table, not only the row being
                        // edited.
                        var items = DataTable.Rows.GetEnumerator();

                        while (items.MoveNext())
                        {
                            var currRow = ((DataRow)items.Current);
                            // Rows in the Added state are skipped, so only rows that already came
                            // from the database are checked.
                            if (currRow.RowState != DataRowState.Added)
                            {
                                #region Check số ngày nghỉ
                                // Day-count limit: once the employee already has numberDayOff or
                                // more records in the window, a row may only use a date that
                                // already has one. With a limit of 3 and records on the 2nd, 5th
                                // and 9th, a row dated the 5th passes and a row dated the 12th
                                // throws.
                                if (dt2.Rows.Count >= numberDayOff)
                                {
                                    // The date is matched through a DataTable.Select filter built
                                    // from the row's DATE value turned to text.
                                    if (dt2.Select($@"{FieldName.DATE}='{currRow[FieldName.DATE]}'").Count() == 0)
                                    {
                                        // This guard is needed because with numberDayOff at 0 the
                                        // count test above is always true.
                                        if (numberDayOff > 0)
                                            throw new
                                                GARRERIAException(
                                                GARRERIAMain.ResourceManager.GetLocalizedText(
                                                            "P_TERM_OVER_TIME",
                                                                "P_TERM_OVER_TIME_TEXT"));
                                    }
                                }

                                if (totalTimeType > 0)
                                {
                                    // Adds up GROUP_TRANS over existing records whose DATE text
                                    // equals the row's; Convert.ToDecimal throws on a DBNull
                                    // value.
                                    decimal totalOfDay = dt2.AsEnumerable().Where(row => row[FieldName.DATE].ToString() == currRow[FieldName.DATE].ToString())
                                                .Sum(row => Convert.ToDecimal(row[FieldName.GROUP_TRANS]));
                                    // Throws when the day's total would go over the limit. With a
                                    // limit of 2 and an existing total of 1, a row with 2 throws
                                    // (2 < 3) and a row with 1 passes (2 < 2 is false).
                                    if (totalTimeType < totalOfDay + Convert.ToDecimal(currRow[FieldName.GROUP_TRANS]))
                                    {
                                        throw new
                                                   GARRERIAException(
                                                   GARRERIAMain.ResourceManager.GetLocalizedText(
                                                               "P_TERM_OVER_TIME",
                                                                   "P_TERM_OVER_TIME_TEXT"));
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Returns the signed-in employee's records for this job transaction whose status is
        /// CANCEL, WITHDRAW or DRAFT, or null, dated inside Start_Date to End_Date and ordered by
        /// DATE. The table is returned directly and is not stored in DataSet.
        /// </summary>
        public DataTable CountAllData()
        {
            var sqlQuery = @"SELECT * FROM dbo.Hr_Employee_Tardiness_Leave_Early
                    WHERE (JOB_TRAN_STATUS_ID IS NULL OR JOB_TRAN_STATUS_ID IN ('{0}','{1}','{2}')) AND
                    (Hr_Employee_Tardiness_Leave_Early.DATE BETWEEN @From_Date AND @To_Date) AND
                    (Hr_Employee_Tardiness_Leave_Early.EMPLOYEE_ID = @Employee_Id) AND
                    (Hr_Employee_Tardiness_Leave_Early.JOB_TRAN_ID = @Option_Extend)
                    ORDER BY DATE";

            // The status codes are formatted into the text as quoted literals, while employee,
            // dates and job transaction stay bound parameters.
            sqlQuery = String.Format(sqlQuery,
                 Job_Tran_Status.CANCEL
                , Job_Tran_Status.WITHDRAW
                , Job_Tran_Status.DRAFT);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
            // The employee filter uses the signed-in user's id, not the Employee_Id field.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);

            GARRERIAMain.DbMain.AddInParameter(cmd, "From_Date", DbType.Date, Functions.ParseDate(Start_Date));
            GARRERIAMain.DbMain.AddInParameter(cmd, "To_Date", DbType.Date, Functions.ParseDate(End_Date));
            // @Option_Extend carries Job_Tran_Id and is matched against JOB_TRAN_ID.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Option_Extend", DbType.String, Job_Tran_Id);

            return GARRERIAMain.DbMain.LoadDataTable(cmd, DataTableName.HR_EMPLOYEE_TARDINESS_LEAVE_EARLY);
        }

        /// <summary>
        /// Moves a row on to its next workflow status and copies the approver data returned by
        /// GetManager into it. The optional arguments override the row's job transaction, employee
        /// and status before the lookup.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            // The step is cleared first, so it stays empty if no manager row is found below.
            row[FieldName.JOB_TRAN_CONFIG_STEP_ID] = string.Empty;
            if (!string.IsNullOrEmpty(job_tran_id)) row[FieldName.JOB_TRAN_ID] = job_tran_id;
            if (!string.IsNullOrEmpty(employee_id)) row[FieldName.EMPLOYEE_ID] = employee_id;
            // APPROVED stays APPROVED and DRAFT becomes CHECK; any other status is left unchanged.
            if (row[FieldName.JOB_TRAN_STATUS_ID].ToString() == Job_Tran_Status.APPROVED)
            {
                row[FieldName.JOB_TRAN_STATUS_ID] = Job_Tran_Status.APPROVED;
            }
            else if (row[FieldName.JOB_TRAN_STATUS_ID].ToString() == Job_Tran_Status.DRAFT)
            {
                row[FieldName.JOB_TRAN_STATUS_ID] = Job_Tran_Status.CHECK;
            }
            // An explicit status_id wins over the transition above.
            if (!string.IsNullOrEmpty(status_id)) row[FieldName.JOB_TRAN_STATUS_ID] = status_id;
            DataSet job_tran_step = new DataSet();
            // Unlike the call in AddNew, the row itself is passed to GetManager, along with the
            // job transaction and employee already written into it.
            job_tran_step = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(
                                                  GARRERIAMain,
                                                  row[FieldName.JOB_TRAN_ID].ToString(),
                                                  row[FieldName.EMPLOYEE_ID].ToString(),
                                                  ""
                                                  , null
                                                  , row);

            // The K_FULL_MANAGER_TABLE table is indexed directly here, so GetManager must return
            // it; a missing table throws instead of being skipped.
            if (job_tran_step.Tables[K_FULL_MANAGER_TABLE].Rows.Count > 0)
            {
                // Only the first manager row is used. The row's table must have every column
                // copied below, such as MANAGER_NAME and USER_MANAGER, or the assignment throws.
                DataRow managerRow = job_tran_step.Tables[K_FULL_MANAGER_TABLE].Rows[0];
                // EMPLOYEE_ID and the organization columns are overwritten with the values from
                // the manager result row.
                row[GARRERIA.HRMBusiness.FieldName.EMPLOYEE_ID] = managerRow[GARRERIA.HRMBusiness.FieldName.EMPLOYEE_ID];
                row[GARRERIA.HRMBusiness.FieldName.PR_ORGANIZATION_CODE] = managerRow[GARRERIA.HRMBusiness.FieldName.PR_ORGANIZATION_CODE];
                row[GARRERIA.HRMBusiness.FieldName.PR_ORGANIZATION_ID] = managerRow[GARRERIA.HRMBusiness.FieldName.PR_ORGANIZATION_ID];
                row[GARRERIA.HRMBusiness.FieldName.PR_ORGANIZATION_NAME] = managerRow[GARRERIA.HRMBusiness.FieldName.PR_ORGANIZATION_NAME];
                row[GARRERIA.HRMBusiness.FieldName.MANAGER] = managerRow[GARRERIA.HRMBusiness.FieldName.MANAGER];
                row[GARRERIA.HRMBusiness.FieldName.MANAGER_NAME] = managerRow[GARRERIA.HRMBusiness.FieldName.MANAGER_NAME];
                row[FieldName.JOB_TRAN_CONFIG_STEP_ID] = managerRow[FieldName.JOB_TRAN_CONFIG_STEP_ID];
                row[GARRERIA.HRMBusiness.FieldName.USER_MANAGER] = managerRow[GARRERIA.HRMBusiness.FieldName.USER_MANAGER];
                // IS_TODO and JOB_TRAN_CONFIG_STEP_ID together mark the step the request now waits
                // at.
                row[FieldName.IS_TODO] = managerRow[FieldName.IS_TODO];
            }
        }

        /// <summary>
        /// Builds the forecast-leave clause that LoadDataByStep appends after its status
        /// conditions.
        /// </summary>
        private string GetListMyForecastLeaveDate()
        {
            // The test is for exactly string.Empty; a null PrKeys fails it and gets no clause.
            if (PrKeys == string.Empty)
            {
                // The clause text comes from BusinessUtilities for the current date window.
                return BusinessUtilities.GetForecastLeaveEmployeeExists(PrKeys, Start_Date, End_Date);
			}
            // Returning an empty string leaves the query unchanged.
            return string.Empty;
        }
	}
}
