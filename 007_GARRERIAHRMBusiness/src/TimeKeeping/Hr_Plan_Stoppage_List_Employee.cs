/*
 * Holds and loads per-employee rows of the Hr_Plan_Stoppage_List_Employee table, which cover
 * stoppage dates, overtime times and out-late times, and works out overtime hours from those
 * times. Each constructor reads the organization filter and registers the column list through
 * LoadFields. LoadEmptyData then gives the shared DataTable its schema with no rows and pulls in
 * the organization and employee lookup tables. Load_Employee_By_Day and Load_Employee_By_Employee
 * refill that same DataTable, either from the database or, for overtime by employee, by building
 * one blank row per day. Calculate_Overtime and Calculate_Overtime_RQ then update single rows of
 * that table in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Web;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Data object bound to the Hr_Plan_Stoppage_List_Employee table name passed to the base class;
    /// the DataSet, DataTable and TableName it works on come from ObjectBase.
    /// </summary>
    public class Hr_Plan_Stoppage_List_Employee: ObjectBase
    {
        /// <summary>
        /// Organization filter text captured once per instance by every constructor; the load
        /// methods below call GetOrganizationFilter again rather than reading this field.
        /// </summary>
        public string mOrganizationFilter = string.Empty;
        public string error = string.Empty;
        private DateTime day_create;
        private DateTime day_start;
        private DateTime day_end;
        private bool is_import = false;
        private string organizationid = string.Empty;
        private string email = string.Empty;
        private string fullname = string.Empty;

        /// <summary>
        /// Keeps daystart as the creation day but loads no rows. Only the column list is prepared,
        /// so a caller still has to call LoadEmptyData or one of the load methods before the
        /// DataTable holds a schema.
        /// </summary>
        public Hr_Plan_Stoppage_List_Employee(GARRERIAMain garreriaMain, DateTime daystart)
            : base(garreriaMain, "Hr_Plan_Stoppage_List_Employee")
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            day_create = daystart;
            LoadFields(); 
        }

        /// <summary>
        /// When isempty is false this calls LoadData, which has an empty body, so both values of
        /// the flag end in the same state: filter read and fields registered.
        /// </summary>
        public Hr_Plan_Stoppage_List_Employee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Plan_Stoppage_List_Employee")
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// The passed DataSet is not used here; the instance starts out the same as the other
        /// constructors, with only the filter and the field list set.
        /// </summary>
        public Hr_Plan_Stoppage_List_Employee(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Hr_Plan_Stoppage_List_Employee")
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            LoadFields();
        }

        /// <summary>
        /// Plain flag with no logic attached in this class.
        /// </summary>
        public bool Is_import
        {
            get { return is_import; }
            set { is_import = value; }
        }

        /// <summary>
        /// Set by the first constructor from its daystart argument.
        /// </summary>
        public DateTime Day_Create
        {
            get { return day_create; }
            set { day_create = value; }
        }

        /// <summary>
        /// Day_Start and Day_End are only stored here and are not read by any method of this class.
        /// </summary>
        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }

        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }

        public string OrganizationID
        {
            get { return organizationid; }
            set { organizationid = value; }
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it twice does not
        /// duplicate entries. FromDate and ToDate are registered as DbType.Time while the overtime
        /// and out-late times are DbType.DateTime.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromDate", DbType.Time, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToDate", DbType.Time, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastSavedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MasterID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastSavedBy", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkFromHome", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MachineID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AttendanceStatus", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AttendStatusStartTime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AttendStatusEndTime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDCard", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDCardDateCreate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDCardPlace", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDCardDatePaper", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDCardPaper", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccount", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankPlaceName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DecidesComputingTime", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeHours", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeHours_RQ", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeFrom", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeTo", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeFrom_RQ", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeTo_RQ", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OutLateDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OutLatreFrom", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OutLateTo", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OutLateMinutes", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsCalculate", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OutLateDateCreate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ComputingTime", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeCost", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDCardCreateBy", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDCardPaperBy", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTimeApproveBy", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsOverTimeApproved", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OutLateApproveBy", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsOutLateApproved", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OwnerID", DbType.String, false));
        }

        public override void LoadEmptyData()
        {
           // The condition 1=2 is never true, so the query returns the view's columns with no
           // rows, which gives the table its schema for new entries.
           string sqlCommand = "select * from view_Hr_Plan_Stoppage_List_Employee where 1=2";
           DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
           GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
           // DataTable is re-pointed at the table inside DataSet so that later loads and NewRow
           // calls use the same object.
           DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded after the main table, each only if it is not already
            // present.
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
        /// Load các bảng dữ liệu tương ứng
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each check looks the table up by name and loads it only when absent, so repeated
            // calls leave existing lookup tables untouched. A Copy is added because a DataTable
            // can belong to only one DataSet.
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization_View_Search_Lookup_From") < 0) 
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", "view_Hr_Organization", GARRERIAMain.fieldData);
            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "view_Hr_Employee", GARRERIAMain.fieldData);
            if (DataSet.Tables.IndexOf("Hr_Employee_Organization") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Employee_Organization", "view_Hr_Employee_Organization");
            // The Hr_Plan_Main_Table name is filled from view_Hr_Organization, limited to
            // organizations whose MasterID is in the current organization filter.
            if (DataSet.Tables.IndexOf("Hr_Plan_Main_Table") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Plan_Main_Table", "view_Hr_Organization", "MasterID IN (" + this.GetOrganizationFilter() + ")");
        }

        /// <summary>
        /// Load lại các bảng dữ liệu tương ứng (nếu cần)
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm this reloads every table without checking whether it exists. It
            // also fills two tables, the organization detail and the out-late selection, that
            // LoadOtherDm does not load.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Organization_View_Search_Lookup_From", "view_Pr_Hr_Organization", GARRERIAMain.fieldData);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", "view_Hr_Organization", GARRERIAMain.fieldData);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "view_Hr_Organization_Detail", "view_Hr_Organization_Detail", GARRERIAMain.fieldData);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Organization_OutLateSelect", "view_Hr_Employee_Organization_OutLateSelect", GARRERIAMain.fieldData);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "view_Hr_Employee", GARRERIAMain.fieldData);
        }

        /// <summary>
        /// Replaces the rows of the shared DataTable with the entries for one day. With is_out_late
        /// set, it picks rows whose stoppage dates fall on that day; otherwise it picks rows with
        /// overtime on that day.
        /// </summary>
        public void Load_Employee_By_Day(bool is_out_late, DateTime day_overtime)
        {
            if (is_out_late)
            {
                // CONVERT(date, ...) drops the time part, so a row matches only when both FromDate
                // and ToDate fall on the calendar date of day_overtime. The inner joins drop
                // entries whose employee or organization row is missing. MachineID is the first
                // machine found for the employee, or 0 when there is none.
                string sqlCommand = "SELECT A.*, B.EmployeeName, B.OrganizationID, C.OrganizationName, " +
                    "ISNULL((SELECT TOP 1 ISNULL(MachineID,0) FROM Hr_Employee_Machine WHERE EmployeeID=A.EmployeeID),0)MachineID FROM Hr_Plan_Stoppage_List_Employee A " +
                    "INNER JOIN Hr_Employee B ON A.EmployeeID=B.EmployeeID INNER JOIN Hr_Organization C ON B.OrganizationID=C.MasterID " +
                    "WHERE CONVERT(date,A.FromDate)=" + GARRERIAMain.BuildParameterName("day_from") +
                    " AND CONVERT(date,A.ToDate)=" + GARRERIAMain.BuildParameterName("day_from");
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // Clearing first keeps rows from an earlier load from staying in the table next to
                // the new result. The null check covers the first load, before DataTable has been
                // assigned.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_from", DbType.DateTime, day_overtime);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // Only rows with actual or requested overtime above zero are kept. The day, month
                // and year of OverTimeFrom must all equal those of the parameter; for example, 5
                // March at 22:00 matches a day value of 5 March at 00:00.
                string sqlCommand = "SELECT A.*, B.EmployeeName, B.OrganizationID, C.OrganizationName, " +
                    "ISNULL((SELECT TOP 1 ISNULL(MachineID,0) FROM Hr_Employee_Machine WHERE EmployeeID=A.EmployeeID),0)MachineID FROM Hr_Plan_Stoppage_List_Employee A " +
                    "INNER JOIN Hr_Employee B ON A.EmployeeID=B.EmployeeID INNER JOIN Hr_Organization C ON B.OrganizationID=C.MasterID " +
                    "WHERE (A.OverTimeHours>0 OR A.OverTimeHours_RQ>0) " +
                    "AND MONTH(A.OverTimeFrom)=MONTH(" + GARRERIAMain.BuildParameterName("day") +
                    ") AND YEAR(A.OverTimeFrom)=YEAR(" + GARRERIAMain.BuildParameterName("day") +
                    ") AND DAY(A.OverTimeFrom)=DAY(" + GARRERIAMain.BuildParameterName("day") + ")";
                string where_organizationid = this.GetOrganizationFilter();
                // The organization restriction is added only in multi-organization mode and only
                // for the one user organization value tested here. In every other case, all
                // organizations are returned.
                if (GARRERIAMain.IsMultiOrganization) 
                {
                    if (GARRERIAMain.UserInfo.OrganizationID == "norlelio")
                    {
                        // The filter is rewritten to name B.MasterID because the joined query has
                        // more than one table with a MasterID column. Replace changes every
                        // occurrence of the text in the filter.
                        where_organizationid = where_organizationid.Replace("MasterID", "B.MasterID");
                        sqlCommand = sqlCommand + " AND B.OrganizationID IN (" + where_organizationid + ")";
                    }
                }
                if (DataTable != null)
                    DataTable.Clear();
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(cmd, "day", DbType.DateTime, day_overtime);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }

        /// <summary>
        /// Loads one employee's entries for a date range. With is_out_late set, it reads stored
        /// rows from the database; otherwise it builds one fresh overtime row per day for the
        /// caller to fill in.
        /// </summary>
        public void Load_Employee_By_Employee(bool is_out_late, string employee_id, DateTime start_date, DateTime end_date)
        {
            if (is_out_late)
            {
                // BETWEEN includes both ends, so an entry whose FromDate falls on start_date or
                // end_date is returned. Only FromDate is tested here, unlike the by-day query,
                // which also checks ToDate.
                string sqlCommand = "SELECT A.*, B.EmployeeName, B.OrganizationID,C.OrganizationName, " +
                    "ISNULL((SELECT TOP 1 ISNULL(MachineID,0) FROM Hr_Employee_Machine WHERE EmployeeID=A.EmployeeID),0)MachineID FROM Hr_Plan_Stoppage_List_Employee A " +
                    "INNER JOIN Hr_Employee B ON A.EmployeeID=B.EmployeeID INNER JOIN Hr_Organization C ON B.OrganizationID=C.MasterID " +
                    "WHERE CONVERT(date,A.FromDate) BETWEEN " + GARRERIAMain.BuildParameterName("day_from") +
                    " AND " + GARRERIAMain.BuildParameterName("day_to") +
                    " AND A.EmployeeID=" + GARRERIAMain.BuildParameterName("EmployeeID");
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_from", DbType.DateTime, start_date);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_to", DbType.DateTime, end_date);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeID", DbType.String, employee_id);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // Looks up the employee first; the new rows take their name, organization and
                // status from this lookup row.
                string f = "SELECT * FROM view_Hr_Employee WHERE (EmployeeID=" + GARRERIAMain.BuildParameterName("EmployeeID") + ")";
                DbCommand cmdf = GARRERIAMain.DbMain.GetSqlStringCommand(f);
                GARRERIAMain.DbMain.AddInParameter(cmdf, "EmployeeID", DbType.String, employee_id);
                DataTable tmp_org = GARRERIAMain.DbMain.LoadDataTable(cmdf, "orgs");
                // Rows are built only when exactly one employee matches. With no match, the shared
                // DataTable keeps its earlier rows because the Clear below is not reached.
                if (tmp_org.Rows.Count == 1)
                {
                    if (DataTable != null)
                        DataTable.Clear();
                    // days.Days counts whole days only, and the loop includes both ends. Start 1
                    // May, end 3 May gives Days = 2 and three rows (i = 0, 1, 2). If end is before
                    // start, Days is negative and no row is added, but the table has already been
                    // cleared.
                    TimeSpan days = end_date - start_date;
                    for (int i = 0; i <= days.Days; i += 1)
                    {
                        try
                        {
                            // NewRow needs DataTable to exist already, for example after
                            // LoadEmptyData. The earlier null check guards only Clear.
                            DataRow new_row = DataTable.NewRow();
                            // Gives each column a default by type: empty string, today's date, or
                            // 0. Int32 columns are skipped and keep whatever default the column
                            // carries, which may be DBNull.
                            foreach (DataColumn column in DataTable.Columns)
                            {
                                if (column.DataType.Name.Equals("String"))
                                    new_row[column.ColumnName] = String.Empty;
                                else if (column.DataType.Name.Equals("DateTime"))
                                {
                                    DateTime temp = DateTime.Today.Date;
                                    new_row[column.ColumnName] = temp;
                                }
                                else if (!column.DataType.Name.Equals("Int32"))
                                    new_row[column.ColumnName] = 0;
                            }
                            new_row["EmployeeID"] = employee_id;
                            // These values are copied from the view_Hr_Employee row. FromDate,
                            // ToDate and AttendanceStatus therefore come from the employee record,
                            // not from any stoppage entry.
                            new_row["OrganizationID"] = tmp_org.Rows[0]["OrganizationID"];
                            new_row["OrganizationName"] = tmp_org.Rows[0]["OrganizationName"];
                            new_row["EmployeeName"] = tmp_org.Rows[0]["EmployeeName"];
                            new_row["FromDate"] = tmp_org.Rows[0]["FromDate"];
                            new_row["ToDate"] = tmp_org.Rows[0]["ToDate"];
                            new_row["AttendanceStatus"] = tmp_org.Rows[0]["AttendanceStatus"];
                            // All four overtime times start at the day being built, so From equals
                            // To until the user enters times. OutLateDate marks the same day, and
                            // OutLateDateCreate records when the row was made.
                            new_row["OverTimeFrom"] = start_date.AddDays(i);
                            new_row["OverTimeTo"] = start_date.AddDays(i);
                            new_row["OverTimeFrom_RQ"] = start_date.AddDays(i);
                            new_row["OverTimeTo_RQ"] = start_date.AddDays(i);
                            new_row["OutLateDate"] = start_date.AddDays(i);
                            new_row["OutLateDateCreate"] = DateTime.Now;
                            // The row is only added to the in-memory table with an added state;
                            // nothing is written to the database here.
                            DataTable.Rows.Add(new_row);
                        }
                        catch (Exception) {
                            throw;
                        }
                    }
                }
            }
        }

        public void Calculate_Overtime(DataRow row)
        {
            // When To is later than From, the hours are To minus From. Otherwise they are To
            // plus one day, minus From. Both values must be convertible to DateTime, and DBNull
            // throws here.
            if (Convert.ToDateTime(row["OverTimeTo"]) > Convert.ToDateTime(row["OverTimeFrom"]))
            {
                // TimeSpan.Hours leaves out whole days, so a span of 25 hours counts as 1 hour
                // here.
                TimeSpan ts = Convert.ToDateTime(row["OverTimeTo"]) - Convert.ToDateTime(row["OverTimeFrom"]);
                // Hours and minutes are turned into total minutes, divided by 60 and passed to
                // Functions.Round with 1. For example, 18:00 to 20:45 is 165 minutes, which gives
                // 2.75 before rounding.
                row["OverTimeHours"] = Functions.Round(Convert.ToDecimal(ts.Hours * 60 + ts.Minutes) / 60, 1);
                return;
            }
            // This branch covers shifts that cross midnight. From 22:00 and To 02:00 on the same
            // date becomes 02:00 the next day, a span of 4 hours, so 4.0 is stored.
            DateTime dt = Convert.ToDateTime(row["OverTimeTo"]);
            // In this branch the span is taken against To shifted one day ahead. With From and
            // To at the same instant, that is 24h; Hours wraps to 0, so the stored value is 0.
            TimeSpan ts1 = dt.AddDays(1) - Convert.ToDateTime(row["OverTimeFrom"]);
            row["OverTimeHours"] = Functions.Round(Convert.ToDecimal(ts1.Hours * 60 + ts1.Minutes) / 60, 1);
        }

        /// <summary>
        /// Same hour calculation as Calculate_Overtime, applied to the requested times and stored
        /// in OverTimeHours_RQ. If To_RQ is later than From_RQ, the direct difference is used;
        /// otherwise To_RQ is moved one day ahead. Both times must convert to DateTime.
        /// </summary>
        public void Calculate_Overtime_RQ(DataRow row)
        {
            if (Convert.ToDateTime(row["OverTimeTo_RQ"]) > Convert.ToDateTime(row["OverTimeFrom_RQ"]))
            {
                TimeSpan ts = Convert.ToDateTime(row["OverTimeTo_RQ"]) - Convert.ToDateTime(row["OverTimeFrom_RQ"]);
                row["OverTimeHours_RQ"] = Functions.Round(Convert.ToDecimal(ts.Hours * 60 + ts.Minutes) / 60, 1);
            }
            else
            {
                DateTime dt = Convert.ToDateTime(row["OverTimeTo_RQ"]);
                TimeSpan ts1 = dt.AddDays(1) - Convert.ToDateTime(row["OverTimeFrom_RQ"]);
                row["OverTimeHours_RQ"] = Functions.Round(Convert.ToDecimal(ts1.Hours * 60 + ts1.Minutes) / 60, 1);
            }
            // Convert.ToInt16 fails on DBNull, so DecidesComputingTime must hold a number. When it
            // is 0, the requested times and hours overwrite the actual ones, so both sets match
            // after this call. Any other value leaves the actual overtime as it was.
            if (Convert.ToInt16(row["DecidesComputingTime"]) == 0)
            {
                row["OverTimeTo"] = row["OverTimeTo_RQ"];
                row["OverTimeFrom"] = row["OverTimeFrom_RQ"];
                row["OverTimeHours"] = row["OverTimeHours_RQ"];
            }
            // Ends any edit begun on the row so the changed values are kept in its current
            // version. Calculate_Overtime makes no such call.
            row.EndEdit();
        }
    }
}
