/*
 * Loads, edits and validates rows of the Hr_Employee_Absence_Without_Leave table on top of
 * ObjectBase, taking its SQL text from resource strings. Constructors may load data and always
 * register the column list. LoadData reloads rows for the Start_day to End_day range, while
 * LoadEmptyData loads without date parameters and adds an organization table and the
 * vHr_Employee_Info view to the same DataSet. Before saving, CheckBusinessRules requires an
 * employee number on each added or modified row and fills derived columns that are still blank
 * through the static Calculate methods, which can also be called on any DataRow holding these
 * columns. Each Calculate method catches its own exceptions, so a failed computation is skipped
 * silently rather than stopping validation.
 */
using GARRERIA.Global.Security;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Resources;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness;
using MIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunction;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Absence_Without_Leave : ObjectBase
    {
        /// <summary>
        /// LoadData binds this and End_day to its two date parameters. Both start as today's date,
        /// so a LoadData call made before they are set passes today's date for both.
        /// </summary>
        public DateTime Start_day = DateTime.Today;
        public DateTime End_day = DateTime.Today;
        /// <summary>
        /// Data is loaded only when isempty is false. With isempty true no query runs and only the
        /// field list is built, so the caller must load data before relying on DataTable.
        /// </summary>
        public Hr_Employee_Absence_Without_Leave(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, @"Hr_Employee_Absence_Without_Leave")
        {
            if (!isempty)
            {
                LoadEmptyData();
            }
            LoadFields();
        }

        /// <summary>
        /// Always queries the database right away through LoadEmptyData, even when the supplied
        /// DataSet already holds rows, and only then registers the fields.
        /// </summary>
        public Hr_Employee_Absence_Without_Leave(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, @"Hr_Employee_Absence_Without_Leave")
        {
            LoadEmptyData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so calling this twice does not
            // duplicate entries. Each entry is looked up from FieldManager by table name, column
            // name and DbType.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Autonumber", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Employee_no", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Start_day", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"End_day", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Reason", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Annual", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Seniority", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Active", DbType.Int16));
            // Date_1 to Date_67 are text columns. Of these, CalculateDaysLeave writes
            // pipe-separated day lists into Date_1 and Date_2 only.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_1", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_2", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_3", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_4", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_5", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_6", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_7", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_8", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_9", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_10", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_11", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_12", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_13", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_14", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_15", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_16", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_17", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_18", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_19", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_20", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_21", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_22", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_23", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_24", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_25", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_26", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_27", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_28", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_29", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_30", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_31", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_32", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_33", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_34", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_35", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_36", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_37", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_38", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_39", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_40", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_41", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_42", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_43", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_44", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_45", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_46", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_47", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_48", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_49", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_50", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_51", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_52", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_53", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_54", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_55", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_56", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_57", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_58", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_59", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_60", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_61", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_62", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_63", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_64", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_65", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_66", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_67", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Totals", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"TryOFF", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Letter_No", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Letter_Date", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Holidays_Number", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Status_Holidays_Number", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Letter_No_Un_Paid_Leave", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Letter_date_Un_Paid_Leave", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Holidays_Number_Up", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Status_Holidays_Number_Up", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Letter_No_Unpaid_Leave_Up", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Letter_Date_Up", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Letter_On_Time", DbType.Binary));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Notification_No", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Notification_Day", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Inc_Overtime", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Dec_Absence", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_Work_Off", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Status_Off_Day", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Employee_leave", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Employee_arise", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Date_off_in_Week", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Status_Off_Day_Week", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"AM_PM", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Total_OT", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Monday_Total_OT", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Tuesday_Total_OT", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Wednesday_Total_OT", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Thursday_Total_OT", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Friday_Total_OT", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Saturday_Total_OT", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Sunday_Total_OT", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Year", DbType.AnsiString));
            // Names are separated by semicolons, and each one here is also registered in
            // FieldCollection above, including Active, the seven weekday OT totals and Year.
            ExcludedFieldList = @"Active;Employee_leave;Employee_arise;Date_off_in_Week;Status_Off_Day_Week;AM_PM;Total_OT;Monday_Total_OT;Tuesday_Total_OT;Wednesday_Total_OT;Thursday_Total_OT;Friday_Total_OT;Saturday_Total_OT;Sunday_Total_OT;Year";
        }

        string GetPrOrganizationFilterName()
        {
            // LEFT JOIN keeps employees with no matching Org_No in the result, with their
            // Pr_Organization columns null.
            return @" LEFT JOIN Pr_Organization ON Pr_Organization.Org_No = Hr_Employee.Org_No ";
        }

        /// <summary>
        /// Returns a clause that starts with AND, so it has to follow an existing condition. It
        /// keeps rows whose Level1 + Level2 value appears among the Org_No values of
        /// Function_Orgnaization_Filter(0,0,''). A non-empty strIf is appended as it stands, so it
        /// must supply its own leading space and conjunction.
        /// </summary>
        string GetPrOrganizationFilter(string strIf, bool bIsReplaceName = false)
        {
            string strFilter = string.Empty;
            if (bIsReplaceName)
                strFilter = @" AND Pr_Organization.Level1 + Pr_Organization.Level2 IN (SELECT Org_No FROM Function_Orgnaization_Filter(0,0,''))";
            else
                strFilter = @" AND Pr_Organization.Level1 + Pr_Organization.Level2 IN (SELECT Org_No FROM Function_Orgnaization_Filter(0,0,''))";
            if (!string.IsNullOrEmpty(strIf))
                strFilter = string.Concat(strFilter, strIf);
            return strFilter;
        }

        string GetPrOrganizationJoinFilter(string strIf, bool bIsReplaceName = false)
        {
            // The filter follows the ON condition directly, so its leading AND extends the join
            // condition itself. With a LEFT JOIN, employees failing it still come back, only with
            // null organization columns.
            return string.Concat(@" ", GetPrOrganizationFilterName(), @" ", GetPrOrganizationFilter(strIf, bIsReplaceName));
        }

        public override void LoadData()
        {
            // The query is assembled in three passes from resource texts: the ByDate employee
            // query with the organization filter, then the ByDate sub-filter with the same filter,
            // then the ordering. DsMsSQlToStringSQL combines each template with the arguments
            // given.
            string strsql = StringHandling.DsMsSQlToStringSQL(CrudResourceProvider.GetString(@"Hr_Employee:ByDate"), GetPrOrganizationFilter( string.Empty, true));
            strsql = StringHandling.DsMsSQlToStringSQL(strsql, CrudResourceProvider.GetString(@"SQLSubFilter:ByDate"), GetPrOrganizationFilter(string.Empty));
            strsql = StringHandling.DsMsSQlToStringSQL(strsql, CrudResourceProvider.GetString(@"OrderBy:ByDateAll"));

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Parameters are bound by name, so these names have to match the ones used in the
            // ByDate resource texts.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, @"Start_day", DbType.Date, Start_day);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, @"End_day", DbType.Date, End_day);
            // Clearing first keeps rows from an earlier load from staying alongside the new result
            // when LoadDataSet fills the same table. The null check covers the first load, before
            // any table exists.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            // Re-reading the table makes DataTable point at the filled table even when it was null
            // before the load.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // Unlike LoadData, this uses the SelectAllItem text and binds no date parameters. The
            // organization filter is still applied.
            string strsql = StringHandling.DsMsSQlToStringSQL(CrudResourceProvider.GetString(@"Hr_Employee:SelectAllItem"), GetPrOrganizationFilter(string.Empty));
            strsql = StringHandling.DsMsSQlToStringSQL(strsql, CrudResourceProvider.GetString(@"OrderBy:ByDateAll"));
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The lookup tables are added here only. LoadData does not add them, so it relies on
            // an earlier LoadEmptyData call when they are needed.
            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Ties this object to the CRUD_HR_EMPLOYEE_ABSENCE_WITHOUT_LEAVE entry, kept in
            // mMIRORIAFunction for the base class.
            mMIRORIAFunction = new MIRORIAFunction(MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ABSENCE_WITHOUT_LEAVE);
        }

        public override void LoadOtherDm()
        {
            // Each lookup is added only when no table of that name exists, since adding a second
            // table with the same name would throw. The organization table is a copy, so edits
            // here do not reach the table held by GARRERIAMain.
            if (DataSet.Tables.IndexOf(@"Pr_Organization") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(@"vHr_Employee_Info") < 0)
            {
                // The whole view is loaded with no filter, and only once per DataSet; later calls
                // keep that first snapshot.
                string query = @"SELECT * FROM vHr_Employee_Info";
                DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, @"vHr_Employee_Info");
            }
        }

        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            // New rows start as active. The enum value is cast to int before it is stored.
            newRow[@"Active"] = (int)Base.Enums.Active.Active;
            return newRow;
        }

        public override void CheckBusinessRules()
        {
            // Base rules run first, so their exceptions are raised before any row here is
            // examined.
            base.CheckBusinessRules();
            foreach (DataRow row in DataTable.Rows)
            {
                // Unchanged and deleted rows are skipped. Reading current values of a deleted row
                // would throw.
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                    continue;
                // ToString turns DBNull into an empty string, so both a null and a blank employee
                // number throw here. This ends validation for all later rows too, because this
                // throw is outside the inner try.
                if (string.IsNullOrEmpty(row[@"Employee_no"].ToString()))
                    throw new GARRERIAException(null, @"Vui lòng chọn nhân viên!");
                // The catch sits inside the loop, so an exception on one row skips that row's
                // remaining steps but the next row is still processed.
                try
                {
                    // When either Date_1 or Date_2 is blank, both are rewritten from Reason;
                    // values that are both already set are kept.
                    if (string.IsNullOrEmpty(row[@"Date_1"].ToString()) || string.IsNullOrEmpty(row[@"Date_2"].ToString()))
                        CalculateDaysLeave(row);
                    // Notification_No and TryOFF are likewise recomputed together when either one
                    // is blank.
                    if (string.IsNullOrEmpty(row[@"Notification_No"].ToString()) || string.IsNullOrEmpty(row[@"TryOFF"].ToString()))
                        CalculateNotification_No(row);
                    if (string.IsNullOrEmpty(row[@"Notification_Day"].ToString()) || row[@"Notification_Day"] == null || row[@"Notification_Day"] == DBNull.Value)
                        CalculateNotification_Day(row);
                    // Date_work_Off and Status_Off_Day are recomputed together when either is
                    // missing, so the one that was set is overwritten as well.
                    if (string.IsNullOrEmpty(row[@"Date_work_Off"].ToString()) || row[@"Date_work_Off"] == null || row[@"Date_work_Off"] == DBNull.Value || string.IsNullOrEmpty(row[@"Status_Off_Day"].ToString()) || row[@"Status_Off_Day"] == null || row[@"Status_Off_Day"] == DBNull.Value)
                        CalculateStatus_Off_Day(row);
                }
                catch { }
            }
        }

        public static void CalculateDaysLeave(DataRow dataRow)
        {
            try
            {
                // Reason is read as '#'-separated day-of-month numbers. An empty Reason splits
                // into a single empty piece, which fails TryParse, and any non-numeric piece does
                // too; either way the row is left unchanged.
                string[] dates = dataRow[@"Reason"].ToString().Split(new char[] { '#' });
                if (!dates.All(t => int.TryParse(t.Trim(), out int i)))
                    return;

                System.DateTime Start_Date_Of_Leave = Convert.ToDateTime(dataRow[@"Start_day"]);
                System.DateTime End_Date_Of_Leave = Convert.ToDateTime(dataRow[@"End_day"]);
                List<string> day_g1 = new List<string>();
                List<string> day_g2 = new List<string>();
                // The first 15 numbers are days in Start_day's month and year, and the rest are
                // days in End_day's. With 17 numbers, the first 15 go to Date_1 and the last two
                // go to Date_2. A day that does not exist in its month, such as 30 in February,
                // makes the DateTime constructor throw, and the catch then returns before either
                // column is written.
                for (int i = 0; i < dates.Length; i++)
                {
                    if (i < 15)
                        day_g1.Add(new DateTime(Start_Date_Of_Leave.Year, Start_Date_Of_Leave.Month, Convert.ToInt16(dates[i])).ToString(@"dd/MM/yyyy"));
                    else
                        day_g2.Add(new DateTime(End_Date_Of_Leave.Year, End_Date_Of_Leave.Month, Convert.ToInt16(dates[i])).ToString(@"dd/MM/yyyy"));
                }
                // Days are joined with '|'. With 15 or fewer numbers, Date_2 becomes an empty
                // string rather than DBNull.
                dataRow[@"Date_1"] = string.Join(@"|", day_g1);
                dataRow[@"Date_2"] = string.Join(@"|", day_g2);
            }
            catch (Exception) { }
        }

        public static void CalculateNotification_No(DataRow dataRow)
        {
            try
            {
                // A start date and an employee number are both needed; otherwise the row is left
                // unchanged.
                if (string.IsNullOrEmpty(dataRow[@"Start_day"].ToString()) || dataRow[@"Start_day"] == null || dataRow[@"Start_day"] == DBNull.Value)
                    return;
                if (string.IsNullOrEmpty(dataRow[@"Employee_no"].ToString()))
                    return;

                System.DateTime dateReport = Convert.ToDateTime(dataRow[@"Start_day"]);
                // Only Start_day's year is used. Employee E01 with a Start_day in year Y gets
                // "TKB-E01-Y" and "OT-E01-Y", so every absence of that employee in the same year
                // gets the same pair.
                dataRow[@"Notification_No"] = String.Format(@"TKB-{0}-{1}", dataRow[@"Employee_no"].ToString(), dateReport.Year);
                dataRow[@"TryOFF"] = String.Format(@"OT-{0}-{1}", dataRow[@"Employee_no"].ToString(), dateReport.Year);
            }
            catch (Exception) { }
        }

        public static void CalculateNotification_Day(DataRow dataRow)
        {
            try
            {
                // A DBNull End_day makes Convert.ToDateTime throw. The catch absorbs that, and
                // Notification_Day stays as it was.
                DateTime dateReport = Convert.ToDateTime(dataRow["End_day"]);
                DateTime ngayOffthucte;
                // The do-while always moves at least one day forward and keeps going past Sundays.
                // An End_day on a Saturday gives the following Monday, and any other day gives the
                // next day. End_day's time of day is carried over.
                do
                {
                    ngayOffthucte = dateReport.AddDays(1);
                    dateReport = ngayOffthucte;


                } while (dateReport.DayOfWeek == DayOfWeek.Sunday);

                dataRow[@"Notification_Day"] = dateReport;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills Date_work_Off and Status_Off_Day by walking backwards from Start_day. The first step
        /// landing on a non-Sunday day gives Date_work_Off. The next such step gives Status_Off_Day.
        /// Example: if Start_day is a Wednesday, Date_work_Off is the Tuesday and Status_Off_Day is
        /// the Monday. If Start_day is a Monday, they are the preceding Saturday and Friday,
        /// because the step onto Sunday is not counted.
        /// </summary>
        public static void CalculateStatus_Off_Day(DataRow dataRow)
        {
            try
            {
                // A missing Start_day, or an AM_PM value of "AD", clears both fields to DBNull
                // instead of computing them.
                if (string.IsNullOrEmpty(dataRow[@"Start_day"].ToString()) || dataRow[@"Start_day"] == null || dataRow[@"Start_day"] == DBNull.Value || dataRow[@"AM_PM"].ToString() == "AD")
                {
                    dataRow[@"Date_work_Off"] = System.DBNull.Value;
                    dataRow[@"Status_Off_Day"] = System.DBNull.Value;
                }
                else
                {
                    // newdate1 and newdate2 start at Start_day, but the loop always overwrites
                    // both before it ends.
                    DateTime dateReport = Convert.ToDateTime(dataRow[@"Start_day"]);
                    DateTime newdate1 = dateReport;
                    DateTime newdate2 = dateReport;
                    // The counter drops only when the step lands on a day other than Sunday.
                    // The loop therefore ends after seven such steps, and only the first two are
                    // kept.
                    for (int i = 7; i >= 1;)
                    {
                        // The test looks at the day reached by stepping back. A step landing on a
                        // Sunday is not counted, so neither result is ever a Sunday.
                        if (dateReport.AddDays(-1).DayOfWeek != DayOfWeek.Sunday)
                        {
                            dateReport = dateReport.AddDays(-1);
                            if (i == 7)
                                newdate1 = dateReport;
                            else if (i == 6)
                                newdate2 = dateReport;
                            
                            i--;
                        }
                        else
                            dateReport = dateReport.AddDays(-1);

                    }
                    // Both results keep Start_day's time of day, since only whole days are
                    // subtracted.
                    dataRow[@"Date_work_Off"] = newdate1;
                    dataRow[@"Status_Off_Day"] = newdate2;
                }
            }
            catch (Exception) { }
        }
    }
}
