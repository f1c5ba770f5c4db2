/*
 * Fills computed salary columns in the form's grid table from the salary configuration rows, then
 * calls ApplyColumnExpressions and reports how long the pass took. Each eligible configuration row
 * names a target column and carries one of two kinds of source text. A [[#column#]] reference
 * copies values row by row from another grid column. Any other text is SQL whose date placeholders
 * are filled from periodStart and periodEnd before it is run. Query results are matched to grid
 * rows by the _id key, and the fourth result column is written into the target column after a type
 * compatibility check.
 */
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Data;


namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_12_Month : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Errors are handled per configuration row, not per run: values written for earlier rows
        /// stay when a later row reports an error, is skipped or throws.
        /// </summary>
        private void ProcessSalaryMonthColumns(object sender, EventArgs e)
        {

            // Checked first, so a locked salary set gets no column writes and no wait dialog.
            if (salaryBusiness.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MessageInfo_Data_Locked", "Message_Title_Information"));
                return;
            }
            try
            {
                // Kept in the waitForm field rather than a local so the catch block below can also
                // hide and dispose it.
                waitForm = new DevExpress.Utils.WaitDialogForm("Example", GARRERIAMain.ResourceManager.GetString("LabelTitle_Please_Wait"), new System.Drawing.Size(250, 40));
                // Times the whole pass, including ApplyColumnExpressions, and the elapsed value
                // goes into the closing message.
                System.Diagnostics.Stopwatch s = new System.Diagnostics.Stopwatch();
                s.Start();
                // Declared once outside the loops and reassigned for every grid row in the query
                // branch.
                DataRow dr_Find = null;
                foreach (DataRow drv in salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // Only configuration rows whose fml_ssr value begins with [, @ or ISNULL are
                    // processed. The same fml_ssr value is used below as the target column name in
                    // the grid table.
                    if ((drv["mod_pr_salary_cfg_fml_ssr"].ToString().StartsWith("[")) || (drv["mod_pr_salary_cfg_fml_ssr"].ToString().StartsWith("@")) || (drv["mod_pr_salary_cfg_fml_ssr"].ToString().StartsWith("ISNULL")))
                    {
                        
                        // Skips rows whose source text is empty or too short to hold a reference
                        // or a query.
                        if (drv["mod_pr_salary_cfg_ssr"].ToString().Length > 2)
                        {
                            // Only rows with sys equal to 0 are filled here. A DBNull in this
                            // field makes Convert.ToInt16 throw, which ends the whole run in the
                            // catch block.
                            if (Convert.ToInt16(drv["mod_pr_salary_cfg_sys"]) == 0)
                            {
                                var sql = drv["mod_pr_salary_cfg_ssr"].ToString().Trim();
                                // Source text starting with [[ is a column reference. Anything
                                // else is treated as SQL.
                                if (sql.StartsWith("[["))
                                {
                                    // Splitting on [, # and ] turns "[[#Basic#]]" into "", "", "",
                                    // "Basic", "", "", "", which is seven parts with the column
                                    // name at index 3. Extra or missing brackets change the count
                                    // and lead to the error branch.
                                    string[] strSTJoin = sql.Split(new char[] { '[', '#', '[', ']', '#', ']' });
                                    if (strSTJoin.Length == 7)
                                    {
                                        // The name is trimmed, so spaces inside the hashes do not
                                        // matter.
                                        if (salaryBusiness.DataTable.Columns.Contains(strSTJoin[3].Trim()))
                                        {
                                            // Unlike the query branch, this copies into every grid
                                            // row, including newly added ones, and does no type
                                            // check.
                                            foreach (DataRow dr in salaryBusiness.DataTable.Rows)
                                                {
                                                    dr[drv["mod_pr_salary_cfg_fml_ssr"].ToString()] = dr[strSTJoin[3].Trim()];
                                                    dr.EndEdit();
                                                }
                                            
                                        }
                                        else
                                        {
                                            // The message joins fml_ssr, a fixed tag and the
                                            // source text so the user can tell which configuration
                                            // row failed. The loop then moves on.
                                            GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(drv["mod_pr_salary_cfg_fml_ssr"].ToString(), "Alert_Tag", sql));
                                        }
                                    }
                                    else
                                    {
                                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(drv["mod_pr_salary_cfg_fml_ssr"].ToString(), "Alert_Tag", sql));
                                    }
                                }
                                else
                                {
                                    // All relative periods are counted back from periodStart,
                                    // while @mod_cfg_sys_year alone takes periodEnd.
                                    var dt_Month = periodStart;
                                    
                                    // Placeholders are replaced as plain text in yyyy-MM-dd form,
                                    // not passed as parameters. Any placeholder not listed here
                                    // stays in the SQL unchanged.
                                    sql = sql.Replace("@mod_cfg_sys_year", periodEnd.ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@mod_pr_salary_month_from", periodStart.ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@mod_pr_salary_month_data", dt_Month.ToString("yyyy-MM-dd"));
                                    // The Nth From value is periodStart moved back 12×N months
                                    // plus one day, and the Nth To value is periodStart moved back
                                    // 12×N months, for N from one to twelve. With periodStart on 1
                                    // March, @datePeriodtwoTo becomes 1 March two years earlier
                                    // and @datePeriodtwoFrom becomes 2 March two years earlier.
                                    sql = sql.Replace("@datePeriodoneFrom", dt_Month.AddMonths(-12).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodtwoFrom", dt_Month.AddMonths(-24).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodoneTo", dt_Month.AddMonths(-12).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodtwoTo", dt_Month.AddMonths(-24).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodThreeFrom", dt_Month.AddMonths(-36).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodThreeTo", dt_Month.AddMonths(-36).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodFourFrom", dt_Month.AddMonths(-48).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodFourTo", dt_Month.AddMonths(-48).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodFiveFrom", dt_Month.AddMonths(-60).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodFiveTo", dt_Month.AddMonths(-60).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodSixFrom", dt_Month.AddMonths(-72).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodSixTo", dt_Month.AddMonths(-72).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodSevenFrom", dt_Month.AddMonths(-84).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodSevenTo", dt_Month.AddMonths(-84).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodEightFrom", dt_Month.AddMonths(-96).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodEightTo", dt_Month.AddMonths(-96).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodNineFrom", dt_Month.AddMonths(-108).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodNineTo", dt_Month.AddMonths(-108).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodTenFrom", dt_Month.AddMonths(-120).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodTenTo", dt_Month.AddMonths(-120).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodElevenFrom", dt_Month.AddMonths(-132).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodElevenTo", dt_Month.AddMonths(-132).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodTwelveFrom", dt_Month.AddMonths(-144).AddDays(1).ToString("yyyy-MM-dd"));
                                    sql = sql.Replace("@datePeriodTwelveTo", dt_Month.AddMonths(-144).ToString("yyyy-MM-dd"));
                                    // Passed by ref so the query call can hand back error text for
                                    // the message below.
                                    string result_Error = string.Empty;
                                    DataTable dtgbItems = Pr_Employee_Salary_Config.Execute_SQl_Column(base.GARRERIAMain, sql, ref result_Error);
                                    // A null table means the query failed. An empty table writes
                                    // nothing, so the grid keeps its previous values in that
                                    // column.
                                    if (dtgbItems == null)
                                    {
                                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(drv["mod_pr_salary_cfg_fml_ssr"].ToString(), "Message_Error_Message", result_Error));
                                    }
                                    else if (dtgbItems.Rows.Count > 0)
                                    {
                                        // Result column index 3 must be compatible with the target
                                        // column. A string target accepts String, DateTime, Int32
                                        // or Decimal results. The target column must exist in the
                                        // grid table and the result must have at least four
                                        // columns. On a mismatch, continue skips the rest of this
                                        // configuration row.
                                        if ((this.salaryBusiness.DataTable.Columns[drv["mod_pr_salary_cfg_fml_ssr"].ToString()].DataType == System.Type.GetType("System.String")) && (!((dtgbItems.Columns[3].DataType == System.Type.GetType("System.String")) || ((dtgbItems.Columns[3].DataType == System.Type.GetType("System.DateTime"))||(dtgbItems.Columns[3].DataType == System.Type.GetType("System.Int32"))) || (dtgbItems.Columns[3].DataType == System.Type.GetType("System.Decimal")))))
                                                {
                                                    result_Error = string.Concat("Message_Error_DataType", sql);
                                                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(drv["mod_pr_salary_cfg_fml_ssr"].ToString(), "Message_Error_Message", result_Error));
                                                continue;
                                                }
                                           
                                        // A Decimal target accepts only a Decimal result.
                                        if((this.salaryBusiness.DataTable.Columns[drv["mod_pr_salary_cfg_fml_ssr"].ToString()].DataType == System.Type.GetType("System.Decimal"))&&(!(dtgbItems.Columns[3].DataType == System.Type.GetType("System.Decimal"))))
                                                {
                                                    result_Error = string.Concat("Message_Error_Integer", sql);
                                                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(drv["mod_pr_salary_cfg_fml_ssr"].ToString(), "Message_Error_Message", result_Error));
                                                continue;
                                                }

                                        // A DateTime target accepts only a DateTime result.
                                        if ((this.salaryBusiness.DataTable.Columns[drv["mod_pr_salary_cfg_fml_ssr"].ToString()].DataType == System.Type.GetType("System.DateTime"))&&(!(dtgbItems.Columns[3].DataType == System.Type.GetType("System.DateTime"))))
                                                {
                                                    result_Error = string.Concat("Message_Error_DateType", sql);
                                                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(drv["mod_pr_salary_cfg_fml_ssr"].ToString(), "Message_Error_Message", result_Error));
                                                continue;
                                                }

                                        // An Int32 target accepts Int32 or Decimal results. Target
                                        // column types not checked above pass through with no
                                        // check.
                                        if ((this.salaryBusiness.DataTable.Columns[drv["mod_pr_salary_cfg_fml_ssr"].ToString()].DataType == System.Type.GetType("System.Int32")) && (!((dtgbItems.Columns[3].DataType == System.Type.GetType("System.Int32")) || (dtgbItems.Columns[3].DataType == System.Type.GetType("System.Decimal")))))
                                                {
                                                    result_Error = string.Concat("Message_Error_Integer", sql);
                                                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(drv["mod_pr_salary_cfg_fml_ssr"].ToString(), "Message_Error_Message", result_Error));
                                                continue;
                                                }
                                    
                                        // Reached only when every type check has passed for this
                                        // configuration row.
                                        foreach (DataRow dr in salaryBusiness.DataTable.Rows)
                                            {
                                                // Rows in the Added state are skipped, so rows added
                                                // since the table was loaded keep their current
                                                // values.
                                                if (dr.RowState != DataRowState.Added )
                                                {
                                                    // Rows.Find needs the result table to have a primary
                                                    // key on the employee id, otherwise it throws. Grid
                                                    // rows with no match get 0, or no value when the
                                                    // target column is a date.
                                                    dr_Find = dtgbItems.Rows.Find(new object[] { dr["_id"] });
                                                    dr[drv["mod_pr_salary_cfg_fml_ssr"].ToString()] = dr_Find != null ? dr_Find[3] : (dr.Table.Columns[drv["mod_pr_salary_cfg_fml_ssr"].ToString()].DataType == typeof(DateTime) ? (object)DBNull.Value : 0);
                                                    dr.EndEdit();
                                                }
                                            }

                                    }
                                }
                            }
                        }
                    }
                }

                // Runs once, after every configuration row has been processed, so it works on the
                // values written above.
                ApplyColumnExpressions();

                
                // The dialog is closed before the result message is shown.
                waitForm.Hide();
                waitForm.Dispose();
                s.Stop();
                // The elapsed time is appended to the localized success text after a fixed tag.
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetString("LabelText_Successfull_Command_Execute"), "Alert_Tag", s.Elapsed.ToString()));
            
            }
            catch (Exception ex)
            {
                // Any exception from any configuration row ends the whole pass. Values already
                // written to the grid stay.
                waitForm.Hide();
                waitForm.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("LabelTitle_Error", "LabelText_Error"));
                // After the generic error message, the exception itself goes to the application's
                // exception manager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
