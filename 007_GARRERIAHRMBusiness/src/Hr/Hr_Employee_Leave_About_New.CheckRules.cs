/*
 * Validates the leave rows in this object's DataTable and records failures as per-column error
 * codes in each changed row's JSON_ATTRIBUTES column. CheckRules first builds shared inputs: a
 * registration deadline from server time, employee hire dates, a copy of the changed sabbatical
 * rows kept in c90f3a761f3e11e6a678edba04afee129, and a set of (employee, year) pairs over the
 * sabbatical hour limit. It then walks each Added or Modified row. For each one it copies the
 * From/To/coefficient values into the Date_Reg, Date_Reg_End and Hour_Reg_Total columns, runs the
 * required-field, customer-specific, refund-day, sabbatical, hire-date and advance-notice checks,
 * and writes the codes back as JSON. CheckDayNotRefund is the helper behind the refund-day rule.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Web;
using GARRERIA.Tools;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        public override void CheckRules()
        {
            DateTime now = Functions.GetDateTimeServer(GARRERIAMain);
            DateTime limitReg = DateTime.Now;
            // The deadline is only moved when the flag is false and numHoursPastReg is positive;
            // for example a server time of 08:00 and numHoursPastReg 48 gives a deadline two days
            // later at 08:00, and Added rows dated before it get a LABOR-914 code.
            if (!c0ec4e36b75cad2bb22c5936d50759e9e)
            {
                if (numHoursPastReg > 0)
                {
                    limitReg = now.AddHours(Math.Abs(numHoursPastReg));
                }
            }
            Dictionary<string, DateTime> dEmpCompanyHireDate = GetCompanyHireDateList(DataTable);
            string cAttribute = "JSON_ATTRIBUTES";

            // Clone copies only the schema, so with no changed sabbatical rows this field stays an
            // empty table of the same shape; the Length guard matters because CopyToDataTable
            // throws on an empty sequence.
            this.c90f3a761f3e11e6a678edba04afee129 = this.DataTable.Clone();
            DataRow[] oRowSabbaticals = DataTable.AsEnumerable().Where(r => r.RowState.ToString().Trim() != "Unchanged" && r.RowState.ToString().Trim() != "Deleted" && r.Field<bool>("Is_Sabbatical") == true).ToArray();
            if (oRowSabbaticals.Length > 0)
            {
                this.c90f3a761f3e11e6a678edba04afee129 = oRowSabbaticals.CopyToDataTable<DataRow>();
            }
            UpdateMaternity();
            // Keys pair EmpId with a calendar year; the result is combined below with the approved
            // sabbatical hours in this table.
            Dictionary<(string EmpId, int Year), double> dEmployeeTotalHoursUsedAccRow = CheckSabbatical_TotalHoursPerYear(DataTable);
            var oEmployeeError = new HashSet<(string EmpId, int Year)>();
            // The hour-limit check is skipped entirely when the limit is zero or negative.
            if (ced3d95108f31ae9e662f6510ce819cb8 > 0)
            {
                // Approved (Status_Leave 2) sabbatical rows are grouped by the year of Date_Reg,
                // before the loop below resyncs Date_Reg, and Unchanged rows count as well.
                // Example: a limit of 100, 60 hours from the dictionary and 50 here gives 110, so
                // that pair is flagged.
                var dEmployeeTotalHoursUsed = DataTable.AsEnumerable().Where(r => r.RowState.ToString().Trim() != "Deleted" && r.Field<bool>("Is_Sabbatical") == true && r.Field<int>("Status_Leave") == 2)
                    .GroupBy(r => new { EmpId = r.Field<string>("EmpId"), Year = r.Field<DateTime>("Date_Reg").Year })
                    .Select(g => new
                    {
                        EmpId = g.Key.EmpId,
                        Year = g.Key.Year,
                        TotalHours = g.Sum(r => r.Field<double>("Hour_Reg_Total"))
                    }).ToArray();


                foreach (var itemEmp in dEmployeeTotalHoursUsed)
                {
                    var key = (itemEmp.EmpId, itemEmp.Year);

                    dEmployeeTotalHoursUsedAccRow.TryGetValue(key, out var totalHoursUsed);
                    if (totalHoursUsed + itemEmp.TotalHours > this.ced3d95108f31ae9e662f6510ce819cb8)
                    {
                        oEmployeeError.Add(key);
                    }
                }
            }
            foreach (DataRow oRow in DataTable.Rows)
            {
                // Only Added and Modified rows are checked or rewritten.
                if (oRow.RowState.ToString().Trim() != "Unchanged" && oRow.RowState.ToString().Trim() != "Deleted")
                {
                    string sJSON = string.Empty;
                    if (oRow.Table.Columns.Contains(cAttribute))
                    {
                        if (oRow[cAttribute] != DBNull.Value)
                        {
                            sJSON = oRow[cAttribute].ToString();
                        }
                    }

                    // An absent or empty attribute deserializes to null, so a fresh dictionary is
                    // used; otherwise codes already stored on the row are kept and new ones are
                    // appended to them.
                    var dRuleCheck = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(sJSON);
                    if (dRuleCheck == null)
                    {
                        dRuleCheck = new Dictionary<string, List<string>>();
                    }

                    // These copies run before the null checks below, so a missing Date_Reg_From,
                    // Date_Reg_To or Coefficient_Total leaves its target column DBNull and causes
                    // a NON_NULL code on it.
                    if (oRow["Date_Reg"] == DBNull.Value || oRow["Date_Reg_From"] == DBNull.Value || Convert.ToDateTime(oRow["Date_Reg"]).CompareTo(Convert.ToDateTime(oRow["Date_Reg_From"])) != 0)
                    {
                        oRow["Date_Reg"] = oRow["Date_Reg_From"];
                    }
                    if (oRow["Date_Reg_End"] == DBNull.Value || oRow["Date_Reg_To"] == DBNull.Value || Convert.ToDateTime(oRow["Date_Reg_End"]).CompareTo(Convert.ToDateTime(oRow["Date_Reg_To"])) != 0)
                    {
                        oRow["Date_Reg_End"] = oRow["Date_Reg_To"];
                    }
                    if (oRow["Hour_Reg_Total"] == DBNull.Value || oRow["Coefficient_Total"] == DBNull.Value || Convert.ToDecimal(oRow["Hour_Reg_Total"]) != Convert.ToDecimal(oRow["Coefficient_Total"]))
                    {
                        oRow["Hour_Reg_Total"] = oRow["Coefficient_Total"];
                    }
                    // Commits the copied values on the row before the checks read them.
                    oRow.EndEdit();

                    // Each failed check appends a code to the list kept under the column name, so
                    // one column can collect several codes.
                    if (oRow["EmpId"] == DBNull.Value || oRow["EmpId"].ToString().Trim() == string.Empty)
                    {
                        dRuleCheck.TryAdd("EmpId", new List<string>()).Add("NON_NULL");
                    }
                    if (oRow["Proposer"] == DBNull.Value || oRow["Proposer"].ToString().Trim() == string.Empty)
                    {
                        dRuleCheck.TryAdd("Proposer", new List<string>()).Add("NON_NULL");
                    }
                    if (oRow["Date_Reg_From"] == DBNull.Value || oRow["Date_Reg_From"].ToString().Trim() == string.Empty)
                    {
                        dRuleCheck.TryAdd("Date_Reg_From", new List<string>()).Add("NON_NULL");
                    }
                    if (oRow["Date_Reg_To"] == DBNull.Value || oRow["Date_Reg_To"].ToString().Trim() == string.Empty)
                    {
                        dRuleCheck.TryAdd("Date_Reg_To", new List<string>()).Add("NON_NULL");
                    }
                    if (oRow["Date_Reg_End"] == DBNull.Value || oRow["Date_Reg_End"].ToString().Trim() == string.Empty)
                    {
                        dRuleCheck.TryAdd("Date_Reg_End", new List<string>()).Add("NON_NULL");
                    }
                    if (oRow["Date_Reg"] == DBNull.Value || oRow["Date_Reg"].ToString().Trim() == string.Empty)
                    {
                        dRuleCheck.TryAdd("Date_Reg", new List<string>()).Add("NON_NULL");
                    }
                    if (oRow["Hour_Reg_Total"] == DBNull.Value || oRow["Hour_Reg_Total"].ToString().Trim() == string.Empty)
                    {
                        dRuleCheck.TryAdd("Hour_Reg_Total", new List<string>()).Add("NON_NULL");
                    }
                    if (oRow["Leave_Reason"] == DBNull.Value || oRow["Leave_Reason"].ToString().Trim() == string.Empty)
                    {
                        // Added rows whose Date_Reg text equals the fixed literal are exempt from
                        // this NON_NULL code; the comparison uses the culture-dependent ToString
                        // of the value.
                        if (oRow.RowState.ToString().Trim() != "Added" || oRow["Date_Reg"].ToString() != "01/01/2022")
                        {
                            dRuleCheck.TryAdd("Leave_Reason", new List<string>()).Add("NON_NULL");
                        }
                    }

                    // DBNull.ToString() is also empty, so a missing reason gets this code in
                    // addition to any NON_NULL code above.
                    if (oRow["Leave_Reason"].ToString() == string.Empty)
                    {
                        dRuleCheck.TryAdd("Leave_Reason", new List<string>()).Add("LABOR-581");
                    }
                    if ((int)GARRERIAMain.Customer == 19)
                    {
                        if (oRow["Leave_Reason"].ToString() == "AGA" || oRow["Leave_Reason"].ToString() == "AGAM")
                        {
                            if (oRow["Date_Reg"] != DBNull.Value && oRow["Date_Reg_End"] != DBNull.Value && CheckMaternity(Convert.ToDateTime(oRow["Date_Reg"]), Convert.ToDateTime(oRow["Date_Reg_End"]), oRow["EmpId"].ToString()))
                            {
                                dRuleCheck.TryAdd("Leave_Reason", new List<string>()).Add("LABOR-578");
                            }
                        }
                    }
                    if ((int)GARRERIAMain.Customer == 13 || (int)GARRERIAMain.Customer == 544)
                    {
                        // Day_Not_Refund must hold a value here and at the next check, because
                        // Convert.ToDecimal throws on DBNull.
                        if (Convert.ToDecimal(oRow["Day_Not_Refund"]) > 1)
                        {
                            dRuleCheck.TryAdd("Day_Not_Refund", new List<string>()).Add("LABOR-580");
                        }
                    }
                    if (Convert.ToDecimal(oRow["Day_Not_Refund"]) < 0)
                    {
                        dRuleCheck.TryAdd("Day_Not_Refund", new List<string>()).Add("INVALID_VALUE");
                    }
                    // The refund-day rule runs only when the refund value field is nonzero and the
                    // reason list is non-empty.
                    if (this.c6abd927167e02e36a1da798e72b65573 != 0)
                    {
                        if (!string.IsNullOrEmpty(this.c6d5e227f1271679c65f775d6f8a41b0d))
                        {
                            if (!this.CheckDayNotRefund(oRow))
                            {
                                dRuleCheck.TryAdd("Day_Not_Refund", new List<string>()).Add("LABOR-579");

                            }
                        }
                    }

                    string EmpId = oRow["EmpId"].ToString();
                    // A missing Date_Reg_From gives year 0, which cannot match a key built from a
                    // real date, so the sabbatical limit code is never set for that row.
                    int Year = oRow["Date_Reg_From"] == DBNull.Value ? 0 : (Convert.ToDateTime(oRow["Date_Reg_From"])).Year;
                    var key = (EmpId, Year);
                    if (ced3d95108f31ae9e662f6510ce819cb8 > 0)
                    {
                        if (oEmployeeError.Contains(key))
                        {
                            if (!string.IsNullOrEmpty(this.c6d5e227f1271679c65f775d6f8a41b0d))
                            {
                                // This is a substring test on the whole list text, unlike the
                                // exact split in CheckDayNotRefund; with list "AB,CD" a reason "B"
                                // matches here but not there.
                                if (c6d5e227f1271679c65f775d6f8a41b0d.Contains(oRow["Leave_Reason"].ToString()))
                                {
                                    dRuleCheck.TryAdd("Day_Not_Refund", new List<string>()).Add("SABBATICAL_MAX_HOURS");
                                }
                            }
                        }
                    }


                    // The hire-date, deadline and sabbatical checks apply only to new rows that
                    // have a Date_Reg.
                    if (oRow.RowState.ToString().Trim() == "Added" && oRow["Date_Reg"] != DBNull.Value)
                    {
                        string empID = oRow["EmpId"].ToString();
                        // Employees missing from the hire-date map skip the hire-date check.
                        if (dEmpCompanyHireDate.ContainsKey(empID))
                        {
                            DateTime fromDate = Convert.ToDateTime(oRow["Date_Reg"]);
                            DateTime company_Hire = dEmpCompanyHireDate[empID];
                            if (fromDate < company_Hire)
                            {
                                dRuleCheck.TryAdd("Date_Reg", new List<string>()).Add("LABOR-919");
                            }
                        }
                        if (!this.c0ec4e36b75cad2bb22c5936d50759e9e)
                        {
                            if (this.numHoursPastReg > 0)
                            {
                                if (Convert.ToDateTime(oRow.Field<DateTime>("Date_Reg")) < limitReg)
                                {
                                    dRuleCheck.TryAdd("Date_Reg", new List<string>()).Add("LABOR-914");
                                }
                            }
                        }
                        else
                        {
                            // The notice value from the reason table is added as days, then
                            // truncated to midnight; for example a value of 2 at 15:00 on day D
                            // gives D+2 at 00:00, and an earlier Date_Reg gets a LABOR-914 code.
                            decimal iHour = Dm_Hr_Leave_Reason.GetReason_Hour_Before(DataSet.Tables["Dm_Hr_Leave_Reason"], oRow["Leave_Reason"].ToString().Trim());
                            DateTime NgayDangKyPhep = now.AddDays(Convert.ToDouble(iHour));
                            NgayDangKyPhep = NgayDangKyPhep.Date;
                            if (Convert.ToDateTime(oRow.Field<DateTime>("Date_Reg")) < NgayDangKyPhep)
                            {
                                dRuleCheck.TryAdd("Date_Reg", new List<string>()).Add("LABOR-914");
                            }
                        }
                        // The row and its code dictionary are passed on, so that method's codes
                        // are serialized together with these.
                        CheckSabbaticalNew(oRow, dRuleCheck);
                    }
                  

                    // Without the attribute column, the codes gathered for the row are not stored
                    // anywhere.
                    if (oRow.Table.Columns.Contains(cAttribute))
                    {
                        oRow[cAttribute] = JsonConvert.SerializeObject(dRuleCheck);
                    }
                }
            }
        }
        private bool CheckDayNotRefund(DataRow oRow)
        {
            string strLeaveReason = oRow["Leave_Reason"].ToString();
            double dayNotRefund = Convert.ToDouble(oRow["Day_Not_Refund"]);
            bool isValid = true;
            string sLeaveReasons = c6d5e227f1271679c65f775d6f8a41b0d;
            char[] separators = new char[] { ',' };
            if (Enumerable.Contains<string>((IEnumerable<string>)sLeaveReasons.Split(separators), strLeaveReason) && c6abd927167e02e36a1da798e72b65573 != dayNotRefund)
            {
                isValid = false;
            }
            return isValid;
        }
    }
}
