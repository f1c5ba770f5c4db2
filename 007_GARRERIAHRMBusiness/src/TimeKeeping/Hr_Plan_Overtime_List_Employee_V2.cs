/*
 * Loads per-employee overtime planning rows into a DataSet table named
 * Hr_Plan_Overtime_List_Employee_V2 and computes overtime minutes on single rows. Each constructor
 * takes the organization filter and registers field metadata through LoadFields. LoadEmptyData
 * brings in only the table layout plus lookup tables through LoadOtherDm. Load_Employee_By_Day
 * fills the table from the database for one date, while Load_Employee_By_Employee either queries
 * one employee or builds one row per day of a date range in memory. Calculate_Overtime and
 * Calculate_Overtime_RQ then turn a row's start and finish times into minutes, and the RQ variant
 * can copy its out times over the plain fields. The loaders clear the shared DataTable before
 * refilling it, except when Load_Employee_By_Employee finds no matching employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Data.SqlClient;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

using GARRERIA.Base.Systems;

using System.Data.OleDb;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Business object bound to the table name Hr_Plan_Overtime_List_Employee_V2, which the base
    /// class exposes as TableName and which the queries and field lookups below use.
    /// </summary>
    public class Hr_Plan_Overtime_List_Employee_V2 : ObjectBase
    {
        #region [ Private Variable ]
        private DateTime _Day_Create;
        private DateTime _Day_Start;
        private DateTime _Day_End;
        private bool _Is_import = false;
        private string _OrganizationID = string.Empty;
        #endregion
        #region [ Constructor Methods ]
        /// <summary>
        /// Organization filter captured by each constructor before the field list is registered.
        /// </summary>
        public string mOrganizationFilter = string.Empty;

        public string error = string.Empty;
        /// <summary>
        /// Constructor for a planning date: it stores daystart as Day_Create and registers fields
        /// but loads no rows itself, so DataTable is filled only by LoadEmptyData or one of the
        /// Load_Employee methods.
        /// </summary>
        public Hr_Plan_Overtime_List_Employee_V2(GARRERIAMain garreriaMain, DateTime daystart)
            : base(garreriaMain, "Hr_Plan_Overtime_List_Employee_V2")
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            Day_Create = daystart;
            LoadFields();
        }
        /// <summary>
        /// When isempty is true LoadData is skipped; in both cases the field list is registered
        /// after any load.
        /// </summary>
        public Hr_Plan_Overtime_List_Employee_V2(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Plan_Overtime_List_Employee_V2")
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Sets up the organization filter and the field list, the same setup as the date
        /// constructor but without storing a date.
        /// </summary>
        public Hr_Plan_Overtime_List_Employee_V2(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Hr_Plan_Overtime_List_Employee_V2")
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            LoadFields();
        }
        #endregion
        #region [ Public Properties ]
        public bool Is_import
        {
            get { return _Is_import; }
            set { _Is_import = value; }
        }
        /// <summary>
        /// Set by the date constructor from daystart; the load and calculation methods below take
        /// their dates as arguments instead.
        /// </summary>
        public DateTime Day_Create
        {
            get { return _Day_Create; }
            set { _Day_Create = value; }
        }
        public DateTime Day_Start
        {
            get { return _Day_Start; }
            set { _Day_Start = value; }
        }
        public DateTime Day_End
        {
            get { return _Day_End; }
            set { _Day_End = value; }
        }

        public string OrganizationID
        {
            get { return _OrganizationID; }
            set { _OrganizationID = value; }
        }
        #endregion
        #region [ Public Methods ]
        /// <summary>
        /// Rebuilds FieldCollection from scratch, so calling it again does not duplicate entries.
        /// Each entry is looked up through FieldManager by table name, column name and DbType.
        /// Three names are formed by appending "_copy" or "_value" to a base column name, which
        /// gives for example Fld_Time_Comeback_Late_copy and Fld_Time_Comeback_Late_value next to
        /// the decimal Fld_Time_Comeback_Late.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Atten_Code" + "_copy", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Time_Comeback_Late" + "_copy", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Time_Comeback_Late" + "_value", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Time_Comeback_Late", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Employee_ID", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Employee_Code", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Employee_Name", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Organization_ID", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Organization_Code", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Organization_Name", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Workday_ID", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Workday_Code", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Workday_Name", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Start_Time", DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Start_Time_Out", DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Finish_Time", DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Finish_Time_Out", DbType.DateTime, true));
            // Decimal minute columns; the two calculation methods below store rounded minute
            // totals in the overtime columns of a row.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Overtime_By_Minute", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Overtime_By_Minute_In", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Overtime_By_Minute_Out", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Overtime_By_Minute_RQ", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Cacbon_Dioxide", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Temperature", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Enthaply", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Humidity", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Dry_Bulb_Temperature", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Relative_Humidity", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Dew_Point", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Kenh_C", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Kenh_D", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Kenh_E", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Kenh_F", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Kenh_G", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Kenh_H", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Kenh_L", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Kenh_M", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Kenh_I", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Updator_Created", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Creator_Created", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Date_Created", DbType.DateTime, true));
        }
        public override void LoadEmptyData()
        {
            // The condition 1=2 is never true, so the query returns no rows and LoadDataSet brings
            // in only the column layout, which gives an empty table with the right schema.
            string query = @"SELECT * FROM Hr_Plan_Overtime_List_Employee_V2 WHERE  1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are attached after the schema so that the empty table and its
            // reference data share one DataSet.
            LoadOtherDm();
        }

        public override void UpdateData()
        {

        }
        public override void LoadData()
        {
        }

        public override void SetRole()
        {
            
        }
        /// <summary>
        /// Attaches each lookup table only when the DataSet has no table of that name. Adding a
        /// second table with an existing name throws DuplicateNameException, and repeated calls
        /// would otherwise reload the data.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(GARRERIAMain.TableOrganization.TableName) < 0)
            {
                // DataTable.Copy is needed because a DataTable can belong to only one DataSet, and
                // adding the shared instance would throw if it already sits in another set. The
                // check is keyed on TableOrganization.TableName, so the copy is skipped whenever a
                // table of that name exists.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(GARRERIAMain.TableEmployee.TableName) < 0)
            {
                DataTable tempEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableEmployee.TableName, GARRERIAMain.TableEmployee.FIELD_CODE, GARRERIAMain.TableEmployee.FIELD_NAME);
            }
            if (DataSet.Tables.IndexOf(GARRERIAMain.TableWorkday.TableName) < 0)
            {
                DataTable tempWorkday = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableWorkday.TableName, GARRERIAMain.TableWorkday.FIELD_CODE, GARRERIAMain.TableWorkday.FIELD_NAME);
            }
            if (DataSet.Tables.IndexOf(GARRERIAMain.TableWorkdayShift.TableName) < 0)
            {
                // Workday shifts go through LoadTableByFilter with the shift table's name field,
                // unlike the localized loads around them.
                DataTable tempWorkdayShift = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIAMain.TableWorkdayShift.TableName, GARRERIAMain.TableShift.FIELD_NAME);
            }
            if (DataSet.Tables.IndexOf(GARRERIAMain.TableOvertimeReason.TableName) < 0)
            {
                // Overtime reasons receive the current organization filter plus
                // ORGANIZATION_FILTER_EXTEND as the third argument, where the other lookups pass a
                // name field.
                DataTable tempOvertimeReason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableOvertimeReason.TableName, GARRERIAMain.TableOvertimeReason.FIELD_CODE, this.GetOrganizationFilter() + GARRERIAConstant.ORGANIZATION_FILTER_EXTEND);
            }
            if (DataSet.Tables.IndexOf(GARRERIAMain.TableShift.TableName) < 0)
            {
                DataTable tempShift = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableShift.TableName, GARRERIAMain.TableShift.FIELD_CODE, GARRERIAMain.TableShift.FIELD_NAME);
            }

        }

        /// <summary>
        /// Unlike LoadOtherDm, reloads all six lookup tables through LoadLocalizedTable without
        /// checking what the DataSet already holds; the employee template and category tables are
        /// loaded only here.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable DataOrganization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableOrganization.TableName, GARRERIAMain.TableOrganization.FIELD_ORGANIZATION_TYPE_ID, GARRERIAMain.TableCategory.FIELD_NAME);
            DataTable DataEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableEmployee.TableName, GARRERIAMain.TableEmployee.FIELD_CODE, GARRERIAMain.TableEmployee.FIELD_NAME);
            DataTable DataTableEmployeeTemplate = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableEmployeeTemplate.TableName, GARRERIAMain.TableEmployeeTemplate.FIELD_CODE, GARRERIAMain.TableEmployeeTemplate.FIELD_NAME);
            DataTable DataCategory = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableCategory.TableName, GARRERIAMain.TableCategory.FIELD_CODE, GARRERIAMain.TableCategory.FIELD_NAME);
            DataTable DataWorkday = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableWorkday.TableName, GARRERIAMain.TableWorkday.FIELD_CODE, GARRERIAMain.TableWorkday.FIELD_NAME);
            DataTable DataShift = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TableShift.TableName, GARRERIAMain.TableShift.FIELD_CODE, GARRERIAMain.TableShift.FIELD_NAME);
        }

        /// <summary>
        /// Replaces DataTable's rows with overtime rows for one date. is_out_late chooses between a
        /// stored out-late query and a query assembled from role-based fragments. In the second
        /// branch the date reaches the database both as the Fld_Day_Overtime parameter of type Date
        /// and as text inside the query.
        /// </summary>
        public void Load_Employee_By_Day(bool is_out_late, DateTime day_overtime)
        {
            // Text form of the date with a four-digit year, a two-digit month and a two-digit day
            // joined by dashes; only the non-out-late branch places it into the query text.
            string day_over = day_overtime.ToString("yyyy-MM-dd");
            if (is_out_late)
            {
                // The stored SQLString text is followed directly, with no separator added, by the
                // version condition for HR_OFFICE_WORKING_TIME.
                string query = SQLString.Hr_Plan_Overtime_List_Employee_V2_Load_By_Day_Out_Late + GARRERIAMain.BuildConditionVersion(GARRERIAConstant.HR_OFFICE_WORKING_TIME);


                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                // Clearing first keeps rows from a previous call out of the result; the null check
                // covers a table that was never loaded.
                if (DataTable != null)
                    DataTable.Clear();

                GARRERIAMain.DbMain.AddInParameter(cmd, "Fld_Day_Overtime", DbType.Date, day_overtime);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                // DataTable is re-read from the DataSet after the load, so it refers to the table
                // that LoadDataSet filled under TableName.
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // EmployeeInRoles supplies the query as an array of fragments. Selected slots are
                // overwritten with the Fld_Day_Overtime field name, the date text or the user
                // list, and slots 0 through 78 are then concatenated in order, so the array must
                // hold at least 79 entries or an IndexOutOfRangeException is thrown.
                string[] mEmpCodes = EmployeeInRoles();
                mEmpCodes[6] = "Fld_Day_Overtime";
                mEmpCodes[10] = day_over;
                mEmpCodes[14] = "Fld_Day_Overtime";
                mEmpCodes[18] = day_over;
                mEmpCodes[22] = "Fld_Day_Overtime";
                mEmpCodes[26] = day_over;
                mEmpCodes[30] = "Fld_Day_Overtime";
                mEmpCodes[34] = day_over;
                mEmpCodes[38] = "Fld_Day_Overtime";
                mEmpCodes[42] = day_over;
                mEmpCodes[46] = "Fld_Day_Overtime";
                // String.Join puts "','" only between items, so users a and b give a','b with no
                // quote at either end, and any quote around the whole list must come from the
                // fragments on either side; an empty user list gives an empty string.
                mEmpCodes[55] = String.Join("','", UserInRoles());
                mEmpCodes[59] = "Fld_Day_Overtime";
                mEmpCodes[66] = String.Join("','", UserInRoles());
                mEmpCodes[70] = "Fld_Day_Overtime";
                mEmpCodes[74] = "Fld_Day_Overtime";

                // The joined fragments go in as argument {0} rather than as the format itself, so
                // braces inside them are not read as placeholders. The three version conditions
                // follow, each separated by one space.
                string query = string.Format(@"{0} {1} {2} {3}"
                                    , mEmpCodes[0] + mEmpCodes[1] + mEmpCodes[2] + mEmpCodes[3] + mEmpCodes[4] + mEmpCodes[5] + mEmpCodes[6] + mEmpCodes[7] + mEmpCodes[8] + mEmpCodes[9] + mEmpCodes[10] + mEmpCodes[11] + mEmpCodes[12] + mEmpCodes[13] + mEmpCodes[14] + mEmpCodes[15] + mEmpCodes[16] + mEmpCodes[17] + mEmpCodes[18] + mEmpCodes[19] + mEmpCodes[20] + mEmpCodes[21] + mEmpCodes[22] + mEmpCodes[23] + mEmpCodes[24] + mEmpCodes[25] + mEmpCodes[26] + mEmpCodes[27] + mEmpCodes[28] + mEmpCodes[29] + mEmpCodes[30] + mEmpCodes[31] + mEmpCodes[32] + mEmpCodes[33] + mEmpCodes[34] + mEmpCodes[35] + mEmpCodes[36] + mEmpCodes[37] + mEmpCodes[38] + mEmpCodes[39] + mEmpCodes[40] + mEmpCodes[41] + mEmpCodes[42] + mEmpCodes[43] + mEmpCodes[44] + mEmpCodes[45] + mEmpCodes[46] + mEmpCodes[47] + mEmpCodes[48] + mEmpCodes[49] + mEmpCodes[50] + mEmpCodes[51] + mEmpCodes[52] + mEmpCodes[53] + mEmpCodes[54] + mEmpCodes[55] + mEmpCodes[56] + mEmpCodes[57] + mEmpCodes[58] + mEmpCodes[59] + mEmpCodes[60] + mEmpCodes[61] + mEmpCodes[62] + mEmpCodes[63] + mEmpCodes[64] + mEmpCodes[65] + mEmpCodes[66] + mEmpCodes[67] + mEmpCodes[68] + mEmpCodes[69] + mEmpCodes[70] + mEmpCodes[71] + mEmpCodes[72] + mEmpCodes[73] + mEmpCodes[74] + mEmpCodes[75] + mEmpCodes[76] + mEmpCodes[77] + mEmpCodes[78]
                                    , GARRERIAMain.BuildConditionVersion(GARRERIAConstant.WORKING_SHIFT_REGISTRATION, "Hr_Employee_Master_Workshift")
                                    , GARRERIAMain.BuildConditionVersion(GARRERIAConstant.HR_OVERTIME_LIST)
                                    , GARRERIAMain.BuildConditionVersion(GARRERIAConstant.HR_WORKING_TIME_CHANGE));
                // This applies only in multi-organization mode when the user's OrganizationID
                // equals the HR_OVERTIME_LIST constant. The organization filter is rewritten to
                // use DICTINCT_FIELD_ID, and string.Replace then substitutes it for every
                // occurrence of the employee organization-ID field text in the query.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    if (GARRERIAMain.UserInfo.OrganizationID.Equals(GARRERIAConstant.HR_OVERTIME_LIST))
                    {
                        string condition = GetOrganizationFilter();
                        condition = condition.Replace(GARRERIAMain.TableOrganization.FIELD_ID, GARRERIAMain.TableOrganization.DICTINCT_FIELD_ID);
                        query = query.Replace(GARRERIAMain.TableEmployee.FIELD_ORGANIZATION_ID, condition);
                    }
                }
                if (DataTable != null)
                    DataTable.Clear();

                // Binding and loading match the out-late branch, so both branches leave DataTable
                // pointing at the DataSet table named TableName.
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Fld_Day_Overtime", DbType.Date, day_overtime);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }

        /// <summary>
        /// Fills DataTable for one employee. With is_out_late it runs a single query keyed by
        /// employee_id. Otherwise it reads the employee's code and name, then builds one row per
        /// calendar day from start_date to end_date in memory and writes nothing to the database.
        /// </summary>
        public void Load_Employee_By_Employee(bool is_out_late, string employee_id, DateTime start_date, DateTime end_date)
        {

            if (is_out_late)
            {
                // The columns after the workday times hold constant values, zeros and empty texts,
                // instead of stored data. string.Format receives no arguments and the text has no
                // braces, so the text passes through unchanged.
                string query = string.Format(@"SELECT  Hr_Employee.Fld_Code AS Fld_Employee_Code
                                        , CONVERT(DATETIME, '1900-01-01 00:00:00.000', 102) AS Fld_Atten_Code
                                        , Hr_Employee.Fld_Name AS Fld_Employee_Name
                                        , Hr_Employee.Fld_Organization_ID
                                        , T1.Fld_Organization_Code
                                        , T1.Fld_Organization_Name
                                        , Hr_Category_Workday.Fld_Code AS Fld_Workday_Code
                                        , Hr_Category_Workday.Fld_Name AS Fld_Workday_Name
                                        , Hr_Category_Workday.Fld_Start_Working_Time
                                        , Hr_Category_Workday.Fld_Finish_Working_Time
                                        , Hr_Category_Workday.Fld_Start_Working_Time
                                        , 0 AS Fld_Overtime_By_Minute
                                        , CONVERT(INT, 0) AS Fld_Overtime_By_Minute_RQ
                                        , '' AS Fld_Cacbon_Dioxide
                                        , '' AS Fld_Temperature
                                        , '' AS Fld_Enthaply
                                        , '' AS Fld_Humidity
                                    FROM Hr_Employee
                                    INNER JOIN Hr_Category_Workday ON Hr_Employee.Fld_Workday_Code = Hr_Category_Workday.Fld_Code
                                    INNER JOIN 
                                    (
	                                    SELECT Fld_ID
			                                    , Fld_Code AS Fld_Organization_Code
			                                    , Fld_Name AS Fld_Organization_Name
	                                    FROM Hr_Organization
                                    )T1 
                                     ON Hr_Employee.Fld_Organization_ID = T1.Fld_ID 
                                     WHERE Hr_Employee.Fld_ID = @Fld_Employee_ID");

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                if (DataTable != null)
                    DataTable.Clear();
                // Bound as a string to @Fld_Employee_ID. With an unknown ID the inner joins return
                // no rows, and the table ends up empty after the clear.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Fld_Employee_ID", DbType.String, employee_id);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {

                // Selects code and name ({0}, {1}) from the employee table ({2}), filtered on its
                // ID field ({3}). It adds two blank columns named after the attendance-code and
                // comeback-late fields, each built by QueryBuilderBlankField with "," as
                // separator, so emp_info carries every column the row loop copies.
                string query = string.Format(@"SELECT {0}, {1}" + QueryBuilderBlankField(Hr_Plan_Overtime_List_Employee_V2Info.sFLD_ATTEN_CODE, ",")
                                                                                + QueryBuilderBlankField(Hr_Plan_Overtime_List_Employee_V2Info.sFLD_TIME_COMEBACK_LATE, ",") + @"
                                        FROM {2}
                                        WHERE {3} = @Fld_ID"
                                                                             , TableEmployee.FIELD_CODE
                                                                             , TableEmployee.FIELD_NAME
                                                                             , TableEmployee.TableName
                                                                             , TableEmployee.FIELD_ID
                                                                  );

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                // The parameter name comes from TableEmployee.FIELD_ID and has to match the
                // @Fld_ID placeholder in the WHERE clause for the value to be bound.
                GARRERIAMain.DbMain.AddInParameter(cmd, TableEmployee.FIELD_ID, DbType.String, employee_id);
                DataTable emp_info = GARRERIAMain.DbMain.LoadDataTable(cmd, TableEmployee.TableName);

                // When no employee matches, DataTable is neither cleared nor refilled and keeps
                // whatever rows it held before.
                if (emp_info.Rows.Count > 0)
                {
                    if (DataTable != null)
                        DataTable.Clear();

                    // dif.Days counts whole days and the loop includes both ends: a start on day 1
                    // and an end on day 3 at the same time give Days 2 and rows for i = 0, 1 and
                    // 2. A start on day 1 at 10:00 and an end on day 3 at 09:00 give 47 hours,
                    // Days 1 and two rows. An end_date before start_date makes Days negative, and
                    // no rows are added.
                    TimeSpan dif = end_date - start_date;
                    for (int i = 0; i <= dif.Days; i += 1)
                    {
                        try
                        {
                            DataRow row = DataTable.NewRow();
                            // Every column first gets a non-null default so that the row can be
                            // added even where columns disallow nulls: strings get an empty
                            // string, DateTime gets today's date, and other types get 0. Guid
                            // columns are skipped and keep what NewRow gave them.
                            foreach (DataColumn col in DataTable.Columns)
                            {
                                if (col.DataType.Name == "String")
                                    row[col.ColumnName] = string.Empty;
                                else if (col.DataType.Name == "DateTime")
                                    row[col.ColumnName] = DateTime.Today.Date;
                                else if (col.DataType.Name != "Guid")
                                    row[col.ColumnName] = 0;
                            }
                            row[TableEmployee.FIELD_ID] = employee_id;

                            row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_ATTEN_CODE] = emp_info.Rows[0][Hr_Plan_Overtime_List_Employee_V2Info.sFLD_ATTEN_CODE];

                            row[TableEmployee.FIELD_CODE] = emp_info.Rows[0][TableEmployee.FIELD_CODE];
                            row[TableEmployee.FIELD_NAME] = emp_info.Rows[0][TableEmployee.FIELD_NAME];
                            row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_TIME_COMEBACK_LATE] = emp_info.Rows[0][Hr_Plan_Overtime_List_Employee_V2Info.sFLD_TIME_COMEBACK_LATE];
                            // All four start and finish time columns get the same value,
                            // start_date moved forward i days with its time of day kept;
                            // Date_Created takes the current clock time.
                            row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME] = start_date.AddDays(i);
                            row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME] = start_date.AddDays(i);
                            row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME] = start_date.AddDays(i);
                            row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME_OUT] = start_date.AddDays(i);
                            row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME_OUT] = start_date.AddDays(i);
                            row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_DATE_CREATED] = DateTime.Now;
                            DataTable.Rows.Add(row);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }
            }
        }


        #region [Tinh gio tang ca bình thường]
        /// <summary>
        /// Tinh tong so gio tang ca
        /// </summary>
        public void Calculate_Overtime(DataRow row)
        {
            // Overtime minutes run from start time to finish time. When finish is not after start,
            // the finish is moved one day ahead, as for an overnight shift: 22:00 to 02:00 on the
            // same date gives 4 hours, 240 minutes. Only span.Hours and span.Minutes are summed,
            // so seconds and whole days are not counted. Equal start and finish give a 24-hour
            // span with Hours 0 and Minutes 0, and therefore 0.
            TimeSpan span;
            if (DateTime.Compare(Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME]), Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME])) < 0)
            {
                span = Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME]) - Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME]);
                row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_OVERTIME_BY_MINUTE] = Functions.Round(Convert.ToDecimal(span.Hours * 60 + span.Minutes), 5);
            }
            else
            {
                span = Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME]).AddDays(1) - Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME]);
                row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_OVERTIME_BY_MINUTE] = Functions.Round(Convert.ToDecimal(span.Hours * 60 + span.Minutes), 5);
            }
        }
        #endregion

        #region [Tinh gio tang ca yêu cau]
        /// <summary>
        /// Performs the same minute calculation on the out-time pair and stores the result in the
        /// RQ column, so out times of 17:00 and 19:30 give 150. Afterwards, when the comeback-late
        /// value converts to 0, the out times and the RQ minutes are copied over the plain start,
        /// finish and minute columns.
        /// </summary>
        public void Calculate_Overtime_RQ(DataRow row)
        {
            if (DateTime.Compare(Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME_OUT]), Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME_OUT])) < 0)
            {
                TimeSpan span = Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME_OUT]) - Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME_OUT]);
                row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_OVERTIME_BY_MINUTE_RQ] = Functions.Round(Convert.ToDecimal(span.Hours * 60 + span.Minutes), 5);
            }
            else
            {
                TimeSpan span;
                DateTime new_day = Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME_OUT]);
                span = new_day.AddDays(1) - Convert.ToDateTime(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME_OUT]);
                row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_OVERTIME_BY_MINUTE_RQ] = Functions.Round(Convert.ToDecimal(span.Hours * 60 + span.Minutes), 5);
            }
            // Convert.ToInt16 rounds a decimal to the nearest integer, so 0.4 also counts as zero
            // here. A DBNull value throws InvalidCastException, so the column must hold a number.
            if (Convert.ToInt16(row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_TIME_COMEBACK_LATE]) == 0)
            {
                // The values are copied straight from the out columns, so afterwards the plain
                // columns hold the same times and minute count as the out columns.
                row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME] = row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_FINISH_TIME_OUT];
                row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME] = row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_START_TIME_OUT];
                row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_OVERTIME_BY_MINUTE] = row[Hr_Plan_Overtime_List_Employee_V2Info.sFLD_OVERTIME_BY_MINUTE_RQ];
            }
            // EndEdit commits any pending edit on the row and runs whether or not the copy took
            // place.
            row.EndEdit();
        }
        #endregion


        #endregion

    }
}
