/*
 * Static helpers for merging time-work data. MakeCompareEmp walks a chain of codes held in shared
 * static collections and records each visited link. Remove_Column_Not_Calculator drops a fixed set
 * of columns from a DataTable. Cal_WT_In_Lot clips a clock-in/clock-out span to a shift window.
 * GetTimeWorkTypeId and Execute_SQl_Column read from the database, the second returning a table
 * keyed on refe and HR_ID, or null with an error text.
 */
using System.Data.Common;
using System.Data;
using System;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        #region Function

        #region Support Merge Time Work

        /// <summary>
        /// Recursive; keeps all its state in static members, so c5d62ca8eda2187be72673369db5185d5
        /// must hold the key of the current link whenever the base case runs.
        /// </summary>
        private static void MakeCompareEmp(string empcode)
        {
            try
            {
                string empStart = string.Empty;

                // A code with "-S" at index 2 or later is a link to follow; any other code ends
                // the chain.
                if (empcode.IndexOf(@"-S") >= 2)
                {
                    string emp = empcode.Substring(2, empcode.IndexOf(@"-S") + 4);
                    // emp_Next is the text from five characters past "-S" up to "-END". If "-S"
                    // sits at index 4, it starts at index 9.
                    string emp_Next = empcode.Substring(empcode.IndexOf(@"-S") + 5, empcode.IndexOf(@"-END") - empcode.IndexOf(@"-S") - 5);
                    string emp_Check = emp_Next + "-S";

                    // Every branch needs emp_Next to start with "0" and not end with "-S", so the
                    // "00" and "0-" tests add nothing beyond the plain "0" test.
                    if ((emp_Next.StartsWith("00") && !emp_Next.EndsWith("-S") || (emp_Next.StartsWith("0-") && !emp_Next.EndsWith("-S")) || (emp_Next.StartsWith("0") && !emp_Next.EndsWith("-S"))))
                    {
                        // A link is followed only if its "-S" key is not yet in
                        // c1568ed46939e661620cf356180667abd and is present in
                        // ca7d025f98da4c9e7d51ccb0575b990a8.
                        if (!c1568ed46939e661620cf356180667abd.ContainsKey(emp_Check))
                        {
                            if (ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(emp_Check))
                            {
                                // Reaching the same emp_Next twice in one walk throws, and the
                                // message lists every code in c9e428fd12099133dc6a8cd4dc9780bbf
                                // with its stored value.
                                if (c318e2605cf4450f6575fc6c4c9f4918e.ContainsKey(emp_Next))
                                {
                                    string ex = "Ma emp'{0}'khong duoc ton tai 2 lan trong FSC/File ReadMachine, lan cuoi la emp was='{2}', Following: Pls check scan emp : {3},{4}, {5}:{6}";

                                    for (int x = 0; x < c9e428fd12099133dc6a8cd4dc9780bbf.Count; x++)
                                    {
                                        ex = string.Concat(new string[] { ex, Environment.NewLine, "emp", c9e428fd12099133dc6a8cd4dc9780bbf[x]?.ToString(), "=", c318e2605cf4450f6575fc6c4c9f4918e[c9e428fd12099133dc6a8cd4dc9780bbf[x]].ToString() });
                                    }
                                    throw new Exception(ex);
                                }
                                // Records the visited code both in the dictionary and in the
                                // ordered list that the message above reads from.
                                c318e2605cf4450f6575fc6c4c9f4918e.Add(emp_Next, ca7d025f98da4c9e7d51ccb0575b990a8[emp_Check].ToString());
                                c9e428fd12099133dc6a8cd4dc9780bbf.Add(emp_Next);

                                c5d62ca8eda2187be72673369db5185d5 = emp_Check;
                                // Follows the chain by recursing on the value stored under the
                                // current key, then returns without doing the trimming below.
                                MakeCompareEmp(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                                return;
                            }
                        }
                        // Cuts the text before "-END" and keeps everything from two characters
                        // after it; recursion happens only when nothing is left.
                        empcode = empcode.Substring(empcode.IndexOf(@"-END") + 2, empcode.Length - empcode.IndexOf(@"-END") - 2);
                        if (string.Empty.Equals(empcode))
                        {
                            MakeCompareEmp(empcode);
                        }
                    }
                    else
                    {
                        empcode = empcode.Substring(empcode.IndexOf(@"-END") + 2, empcode.Length - empcode.IndexOf(@"-END") - 2);
                        if (string.Empty.Equals(empcode))
                        {
                            MakeCompareEmp(empcode);
                        }
                    }
                }
                else
                {
                    // End of the chain: moves the current key from
                    // ca7d025f98da4c9e7d51ccb0575b990a8 into c1568ed46939e661620cf356180667abd and
                    // cc86c7b48ef2281366ad88b03ea8d8556, unless it was already moved.
                    if (!c1568ed46939e661620cf356180667abd.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                    {
                        int dta = cc86c7b48ef2281366ad88b03ea8d8556.Add(c5d62ca8eda2187be72673369db5185d5);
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
        /// Returns true when every listed column that exists is removed; columns not in the table
        /// are skipped.
        /// </summary>
        private static bool Remove_Column_Not_Calculator(DataTable tb, ref string Error_Message)
        {
            try
            {
                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    if (tb.Columns.Contains(ARR_LIST_COLUMN_TMP[i]))
                    {
                        tb.Columns.Remove(ARR_LIST_COLUMN_TMP[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Columns removed before the failure stay removed.
                Error_Message = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gives the part of [hIn, hOut] inside [hInShift, hOutShift], turned into hours by
        /// Calculator_For_Hour with sothapphan passed through.
        /// </summary>
        public static decimal Cal_WT_In_Lot(DateTime hIn, DateTime hOut, DateTime hInShift, DateTime hOutShift, int sothapphan)
        {
            decimal hdkh = 0;

            // An unset time on either side yields 0.
            if ((hIn == GARRERIAMain.DATETIME_MIN) || (hOut == GARRERIAMain.DATETIME_MIN))
            {
                return 0;
            }

            if ((hOut.CompareTo(hIn) <= 0))
            {
                return 0;
            }

            // With an 08:00–17:00 shift, 07:30–12:00 takes this branch and measures 12:00 − 08:00,
            // which is 4 hours.
            if (hOut.CompareTo(hInShift) > 0 && hOut.CompareTo(hOutShift) <= 0)
            {
                if (hIn.CompareTo(hInShift) >= 0)
                {
                    hdkh = Calculator_For_Hour(hOut.Subtract(hIn), sothapphan);
                }
                else
                {
                    hdkh = Calculator_For_Hour(hOut.Subtract(hInShift), sothapphan);
                }
            }
            else if (hOut.CompareTo(hOutShift) > 0)
            {
                // With an 08:00–17:00 shift, 09:00–18:00 is clipped to 17:00 − 09:00, which is 8
                // hours. A punch-in at or after 17:00 falls through to the empty value.
                if (hIn.CompareTo(hInShift) <= 0)
                {
                    hdkh = Calculator_For_Hour(hOutShift.Subtract(hInShift), sothapphan);
                }
                else if (hIn.CompareTo(hOutShift) < 0)
                {
                    hdkh = Calculator_For_Hour(hOutShift.Subtract(hIn), sothapphan);
                }
                else
                {
                    Hr_Time_Work_V4_Tmp.Set_Decimal_Empty(ref hdkh);
                }
            }
            else
            {
                Hr_Time_Work_V4_Tmp.Set_Decimal_Empty(ref hdkh);
            }

            return hdkh;
        }

        #endregion Support Merge Time Work

        public static string GetTimeWorkTypeId(GARRERIAMain garreriaMain, string timeWorkTypeId)
        {
            try
            {
                string strSQL = @"SELECT timework_id FROM dbo.Hr_Time_Work_Type WHERE refe = @timework_id";
                DbCommand comm = garreriaMain.DbMain.GetSqlStringCommand(strSQL);

                garreriaMain.DbMain.AddInParameter(comm, "@timework_id", DbType.String, timeWorkTypeId);

                object vl = garreriaMain.DbMain.ExecuteScalar(comm);
                // No row and a NULL value both lead to String.Empty.
                if (vl != null && vl != DBNull.Value)
                {
                    return vl.ToString();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return String.Empty;
        }

        /// <summary>
        /// Runs caller-supplied SQL text as given. On failure it returns null and leaves the reason
        /// in error.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = string.Empty;
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable tbdta = null;
                try
                {
                    // This inner catch takes any failure from loading, so only failures in
                    // building the command reach the outer GARRERIAException handler.
                    tbdta = ftsmain.DbMain.LoadDataTable(cmd, "tbl");

                    try
                    {
                        // The key needs both columns and unique, non-null refe/HR_ID pairs;
                        // duplicates make the assignment throw, and the method then returns null.
                        tbdta.PrimaryKey = new DataColumn[] { tbdta.Columns["refe"], tbdta.Columns["HR_ID"] };
                    }
                    catch
                    {
                        error = "Ten cot tren table phai co truong refe va HR_ID";
                        return null;
                    }
                    return tbdta;
                }
                catch
                {
                    error = "Command SQL bi sai " + sql;
                    return null;
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; other exceptions from GetSqlStringCommand
                // propagate to the caller.
                error = ex.ExceptionID;
                return null;
            }
        }

        #endregion Function
    }
}
