/*
 * Validates check-in/out rows before saving. Rows marked deleted are skipped; every other row must
 * have an employee ID and a usable DateTimeData, and duplicate keys are rejected according to the
 * mode held in field c3552d2e50c71e8ca8a0aa1d5ebf1591a. Modified rows are also checked with
 * GetRealTime. Unless they are flagged IsAddTime or carry a listed ProblemIs code, they are then
 * checked with CheckChangeTimeOver against the shift table and the system minute limit. The first
 * failing row stops validation with an exception whose Data["UpTime"] identifies the entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Both sets are built once from the whole table before any row is checked. Their keys
            // are matched against keys of the form EmployeeID;yyyyMMddHHmmss built inside the
            // loop.
            HashSet<string> arrRowExisted = this.FindDuplicateRows(base.DataTable);
            HashSet<string> arrRowChanged = this.FindChangedDetailRows(base.DataTable);

            // This is the minute limit for changed times. It stays 15 when the system variable is
            // missing or not an integer, because conversion errors are swallowed; a value of 0 or
            // less turns off the limit check below.
            int minites = 15;

            try
            {
                minites = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("hrm_kt_thoigianquet_theongaygap"));
            }
            catch (Exception) { }

            DataTable dtShift = getDataTableTimeShift();
            string inSet = string.Empty;
            try
            {
                inSet = GARRERIAMain.SystemVars.GetSystemVar("isProbIsApplyWorkHour").ToString();
            }
            catch (Exception) { }

            // Problem codes exempt from the limit come from a semicolon list. For example,
            // "OT;;LATE;ot" yields OT and LATE after empties are dropped, entries are upper-cased
            // and duplicates are removed. An unreadable variable leaves the list empty, so no code
            // is exempt.
            string[] sProBlems = inSet.Split(new char[] { ';' });
            string[] arrProbIsApplyWorkHour = sProBlems.Where(t => !string.IsNullOrEmpty(t)).Select(t => t.ToString().ToUpper()).Distinct().ToArray();
            int nRow = 1;

            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows must be skipped before any field is read, since reading values from
                // a deleted DataRow throws.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }

                if (row["EmployeeID"] == DBNull.Value || row["EmployeeID"].ToString().Trim() == string.Empty)
                {
                    throw new GARRERIAException(null, "MSG_EmptyEmployeeID", base.TableName, "EmployeeID", nRow);
                }

                // A date whose year formats as 1753 is rejected like an empty value. The
                // conversion itself can still throw for text that is not a date.
                if (row["DateTimeData"] == DBNull.Value || row["DateTimeData"].ToString().Trim() == string.Empty || Convert.ToDateTime(row["DateTimeData"]).ToString("yyyy") == "1753")
                {
                    throw new GARRERIAException(null, "MSG_CHECKINOUT_Date_Invalid", base.TableName, "EmployeeID", nRow);
                }

                string EmployeeId = row["EmployeeID"].ToString();
                DateTime AccessDateTime = Convert.ToDateTime(row["DateTimeData"]);

                // In mode 1, a row fails when its key is in the duplicate set. The exception
                // carries EmployeeID;EmployeeName;timestamp.
                if (this.c3552d2e50c71e8ca8a0aa1d5ebf1591a == 1)
                {
                    if (arrRowExisted.Contains(EmployeeId.ToString() + ";" + AccessDateTime.ToString("yyyyMMddHHmmss")))
                    {
                        GARRERIAException ex = new GARRERIAException(null, "MSG_DuplicateTimeCheckinout", base.TableName, "EmployeeID", nRow);
                        ex.Data["UpTime"] = row["EmployeeID"].ToString() + ";" + row["EmployeeName"].ToString() + ";" + AccessDateTime.ToString("yyyyMMddHHmmss");
                        throw ex;
                    }
                }

                if (row.RowState == DataRowState.Modified)
                {
                    // In mode 2 the test is inverted: a modified row fails when its key is absent
                    // from the changed set.
                    if (this.c3552d2e50c71e8ca8a0aa1d5ebf1591a == 2)
                    {
                        string key = EmployeeId.ToString() + ";" + AccessDateTime.ToString("yyyyMMddHHmmss");
                        if (!arrRowChanged.Contains(key))
                        {
                            GARRERIAException ex = new GARRERIAException(null, "MSG_DuplicateTimeCheckinout", base.TableName, "EmployeeID", nRow);
                            ex.Data["UpTime"] = row["EmployeeID"].ToString() + ";" + row["EmployeeName"].ToString() + ";" + AccessDateTime.ToString("yyyyMMddHHmmss");
                            throw ex;
                        }
                    }

                    DateTime realTime;
                    // When GetRealTime reports failure, its out value is still placed in the
                    // exception data.
                    if (!GetRealTime(row, out realTime))
                    {
                        throw new Exception("Thời gian chấm công bù không đúng")
                        {
                            Data =
                            {
                                {
                                    "UpTime",
                                    realTime.ToString("yyyy-MM-dd HH:mm:ss")
                                }
                            }
                        };
                    }

                    bool Check = true;

                    // Check is true only when the trimmed, upper-cased ProblemIs is in the exempt
                    // list. A DBNull ProblemIs becomes an empty string and never matches, since
                    // empties were filtered out.
                    if (Array.IndexOf(arrProbIsApplyWorkHour, row["ProblemIs"].ToString().Trim().ToUpper()) == -1)
                    {
                        Check = false;
                    }

                    bool IsAddTime = false;
                    try
                    {
                        // A DBNull or non-boolean IsAddTime throws here and is caught, so it
                        // counts as false.
                        IsAddTime = Convert.ToBoolean(row["IsAddTime"]);
                    }
                    catch (Exception) { }

                    if (!IsAddTime && minites > 0 && !Check)
                    {
                        // A result of at least minites, such as 15 or more with the default,
                        // rejects the row. The message reports OldDateTimeData as dd/MM/yyyy
                        // HH:mm.
                        if (CheckChangeTimeOver(row, dtShift) >= minites)
                        {
                            GARRERIAException ex = new GARRERIAException(null, "Thời gian chấm công bù không hợp lệ", base.TableName, "EmployeeID", nRow);
                            ex.Data["UpTime"] = row["EmployeeID"].ToString() + ";" + row["EmployeeName"].ToString() + ";" + Convert.ToDateTime(row["OldDateTimeData"]).ToString("dd/MM/yyyy HH:mm");
                            throw ex;
                        }
                    }
                }
            }
        }
    }
}
