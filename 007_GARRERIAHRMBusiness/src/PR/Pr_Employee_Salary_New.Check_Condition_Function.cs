/*
 * Computes values over rows of View_DataTable from a named function, and walks column expressions
 * to settle the columns they depend on. Check_Condition_Function folds one column over rows iStart
 * through iEnd, picking the fold by the upper-cased function name. Check_Condition_Function_Single
 * answers the same kind of names without looping over a range. Check_Expression follows each
 * referenced column that still has a pending expression. It records the columns it visits so that
 * a repeat stops the walk, and it moves each settled column's expression into
 * HashList_All_Column_Tmp. The two evaluators turn any error into a message box and 0, while
 * Check_Expression lets its errors reach the caller.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        /// <summary>
        /// Picks a branch by comparing the upper-cased strFunction with fixed names, so the
        /// caller's letter case does not matter. Each row loop runs from iStart up to and including
        /// iEnd. When iStart is past iEnd no loop body runs. A name that matches no branch returns
        /// decReturn as it stands after the first helper call.
        /// </summary>
        private decimal Check_Condition_Function(string strFunction, string strCol, int iStart, int iEnd)
        {
            decimal decReturn = 0;
            try
            {
                A.cc59bc256b028b64209401cb636a637e3.c839b8047b53d169f481139df1b7bc515(ref decReturn);
                // A null strFunction throws here and ends in the catch, which returns 0.
                string strFunctionName = strFunction.ToUpper();
                if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977221))
                {
                    // Adds up the strCol value of every visited row. If the step visits rows
                    // holding 10, 20 and 5, the result is 35.
                    for (int x = iStart; x <= iEnd; x += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283168))
                    {
                        decReturn = decReturn + Convert.ToDecimal(View_DataTable[x][strCol]);
                    }
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977239))
                {
                    // Counts loop passes without reading any cell, so the result depends only on
                    // iStart, iEnd and the step, never on strCol.
                    for (int x = iStart; x <= iEnd; x += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283172))
                    {
                        decReturn = decReturn + 1;
                    }
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977250))
                {
                    for (int x = iStart; x <= iEnd; x += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283176))
                    {
                        // The first visited row seeds the result, so the earlier value of
                        // decReturn cannot win. Later rows replace it only when smaller: visiting
                        // 5, 3 and 8 ends at 3.
                        if (x == iStart)
                        {
                            decReturn = Convert.ToDecimal(View_DataTable[x][strCol]);
                        }
                        else
                        {
                            if (decReturn > Convert.ToDecimal(View_DataTable[x][strCol]))
                            {
                                decReturn = Convert.ToDecimal(View_DataTable[x][strCol]);
                            }
                        }
                    }
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977257))
                {
                    for (int x = iStart; x <= iEnd; x += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283180))
                    {
                        // Mirrors the branch above but keeps the larger value, so visiting 5, 3
                        // and 8 ends at 8.
                        if (x == iStart)
                        {
                            decReturn = Convert.ToDecimal(View_DataTable[x][strCol]);
                        }
                        else
                        {
                            if (decReturn < Convert.ToDecimal(View_DataTable[x][strCol]))
                            {
                                decReturn = Convert.ToDecimal(View_DataTable[x][strCol]);
                            }
                        }
                    }
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977420))
                {
                    // Keeps a pass counter next to the running total, and after the loop divides
                    // the total by it to give the mean of the visited values.
                    int iCount = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283184);
                    for (int x = iStart; x <= iEnd; x += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283192))
                    {
                        iCount += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283188);
                        decReturn = decReturn + Convert.ToDecimal(View_DataTable[x][strCol]);
                    }
                    // Division only happens when iCount is above the helper's threshold; otherwise
                    // the plain total is returned.
                    if (iCount > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283196))
                    {
                        decReturn = decReturn / iCount;
                    }
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977427))
                {
                    // Reads only the row at iStart, whatever iEnd is.
                    decReturn = Convert.ToDecimal(View_DataTable[iStart][strCol]);
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977444))
                {
                    // Reads only the row at iEnd, ignoring every row before it.
                    decReturn = Convert.ToDecimal(View_DataTable[iEnd][strCol]);
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977411))
                {
                    A.cc59bc256b028b64209401cb636a637e3.c839b8047b53d169f481139df1b7bc515(ref decReturn);
                }
                return decReturn;
            }
            catch (Exception ex)
            {
                // Failures end here and are shown to the user, then turned into 0. Examples are a
                // cell that Convert.ToDecimal cannot convert or a row index outside the table. A
                // caller therefore cannot tell a failure apart from a real zero result.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Never loops, and uses iStart and iEnd only for the first-row and last-row names. For a
        /// name it does not recognise it returns -1 instead of leaving the value as it was.
        /// </summary>
        private decimal Check_Condition_Function_Single(string strFunction, string strCol, int iStart, int iEnd)
        {
            decimal decReturn = 0;
            try
            {
                A.cc59bc256b028b64209401cb636a637e3.c839b8047b53d169f481139df1b7bc515(ref decReturn);
                string strFunctionName = strFunction.ToUpper();
                // The same name that selects the smallest-value branch in Check_Condition_Function
                // hands decReturn to the helper here.
                if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977250))
                {
                    A.cc59bc256b028b64209401cb636a637e3.c839b8047b53d169f481139df1b7bc515(ref decReturn);
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977257))
                {
                    // The name that selects the largest-value branch in Check_Condition_Function
                    // gives a fixed 1 here.
                    decReturn = 1;
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977427))
                {
                    decReturn = Convert.ToDecimal(View_DataTable[iStart][strCol]);
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977444))
                {
                    decReturn = Convert.ToDecimal(View_DataTable[iEnd][strCol]);
                }
                else if (strFunctionName == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2977411))
                {
                    A.cc59bc256b028b64209401cb636a637e3.c839b8047b53d169f481139df1b7bc515(ref decReturn);
                }
                else
                {
                    // -1 marks an unmatched name; a thrown error still yields 0 from the catch.
                    decReturn = -1;
                }
                return decReturn;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// On each call, takes the first column reference found between the opening and closing
        /// markers of strExpress. If that column has a pending expression, the walk descends into
        /// it. Otherwise it continues with the text after the closing marker. The column being
        /// walked is carried between calls in c5d62ca8eda2187be72673369db5185d5, and the
        /// marker-free branch settles whatever that field names.
        /// </summary>
        private void Check_Expression(string strExpress)
        {
            try
            {
                //Xử lý cột
                string strTmp = string.Empty;
                // No opening marker means strExpress has no more references, so the current column
                // is treated as settled.
                if (strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1100146)) >= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283200))
                {
                    string strPar = strExpress.Substring(strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1100146)) + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283212), strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567)) - strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1100146)) - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283216));
                    // strSubstring keys the pending and settled maps, while strPar itself keys the
                    // visited map. Only references that start with one of three prefixes and do
                    // not end with the suffix are followed. For the third prefix, columns that
                    // Check_Column_IsImport reports are also skipped.
                    string strSubstring = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(strPar, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2554647));
                    //Chỉ check cột.
                    if (strPar.StartsWith(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2436410)) && strPar.EndsWith(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2554647)) == false
                        || (strPar.StartsWith(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2554628)) && strPar.EndsWith(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2554647)) == false)
                        || (strPar.StartsWith(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2905253)) && Check_Column_IsImport(strPar) == false && strPar.EndsWith(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2554647)) == false))
                    {
                        // A column already in HashList_All_Column_Tmp is settled, so its
                        // expression is not walked again and scanning moves past this reference.
                        if (!HashList_All_Column_Tmp.ContainsKey(strSubstring))
                        {
                            // Only columns that still have a pending expression in
                            // ca7d025f98da4c9e7d51ccb0575b990a8 are followed; other references
                            // have nothing to descend into.
                            if (ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(strSubstring))
                            {
                                // If this reference is already recorded in
                                // c318e2605cf4450f6575fc6c4c9f4918e, the expressions lead back to
                                // a column already visited, so the walk stops with an exception.
                                if (c318e2605cf4450f6575fc6c4c9f4918e.ContainsKey(strPar))
                                {
                                    string strCircular = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2569951);
                                    // The message lists each column in ARR_COLUMN_CHECK_EXPRESSION
                                    // with the expression stored for it, in the order they were
                                    // followed, so the user can see the whole chain.
                                    for (int x = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283220); x < ARR_COLUMN_CHECK_EXPRESSION.Count; x += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283252))
                                    {
                                        strCircular = string.Concat(new string[] {
                                            strCircular,
                                            System.Environment.NewLine,
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2570034),
                                            ARR_COLUMN_CHECK_EXPRESSION[x]?.ToString(),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2570045),
                                            c318e2605cf4450f6575fc6c4c9f4918e[ARR_COLUMN_CHECK_EXPRESSION[x]].ToString() });
                                    }

                                    throw new Exception(strCircular);
                                }
                                // Records the reference and its expression before recursing, so
                                // that a later return to it is caught by the check above.
                                // ARR_COLUMN_CHECK_EXPRESSION keeps the visiting order for the
                                // error message.
                                c318e2605cf4450f6575fc6c4c9f4918e.Add(strPar, ca7d025f98da4c9e7d51ccb0575b990a8[strSubstring].ToString());
                                int Outvalue = ARR_COLUMN_CHECK_EXPRESSION.Add(strPar);
                                // Switches the current column before descending, so the
                                // marker-free branch settles this dependency rather than the
                                // column that referred to it.
                                this.c5d62ca8eda2187be72673369db5185d5 = strSubstring;
                                Check_Expression(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                            }
                            else
                            {
                                // Skips past the closing marker and walks the rest of the text; an
                                // empty remainder ends this call without settling anything.
                                strTmp = strExpress.Substring(strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567)) + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283256), strExpress.Length - strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567)) - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283260));
                                if (strTmp != string.Empty)
                                {
                                    Check_Expression(strTmp);
                                }
                            }
                        }
                        else
                        {
                            strTmp = strExpress.Substring(strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567)) + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283256), strExpress.Length - strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567)) - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283260));
                            if (strTmp != string.Empty)
                            {
                                Check_Expression(strTmp);
                            }
                        }
                    }
                    else
                    {
                        // References outside the followed prefixes are skipped the same way,
                        // though the offsets passed to Substring come from different helper
                        // values.
                        strTmp = strExpress.Substring(strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567)) + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283264), strExpress.Length - strExpress.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567)) - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(283268));
                        if (strTmp != string.Empty)
                        {
                            Check_Expression(strTmp);
                        }
                    }
                }
                else if (HashList_All_Column_Tmp.ContainsKey(this.c5d62ca8eda2187be72673369db5185d5) == false)
                {
                    // Settles the current column. Its name is appended to
                    // ARR_COLUMN_TMP_EXPRESSION_INDEX, and its expression moves from
                    // ca7d025f98da4c9e7d51ccb0575b990a8 to HashList_All_Column_Tmp. Later
                    // references to it are then skipped by the HashList_All_Column_Tmp check
                    // above.
                    int Outvalue = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(this.c5d62ca8eda2187be72673369db5185d5);
                    HashList_All_Column_Tmp.Add(this.c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[this.c5d62ca8eda2187be72673369db5185d5].ToString());
                    ca7d025f98da4c9e7d51ccb0575b990a8.Remove(this.c5d62ca8eda2187be72673369db5185d5);
                }


            }
            catch (Exception ex)
            {
                // Errors, including the repeated-reference exception, pass on to the caller rather
                // than being shown here.
                throw ex;
            }
        }
    }
}
