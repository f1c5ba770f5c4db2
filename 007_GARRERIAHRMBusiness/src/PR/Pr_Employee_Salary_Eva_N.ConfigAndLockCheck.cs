/*
 * Part of a salary evaluation class. It writes one column's grid settings back to SYS_GRID_CONFIG,
 * walks formula text recursively to move columns from a pending pool into a registered list, holds
 * a small leave record type, and refreshes then queries a salary lock. HandleSortedList shares
 * state with the rest of the class. It reads ca7d025f98da4c9e7d51ccb0575b990a8 as pending formulas
 * keyed by column name and uses c5d62ca8eda2187be72673369db5185d5 as the current column. It moves
 * finished entries into hashList_All_Column_Tmp and ARR_COLUMN_TMP_EXPRESSION_INDEX.
 * Check_LockData relies on the day range fields and the type suffix field being set beforehand.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Bool flags are written as 1 or 0 and numbers as their ToString text. The three text
        /// values and FormName go through EscapeSql and are quoted. Only rows matching both
        /// FORM_NAME and COLUMN_NAME change.
        /// </summary>
        public void UpdateConfig(string FormName, string grid_name, string column_name, bool enabled, bool visible, int width,
            int visibleindex, int require, bool filtered, bool fixcolumn, bool is_sum, string sumtype, string formatsum)
        {
            string[] arr_formula = new[] {
                "UPDATE SYS_GRID_CONFIG SET ENABLED = ",  //0
                (enabled ? 1 : 0).ToString(),             //1
                ", VISIBLE = ",                           //2
                (visible ? 1 : 0).ToString(),             //3
                ", WIDTH = ",                             //4
                width.ToString(),                         //5
                ", VISIBLE_INDEX = ",                     //6
                visibleindex.ToString(),                  //7
                ", REQUIRE = ",                           //8
                require.ToString(),                       //9
                ", FILTERED = ",                          //10
                (filtered ? 1 : 0).ToString(),            //11
                ", FIX_COLUMN = ",                        //12
                (fixcolumn ? 1 : 0).ToString(),           //13
                ", IS_SUM = ",                            //14
                (is_sum ? 1 : 0).ToString(),              //15
                ", SUM_TYPE = '",                         //16
                EscapeSql(sumtype),                       //17
                "', FORMAT_SUM = '",                      //18
                EscapeSql(formatsum),                     //19
                "' WHERE FORM_NAME = '",                  //20
                EscapeSql(FormName),                      //21
                "' AND COLUMN_NAME = '",                  //22
                EscapeSql(column_name),                   //23
                "'"                                       //24
            };

            string SQL = string.Concat(arr_formula);

            // Any database error is swallowed, so the caller cannot tell whether a row was
            // updated.
            try
            {
                int result = base.GARRERIAMain.DbMain.ExecuteNonQuery(base.GARRERIAMain.DbMain.GetSqlStringCommand(SQL));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s inside the quoted literal. A null stays
        /// null, and string.Concat then adds nothing, leaving an empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Walks one formula using fixed character offsets from the first '/' and '+'. A formula
        /// laid out differently can make Substring throw, and the exception reaches the caller.
        /// </summary>
        private void HandleSortedList(string formula)
        {

            try
            {
                string tmp = string.Empty;
                // A formula containing '/' still holds a column reference. One without it ends the
                // walk and registers the current column.
                if (formula.IndexOf("/") >= 0)
                {
                    string num1 = formula.Substring(3,
                        formula.IndexOf("/") + 7);

                    // Cuts the referenced name at fixed offsets around '/' and '+'. Appending
                    // DB_STRING then forms the key looked up in the pending and registered maps.
                    string string_StaAd = formula.Substring(formula.IndexOf("/") + 11
                        , formula.IndexOf("+") - formula.IndexOf("/") - 10);
                    string col_name = string_StaAd + DB_STRING;

                    //tach ky tu dac biet---------------------------------------------

                    if (string_StaAd.StartsWith(DB_STRING) && !string_StaAd.EndsWith(DB_STRING) ||
                        string_StaAd.StartsWith(DB_STRING_N) && !string_StaAd.EndsWith(DB_STRING))
                    {
                        // A reference that is still pending and not yet registered becomes the
                        // current column, and its own formula is walked first. Otherwise the walk
                        // continues with the rest of this formula.
                        if (hashList_All_Column_Tmp.ContainsKey(col_name) == false
                            && ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(col_name))
                        {
                            c5d62ca8eda2187be72673369db5185d5 = col_name;
                            HandleSortedList(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                        }
                        else//phan ca nhan
                        {
                            // The tail starts a fixed distance past '+' and stops 4 characters
                            // before the end. With length 50 and '+' at 10, this is Substring(29,
                            // 17), ending at index 46. An empty tail stops the recursion.
                            tmp = formula.Substring(formula.IndexOf("+") + 19,
                                formula.Length - formula.IndexOf("+") - 23);
                            if (tmp != string.Empty)
                            {
                                HandleSortedList(tmp);
                            }
                        }

                    }
                    else
                    {
                        // References of other forms skip 27 characters past '+' instead of 19,
                        // again dropping the last 4.
                        tmp = formula.Substring(formula.IndexOf("+") + 27,
                                   formula.Length - formula.IndexOf("+") - 31);
                        if (tmp != string.Empty)
                        {
                            HandleSortedList(tmp);
                        }
                    }
                }
                else
                {
                    // Each column is registered once. It is appended to
                    // ARR_COLUMN_TMP_EXPRESSION_INDEX, its formula is copied into
                    // hashList_All_Column_Tmp, and it is removed from the pending map, so a later
                    // walk cannot select it again.
                    if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                    {
                        int r = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                        hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                        ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                    }
                }

            }
            catch (System.Exception exce)
            {
                throw exce;
            }
        }

        /// <summary>
        /// Leave entry for one column. The id and column name are fixed at construction, while the
        /// day count can be changed later through Leave_Num_Day.
        /// </summary>
        public class leave_reason
        {
            private decimal c_Leave_Num_Day;
            private string c_Leave_ID = string.Empty;
            private string c_Column_Name = string.Empty;

            public leave_reason(string leave_id, string column_name, decimal leave_num_day)
            {
                this.c_Leave_ID = leave_id;
                this.c_Column_Name = column_name;
                this.c_Leave_Num_Day = leave_num_day;
            }

            public string Leave_ID
            {
                get { return c_Leave_ID; }
            }
            public string Column_Name
            {
                get { return c_Column_Name; }
            }
            public decimal Leave_Num_Day
            {
                get { return c_Leave_Num_Day; }
                set { c_Leave_Num_Day = value; }
            }
        }

        /// <summary>
        /// Refreshes the lock record for the fields' day range, then asks Pr_Sa_Lock about
        /// start_date. The answer is cached in c7cce5f38e3c7a5dcedaf7de1c7c4083d.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // The second argument evaluates to true.
                Pr_Sa_Lock clsClose = new Pr_Sa_Lock(GARRERIAMain, false == false);
                clsClose.Day_Start = cb8d368a79b7aad7e47559a9683fcd4d0;
                clsClose.Day_End = c8243badc6a5905726e2f04ab7b07a33a;
                // The refresh and the later check use the same combined lock type.
                clsClose.Pr_SaLockType =
                    Pr_Sa_Lock_Type.PR_SALARY_EVA_N + c70d6f5559b639748edaab1992ccf65d2;
                clsClose.LoadData();
                // A failure of UpdateData is ignored and the check still runs.
                try
                {
                    clsClose.UpdateData();
                }
                catch { }
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date,
                Pr_Sa_Lock_Type.PR_SALARY_EVA_N + c70d6f5559b639748edaab1992ccf65d2
                );
                return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
            }
            catch
            {
                // Any other failure clears the cached flag yet returns true, so on this path the
                // return value and the field differ.
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = false;
                return true;
            }
        }

    }

}
