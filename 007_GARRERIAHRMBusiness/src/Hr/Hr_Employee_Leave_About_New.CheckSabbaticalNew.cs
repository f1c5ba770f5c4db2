/*
 * Checks whether a leave row of a sabbatical leave type would take an employee past their
 * available sabbatical hours. The check adds up the hours already booked on this table for the
 * same year and compares them with an entitlement. The entitlement comes from a per-year cached
 * sabbatical calculation, a per-leave-type reason value and a configured hours-per-day factor,
 * minus remaining paid leave already recorded elsewhere. Failures either throw or, when a
 * dictionary is supplied, are collected into it under a key so that many rows can be validated in
 * one pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Web;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        /// <summary>
        /// Validates one row; when dict is null the first problem throws, otherwise each message is
        /// appended to the list under "Leave_Type" or "Sabbatical" and checking continues.
        /// </summary>
        public void CheckSabbaticalNew(DataRow row, Dictionary<string, List<string>> dict = null)
        {

            decimal gioSabbaticalPhep = 0;
            decimal giohh = 0;
            // A new row is checked only while it is still a draft; rows already in the workflow
            // are checked in any of the four later statuses.
            var addNew = row.RowState == DataRowState.Added &&
                         SqlHelper.Equals(row["Job_Tran_Status"].ToString(), Job_Tran_Status.DRAFT);  
            var edit = SqlHelper.Equals(row["Job_Tran_Status"].ToString(), Job_Tran_Status.CHECK) ||
                       SqlHelper.Equals(row["Job_Tran_Status"].ToString(), Job_Tran_Status.CHECKED) ||
                       SqlHelper.Equals(row["Job_Tran_Status"].ToString(), Job_Tran_Status.ACCEPT) ||
                       SqlHelper.Equals(row["Job_Tran_Status"].ToString(), Job_Tran_Status.APPROVED);
            // Rows in any other status, and non-sabbatical leave types, pass without any check.
            if (addNew || edit)
            {
                if (row["Leave_Type"].ToString().InList(_sabbaticalLeaveTypes))
                {
                    #region Code mới
                    var ngayTinhPhep = string.Empty;
                    // A missing or unreadable system variable is swallowed, which leaves spay at
                    // 0.
                    try
                    {
                        ngayTinhPhep = GARRERIAMain.SystemVars[GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical.NGAYTINHPHEP_SABBATICAL].ToString();
                    }
                    catch { }
                    // spay multiplies the entitled units, so a value of 0 makes the available
                    // amount zero or negative.
                    decimal spay = string.IsNullOrEmpty(ngayTinhPhep) ? 0 : Convert.ToDecimal(ngayTinhPhep);
                    Utilities.Zeroize(ref gioSabbaticalPhep);
                    var ngayVao = Convert.ToDateTime(row["Start_Date"]);
                    int nam = ngayVao.Year;
                    // The default search window is the calendar year of the leave start, e.g.
                    // 2024-01-01 to 2024-12-31; it is replaced by the employee's own sabbatical
                    // window when one is found below.
                    var startSearchSabbaticalPhep = new DateTime(nam, 1, 1);
                    var endSearchSabbaticalPhep = new DateTime(nam + 1, 1, 1).AddDays(-1);
                    // giongPhap is the per-leave-type value taken from the leave-reason table; it
                    // stays in the formula only when sabbatical data exists for the employee, or
                    // when IsSABBATICAL is off.
                    decimal giongPhap = GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason.GetReason_Advence(DataSet.Tables[GARRERIA.HRMBusiness.Time.Hr_Timesheet_Leave_Constants._DM_HR_LEAVE_REASON], row["Leave_Type"].ToString().Trim());
                    if (Convert.ToBoolean(GARRERIAMain.SystemVars["IsSABBATICAL"]))
                    {
                        var message = string.Empty;
                        var dsSabbatical = new DataSet();
                        var todayDate = DateTime.Today;
                        // The sabbatical service is called once for all distinct employees in the
                        // table, not just this row's employee, so that later rows of the same year
                        // can read the cached result.
                        var employeeIds = DataTable.AsEnumerable().Select(c => c.Field<string>("Employee_ID"))
                            .Distinct().ToArray();
                        _employeeIdParam = string.Join(";", employeeIds);
                        if (_employeeIdParam.Trim() != string.Empty)
                        {
                            // This is the last day two years before the leave year, e.g. nam 2024
                            // gives 2022-12-31, and it is passed to the service as its reference
                            // date.
                            var endSearchSabbaticalPhepDate = new DateTime(nam - 1, 1, 1).AddDays(-1);
                            // _sabbatical caches the service result per year, so only the first
                            // row of a given year pays for the call.
                            if (!_sabbatical.ContainsKey(nam))
                            {
                                var dateOfDataExc = DateTime.Now;
                                var isSabbaticalService = Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService(
                                    GARRERIAMain,
                                    endSearchSabbaticalPhepDate, null,
                                    dsSabbatical, ref message,
                                    _employeeIdParam, (short)1,
                                    true, "");

                                var runTime = DateTime.Now.Subtract(dateOfDataExc).TotalSeconds;

                                // A failed call is reported only when it also returned a message;
                                // a silent failure just continues.
                                if (!isSabbaticalService && message != string.Empty)
                                {
                                    if (dict == null)
                                    {
                                        throw new GARRERIAException(message);
                                    }

                                    dict.TryAdd("Leave_Type", new List<string>()).Add(message);
                                }

                                if (dsSabbatical != null)
                                {
                                    if (dsSabbatical.Tables["SabbaticalYear"] != null)
                                    {
                                        var dt = dsSabbatical.Tables["SabbaticalYear"];
                                        var dv = new DataView(dt) { Sort = "Employee_ID" };
                                        // The year is cached only when the result contains a
                                        // SabbaticalYear table, so a missing table causes the
                                        // service to be called again for the next row of that
                                        // year.
                                        _sabbatical.Add(nam, dt);
                                    }
                                }
                            }
                        }
                        // Every branch where the employee has no cached sabbatical row zeroes
                        // giongPhap, so the entitlement becomes 0 and any booked hours will exceed
                        // it.
                        if (_sabbatical != null)
                        {
                            if (_sabbatical.Count > 0)
                            {
                                if (_sabbatical.ContainsKey(nam))
                                {
                                    if (_sabbatical[nam] != null)
                                    {
                                        // Get information SABBATICAL
                                        var getSabbatical = _sabbatical[nam].Select(
                                            "Employee_ID='" + row["Employee_ID"].ToString() + "'");
                                        // END
                                        if (getSabbatical.Length != 0)
                                        {
                                            // The first matching row supplies the employee's
                                            // sabbatical units and the window from
                                            // Last_Sabbatical_Date to Service_Date used to find
                                            // already-used leave.
                                            gioSabbaticalPhep = Convert.ToDecimal(getSabbatical[0]["Total_Sabbatical"]);
                                            startSearchSabbaticalPhep =
                                                Convert.ToDateTime(getSabbatical[0]["Last_Sabbatical_Date"]);
                                            endSearchSabbaticalPhep =
                                                Convert.ToDateTime(getSabbatical[0]["Service_Date"]);
                                        }
                                        else
                                        {
                                            Utilities.Zeroize(ref giongPhap);

                                        }

                                    }
                                    else
                                    {
                                        Utilities.Zeroize(ref giongPhap);
                                    }
                                }
                                else
                                {
                                    Utilities.Zeroize(ref giongPhap);
                                }
                            }
                            else
                            {
                                Utilities.Zeroize(ref giongPhap);
                            }
                        }
                        else
                        {
                            Utilities.Zeroize(ref giongPhap);
                        }
                    }

                    // tong adds LEAVED over every non-deleted row of this employee in the table
                    // with a leave type in _sabbaticalLeaveTypes starting in the same year,
                    // including the row being checked.
                    var rows = _DataTable.AsEnumerable().Where(x => x.RowState != DataRowState.Deleted &&
                                                                    x.Field<string>("Employee_ID") == row["Employee_ID"].ToString().Trim()).ToArray();
                    // tong counts the row under check as well, so its own LEAVED value is part of
                    // the compared total.
                    var tong = rows.Where(r => r["Leave_Type"].ToString().InList(_sabbaticalLeaveTypes) &&
                                               Convert.ToDateTime(r["Start_Date"]).Year == nam)
                                   .Sum(r => r.Field<decimal>("LEAVED"));
                    var DK = new string[0];
                    if (_Dm_Type_Free != null)
                    {
                        if (_Dm_Type_Free.Length > 0)
                        {

                            // DK holds the Symbol values configured for this leave type in
                            // _Dm_Type_Free.
                            DK = _Dm_Type_Free.Where(r => r.Field<string>("ID_Type") == row["Leave_Type"].ToString().Trim()).Select(r => r.Field<string>("Symbol")).ToArray();
                        }
                    }

                    var DK46 = new string[0];
                    if (rows != null)
                    {
                        if (rows.Length > 0)
                        {
                            // DK46 takes every leave type this employee has on the table, not only
                            // the sabbatical ones.
                            DK46 = rows.Select(r => r.Field<string>("Leave_Type")).ToArray();
                        }
                    }
                    // The merged list decides which recorded leave types count against the
                    // remaining paid leave.
                    var leaveTypes = GARRERIA.Base.Utilities.Functions.Merge(new[] { DK, DK46 });

                    Utilities.Zeroize(ref giohh);
                    var statuses = string.Concat(Job_Tran_Status.CHECK, ";", Job_Tran_Status.CHECKED);
                    // A new draft row also counts other drafts, whereas rows already in the
                    // workflow count only CHECK and CHECKED records.
                    if (addNew)
                    {
                        statuses = string.Concat(Job_Tran_Status.DRAFT, ";", Job_Tran_Status.CHECK, ";", Job_Tran_Status.CHECKED);
                    }
                    #endregion

                    if (_ds_Hr_Employee_Leave_About != null)
                    {
                        try
                        {
                            // Records are filtered by employee and by Employee_Month_Year equal to
                            // the string built from _sabbaticalLeaveTypes.
                            DataRow[] remain = _ds_Hr_Employee_Leave_About.Select(string.Format("Employee_id='{0}' and Employee_Month_Year = '{1}'", row["Employee_ID"], GARRERIA.Base.Utilities.Functions.PopulateString(_sabbaticalLeaveTypes)));
                            if (remain.Length > 0)
                            {
                                // giohh sums Total_Remain_Paid_Leave of records that start inside
                                // the sabbatical window and match both the leave-type list and the
                                // status list.
                                giohh = remain.Where(r => r.Field<DateTime>("Start_Date").Between(startSearchSabbaticalPhep, endSearchSabbaticalPhep) &&
                                                          r["Leave_Type"].ToString().InList(leaveTypes) &&
                                                          r["Job_Tran_Status"].ToString().InList(statuses))
                                              .Sum(r => r.Field<decimal>("Total_Remain_Paid_Leave"));
                            }
                        }
                        catch (Exception ex)
                        {
                            // The hint attaches employee ID, name and start date so the error can
                            // be traced back to the row.
                            ex.Data["@Hint"] = string.Concat(new[]
                            {
                                row["Employee_ID"].ToString(), " - ", row["Employee_Name"].ToString(), ": ",
                                Convert.ToDateTime(row["Start_Date"].ToString()).ToString("dd/MM/yyyy")
                            });
                            if (dict == null)
                            {
                                throw ex;
                            }

                            dict.TryAdd("Leave_Type", new List<string>()).Add(ex.Message);
                        }
                    }
                    // With gioSabbaticalPhep 2, giongPhap 1 and spay 8, the entitlement is 24;
                    // minus giohh 8, dthh becomes 16.
                    decimal dthh = (gioSabbaticalPhep + giongPhap) * spay - giohh;

                    // Continuing the example, tong 20 gives 16 - 20 < 0, so the row fails and the
                    // message reports 4.00 as the excess.
                    if (dthh - tong < decimal.Zero)
                    {
                        // The exception names the table, the Start_Date column and the row's index
                        // so the error can be shown on that cell.
                        var overTimeException = new GARRERIAException(null, "Lỗi OverTime!",
                                               TableName,
                                               "Start_Date",
                                               row.Table.Rows.IndexOf(row),
                                               string.Concat(new[]
                                               {
                                                   (tong - dthh).ToString("N2"), " ", _sabbaticalLeaveTypes, " - ",
                                                   row["Employee_ID"].ToString(), " ", row["Employee_Name"].ToString(),
                                                   " > số Phép khả dụng!"
                                               }));
                        overTimeException.Data["@Hint"] = string.Concat(new[]
                        {
                            row["Employee_Name"].ToString(), " - ", row["Employee_ID"].ToString(), ", ",
                            Convert.ToDateTime(row["Start_Date"]).ToString("dd/MM/yyyy")
                        });
                        if (dict == null)
                        {
                            throw overTimeException;
                        }

                        // In collecting mode only the short title is stored under "Sabbatical";
                        // the detailed amount and employee text are not added.
                        dict.TryAdd("Sabbatical", new List<string>()).Add("Lỗi OverTime!");
                    }


                }

            }

        }
    }
}
