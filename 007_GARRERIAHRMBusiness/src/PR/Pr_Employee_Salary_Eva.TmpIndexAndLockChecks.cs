/*
 * Orders the salary-evaluation temporary columns so that each formula column comes after the
 * columns its formula references, and stops with an error on a circular reference.
 * Add_List_Column_Tmp_Index moves plain columns straight into hashList_All_Column_Tmp and queues
 * formula columns in ca7d025f98da4c9e7d51ccb0575b990a8, then calls Check_Expression_Dependency
 * repeatedly until that queue is empty. The two methods share the chain table
 * c318e2605cf4450f6575fc6c4c9f4918e, the list ARR_COLUMN_CHECK_EXPRESSION and the field
 * c5d62ca8eda2187be72673369db5185d5, which holds the key being resolved. Check_LockData and
 * leave_reason are separate helpers.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva : ObjectBase
    {
        /// <summary>
        /// Rebuilds ARR_COLUMN_TMP_EXPRESSION_INDEX in dependency order. Example: A references B,
        /// and B has no "#". Pass one walks A to B and resolves B. Pass two finds B resolved and
        /// adds A, giving [B, A].
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            try
            {
                // The four result collections are emptied, or created on first use, so each call
                // starts from scratch.
                if (ARR_COLUMN_TMP_EXPRESSION_INDEX == null)
                {
                    ARR_COLUMN_TMP_EXPRESSION_INDEX = new ArrayList();
                }
                else
                {
                    ARR_COLUMN_TMP_EXPRESSION_INDEX.Clear();
                }
                if (ARR_COLUMN_TMP_NOT_EXPRESSION == null)
                {
                    ARR_COLUMN_TMP_NOT_EXPRESSION = new ArrayList();
                }
                else
                {
                    ARR_COLUMN_TMP_NOT_EXPRESSION.Clear();
                }
                if (hashList_All_Column_Tmp == null)
                {
                    hashList_All_Column_Tmp = new SortedList();
                }
                else
                {
                    hashList_All_Column_Tmp.Clear();
                }
                if (ca7d025f98da4c9e7d51ccb0575b990a8 == null)
                {
                    ca7d025f98da4c9e7d51ccb0575b990a8 = new SortedList();
                }
                else
                {
                    ca7d025f98da4c9e7d51ccb0575b990a8.Clear();
                }
                DataRow rowPr_Employee_Salary_Config = null;
                string column_tmp = string.Empty;
                // Entries before position 11 are skipped. Each entry from there on must be at
                // least 11 characters long, because its first 11 characters are cut off to form
                // the config key.
                for (int index = 11; index < ARR_LIST_COLUMN_TMP.Length; index += 1)
                {
                    column_tmp = ARR_LIST_COLUMN_TMP[index].Substring(11, ARR_LIST_COLUMN_TMP[index].Length - 11);
                    // The lookup key is the upper-cased c7cf66d81fa2ed8227f4f28985b6bbcf7, the
                    // fixed type "SALARY_EVA" and the trimmed column name. Columns with no config
                    // row are left out of every list.
                    rowPr_Employee_Salary_Config = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[3]
                    {
                         c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(),
                         "SALARY_EVA",
                         column_tmp
                    });
                    if (rowPr_Employee_Salary_Config != null)
                    {
                        // Only a non-empty formula with no calculate position, or NONE, is queued
                        // for dependency ordering. Every other configured column is final as it
                        // is.
                        if (rowPr_Employee_Salary_Config["expression_formula"].ToString() != string.Empty && ((rowPr_Employee_Salary_Config["calculate_position"].ToString() == string.Empty) || (rowPr_Employee_Salary_Config["calculate_position"].ToString() == Pr_Calculate_Position_Type.NONE)))
                        {
                            // SortedList.Add throws on a duplicate key, so a repeated column name
                            // aborts the whole build.
                            ca7d025f98da4c9e7d51ccb0575b990a8.Add(ARR_LIST_COLUMN_TMP[index], rowPr_Employee_Salary_Config["expression_formula"].ToString());
                            continue;
                        }
                        int notExpressionIndex = ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[index]);
                        hashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[index], rowPr_Employee_Salary_Config["expression_formula"].ToString());
                    }
                }
                // Each pass resolves at least the deepest pending column reached from the first
                // queued key. The loop restarts from the first key until the queue is empty.
                while (ca7d025f98da4c9e7d51ccb0575b990a8.Count > 0)
                {
                    // The chain is reset on every pass. It records only the columns followed in
                    // this walk, for cycle detection.
                    if (c318e2605cf4450f6575fc6c4c9f4918e == null)
                    {
                        c318e2605cf4450f6575fc6c4c9f4918e = new Hashtable();
                    }
                    else
                    {
                        c318e2605cf4450f6575fc6c4c9f4918e.Clear();
                    }
                    if (ARR_COLUMN_CHECK_EXPRESSION == null)
                    {
                        ARR_COLUMN_CHECK_EXPRESSION = new ArrayList();
                    }
                    else
                    {
                        ARR_COLUMN_CHECK_EXPRESSION.Clear();
                    }
                    if (!hashList_All_Column_Tmp.ContainsKey(ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0)))
                    {
                        c5d62ca8eda2187be72673369db5185d5 = ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0).ToString();
                        c318e2605cf4450f6575fc6c4c9f4918e.Add(c5d62ca8eda2187be72673369db5185d5.Substring(11, c5d62ca8eda2187be72673369db5185d5.Length - 11), ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                        int chainIndex = ARR_COLUMN_CHECK_EXPRESSION.Add(c5d62ca8eda2187be72673369db5185d5.Substring(11, c5d62ca8eda2187be72673369db5185d5.Length - 11));
                        // This call can change c5d62ca8eda2187be72673369db5185d5 to a referenced
                        // key and resolve that key instead of this one.
                        Check_Expression_Dependency(ca7d025f98da4c9e7d51ccb0575b990a8.GetByIndex(0).ToString());
                        // Adds the column only if the walk left the current key unresolved.
                        // Otherwise a column it depends on was resolved, and this column stays
                        // queued for a later pass.
                        if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                        {
                            int expressionIndex = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                            hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                            ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Scans strExpress for the first "#" reference. A pending reference is followed
        /// recursively; otherwise the scan continues after the first "]". When no "#" remains, the
        /// key in c5d62ca8eda2187be72673369db5185d5 is marked resolved.
        /// </summary>
        private void Check_Expression_Dependency(string strExpress)
        {
            try
            {
                string str = string.Empty;
                if (strExpress.IndexOf("#") >= 0)
                {
                    string beforeReference = strExpress.Substring(0, strExpress.IndexOf("#"));
                    // The referenced name is the text starting 12 characters after "#", up to but
                    // not including the first "]".
                    string referencedColumn = strExpress.Substring(strExpress.IndexOf("#") + 12, strExpress.IndexOf("]") - strExpress.IndexOf("#") - 12);
                    string referencedKey = referencedColumn + "]";
                    // The reference is followed only if it is a "_TMP_[" or "_=_TMP_[" name that
                    // is still pending and not yet resolved.
                    if (((referencedColumn.StartsWith("_TMP_[") && !referencedColumn.EndsWith("]")) || (referencedColumn.StartsWith("_=_TMP_[") && !referencedColumn.EndsWith("]"))) && !hashList_All_Column_Tmp.ContainsKey(referencedKey) && ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(referencedKey))
                    {
                        // A name already in the chain means the walk has come back to itself,
                        // which is a cycle.
                        if (c318e2605cf4450f6575fc6c4c9f4918e.ContainsKey(referencedColumn))
                        {
                            // The error text lists each chained column with its formula, in the
                            // order they were followed.
                            string loopMessage = "SẢY RA LẶP VÒNG KHI TÍNH TOÁN NEXPRESSION :";
                            ICollection keys = c318e2605cf4450f6575fc6c4c9f4918e.Keys;
                            for (int index = 0; index < ARR_COLUMN_CHECK_EXPRESSION.Count; index += 1)
                            {
                                loopMessage = loopMessage + Environment.NewLine + "[" + ARR_COLUMN_CHECK_EXPRESSION[index] + "]     " + c318e2605cf4450f6575fc6c4c9f4918e[ARR_COLUMN_CHECK_EXPRESSION[index]].ToString();
                            }
                            throw new Exception(loopMessage);
                        }
                        c318e2605cf4450f6575fc6c4c9f4918e.Add(referencedColumn, ca7d025f98da4c9e7d51ccb0575b990a8[referencedKey].ToString());
                        int chainIndex = ARR_COLUMN_CHECK_EXPRESSION.Add(referencedColumn);
                        // The shared key now points to the referenced column, so a leaf reached
                        // below resolves that column and not the caller's.
                        c5d62ca8eda2187be72673369db5185d5 = referencedKey;
                        Check_Expression_Dependency(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                    }
                    else
                    {
                        // Drops everything up to 12 characters past the first "]" and scans the
                        // rest for further references.
                        str = strExpress.Substring(strExpress.IndexOf("]") + 12, strExpress.Length - strExpress.IndexOf("]") - 12);
                        if (str != string.Empty)
                        {
                            Check_Expression_Dependency(str);
                        }
                    }
                }
                else if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                {
                    // Resolution appends to the ordered index, records the formula as final and
                    // dequeues the column, in that order.
                    int expressionIndex = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                    hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                    ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks Pr_Sa_Lock whether salary-evaluation data is locked for the period starting at
        /// start_date. The result is also kept in c7cce5f38e3c7a5dcedaf7de1c7c4083d.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SALARY_EVA);
                return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
            }
            catch
            {
                // Any exception from the lock check is swallowed, and true is stored and returned
                // in its place.
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = true;
                return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
            }
        }
        /// <summary>
        /// Holds one leave entry: the leave id, the column it maps to and the day count. The id and
        /// column are fixed at construction, and only the day count can be changed afterwards.
        /// </summary>
        public class leave_reason
        {
            private decimal mleave_num_day;

            private string mstrLeaveId = string.Empty;

            private string mstrColumnName = string.Empty;

            public string Leave_ID => mstrLeaveId;

            public string Column_Name => mstrColumnName;

            public decimal Leave_Num_Day
            {
                get
                {
                    return mleave_num_day;
                }
                set
                {
                    mleave_num_day = value;
                }
            }

            public leave_reason(string leave_id, string column_name, decimal leave_num_day)
            {
                mstrLeaveId = leave_id;
                mstrColumnName = column_name;
                mleave_num_day = leave_num_day;
            }
        }
    }
}
