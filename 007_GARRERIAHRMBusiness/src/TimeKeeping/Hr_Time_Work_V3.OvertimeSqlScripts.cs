/*
 * Loads overtime figures into the per-employee rows of DataTable and checks them, and adds
 * check-in rows and looks up a reason ID using other DataSet tables.
 * Update_OT_From_Plan_OverTime_V3 copies summed plan hours for one month into matching rows.
 * Run_SQL_Scripts runs each configured script for the date range, writes its third result column
 * into a configured column, and calls Check_StatusApproved on rows the script returned a value
 * for. Check_StatusApproved keeps each configured column's paired values in step and stores any
 * message in Error_Code. Apart from Hr_DM_Time_CheckInOut, which is loaded on demand, the DataSet
 * tables read here must already be loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : GARRERIA.Base.Classes.ObjectBase
    {
        #region Plan Over Time

        public void Update_OT_From_Plan_OverTime_V3()
        {
            // Clears rows left from an earlier call, so LoadDataSet below fills the table with
            // this month's totals only and does not add them to stale rows.
            if (this.DataSet.Tables["Hr_Plan_OverTime"] != null) { this.DataSet.Tables["Hr_Plan_OverTime"].Clear(); }

            // Sums both hour columns per employee and date, so several plan entries for one person
            // on one day become a single row, e.g. 2 and 1.5 Realistic_OT_Hours give
            // Total_Hour_Realistic 3.5.
            string sql = "select employee_id,date_apply,sum(Man_Hours) as Total_Hour,sum(Realistic_OT_Hours) as Total_Hour_Realistic from Hr_Plan_OverTime where month_apply="
                + GARRERIAMain.BuildParameterName("month_apply")
                + " and status="
                + GARRERIAMain.BuildParameterName("Status")
                + " group by employee_id,date_apply";

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "month_apply", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
            // Only plan rows whose status equals Hr_Employee_Leave_Status.OK are summed.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Status", DbType.String, Hr_Employee_Leave_Status.OK);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Plan_OverTime");

            DataRow row = null;
            string col_name = string.Empty;
            foreach (DataRow dr in this.DataSet.Tables["Hr_Plan_OverTime"].Rows)
            {
                // Rows.Find needs DataTable to have a two-column primary key; the first key value
                // is cb8d368a79b7aad7e47559a9683fcd4d0, the same value passed as month_apply.
                row = this.DataTable.Rows.Find(
                    new object[] { this.cb8d368a79b7aad7e47559a9683fcd4d0, dr["employee_id"] }
                );

                if (row != null)
                {
                    col_name = dr["Hide_Column"].ToString().Replace("Realistic_OT_Hours", "/1/1/1900");
                    // If the column is not in DataTable, the total is skipped without any error.
                    if (this.DataTable.Columns.Contains(col_name))
                    {
                        row[col_name] = dr["Total_Hour_Realistic"];
                        row.EndEdit();
                    }
                }
            }
        }

        #endregion

        #region Chạy Total_Script OT - Date - Org - Job - Add_Reason - Status

        /// <summary>
        /// Returns false and fills error on the first failing script, so earlier config rows stay
        /// applied to DataTable and later ones are not run. An empty or whitespace list_employee_id
        /// updates every row that is not deleted.
        /// </summary>
        public bool Run_SQL_Scripts(String list_employee_id, ref String error)
        { 
            var isOk = true;
            try
            {
                foreach (DataRow dr in this.DataSet.Tables["Hr_OverTime_Config"].Rows)
                {
                    // Config rows with a blank script are skipped and leave their column
                    // unchanged.
                    String sql = dr["Sql_Script"].ToString().Trim();
                    if (sql.Length > 0)
                    {
                        // The target column is Hide_Column with the text "Realistic_OT_Hours"
                        // removed, e.g. "ABCRealistic_OT_Hours" becomes "ABC".
                        String col = dr["Hide_Column"].ToString().Replace("Realistic_OT_Hours", "");
                        // The date placeholders are replaced as plain text, not bound as
                        // parameters, so the script has to hold them where a yyyy-MM-dd literal
                        // fits.
                        sql = sql.Replace("@From_Date", c8243badc6a5905726e2f04ab7b07a33a.ToString("yyyy-MM-dd"));
                        sql = sql.Replace("@To_Date", cb8d368a79b7aad7e47559a9683fcd4d0.ToString("yyyy-MM-dd"));
                    
                        error = String.Empty;
                        var dtTemp = Hr_Over_Time_Config.Execute_SQl_Column(this.GARRERIAMain, sql, ref error);
                        // A null result means the script failed; the ConfigId prefix shows which
                        // config row caused it.
                        if (dtTemp == null) {
                            error = dr["ConfigId"].ToString() + "@Lỗi: " + error;
                            return false;
                        }
                        try
                        {
                            if (list_employee_id.Trim().Length > 0)
                            {
                                // Splits on commas only, so "E1, E2," gives "E1", " E2" and "".
                                // Each part is trimmed before it is compared, and the empty one is
                                // skipped.
                                string[] arr = list_employee_id.Trim().Split(new char[] { ',' });

                                for (int i = 0; i < arr.Length; i++)
                                {
                                    string strPeople = arr[i];

                                    if (strPeople.Trim().Length > 0)
                                    {
                                        // Scans all of DataTable once for each listed ID, so an ID
                                        // given twice is written twice.
                                        foreach (DataRow dr1 in this.DataTable.Rows)
                                        {
                                            if (dr1.RowState != DataRowState.Deleted)
                                            {
                                                if (strPeople.Trim() == dr1["employee_id"].ToString())
                                                {
                                                    // dtTemp.Rows.Find needs the returned table to have
                                                    // a primary key of employee_id and date_apply, in
                                                    // that order.
                                                    var drFind = dtTemp.Rows.Find(
                                                            new object[] { dr1["employee_id"], dr1["date_apply"] }
                                                        );

                                                    if (drFind != null)
                                                    {
                                                        // Reads the script's third result column by
                                                        // position, so the script's column order matters.
                                                        dr1[col] = drFind[2];
                                                        Check_StatusApproved(dr1, String.Empty);
                                                    }
                                                    else
                                                    {
                                                        // Rows the script returned nothing for are set to 0,
                                                        // so an earlier value in that column is overwritten,
                                                        // and Check_StatusApproved is not called.
                                                        dr1[col] = 0;
                                                    }
                                                    dr1.EndEdit();
                                                }
                                            }

                                        }
                                    }
                                }

                            }
                            else
                            {
                                foreach (DataRow dr1 in this.DataTable.Rows)
                                {
                                    if (dr1.RowState != DataRowState.Deleted)
                                    {
                                        var drFind = dtTemp.Rows.Find(
                                            new object[] { dr1["employee_id"], dr1["date_apply"] }
                                        );

                                        if (drFind != null)
                                        {
                                            dr1[col] = drFind[2];
                                            Check_StatusApproved(dr1, String.Empty);
                                        }
                                        else
                                        {
                                            dr1[col] = 0;
                                        }
                                        dr1.EndEdit();
                                    }

                                }
                            }

                            isOk = true;
                        }
                        catch (Exception ex)
                        {
                            error = ex.Message;
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
            return isOk;
        }

        /// <summary>
        /// For each configured column name, the first field of Hr_OverTime_Config_Name with
        /// "/1/1/1900" removed gives a base column col. The method works on col, col +
        /// "Realistic_OT_Hours" and col + "/1/1/1900". It returns the combined messages and also
        /// stores them in Error_Code.
        /// </summary>
        public String Check_StatusApproved(DataRow row, String col_edit)
        {
            String _Error_Code = String.Empty;
            if (row.RowState != DataRowState.Deleted)
            {
                String col = String.Empty;
                foreach (DataRow dr in this.DataSet.Tables["Hr_OverTime_Config_Name"].Rows)
                {
                    // When the edited column name ends in Realistic_OT_Hours (case ignored), the
                    // "/1/1/1900" column is derived from it. Otherwise the Realistic_OT_Hours
                    // column is derived from the other two. An empty col_edit, as Run_SQL_Scripts
                    // passes, takes the second branch.
                    if (col_edit.ToUpper().EndsWith("Realistic_OT_Hours".ToUpper()))
                    {
                        col = dr[0].ToString().Replace("/1/1/1900", "");
                        if (
                            this.cb8d368a79b7aad7e47559a9683fcd4d0.CompareTo(this.date_apply_ot_add_to_reg) < 0
                        )
                        {
                            // Example: Realistic_OT_Hours 3.5 and col 2 give 1.5 in the
                            // "/1/1/1900" column.
                            row[col + "/1/1/1900"] = Convert.ToDecimal(row[col + "Realistic_OT_Hours"]) - Convert.ToDecimal(row[col]);
                        }

                        // A message is added for each base column whose value exceeds its
                        // Realistic_OT_Hours value.
                        if (Convert.ToDecimal(row[col]) > Convert.ToDecimal(row[col + "Realistic_OT_Hours"]))
                        {
                            _Error_Code = _Error_Code + col + "Vui lòng kiểm tra thời gian Thực Tế > Thời Gian xử lý";
                        }
                    }
                    else
                    {
                        col = dr[0].ToString().Replace("/1/1/1900", "");
                        if (
                            this.cb8d368a79b7aad7e47559a9683fcd4d0.CompareTo(this.date_apply_ot_add_to_reg) < 0
                        )
                        {
                            // Example: col 2 and "/1/1/1900" column 1.5 give Realistic_OT_Hours
                            // 3.5. The derived value is only recomputed while
                            // cb8d368a79b7aad7e47559a9683fcd4d0 is earlier than
                            // date_apply_ot_add_to_reg.
                            row[col + "Realistic_OT_Hours"] = Convert.ToDecimal(row[col]) + Convert.ToDecimal(row[col + "/1/1/1900"]);
                        }

                        if (Convert.ToDecimal(row[col]) > Convert.ToDecimal(row[col + "Realistic_OT_Hours"]))
                        {
                            _Error_Code = _Error_Code + col + "Vui lòng kiểm tra thời gian Thực Tế > Thời Gian xử lý";
                        }
                    }
                }

                if (_Error_Code.Length > 0)
                {
                    // Drops the last character of the collected text before it is stored.
                    _Error_Code = _Error_Code.Remove(_Error_Code.Length - 1);
                }

                row["Error_Code"] = _Error_Code;
                row.EndEdit();
            }
            return _Error_Code;
        }

        #endregion
        
        #region Thêm Mới Record Du Lieu Time Keeping

        /// <summary>
        /// Adds the row to the in-memory table only; nothing is written to the database here. On
        /// any exception the message is shown in a message box and false is returned.
        /// </summary>
        public bool AddNewRow_Dm_Time_CheckInOut(int user_enroll_number, String employee_id, DateTime time_check)
        {
            try
            {
                // Loads the table the first time it is needed, so later calls add their rows to
                // the same table.
                if (this.DataSet.Tables.IndexOf("Hr_DM_Time_CheckInOut") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_DM_Time_CheckInOut", "id", "null");
                }

                DataRow row1 = this.DataSet.Tables["Hr_DM_Time_CheckInOut"].NewRow();
                row1["ID"] = 0;
                row1["Company_ID"] = 0;
                row1["Time_Check"] = time_check;
                // Keeps the date part of time_check with the time set to midnight, e.g. 14:35 on a
                // day gives 00:00 on that same day.
                row1["Date_Check"] = new DateTime(time_check.Year, time_check.Month, time_check.Day);
                row1["Card_No"] = "";
                row1["Device_Type"] = 1;
                row1["Serial_Number"] = user_enroll_number;
                row1["employee_id"] = employee_id;
                row1["Reson_ID"] = ("000");
                row1["Date_Update"] = DateTime.Now;
                row1["User_ID"] = GARRERIAMain.UserInfo.UserID;
                row1["Active"] = 0;
                row1["Notes"] = "";
                // Each row gets a new GUID, even when the same employee and time are added more
                // than once.
                row1["GUID"] = System.Guid.NewGuid();


                this.DataSet.Tables["Hr_DM_Time_CheckInOut"].Rows.Add(row1);
                return true;
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        #endregion

        #region Xác Ðịnh Mã đi Làm

        /// <summary>
        /// Returns the Reason_Busineess_ID of the first row that is not deleted and whose type
        /// equals Hr_Reason_Type.Is_Work. If several rows match, table order decides which one is
        /// used.
        /// </summary>
        public string GETID_ISWORKING()
        {
            foreach (DataRow row in this.DataSet.Tables["Hr_Reason_busineess_Type"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (
                        row["Reason_busineess_Type_ID"].ToString() == GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Work
                       )
                    {
                        return row["Reason_Busineess_ID"].ToString();
                    }
                }
            }

            // No matching row gives an empty string rather than null.
            return string.Empty;
        }

        #endregion

    }
}
