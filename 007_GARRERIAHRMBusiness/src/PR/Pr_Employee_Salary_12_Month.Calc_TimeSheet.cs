/*
 * Fills a twelve-month salary table with overtime hours from a timesheet procedure, then totals
 * each row's net hour amounts into gross amounts. Calc_TimeSheet runs the procedure for a date
 * range and loads the result into a "dataTmp" table of the shared base.DataSet. It copies each
 * result row's four overtime figures into the base.DataTable row whose key matches. A second pass
 * over base.DataTable then writes one gross amount for each month and for the Pay, Real, Bonus and
 * Total groups. Nothing runs while Is_lock is true, and this method writes nothing back to the
 * database.
 */
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_12_Month : Base.Classes.ObjectBase
    {
        public void Calc_TimeSheet(string hr_time_type_tmp)
        {
            try
            {
                // A locked object leaves the table unchanged because the method returns before
                // querying.
                if (Is_lock == true) return;

                {
                    string strQuery = string.Empty;
                    System.Data.Common.DbCommand cmd = null;
                    // The command text is the procedure name followed by two named placeholders
                    // separated by a comma; the placeholder names must match the ones bound by
                    // AddInParameter below.
                    strQuery = string.Concat(new string[]
                    {
                        "spProcGetTimesheet2024New ",
                        GARRERIAMain.BuildParameterName("Day_Start"),
                        ", ",
                        GARRERIAMain.BuildParameterName("Day_End"),
                        ""
                    });
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);

                    // The bound values come from cb8d368a79b7aad7e47559a9683fcd4d0 and
                    // c8243badc6a5905726e2f04ab7b07a33a, while the row lookup below uses Day_Start
                    // and Day_End as key values.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", System.Data.DbType.Date, cb8d368a79b7aad7e47559a9683fcd4d0);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", System.Data.DbType.Date, c8243badc6a5905726e2f04ab7b07a33a);
                    // Results land in a table named "dataTmp" in base.DataSet, beside
                    // base.DataTable, and the loop below reads them by that name.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "dataTmp");

                    // The whole update, gross totals included, is skipped when base.DataTable is
                    // null or has no rows, even if the procedure returned data.
                    if (base.DataTable != null && base.DataTable.Rows.Count > 0)
                    {
                        DataRow row = null;
                        // Holds the dateValue of the last result row that triggered a lookup, so
                        // consecutive result rows with the same value reuse the row found for the
                        // first one instead of searching again.
                        string strEmployeeID_Current = "";

                        foreach (DataRow rowT in base.DataSet.Tables["dataTmp"].Rows)
                        {
                            if (rowT["dateValue"].ToString().CompareTo(strEmployeeID_Current) != 0)
                            {
                                strEmployeeID_Current = rowT["dateValue"].ToString();
                                // Rows.Find needs base.DataTable to have a four-column primary key
                                // in this order, and it throws without one. A missing match gives
                                // null, and that result row's hours are dropped.
                                row = base.DataTable.Rows.Find(new object[]
                                {
                                     strEmployeeID_Current
                                    ,c70d6f5559b639748edaab1992ccf65d2
                                    ,Day_Start
                                    ,Day_End
                                });
                                if (row != null)
                                {
                                    // The Month value is appended as it stands to pick the column,
                                    // so a Month of 3 writes OTH_Hours_3, OTH_Hours_150_3 and so
                                    // on. base.DataTable must have a column for every Month value
                                    // returned.
                                    row["OTH_Hours_" + rowT["Month"].ToString()] = rowT["OTH_Hours"];
                                    row["OTH_Hours_150_" + rowT["Month"].ToString()] = rowT["OTH_Hours_150"];
                                    row["OTH_Hours_200_" + rowT["Month"].ToString()] = rowT["OTH_Hours_200"];
                                    row["OTH_Hours_300_" + rowT["Month"].ToString()] = rowT["OTH_Hours_300"];
                                    row.EndEdit();
                                }
                            }
                            else if (row != null && row["dateValue"].ToString().CompareTo(rowT["dateValue"].ToString()) == 0)
                            {
                                row["OTH_Hours_" + rowT["Month"].ToString()] = rowT["OTH_Hours"];
                                row["OTH_Hours_150_" + rowT["Month"].ToString()] = rowT["OTH_Hours_150"];
                                row["OTH_Hours_200_" + rowT["Month"].ToString()] = rowT["OTH_Hours_200"];
                                row["OTH_Hours_300_" + rowT["Month"].ToString()] = rowT["OTH_Hours_300"];
                                row.EndEdit();
                            }
                        }

                        for (int r = 0; r < base.DataTable.Rows.Count; r++)
                        {
                            DataRow data_Row = base.DataTable.Rows[r];
                            // Reading a deleted row's values throws, so deleted rows are left out
                            // of the totals.
                            if (data_Row.RowState != DataRowState.Deleted)
                            {
                                // Each gross amount is the sum of the 100, 150 and 200 net
                                // columns; for example, 1000 + 500 + 250 gives 1750. The 300
                                // column is not included, and a DBNull in any operand makes
                                // Convert.ToDecimal throw. January's result goes to the column
                                // GrossAmount.
                                data_Row["GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Jan_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Jan_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Jan_Hours_200_Net"]));
                                data_Row["Feb_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Feb_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Feb_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Feb_Hours_200_Net"]));
                                data_Row["Mar_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Mar_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Mar_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Mar_Hours_200_Net"]));
                                data_Row["Apr_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Apr_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Apr_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Apr_Hours_200_Net"]));
                                data_Row["May_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["May_Hours_100_Net"]) + Convert.ToDecimal(data_Row["May_Hours_150_Net"])) + Convert.ToDecimal(data_Row["May_Hours_200_Net"]));
                                data_Row["Jun_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Jun_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Jun_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Jun_Hours_200_Net"]));
                                data_Row["Jul_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Jul_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Jul_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Jul_Hours_200_Net"]));
                                data_Row["Aug_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Aug_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Aug_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Aug_Hours_200_Net"]));
                                data_Row["Sep_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Sep_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Sep_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Sep_Hours_200_Net"]));
                                data_Row["Oct_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Oct_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Oct_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Oct_Hours_200_Net"]));
                                data_Row["Nov_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Nov_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Nov_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Nov_Hours_200_Net"]));
                                data_Row["Dec_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Dec_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Dec_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Dec_Hours_200_Net"]));
                                // Pay, Real, Bonus and Total are summed in the same way from their
                                // own net columns, not from the monthly amounts above.
                                data_Row["Pay_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Pay_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Pay_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Pay_Hours_200_Net"]));
                                data_Row["Real_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Real_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Real_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Real_Hours_200_Net"]));
                                data_Row["Bonus_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Bonus_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Bonus_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Bonus_Hours_200_Net"]));
                                data_Row["Total_GrossAmount"] = Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(data_Row["Total_Hours_100_Net"]) + Convert.ToDecimal(data_Row["Total_Hours_150_Net"])) + Convert.ToDecimal(data_Row["Total_Hours_200_Net"]));
                                data_Row.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing key or a null amount, reaches the caller. Edits
                // already made to earlier rows are not undone here.
                throw ex;
            }
        }
    }
}
