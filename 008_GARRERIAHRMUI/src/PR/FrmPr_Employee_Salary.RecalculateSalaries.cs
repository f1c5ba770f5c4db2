/*
 * Recalculates configured salary columns in the in-memory salary table, driven by the rows of the
 * salary configuration table. Each eligible configuration row names a target column in Cal_Method
 * and a rule in Cal_Syntax. The rule is dispatched by prefix: COPY_TB copies another column, FUNC_
 * fetches a JSON table over HTTP, SQL goes through the business object's manual function, and any
 * other text runs as a query after a keyword screen. The three table-producing paths share one
 * pattern: require at least four result columns, check that the target column's type accepts
 * result index 2, then look up each salary row by key and overwrite the target only when its text
 * form differs, setting Modified_Flag. Configuration rows run in table order, so a later COPY_TB
 * rule reads values an earlier rule wrote, and ApplyColumnExpressions runs once after all of them.
 */
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.HRMReport;
using DevExpress.XtraReports.UI;
using GARRERIA.HRMUI.Properties;
using System.Diagnostics;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors.Repository;
using System;
using System.Linq;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting.Native;
using System.Net.Http;
using DevExpress.Utils;
using System.Web.Security;
namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary : FrmDataEditList
    {
        /// <summary>
        /// Event handler that walks every configuration row and rewrites matching columns of
        /// salaryBusiness.DataTable in place; nothing is saved here, changed rows are only marked
        /// through Modified_Flag.
        /// </summary>
        private void RecalculateSalaries(object sender, System.EventArgs e)
        {
            // A locked salary period stops the run before the wait dialog or any row is touched,
            // so no partial changes can occur for a locked salaryDate.
            if (this.salaryBusiness.CheckLockSalary(salaryDate))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_CAPTION_005", "SALARY_LOCK"));
                return;
            }
            try
            {
                // The dialog is created before any work so the catch block at the end can always
                // hide and dispose it; both exit paths release it.
                waitDialog = new WaitDialogForm("Chương trình đang chạy! Vui lòng đợi ....", GARRERIAMain.ResourceManager.GetLocalizedText("MSG_CAPTION_006", string.Empty), new System.Drawing.Size(400, 100));
                // Measures the whole recalculation so the elapsed time can be shown in the
                // completion message.
                System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
                watch.Start();
                // Shared across all branches and rows; each Find call overwrites it, so a value
                // from a previous salary row or rule is never reused by mistake.
                DataRow dr_Cal_Method_Sequence = null;
                // Configuration rows are processed in table order, and a later rule that copies a
                // column sees what an earlier rule wrote into the salary table.
                foreach (DataRow dr in this.salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // Only rules whose target name begins with DR or XR take part; the comparison
                    // is case-sensitive, so "dr..." is skipped.
                    if (dr["Cal_Method"].ToString().StartsWith("DR") || dr["Cal_Method"].ToString().StartsWith("XR"))
                    {
                        // The length test runs on the untrimmed syntax, so leading or trailing
                        // spaces count toward the more-than-four-characters minimum.
                        if (dr["Cal_Syntax"].ToString().Length > 4)
                        {
                            // Only rows whose Active value converts to 0 are processed; a DBNull
                            // here makes Convert.ToInt16 throw, which ends the whole run in the
                            // outer catch.
                            if (Convert.ToInt16(dr["Active"]) == 0)
                            {
                                // Trimmed once here; every prefix test below works on this trimmed
                                // text.
                                string s_SQL = dr["Cal_Syntax"].ToString().Trim();
                                // Prefix tests are ordered: COPY_TB, FUNC_ and SQL are checked
                                // first, and the keyword screen further down is reached only by
                                // text matching none of them.
                                if (s_SQL.StartsWith("COPY_TB"))
                                {
                                    // Expected form is "COPY_TB:SourceColumn"; for example
                                    // "COPY_TB: Col_A" splits into "COPY_TB" and " Col_A", and the
                                    // second part is trimmed to Col_A.
                                    string[] s_TB = s_SQL.Split(':');
                                    // Any other part count, such as "COPY_TB:A:B" giving three
                                    // parts, is reported as an error and the rule is skipped.
                                    if (s_TB.Length == 2)
                                    {
                                        // The source column must already exist in the salary
                                        // table; the target column is not checked, and a missing
                                        // target throws on the first row and ends the run.
                                        if (this.salaryBusiness.DataTable.Columns.Contains(s_TB[1].Trim()))
                                        {
                                            // Copies the source value into the target for every
                                            // salary row, with no key lookup, since both columns
                                            // live in the same row.
                                            foreach (DataRow dr_Row in this.salaryBusiness.DataTable.Rows)
                                            {
                                                // Values are compared by their string forms, so 100
                                                // and 100.00 in columns of different types count as
                                                // different and trigger a write.
                                                if (dr_Row[dr["Cal_Method"].ToString()].ToString() != dr_Row[s_TB[1].Trim()].ToString())
                                                {
                                                    // Only rows that actually change get Modified_Flag
                                                    // and EndEdit, so unchanged rows keep their current
                                                    // state.
                                                    dr_Row[dr["Cal_Method"].ToString()] = dr_Row[s_TB[1].Trim()];
                                                    dr_Row["Modified_Flag"] = true;
                                                    dr_Row.EndEdit();
                                                }
                                            }
                                        }
                                        else
                                            GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_027" + s_SQL);
                                    }
                                    else
                                        GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_027" + s_SQL);
                                }
                                else if (s_SQL.StartsWith("FUNC_"))
                                {
                                    // Every failure inside the FUNC_ path, including network,
                                    // deserialisation and conversion errors, is caught below and
                                    // shown, after which the loop moves to the next configuration
                                    // row.
                                    try
                                    {
                                        // Holds the text of whichever type-mismatch message is
                                        // built below.
                                        string str_Message = string.Empty;
                                        // The {EmployeeID} token receives dayEnd and the {MonthID}
                                        // token receives salaryDate, both in yyyy-MM-dd form; the
                                        // resulting text is used as the request address.
                                        s_SQL = s_SQL.Replace("{EmployeeID}", this.dayEnd.ToString("yyyy-MM-dd"));
                                        s_SQL = s_SQL.Replace("{MonthID}", this.salaryDate.ToString("yyyy-MM-dd"));
                                        // A fresh client is created for each FUNC_ rule.
                                        HttpClient client = new HttpClient();
                                        // Blocks on the GET and on reading the body, then lets
                                        // Newtonsoft turn the JSON into a DataTable whose column
                                        // types come from the JSON values, so numbers arrive as
                                        // Int64 or Double rather than Decimal.
                                        DataTable dt = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(client.GetAsync(s_SQL).Result.Content.ReadAsStringAsync().Result);
                                        // A null table is reported with the request text and the
                                        // rule is skipped.
                                        if (dt != null)
                                        {
                                            // The row lookup reads result columns by position, so
                                            // at least four are required; fewer are reported with
                                            // the actual count.
                                            if (dt.Columns.Count >= 4)
                                            {
                                                try
                                                {
                                                    // The third result column (index 2) becomes the
                                                    // lookup key; if its values cannot form a key, such
                                                    // as duplicates or nulls, the assignment throws and
                                                    // the rule is skipped after an error.
                                                    dt.PrimaryKey = new DataColumn[] { dt.Columns[2] };
                                                }
                                                catch
                                                {
                                                    // The continue applies to the configuration-row
                                                    // loop, so only this rule is abandoned.
                                                    GARRERIAMessageBox.ShowErrorMessage("MSG_CAPTION_032" + dr["Cal_Method"].ToString());
                                                    continue;
                                                }
                                                // Type gate for a Decimal target: result index 2 may
                                                // be Double, Decimal, Int64, String or Int32; any
                                                // other type reports an error and skips the rule
                                                // before any salary row is touched.
                                                if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.Decimal"))
                                                {
                                                    if (dt.Columns[2].DataType != System.Type.GetType("System.Double"))
                                                    {
                                                        if (dt.Columns[2].DataType != System.Type.GetType("System.Decimal"))
                                                        {
                                                            if (dt.Columns[2].DataType != System.Type.GetType("System.Int64"))
                                                            {
                                                                if (dt.Columns[2].DataType != System.Type.GetType("System.String"))
                                                                {
                                                                    if (dt.Columns[2].DataType != System.Type.GetType("System.Int32"))
                                                                    {
                                                                        str_Message = "MSG_CAPTION_033" + s_SQL;
                                                                        GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                                        continue;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // A String target accepts only String or Int32 in
                                                // result index 2.
                                                if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.String"))
                                                {
                                                    if (dt.Columns[2].DataType != System.Type.GetType("System.String"))
                                                    {
                                                        if (dt.Columns[2].DataType != System.Type.GetType("System.Int32"))
                                                        {
                                                            str_Message = "MSG_CAPTION_034" + s_SQL;
                                                            GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                            continue;
                                                        }
                                                    }
                                                }
                                                // An Int32 target accepts only Int32, so a JSON
                                                // number deserialised as Int64 fails here.
                                                if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.Int32"))
                                                {
                                                    if (dt.Columns[2].DataType != System.Type.GetType("System.Int32"))
                                                    {
                                                        str_Message = "MSG_CAPTION_035" + s_SQL;
                                                        GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                        continue;
                                                    }
                                                }
                                                // A Boolean target accepts Boolean or Int16 in
                                                // result index 2.
                                                if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.Boolean"))
                                                {
                                                    if (dt.Columns[2].DataType != System.Type.GetType("System.Boolean"))
                                                    {
                                                        if (dt.Columns[2].DataType != System.Type.GetType("System.Int16"))
                                                        {
                                                            str_Message = "MSG_CAPTION_036" + s_SQL;
                                                            GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                            continue;
                                                        }
                                                    }
                                                }
                                                // Applies the fetched table to every salary row that
                                                // is not detached.
                                                foreach (DataRow dr_Row in this.salaryBusiness.DataTable.Rows)
                                                {
                                                    // Rows removed from the table are skipped; reading
                                                    // their values would throw.
                                                    if (dr_Row.RowState != DataRowState.Detached)
                                                    {
                                                        // The lookup key starts as the employee's own
                                                        // EmployeeID.
                                                        string str_Key = dr_Row["EmployeeID"].ToString();
                                                        // Requires the salary-type table to have a
                                                        // two-column primary key of employee and user code;
                                                        // when a row exists for this employee and the
                                                        // current user, its trimmed ReferenceID replaces the
                                                        // key.
                                                        if (this.salaryBusiness.DataSet.Tables[SQLHelper.GetTableName(typeof(cPR_Employee_Salary_Type))].Rows.Contains(new object[] { str_Key, this.currentUserCode }))
                                                        {
                                                            // Employees mapped this way are matched in the
                                                            // fetched table under their ReferenceID, so several
                                                            // employees can share one result row.
                                                            str_Key = this.salaryBusiness.DataSet.Tables[SQLHelper.GetTableName(typeof(cPR_Employee_Salary_Type))].Rows.Find(new object[] { str_Key, this.currentUserCode })["ReferenceID"].ToString().Trim();
                                                        }
                                                        // Uses the single-column key set on result index 2
                                                        // above.
                                                        dr_Cal_Method_Sequence = dt.Rows.Find(new object[] { str_Key });
                                                        // A match writes the fetched value; no match falls
                                                        // through to resetting the target to zero.
                                                        if (dr_Cal_Method_Sequence != null)
                                                        {
                                                            // The write happens only when the text forms differ,
                                                            // so an unchanged value leaves Modified_Flag alone.
                                                            if (dr_Row[dr["Cal_Method"].ToString()].ToString() != dr_Cal_Method_Sequence[dt.Columns[2].ColumnName].ToString())
                                                            {
                                                                dr_Row[dr["Cal_Method"].ToString()] = dr_Cal_Method_Sequence[dt.Columns[3].ColumnName];
                                                                dr_Row["Modified_Flag"] = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Employees with no result row are forced to 0; one
                                                            // already showing "0" is left as is, so re-running
                                                            // with the same data marks nothing.
                                                            if (dr_Row[dr["Cal_Method"].ToString()].ToString() != "0")
                                                            {
                                                                dr_Row[dr["Cal_Method"].ToString()] = 0;
                                                                dr_Row["Modified_Flag"] = true;
                                                            }
                                                        }
                                                        // Called for every processed row, changed or not.
                                                        dr_Row.EndEdit();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Reports the actual column count together with the
                                                // rule's target name.
                                                GARRERIAMessageBox.ShowErrorMessage("MSG_CAPTION_048" + dt.Columns.Count.ToString() + "MSG_CAPTION_049" + dr["Cal_Method"].ToString());
                                            }
                                        }
                                        else
                                        {
                                            // Reported when deserialisation produced no table.
                                            GARRERIAMessageBox.ShowErrorMessage("MSG_CAPTION_032" + s_SQL);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Only the exception text is shown; rows already changed
                                        // by this rule keep their new values.
                                        GARRERIAMessageBox.ShowErrorMessage("MSG_CAPTION_051" + ex.Message);
                                    }
                                }
                                else if (s_SQL.StartsWith("SQL"))
                                {
                                    // SQL-prefixed syntax goes to CalculateManual_Function exactly
                                    // as written; no {EmployeeID} or {MonthID} substitution
                                    // happens on this path.
                                    DataTable dt;
                                    string str_Message = string.Empty;
                                    // Unlike the FUNC_ path there is no inner try here, so an
                                    // exception from the call or the row loop ends the whole run
                                    // in the outer catch.
                                    dt = this.salaryBusiness.CalculateManual_Function(s_SQL);
                                    // A null result is reported and only this rule is skipped.
                                    if (dt == null)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020");
                                        continue;
                                    }
                                    else
                                    {
                                        // The lookup reads result values by position, so at least
                                        // four columns are required.
                                        if (dt.Columns.Count >= 4)
                                        {
                                            // Same type gate as the FUNC_ path, except that Double
                                            // is not accepted for a Decimal target; a mismatch
                                            // skips the rule before rows are touched.
                                            if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.Decimal"))
                                            {
                                                if (dt.Columns[2].DataType != System.Type.GetType("System.Decimal"))
                                                {
                                                    if (dt.Columns[2].DataType != System.Type.GetType("System.Int64"))
                                                    {
                                                        if (dt.Columns[2].DataType != System.Type.GetType("System.String"))
                                                        {
                                                            if (dt.Columns[2].DataType != System.Type.GetType("System.Int32"))
                                                            {
                                                                str_Message = "MSG_CAPTION_033" + s_SQL;
                                                                GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                                continue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.String"))
                                            {
                                                if (dt.Columns[2].DataType != System.Type.GetType("System.String"))
                                                {
                                                    if (dt.Columns[2].DataType != System.Type.GetType("System.Int32"))
                                                    {
                                                        str_Message = "MSG_CAPTION_034" + s_SQL;
                                                        GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                        continue;
                                                    }
                                                }
                                            }
                                            if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.Int32"))
                                            {
                                                if (dt.Columns[2].DataType != System.Type.GetType("System.Int32"))
                                                {
                                                    str_Message = "MSG_CAPTION_035" + s_SQL;
                                                    GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                    continue;
                                                }
                                            }
                                            if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.Boolean"))
                                            {
                                                if (dt.Columns[2].DataType != System.Type.GetType("System.Boolean"))
                                                {
                                                    if (dt.Columns[2].DataType != System.Type.GetType("System.Int16"))
                                                    {
                                                        str_Message = "MSG_CAPTION_036" + s_SQL;
                                                        GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                        continue;
                                                    }
                                                }
                                            }
                                            // Matches each live salary row against the result
                                            // table using whatever primary key that table carries.
                                            foreach (DataRow dr_Row in this.salaryBusiness.DataTable.Rows)
                                            {
                                                if (dr_Row.RowState != DataRowState.Detached)
                                                {
                                                    // A three-column key is matched on EmployeeID,
                                                    // MonthID and PeriodID in that order; any other key
                                                    // length is assumed to be EmployeeID alone. Find
                                                    // throws when the result has no primary key, which
                                                    // ends the run.
                                                    if (dt.PrimaryKey.Length == 3)
                                                    {
                                                        // The key parts must follow the result table's key
                                                        // column order for Find to match.
                                                        dr_Cal_Method_Sequence = dt.Rows.Find(new object[] { dr_Row["EmployeeID"], dr_Row["MonthID"], dr_Row["PeriodID"] });
                                                    }
                                                    else
                                                    {
                                                        // With a single-column key, one result row serves an
                                                        // employee regardless of month or period.
                                                        dr_Cal_Method_Sequence = dt.Rows.Find(new object[] { dr_Row["EmployeeID"] });
                                                    }
                                                    // Found rows take the fetched value when the text
                                                    // differs; missing ones drop to the else-if that
                                                    // resets a non-"0" value to 0.
                                                    if (dr_Cal_Method_Sequence != null)
                                                    {
                                                        if (dr_Row[dr["Cal_Method"].ToString()].ToString() != dr_Cal_Method_Sequence[2].ToString())
                                                        {
                                                            dr_Row[dr["Cal_Method"].ToString()] = dr_Cal_Method_Sequence[3];
                                                            dr_Row["Modified_Flag"] = true;
                                                        }
                                                    }
                                                    else if (dr_Row[dr["Cal_Method"].ToString()].ToString() != "0")
                                                    {
                                                        dr_Row[dr["Cal_Method"].ToString()] = 0;
                                                        dr_Row["Modified_Flag"] = true;
                                                    }
                                                    // Ends the edit for every processed row whether or
                                                    // not a value changed.
                                                    dr_Row.EndEdit();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The continue skips only this rule; earlier rules'
                                            // changes stay in place.
                                            GARRERIAMessageBox.ShowErrorMessage("MSG_CAPTION_048" + dt.Columns.Count.ToString() + "MSG_CAPTION_049");
                                            continue;
                                        }
                                    }
                                }
                                else if (s_SQL.ToUpper().IndexOf("DELETE") >= 0 || s_SQL.ToUpper().IndexOf("UPDATE") >= 0 || s_SQL.ToUpper().IndexOf("INSERT") >= 0 || s_SQL.ToUpper().IndexOf("EXEC") >= 0)
                                {
                                    // The keyword screen searches the upper-cased text anywhere,
                                    // so any syntax containing these words, even inside a longer
                                    // word such as UPDATED, is refused and not run.
                                    GARRERIAMessageBox.ShowErrorMessage("MSG_CAPTION_052" + s_SQL + "MSG_CAPTION_053");
                                }
                                else
                                {
                                    // Same token substitution as the FUNC_ path: dayEnd fills
                                    // {EmployeeID} and salaryDate fills {MonthID}, both as
                                    // yyyy-MM-dd.
                                    s_SQL = s_SQL.Replace("{EmployeeID}", this.dayEnd.ToString("yyyy-MM-dd"));
                                    s_SQL = s_SQL.Replace("{MonthID}", this.salaryDate.ToString("yyyy-MM-dd"));
                                    string str_Message = string.Empty;
                                    // Runs the text as a query and returns its rows; on failure it
                                    // returns null and leaves an explanation in str_Message, which
                                    // is shown below.
                                    DataTable dt = Pr_Employee_Salary_Config.Execute_SQl_Column(this.GARRERIAMain, s_SQL, ref str_Message);
                                    // Null and short results are reported without a continue, but
                                    // since this is the last branch the loop moves on to the next
                                    // configuration row anyway.
                                    if (dt == null)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                    }
                                    else if (dt.Columns.Count < 4)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage("MSG_CAPTION_048" + dt.Columns.Count.ToString() + "MSG_CAPTION_049");
                                    }
                                    else
                                    {
                                        // Same type gate as the SQL-prefix path; a mismatch
                                        // reports the rule and skips it before any salary row
                                        // changes.
                                        if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.Decimal"))
                                        {
                                            if (dt.Columns[2].DataType != System.Type.GetType("System.Decimal"))
                                            {
                                                if (dt.Columns[2].DataType != System.Type.GetType("System.Int64"))
                                                {
                                                    if (dt.Columns[2].DataType != System.Type.GetType("System.String"))
                                                    {
                                                        if (dt.Columns[2].DataType != System.Type.GetType("System.Int32"))
                                                        {
                                                            str_Message = "MSG_CAPTION_033" + s_SQL;
                                                            GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.String"))
                                        {
                                            if (dt.Columns[2].DataType != System.Type.GetType("System.String"))
                                            {
                                                if (dt.Columns[2].DataType != System.Type.GetType("System.Int32"))
                                                {
                                                    str_Message = "MSG_CAPTION_034" + s_SQL;
                                                    GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                    continue;
                                                }
                                            }
                                        }
                                        if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.Int32"))
                                        {
                                            if (dt.Columns[2].DataType != System.Type.GetType("System.Int32"))
                                            {
                                                str_Message = "MSG_CAPTION_035" + s_SQL;
                                                GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                continue;
                                            }
                                        }
                                        if (this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()].DataType == System.Type.GetType("System.Boolean"))
                                        {
                                            if (dt.Columns[2].DataType != System.Type.GetType("System.Boolean"))
                                            {
                                                if (dt.Columns[2].DataType != System.Type.GetType("System.Int16"))
                                                {
                                                    str_Message = "MSG_CAPTION_036" + s_SQL;
                                                    GARRERIAMessageBox.ShowErrorMessage(dr["Cal_Method"].ToString() + "MSG_CAPTION_020" + str_Message);
                                                    continue;
                                                }
                                            }
                                        }
                                        // Same key matching as the SQL-prefix path, but employees
                                        // without a result row are reset according to the target
                                        // column's type instead of always to 0.
                                        foreach (DataRow dr_Row in this.salaryBusiness.DataTable.Rows)
                                        {
                                            if (dr_Row.RowState != DataRowState.Detached)
                                            {
                                                // A three-column primary key on the result is
                                                // matched with EmployeeID, MonthID and PeriodID;
                                                // otherwise EmployeeID alone, and a result without a
                                                // key makes Find throw.
                                                if (dt.PrimaryKey.Length == 3)
                                                {
                                                    dr_Cal_Method_Sequence = dt.Rows.Find(new object[] { dr_Row["EmployeeID"], dr_Row["MonthID"], dr_Row["PeriodID"] });
                                                }
                                                else
                                                {
                                                    dr_Cal_Method_Sequence = dt.Rows.Find(new object[] { dr_Row["EmployeeID"] });
                                                }
                                                // A found row takes the fetched value only when the
                                                // text differs, so unchanged rows keep Modified_Flag
                                                // as it was.
                                                if (dr_Cal_Method_Sequence != null)
                                                {
                                                    if (dr_Row[dr["Cal_Method"].ToString()].ToString() != dr_Cal_Method_Sequence[2].ToString())
                                                    {
                                                        dr_Row[dr["Cal_Method"].ToString()] = dr_Cal_Method_Sequence[3];
                                                        dr_Row["Modified_Flag"] = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // The target column's type decides what "no value"
                                                    // means for an unmatched employee.
                                                    DataColumn col_Target = this.salaryBusiness.DataTable.Columns[dr["Cal_Method"].ToString()];
                                                    // String targets are cleared to an empty string; one
                                                    // that is already empty or DBNull (whose text is
                                                    // empty) is left unchanged.
                                                    if (col_Target.DataType.Name.Equals("String") && dr_Row[dr["Cal_Method"].ToString()].ToString() != string.Empty)
                                                    {
                                                        dr_Row[dr["Cal_Method"].ToString()] = string.Empty;
                                                        dr_Row["Modified_Flag"] = true;
                                                    }
                                                    else if (col_Target.DataType.Name.Equals("Decimal") && (Convert.IsDBNull(dr_Row[dr["Cal_Method"].ToString()]) || Convert.ToDecimal(dr_Row[dr["Cal_Method"].ToString()]) != 0))
                                                    {
                                                        // Decimal targets are set to 0 when they hold DBNull
                                                        // or any non-zero amount; for example DBNull becomes
                                                        // 0, 12.5 becomes 0, and 0.00 is left alone because
                                                        // it converts to 0.
                                                        dr_Row[dr["Cal_Method"].ToString()] = 0;
                                                        dr_Row["Modified_Flag"] = true;
                                                    }
                                                    else if (col_Target.AllowDBNull && col_Target.DataType.Name.Equals("Boolean"))
                                                    {
                                                        // Nullable Boolean targets are cleared to DBNull; a
                                                        // value that is already DBNull reads as an empty
                                                        // string and is not rewritten. Int32 targets and
                                                        // non-nullable Boolean targets keep their value when
                                                        // unmatched.
                                                        if (dr_Row[dr["Cal_Method"].ToString()] != null)
                                                        {
                                                            if (dr_Row[dr["Cal_Method"].ToString()].ToString() != string.Empty)
                                                            {
                                                                dr_Row[dr["Cal_Method"].ToString()] = System.DBNull.Value;
                                                                dr_Row["Modified_Flag"] = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                // Ends the edit for every live row processed by this
                                                // rule.
                                                dr_Row.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs once after all configuration rows, so it sees every value written above; it
                // is skipped when an exception reaches the outer catch.
                this.ApplyColumnExpressions();
                // Closed before the completion message so the dialog does not stay over it.
                waitDialog.Hide();
                waitDialog.Dispose();

                // The elapsed time is shown as minutes, seconds and milliseconds; for example 1
                // minute 5.25 seconds appears as 1:05.250.
                watch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_CAPTION_054", string.Empty) + "MSG_CAPTION_055" + watch.Elapsed.ToString(@"m\:ss\.fff"));
            }
            catch (System.Exception ex)
            {
                // Any exception that escapes a branch lands here; rows changed before it keep
                // their values and Modified_Flag, but ApplyColumnExpressions has not run.
                waitDialog.Hide();
                waitDialog.Dispose();
                // The user gets a localized notice, and the exception itself is then passed to the
                // central exception manager.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_CAPTION_056", "MSG_CAPTION_057"));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
