/*
 * Fills a per-employee timesheet table for one working day. LoadData first reads display and
 * calculation settings from GARRERIAMain.SystemVars. It then queries every employee with outlet,
 * region, staff timesheet, eight slots of work and overtime hours, absence type and project for a
 * single date. That date is today, clamped to toDate when today is later, and the whole block is
 * skipped when fromDate equals toDate. Loaded rows land in base.DataSet under base.TableName, get
 * a composite primary key, and are copied into listTimesheet before UpdateListEm runs.
 * LoadEmptyData instead loads a row-less table with the staff timesheet schema, and both methods
 * end with LoadOtherDm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical : ObjectBase
    {
        /// <summary>
        /// Load configured employee list 
        /// </summary>
        public override void LoadData()
        {
            // When fromDate equals toDate nothing inside this block runs: no settings are reread,
            // the table keeps whatever rows it already had, and only LoadOtherDm is called.
            if (this.fromDate.CompareTo(this.toDate) != 0)
            {
                // The time part is dropped on the next line so todaywithoutTime compares with
                // toDate by day only; that value becomes the @DateFrom parameter the query filters
                // on.
                today = Functions.GetShortDateTimeServer(GARRERIAMain);
                todaywithoutTime = today.Date;
                // Monday and holiday hour settings are decimals; Convert.ToDecimal turns a null
                // setting into 0, and a non-numeric string throws FormatException.
                SMonday = Convert.ToDecimal(GARRERIAMain.SystemVars["Timesheet_Screen_CaculationHoursMonday"]);
                SHoliday = Convert.ToDecimal(GARRERIAMain.SystemVars["Timesheet_Screen_CaculationHoursHolidays"]);
                alphacolview = GARRERIAMain.SystemVars["Timesheet_Screen_AlphaColor"].ToString();                
                // The color setting is changed from '#' notation to a '0x' prefix, and anything
                // longer than 8 characters then loses its last two, so '#12345678' becomes
                // '0x12345678' and then '0x123456'.
                alphacolview = alphacolview.Replace("#", "0x");
                if (alphacolview.Length > 8)
                {
                    alphacolview = alphacolview.Substring(0, alphacolview.Length - 2).Trim();
                }
                // These view settings are integers; Convert.ToInt32 gives 0 for a null value and
                // throws on non-numeric text.
                SunwktoteamView = Convert.ToInt32(GARRERIAMain.SystemVars["Timesheet_Screen_NotWorkingTimeToTeam"]);
                Sotvarallowview = Convert.ToInt32(GARRERIAMain.SystemVars["Timesheet_Screen_OverTimeForVariableAllow"]);
                Sotholidallowview = Convert.ToInt32(GARRERIAMain.SystemVars["Timesheet_Screen_OverTimeHolidayAllow"]);
                Sotpaidleaveview = Convert.ToInt32(GARRERIAMain.SystemVars["Timesheet_Screen_OverTimePaidLeave"]);
                Tplview = Convert.ToInt32(GARRERIAMain.SystemVars["Timesheet_Screen_OverTimePaidLeave"]);
                Viewrest = Convert.ToInt32(GARRERIAMain.SystemVars["Timesheet_Screen_RestDayView"]);
                // Convert.ToBoolean accepts 'True' or 'False' text in any case and gives false for
                // null; any other text throws FormatException.
                Svv3_colorLockin = Convert.ToBoolean(GARRERIAMain.SystemVars["Timesheet_Screen_Svv3_colorLockin"]);
                ViewMeMoreBacDate = Convert.ToBoolean(GARRERIAMain.SystemVars["Timesheet_Screen_ViewMeMoreBacDate"]);
                Svv3_view_in_out = Convert.ToBoolean(GARRERIAMain.SystemVars["Timesheet_Screen_Svv3_view_in_out"]);

                string SqlConnect = string.Empty;
                System.Data.Common.DbCommand dbCommand = null;
                // The query date is the earlier of today and toDate. If toDate is day D and today
                // is later, @DateFrom becomes D; if today is on or before toDate it stays today.
                // Both branches build the same SQL and differ only in this clamp.
                if (this.todaywithoutTime.CompareTo(this.toDate) > 0)
                {
                    this.todaywithoutTime = this.toDate;
                    // Returns one row per employee in sal whose outlet and region exist, because
                    // those joins are inner. Timesheet, edit-day and day-off rows are left joins
                    // matched on the same updateUserID and IsEmployees, so missing data leaves
                    // them null and isnull turns each hour column into 0. The edit-day row is
                    // picked by the day of month of @DateFrom, the day-off row by the exact date.
                    // Absence type and project come from the edit-day row when IsEmployees is
                    // 'FALSE', otherwise from the day-off row.
                    string[] stl = new string[] {
                        "Select sa.ID as employeeID,sa.FirstName + ' ' + sa.LastName as name,AbsenceTypeID,sd.ShortContent as absencetypeName",
                        ",HandOverID,sa.PositionAllowanceID as PositionAllowanceID,sout.Content as outletName,sa.OutletID as OutletID",
                        ",sr.Content as regionName,str.ID as trID,str.TimeSheetID as timesheetId,sc.Day0 as done ",
                        ",isnull(sc.WorkHour0,0) as dayWork0,isnull(sc.OvertimeHour0,0) as dayOt0,isnull(sc.HolidayOvertimeHour0,0) as dayHotHour0",
                        ",sc.Day1 as dayID,isnull(sc.WorkHour1,0) as dayWork1,isnull(sc.OvertimeHour1,0) as dayOt1 ",
                        ",isnull(sc.HolidayOvertimeHour1,0) as dayHotHour1,sc.Day2 as dayID1,isnull(sc.WorkHour2,0) as dayWork2",
                        ",isnull(sc.OvertimeHour2,0) as dayOt2,isnull(sc.HolidayOvertimeHour2,0) as dayHotHour2,sc.Day3 as dayID2,isnull(sc.WorkHour3,0) as dayWork3",
                        ",isnull(sc.OvertimeHour3,0) as dayOt3,isnull(sc.HolidayOvertimeHour3,0) as dayHotHour3,sc.Day4 as dayID3 ",
                        ",isnull(sc.WorkHour4,0) as dayWork4,isnull(sc.OvertimeHour4,0) as dayOt4",
                        ",isnull(sc.HolidayOvertimeHour4,0) as dayHotHour4,sc.Day5 as dayID4,isnull(sc.WorkHour5,0) as dayWork5,isnull(sc.OvertimeHour5,0) as dayOt5",
                        ",isnull(sc.HolidayOvertimeHour5,0) as dayHotHour5,sc.Day6 as dayID5,isnull(sc.WorkHour6,0) as dayWork6 ",
                        ",isnull(sc.OvertimeHour6,0) as dayOt6,isnull(sc.HolidayOvertimeHour6,0) as dayHotHour6,sc.Day7 as dayID6,isnull(sc.WorkHour7,0) as dayWork7",
                        ",isnull(sc.OvertimeHour7,0) as dayOt7,isnull(sc.HolidayOvertimeHour7,0) as dayHotHour7",
                        ",sa.EmpPositionID,str.UpdateUserID,pr.WorkOrder as workOrder",
                        " From sal AS sa ",
                        "Inner join Sa_Outlet sout on sa.OutletID = sout.ID ",
                        "Inner join Sa_Region sr on sout.RegionID = sr.ID Left Join eHRMStaffTimeSheet str on sa.ID = str.EmployeeID And ",
                        "       str.WorkingDate = @DateFrom AND str.UpdateUserID = sa.updateUserID AND str.IsEmployees = sa.IsEmployees ",
                        "Left Join sal_timesheeteditday sc on sc.SalTimeSheetID = str.ID and sc.UpdateUserID = sa.updateUserID and sc.IsEmployees = sa.IsEmployees ",
                        "AND sc.Day = day(@DateFrom)",
                        "Left Join Sal_timesheetDayOffid da on da.SalTimeSheetID = str.ID And da.UpdateUserID = sa.updateUserID ",
                        "And da.IsEmployees = sa.IsEmployees AND da.OffDay = @DateFrom ",
                        "Left Join Dm_AbsenceType sd on (case when sa.IsEmployees = 'FALSE' then sc.AbsenceType else da.AbsenceType end) = sd.ID ",
                        "LEFT Join Dm_PROJECTEMPLOYEE pr on pr.ID = (case when sa.IsEmployees = 'FALSE' then sc.ProjectID else da.ProjectID end) ",
                    };
                    //Create command
                    SqlConnect = string.Concat(stl);
                    if (this.OrganizationFilter != string.Empty)
                    {
                        SqlConnect = SqlConnect.Replace("1=1", GARRERIAMain.BuildParameterName("@Pr"));
                    }
                    if (GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
                    {
                        SqlConnect = SqlConnect.Replace("AND", "AND " + "FilterOutlet.FromOutletID IN (" + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + ") AND");
                    }


                    // Rows with IsEmployees 'FALSE' sort first (10 before 12), then by project
                    // work order, then by first name. The last query fragment ends with a space,
                    // so this clause joins cleanly.
                    SqlConnect = SqlConnect + "Order By case when sa.IsEmployees = 'FALSE' then 10 else 12 end,pr.WorkOrder,sa.FirstName";

                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlConnect);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DateFrom", DbType.DateTime, this.todaywithoutTime);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DateTo", DbType.DateTime, this.fromDate);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@IsEmployees", DbType.DateTime, this.toDate);
                }
                else
                {
                    // Same query as the branch above. Here today is not after toDate, so @DateFrom
                    // is today's date unchanged.
                    string[] stl = new string[] {
                        "Select sa.ID as employeeID,sa.FirstName + ' ' + sa.LastName as name,AbsenceTypeID,sd.ShortContent as absencetypeName",
                        ",HandOverID,sa.PositionAllowanceID as PositionAllowanceID,sout.Content as outletName,sa.OutletID as OutletID",
                        ",sr.Content as regionName,str.ID as trID,str.TimeSheetID as timesheetId,sc.Day0 as done ",
                        ",isnull(sc.WorkHour0,0) as dayWork0,isnull(sc.OvertimeHour0,0) as dayOt0,isnull(sc.HolidayOvertimeHour0,0) as dayHotHour0",
                        ",sc.Day1 as dayID,isnull(sc.WorkHour1,0) as dayWork1,isnull(sc.OvertimeHour1,0) as dayOt1 ",
                        ",isnull(sc.HolidayOvertimeHour1,0) as dayHotHour1,sc.Day2 as dayID1,isnull(sc.WorkHour2,0) as dayWork2",
                        ",isnull(sc.OvertimeHour2,0) as dayOt2,isnull(sc.HolidayOvertimeHour2,0) as dayHotHour2,sc.Day3 as dayID2,isnull(sc.WorkHour3,0) as dayWork3",
                        ",isnull(sc.OvertimeHour3,0) as dayOt3,isnull(sc.HolidayOvertimeHour3,0) as dayHotHour3,sc.Day4 as dayID3 ",
                        ",isnull(sc.WorkHour4,0) as dayWork4,isnull(sc.OvertimeHour4,0) as dayOt4",
                        ",isnull(sc.HolidayOvertimeHour4,0) as dayHotHour4,sc.Day5 as dayID4,isnull(sc.WorkHour5,0) as dayWork5,isnull(sc.OvertimeHour5,0) as dayOt5",
                        ",isnull(sc.HolidayOvertimeHour5,0) as dayHotHour5,sc.Day6 as dayID5,isnull(sc.WorkHour6,0) as dayWork6 ",
                        ",isnull(sc.OvertimeHour6,0) as dayOt6,isnull(sc.HolidayOvertimeHour6,0) as dayHotHour6,sc.Day7 as dayID6,isnull(sc.WorkHour7,0) as dayWork7",
                        ",isnull(sc.OvertimeHour7,0) as dayOt7,isnull(sc.HolidayOvertimeHour7,0) as dayHotHour7",
                        ",sa.EmpPositionID,str.UpdateUserID,pr.WorkOrder as workOrder",
                        " From sal AS sa ",
                        "Inner join Sa_Outlet sout on sa.OutletID = sout.ID ",
                        "Inner join Sa_Region sr on sout.RegionID = sr.ID Left Join eHRMStaffTimeSheet str on sa.ID = str.EmployeeID And ",
                        "       str.WorkingDate = @DateFrom AND str.UpdateUserID = sa.updateUserID AND str.IsEmployees = sa.IsEmployees ",
                        "Left Join sal_timesheeteditday sc on sc.SalTimeSheetID = str.ID and sc.UpdateUserID = sa.updateUserID and sc.IsEmployees = sa.IsEmployees ",
                        "AND sc.Day = day(@DateFrom)",
                        "Left Join Sal_timesheetDayOffid da on da.SalTimeSheetID = str.ID And da.UpdateUserID = sa.updateUserID ",
                        "And da.IsEmployees = sa.IsEmployees AND da.OffDay = @DateFrom ",
                        "Left Join Dm_AbsenceType sd on (case when sa.IsEmployees = 'FALSE' then sc.AbsenceType else da.AbsenceType end) = sd.ID ",
                        "LEFT Join Dm_PROJECTEMPLOYEE pr on pr.ID = (case when sa.IsEmployees = 'FALSE' then sc.ProjectID else da.ProjectID end) ",
                    };
                    SqlConnect = string.Concat(stl);
                    if (this.OrganizationFilter != string.Empty)
                    {
                        SqlConnect = SqlConnect.Replace("1=1", GARRERIAMain.BuildParameterName("@Pr"));
                    }
                    if (GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
                    {
                        SqlConnect = SqlConnect.Replace("AND", "AND " + "FilterOutlet.FromOutletID IN (" + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + ") AND");
                    }
                    // The ordering is the same as in the other branch: IsEmployees 'FALSE' first,
                    // then work order and first name.
                    SqlConnect = SqlConnect + "Order By case when sa.IsEmployees = 'FALSE' then 10 else 12 end,pr.WorkOrder,sa.FirstName";
                    
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlConnect);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DateFrom", DbType.DateTime, this.todaywithoutTime);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DateTo", DbType.DateTime, this.fromDate);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@IsEmployees", DbType.DateTime, this.toDate);
                }
                // Existing rows are removed before LoadDataSet fills the same named table, so rows
                // from a previous load are not kept alongside the new ones.
                if (base.DataTable != null)
                {
                    base.DataTable.Clear();
                }
                // @Pr is added only when OrganizationFilter is set, which is the same condition
                // under which the SQL text was altered for it.
                if (OrganizationFilter != string.Empty)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Pr", DbType.String, OrganizationFilter);
                }
                // LoadDataSet fills base.DataSet under base.TableName. DataTable is then fetched
                // from the set again, since the fill may have created the table on the first load.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
                base.DataTable = base.DataSet.Tables[base.TableName];
                // The composite key of employee, staff-timesheet row and timesheet id lets later
                // code locate a row with Rows.Find on those three values.
                base.DataTable.PrimaryKey = new DataColumn[] { base.DataTable.Columns["employeeID"], base.DataTable.Columns["trID"], base.DataTable.Columns["timesheetId"] };
                // Copy duplicates both schema and rows, so later edits to base.DataTable do not
                // show in listTimesheet. The rename keeps the copy from carrying the source
                // table's name.
                listTimesheet = base.DataTable.Copy();
                listTimesheet.TableName = "copy";

                bool updateListEm = UpdateListEm();
                // This setting is read only after a load has run, so it keeps its previous value
                // when fromDate equals toDate.
                Calc_by_column_config = Convert.ToBoolean(GARRERIAMain.SystemVars["Timesheet_Old_Calc_Config_Column"]);
            }
            // Runs in every case, including when the date check skipped the query and the
            // settings.
            LoadOtherDm();
        }

        /// <summary>
        /// Load Empty data 
        /// </summary>
        public override void LoadEmptyData()
        {
            // WHERE 1=0 matches no rows, so the fill yields an empty table with the
            // eHRMStaffTimeSheet columns. These column names differ from the aliased columns
            // LoadData produces.
            string SqlConnect = " SELECT * FROM eHRMStaffTimeSheet WHERE 1=0 ";
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlConnect);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
            // The table is fetched from the DataSet after the fill, as in LoadData, before
            // LoadOtherDm runs.
            base.DataTable = base.DataSet.Tables[base.TableName];
            LoadOtherDm();
        }
    }
}
