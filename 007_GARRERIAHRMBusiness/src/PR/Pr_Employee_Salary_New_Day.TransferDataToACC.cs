/*
 * Reads and writes daily employee salary rows and moves them between the database and an external
 * accounting web API. A static helper runs a stored procedure for one work day and hands back its
 * table, or null with a message. SetPIT copies PIT amounts from a caller's table into this
 * object's rows, matched by employee code. TransferDataToACC asks the API which employee/day pairs
 * it wants, loads the matching salary rows for the object's Day_Start to Day_End period and
 * payroll type, and posts them back as JSON. UpdateData saves pending edits only after the lock
 * and business-rule checks pass.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using System.Text;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Net.Http;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Daily employee salary business object.
    /// </summary>
    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {

        /// <summary>
        /// Gets the use wewaygetdatasendsalary.
        /// </summary>
        /// <param name="garreriaMain">The GARRERIA main.</param>
        /// <param name="dayWork">The day work.</param>
        /// <param name="timeKeepingType">Type of the time keeping.</param>
        /// <param name="msg">The MSG.</param>
        /// <param name="listEmployee">The list employee.</param>
        /// <returns></returns>
        public static DataTable GetUsp_WewayGetTableSendSalaryDay(GARRERIAMain garreriaMain, DateTime dayWork, string timeKeepingType, ref string msg, string listEmployee = "")
        {
            // Every failure, including a bad connection, ends with a null table and text in msg,
            // so callers need to check both.
            try
            {
                using (SqlConnection sqlCn = new SqlConnection(garreriaMain.DbMain.GetConnectionString()))
                {
                    sqlCn.Open();
                    var tbl = new DataTable("Pr_Timekeeping_Check");
                    using (SqlCommand sqlCmd = new SqlCommand("Usp_WewayGetTableSendSalaryDay", sqlCn))
                    {
                        sqlCmd.CommandTimeout = garreriaMain.SQLCommandTimeout;
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        // A null organization list in the user info is sent as an empty string
                        // rather than as DBNull.
                        sqlCmd.Parameters.Add(new SqlParameter("@ListPrOrganizationID", garreriaMain.UserInfo.ListPrOrganizationID == null ? string.Empty : garreriaMain.UserInfo.ListPrOrganizationID) { SqlDbType = SqlDbType.NVarChar });
                        sqlCmd.Parameters.Add(new SqlParameter("@List_EmployeeID", listEmployee) { SqlDbType = SqlDbType.NVarChar });
                        sqlCmd.Parameters.Add(new SqlParameter("@DayWork", dayWork) { SqlDbType = SqlDbType.DateTime });
                        sqlCmd.Parameters.Add(new SqlParameter("@TimeKeepingType", timeKeepingType) { SqlDbType = SqlDbType.NVarChar });
                        // @MSG is an InputOutput parameter of unlimited size (Size -1) that the
                        // procedure uses to report errors.
                        sqlCmd.Parameters.Add(new SqlParameter("@MSG", "") { SqlDbType = SqlDbType.NVarChar, Size = -1, Direction = ParameterDirection.InputOutput });

                        var ad = new SqlDataAdapter(sqlCmd);
                        int countRow = ad.Fill(tbl);
                        // The output value can only be read after Fill has consumed the
                        // procedure's result sets.
                        msg = sqlCmd.Parameters["@MSG"].Value.ToString();
                    }

                    // Any non-empty message counts as failure: the filled rows are discarded, and
                    // the prefix shows which call produced the message.
                    if (msg != string.Empty)
                    {
                        msg = "GetUspWewayGetTableSendSalary " + msg;
                        return null;
                    }

                    return tbl;
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to whatever msg already held, including the
                // caller's value on entry.
                msg = msg + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Does nothing for a null or empty table; otherwise each matched row gets the source PIT
        /// value in column_name and IS_UPDATE_PIT set to 1.
        /// </summary>
        public void SetPIT(string column_name, DataTable tbl)
        {
            try
            {
                if (tbl == null)
                    return;
                if (tbl.Rows.Count <= 0)
                    return;
                int index = 0;
                string EmpCode = string.Empty;
                DataView tableView = tbl.DefaultView;
                // Only source rows for Day_Start are used, and the match compares against
                // Day_Start.ToString(), which depends on the current culture's date format.
                tableView.RowFilter = "" + C_PR_EMPLOYEE_SALARY_NEW.DAY_WORK + "='" + Day_Start.ToString() + "'";
                // Sorting by employee code lets the inner scan resume at index instead of starting
                // again at row 0, so this.DataTable is expected to list codes in the same order.
                tableView.Sort = C_PR_EMPLOYEE_SALARY_NEW.EMPLOYEE_CODE;
                for (int iEmp = 0; iEmp < tableView.Count; iEmp++)
                {
                    EmpCode = tableView[iEmp][C_PR_EMPLOYEE_SALARY_NEW.EMPLOYEE_CODE].ToString();
                    bool iscontinue = true;
                    // Trace: the view holds codes A,B and the rows are A,A,B,C. A matches rows 0
                    // and 1, then B at row 2 ends that scan with index=2. B matches row 2, then C
                    // ends the scan with index=3.
                    for (int i = index; i < this.DataTable.Rows.Count; i++)
                    {
                        if (this.DataTable.Rows[i].RowState != DataRowState.Deleted)
                        {
                            if (this.DataTable.Rows[i][C_PR_EMPLOYEE_SALARY_NEW.EMPLOYEE_CODE].ToString() == EmpCode)
                            {
                                this.DataTable.Rows[i][column_name] = tableView[iEmp]["PIT"];
                                this.DataTable.Rows[i][C_PR_EMPLOYEE_SALARY_NEW.IS_UPDATE_PIT] = 1;
                                // Commits the edit on the row so its changed state is visible to
                                // the later save.
                                this.DataTable.Rows[i].EndEdit();
                                iscontinue = false;
                                index = i + 1;
                                continue;
                            }
                        }
                        // Rows before this code's first match are skipped; the first live
                        // non-matching row after the matches ends the scan and becomes the next
                        // start point.
                        if (!iscontinue && this.DataTable.Rows[i].RowState != DataRowState.Deleted)
                        {
                            index = i;
                            break;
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
        /// With the newer security check enabled, rights come from the salary-new CRUD function;
        /// otherwise the existing function setting is left as it is.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_NEW;
            }
        }

        /// <summary>
        /// Returns 0 when no API URL is configured or the first request fails, and 1 after the
        /// upload is posted; Payroll_Type limits which salary rows are sent.
        /// </summary>
        public int TransferDataToACC(bool is_transfer, string Payroll_Type)
        {
            try
            {
                string apiUrl = GARRERIAMain.SystemVars[PRAppKeys.SYS_WEBSERVICE_API_ACCESURL].ToString();
                // An empty URL means no accounting endpoint is configured, so nothing is requested
                // or sent.
                if (apiUrl.Length == 0) return 0;

                string loginId = GARRERIAMain.SystemVars["SYS_WEBSERVICE_API_USER"].ToString();
                string loginPassword = GARRERIAMain.SystemVars["SYS_WEBSERVICE_API_PASSWORD"].ToString();
                string loaiTra =  "TH";
                string Sot = "true";
                string ManhinhINPhieu = "0";


                string url = apiUrl + "/api/HRM/Import_HRM_Update?SOT=" + Sot + "&MANHINH_IN_PHIEU=" + ManhinhINPhieu + "&LOAI_TRA=" + loaiTra;

                HttpClient client = new HttpClient();
                DataTable tbl = null;
                try
                {
                    // The call blocks on .Result; a network error or a reply that is not a JSON
                    // table returns 0.
                    tbl = JsonConvert.DeserializeObject<DataTable>(client.GetAsync(url).Result.Content.ReadAsStringAsync().Result);
                }
                catch
                {
                    return 0;
                }

                string employeeID = string.Empty;
                string employeeCode = string.Empty;
                string dayWork = string.Empty;
                DataSet _ds_rs = new DataSet("Timekeeping");
                // "1 = 2" matches no rows, so this load only creates the table with its columns,
                // ready for the key and the per-row loads.
                var _cmd2 = "Select * From " + C_PR_EMPLOYEE_SALARY_NEW.TABLE_NAME + " where 1 = 2";
                DbCommand _dbcmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(_cmd2);
                GARRERIAMain.DbMain.LoadDataSet(_dbcmd2, _ds_rs, C_PR_EMPLOYEE_SALARY_NEW.TABLE_NAME);
                // The key is salary ID plus DAY_WORK, the pair that identifies one daily salary
                // row in the accumulated table.
                _ds_rs.Tables[C_PR_EMPLOYEE_SALARY_NEW.TABLE_NAME].PrimaryKey = new DataColumn[] { _ds_rs.Tables[C_PR_EMPLOYEE_SALARY_NEW.TABLE_NAME].Columns[C_PR_EMPLOYEE_SALARY_NEW.PR_EMPLOYEE_SALARY_NEW_ID], _ds_rs.Tables[C_PR_EMPLOYEE_SALARY_NEW.TABLE_NAME].Columns[C_PR_EMPLOYEE_SALARY_NEW.DAY_WORK] };


                // A reply of JSON null leaves tbl null, and this loop then throws, which the outer
                // catch turns into result 4.
                foreach (DataRow row in tbl.Rows)
                {
                    employeeCode = row[C_PR_EMPLOYEE.EMPLOYEE_CODE].ToString();
                    dayWork = row[C_PR_EMPLOYEE_SALARY_NEW.DAY_WORK].ToString();
                    // Besides the API's employee and day, the row must fall inside
                    // Day_Start..Day_End and have the given payroll type, so pairs outside the
                    // current period load nothing.
                    String sqlCommand = "" +
                    "Select * From " +
                     C_PR_EMPLOYEE_SALARY_NEW.TABLE_NAME +
                    " where " +
                    C_PR_EMPLOYEE_SALARY_NEW.DAY_WORK + " = " + GARRERIAMain.BuildParameterName(C_PR_EMPLOYEE_SALARY_NEW.DAY_WORK) + " and "
                    + C_PR_EMPLOYEE_SALARY_NEW.EMPLOYEE_CODE + " = " + GARRERIAMain.BuildParameterName(C_PR_EMPLOYEE_SALARY_NEW.EMPLOYEE_CODE) + " and "
                    + C_PR_EMPLOYEE_SALARY_NEW.DAY_WORK + " >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and "
                    + C_PR_EMPLOYEE_SALARY_NEW.DAY_WORK + " <= " + GARRERIAMain.BuildParameterName("DAY_END") + " and "
                    + C_PR_EMPLOYEE_SALARY_NEW.PAYROLL_TYPE + " = " + GARRERIAMain.BuildParameterName(C_PR_EMPLOYEE_SALARY_NEW.PAYROLL_TYPE);
                    _dbcmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    // The day is passed as the string taken from the API row, so the database
                    // converts it to a date.
                    GARRERIAMain.DbMain.AddInParameter(_dbcmd2, C_PR_EMPLOYEE_SALARY_NEW.DAY_WORK, DbType.String, dayWork);
                    GARRERIAMain.DbMain.AddInParameter(_dbcmd2, C_PR_EMPLOYEE_SALARY_NEW.EMPLOYEE_CODE, DbType.String, employeeCode);
                    GARRERIAMain.DbMain.AddInParameter(_dbcmd2, "DAY_START", DbType.DateTime, Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(_dbcmd2, "DAY_END", DbType.DateTime, Day_End);
                    GARRERIAMain.DbMain.AddInParameter(_dbcmd2, C_PR_EMPLOYEE_SALARY_NEW.PAYROLL_TYPE, DbType.String, Payroll_Type);
                    try
                    {
                        // A failed load for one pair is ignored so the remaining pairs are still
                        // collected.
                        GARRERIAMain.DbMain.LoadDataSet(_dbcmd2, _ds_rs, C_PR_EMPLOYEE_SALARY_NEW.TABLE_NAME);
                    }
                    catch
                    {
                    }
                }

                var httpClient2 = new HttpClient();
                var dictionary = new Dictionary<string, string>();
                dictionary.Add("login_id", loginId);
                dictionary.Add("login_password", loginPassword);
                dictionary.Add("Day_Start", Day_Start.ToShortDateString());
                dictionary.Add("Day_End", Day_End.ToShortDateString());
                // The collected table becomes an indented JSON string nested as the "data" value,
                // beside the credentials and the period as culture-dependent short dates.
                dictionary.Add("data", JsonConvert.SerializeObject(_ds_rs.Tables[C_PR_EMPLOYEE_SALARY_NEW.TABLE_NAME], Formatting.Indented));
                var content = new StringContent(JsonConvert.SerializeObject(dictionary), System.Text.Encoding.UTF8, "application/json");

                var response = httpClient2.PostAsync(apiUrl + "/api/upload_tc_phepnamhientai", content);
                // Waits for the reply; a body that is not a JSON object throws and gives result 4.
                var dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(response.Result.Content.ReadAsStringAsync().Result.ToString());

                // Result codes: 0 nothing sent, 1 posted, 3 GARRERIAException, 4 any other error;
                // the reply body is parsed but its content does not change the result.
                return 1;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return 3;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return 4;
            }
        }


        /// <summary>
        /// update
        /// </summary>
        public override void UpdateData()
        {
            // A locked salary period is left untouched and no error is raised.
            if (CheckLockSalaly()) return;
            // Pending edits are committed first so the rule check and the save see them.
            this.EndEdit();
            CheckBusinessRules();
            try
            {
                string _msg = string.Empty;
                // A false result with an empty message is not treated as an error, and changes are
                // still accepted.
                if (!UpdateData(this.GARRERIAMain, this.DataTable, ref _msg))
                {
                    if (_msg != string.Empty)
                    {
                        throw new Exception(_msg);
                    }
                }
                // Reached only when nothing was thrown; on an exception the rows keep their
                // pending state so the save can be retried.
                this.DataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
