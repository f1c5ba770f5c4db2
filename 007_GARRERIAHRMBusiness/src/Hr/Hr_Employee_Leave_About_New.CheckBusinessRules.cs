/*
 * Validates leave rows held in the object's DataTable and throws a GARRERIAException with a
 * message key, column name and row index at the first rule that fails. Some rules work on each
 * changed row and others on the whole set in leaveNewV1. Before the row loop it builds a table of
 * new rows, per-employee limit dates, hours already taken per year and, optionally, the
 * late-registration rows. Inside the loop, Begin_Time, End_Time and Total_Hour are reset to their
 * _Old values before any check reads them. The loop then checks required fields, hour limits,
 * organization, registration timing and sabbatical rules. After the loop, the rows in leaveNewV1
 * are checked for duplicates and for a yearly hour cap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : GARRERIA.Base.Classes.ObjectBase
    {
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Starts empty so the per-row late-registration check finds nothing unless the block
            // below fills it.
            DataRow[] c = Array.Empty<DataRow>();
            DateTime timeserver = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(base.GARRERIAMain);

            // This branch runs only when the per-reason check is off; the per-reason check against
            // leaveNewV1 is done inside the row loop instead.
            if (!isCheckReasonHourBefore)
            {
                if (numHoursPastReg > 48 && leaveNewV1 != null)
                {
                    // The limit is server time plus the absolute number of hours, so a setting of
                    // 72 gives a limit 72 hours after the current server time.
                    DateTime timeToCheck = timeserver.AddHours(Math.Abs(numHoursPastReg));
                    List<string> listEmpIdsNotRegisSabbatial = new List<string>();

                    // Only rows added in this session are checked here; modified rows are not.
                    DataRow[] lstEmpOutTimeToCheck = base.DataTable.AsEnumerable()
                        .Where(x => x.RowState == DataRowState.Added).ToArray();
                    if (lstEmpOutTimeToCheck.Length != 0)
                    {
                        listEmpIdsNotRegisSabbatial = lstEmpOutTimeToCheck.Select(x => x["EmpID"].ToString()).Distinct().ToList();

                        if (listEmpIdsNotRegisSabbatial.Count > 1)
                        {
                            string isCheckPastLimitTime = string.Join(",", listEmpIdsNotRegisSabbatial);
                            // Keeps leaveNewV1 rows of sabbatical type "2" for the collected
                            // employees that begin before the limit; the row loop then rejects any
                            // added row whose EmpID appears in this set.
                            c = leaveNewV1.DataTable.AsEnumerable()
                        .Where(x => x.Field<string>("Sabbatical_Leave_Type") == "2"
                            && listEmpIdsNotRegisSabbatial.Contains(x["EmpID"].ToString())
                            && x.Field<DateTime?>("Begin_Time") < timeToCheck).ToArray();
                        }
                    }
                }
            }

            DataRow[] lstRow = base.DataTable.AsEnumerable().Where(x => x["Record_Status"].ToString() == "000000").ToArray();

            // NewDataTable always ends up with the same schema as the source, even when no row was
            // added.
            this.NewDataTable = base.DataTable.Clone();
            DataRow[] newRows = base.DataTable.AsEnumerable().Where(x => x.RowState == DataRowState.Added).ToArray();
            // CopyToDataTable throws on an empty sequence, so the empty clone is kept when nothing
            // was added.
            if (newRows.Length != 0)
            {
                NewDataTable = newRows.CopyToDataTable();
            }
            RefreshLeaveData();
            // Maps EmpID to the earliest Begin_Time allowed for a new leave; it is read only for
            // added rows.
            Dictionary<string, DateTime> employeeWorkingInDaysBefore =
            GetEmployeeLimitDates(base.DataTable);
            // Hours already counted per (EmpID, year); they are added to the new totals in the
            // yearly cap check after the loop.
            Dictionary<ValueTuple<string, int>, double> empLeaveTimes =
            GetEmployeeLeaveHoursByYear(base.DataTable);
            // Counts every row, unchanged ones included, so the index passed to each exception
            // matches the row's position in DataTable.Rows.
            int j = 0;
            foreach (DataRow item in base.DataTable.Rows)
            {
                DataRow row = item;
                // Unchanged rows are skipped entirely, including the sabbatical and
                // late-registration checks.
                if (row.RowState != DataRowState.Unchanged)
                {
                    // Begin_Time có thay đổi giá trị
                    if (Convert.ToDateTime(row["Begin_Time"]).CompareTo(Convert.ToDateTime(row["Begin_Time_Old"])) != 0)
                        row["Begin_Time"] = row["Begin_Time_Old"];
                    // End_Time có thay đổi giá trị
                    if (Convert.ToDateTime(row["End_Time"]).CompareTo(Convert.ToDateTime(row["End_Time_Old"])) != 0)
                        row["End_Time"] = row["End_Time_Old"];
                    // Total_Hour có thay đổi giá trị
                    if (Convert.ToDecimal(row["Total_Hour"]) != Convert.ToDecimal(row["Total_Hour_Old"]))
                        row["Total_Hour"] = row["Total_Hour_Old"];
                    // Ends the edit opened by the resets above, so the checks below read the
                    // restored _Old values.
                    row.EndEdit();

                    if (base.GARRERIAMain.Customer == Customer.MaternityLeave)
                    {
                        if (row["Reason_ID"].ToString() == HRMParameter.ReasonLeaveApply.Maternity_MIF_mo_non_dau_thai || row["Reason_ID"].ToString() == HRMParameter.ReasonLeaveApply.Maternity_MIF_nghi_an_dieu_trong_thai_ky)
                        {
                            // Runs only for the two maternity reasons; a true result means the
                            // period overlaps an existing maternity leave of the same employee.
                            if (CheckMaternity(Convert.ToDateTime(row["Begin_Time"]), Convert.ToDateTime(row["End_Time"]), row["EmpID"].ToString()))
                            {
                                throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_LEAVE_MATERNITY_OVERLAP", base.TableName, "Reason_ID", j);
                            }
                        }
                    }

                    if (base.GARRERIAMain.Customer == Customer.MaxHourA || base.GARRERIAMain.Customer == Customer.MaxHourB)
                    {
                        // For these two customers a single row may hold at most 40 hours, so 40
                        // passes and 40.5 fails.
                        if (Convert.ToDecimal(row["Total_Hour"]) > 40)
                        {
                            throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_LEAVE_TOTAL_HOUR_OVER_LIMIT", base.TableName, "Total_Hour", j);
                        }
                    }

                    if (row["EmpID"].ToString() == string.Empty)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_LEAVE_EMPID_REQUIRED", base.TableName, "EmpID", j);
                    }

                    if (row["Reason_ID"].ToString() == string.Empty)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_LEAVE_REASON_REQUIRED", base.TableName, "Reason_ID", j);
                    }

                    // Zero or negative hours are rejected for every customer.
                    if (Convert.ToDecimal(row["Total_Hour"]) <= 0)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_LEAVE_TOTAL_HOUR_INVALID", base.TableName, "Total_Hour", j);
                    }

                    if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                    {
                        // For this customer the organization is looked up by Begin_Time on each
                        // save; for the others it is filled only while the hidden column is blank,
                        // so an existing value is kept.
                        if (base.GARRERIAMain.Customer == Customer.OrganizationByDate)
                        {
                            if (row["EmpID"].ToString() != string.Empty)
                            {
                                string prOrgId = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(base.GARRERIAMain, row["EmpID"].ToString().Trim(), Convert.ToDateTime(row["Begin_Time"]));
                                row["PrOrganizationID_HiddenOld"] = prOrgId;
                            }
                        }
                        else if (row["EmpID"].ToString() != string.Empty)
                        {
                            if (row["PrOrganizationID_HiddenOld"].ToString().Trim() == string.Empty)
                            {
                                string prOrgId = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(base.GARRERIAMain, row["EmpID"].ToString().Trim(), Convert.ToDateTime(row["Begin_Time"]));
                                row["PrOrganizationID_HiddenOld"] = prOrgId;
                            }
                        }
                    }

                    if (enableXinLeaveHoursAhead != 0)
                    {
                        if (!String.IsNullOrEmpty(typeXinLeaveHoursAhead))
                        {
                            // Both dates come from the _Old columns and are compared by calendar
                            // day, so a request from 08:00 on one day to 01:00 on the next fails.
                            DateTime endDate = Convert.ToDateTime(row["End_Time_Old"]).Date;
                            if (endDate > Convert.ToDateTime(row["Begin_Time_Old"]).Date)
                            {
                                throw new GARRERIAException(null,
                                   "MSG_LEAVE_HOURS_AHEAD_ONE_DAY", base.TableName,
                                  "Total_Hour", j);
                            }
                            if (!CheckRequestDateTimeXinLeaveHoursAhead(row))
                            {
                                throw new GARRERIAException(null,
                                   "MSG_LEAVE_HOURS_AHEAD_INVALID", base.TableName,
                                  "Total_Hour", j);
                            }
                        }
                    }

                    if (isCheckReasonHourBefore && leaveNewV1 != null)
                    {
                        decimal reasonHourBefore = Dm_Hr_Leave_Reason.GetReason_Hour_Before(base.DataSet.Tables["DM_HR_LEAVE_REASON"], row["Reason_ID"].ToString().Trim());
                        // Adds the reason's value as days and keeps only the date. With a value of
                        // 2 and server time at 10:30 on the 5th, the limit is midnight at the
                        // start of the 7th, so a leave beginning on the 6th is too late.
                        DateTime limitDate = timeserver.AddDays(Convert.ToDouble(reasonHourBefore)).Date;
                        string leaveId = row["ID"].ToString();
                        if (!string.IsNullOrEmpty(leaveId))
                        {
                            // Matches the row by ID in leaveNewV1 and throws if that entry begins
                            // before the limit.
                            DataRow[] lateRows = leaveNewV1.DataTable.AsEnumerable()
                                .Where(x => x["ID"].ToString() == leaveId && x.Field<DateTime?>("Begin_Time") < limitDate).ToArray();
                            if (lateRows != null)
                            {
                                if (lateRows.Length != 0)
                                {
                                    throw new GARRERIAException(null, "MSG_LEAVE_REGISTER_TOO_LATE", base.TableName, "Begin_Time", j);
                                }
                            }
                        }
                    }

                    if (row.RowState == DataRowState.Added)
                    {
                        string empId = row["EmpID"].ToString();
                        if (employeeWorkingInDaysBefore.ContainsKey(empId))
                        {
                            DateTime beginTime = Convert.ToDateTime(row["Begin_Time"]);
                            DateTime limitTime = employeeWorkingInDaysBefore[empId];
                            // A leave starting earlier than the employee's limit date is rejected;
                            // the DETAIL entry names the row, employee, reason and both dates.
                            if (beginTime < limitTime)
                            {
                                GARRERIAException ex = new GARRERIAException(null, "MSG_LEAVE_BEFORE_ALLOWED_DATE", base.TableName, "Begin_Time", j);
                                IDictionary data = ex.Data;
                                string key = "DETAIL";
                                string[] parts = new string[13];
                                parts[0] = "Row ";
                                // One-based row number for the message, so j = 0 shows as "Row 1".
                                parts[1] = (j + 1).ToString();
                                parts[2] = ": ";
                                parts[3] = row["EmpID"].ToString();
                                parts[4] = " - ";
                                parts[5] = row["Full_Name"].ToString();
                                parts[6] = " - ";
                                parts[7] = row["Reason_Name"].ToString();
                                parts[8] = " - ";
                                parts[9] = GARRERIA.Base.Utilities.Functions.ParseDate(limitTime);
                                parts[10] = " > ";
                                parts[11] = GARRERIA.Base.Utilities.Functions.ParseDate(beginTime);
                                data[key] = string.Concat(parts);
                                throw ex;
                            }
                        }
                        if (!isCheckReasonHourBefore)
                        {
                            // Reuses the rows collected before the loop, so no new query is run
                            // per row.
                            if (numHoursPastReg > 48 && c != null)
                            {
                                if (c.Length != 0)
                                {
                                    if (c.FirstOrDefault(x => x["EmpID"].ToString() == row["EmpID"].ToString()) != null)
                                    {
                                        throw new GARRERIAException(null, "MSG_LEAVE_REGISTER_TOO_LATE", base.TableName, "Begin_Time", j);
                                    }
                                }
                            }
                        }
                        CheckSabbaticalNew(row, string.Empty);
                    }
                }
                j += 1;
            }

            if (leaveNewV1 != null)
            {
                if (leaveNewV1.DataTable.Rows.Count > 0)
                {
                    // Its entries are keyed in the same "EmpID - Begin - End - Created" form as
                    // the grouping below, because the two are matched by key string.
                    var countRowEmp = GetCountLeaveNew(leaveNewV1.DataTable);
                    // Rows without EmpID are ignored. A key is reported when it occurs more than
                    // once in leaveNewV1 or when GetCountLeaveNew reports it more than once.
                    var strValueExit = leaveNewV1.DataTable.AsEnumerable()
                        .Where(x => x["EmpID"] != DBNull.Value)
                        .GroupBy(x => new
                        {
                            EmpId = x["EmpID"].ToString(),
                            BeginTime = x.Field<DateTime?>("Begin_Time"),
                            EndTime = x.Field<DateTime?>("End_Time"),
                            CreatedDate = x.Field<DateTime?>("Created_Date")
                        })
                        .ToDictionary(g => string.Format("{0} - {1} - {2} - {3}", g.Key.EmpId, g.Key.BeginTime, g.Key.EndTime, g.Key.CreatedDate), g => g.Count())
                        .Where(m => m.Value > 1 || countRowEmp.Any(e => e.Key == m.Key && e.Value > 1))
                        .Select(m => m.Key);
                    if (strValueExit.Any())
                    {
                        throw new GARRERIAException(null,
                            "MSG_LEAVE_DUPLICATE", base.TableName,
                                "EmpID", 5)
                        {
                            Data = { ["DETAIL"] = string.Join(Environment.NewLine, strValueExit) }
                        };
                    }

                    // A cap of zero or less turns the yearly check off.
                    if (resultMaxDateRegister > 0)
                    {
                        // Only rows with both times and with the reason in Reason_ID count. Hours
                        // are summed per employee and per year of Begin_Time, so a leave crossing
                        // New Year counts in the year it begins.
                        var rowGroups = leaveNewV1.DataTable.AsEnumerable()
                            .Where(x => x.Field<DateTime?>("Begin_Time").HasValue && x.Field<DateTime?>("End_Time").HasValue)
                            .Where(x => x["Reason_ID"].ToString().Trim() == Reason_ID)
                            .GroupBy(x => new
                            {
                                EmpId = x["EmpID"].ToString(),
                                Year = x.Field<DateTime?>("Begin_Time").Value.Year
                            })
                            .Select(g => new
                            {
                                g.Key.EmpId,
                                g.Key.Year,
                                TotalHours = g.Sum(x => Convert.ToDouble(x["Total_Hour"]))
                            });

                        foreach (var rowGroup in rowGroups)
                        {
                            // TryGetValue leaves val at 0 when the employee has no earlier hours
                            // that year, so the new total is compared alone.
                            bool found = empLeaveTimes.TryGetValue(new ValueTuple<string, int>(rowGroup.EmpId, rowGroup.Year), out double val);
                            // With a cap of 96, 80 existing hours plus 24 new ones gives 104 and
                            // throws; 72 plus 24 equals the cap and passes.
                            if (val + rowGroup.TotalHours > resultMaxDateRegister)
                            {
                                throw new GARRERIAException(null,
                                  "MSG_LEAVE_OVER_MAX_PER_YEAR", base.TableName,
                                  "EmpID", j);
                            }
                        }
                    }
                }
            }
        }
    }
}
