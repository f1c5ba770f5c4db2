/*
 * Builds a table of employees who get a payment for introducing other staff, and checks the values
 * in a data row against a table of column types. LoadIntroduced reloads the "Hr_Employee" result,
 * then for each selected row of this object's DataTable queries that employee's introduced people,
 * counts those who pass a status check at Day_End and a day gap to Day_Start, and adds one result
 * row per employee. It works through the shared DataSet, so both named tables are cleared and
 * refilled on every call. IsValueIn fills empty cells of a row in place with per-type defaults and
 * reports whether the non-empty cells parse.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {
        /// <summary>
        /// UseAmountSalaryIntroduced picks what goes in the result column: true gives the sum of
        /// GetUnitAmountIntroduced over the qualifying introduced people, false gives how many
        /// qualified. For example, if three people qualify, false writes 3.
        /// </summary>
        private DataTable LoadIntroduced(bool UseAmountSalaryIntroduced)
        {
            DataTable dt = DataTable;
            string strSQL = string.Empty;
            System.Data.Common.DbCommand dbCommand = default(System.Data.Common.DbCommand);
            string Cmp_First_Code = string.Empty;

            strSQL = GARRERIAMain.GetResource(3042779);
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The table is cleared before filling, so rows from an earlier call are not added to
            // the ones loaded now.
            if (DataSet.Tables.IndexOf(GARRERIAMain.GetResource(3042917)) >= 0) //"Hr_Employee"
                DataSet.Tables[GARRERIAMain.GetResource(3042917)].Clear();//"Hr_Employee"
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, GARRERIAMain.GetResource(3042917));//"Hr_Employee"
            dt = DataSet.Tables[GARRERIAMain.GetResource(3042917)];//"Hr_Employee"
            // With Employee_Code as primary key, adding a result row whose code is already in the
            // loaded table, or is added twice, makes Rows.Add throw, and a null code is not
            // accepted.
            dt.PrimaryKey = new DataColumn[1] { dt.Columns[GARRERIAMain.GetResource(36984)] };//"Employee_Code"
            // The threshold comes from a system variable, and a value that cannot be converted to
            // a decimal throws here, before any employee is handled.
            decimal countdayDiff = Convert.ToDecimal(GARRERIAMain.SystemVars.GetSystemVar(GARRERIAMain.GetResource(3042970)));//"COUNT_DAY_DIFFERENT_INTRODUCED"
            DataRow nRow = default(DataRow);
            decimal amount_days = 0;
            decimal AmountSalaryIntroduced = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                // Reading a field of a deleted row throws, so deleted rows are skipped before any
                // field is read.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // A DBNull in this column makes Convert.ToBoolean throw, so every live row
                    // needs a value here.
                    if (Convert.ToBoolean(dr[GARRERIAMain.GetResource(2484619)]))//"Select"
                    {
                        Cmp_First_Code = dr[GARRERIAMain.GetResource(36984)].ToString();//"Employee_Code"
                        if (Cmp_First_Code == GARRERIAMain.GetResource(3043029))
                        {
                            Cmp_First_Code = dr[GARRERIAMain.GetResource(36984)].ToString();//"Employee_Code"
                        }
                        strSQL = string.Concat(GARRERIAMain.GetResource(3043042), GARRERIAMain.BuildParameterName(GARRERIAMain.GetResource(3043422)), GARRERIAMain.GetResource(3043467));

                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GetResource(3043422), DbType.AnsiString, Cmp_First_Code);
                        // The per-employee table is cleared for each employee, so the counts below
                        // use only this employee's query result.
                        if (DataSet.Tables.IndexOf(GARRERIAMain.GetResource(3043594)) >= 0) //"buDsIntroduce"
                            DataSet.Tables[GARRERIAMain.GetResource(3043594)].Clear();//"buDsIntroduce"
                        GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, GARRERIAMain.GetResource(3043594));//"buDsIntroduce"
                        // Both totals are reset for each employee, so they never carry over from
                        // the row before.
                        amount_days = 0;
                        AmountSalaryIntroduced = 0;
                        foreach (DataRow drInt in DataSet.Tables[GARRERIAMain.GetResource(3043594)].Rows)//"buDsIntroduce"
                        {
                            if (Hr_Employee_Status.IS_Employee_Status_DLV(GARRERIAMain, drInt[GARRERIAMain.GetResource(36984)].ToString(), Day_End))//"Employee_Code"
                            {
                                //Kiểm tra nếu nhân viên giới thiệu vẫn làm việc
                                DateTime Sign_Date = Convert.ToDateTime(drInt[GARRERIAMain.GetResource(36188)], GARRERIAMain.GARRERIACultureInfo);//"Sign_Date"
                                // An introduced person counts only once the day difference between
                                // their Sign_Date and Day_Start reaches the threshold. With a
                                // threshold of 30, a difference of 29 is skipped and 30 is
                                // counted.
                                if (Functions.DateDiff(GARRERIAMain.GetResource(3043643), Sign_Date, Day_Start) >= countdayDiff)//"DAY"
                                {
                                    amount_days += 1;
                                    if (UseAmountSalaryIntroduced)
                                        AmountSalaryIntroduced += GetUnitAmountIntroduced(drInt[GARRERIAMain.GetResource(36984)].ToString());//"Employee_Code"
                                }
                            }
                        }
                        // Employees with no qualifying introduced person get no row, so the
                        // returned table holds only the loaded rows plus those who qualified.
                        if (amount_days > 0)
                        {
                            nRow = dt.NewRow();
                            nRow[GARRERIAMain.GetResource(36984)] = Cmp_First_Code;//"Employee_Code"
                            if (UseAmountSalaryIntroduced)
                                nRow[GARRERIAMain.GetResource(3043654)] = AmountSalaryIntroduced;//"Salary_Introduced_Person"
                            else
                                nRow[GARRERIAMain.GetResource(3043654)] = amount_days;//"Salary_Introduced_Person"
                            dt.Rows.Add(nRow);
                        }
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// Columns of the row's table are matched by name against tempColumn through Rows.Find, so
        /// tempColumn needs a primary key on the column name. Columns without a match, and types
        /// other than those listed, are not checked.
        /// </summary>
        private bool IsValueIn(DataRow drSalaryStructureItemCheck, DataTable tempColumn)
        {
            try
            {
                // Empty cells are overwritten in the caller's row as the loop goes, so defaults
                // already written stay even when the method later returns false.
                foreach (DataColumn dr in drSalaryStructureItemCheck.Table.Columns)
                {
                    string columnname = dr.ColumnName;
                    DataRow drExits = tempColumn.Rows.Find(columnname);
                    if (drExits != null)
                    {
                        // Upper-casing the stored type name means the comparisons below do not
                        // depend on how the type is written.
                        string columnDataType = drExits[GARRERIAMain.GetResource(949903)].ToString().ToUpper();//DATATYPE
                        if (columnDataType == GARRERIAMain.GetResource(2443471) //"NVARCHAR"
                            || columnDataType == GARRERIAMain.GetResource(2921666))//"NCHAR"
                        {
                            #region String
                            // Null or whitespace-only strings are replaced with a default, and any
                            // other value must parse as a 32-bit integer or the method returns
                            // false.
                            if (drSalaryStructureItemCheck[dr.ColumnName] == DBNull.Value || drSalaryStructureItemCheck[dr.ColumnName].ToString().Trim().Equals(string.Empty))
                                drSalaryStructureItemCheck[dr.ColumnName] = GARRERIAMain.GetResource(289300);
                            else
                            {
                                try
                                {
                                    var die = Int32.Parse(drSalaryStructureItemCheck[dr.ColumnName].ToString());
                                }
                                catch (Exception ex)
                                {
                                    // The first failed parse returns at once, so later columns are
                                    // neither checked nor given their defaults.
                                    return false;
                                }
                            }
                            #endregion
                        }
                        else if (columnDataType == GARRERIAMain.GetResource(2443511) //"INT"
                            || columnDataType == GARRERIAMain.GetResource(179429))//"DECIMAL"
                        {
                            #region Int
                            // The default written for empty cells of these numeric types comes
                            // from a different resource than the string default.
                            if (drSalaryStructureItemCheck[dr.ColumnName] == DBNull.Value || drSalaryStructureItemCheck[dr.ColumnName].ToString().Trim().Equals(string.Empty))
                                drSalaryStructureItemCheck[dr.ColumnName] = GARRERIAMain.GetResource(289308);
                            else
                            {
                                try
                                {
                                    var die = Int32.Parse(drSalaryStructureItemCheck[dr.ColumnName].ToString());
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                            #endregion
                        }
                        else if (columnDataType == GARRERIAMain.GetResource(1356344))//"MONEY"
                        {
                            #region money
                            if (drSalaryStructureItemCheck[dr.ColumnName] == DBNull.Value || drSalaryStructureItemCheck[dr.ColumnName].ToString().Trim().Equals(string.Empty))
                                drSalaryStructureItemCheck[dr.ColumnName] = GARRERIAMain.GetResource(289316);
                            else
                            {
                                try
                                {
                                    // Money values are parsed as 16-bit integers, so a non-empty
                                    // value outside the range from -32768 to 32767 returns false.
                                    var die = Int16.Parse(drSalaryStructureItemCheck[dr.ColumnName].ToString());
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                            #endregion
                        }
                        else if (columnDataType == GARRERIAMain.GetResource(2921681))//"DATETIME"
                        {
                            #region datetime
                            // Empty date cells get GARRERIAMain.DayStartOfFirstYear, and other
                            // values must parse with DateTime.Parse under the current culture.
                            if (drSalaryStructureItemCheck[dr.ColumnName] == DBNull.Value || drSalaryStructureItemCheck[dr.ColumnName].ToString().Trim().Equals(string.Empty))
                                drSalaryStructureItemCheck[dr.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                            else
                            {
                                try
                                {
                                    var die = DateTime.Parse(drSalaryStructureItemCheck[dr.ColumnName].ToString());
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                            #endregion
                        }
                    }
                }
                // Reaching here means every matched cell was either empty and filled with its
                // default or parsed without error.
                return true;
            }
            catch (Exception ex)
            {
            }
            // An exception outside the inner parse blocks, such as Rows.Find failing when
            // tempColumn has no primary key, is caught and swallowed, and the method still returns
            // true.
            return true;
        }
    }
}
