/*
 * Keeps the insurance columns of the salary rows in DataSet.Tables[TableName] in step with
 * social-insurance contract terms. The two public methods each query the database into a scratch
 * table of the same DataSet (LISTPAID or GIATRI), match its rows to salary rows by Employee_ID,
 * and write back only the values that differ. Both return false, leaving the data untouched, when
 * Is_lock is set, and return false on any exception. The private helpers look up rows in the
 * STOP_SAL, HR_MATERNITY, HR_CDTROI and QUAEDINH tables, which must already be in the DataSet
 * because nothing here loads them. The first three helpers expect each employee's rows to be
 * contiguous.
 */
#region

using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.IIBusiness.SI;

#endregion

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Sets Is_Paid to 1 on each salary row whose employee has an increase, adjust-increase or
        /// adjust-reduction term, and to 0 on every other row. A term counts if it is non-standard
        /// (Is_Std_Part = 0) at any date, or standard and enforced on or before endDate. When the
        /// query finds no terms at all, the method changes nothing, returns true and leaves
        /// existing Is_Paid values as they were.
        /// </summary>
        public bool CheckList_Is_Paid_Ins()
        {
            try
            {
                if (Is_lock)
                {
                    return false;
                }
                // Placeholders are built with BuildParameterName so their names match the
                // AddInParameter calls that follow.
                var sSql = string.Concat(new[]
                {
                    "Select Distinct Employee_ID from Si_ContractTerms  Where ((Is_Std_Part = 1 And Date_Enforce <= ",
                    GARRERIAMain.BuildParameterName("Closing_Date_To"),
                    ") Or Is_Std_Part=0) And Tran_Type In (",
                    GARRERIAMain.BuildParameterName("Si_Tran_Type_Increase"),
                    ",",
                    GARRERIAMain.BuildParameterName("Si_Tran_Type_AdjustIncrease"),
                    ",",
                    GARRERIAMain.BuildParameterName("Si_Tran_Type_AdjustReduction"),
                    ")"
                });
                var p_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

                GARRERIAMain.DbMain.AddInParameter(p_cmd, "Closing_Date_To", DbType.Date, endDate);
                GARRERIAMain.DbMain.AddInParameter(p_cmd, "Si_Tran_Type_Increase", DbType.String,
                    Si_Tran_Type.INCREASE);
                GARRERIAMain.DbMain.AddInParameter(p_cmd, "Si_Tran_Type_AdjustIncrease", DbType.String,
                    Si_Tran_Type.ADJ_INCREASE);
                GARRERIAMain.DbMain.AddInParameter(p_cmd, "Si_Tran_Type_AdjustReduction", DbType.String,
                    Si_Tran_Type.ADJ_REDUCTION);
                // Emptying the table first means the reload holds only this query's rows and none
                // from an earlier call.
                if (DataSet.Tables["LISTPAID"] != null)
                {
                    DataSet.Tables["LISTPAID"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(p_cmd, DataSet, "LISTPAID");
                if (DataSet.Tables["LISTPAID"].Rows.Count > 0)
                {
                    short p_bCheckPaid = 0;
                    // This is a nested scan costing salary rows times LISTPAID rows. Employee_ID
                    // values are compared as strings, so both sides must format the same way.
                    foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                    {
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            continue;
                        }
                        // The flag is reset for each salary row, so a match on one employee never
                        // carries over to the next.
                        p_bCheckPaid = 0;
                        foreach (DataRow dr1 in DataSet.Tables["LISTPAID"].Rows)
                        {
                            if (dr1.RowState == DataRowState.Deleted)
                            {
                                continue;
                            }
                            if (dr1["Employee_ID"].ToString().Equals(dr["Employee_ID"].ToString()))
                            {
                                p_bCheckPaid = 1;
                                break;
                            }
                        }
                        // The row is written only when the value changes, so unchanged rows keep
                        // their RowState. A DBNull Is_Paid makes Convert.ToInt16 throw, which the
                        // catch turns into false, and any rows already updated keep their new
                        // values.
                        if (Convert.ToInt16(dr["Is_Paid"]) != p_bCheckPaid)
                        {
                            dr["Is_Paid"] = p_bCheckPaid;
                            dr.EndEdit();
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies Is_Paid, Salary and six amount columns from contract terms enforced between
        /// startDate and endDate (both inclusive) onto each matching salary row. Despite the local
        /// variable names, each GIATRI column ends up in the salary column of the same name. For
        /// example, Amount_HS flows through p_nAmount_SBH into dr["Amount_HS"].
        /// </summary>
        public bool GetValue_Insurance()
        {
            try
            {
                if (Is_lock)
                {
                    return false;
                }
                var sSql = "Select Distinct Employee_ID,Is_Paid,Salary,Amount_HS,Amount_SBH,Amount_CE,Amount_HS_Comp,Amount_BNN,Amount_CE_Comp,hr.QSH_DATE_OF_BEGIN"
                           + " From Si_ContractTerms st inner join Hr_Contracts hr"
                           + " On st.ContractID = hr.ContractID Where st.Date_Enforce >= "
                           + GARRERIAMain.BuildParameterName("Closing_Date_From")
                           + " And st.Date_Enforce <= "
                           + GARRERIAMain.BuildParameterName("Closing_Date_To");
                // The organization filter's column is prefixed with the st alias, so it filters on
                // Si_ContractTerms.Organization_ID.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    sSql = sSql + " And " + GetOrganizationFilter().Replace("Organization_ID", "st.Organization_ID");
                }
                // This ordering matters because the loop below takes only the first matching row
                // per employee, which is the one with the earliest QSH_DATE_OF_BEGIN.
                sSql = sSql + " Order By Hr.QSH_DATE_OF_BEGIN";
                var p_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

                GARRERIAMain.DbMain.AddInParameter(p_cmd, "Closing_Date_From", DbType.Date, startDate);
                GARRERIAMain.DbMain.AddInParameter(p_cmd, "Closing_Date_To", DbType.Date, endDate);
                if (DataSet.Tables["GIATRI"] != null)
                {
                    DataSet.Tables["GIATRI"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(p_cmd, DataSet, "GIATRI");
                if (DataSet.Tables["GIATRI"].Rows.Count > 0)
                {
                    short p_bCheckPaid = 0;
                    var p_nAmount_HS = 0m;
                    var p_nAmount_SBH = 0m;
                    var p_nAmount_SBH_Comp = 0m;
                    var p_nAmount_CE = 0m;
                    var p_nAmount_HS_Comp = 0m;
                    var p_nAmount_BNN = 0m;
                    var p_nAmount_CE_Comp = 0m;
                    foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                    {
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            continue;
                        }
                        // Every value is reset per salary row. An employee with no GIATRI row
                        // therefore gets Is_Paid 0 and all amounts 0, but only when GIATRI has at
                        // least one row.
                        p_bCheckPaid = 0;
                        p_nAmount_HS = 0;
                        p_nAmount_SBH = 0;
                        p_nAmount_SBH_Comp = 0;
                        p_nAmount_CE = 0;
                        p_nAmount_HS_Comp = 0;
                        p_nAmount_BNN = 0;
                        p_nAmount_CE_Comp = 0;
                        foreach (DataRow dr1 in DataSet.Tables["GIATRI"].Rows)
                        {
                            if (dr1.RowState == DataRowState.Deleted)
                            {
                                continue;
                            }
                            if (dr1["Employee_ID"].ToString().Equals(dr["Employee_ID"].ToString()))
                            {
                                // Only the first matching row is examined. If its Is_Paid is 0 or
                                // less, the loop stops with everything still zero and later rows
                                // are ignored. For example, an employee with a first row at
                                // Is_Paid 0 and a later row at 1 ends up with 0 and zero amounts.
                                if (Convert.ToDecimal(dr1["Is_Paid"]) <= decimal.Zero)
                                {
                                    break;
                                }

                                p_bCheckPaid = 1;
                                p_nAmount_HS = Convert.ToDecimal(dr1["Salary"]);
                                p_nAmount_SBH = Convert.ToDecimal(dr1["Amount_HS"]);
                                p_nAmount_SBH_Comp = Convert.ToDecimal(dr1["Amount_SBH"]);
                                p_nAmount_CE = Convert.ToDecimal(dr1["Amount_CE"]);
                                p_nAmount_HS_Comp = Convert.ToDecimal(dr1["Amount_HS_Comp"]);
                                p_nAmount_BNN = Convert.ToDecimal(dr1["Amount_BNN"]);
                                p_nAmount_CE_Comp = Convert.ToDecimal(dr1["Amount_CE_Comp"]);
                                break;
                            }
                        }
                        // Each column is compared and written separately, so only the cells that
                        // actually differ are modified.
                        if (Convert.ToInt16(dr["Is_Paid"]) != p_bCheckPaid)
                        {
                            dr["Is_Paid"] = p_bCheckPaid;
                            dr.EndEdit();
                        }
                        if (Convert.ToDecimal(dr["Salary"]) != p_nAmount_HS)
                        {
                            dr["Salary"] = p_nAmount_HS;
                            dr.EndEdit();
                        }
                        if (Convert.ToDecimal(dr["Amount_HS"]) != p_nAmount_SBH)
                        {
                            dr["Amount_HS"] = p_nAmount_SBH;
                            dr.EndEdit();
                        }
                        if (Convert.ToDecimal(dr["Amount_SBH"]) != p_nAmount_SBH_Comp)
                        {
                            dr["Amount_SBH"] = p_nAmount_SBH_Comp;
                            dr.EndEdit();
                        }
                        if (Convert.ToDecimal(dr["Amount_CE"]) != p_nAmount_CE)
                        {
                            dr["Amount_CE"] = p_nAmount_CE;
                            dr.EndEdit();
                        }
                        if (Convert.ToDecimal(dr["Amount_HS_Comp"]) != p_nAmount_HS_Comp)
                        {
                            dr["Amount_HS_Comp"] = p_nAmount_HS_Comp;
                            dr.EndEdit();
                        }
                        if (Convert.ToDecimal(dr["Amount_BNN"]) != p_nAmount_BNN)
                        {
                            dr["Amount_BNN"] = p_nAmount_BNN;
                            dr.EndEdit();
                        }
                        if (Convert.ToDecimal(dr["Amount_CE_Comp"]) != p_nAmount_CE_Comp)
                        {
                            dr["Amount_CE_Comp"] = p_nAmount_CE_Comp;
                            dr.EndEdit();
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the day before the first STOP_SAL Days_Of_Begin, in table order, that falls
        /// after asOfDate for the employee. If no such row exists, it returns endDate. For example,
        /// with asOfDate the 10th and a row beginning the 15th, the result is the 14th.
        /// </summary>
        private DateTime FindPreviousEffectiveDate(string employeeId, DateTime asOfDate)
        {
            var result = endDate;
            var found = false;
            foreach (DataRow dataRow in DataSet.Tables["STOP_SAL"].Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    // Once the employee's run of rows has been seen, the first row for another
                    // employee ends the search.
                    if (employeeId != dataRow["Employee_ID"].ToString())
                    {
                        if (found)
                        {
                            break;
                        }
                        continue;
                    }

                    found = true;
                    // Rows starting on or before asOfDate are skipped, because only a later start
                    // can cut the period short.
                    if (Convert.ToDateTime(dataRow["Days_Of_Begin"]).CompareTo(asOfDate) <= 0)
                    {
                        continue;
                    }
                    result = Convert.ToDateTime(dataRow["Days_Of_Begin"]).AddDays(-1d);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first HR_MATERNITY row, in table order, for the employee with Days_Of_Begin
        /// on or before asOfDate. It returns null if the employee has none, including once that
        /// employee's contiguous block ends.
        /// </summary>
        private DataRow FindRowByCodeAsOf(string employeeId, DateTime asOfDate)
        {
            var found = false;

            foreach (DataRow dataRow in DataSet.Tables["HR_MATERNITY"].Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    if (employeeId != dataRow["Employee_ID"].ToString())
                    {
                        if (found)
                        {
                            return null;
                        }
                        continue;
                    }

                    found = true;
                    // CompareTo returns 0 or less when the begin date is on or before asOfDate, so
                    // this is an inclusive bound.
                    if (Convert.ToDateTime(dataRow["Days_Of_Begin"]).CompareTo(asOfDate) <= 0)
                    {
                        return dataRow;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Works the same way on HR_CDTROI using From_Date: the first of the employee's rows
        /// starting on or before asOfDate is returned, and null otherwise.
        /// </summary>
        private DataRow FindAltRowByCodeAsOf(string employeeId, DateTime asOfDate)
        {
            var found = false;

            foreach (DataRow dataRow in DataSet.Tables["HR_CDTROI"].Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    if (employeeId != dataRow["Employee_ID"].ToString())
                    {
                        if (found)
                        {
                            return null;
                        }
                        continue;
                    }
                    found = true;
                    // Rows starting after asOfDate are passed over, so a later row in the same
                    // block can still match.
                    if (Convert.ToDateTime(dataRow["From_Date"])
                        .CompareTo(asOfDate) > 0)
                    {
                        continue;
                    }
                    return dataRow;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the Value of the first QUAEDINH row for the employee as an int, or 0 when no row
        /// matches. It scans the whole table without relying on grouping. A DBNull or non-numeric
        /// Value throws, and the exception reaches the caller.
        /// </summary>
        private int GetIntByCode(string employeeId)
        {
            foreach (DataRow dataRow in DataSet.Tables["QUAEDINH"].Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted
                    && employeeId == dataRow["Employee_ID"].ToString())
                {
                    return Convert.ToInt32(dataRow["Value"]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Works like GetIntByCode on the same table but returns a decimal, and returns -1 instead
        /// of 0 when no row matches.
        /// </summary>
        private decimal GetDecimalByCode(string employeeId)
        {
            foreach (DataRow dataRow in DataSet.Tables["QUAEDINH"].Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted
                    && employeeId == dataRow["Employee_ID"].ToString())
                {
                    return Convert.ToDecimal(dataRow["Value"]);
                }
            }
            return decimal.MinusOne;
        }
    }
}
