/*
 * Copies values between paired columns of salary rows, and orders formula-backed columns so that
 * each one's dependencies come first. UpdateAllColumn can first refresh the ordered column lists.
 * It then handles either one edited row or every row of the table, walking
 * ARR_COLUMN_TMP_NOT_EXPRESSION and then ARR_COLUMN_TMP_EXPRESSION_INDEX and copying each listed
 * source column into the column named by that entry minus its first character.
 * Dequy_ListColumnTmp_CheckExprestion fills ARR_COLUMN_TMP_EXPRESSION_INDEX by recursively
 * following column references inside expressions. It keeps its pending, resolved and in-progress
 * columns in static collections that persist between calls, and it reports circular references.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {
        #region Phan Cap Nhat Luong Salary

        /// <summary>
        /// Columns are written in list order, so a column from the expression list is written after
        /// every plain column and after the expression columns listed before it. Errors are not
        /// rethrown: they are logged and their text goes to msg, which is left untouched on
        /// success, and rows already written keep their new values.
        /// </summary>
        public static void UpdateAllColumn(DataTable dataTable, DataRow dataRowTable, DataTable dataTableConfig, string name_form, ref string msg, bool isUpdateIndex = true)
        {
            try
            {
                string vColumnName = string.Empty;

                // Passing false reuses the lists as they stand from an earlier call.
                if (isUpdateIndex)
                    Add_List_Column_Tmp_Index(dataTableConfig, name_form);

                #region Kiem tra Dong Data Edit hay Toan bo Data
                // A non-null row limits the update to that row and dataTable is not read; with a
                // null row every row of dataTable is processed.
                if (dataRowTable != null)
                {
                    #region Set value cho Dong can Edit
                    // A row already flagged IsChangeColumnTemp is skipped whole. The flag is
                    // tested only here, so when a text copy sets it partway through, the remaining
                    // columns of that same row are still updated in this pass.
                    if (!Convert.ToBoolean(dataRowTable["IsChangeColumnTemp"]))
                    {
                        vColumnName = string.Empty;
                        for (int i = 0; i < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; i++)
                        {
                            // The full entry names the source column and the entry without its
                            // first character names the target; an entry "$AMT" reads column
                            // "$AMT" and writes column "AMT".
                            vColumnName = ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Substring(1, ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Length - 1);
                            // Targets prefixed "IS_" that Check_Column_IsImport reports for this
                            // form are left alone and keep their current value.
                            if (vColumnName.StartsWith("IS_") && Check_Column_IsImport(dataTableConfig, name_form, vColumnName))
                                continue;

                            if (vColumnName.StartsWith(FormEdit_Default.VCol_Text))
                            {
                                // Values are compared as strings, so DBNull and an empty string
                                // count as equal and nothing is written or flagged.
                                if (Convert.ToString(dataRowTable[vColumnName]) == Convert.ToString(dataRowTable[ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()]))
                                    continue;

                                dataRowTable[vColumnName] = Convert.ToString(dataRowTable[ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()]);
                                // Only a text copy raises the flag; the numeric writes below never
                                // set it.
                                dataRowTable["IsChangeColumnTemp"] = true;
                            }
                            else
                            {
                                // The configured decimal places are cast to int, which drops any
                                // fraction, and passed to MiroRiaFormulaColumn.SetValue for the
                                // numeric target.
                                decimal vDigit = GetDecimalPlaces(dataTableConfig, name_form, vColumnName, false);
                                MiroRiaFormulaColumn.SetValue(dataRowTable, vColumnName, dataRowTable[ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()], true, (int)vDigit);
                            }
                        }

                        // Same handling as the loop above, over the list that
                        // Dequy_ListColumnTmp_CheckExprestion appends to in dependency order; its
                        // entries there end with "#".
                        for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j++)
                        {
                            vColumnName = ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Substring(1, ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Length - 1);
                            if (vColumnName.StartsWith("IS_") && Check_Column_IsImport(dataTableConfig, name_form, vColumnName))
                                continue;

                            if (vColumnName.StartsWith(FormEdit_Default.VCol_Text))
                            {
                                if (Convert.ToString(dataRowTable[vColumnName]) == Convert.ToString(dataRowTable[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]))
                                    continue;

                                dataRowTable[vColumnName] = Convert.ToString(dataRowTable[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]);
                                dataRowTable["IsChangeColumnTemp"] = true;
                            }
                            else
                            {
                                decimal vDigit = GetDecimalPlaces(dataTableConfig, name_form, vColumnName, false);
                                MiroRiaFormulaColumn.SetValue(dataRowTable, vColumnName, dataRowTable[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()], true, (int)vDigit);
                            }
                        }
                        dataRowTable.EndEdit();
                    }
                    #endregion
                }
                else
                {
                    #region Set value cho toan bo Data
                    // Same per-row steps as the single-row branch, applied to each row in table
                    // order.
                    foreach (DataRow drTmp in dataTable.Rows)
                    {
                        if (!Convert.ToBoolean(drTmp["IsChangeColumnTemp"])) //Chi tinh o nhung row chua bi thay doi gia tri
                        {
                            vColumnName = string.Empty;
                            for (int i = 0; i < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; i++)
                            {
                                vColumnName = ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Substring(1, ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Length - 1);
                                if (vColumnName.StartsWith("IS_") && Check_Column_IsImport(dataTableConfig, name_form, vColumnName))
                                    continue;

                                if (vColumnName.StartsWith(FormEdit_Default.VCol_Text))
                                {
                                    if (Convert.ToString(drTmp[vColumnName]) == Convert.ToString(drTmp[ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()]))
                                        continue;

                                    drTmp[vColumnName] = Convert.ToString(drTmp[ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()]);
                                    drTmp["IsChangeColumnTemp"] = true;
                                }
                                else
                                {
                                    decimal vDigit = GetDecimalPlaces(dataTableConfig, name_form, vColumnName, false);
                                    MiroRiaFormulaColumn.SetValue(drTmp, vColumnName, drTmp[ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()], true, (int)vDigit);
                                }
                            }

                            for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j++)
                            {
                                vColumnName = ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Substring(1, ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Length - 1);
                                if (vColumnName.StartsWith("IS_") && Check_Column_IsImport(dataTableConfig, name_form, vColumnName))
                                    continue;

                                if (vColumnName.StartsWith(FormEdit_Default.VCol_Text))
                                {
                                    if (Convert.ToString(drTmp[vColumnName]) == Convert.ToString(drTmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]))
                                        continue;

                                    drTmp[vColumnName] = Convert.ToString(drTmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]);
                                    drTmp["IsChangeColumnTemp"] = true;
                                }
                                else
                                {
                                    decimal vDigit = GetDecimalPlaces(dataTableConfig, name_form, vColumnName, false);
                                    MiroRiaFormulaColumn.SetValue(drTmp, vColumnName, drTmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()], true, (int)vDigit);
                                }
                            }
                            drTmp.EndEdit();
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Logged under a fixed location string; msg then receives only the exception's
                // message.
                ExceptionManager.SaveLogError(
                    "GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Day.UpdateAllColumn. ",
                    ex);
                msg = ex.Message;
            }
        }

        /// <summary>
        /// Scans pr_Expression one reference at a time. The text between the first "*" and the
        /// first "," is a column name, and the text after that comma is handled by a recursive
        /// call. c5d62ca8eda2187be72673369db5185d5 holds the "#" key of the column being resolved,
        /// and that key is what gets registered once text without "*" is reached.
        /// </summary>
        private static void Dequy_ListColumnTmp_CheckExprestion(DataTable pr_dt_Tmp_En, string pr_Name_Form, String pr_Expression)
        {
            try
            {
                string vListColumn = string.Empty;
                if (pr_Expression.IndexOf("*") >= 0)
                {
                    // For "*AMT,rest" this yields "AMT" and the remainder "rest". The first ","
                    // must come after the first "*"; otherwise the length is negative and
                    // Substring throws.
                    string vColumnName6 = pr_Expression.Substring(pr_Expression.IndexOf("*") + 1,
                        pr_Expression.IndexOf(",") - pr_Expression.IndexOf("*") - 1);
                    string vColumnName7 = vColumnName6 + "#";
                    // Only names starting with "$", with the text prefix, or with "IS_" and not
                    // flagged for import are followed, and never a name already ending in "#"; any
                    // other reference falls to the else branch, which just moves on.
                    if ((vColumnName6.StartsWith("$") && !vColumnName6.EndsWith("#")) ||
                        (vColumnName6.StartsWith(FormEdit_Default.VCol_Text) && !vColumnName6.EndsWith("#")) ||
                        (vColumnName6.StartsWith("IS_") &&
                         !Check_Column_IsImport(pr_dt_Tmp_En, pr_Name_Form, vColumnName6) &&
                         !vColumnName6.EndsWith("#")))
                    {
                        // A reference is followed only when its "#" key is not yet in
                        // HashList_All_Column_Tmp and still has an expression waiting in
                        // ca7d025f98da4c9e7d51ccb0575b990a8; otherwise scanning continues with the
                        // remainder.
                        if (!HashList_All_Column_Tmp.ContainsKey(vColumnName7))
                        {
                            if (ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(vColumnName7))
                            {
                                // c318e2605cf4450f6575fc6c4c9f4918e and
                                // ARR_COLUMN_CHECK_EXPRESSION record the chain of columns entered
                                // so far; meeting a name already in that chain means the
                                // expressions refer back to themselves.
                                if (!c318e2605cf4450f6575fc6c4c9f4918e.ContainsKey(vColumnName6))
                                {
                                    c318e2605cf4450f6575fc6c4c9f4918e.Add(vColumnName6,
                                        ca7d025f98da4c9e7d51ccb0575b990a8[vColumnName7].ToString());
                                    int pos = ARR_COLUMN_CHECK_EXPRESSION.Add(vColumnName6);
                                    // The current key switches to the dependency and its own
                                    // expression is scanned. The return right after means the rest
                                    // of this expression is not scanned in this call, and every
                                    // path registers at most one column, the deepest one reached.
                                    c5d62ca8eda2187be72673369db5185d5 = vColumnName7;
                                    Dequy_ListColumnTmp_CheckExprestion(pr_dt_Tmp_En, pr_Name_Form,
                                        ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                                    return;
                                }
                                else
                                {
                                    // The message begins with a fixed key and then lists each
                                    // column of the chain with its expression, in the order the
                                    // columns were entered.
                                    String vMsgError = "MSG_REFERENCE_CIRCULAR_ERROR";

                                    for (int k = 0; k < ARR_COLUMN_CHECK_EXPRESSION.Count; k++)
                                    {
                                        vMsgError = vMsgError + Environment.NewLine
                                                    + "CHILD_COLUMN_NAME: "
                                                    + ARR_COLUMN_CHECK_EXPRESSION[k]?.ToString()
                                                    + "; CHILD_CONTENT: "
                                                    + c318e2605cf4450f6575fc6c4c9f4918e[ARR_COLUMN_CHECK_EXPRESSION[k]].ToString();
                                    }
                                    throw new Exception(vMsgError);
                                }
                            }
                        }
                        // An empty remainder ends the call without registering anything, since
                        // registration happens only for non-empty text containing no "*".
                        vListColumn = pr_Expression.Substring(pr_Expression.IndexOf(",") + 1,
                            pr_Expression.Length - pr_Expression.IndexOf(",") - 1);
                        if (string.Equals(vListColumn, string.Empty))
                            return;

                        Dequy_ListColumnTmp_CheckExprestion(pr_dt_Tmp_En, pr_Name_Form, vListColumn);
                    }
                    else
                    {
                        vListColumn = pr_Expression.Substring(pr_Expression.IndexOf(",") + 1,
                            pr_Expression.Length - pr_Expression.IndexOf(",") - 1);
                        if (string.Equals(vListColumn, string.Empty))
                            return;
                        Dequy_ListColumnTmp_CheckExprestion(pr_dt_Tmp_En, pr_Name_Form, vListColumn);
                    }
                }
                else if (!HashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                {
                    // The current key is appended to the ordered list, and its expression moves
                    // from ca7d025f98da4c9e7d51ccb0575b990a8 into HashList_All_Column_Tmp, so
                    // later scans treat that column as resolved and skip it.
                    int pos = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                    HashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                    ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                }
            }
            catch (Exception ex)
            {
                // Errors, including the circular-reference exception, pass up through every
                // recursion level to the caller.
                throw ex;
            }
        }    

        #endregion
    }
}
