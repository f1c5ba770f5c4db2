/*
 * Builds per-employee maternity figures for the salary run and checks row values against
 * per-column formats, as part of the partial salary class. get_number_Marternity loads a result
 * table into the shared DataSet. It then runs a parameterised query for each selected employee and
 * keeps the returned rows that pass a status check at Day_End and whose date lies within a
 * threshold of Day_Start. For each employee with matching rows it appends one row holding either a
 * count or a summed unit amount. retrieve_right_format looks each column of a row up in a format
 * table, fills blank values with defaults and reports whether the other values convert.
 */
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns the named DataSet table itself rather than a copy, so later calls clear the same
        /// rows the caller holds. is_unit picks the value written to the output column: true writes
        /// the sum of GetUnitAmountIntroduced over qualifying rows, and false writes the count of
        /// those rows.
        /// </summary>
        private System.Data.DataTable get_number_Marternity(bool is_unit)
        {
            System.Data.DataTable loDT;
            System.Data.Common.DbCommand loDbCommand;
            System.String lcSQLString = System.String.Empty;
            System.String lcEmployee_ID = string.Empty;
            // The first query seeds the result table, and its rows stay in the returned table
            // alongside the rows appended below.
            lcSQLString = GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3042779);
            loDbCommand = (this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).DbMain.GetSqlStringCommand(lcSQLString);
            // Clearing an existing table before LoadDataSet stops rows from an earlier call being
            // merged with the new load.
            if (base.DataSet.Tables.IndexOf(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3042917)) >= 0)
            {
                base.DataSet.Tables[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3042917)].Clear();
            }
            (this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).DbMain.LoadDataSet(loDbCommand, base.DataSet, GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3042917));
            loDT = base.DataSet.Tables[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3042917)];

            // Keying the result table on the employee key column means that, while constraints are
            // enforced, adding a key that already exists raises a ConstraintException. Each
            // employee can therefore appear only once across the seed query and the loop.
            loDT.PrimaryKey = new System.Data.DataColumn[] { loDT.Columns[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] };
            // The threshold is read from a system variable and must convert to a decimal. It is
            // compared with the DateDiff result below.
            System.Decimal lnMarternity_Date = System.Convert.ToDecimal((this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).SystemVars[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3042970)]);
            System.Data.DataRow loRow;
            System.Decimal lnNum_day = 0;
            System.Decimal lnUnit = 0;
            // The deleted-state test comes first, so the flag column of a deleted row is never
            // read, since reading it would throw. Only rows of this object's own DataTable whose
            // flag column is true are processed.
            foreach (System.Data.DataRow loEmployeeRow in this.DataTable.Rows)
            {
                if (loEmployeeRow.RowState != System.Data.DataRowState.Deleted && System.Convert.ToBoolean(loEmployeeRow[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(2484619)]))
                {
                    lcEmployee_ID = loEmployeeRow[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString();
                    if (lcEmployee_ID.Equals(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043029)))
                    {
                        lcEmployee_ID = loEmployeeRow[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString();
                    }
                    // The employee id is passed as a typed string parameter instead of being
                    // written into the SQL text.
                    lcSQLString = System.String.Format(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043042), (this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).GetStringConvert(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043422)), GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043467));
                    loDbCommand = (this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).DbMain.GetSqlStringCommand(lcSQLString);
                    (this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).DbMain.AddInParameter(loDbCommand, GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043422), System.Data.DbType.String, lcEmployee_ID);
                    // This table is reused for every employee, so it is cleared before each load;
                    // otherwise rows from earlier employees would be counted again.
                    if (base.DataSet.Tables.IndexOf(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043594)) >= 0)
                    {
                        base.DataSet.Tables[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043594)].Clear();
                    }
                    (this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).DbMain.LoadDataSet(loDbCommand, base.DataSet, GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043594));
                    // The counters are reset for each employee, so each output row reflects only
                    // that employee's query rows.
                    lnNum_day = 0;
                    lnUnit = 0;
                    foreach (System.Data.DataRow rowTemp in base.DataSet.Tables[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043594)].Rows)
                    {
                        if (GARRERIA.HRMBusiness.HR.Hr_Employee_Status.IS_Employee_Status_DLV((this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase), rowTemp[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(), this.Day_End))
                        {
                            System.DateTime ldDate = System.Convert.ToDateTime(rowTemp[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(36188)], (this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).GARRERIACultureInfo);
                            // The difference from the row date to Day_Start, in the unit named by
                            // the interval argument, must not exceed the threshold. With a
                            // threshold of 180, a difference of 120 counts and 200 does not, and
                            // any negative difference also passes.
                            if (GARRERIA.Base.Utilities.Functions.DateDiff(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043643), ldDate, this.Day_Start) <= lnMarternity_Date)
                            {
                                // Counts one per qualifying row, whatever span of dates those rows
                                // cover.
                                lnNum_day += 1;
                                if (is_unit)
                                {
                                    lnUnit += GetUnitAmountIntroduced(rowTemp[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString());
                                }
                            }
                        }
                    }
                    // Whether a row is written depends on the count, not on the unit sum. In unit
                    // mode, an employee whose qualifying rows have unit amounts adding up to 0
                    // still gets a row holding 0.
                    if (lnNum_day != 0)
                    {
                        loRow = loDT.NewRow();
                        loRow[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] = lcEmployee_ID;
                        if (is_unit)
                        {
                            loRow[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043654)] = lnUnit;
                        }
                        else
                        {
                            loRow[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(3043654)] = lnNum_day;
                        }
                        loDT.Rows.Add(loRow);
                    }
                }
            }
            return loDT;
        }
        /// <summary>
        /// Returns false at the first column whose non-blank value fails to convert; earlier
        /// columns have already been rewritten and later ones are left untouched. Returns true
        /// otherwise. Rows.Find needs loDTRight to have a primary key on the column name.
        /// </summary>
        private System.Boolean retrieve_right_format(System.Data.DataRow loRow, System.Data.DataTable loDTRight)
        {
            foreach (System.Data.DataColumn columnTemp in loRow.Table.Columns)
            {
                System.String lcColumn_Name = columnTemp.ColumnName;
                System.Data.DataRow rowRightFormat = loDTRight.Rows.Find(lcColumn_Name);
                // Columns with no format entry are left as they are, as are columns whose format
                // matches none of the branches below.
                if (rowRightFormat == null) continue;
                // The format text is upper-cased before it is compared with the constants.
                System.String lcFormat = rowRightFormat[GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(949903)].ToString().ToUpper();
                if (lcFormat.Equals(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(2443471)))
                {
                    // A value counts as blank when it is DBNull or only whitespace. In this branch
                    // a blank becomes an empty string, and any other value is kept unchanged.
                    if ((loRow[columnTemp.ColumnName] == System.DBNull.Value) || string.Empty.Equals(loRow[columnTemp.ColumnName].ToString().Trim()))
                    {
                        loRow[columnTemp.ColumnName] = string.Empty;
                    }
                }
                else if (lcFormat.Equals(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(2921666)))
                {
                    if ((loRow[columnTemp.ColumnName] == System.DBNull.Value) || string.Empty.Equals(loRow[columnTemp.ColumnName].ToString().Trim()))
                    {
                        loRow[columnTemp.ColumnName] = 0;
                    }
                    else
                    {
                        try
                        {
                            // The converted value is thrown away; the call only tests that the
                            // value reads as a decimal, so text such as "abc" makes the method
                            // return false.
                            System.Decimal lnValue = System.Convert.ToDecimal(loRow[columnTemp.ColumnName]);
                        }
                        catch (System.Exception)
                        {
                            return false;
                        }
                    }
                }
                else if (lcFormat.Equals(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(2443511)))
                {
                    if ((loRow[columnTemp.ColumnName] == System.DBNull.Value) || string.Empty.Equals(loRow[columnTemp.ColumnName].ToString().Trim()))
                    {
                        loRow[columnTemp.ColumnName] = 0;
                    }
                    else
                    {
                        try
                        {
                            // A text value such as "12.5" throws a FormatException here, so the
                            // method returns false.
                            System.Int32 lnValue = System.Convert.ToInt32(loRow[columnTemp.ColumnName]);
                        }
                        catch (System.Exception)
                        {
                            return false;
                        }
                    }
                }
                else if (lcFormat.Equals(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(179429)))
                {
                    if ((loRow[columnTemp.ColumnName] == System.DBNull.Value) || string.Empty.Equals(loRow[columnTemp.ColumnName].ToString().Trim()))
                    {
                        loRow[columnTemp.ColumnName] = 0;
                    }
                    else
                    {
                        try
                        {
                            // The value must fit in 16 bits: 40000 overflows Int16, which makes
                            // the method return false.
                            System.Int16 lnValue = System.Convert.ToInt16(loRow[columnTemp.ColumnName]);
                        }
                        catch (System.Exception)
                        {
                            return false;
                        }
                    }
                }
                else if (lcFormat.Equals(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(1356344)))
                {
                    if ((loRow[columnTemp.ColumnName] == System.DBNull.Value) || string.Empty.Equals(loRow[columnTemp.ColumnName].ToString().Trim()))
                    {
                        // Blank date values are set to the system's DayStartOfFirstYear instead of
                        // 0.
                        loRow[columnTemp.ColumnName] = (this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).DayStartOfFirstYear;
                    }
                    else
                    {
                        try
                        {
                            // Parsed with the current thread culture. The date itself is thrown
                            // away, and only a parse failure changes the result.
                            System.DateTime ldDate = System.Convert.ToDateTime(loRow[columnTemp.ColumnName]);
                        }
                        catch (System.Exception)
                        {
                            return false;
                        }
                    }
                }
                else if (lcFormat.Equals(GARRERIA.Base.Constants.Messages.cnMessageFmt.cf60debdbad1bdeea0b0f6f50ebc79051(2921681)))
                {
                    // This second date format handles blanks and parse failures in the same way as
                    // the first one.
                    if ((loRow[columnTemp.ColumnName] == System.DBNull.Value) || string.Empty.Equals(loRow[columnTemp.ColumnName].ToString().Trim()))
                    {
                        loRow[columnTemp.ColumnName] = (this.GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).DayStartOfFirstYear;
                    }
                    else
                    {
                        try
                        {
                            System.DateTime ldDate = System.Convert.ToDateTime(loRow[columnTemp.ColumnName]);
                        }
                        catch (System.Exception)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Holds one leave reason: its id, the column name it maps to and a day count, all of which
        /// can be set after construction.
        /// </summary>
        public class leave_reason
        {
            /// <summary>
            /// Stores all three values through their properties without checking them, so null
            /// strings are kept as given.
            /// </summary>
            public leave_reason(System.String leave_id, System.String column_name, System.Decimal leave_num_day)
            {
                this.Leave_ID = leave_id;
                this.Column_Name = column_name;
                this.Leave_Num_Day = leave_num_day;
            }
            private System.Decimal leave_num_day = 0;
            public System.Decimal Leave_Num_Day
            {
                get { return leave_num_day; }
                set { leave_num_day = value; }
            }

            private System.String column_name = string.Empty;
            public System.String Column_Name
            {
                get { return column_name; }
                set { column_name = value; }
            }

            private System.String leave_id = string.Empty;
            public System.String Leave_ID
            {
                get { return leave_id; }
                set { leave_id = value; }
            }
        }
    }
}
