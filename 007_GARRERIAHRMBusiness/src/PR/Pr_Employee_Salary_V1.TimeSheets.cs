/*
 * Loads a date range of shift-slot timesheets, holiday slots and extra-overtime dates into three
 * named tables of the object's shared DataSet, keyed so later salary steps can look rows up. Each
 * of the three loads follows the same steps: build a SQL string, append the EmpCode filter
 * fragment and an ordering, bind the date parameters, clear any earlier table of that name, fill
 * it and set its primary key. A non-empty Module_Calculator switches each query to its module
 * variant, which uses a table named by that value where one is referenced and sorts by employee
 * first. The method returns true when all three loads finish and rethrows any error.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using Dm_Hr_Leave_Reason = GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        /// <summary>
        /// Lay toan bo ke hoach lam viec, nghi phep cua nhan vien trong khoang thoi gian chi dinh. Bao gồm cả làm thêm giờ, hoặc tổng thời gian làm thêm giờ (nếu có kế hoạch phê duyệt) và thời gian làm thêm giờ thực tế nếu có.
        /// </summary>
        private bool TimeSheets(string EmpCode, DateTime FromDate, DateTime ToDate, string Module_Calculator)
        {
            try
            {
                // EmpCode is a SQL fragment placed right after the Where conditions, not a bare
                // code; an empty one becomes the always-true " And 1 = 1" so the appended text
                // still parses and no rows are filtered out.
                if (EmpCode == string.Empty)
                    EmpCode = " And 1 = 1";
                // In module mode, occurrences of the Hr_EmployeeID_Type.EmployeeCode_V2 text in
                // the fragment are replaced by EmployeeCode_V3 before the fragment is appended to
                // the queries below.
                if (Module_Calculator.Length > 0)
                    EmpCode = EmpCode.Replace(Hr_EmployeeID_Type.EmployeeCode_V2, Hr_EmployeeID_Type.EmployeeCode_V3 );
                string vsSQL = string.Empty, vsTable = string.Empty;
                DbCommand vcmd = this.GARRERIAMain.DbMain.SQLCommand;
                // Convert.ToInt32 gives 0 when the system variable comes back null and throws if
                // its text is not numeric, so a missing setting makes IS_LEAVE match leave reason
                // 0.
                int vLeaveReasonID = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("Leave_Reason_ID"));

                if (Module_Calculator == string.Empty)
                {
                    // Per slot flags: IS_LEAVE when the leave reason is the system leave reason;
                    // IS_WORK when the effective day type (detail SPER_ID, else the employee's) is
                    // a work day and neither in nor out reason is the forget reason; IS_FORGET is
                    // exactly the opposite of IS_WORK; IS_UNKNOW when either reason is the unknown
                    // reason. Null reasons count as 0. Example: work day with OUT_REASON_ID equal
                    // to the forget reason gives IS_WORK 0, IS_FORGET 1; a non-work day also gives
                    // IS_FORGET 1.
                    vsSQL = "Select T.HR_ShiftWork_Times_V1_ID As ID, S.EMP_CODE, IsNull(D.SPER_ID, S.SPER_ID) As SPER_ID, T.DATE_WORK, D.HR_WORK_HOURS_ID, D.START_TIME, D.STT, T.MORNING_FROM, T.MORNING_TO, T.AFTERNOON_FROM, T.AFTERNOON_TO, Case When T.HR_LEAVE_REASON_ID = " + this.GARRERIAMain.BuildParameterName("LeaveReason") +
                            " Then 1 Else 0 End As IS_LEAVE, Case When IsNull(D.SPER_ID, S.SPER_ID) = " + this.GARRERIAMain.BuildParameterName("SPER_ID") +
                            " And IsNull(T.IN_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_ID") +
                            " And IsNull(T.OUT_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_ID") +
                            " Then 1 Else 0 End As IS_WORK, Case When IsNull(D.SPER_ID, S.SPER_ID) = " + this.GARRERIAMain.BuildParameterName("SPER_ID") +
                            " And IsNull(T.IN_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_ID") +
                            " And IsNull(T.OUT_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_ID") +
                            " Then 0 Else 1 End As IS_FORGET, Case When IsNull(T.IN_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_UNKNOW_ID") +
                            " And IsNull(T.OUT_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_UNKNOW_ID") +
                            " Then 0 Else 1 End As IS_UNKNOW, Case When T.HR_LEAVE_REASON_ID = " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_UNKNOW_ID") +
                            " Then 1 Else 0 End As IS_UNKNOW_REASON From HR_ShiftWork_Employees_V1 S, HR_ShiftWork_Details_V1 D, HR_ShiftWork_Times_V1 T Where T.HR_ShiftWork_Employees_V1_ID = S.HR_ShiftWork_Employees_V1_ID And D.HR_ShiftWork_Details_V1_ID = T.HR_ShiftWork_Details_V1_ID And T.DATE_WORK Between " +
                            this.GARRERIAMain.DbMain.BuildParameterName("FROM_DATE") + " And " + this.GARRERIAMain.DbMain.BuildParameterName("TO_DATE") + " ";
                    // Slots come back ordered by date and then by STT within each day.
                    vsSQL = vsSQL + EmpCode + " Order By T.DATE_WORK, D.STT";
                }
                else
                {
                    // Same flags as the plain query plus FORMULABYSHIFT from the table named by
                    // Module_Calculator, joined on the shift detail ID; as a plain join, slots
                    // whose detail has no row in that table are left out.
                    vsSQL = "Select T.HR_ShiftWork_Times_V1_ID As ID, S.EMP_CODE, IsNull(D.SPER_ID, S.SPER_ID) As SPER_ID, T.DATE_WORK, D.HR_WORK_HOURS_ID, D.START_TIME, D.STT, A.FORMULABYSHIFT, T.MORNING_FROM, T.MORNING_TO, T.AFTERNOON_FROM, T.AFTERNOON_TO, Case When T.HR_LEAVE_REASON_ID = " + this.GARRERIAMain.BuildParameterName("LeaveReason") +
                            " Then 1 Else 0 End As IS_LEAVE, Case When IsNull(D.SPER_ID, S.SPER_ID) = " + this.GARRERIAMain.BuildParameterName("SPER_ID") +
                            " And IsNull(T.IN_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_ID") +
                            " And IsNull(T.OUT_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_ID") +
                            " Then 1 Else 0 End As IS_WORK, Case When IsNull(D.SPER_ID, S.SPER_ID) = " + this.GARRERIAMain.BuildParameterName("SPER_ID") +
                            " And IsNull(T.IN_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_ID") +
                            " And IsNull(T.OUT_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_ID") +
                            " Then 0 Else 1 End As IS_FORGET, Case When IsNull(T.IN_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_UNKNOW_ID") +
                            " And IsNull(T.OUT_REASON_ID, 0) <> " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_UNKNOW_ID") +
                            " Then 0 Else 1 End As IS_UNKNOW, Case When T.HR_LEAVE_REASON_ID = " + this.GARRERIAMain.BuildParameterName("HR_LEAVE_REASON_UNKNOW_ID") +
                            " Then 1 Else 0 End As IS_UNKNOW_REASON From HR_ShiftWork_Employees_V1 S, HR_ShiftWork_Details_V1 D, HR_ShiftWork_Times_V1 T, " + Module_Calculator +
                            " A Where A.HR_ShiftWork_Details_V1_ID = D.HR_ShiftWork_Details_V1_ID And T.HR_ShiftWork_Employees_V1_ID = S.HR_ShiftWork_Employees_V1_ID And D.HR_ShiftWork_Details_V1_ID = T.HR_ShiftWork_Details_V1_ID And T.DATE_WORK Between " +
                            this.GARRERIAMain.DbMain.BuildParameterName("FROM_DATE") + " And " + this.GARRERIAMain.DbMain.BuildParameterName("TO_DATE") + " ";
                    // Sorting by EMP_CODE first keeps each employee's rows together when several
                    // employees are loaded at once.
                    vsSQL = vsSQL + EmpCode + " Order By S.EMP_CODE, T.DATE_WORK, D.STT";
                }
                vsTable = "TimeSheets_V3";
                // The command is rebuilt for each query, so every load binds its own parameters.
                vcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(vsSQL);
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "FROM_DATE", DbType.Date, FromDate);
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "TO_DATE", DbType.Date, ToDate);
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "LeaveReason", DbType.String, vLeaveReasonID);
                // SPER_ID and HR_LEAVE_REASON_ID each appear twice in the SQL text but are bound
                // once by name.
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "SPER_ID", DbType.String, Hr_Workday_Type.DayOfWork);
                // Both reason IDs are looked up in the Dm_Hr_Leave_Reason table, which must
                // already be in this.DataSet before this method runs, because the indexer returns
                // null for a missing table name.
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "HR_LEAVE_REASON_UNKNOW_ID", DbType.String, Dm_Hr_Leave_Reason.GetReason_ID(this.DataSet.Tables["Dm_Hr_Leave_Reason"], Hr_Reason_Type.Is_Unknow));
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "HR_LEAVE_REASON_ID", DbType.String, Dm_Hr_Leave_Reason.GetReason_ID(this.DataSet.Tables["Dm_Hr_Leave_Reason"], Hr_Reason_Type.Is_Forget));
                // Rows left from an earlier call are removed before the fill, so the table holds
                // only the period just requested.
                if (this.DataSet.Tables[vsTable] != null)
                    this.DataSet.Tables[vsTable].Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(vcmd, this.DataSet, vsTable);
                var vkey = new[] { this.DataSet.Tables[vsTable].Columns["ID"] };
                // The ID key lets later code use Rows.Find; setting it throws if the query
                // returned duplicate IDs.
                this.DataSet.Tables[vsTable].PrimaryKey = vkey;

                if (Module_Calculator == string.Empty)
                {
                    // Holiday slots: rows whose effective day type or leave reason equals
                    // Hr_Reason_Type.Is_Holiday, both compared against the single
                    // HOLIDAY_REASON_ID parameter.
                    vsSQL = "Select T.HR_ShiftWork_Times_V1_ID As ID, S.EMP_CODE, IsNull(D.SPER_ID, S.SPER_ID) As SPER_ID, T.DATE_WORK, D.HR_WORK_HOURS_ID, D.START_TIME, D.STT From HR_ShiftWork_Employees_V1 S, HR_ShiftWork_Details_V1 D, HR_ShiftWork_Times_V1 T Where T.HR_ShiftWork_Employees_V1_ID = S.HR_ShiftWork_Employees_V1_ID And D.HR_ShiftWork_Details_V1_ID = T.HR_ShiftWork_Details_V1_ID And T.DATE_WORK Between " +
                            this.GARRERIAMain.DbMain.BuildParameterName("FROM_DATE") + " And " + this.GARRERIAMain.DbMain.BuildParameterName("TO_DATE") +
                            " And (IsNull(D.SPER_ID, S.SPER_ID) = " + this.GARRERIAMain.DbMain.BuildParameterName("HOLIDAY_REASON_ID") +
                            " Or T.HR_LEAVE_REASON_ID = " + this.GARRERIAMain.DbMain.BuildParameterName("HOLIDAY_REASON_ID") + ")";
                    vsSQL = vsSQL + EmpCode + " Order By T.DATE_WORK, D.STT";
                }
                else
                {
                    // The module variant adds HOURS_TYPE but, unlike the first query, joins no
                    // table named by Module_Calculator.
                    vsSQL = "Select T.HR_ShiftWork_Times_V1_ID As ID, S.EMP_CODE, IsNull(D.SPER_ID, S.SPER_ID) As SPER_ID, T.DATE_WORK, D.HR_WORK_HOURS_ID, D.START_TIME, D.STT, T.HOURS_TYPE From HR_ShiftWork_Employees_V1 S, HR_ShiftWork_Details_V1 D, HR_ShiftWork_Times_V1 T Where T.HR_ShiftWork_Employees_V1_ID = S.HR_ShiftWork_Employees_V1_ID And D.HR_ShiftWork_Details_V1_ID = T.HR_ShiftWork_Details_V1_ID And T.DATE_WORK Between " +
                            this.GARRERIAMain.DbMain.BuildParameterName("FROM_DATE") + " And " + this.GARRERIAMain.DbMain.BuildParameterName("TO_DATE") +
                            " And (IsNull(D.SPER_ID, S.SPER_ID) = " + this.GARRERIAMain.DbMain.BuildParameterName("HOLIDAY_REASON_ID") +
                            " Or T.HR_LEAVE_REASON_ID = " + this.GARRERIAMain.DbMain.BuildParameterName("HOLIDAY_REASON_ID") + ")";
                    vsSQL = vsSQL + EmpCode + " Order By S.EMP_CODE, T.DATE_WORK, D.STT";
                }
                // Stored separately from TimeSheets_V3; an ID can occur in both tables since the
                // holiday rows come from the same slot table.
                vsTable = "TimeSheets_V3_PayGoing";
                vcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(vsSQL);
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "FROM_DATE", DbType.Date, FromDate);
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "TO_DATE", DbType.Date, ToDate);
                // HOLIDAY_REASON_ID is bound directly to the Is_Holiday constant rather than
                // looked up in Dm_Hr_Leave_Reason.
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "HOLIDAY_REASON_ID", DbType.String, Hr_Reason_Type.Is_Holiday);
                if (this.DataSet.Tables[vsTable] != null)
                    this.DataSet.Tables[vsTable].Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(vcmd, this.DataSet, vsTable);
                var vkey_new = new[] { this.DataSet.Tables[vsTable].Columns["ID"] };
                // As with TimeSheets_V3, the slot ID alone is the key, so duplicates would make
                // this assignment throw.
                this.DataSet.Tables[vsTable].PrimaryKey = vkey_new;

                if (Module_Calculator == string.Empty)
                {
                    // Extra overtime entries per date, carrying PRO_ID, EXTRA_TYPE and HOURS; the
                    // same EmpCode fragment filters on alias S here.
                    vsSQL = "Select S.Pr_Extra_Overtime_Dates_ID As ID, S.EMP_CODE, S.SPER_ID, S.DATE_WORK, S.PRO_ID, S.EXTRA_TYPE, S.HOURS From Pr_Extra_Overtime_Dates S Where S.DATE_WORK Between " +
                            this.GARRERIAMain.BuildParameterName("FROM_DATE") + " And " + this.GARRERIAMain.BuildParameterName("TO_DATE") + " ";
                    vsSQL = vsSQL + EmpCode + " Order By S.DATE_WORK";
                }
                else
                {
                    // In module mode the source table name is Pr_Extra_Overtime_Dates_ followed by
                    // the Module_Calculator value, while the loaded table keeps the plain name.
                    vsSQL = "Select S.Pr_Extra_Overtime_Dates_ID As ID, S.EMP_CODE, S.SPER_ID, S.DATE_WORK, S.PRO_ID, S.EXTRA_TYPE, S.HOURS From Pr_Extra_Overtime_Dates_" + Module_Calculator +
                            " S Where S.DATE_WORK Between " + this.GARRERIAMain.BuildParameterName("FROM_DATE") + " And " + this.GARRERIAMain.BuildParameterName("TO_DATE") + " ";
                    vsSQL = vsSQL + EmpCode + " Order By S.EMP_CODE, S.DATE_WORK";
                }
                vsTable = "Pr_Extra_Overtime_Dates";
                vcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(vsSQL);
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "FROM_DATE", DbType.Date, FromDate);
                this.GARRERIAMain.DbMain.AddInParameter(vcmd, "TO_DATE", DbType.Date, ToDate);
                if (this.DataSet.Tables[vsTable] != null)
                    this.DataSet.Tables[vsTable].Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(vcmd, this.DataSet, vsTable);
                // The key combines ID, SPER_ID and DATE_WORK, so a lookup needs all three values.
                var vkey1 = new[] { this.DataSet.Tables[vsTable].Columns["ID"], this.DataSet.Tables[vsTable].Columns["SPER_ID"], this.DataSet.Tables[vsTable].Columns["DATE_WORK"] };
                this.DataSet.Tables[vsTable].PrimaryKey = vkey1;
                // Reached only when all three tables have loaded and received their keys; any
                // failure on the way leaves via the catch instead.
                return true;
            }
            catch (Exception ex)
            {

                // Any exception from the queries or key setup goes back to the caller, so false is
                // never returned.
                throw ex;
            }
        }
    }
}
