/*
 * Manages the temporary formula columns listed in ARR_LIST_COLUMN_TMP on a timekeeping DataTable:
 * they can be added with numeric types, given expressions looked up in a formula table by "TMP"
 * plus the column's base name, or removed again. Columns must be added before expressions are set,
 * since expressions are only applied to columns already present. FindGroup walks formula text
 * recursively, following names that appear after FROM_STANDARD_EMP_ID through shared static
 * collections and throwing with the recorded chain when a name repeats. The file also clips a
 * worked interval to a shift window and loads a shift table keyed on SHIFT_ID and FDATE.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        /// <summary>
        /// dtFormula needs a two-column primary key, because Rows.Find is called with two values.
        /// The loop stops at the first failing formula, and columns set before that keep their
        /// expressions.
        /// </summary>
        private static bool SetExpressionColumnTableT(DataTable dataTable, DataTable dtFormula, ref string msg)
        {
            // Holds the column and formula being applied, so an error message can name the one
            // that failed.
            string column_info = string.Empty;
            try
            {
                for (int j = 0; j < ARR_LIST_COLUMN_TMP.Length; j++)
                {
                    if (dataTable.Columns.Contains(ARR_LIST_COLUMN_TMP[j]))
                    {
                        object[] keys = new object[2];
                        keys[0] = "TMP";
                        // The lookup key is the column name without its last four characters, so a
                        // ten-character name gives its first six.
                        keys[1] = ARR_LIST_COLUMN_TMP[j].Substring(0, ARR_LIST_COLUMN_TMP[j].Length - 4);
                        DataRow row = dtFormula.Rows.Find(keys);
                        if (row != null)
                        {
                            if (row["FORMULA"].ToString() != string.Empty)
                            {
                                column_info = string.Concat("Cột ", ARR_LIST_COLUMN_TMP[j].Substring(0, ARR_LIST_COLUMN_TMP[j].Length - 4), " - Công thức: ", row["FORMULA"].ToString());
                                // Assigning Expression makes the column computed. DataTable throws
                                // here if the formula cannot be parsed or names a missing column.
                                dataTable.Columns[ARR_LIST_COLUMN_TMP[j]].Expression = row["FORMULA"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is appended to msg rather than replacing it, so earlier messages are
                // kept.
                msg = string.Concat(msg, column_info, " ~ ", e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds only the temporary columns that are missing. Existing columns are left as they are,
        /// whatever their type.
        /// </summary>
        public static bool AddColumnTableT(DataTable dataTable, ref string msg)
        {
            try
            {
                for (int j = 0; j < ARR_LIST_COLUMN_TMP.Length; j++)
                {
                    if (!dataTable.Columns.Contains(ARR_LIST_COLUMN_TMP[j]))
                    {
                        // "[KHS" columns are Decimal with a DBNull default, so unset values stay
                        // null. All other columns are Double and default to 0.
                        if (ARR_LIST_COLUMN_TMP[j].StartsWith("[KHS"))
                        {
                            DataColumn column = new DataColumn(ARR_LIST_COLUMN_TMP[j])
                            {
                                DataType = Type.GetType("System.Decimal"),
                                DefaultValue = DBNull.Value
                            };

                            dataTable.Columns.Add(column);
                        }
                        else
                        {
                            DataColumn column = new DataColumn(ARR_LIST_COLUMN_TMP[j])
                            {
                                DataType = Type.GetType("System.Double"),
                                DefaultValue = 0
                            };

                            dataTable.Columns.Add(column);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Columns added before the failure stay in the table.
                msg += e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes every temporary column present and replaces msg on failure. Remove throws if a
        /// column cannot go, for example when another column's expression references it, and any
        /// removals made before that stay done.
        /// </summary>
        private static bool HasColumnTableT(DataTable dt, ref string msg)
        {
            try
            {
                for (int j = 0; j < ARR_LIST_COLUMN_TMP.Length; j++)
                {
                    if (dt.Columns.Contains(ARR_LIST_COLUMN_TMP[j]))
                    {
                        dt.Columns.Remove(ARR_LIST_COLUMN_TMP[j]);
                    }
                }

            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }

            return true;
        }

        private static void FindGroup(string column)
        {
            try
            {
                string Current_Col = "";
                if (column.IndexOf("FROM_STANDARD_EMP_ID") >= 0)
                {
                    string left = column.Substring(0, column.IndexOf("FROM_STANDARD_EMP_ID") + 20);
                    // For "aFROM_STANDARD_EMP_ID[KHS1) b": left ends at index 21, right is
                    // "[KHS1", khong_tim_thay is "[KHS1]", and the remainder after ")" is "b".
                    string right = column.Substring(column.IndexOf("FROM_STANDARD_EMP_ID") + 20, column.IndexOf(")") - column.IndexOf("FROM_STANDARD_EMP_ID") - 20);

                    string khong_tim_thay = right + "]";
                    // Only unclosed names starting with [SHCV, [KHS or [WORK_STANDARD are
                    // followed; any other reference just continues with the rest of the text.
                    if ((right.StartsWith("[SHCV") && !right.EndsWith("]")) || (right.StartsWith("[KHS") && !right.EndsWith("]")) || (right.StartsWith("[WORK_STANDARD") && !right.EndsWith("]")))
                    {
                        // A name is followed only if it is not yet in
                        // c1568ed46939e661620cf356180667abd and ca7d025f98da4c9e7d51ccb0575b990a8
                        // holds text for it.
                        if (!c1568ed46939e661620cf356180667abd.ContainsKey(khong_tim_thay))
                        {
                            if (ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(khong_tim_thay))
                            {
                                // Meeting a name already recorded in
                                // c318e2605cf4450f6575fc6c4c9f4918e means the walk has come back
                                // to it. The exception lists each name in
                                // c9e428fd12099133dc6a8cd4dc9780bbf, in order, with its recorded
                                // text.
                                if (c318e2605cf4450f6575fc6c4c9f4918e.ContainsKey(right))
                                {
                                    string order_message = "";
                                    ICollection key = c318e2605cf4450f6575fc6c4c9f4918e.Keys;
                                    for (int i = 0; i < c9e428fd12099133dc6a8cd4dc9780bbf.Count; i++)
                                    {
                                        order_message = string.Concat(order_message, Environment.NewLine, "[DEPENDENCY_GROUP", c9e428fd12099133dc6a8cd4dc9780bbf[i]?.ToString(), "]", c318e2605cf4450f6575fc6c4c9f4918e[c9e428fd12099133dc6a8cd4dc9780bbf[i]].ToString());
                                    }
                                    throw new Exception(order_message);
                                }

                                // Records the name and its text, remembers the bracketed name,
                                // then recurses into that text. The return stops the rest of the
                                // current string from being scanned.
                                c318e2605cf4450f6575fc6c4c9f4918e.Add(right, ca7d025f98da4c9e7d51ccb0575b990a8[khong_tim_thay].ToString());
                                int ct = c9e428fd12099133dc6a8cd4dc9780bbf.Add(right);
                                c5d62ca8eda2187be72673369db5185d5 = khong_tim_thay;

                                FindGroup(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                                return;
                            }
                        }

                        // Skips ")" and the one character after it, so at least one character must
                        // follow ")".
                        Current_Col = column.Substring(column.IndexOf(")") + 2, column.Length - column.IndexOf(")") - 2);
                        if (Current_Col != string.Empty)
                        {
                            FindGroup(Current_Col);
                        }
                    }
                    else
                    {
                        Current_Col = column.Substring(column.IndexOf(")") + 2, column.Length - column.IndexOf(")") - 2);
                        if (Current_Col != string.Empty)
                        {
                            FindGroup(Current_Col);
                        }
                    }
                }
                else
                {
                    // With no reference left, the last remembered name is moved from
                    // ca7d025f98da4c9e7d51ccb0575b990a8 to c1568ed46939e661620cf356180667abd and
                    // appended to cc86c7b48ef2281366ad88b03ea8d8556, only once.
                    if (!c1568ed46939e661620cf356180667abd.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                    {
                        int add = cc86c7b48ef2281366ad88b03ea8d8556.Add(c5d62ca8eda2187be72673369db5185d5);
                        c1568ed46939e661620cf356180667abd.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                        ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the overlap of the punch interval with the shift window, passed to
        /// Cal_WT_DecimalPlace with sothapphan. It returns zero when a punch is DATETIME_MIN, when
        /// out is not after in, or when there is no overlap.
        /// </summary>
        public static decimal Cal_WT_In_Lot(DateTime hIn, DateTime hOut, DateTime hInShift, DateTime hOutShift, int sothapphan)
        {
            Decimal result;
            if (hIn == GARRERIAMain.DATETIME_MIN || hOut == GARRERIAMain.DATETIME_MIN) return Decimal.Zero;
            if (hOut.CompareTo(hIn) <= 0) return Decimal.Zero;
            // Out falls inside the shift, so start at the later of in and shift start. For in
            // 7:30, out 11:00 and shift 8:00–12:00, the span is 3 hours.
            if (hOut.CompareTo(hInShift) > 0 && hOut.CompareTo(hOutShift) <= 0)
            {
                if (hIn.CompareTo(hInShift) >= 0)
                    result = Cal_WT_DecimalPlace(hOut - hIn, sothapphan);
                else
                    result = Cal_WT_DecimalPlace(hOut - hInShift, sothapphan);
            }
            else
            {
                // Out is after the shift end, so the span ends at the shift end. If in is at or
                // after the shift end, the result is zero; an out at or before the shift start
                // also gives zero.
                if (hOut.CompareTo(hOutShift) > 0)
                {
                    if (hIn.CompareTo(hInShift) <= 0)
                        result = Cal_WT_DecimalPlace(hOutShift - hInShift, sothapphan);
                    else if (hIn.CompareTo(hOutShift) < 0)
                        result = Cal_WT_DecimalPlace(hOutShift - hIn, sothapphan);
                    else
                        result = 0;
                }
                else
                    result = 0;
            }
            return result;
        }

        /// <summary>
        /// Returns null with a message in error on any failure, so callers must check the return
        /// value.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = string.Empty;
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);

                DataTable shiftTable = null;
                try
                {
                    shiftTable = ftsmain.DbMain.LoadDataTable(dbCommand, "temp1");
                    try
                    {
                        // The setter throws if either column is absent or two rows share the same
                        // pair, and that case returns null.
                        shiftTable.PrimaryKey = new[] { shiftTable.Columns["SHIFT_ID"], shiftTable.Columns["FDATE"] };
                    }
                    catch
                    {
                        error = "Lỗi bảng không chứa dữ liệu SHIFT_ID - FDATE";
                        return null;
                    }
                    return shiftTable;
                }
                catch
                {
                    // Catches any failure while loading, and the message includes the SQL text.
                    error = "Lỗi thực hiện câu lệnh ~" + sql;
                    return null;
                }
            }
            catch (GARRERIAException exception)
            {
                // Only failures outside the inner try, such as building the command, reach this
                // handler.
                error = exception.ExceptionID;
                return null;
            }
        }
    }
}
