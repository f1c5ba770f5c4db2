/*
 * Checks a leave request row against special-leave limits and counts the file attachments linked
 * to a row. CheckReasonSetup makes sure the reason-setup table is in the class's DataSet and looks
 * up the employee's setup row. When that setup sets a positive special-leave maximum and turns
 * special leave on, it checks two things: the request must start and end in the same calendar
 * month, and the special leave already recorded that month plus the request must stay within the
 * maximum. Recorded special leave is loaded from the database into the shared DataSet, so later
 * calls for the same employee reuse it. Each failure is either added to the caller's dictionary or
 * thrown. CountFileUpload reads an active flag and, only when it is set, loads and counts the
 * attachment rows for the row's employee and job codes.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Web;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Classes;
using Newtonsoft.Json;
using GARRERIA.HRMBusiness.OfficeManagement;
using System.Runtime.InteropServices.ComTypes;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        /// <summary>
        /// With a dictionary, validation messages are collected under the StartDate key and
        /// checking goes on. Without one, the first failure is thrown and the remaining checks are
        /// skipped.
        /// </summary>
        public void CheckReasonSetup(DataRow row,Dictionary<string, List<string>> dict = null)
        {
            if (DataSet.Tables.IndexOf(SYS_ReasonSetup_FieldName.TableName) < 0)
            {
                // Loads the reason-setup table only when the DataSet lacks it, so later calls on
                // the same DataSet reuse the copy already there.
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SYS_ReasonSetup_FieldName.TableName, CreateTimeType.Update);
            }
            DataTable vdtbReasonSetup = DataSet.Tables[SYS_ReasonSetup_FieldName.TableName];
            // The lookup below is keyed by employee code. Assigning the primary key needs the
            // employee-code values in this table to be unique, otherwise ADO.NET throws.
            vdtbReasonSetup.PrimaryKey = new System.Data.DataColumn[1] { vdtbReasonSetup.Columns[Hr_Employee_FieldName.EmployeeCode] };
            DataRow vrowSetup = vdtbReasonSetup.Rows.Find(row[Hr_Employee_FieldName.EmployeeCode]);
            // Employees with no setup row skip every special-leave check.
            if (vrowSetup != null)
            {
                decimal vdeMaxSpecialLeave = 0;
                bool isAddSpecialLeave = false;
                // Missing or unconvertible setup values leave the defaults of 0 and false, which
                // turn the special-leave rule off.
                try
                {
                    vdeMaxSpecialLeave = Convert.ToDecimal(vrowSetup[SYS_ReasonSetup_FieldName.MaxSpecialLeave]);
                }
                catch { }
                try
                {
                    isAddSpecialLeave = Convert.ToBoolean(vrowSetup[SYS_ReasonSetup_FieldName.IsAddSpecialLeave]);
                }
                catch { }
                try
                {
                    var vhasChildbirthReason = Convert.ToBoolean(vrowSetup[SYS_ReasonSetup_FieldName.HasChildbirthReason]);
                }
                catch { }
                // Both a positive maximum and the add flag are needed before any check runs.
                if (vdeMaxSpecialLeave > 0 && isAddSpecialLeave)
                {
                    var vdteStartDate = DateTime.Today; var vdteEndDate = DateTime.Today;
                    decimal vdeLeaves = 0;
                    // Values are converted in order. If one fails, it and every value after it
                    // keep their defaults: 0 leave days and today's date.
                    try
                    {
                        vdeLeaves = Convert.ToDecimal(row[Hr_Employee_Leave_About_Web_FieldName.Leaves]);
                        vdteStartDate = Convert.ToDateTime(row[Hr_Employee_Leave_About_Web_FieldName.StartDate]);
                        vdteEndDate = Convert.ToDateTime(row[Hr_Employee_Leave_About_Web_FieldName.EndDate]);
                    }
                    catch { }
                    // A request from 30 January to 2 February fails here, and so does one from 5
                    // March of one year to 5 March of the next, because the year is compared too.
                    if (vdteStartDate.Year != vdteEndDate.Year || vdteStartDate.Month != vdteEndDate.Month)
                    {
                        // The row's index in the class's table is passed so the error can point at
                        // that row. It is -1 when the row is not in that table.
                        var vindex = base.DataTable.Rows.IndexOf(row);
                        var veex = new GARRERIAException(null, GARRERIA.Global.Strings.Error.Leave_Date_Not_SpecialLeave, TableName, Hr_Employee_Leave_About_Web_FieldName.StartDate, vindex);
                        // The message details are built as employee code, separator, employee
                        // name, date label, then the start date in the date format.
                        veex.Data[GARRERIAException.MessageMetaData.ColumnValidation] = string.Concat(row[Hr_Employee_Leave_About_Web_FieldName.EmployeeCode].ToString(), GARRERIAException.MessageMetaData.Separator, row[Hr_Employee_FieldName.EmployeeName].ToString(), GARRERIAException.MessageMetaData.DateLabel, vdteStartDate.ToString(Formatter.Format.Date));
                        if (dict != null)
                        {
                            dict.TryAdd(Hr_Employee_Leave_About_Web_FieldName.StartDate, new List<string>()).Add(Error.Leave_Date_Not_SpecialLeave);
                        }
                        else
                        {
                            throw veex;
                        }
                    }
                    // Any failure while loading is swallowed. The sum below then reads from
                    // whatever special-leave table the DataSet already holds, and is skipped
                    // when it holds none.
                    try
                    {
                        var vstrDataLeaves = base.DataTable.AsEnumerable().Where(o => !o.RowState.Equals(DataRowState.Deleted)).Select(o => o[SYS_ReasonSetup_FieldName.ReasonSetupCode].ToString()).Distinct().ToArray();
                        var vstrLeaveCodes = string.Join(Session.Character.COMMA, vstrDataLeaves);

                        // The query window spans from the earliest to the latest DateEff in the
                        // table, widened to whole months. For example, DateEff values of 10 March
                        // and 20 May give a window from 1 March to the end of May.
                        var vMinDateValue = base.DataTable.AsEnumerable().Select(o => Convert.ToDateTime(o[SYS_ReasonSetup_FieldName.DateEff])).Distinct()?.ToList()?.Min();
                        var vMaxDateValue = base.DataTable.AsEnumerable().Select(o => Convert.ToDateTime(o[SYS_ReasonSetup_FieldName.DateEff])).Distinct()?.ToList()?.Max();
                        if (vMinDateValue != null)
                        {
                            vMinDateValue = Functions.DayStartOfMonth(vMinDateValue.Value.Month, vMinDateValue.Value.Year);
                        }
                        if (vMaxDateValue != null)
                        {
                            vMaxDateValue = Functions.DayEndOfMonth(vMaxDateValue.Value.Month, vMaxDateValue.Value.Year);
                        }
                        // The special-leave rows are loaded once per employee and DataSet. Later
                        // rows of an employee already loaded reuse that load instead of
                        // querying again.
                        if (DataSet.Tables.IndexOf(tb_Tran_SpecialLeave) < 0 || !DataSet.Tables[tb_Tran_SpecialLeave].AsEnumerable().Any(o => o.RowState != DataRowState.Deleted && o[Hr_Leave_SpecialLeave_FieldName.EmployeeCode].ToString() == row[Hr_Employee_FieldName.EmployeeCode].ToString()))
                        {
                            // Selects this employee's special-leave rows whose ActingDate falls
                            // inside that window. The values are passed as parameters, not written
                            // into the SQL text.
                            var dt = @"SELECT * FROM " + tb_Tran_SpecialLeave.ToString()
                                                  + @" WHERE EmployeeCode = @" + Hr_Leave_SpecialLeave_FieldName.EmployeeCode
                                                  + @" AND ActingDate BETWEEN @FromDate"
                                                  + @" AND @ToDate";
                            DbCommand vdbcCommand = GARRERIAMain.DbMain.GetSqlStringCommand(dt);
                            GARRERIAMain.DbMain.AddInParameter(vdbcCommand, Hr_Leave_SpecialLeave_FieldName.EmployeeCode, DbType.String, row[Hr_Employee_FieldName.EmployeeCode].ToString());
                            GARRERIAMain.DbMain.AddInParameter(vdbcCommand, "FromDate", DbType.DateTime, vMinDateValue);
                            GARRERIAMain.DbMain.AddInParameter(vdbcCommand, "ToDate", DbType.DateTime, vMaxDateValue);
                            DataTable vdt = GARRERIAMain.DbMain.LoadDataTable(vdbcCommand, tb_Tran_SpecialLeave);
                            // The first load adds the table. Later loads merge into it, so rows
                            // already held for other employees stay.
                            if (DataSet.Tables.IndexOf(tb_Tran_SpecialLeave) < 0)
                                DataSet.Tables.Add(vdt);
                            else
                                DataSet.Tables[tb_Tran_SpecialLeave].Merge(vdt);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    // The limit applies only to the month the request starts in. The same-month
                    // check above keeps the request inside that month.
                    var vdteSpecialStartDate = Functions.DayStartOfMonth(vdteStartDate.Month, vdteStartDate.Year);
                    var vdteSpecialEndDate = Functions.DayEndOfMonth(vdteStartDate.Month, vdteStartDate.Year);
                    // Days already recorded for this employee in the start month plus this request
                    // must not exceed the maximum. For example, 2 taken plus 1.5 requested against
                    // a maximum of 3 fails, while 1.5 plus 1.5 passes because equality is allowed.
                    if (DataSet.Tables.IndexOf(tb_Tran_SpecialLeave) >= 0 && DataSet.Tables[tb_Tran_SpecialLeave].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && o[Hr_Leave_SpecialLeave_FieldName.EmployeeCode].ToString() == row[Hr_Employee_FieldName.EmployeeCode].ToString() && Convert.ToDateTime(o["ActingDate"]) >= vdteSpecialStartDate && Convert.ToDateTime(o["ActingDate"]) <= vdteSpecialEndDate).Select(o => o[Hr_Leave_SpecialLeave_FieldName.No_OfDate].ToDecimal()).Sum() + vdeLeaves > vdeMaxSpecialLeave)
                    {
                        // Reports the error the same way as the same-month check, but with the
                        // maximum-leave message.
                        var vindex = base.DataTable.Rows.IndexOf(row);
                        var veex = new GARRERIAException(null, GARRERIA.Global.Strings.Error.Max_Leave_SpecialLeave, TableName, Hr_Employee_Leave_About_Web_FieldName.StartDate, vindex);
                        veex.Data[GARRERIAException.MessageMetaData.ColumnValidation] = string.Concat(row[Hr_Employee_Leave_About_Web_FieldName.EmployeeCode].ToString(), GARRERIAException.MessageMetaData.Separator, row[Hr_Employee_FieldName.EmployeeName].ToString(), GARRERIAException.MessageMetaData.DateLabel, vdteStartDate.ToString(Formatter.Format.Date));
                        if (dict != null)
                        {
                            dict.TryAdd(Hr_Employee_Leave_About_Web_FieldName.StartDate, new List<string>()).Add(Error.Max_Leave_SpecialLeave);
                        }
                        else
                        {
                            throw veex;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the number of attachment rows, or 0 when the active flag is off or nothing is
        /// attached. The out flag reports whether the active flag was read as true.
        /// </summary>
        public int CountFileUpload(DataRow row,out bool activefile)
        {
            DateTime vdteStartDate = DateTime.Today;
            DateTime vdteEndDate = DateTime.Today;
            int vintRowsAttach = 0;
            activefile = false;
            // The start date feeds the month window below. If the row's values cannot be
            // converted, it stays today.
            try
            {
                var vdeLeavesHour = Convert.ToDecimal(row[Hr_Employee_Leave_About_Web_FieldName.Leaves]);
                vdteStartDate = Convert.ToDateTime(row[Hr_Employee_Leave_About_Web_FieldName.StartDate]);
                var vdteEndDateOrigin = Convert.ToDateTime(row[Hr_Employee_Leave_About_Web_FieldName.EndDate]);
            }
            catch { }
            string vstrQuery = @"SELECT IsActive FROM dbo.HR_LeaveSetup  WHERE LSLCode = @LSLCode";
            DbCommand vdbcSkill = GARRERIAMain.DbMain.GetSqlStringCommand(vstrQuery);
            GARRERIAMain.DbMain.AddInParameter(vdbcSkill,  Hr_Employee_FieldName.EmployeeCode, DbType.String, row[Hr_Employee_FieldName.EmployeeCode].ToString());
            // When the query returns no row, the result is null and the flag stays false, so no
            // attachments are loaded.
            var vobjCheckActiveFile = GARRERIAMain.DbMain.ExecuteScalar(vdbcSkill);
            if (vobjCheckActiveFile != null)
            {
                activefile = Convert.ToBoolean(vobjCheckActiveFile);
            }
            if (activefile)
            {
                // The start month of the request gives these month bounds.
                var vdteStartDate_ = Functions.DayStartOfMonth(vdteStartDate.Month, vdteStartDate.Year);
                var vdteEndDate_ = Functions.DayEndOfMonth(vdteStartDate.Month, vdteStartDate.Year);
                Job_Tran_File_Attach vdtbJob_Tran_File_Attach = new Job_Tran_File_Attach(GARRERIAMain, false);
                // Attachments are looked up by the row's employee code and job code, so the row
                // must contain both columns.
                vdtbJob_Tran_File_Attach.LoadByListFrKeyReference(row[Hr_Employee_FieldName.EmployeeCode].ToString(), row[OJ_PostedJob_FieldName.JobCode].ToString());
                // An empty result leaves the count at 0.
                if (vdtbJob_Tran_File_Attach.DataTable.Rows.Count > 0)
                {
                    vintRowsAttach = vdtbJob_Tran_File_Attach.DataTable.Rows.Count;
                }
            }
            return vintRowsAttach;
        }
    }
}
