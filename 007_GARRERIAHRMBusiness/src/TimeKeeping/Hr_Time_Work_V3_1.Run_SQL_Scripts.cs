/*
 * Runs each configured SQL command for a timekeeping period and copies its per-employee, per-day
 * results into columns of the work table. For every configuration row, the period dates are put
 * into the command text and the command is run. Each live work row is then matched to a result row
 * by employee id and timekeeping date, and the result's third column is written into the work
 * column named by the configuration code. When an employee list is given, only the rows for those
 * ids are touched. The first failure stops processing and returns false, with the message in
 * error.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1 : ObjectBase
    {
        public static bool Run_SQL_Scripts(GARRERIAMain garreriaMain, DataTable tblUpdate, DataTable tblConfig, DateTime day_start, DateTime day_end, string list_employee_id, ref string error)
        {
            DataRow drMatch;
            bool r = true;
            try
            {
                foreach (DataRow drSql in tblConfig.Rows)
                {
                    string sql = drSql["execute_command"].ToString().Trim();
                    // Commands of ten characters or fewer are treated as empty and skipped.
                    if (sql.Length <= 10) continue;

                    // Strips the marker so the code names a column of tblUpdate; for example
                    // "OT1$IS_EXCEPTION" becomes "OT1".
                    string columnName = drSql["configuration_code"].ToString().Replace("$IS_EXCEPTION", "");
                    // Dates are put in as dd/MM/yyyy text, and @cur_day receives the end of the
                    // period.
                    sql = sql.Replace("@cur_day", day_end.ToString("dd/MM/yyyy"));
                    sql = sql.Replace("@start_day", day_start.ToString("dd/MM/yyyy"));
                    // Cleared so that a message from an earlier configuration row is not carried
                    // into this call.
                    error = string.Empty;

                    DataTable tblResult = Hr_Over_Time_Config.Execute_SQl_Column(garreriaMain, sql, ref error);
                    if (tblResult == null)
                    {
                        // The ot_name prefix shows which configuration failed; values already
                        // written by earlier configuration rows stay in tblUpdate.
                        error = drSql["ot_name"].ToString() + "\r\n" + error;
                        r = false;
                        return r;
                    }

                    try
                    {
                        // A list of five characters or fewer counts as no filter, so every live
                        // row is updated instead.
                        if (list_employee_id.Trim().Length > 5)
                        {
                            foreach (string s in list_employee_id.Trim().Split(','))
                            {
                                // Ids of five characters or fewer are skipped, and each id rescans
                                // all of tblUpdate.
                                if (s.Trim().Length > 5)
                                {
                                    foreach (DataRow drWork in tblUpdate.Rows)
                                    {
                                        if (drWork.RowState != DataRowState.Deleted)
                                        {
                                            if (s.Trim() == drWork["employee_id"].ToString())
                                            {
                                                // Rows.Find needs the result table to have a primary
                                                // key of employee id then date, in that order.
                                                drMatch = tblResult.Rows.Find(new object[] {
                                                                drWork["employee_id"],
                                                                drWork["time_keeping_date"]}
                                                );
                                                if (drMatch != null)
                                                {
                                                    // The value is read by position, so the command must
                                                    // return it as the third column; the result of
                                                    // Check_StatusApproved is not used.
                                                    drWork[columnName] = drMatch[2];
                                                    var ok = Check_StatusApproved(drWork, "", Approved.APPROVED);
                                                }
                                                else
                                                {
                                                    // A row with no match is set to zero, which
                                                    // overwrites any value it already held.
                                                    drWork[columnName] = 0;
                                                }
                                                drWork.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (DataRow drWork in tblUpdate.Rows)
                            {
                                if (drWork.RowState != DataRowState.Deleted)
                                {
                                    drMatch = tblResult.Rows.Find(new object[] {
                                                                drWork["employee_id"],
                                                                drWork["time_keeping_date"]}
                                    );
                                    if (drMatch != null)
                                    {
                                        drWork[columnName] = drMatch[2];
                                        var ok = Check_StatusApproved(drWork, "", Approved.APPROVED);
                                    }
                                    else
                                    {
                                        drWork[columnName] = 0;
                                    }
                                    drWork.EndEdit();
                                }
                            }
                        }
                        r = true;
                    }
                    catch (Exception ex)
                    {
                        // A failure while updating rows is returned without the ot_name prefix.
                        error = ex.Message;
                        r = false;
                        return r;
                    }
                }// end Sql

            }
            catch (Exception ex)
            {
                // Catches failures outside the row loop, such as a configuration row that lacks
                // one of the expected columns.
                error = ex.Message;
                r = false;
            }
            return r;
        }
    }
}
