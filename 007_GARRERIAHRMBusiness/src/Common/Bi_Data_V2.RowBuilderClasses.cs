/*
 * Builds report rows in keyed DataTables from LINQ groups of DataRows, and clones one table of a
 * shared DataSet under a new name. Each row builder skips groups whose row count is not above a
 * threshold, builds a key array from the group key, and looks it up with Rows.Find. A new row is
 * filled and added only when no row has that key, so a repeated key never yields a second row and
 * an existing row is never changed. The state classes carry the target tables in public fields
 * that must be set before their methods run. MissingDayState reads its table and the owning
 * Bi_Data_V2 through its MachineRawGroupState parent.
 */
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Bi_Data_V2
    {
        private sealed partial class c4e61377bb5838c43036988083e82506a
        {
            /// <summary>
            /// Copy() takes both schema and rows, so the new table is independent of its source.
            /// Adding the source table itself would fail, because it already belongs to this
            /// DataSet. If a table with the formatted name already exists, Tables.Add throws, so a
            /// second call with the same suffix fails.
            /// </summary>
            internal void AddTableCopy(object suffix)
            {
                DataTable copy = c75294197227f735088fc8c98887e4ec2.cc866d11dda8633d98d187a8c2a65a68b.mDataSet_Public.Tables[c82849eaabefb8c7d8f4fe36b5c1c1668].Copy();
                // The copy keeps its source's name until this line, so it must be renamed before
                // Add or the names would clash.
                copy.TableName = string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6398040), c82849eaabefb8c7d8f4fe36b5c1c1668, suffix);
                c75294197227f735088fc8c98887e4ec2.cc866d11dda8633d98d187a8c2a65a68b.mDataSet_Public.Tables.Add(copy);
            }
        }

        /// <summary>
        /// Holds the target table for the detail and summary builders, plus the owning Bi_Data_V2
        /// that MissingDayState reaches through its parent field.
        /// </summary>
        private sealed class MachineRawGroupState
        {
            /// <summary>
            /// Must have a primary key whose column count and order match the key arrays built
            /// below. Otherwise Rows.Find throws.
            /// </summary>
            public DataTable resultTable;

            /// <summary>
            /// Read by MissingDayState to reach the employee table held by the owner.
            /// </summary>
            public Bi_Data_V2 owner;

            /// <summary>
            /// Adds one row per group key, using the employee id and the work date formatted into
            /// the key slots. A key that is already present leaves the table unchanged.
            /// </summary>
            internal void AddDetailRow(IGrouping<A.cba9db5dcf97b50223fdbcc4ea479e6b5<object, object>, DataRow> group)
            {
                // Groups whose count is not above the threshold add nothing. The check also runs
                // before CopyToDataTable, which throws on an empty sequence.
                if (Enumerable.Count<DataRow>(group) > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642764))
                {
                    DataTable groupTable = DataTableExtensions.CopyToDataTable<DataRow>(group);
                    // The helper sizes the key array. The two slots filled next must follow the
                    // primary key's column order.
                    object[] key = A.c1f9f884b9b3f22de0b170e6287aca284.c4f151f995702a6b9d247b21fbe89a4e2(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642768));
                    key[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642772)] = group.Key.EmployeeId;
                    key[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642776)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(189977));
                    // Only presence is checked. A found row is left as it is, and the values of
                    // this group are not merged into it.
                    DataRow row = resultTable.Rows.Find(key);
                    if (row == null)
                    {
                        row = resultTable.NewRow();
                        // The id and the second identifying column are copied from one indexed row
                        // of the group copy, not from the group key.
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] = groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642780)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)];
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)] = groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642784)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)];
                        // The same DateWork value is stored three times with three formats. The
                        // first of these formats is also the key format used by AddSummaryRow and
                        // AddPeriodRow.
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928935)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1098921));
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3864962)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(213545));
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928956)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(189977));
                        // The constant branch is taken only when the comparison helper returns
                        // true for all four decimal columns against zero. Convert.ToDecimal throws
                        // if any of these cells holds DBNull.
                        if (A.c0e9eecd81dfc1bf82ac23e3c987699dd.c324b81e19024e7536cd92dffc5038cd9(Convert.ToDecimal(groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642788)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(147161)]), decimal.Zero)
                            && A.c0e9eecd81dfc1bf82ac23e3c987699dd.c324b81e19024e7536cd92dffc5038cd9(Convert.ToDecimal(groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642792)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(8021682)]), decimal.Zero)
                            && A.c0e9eecd81dfc1bf82ac23e3c987699dd.c324b81e19024e7536cd92dffc5038cd9(Convert.ToDecimal(groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642796)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(8021711)]), decimal.Zero)
                            && A.c0e9eecd81dfc1bf82ac23e3c987699dd.c324b81e19024e7536cd92dffc5038cd9(Convert.ToDecimal(groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642800)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(8021734)]), decimal.Zero))
                        {
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928920)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642804);
                        }
                        else
                        {
                            // A true flag column gives a fixed decimal. Otherwise the source row's
                            // own value of this column is passed through a helper together with a
                            // constant.
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928920)] = Convert.ToBoolean(groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642808)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4637021)])
                                ? new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642820))
                                : A.c97a9ffa7ba94df71c958b2d5c7e54545.c324b81e19024e7536cd92dffc5038cd9(Convert.ToDecimal(groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642812)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928920)]), new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642816)));
                        }
                        // The row is added only after every column is set. Rows.Add enforces key
                        // uniqueness, which the Find above has already checked.
                        resultTable.Rows.Add(row);
                    }
                }
            }

            /// <summary>
            /// Same pattern as AddDetailRow, but the key date uses the format stored in the first
            /// date column, so one row covers every group whose dates format to the same text.
            /// </summary>
            internal void AddSummaryRow(IGrouping<A.cba9db5dcf97b50223fdbcc4ea479e6b5<object, object>, DataRow> group)
            {
                if (Enumerable.Count<DataRow>(group) > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642824))
                {
                    DataTable groupTable = DataTableExtensions.CopyToDataTable<DataRow>(group);
                    object[] key = A.c1f9f884b9b3f22de0b170e6287aca284.c4f151f995702a6b9d247b21fbe89a4e2(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642828));
                    key[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642832)] = group.Key.EmployeeId;
                    key[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642836)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1098921));
                    DataRow row = resultTable.Rows.Find(key);
                    if (row == null)
                    {
                        row = resultTable.NewRow();
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] = groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642840)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)];
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)] = groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642844)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)];
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928935)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1098921));
                        // The numeric value comes from one indexed row of the group, passed
                        // through a helper with a decimal constant.
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6929111)] = A.c97a9ffa7ba94df71c958b2d5c7e54545.c324b81e19024e7536cd92dffc5038cd9(Convert.ToDecimal(groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642848)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6929111)]), new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642852)));
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(238501)] = string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4634571), row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)], row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)]);
                        resultTable.Rows.Add(row);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a placeholder row for an employee and date when the group holds no record matching
        /// that date. It writes into the parent's table and uses rangeCount to choose the row's
        /// text.
        /// </summary>
        private sealed class MissingDayState
        {
            public int rangeCount;

            /// <summary>
            /// Must be set before use, because both its resultTable and its owner are dereferenced.
            /// </summary>
            public MachineRawGroupState parent;

            internal void AddMissingDayRow(IGrouping<A.c5d440c1c9cdb7f01fdb44d6c37ba00f1<object, object>, DataRow> group)
            {
                if (Enumerable.Count<DataRow>(group) > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642856))
                {
                    // The group is copied and filtered with an expression that has FullDate
                    // formatted into it. A row is added only when the helper counts zero matches.
                    // If FullDate's text does not fit the filter syntax, Select throws.
                    if (A.c1a7244fe19300fc8af4969ee7ca67770.cf1dc33f296ed734e002699be0a078b57(DataTableExtensions.CopyToDataTable<DataRow>(group).Select(string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(8021765), group.Key.FullDate))) == 0)
                    {
                        // Unlike the other builders, this key takes FullDate as it is instead of
                        // reformatting a date.
                        object[] key = A.c1f9f884b9b3f22de0b170e6287aca284.c4f151f995702a6b9d247b21fbe89a4e2(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642860));
                        key[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642864)] = group.Key.Employee_Id;
                        key[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642868)] = group.Key.FullDate;
                        DataRow row = parent.resultTable.Rows.Find(key);
                        DataRow employeeRow = parent.owner.cb1e6251638034d316cca6f28e18d2701.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069)].Rows.Find(group.Key.Employee_Id);
                        if (row == null)
                        {
                            row = parent.resultTable.NewRow();
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] = group.Key.Employee_Id;
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)] = employeeRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)];
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(238501)] = string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4634571), group.Key.Employee_Id, employeeRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)]);
                            // A DateTime is written here, where the other builders write a string
                            // into this column. The DataColumn converts the value to its own type.
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928935)] = Convert.ToDateTime(group.Key.FullDate);
                            // When rangeCount is below the threshold, the first format is used.
                            // Otherwise the second is used. Both receive rangeCount.
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3864962)] = rangeCount < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642872)
                                ? string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(8021800), rangeCount)
                                : string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6398116), rangeCount);
                            // FullDate is stored raw, matching the key slot, so a later Find for
                            // the same employee and date finds this row.
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928956)] = group.Key.FullDate;
                            parent.resultTable.Rows.Add(row);
                        }
                    }
                }
            }
        }

        private sealed partial class cb76aa71b71e9cc7e5471696e583371eb
        {
            /// <summary>
            /// Must have a primary key matching the three-slot key built in AddPeriodRow.
            /// </summary>
            public System.Data.DataTable resultTable;

            /// <summary>
            /// Must have a primary key on the values of the group's identifying column, because
            /// Rows.Find is called with that value.
            /// </summary>
            public System.Data.DataTable lookupTable;

            public System.Data.DataTable sourceTable;

            /// <summary>
            /// Has no body. Callers assign the public tables directly before AddPeriodRow runs.
            /// </summary>
            public cb76aa71b71e9cc7e5471696e583371eb()
            {
            }

            /// <summary>
            /// Adds one row per org id, formatted date and day of month. It then lets a per-group
            /// state object fold subgroups into that row before the row is added.
            /// </summary>
            internal void AddPeriodRow(IGrouping<A.c75bc8cca57841aa993ce8089c32b51db<object, object>, DataRow> group)
            {
                if (Enumerable.Count<DataRow>(group) > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642876))
                {
                    Bi_Data_V2.c424a274ae743d38decd31cedbb48f7e4 rowState = new Bi_Data_V2.c424a274ae743d38decd31cedbb48f7e4();
                    DataTable groupTable = DataTableExtensions.CopyToDataTable<DataRow>(group);
                    object[] key = A.c1f9f884b9b3f22de0b170e6287aca284.c4f151f995702a6b9d247b21fbe89a4e2(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642880));
                    key[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642884)] = group.Key.PrOrgId;
                    key[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642888)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1098921));
                    // Day is 1 to 31. For a DateWork on the 15th, this slot holds 15 beside the
                    // formatted date text.
                    key[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642892)] = Convert.ToDateTime(group.Key.DateWork).Day;
                    rowState.cef5049579be7861f47d9312edcbaf751 = resultTable.Rows.Find(key);
                    if (rowState.cef5049579be7861f47d9312edcbaf751 == null)
                    {
                        DataRow lookupRow = lookupTable.Rows.Find(groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642896)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334)]);
                        rowState.cef5049579be7861f47d9312edcbaf751 = resultTable.NewRow();
                        rowState.cef5049579be7861f47d9312edcbaf751[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334)] = groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642900)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334)];
                        rowState.cef5049579be7861f47d9312edcbaf751[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36371)] = groupTable.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642904)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36371)];
                        rowState.cef5049579be7861f47d9312edcbaf751[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928935)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1098921));
                        rowState.cef5049579be7861f47d9312edcbaf751[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3864962)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(213545));
                        rowState.cef5049579be7861f47d9312edcbaf751[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6928956)] = Convert.ToDateTime(group.Key.DateWork).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(189977));
                        rowState.cef5049579be7861f47d9312edcbaf751[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6929351)] = lookupRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(272352)];
                        A.cc59bc256b028b64209401cb636a637e3.c839b8047b53d169f481139df1b7bc515(ref rowState.c19d2d1f73177ec350317d3cbe58055e3);
                        // The group copy is regrouped by the selector and materialised. Each
                        // subgroup is then passed to rowState's method, which works on the same
                        // state object, so its effects on the row and the accumulator are visible
                        // on the following lines.
                        Enumerable.ToList(Enumerable.GroupBy<DataRow, object>(DataTableExtensions.AsEnumerable(groupTable), Bi_Data_V2.en.c3860f44e68b1d0784ed72b274dba039f.c6551bfe0d3bc6c86290bf07b6e17a637)).ForEach(rowState.c016ce2653ba3d9f3c4affeb798a42140);
                        // The adjustment runs only when a value exists. Convert.ToDecimal would
                        // throw on DBNull.
                        if (rowState.cef5049579be7861f47d9312edcbaf751[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3043673)] != DBNull.Value)
                        {
                            // The stored value is combined with the accumulator by one helper, and
                            // the result is passed through a second helper with a decimal
                            // constant.
                            rowState.cef5049579be7861f47d9312edcbaf751[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3043673)] = A.c97a9ffa7ba94df71c958b2d5c7e54545.c324b81e19024e7536cd92dffc5038cd9(A.c56ef5022b0c1539a21ea054380c2336e.c324b81e19024e7536cd92dffc5038cd9(Convert.ToDecimal(rowState.cef5049579be7861f47d9312edcbaf751[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3043673)]), rowState.c19d2d1f73177ec350317d3cbe58055e3), new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(642908)));
                        }
                        // The row is added only after all subgroup callbacks and the adjustment
                        // have run. Rows added this way are found by Find on later calls with the
                        // same key.
                        resultTable.Rows.Add(rowState.cef5049579be7861f47d9312edcbaf751);
                    }
                }
            }
        }
    }
}
