/*
 * Orders the TMP_ formula columns so that each one comes after the TMP_ or PRE_ columns its
 * expression refers to. It also saves one column's grid settings to PR_EMPLOYEE_SALARY_CONFIG and
 * checks whether salary data is locked. Add_List_Column_Tmp_Index sorts the TMP_ columns into
 * plain value columns and pending formula columns, then calls AddExpressionSyntax again and again;
 * that method follows an expression's references until it reaches a column with no pending
 * dependency. The two methods share class-level state: the pending list sortedListTemp, the
 * resolved list hashList_All_Column_Tmp, the output order ARR_COLUMN_TMP_EXPRESSION_INDEX, a
 * per-chain log used to report circular formulas, and keyTmpNow, the column being resolved. The
 * lock methods delegate to Pr_Sa_Lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using System.Web;
using GARRERIA.Base.Systems;
using System.Net.Mail;
using GARRERIA.Tools;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        #region Member Methods
        /// <summary>
        /// Rebuilds the order from scratch on every call, because all four collections are reset
        /// first. Value columns end up in ARR_COLUMN_TMP_NOT_EXPRESSION and
        /// hashList_All_Column_Tmp. Formula columns end up in ARR_COLUMN_TMP_EXPRESSION_INDEX, each
        /// after the pending columns it references. Any exception is rethrown to the caller.
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            try
            {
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
                if (sortedListTemp == null)
                {
                    sortedListTemp = new SortedList();
                }
                else
                {
                    sortedListTemp.Clear();
                }
                DataRow drByKey = null;
                String keyTmp = string.Empty;
                // Kiểm tra và add vào mảng có index TMP_
                for (int index = 0; index < ARR_LIST_COLUMN_TMP.Length; index += 1)
                {
                    // Drops the first four characters, the TMP_ prefix, without checking them, so
                    // TMP_BASIC gives the config name BASIC.
                    keyTmp = ARR_LIST_COLUMN_TMP[index].Substring("TMP_".Length, ARR_LIST_COLUMN_TMP[index].Length - "TMP_".Length);
                    // Rows.Find looks up the config table's primary key: the upper-cased month,
                    // the literal type "columnname" and the column name. A column with no config
                    // row is skipped and goes into neither list.
                    drByKey = mPr_Employee_Salary_Config.DataTable.Rows.Find(
                        new object[] { month.ToUpper(), "columnname", keyTmp });
                    if (drByKey != null)
                    {
                        // A column becomes pending only when it has an expression, its
                        // RuleValidateID is empty or NONE, and it is not imported. Every other
                        // configured column, including an imported one with an expression, is
                        // treated as a known value.
                        if (drByKey["expression"].ToString() != string.Empty)
                        {
                            if (drByKey["RuleValidateID"].ToString() == string.Empty ||
                                drByKey["RuleValidateID"].ToString() == Pr_Calculate_Position_Type.NONE)
                            {
                                if (!Check_Column_IsImport(keyTmp))
                                {
                                    sortedListTemp.Add(ARR_LIST_COLUMN_TMP[index], drByKey["expression"].ToString());
                                    continue;
                                }
                            }
                        }
                        // add column not expression
                        int indexCollumnNotExpression = ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[index]);
                        // Value columns are marked resolved up front, so references to them never
                        // start a recursive walk later.
                        hashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[index], drByKey["expression"].ToString());
                    }

                }
                // Kiểm tra và xắp xếp mảng có index TMP_
                while (sortedListTemp.Count > 0)
                {
                    // The log and the check list trace a single dependency chain and are cleared
                    // on every pass, so a loop is reported only when it closes within the chain
                    // walked in that pass.
                    if(hashListLogExpression == null)
                    {
                        hashListLogExpression = new Hashtable();
                    }
                    else
                    {
                        hashListLogExpression.Clear();
                    }
                    // add list expression syntax check
                    if(ARR_COLUMN_CHECK_EXPRESSION == null)
                    {
                        ARR_COLUMN_CHECK_EXPRESSION = new ArrayList();
                    }
                    else
                    {
                        ARR_COLUMN_CHECK_EXPRESSION.Clear();
                    }
                    // sortedListTemp is kept ordered by key, so each pass starts from the first
                    // pending column in key order; AddExpressionSyntax may move keyTmpNow to a
                    // deeper dependency.
                    if (!hashList_All_Column_Tmp.ContainsKey(sortedListTemp.GetKey(0)))
                    {
                        // column now
                        keyTmpNow = sortedListTemp.GetKey(0).ToString();
                        hashListLogExpression.Add(keyTmpNow.Substring("TMP_".Length, keyTmpNow.Length - "TMP_".Length), sortedListTemp[keyTmpNow].ToString());
                        int indexNow = ARR_COLUMN_CHECK_EXPRESSION.Add(keyTmpNow.Substring("TMP_".Length, keyTmpNow.Length - "TMP_".Length));
                        // If the expression leads to a pending dependency, the recursion resolves
                        // that deepest dependency instead, and this column stays pending for a
                        // later pass. Each pass that does not throw removes at least one column
                        // from the pending list.
                        AddExpressionSyntax(sortedListTemp.GetByIndex(0).ToString());

                        // Resolves keyTmpNow here when the walk stopped because its expression ran
                        // out of ### segments, rather than at a segment without a bracket.
                        if (!hashList_All_Column_Tmp.ContainsKey(keyTmpNow))
                        {
                            // add index syntax
                            int indexExpression = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(keyTmpNow);
                            // add
                            hashList_All_Column_Tmp.Add(keyTmpNow, sortedListTemp[keyTmpNow].ToString());
                            // Remove
                            sortedListTemp.Remove(keyTmpNow);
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
        /// Walks an expression made of segments joined by ###, where each segment holds a reference
        /// right after its first (. It follows a reference recursively when that reference names a
        /// pending column; otherwise it moves on to the text after the first ###. When it reaches a
        /// segment with no (, it moves keyTmpNow from the pending list to the resolved list. It
        /// relies on the collections and keyTmpNow prepared by Add_List_Column_Tmp_Index.
        /// </summary>
        private void AddExpressionSyntax(String expressionSyntax)
        {
            try
            {
                String strConvert = string.Empty;
                if (expressionSyntax.IndexOf("(") >= 0)
                {
                    // khúc cần tìm để thay thế
                    String strRefActual = expressionSyntax.Substring(0, expressionSyntax.IndexOf("(") + "(".Length);
                    // For SUM(TMP_BASE###, the ( is at index 3 and ### at index 12, so strValidate
                    // is the 8 characters TMP_BASE and the lookup key strTrueActual is TMP_BASE).
                    // An expression that has ( but no ### after it makes Substring throw.
                    String strValidate = expressionSyntax.Substring(expressionSyntax.IndexOf("(") + "(".Length, expressionSyntax.IndexOf("###") - expressionSyntax.IndexOf("(") - "(".Length);
                    String strTrueActual = strValidate + ")";
                    // Only two kinds of reference are followed: TMP_ references, and non-imported
                    // PRE_ references, in both cases only when they do not already end in ).
                    // Anything else goes straight on to the next segment.
                    if ((strValidate.StartsWith("TMP_") && !strValidate.EndsWith(")")) || ((strValidate.StartsWith("PRE_") 
                        && !Check_Column_IsImport(strValidate) && !strValidate.EndsWith(")"))))
                    {

                        // begin add column not expression syntax
                        // add column and check and add syntax
                        if (!hashList_All_Column_Tmp.ContainsKey(strTrueActual))
                        {
                            if (sortedListTemp.ContainsKey(strTrueActual))
                            {

                                // Meeting the same reference twice in one chain means the formulas
                                // refer to each other in a loop. The message lists every column
                                // visited in this pass with its expression, and the calculation is
                                // aborted.
                                if (hashListLogExpression.ContainsKey(strValidate))
                                {
                                    String exception = "Lôi vòng lặp properties công thức MẢNG có index : ";
                                    for (int i = 0; i < ARR_COLUMN_CHECK_EXPRESSION.Count; i++)
                                    {
                                        exception = string.Concat(new String[] {exception, System.Environment.NewLine , " - properties : ", ARR_COLUMN_CHECK_EXPRESSION[i]?.ToString(), " là : ",
                                            hashListLogExpression[ARR_COLUMN_CHECK_EXPRESSION[i]].ToString()});
                                    }
                                    throw new Exception(exception);
                                }
                                else
                                {
                                    hashListLogExpression.Add(strValidate, sortedListTemp[strTrueActual].ToString());
                                    int indexNow = ARR_COLUMN_CHECK_EXPRESSION.Add(strValidate);
                                    // keyTmpNow switches to the dependency before the recursion.
                                    // The return leaves the rest of the current expression unread;
                                    // it is examined again when its column comes up in a later
                                    // pass.
                                    keyTmpNow = strTrueActual;
                                    // nếu là subtring properties TMP_ mà trong nó còn chứ properties TMP_ hoặc không có subtring
                                    AddExpressionSyntax(sortedListTemp[keyTmpNow].ToString());
                                    return;
                                }

                            }
                        }


                        // end

                        strConvert = expressionSyntax.Substring(expressionSyntax.IndexOf("###") + "###".Length, expressionSyntax.Length -
                            expressionSyntax.IndexOf("###") - "###".Length);
                        // A reference that is already resolved or not pending needs no ordering,
                        // so the walk goes on to the text after the first ###. An empty remainder
                        // ends the walk without resolving anything, leaving that to the caller.
                        if (strConvert != string.Empty)
                        {
                            AddExpressionSyntax(strConvert);
                        }
                    }
                    else
                    {
                        strConvert = expressionSyntax.Substring(expressionSyntax.IndexOf("###") + "###".Length, expressionSyntax.Length -
                            expressionSyntax.IndexOf("###") - "###".Length);
                        if (strConvert != string.Empty)
                        {
                            AddExpressionSyntax(strConvert);
                        }
                    }
                }
                else // ko còn (
                {
                    // Column not express
                    if (!hashList_All_Column_Tmp.ContainsKey(keyTmpNow))
                    {
                        
                        // add index syntax
                        int indexExpression = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(keyTmpNow);
                        // add
                        hashList_All_Column_Tmp.Add(keyTmpNow, sortedListTemp[keyTmpNow].ToString());
                        // Remove
                        sortedListTemp.Remove(keyTmpNow);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Writes one column's grid settings for a form, matching rows by form_name and columnname.
        /// Booleans go through StringUtil.BoolToSQLBool and the integers are written into the SQL
        /// text. The four strings are passed as parameters, with null sent as an empty string.
        /// </summary>
        public void UpdateConfig(string FormName, string grid_name, string column_name, bool enabled, bool visible, int width, int visibleindex, int require,
                              bool filtered, bool fixcolumn, bool is_sum, string sumtype, string formatsum)
        {
            string cmd = "";
            cmd = "update PR_EMPLOYEE_SALARY_CONFIG ";
            cmd += "set enabled = " + StringUtil.BoolToSQLBool(enabled ? 1 : 0) + ",";
            cmd += "visible = " + StringUtil.BoolToSQLBool(visible ? 1 : 0) + ",";
            cmd += "width = " + width + ",";
            cmd += "visibleindex = " + visibleindex + ",";
            cmd += "[require] = " + require + ",";
            cmd += "[filtered] = " + StringUtil.BoolToSQLBool(filtered ? 1 : 0) + ",";
            cmd += "[fixcolumn] = " + StringUtil.BoolToSQLBool(fixcolumn ? 1 : 0) + ",";
            cmd += "is_sum = " + StringUtil.BoolToSQLBool(is_sum ? 1 : 0) + ",";
            cmd += "sumtype = @sumtype,";
            cmd += "formatsum = @formatsum ";
            cmd += "where form_name = @form_name and columnname = @columnname";
            try
            {
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                GARRERIAMain.DbMain.AddInParameter(command, "@sumtype", DbType.String, sumtype ?? string.Empty);
                GARRERIAMain.DbMain.AddInParameter(command, "@formatsum", DbType.String, formatsum ?? string.Empty);
                GARRERIAMain.DbMain.AddInParameter(command, "@form_name", DbType.String, FormName ?? string.Empty);
                GARRERIAMain.DbMain.AddInParameter(command, "@columnname", DbType.String, column_name ?? string.Empty);
                // Any exception is caught and ignored, and the row count is not returned, so
                // callers cannot tell whether a row changed.
                int ret = GARRERIAMain.DbMain.ExecuteNonQuery(command);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Loads and then writes the lock record for this object's Day_Start to Day_End period
        /// before the static check reads it. It stores the check's answer for start_date in Is_lock
        /// and passes dayStart and dayEnd by reference to Get_Period_Timesheet.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // The lock type is PR_SALARY combined with TypeData, the same value used below for
                // the check and the period lookup. Creation on demand is enabled only when
                // Pr_Sa_Lock.Allow_Create_On_Demand is 1.
                Pr_Sa_Lock prock = new Pr_Sa_Lock(GARRERIAMain, Pr_Sa_Lock.Allow_Create_On_Demand == 1);
                prock.Day_Start = this.Day_Start;
                prock.Day_End = this.Day_End;
                prock.Pr_SaLockType = Pr_Sa_Lock_Type.PR_SALARY + this.TypeData;
                prock.LoadData();//lay thong tin ve trang thai khoa cong
                try
                {
                    // A failed update is ignored, so the check below still runs against whatever
                    // record is stored.
                    prock.UpdateData();//cap nhat khoa cong moi
                }
                catch
                {
                }
                Is_lock = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SALARY + this.TypeData);
                Pr_Sa_Lock.Get_Period_Timesheet(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SALARY + this.TypeData, ref this.dayStart, ref this.dayEnd);
                return Is_lock;
            }
            catch
            {
                // Any exception clears Is_lock and reports the data as unlocked; dayStart and
                // dayEnd may then be left unchanged.
                Is_lock = false;
                return false;
            }
        }

        /// <summary>
        /// Runs the same check as Check_LockData, but without refreshing the lock record, setting
        /// Is_lock or reading the period; exceptions reach the caller.
        /// </summary>
        public bool CheckLockSalary(DateTime start_date)
        {
            return Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SALARY + this.TypeData);
        }

        #endregion
    }
}
