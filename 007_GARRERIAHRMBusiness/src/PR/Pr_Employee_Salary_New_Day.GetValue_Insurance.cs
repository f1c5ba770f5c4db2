/*
 * Holds three helpers of the salary-by-day object: a lookup that turns a configured decimal_places
 * value into a display precision, a query for one employee's BASIC_SALARY_AMT, and a pass that
 * refreshes insurance figures on the object's own table. GetValue_Insurance loads detail rows for
 * a window starting on the 21st into the PR_EMPLOYEE_SALARY_DETAIL_NEW_DAY table of the shared
 * DataSet. It then copies each employee's matching amounts onto rows of base.TableName, setting
 * is_update to 1 on any row it changes. None of these methods calls another.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {
        /// <summary>
        /// Finds the config row by primary key, so dataTableConfig must carry a three-column key;
        /// without one, Find throws and the catch returns 2. No matching row gives 0.
        /// </summary>
        public static short GetDecimalPlaces(System.Data.DataTable dataTableConfig, string name_form, string name_columns, bool is_grid)
        {
            try
            {
                short decimalPlace = 0;

                var listRow = dataTableConfig.Rows;

                // Key values must follow the primary key's column order; the form name is
                // uppercased and the middle part is the literal "Grid" whatever is_grid says.
                object[] a_key = { name_form.ToUpper(), "Grid", name_columns };

                System.Data.DataRow configRow = listRow.Find(a_key);

                if (configRow != null)
                {
                    if (is_grid)
                    {
                        // Grid case: a positive setting of 5 or more loses one (6 becomes 5), 1 to
                        // 4 is kept, and zero or negative becomes 2.
                        if (Convert.ToInt16(configRow["decimal_places"]) > 0)
                        {
                            decimalPlace = Convert.ToInt16(configRow["decimal_places"]);
                            if (decimalPlace >= 5)
                            {
                                decimalPlace = Convert.ToInt16(decimalPlace - 1);
                            }
                        }
                        else
                        {
                            decimalPlace = 2;
                        }
                    }
                    else
                    {
                        // Non-grid case: 3 or more loses two (5 becomes 3), zero or less gains two
                        // (0 becomes 2, -1 becomes 1), and 1 or 2 is kept.
                        decimalPlace = Convert.ToInt16(configRow["decimal_places"]);
                        if (decimalPlace >= 3)
                        {
                            decimalPlace = Convert.ToInt16(decimalPlace - 2);
                        }
                        else if (decimalPlace <= 0)
                        {
                            decimalPlace = Convert.ToInt16(decimalPlace + 2);
                        }
                    }
                }

                return decimalPlace;
            }
            catch (Exception ex)
            {
                // Any failure, such as a DBNull decimal_places or a missing key, is logged and
                // falls back to 2.
                ExceptionManager.SaveLogError("Pr_Employee_Salary_New_Day.GetDecimalPlaces", ex);
                return 2;
            }
        }
        /// <summary>
        /// Returns the employee's BASIC_SALARY_AMT, 0 when no row matches, and the last one read
        /// when several do; a NULL amount makes GetDecimal throw, and nothing here catches it.
        /// </summary>
        public decimal GetUnitAmountIntroduced(string employee_id)
        {
            System.Decimal result = decimal.Zero;
            {
                var withBlock1 = this.GARRERIAMain;
                // BuildParameterName supplies the provider's placeholder syntax, and
                // AddInParameter below must use the same name, EMPLOYEE_ID, to bind to it.
                string sSql = "SELECT BASIC_SALARY_AMT FROM PRM_EMPLOYEE WHERE EMPLOYEE_ID = " + withBlock1.BuildParameterName("EMPLOYEE_ID");
                var dbCmd = withBlock1.DbMain.GetSqlStringCommand(sSql);
                withBlock1.DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, employee_id);
                using (var dataReader = withBlock1.DbMain.ExecuteReader(dbCmd))
                {
                    while (dataReader.Read())
                    {
                        result = dataReader.GetDecimal(0);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns false when the salary is locked or when anything throws; the exception is
        /// swallowed without logging. Otherwise it returns true, even when no detail rows were
        /// found.
        /// </summary>
        public bool GetValue_Insurance()
        {
            System.Decimal value = default;
            System.Decimal insurance_pension_amt = default;
            System.Decimal insurance_health_amt = default;
            System.Decimal insurance_work_amt = default;
            System.Decimal pr_insurance_pension_amt = default;
            System.Decimal pr_insurance_health_amt = default;
            System.Decimal pr_insurance_work_amt = default;
            try
            {
                // A locked salary stops the method before any query runs or any row is touched.
                if (CheckLockSalaly())
                {
                    return false;
                }
                // In multi-organization mode the organization filter, with its PRM_EMPLOYEE.
                // prefix rewritten to the TB_S. alias, is substituted first; a second substitution
                // with five spaces follows in every mode.
                string sSql = GARRERIAString.SQLEliminateMultiAndDB(GARRERIAQuery.PR_EMPLOYEE_SALARY_NEW_DAY_UPDATE_INSURANCE, GARRERIAMain.DatabaseCode);
                if (GARRERIAMain.IsMultiOrganization)
                {
                    sSql = GARRERIAString.SQLRePlaceMainParameter(sSql, this.GetOrganizationFilter().Replace("PRM_EMPLOYEE.", "TB_S."));
                }
                sSql = GARRERIAString.SQLRePlaceMainParameter(sSql, GARRERIAString.SQLSpace(5));
                var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                DateTime dayStart = Day_Start;
                DateTime dayEnd = Day_End;
                // Both branches give a window starting on the 21st of the month before a reference
                // month: Day_End's month when Day_Start falls on the 21st or later, else
                // Day_Start's month. Day_Start on 10 May gives 21 April to 21 May; Day_Start on 25
                // May with Day_End in June gives 21 May to 20 June, so the end date depends on
                // month length.
                if (Day_Start.Day >= 21)
                {
                    dayStart = new DateTime(Day_End.Year, Day_End.Month, 21);
                    dayStart = dayStart.AddMonths(-1);
                    dayEnd = dayStart.AddDays(30);
                }
                else
                {
                    dayStart = new DateTime(Day_Start.Year, Day_Start.Month, 21);
                    dayStart = dayStart.AddMonths(-1);
                    dayEnd = dayStart.AddDays(30);
                }
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_START", DbType.DateTime, dayStart);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_END", DbType.DateTime, dayEnd);
                }
                // Cleared first so LoadDataSet does not mix rows from an earlier call with the new
                // result.
                if (base.DataSet.Tables["PR_EMPLOYEE_SALARY_DETAIL_NEW_DAY"] != null)
                {
                    base.DataSet.Tables["PR_EMPLOYEE_SALARY_DETAIL_NEW_DAY"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, base.DataSet, "PR_EMPLOYEE_SALARY_DETAIL_NEW_DAY");
                // With no detail rows the main rows are left exactly as they were.
                if (base.DataSet.Tables["PR_EMPLOYEE_SALARY_DETAIL_NEW_DAY"].Rows.Count > 0)
                {
                    byte insurance_status = 0;

                    value = decimal.Zero;
                    insurance_pension_amt = decimal.Zero;
                    insurance_health_amt = decimal.Zero;
                    insurance_work_amt = decimal.Zero;
                    pr_insurance_pension_amt = decimal.Zero;
                    pr_insurance_health_amt = decimal.Zero;
                    pr_insurance_work_amt = decimal.Zero;
                    // Each live row of the main table gets a linear search of the detail rows by
                    // EMPLOYEE_ID, compared as strings, so cost grows with the product of the two
                    // row counts.
                    foreach (DataRow row in base.DataSet.Tables[base.TableName].Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // Reset per row so values found for the previous employee never carry
                            // over; an employee with no detail row ends with status 0 and every
                            // amount 0.
                            insurance_status = 0;
                            value = decimal.Zero;
                            insurance_pension_amt = decimal.Zero;
                            insurance_health_amt = decimal.Zero;
                            insurance_work_amt = decimal.Zero;
                            pr_insurance_pension_amt = decimal.Zero;
                            pr_insurance_health_amt = decimal.Zero;
                            pr_insurance_work_amt = decimal.Zero;
                            foreach (DataRow row1 in base.DataSet.Tables["PR_EMPLOYEE_SALARY_DETAIL_NEW_DAY"].Rows)
                            {
                                if (row1.RowState != DataRowState.Deleted)
                                {
                                    if (row1["EMPLOYEE_ID"].ToString() == row["EMPLOYEE_ID"].ToString())
                                    {
                                        // Only the first matching detail row counts: a zero
                                        // office_allowance_amt stops the search with status 0 and
                                        // all amounts 0, so such an employee is written back as
                                        // zeros. A DBNull here throws, which ends the method with
                                        // false while earlier rows keep their edits.
                                        if (Convert.ToDecimal(row1["office_allowance_amt"]) == decimal.Zero)
                                        {
                                            break;
                                        }
                                        insurance_status = 1;
                                        value = Convert.ToDecimal(row1["HOUR_MONEY"]);
                                        insurance_pension_amt = Convert.ToDecimal(row1["salary_insurance_pension_amt"]);
                                        insurance_health_amt = Convert.ToDecimal(row1["salary_insurance_health_amt"]);
                                        insurance_work_amt = Convert.ToDecimal(row1["salary_insurance_work_amt"]);
                                        pr_insurance_pension_amt = Convert.ToDecimal(row1["pr_salary_insurance_pension_amt"]);
                                        pr_insurance_health_amt = Convert.ToDecimal(row1["pr_salary_insurance_health_amt"]);
                                        pr_insurance_work_amt = Convert.ToDecimal(row1["pr_salary_insurance_work_amt"]);
                                        break;
                                    }
                                }
                            }
                            // Each column is written only when it differs, and every write sets
                            // is_update to 1 so later code can tell which rows this pass changed.
                            if (Convert.ToInt16(row["insurance_status"]) != insurance_status)
                            {
                                row["insurance_status"] = insurance_status;
                                row["is_update"] = 1;
                                row.EndEdit();
                            }
                            // GARRERIAMath.IsNotEquals decides which decimal values count as
                            // changed.
                            if (GARRERIAMath.IsNotEquals(Convert.ToDecimal(row["hour_money"]), value))
                            {
                                row["HOUR_MONEY"] = value;
                                row["is_update"] = 1;
                                row.EndEdit();
                            }
                            // Pension, health and work amounts follow the same compare-and-write
                            // pattern as hour_money, each from the like-named detail column.
                            if (GARRERIAMath.IsNotEquals(Convert.ToDecimal(row["salary_insurance_pension_amt"]), insurance_pension_amt))
                            {
                                row["salary_insurance_pension_amt"] = insurance_pension_amt;
                                row["is_update"] = 1;
                                row.EndEdit();
                            }
                            if (GARRERIAMath.IsNotEquals(Convert.ToDecimal(row["salary_insurance_health_amt"]), insurance_health_amt))
                            {
                                row["salary_insurance_health_amt"] = insurance_health_amt;
                                row["is_update"] = 1;
                                row.EndEdit();
                            }
                            if (GARRERIAMath.IsNotEquals(Convert.ToDecimal(row["salary_insurance_work_amt"]), insurance_work_amt))
                            {
                                row["salary_insurance_work_amt"] = insurance_work_amt;
                                row["is_update"] = 1;
                                row.EndEdit();
                            }
                            // The pr_ amounts come from the detail row's own pr_ columns, not from
                            // the salary_ ones above.
                            if (GARRERIAMath.IsNotEquals(Convert.ToDecimal(row["pr_salary_insurance_pension_amt"]), pr_insurance_pension_amt))
                            {
                                row["pr_salary_insurance_pension_amt"] = pr_insurance_pension_amt;
                                row["is_update"] = 1;
                                row.EndEdit();
                            }
                            if (GARRERIAMath.IsNotEquals(Convert.ToDecimal(row["pr_salary_insurance_health_amt"]), pr_insurance_health_amt))
                            {
                                row["pr_salary_insurance_health_amt"] = pr_insurance_health_amt;
                                row["is_update"] = 1;
                                row.EndEdit();
                            }
                            if (GARRERIAMath.IsNotEquals(Convert.ToDecimal(row["pr_salary_insurance_work_amt"]), pr_insurance_work_amt))
                            {
                                row["pr_salary_insurance_work_amt"] = pr_insurance_work_amt;
                                row["is_update"] = 1;
                                row.EndEdit();
                            }
                        }
                    }
                }
                // Reaching here means every live row was compared, whether or not any matched.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
