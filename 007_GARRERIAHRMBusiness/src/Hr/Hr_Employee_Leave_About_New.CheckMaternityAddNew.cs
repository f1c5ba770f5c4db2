/*
 * Holds the leave-record operations of Hr_Employee_Leave_About_New: the checks run before a leave
 * request is accepted, the loading of lookup tables into the shared DataSet, and the creation of
 * new rows. Both checks read the database directly with parameterised commands and return true
 * when the request conflicts or goes over a limit. LoadOtherDm fills DataSet tables only when they
 * are absent, so repeated calls reuse what is already loaded. AddNew and AddNewImport start each
 * row with the same defaults, and only AddNew goes on to assign approvers.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        /// <summary>
        /// Returns true when the range StartDate to EndDate, both ends inclusive, overlaps the
        /// employee's latest NGHIMCON_F3 record that has not been withdrawn, cancelled or rejected.
        /// Only that single latest record, the one with the greatest From_Date, is compared, so an
        /// older record is not checked.
        /// </summary>
        public bool CheckMaternity(DateTime StartDate, DateTime EndDate, string Employee_Id)
        {
            // The three status values are joined into the SQL text from Job_Tran_Status constants,
            // while the employee id goes in as a parameter.
            var l = new string[]{"SELECT top 1 * FROM Hr_Employee_Leave_About"
                    , " WHERE [Employee_ID] = @Employee_ID"
                    , " AND ([Status] <> '", Job_Tran_Status.WITHDRAW, "' AND [Status] <> '", Job_Tran_Status.CANCEL, "' AND [Status] <> '", Job_Tran_Status.REJECT, "')"
                    , " AND [Type_Of_Leave] = 'NGHIMCON_F3'"
                    , " ORDER BY From_Date DESC"};

            string sql = string.Concat(l);
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "Employee_ID", DbType.String, Employee_Id);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "dt");
            // With no qualifying record, control falls through to false.
            if (dt.Rows.Count > 0)
            {
                DateTime from_date = Convert.ToDateTime(dt.Rows[0]["From_Date"]);
                DateTime to_date = Convert.ToDateTime(dt.Rows[0]["To_Date"]);
                // The two tests form an overlap test. For a record running from 1 Mar to 30 Jun, a
                // request for 15 Jun to 20 Jun gives 15 Jun <= 30 Jun and 20 Jun >= 1 Mar, so the
                // result is true. A request for 1 Jul to 5 Jul fails the first test.
                if (StartDate <= to_date)
                {
                    if (EndDate >= from_date)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true when the days already taken in Day's month for this leave type, plus
        /// day_leave_nums, exceed the quota for the type. An empty Employee_Id or Type_Leave skips
        /// every query and returns false.
        /// </summary>
        public bool CheckOver_DayLeaveMonth(int day_leave_nums, DateTime Day, string Employee_Id, string Type_Leave)
        {
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                if(!string.IsNullOrEmpty(Type_Leave))
                {
                    int val_nums = 0;
                    // The total starts at 0. With past rows of 2 and 3, a request of 1 and a quota
                    // of 6, the total is 0 + 5 + 1 = 6, which is not above 6, so the result is
                    // false.
                    int Day_Leave_Over = 0;
                    // The quota is read from the Subject column of the first row whose leave type
                    // matches and whose shift exists in Hr_Employee_Shift. The other selected
                    // columns are not read here.
                    string sql_cot = "SELECT Day_Leave_Line1_quota, Day_Leave_Line2_quota, Day_Leave_Line3_quota, Day_Leave_Line4_quota, Day_Leave_Summer_quota,Subject,Start_Time,End_Time,Hr_Employee_Shift.Shift_Code FROM Hr_Employee_Calendar_Leave_Detail INNER JOIN Hr_Employee_Shift ON Hr_Employee_Calendar_Leave_Detail.Shift_Code=Hr_Employee_Shift.Shift_Code WHERE Type_Of_Leave = @Type_Of_Leave";
                    DbCommand cmd_quota = GARRERIAMain.DbMain.GetSqlStringCommand(sql_cot);
                    GARRERIAMain.DbMain.AddInParameter(cmd_quota, "Type_Of_Leave", DbType.String, Type_Leave);
                    DataTable dt_quota = GARRERIAMain.DbMain.LoadDataTable(cmd_quota, "dt_quota");
                    // If no calendar row matches, val_nums stays 0.
                    if (dt_quota.Rows.Count > 0)
                    {
                        val_nums= Convert.ToInt32(dt_quota.Rows[0]["Subject"]);
                    }
                    // The month window is built from midnight of the first day to midnight of the
                    // last day. For Day = 15 Feb 2024, the window is 1 Feb 2024 to 29 Feb 2024.
                    DateTime firstDayMonth = new DateTime(Day.Year, Day.Month, 1);

                    DateTime last = new DateTime(Day.Year, Day.Month, 1);
                    last = last.AddMonths(+1);
                    DateTime lastDayOfMonth = last.AddDays(-1);

                    // This query excludes rows with WITHDRAW, CANCEL or DELETED written as
                    // literals, which is a different set of exclusions from the Job_Tran_Status
                    // values used by CheckMaternity.
                    var sql = new string[]{"SELECT Day_Leave_Nums FROM Hr_Employee_Leave_About"
                    ," WHERE [Status] <> 'WITHDRAW' AND [Status] <> 'CANCEL' AND [Status] <> 'DELETED'"
                    ," AND Employee_ID = @Employee_ID"
                    ," AND Type_Of_Leave = @Type_Of_Leave"
                    ," AND Day_Leave_Date >= @Day_Leave_Date1 AND Day_Leave_Date <= @Day_Leave_Date2"
                };
                    string s = string.Concat(sql);
                    DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(s);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "Employee_ID", DbType.String, Employee_Id);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "Type_Of_Leave", DbType.String, Type_Leave);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "Day_Leave_Date1", DbType.DateTime, firstDayMonth);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "Day_Leave_Date2", DbType.DateTime, lastDayOfMonth);
                    DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "dt");
                    if (dt.Rows.Count > 0)
                    {
                        // Field<int> throws if a Day_Leave_Nums value is DBNull.
                        foreach (int number_day_leave_nums in dt.AsEnumerable().Select(x => x.Field<int>("Day_Leave_Nums")).ToList())
                        {
                            Day_Leave_Over += number_day_leave_nums;
                        }
                        Day_Leave_Over = Day_Leave_Over + day_leave_nums;
                        if (Day_Leave_Over > val_nums)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// The first block runs only when table_name is Hr_Early_Start_Late_End_Leave_Detail. The
        /// Hr_Employee block runs on every call whenever that table is not yet in the DataSet.
        /// </summary>
        public override void LoadOtherDm(string table_name)
        {
            if (StringHelper.Equals(table_name, "Hr_Early_Start_Late_End_Leave_Detail"))
            {
                if (DataSet.Tables.IndexOf("Hr_Early_Start_Late_End_Leave_Detail") < 0)
                {
                    // The organisation filter is concatenated into the SQL as text, after the date
                    // conditions.
                    string organization_filter = GetOrganizationFilter();

                    string[] l = new string[]{"SELECT Hr_Early_Start_Late_End_Leave_Detail.* FROM Hr_Early_Start_Late_End_Leave_Detail WHERE Hr_Early_Start_Late_End_Leave_Detail.Day_Leave_Date >= ",
                        GARRERIAMain.BuildParameterName("From_Date"),
                        " AND Hr_Early_Start_Late_End_Leave_Detail.Day_Leave_Date <= ",
                        GARRERIAMain.BuildParameterName("To_Date"),
                        " ",
                        organization_filter,
                        " ORDER BY [Approve_Early_Leave_Start_Time]"
                    };

                    string sql = String.Concat(l);
                    DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // The query is limited to the current year, from the start of that year to its
                    // end.
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "From_Date", DbType.DateTime, GARRERIAMain.DayStartOfCurrentYear);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "To_Date", DbType.DateTime, GARRERIAMain.DayEndOfCurrentYear);
                    GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "Hr_Early_Start_Late_End_Leave_Detail");

                    DataTable dtb = DataSet.Tables["Hr_Early_Start_Late_End_Leave_Detail"];
                    // Setting Employee_ID as the key requires one row per employee. Assigning the
                    // key throws if the loaded rows contain duplicate Employee_ID values.
                    dtb.PrimaryKey = new DataColumn[]{DataSet.Tables["Hr_Early_Start_Late_End_Leave_Detail"]
                                                          .Columns["Employee_ID"]
                    };

                }
            }

            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {

                string should_hr_employee_filter = string.Empty;

                // If the system variable is missing or cannot be read, the exception is swallowed
                // and the filter stays empty. In that case every employee is loaded with the "1 =
                // 1" condition.
                try
                {
                    should_hr_employee_filter = GARRERIAMain.SystemVars["should_hr_employee_filter"].ToString();
                }
                catch (Exception)
                {
                }

                // The web branch and the non-web branch make identical calls.
                if (GARRERIAMain.IsWeb)
                {
                    if (!string.IsNullOrEmpty(should_hr_employee_filter))
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "ManagementBO", string.Format("1 = 1 AND {0}", Functions.PopulateString(should_hr_employee_filter)));
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "ManagementBO", "1 = 1");
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(should_hr_employee_filter))
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "ManagementBO", string.Format("1 = 1 AND {0}", Functions.PopulateString(should_hr_employee_filter)));
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "ManagementBO", "1 = 1");
                    }
                }
            }
        }


        /// <summary>
        /// Joins every leave record with the employee's name, organisation and position columns and
        /// orders the result by Employee_ID. The returned table is named Hr_Employee.
        /// </summary>
        private DataTable LoadDataTable_Employee()
        {
            string sql = "SELECT Hr_Employee.Employee_Id1,Hr_Employee.Employee_Id, Hr_Employee.Full_Name, Hr_Employee.Org_Name,Hr_Employee.Title, Hr_Employee.Assignment_Type_Name,Hr_Employee.Employee_Group_Desc,Hr_Employee.PositionName, Hr_Employee_Leave_About.* FROM Hr_Employee_Leave_About INNER JOIN Hr_Employee ON Hr_Employee_Leave_About.Employee_ID = Hr_Employee.Employee_ID order by Hr_Employee_Leave_About.Employee_ID";
            return GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "Hr_Employee");
        }

        #region add new
        /// <summary>
        /// Fills the row from base.AddNew with the current Employee_Id, the current time, the
        /// creator id 0 and the organisation code HCM. Status is set to DRAFT only when it is
        /// empty, so a status supplied by the base row is kept.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["Employee_ID"] = Employee_Id;
            dr["Created_By"] = 0;
            dr["Created_Date"] = DateTime.Now;
            dr["Date_Effective"] = DateTime.Now;
            dr["Org_Code"] = "HCM";
            if (StringHelper.Equals(dr["Status"].ToString(), String.Empty))
            {
                dr["Status"] = Job_Tran_Status.DRAFT;
            }

            // Approvers are attached through SetManager only for requests that are not already
            // approved.
            if (!is_Approved)
            { 
                SetManager(dr, Job_Tran_Id, "", "");
            }
            return dr;
        }
        /// <summary>
        /// Applies the same defaults as AddNew but never calls SetManager, so rows created here are
        /// not given managers.
        /// </summary>
        public DataRow AddNewImport()
        {
            DataRow dr = base.AddNew();
            dr["Employee_ID"] = Employee_Id;
            dr["Created_By"] = 0;
            dr["Created_Date"] = DateTime.Now;
            dr["Date_Effective"] = DateTime.Now;
            dr["Org_Code"] = "HCM";
            if (StringHelper.Equals(dr["Status"].ToString(), String.Empty))
            {
                dr["Status"] = Job_Tran_Status.DRAFT;
            }
            return dr;
        }

        #endregion
    }
}
