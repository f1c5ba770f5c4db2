/*
 * Static helpers on the employee view class read and update employee data through the GARRERIAMain
 * database wrapper. Each query puts placeholders from BuildParameterName into SQL text and binds
 * values under the same names with AddInParameter, then loads a DataTable or DataSet or runs a
 * reader or scalar. Update_SI_Book_No edits the social insurance book columns of one loaded
 * employee row and saves them with UpdateData. GetList_Employee lists approved employee records
 * valid on a reference date, can replace lookup ids with names for a single employee, and can fill
 * thirteenth-month salary columns. The two manager lookups query HR_Manager joined to
 * HR_Employee_Info.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View : ObjectBase
    {
        /// <summary>
        /// Hàm cập nhật Thông tin sổ bảo hiểm xã hội
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="employee_id"></param>
        /// <param name="social_book_no"></param>
        /// <param name="social_book_issue_place"></param>
        /// <param name="social_book_issue_date"></param>
        public static void Update_SI_Book_No(GARRERIAMain garreriaMain, string employee_id, string social_book_no, string social_book_issue_place, DateTime social_book_issue_date)
        {
            // Nothing happens when employee_id or social_book_no is empty, or when social_book_no
            // is null; a null employee_id still passes this check and reaches the constructor.
            if (employee_id != string.Empty)
            {
                if (social_book_no != string.Empty && social_book_no != null)
                {
                    try
                    {
                        // Only the first row of the object's DataTable is edited; if that table
                        // has no rows, nothing is written and no error is raised.
                        Hr_Employee_Info_View employeeInfo = new Hr_Employee_Info_View(garreriaMain, employee_id);
                        //--Cập nhật lại thông tin		
                        if (employeeInfo.DataTable.Rows.Count > 0)
                        {
                            employeeInfo.DataTable.Rows[0]["SI_BOOK_NO"] = social_book_no;
                            // An empty or null issue place keeps the stored value, while the issue
                            // date is always written, including default(DateTime) if the caller
                            // passes it.
                            if (social_book_issue_place != null && social_book_issue_place != string.Empty)
                            {
                                employeeInfo.DataTable.Rows[0]["SI_BOOK_ISSUE_PLACE"] = social_book_issue_place;
                            }
                            employeeInfo.DataTable.Rows[0]["SI_BOOK_ISSUE_DATE"] = social_book_issue_date;
                            // Changes are saved only here, after all book columns have been set.
                            employeeInfo.UpdateData();
                        }
                    }
                    catch (Exception error)
                    {
                        throw error;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the query held in ResourceBusiness.HRM00024 with the employee_id placeholder filled
        /// in, and returns EMPLOYEE_NAME from the first row, or an empty string when no row
        /// matches.
        /// </summary>
        public static string GetEmployee_Name(GARRERIAMain ftsmain, string employee_id)
        {
            string sql = string.Format(ResourceBusiness.HRM00024, ftsmain.BuildParameterName("employee_id"));

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.AnsiString, employee_id);

            DataTable tbl = ftsmain.DbMain.LoadDataTable(dbCommand, "tbl");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0]["EMPLOYEE_NAME"].ToString();
            }
            return string.Empty;
        }

        
        /// <summary>
        /// Hàm lấy ra danh cán bộ / công nhân viên theo điều kiện tương ứng
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tblemployee"></param>
        /// <param name="table_name"></param>
        /// <param name="datetime_current"></param>
        /// <param name="employee_id"></param>
        /// <param name="employee_status"></param>
        /// <param name="list_field_name">Tên các trường cần lấy</param>
        /// <param name="is_salary">Là lấy lương trả 13</param>
        /// <param name="condition">Điều kiện lọc nếu có</param>
        public static void GetList_Employee(GARRERIAMain ftsmain, ref DataSet ds, ref DataTable tblemployee, string table_name, DateTime datetime_current, string employee_id, string employee_status, string list_field_name, bool is_salary, string condition)
        {
            // An empty list_field_name selects every column; otherwise hret.EMPLOYEE_ID is put
            // first, so "EMPLOYEE_NAME, JOB_TITLE_ID" gives "select hret.EMPLOYEE_ID,
            // EMPLOYEE_NAME, JOB_TITLE_ID". A null list_field_name, employee_status, employee_id
            // or condition throws at its Length check.
            string sql = string.Empty;
            if (list_field_name.Length == 0)
            {
                sql = "select *";
            }
            else
            {
                sql = string.Format("select hret.EMPLOYEE_ID, {0}", list_field_name);
            }

            // Keeps records whose FROM_DATE and ACCEPT_DATE are on or before the reference date,
            // whose TO_DATE is open or on or after it, and whose accept status matches the bound
            // value.
            string[] strArrays = { sql,
                                    " from V_HR_Employee_List_Encrypt hret where hret.FROM_DATE <= ",
                                    ftsmain.BuildParameterName("datetime_current"),
                                    " and (hret.TO_DATE is null or hret.TO_DATE >= ",
                                    ftsmain.BuildParameterName("to_date"),
                                    ") and hret.ACCEPT_DATE <= ",
                                    ftsmain.BuildParameterName("accept_date"),
                                    " and hret.ACCEPT_STATUS = ",
                                    ftsmain.BuildParameterName("accept_status")};


            sql = string.Concat(strArrays);
            // Optional filters are added only for non-empty values, and the same Length checks
            // later decide whether their parameters are bound, so both places must change
            // together.
            if (employee_status.Length > 0)
            {
                sql = sql + " and hret.employee_status = " + ftsmain.BuildParameterName("employee_status");
            }

            if (employee_id.Length > 0)
            {
                sql = sql + " and hret.EMPLOYEE_ID = " + ftsmain.BuildParameterName("employee_id");
            }

            if (condition.Length > 0)
            {
                // condition is appended as raw SQL after one space, so it must begin with its own
                // connector, such as "and ...".
                sql = sql + string.Concat(" ", condition);
            }
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            // Three separate placeholders all receive datetime_current, so every date test uses
            // one reference date.
            ftsmain.DbMain.AddInParameter(dbCommand, "datetime_current", DbType.DateTime, datetime_current);
            ftsmain.DbMain.AddInParameter(dbCommand, "to_date", DbType.DateTime, datetime_current);
            ftsmain.DbMain.AddInParameter(dbCommand, "accept_date", DbType.DateTime, datetime_current);
            ftsmain.DbMain.AddInParameter(dbCommand, "accept_status", DbType.Int32, Hr_Employee_Accept_Status.Approved);
            if (employee_id.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.AnsiString, employee_id);
            }
            if (employee_status.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(dbCommand, "employee_status", DbType.AnsiString, employee_status);
            }
         
            // Clearing the caller's table first means a reused table, including one that is also
            // ds.Tables[table_name], has no old rows when the load runs.
            if (tblemployee != null)
            {
                tblemployee.Clear();
            }
            

            // With a DataSet, rows go into its table_name table and tblemployee is pointed at that
            // table; otherwise a new table is handed back through the ref parameter.
            if (ds != null)
            {
                ftsmain.DbMain.LoadDataSet(dbCommand, ds, table_name);
                tblemployee = ds.Tables[table_name];
            }
            else
            {
                tblemployee = ftsmain.DbMain.LoadDataTable(dbCommand, table_name);
            }

            // Name lookups run only for a single-employee request and need JOB_TITLE_ID, ETHNIC_ID
            // and NATIONALITY_ID in the result; a missing column throws ArgumentException.
            if (employee_id.Length > 0)
            {
                foreach (DataRow dr in tblemployee.Rows)
                {
                    if (dr["JOB_TITLE_ID"].ToString() != string.Empty)
                    {
                        // Only JOB_TITLE_ID values exactly 32 characters long are translated; any
                        // other row keeps its job title, ethnic and nationality ids as loaded.
                        if (dr["JOB_TITLE_ID"].ToString().Length == 32)
                        {
                            // Single quotes in the id are doubled before it is put into the query
                            // text given to MsgManager.Localize, and the returned value replaces
                            // the id in the same column.
                            dr["JOB_TITLE_ID"] = ftsmain.MsgManager.Localize(string.Format("select JOB_TITLE_NAME from HR_Job_Title where JOB_TITLE_ID='{0}'", dr["JOB_TITLE_ID"].ToString().Replace("'", "''")));
                            dr["ETHNIC_ID"] = Dm_Ethnics.GetEthincsName(ftsmain, dr["ETHNIC_ID"].ToString());

                            string vthis = dr["NATIONALITY_ID"].ToString();
                            DataTable tblNatinalityName = Dm_Nationality.GetNationalityName(ftsmain, vthis);
                            // The nationality name is written only when the lookup returns a table
                            // with rows, and COUNTRY is copied only when the result table has that
                            // column.
                            if (tblNatinalityName != null)
                            {
                                if (tblNatinalityName.Rows.Count > 0)
                                {
                                    dr["NATIONALITY_ID"] = tblNatinalityName.Rows[0]["NATIONALITY_NAME"].ToString();
                                    if (tblemployee.Columns.Contains("COUNTRY"))
                                    {
                                        dr["COUNTRY"] = tblNatinalityName.Rows[0]["COUNTRY"].ToString();
                                    }
                                }
                            }

                            dr.EndEdit();
                        }
                    }
                }
            }

            if (is_salary)
            {
                #region Lấy lương trả 13

                // The aggregate returns one row, so the reader loop leaves remuneration_mode_id as
                // the largest id of that kind, or DBNull when there is none.
                sql = "select max(REMUNERATION_MODE_ID) from HR_Remuneration_Mode where REMUNERATION_MODE_KIND=6";
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);

                object remuneration_mode_id = DBNull.Value;
                using (IDataReader reader = ftsmain.DbMain.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        remuneration_mode_id = reader[0];
                    }
                }

                #endregion

                #region Lấy lương trả 13

                decimal thirteen_month_salary = 0;
                // The query has no employee filter, so a single amount, the GROSS_INCOME_AMOUNT
                // with the highest ACCEPT_ID among records starting on or before the date, is
                // applied to every listed employee.
                sql = string.Concat("select HR_Employee_Accept.GROSS_INCOME_AMOUNT from HR_Employee_Accept HR_Employee_Accept where HR_Employee_Accept.REMUNERATION_MODE_ID=",
                                    ftsmain.BuildParameterName("remuneration_mode_id"),
                                    " and HR_Employee_Accept.FROM_DATE<=",
                                    ftsmain.BuildParameterName("datetime_current"),
                                    " order by HR_Employee_Accept.ACCEPT_ID desc");
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "remuneration_mode_id", DbType.AnsiString, remuneration_mode_id);
                ftsmain.DbMain.AddInParameter(dbCommand, "datetime_current", DbType.DateTime, datetime_current);
                object grossIncomeAmount = ftsmain.DbMain.ExecuteScalar(dbCommand);
                // No matching row or a NULL amount leaves the thirteenth-month amount at 0.
                if (grossIncomeAmount != null && grossIncomeAmount != DBNull.Value)
                {
                    thirteen_month_salary = Convert.ToDecimal(grossIncomeAmount);
                }

                foreach (DataRow dr in tblemployee.Rows)
                {
                    // Rows in the Added state are skipped. For example, an amount of 5000000 and
                    // SALARYVC_AMOUNT of 1200000 set SALARY13TH_AMOUNT to 5000000 and
                    // GROSS_INCOME_AMOUNT to 6200000; a DBNull SALARYVC_AMOUNT throws
                    // InvalidCastException.
                    if (!dr.RowState.Equals(DataRowState.Added))
                    {
                        dr["SALARY13TH_AMOUNT"] = thirteen_month_salary;
                        dr["GROSS_INCOME_AMOUNT"] = thirteen_month_salary + Convert.ToDecimal(dr["SALARYVC_AMOUNT"]);
                        dr.EndEdit();
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Lấy thông tin đơn vị quản lý
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="tblManager"></param>
        /// <param name="manager_id"></param>
        public static void Get_Hr_Manager(GARRERIAMain ftsmain, ref DataTable tblManager, string manager_id)
        {
            // The manager_id argument is matched against HR_EMPLOYEE_ID, and the inner join leaves
            // out manager rows that have no HR_Employee_Info record. Only GARRERIAException is
            // caught and rethrown; other exceptions pass up unchanged.
            try
            {
                tblManager = new DataTable();

                //--------------------Thực hiện câu lệnh------------                
                string sql = string.Format(@"select a.EMPLOYEE_ID, b.WORK_EMAIL, b.EMPLOYEE_NAME from HR_Manager a 
                                             inner join HR_Employee_Info b on b.EMPLOYEE_ID = a.EMPLOYEE_ID
                                              where HR_EMPLOYEE_ID = {0}",
                                                   ftsmain.BuildParameterName("employee_id")
                                        );
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.AnsiString, manager_id);
                tblManager = ftsmain.DbMain.LoadDataTable(cmd, "Manager");
            }
            catch (GARRERIAException error)
            {
                throw error;
            }
        }

        /// <summary>
        /// Two-step lookup: staff_id is first matched against HR_EMPLOYEE_ID, then against the
        /// manager's own EMPLOYEE_ID. The first row by EMPLOYEE_ID with a non-null employee_id is
        /// returned with its email and name; a missing employee record under the left join gives
        /// empty strings for both.
        /// </summary>
        public static string GetManage_Id(GARRERIAMain ftsmain, string staff_id, out string work_email, out string name)
        {
            try
            {
                //--------------------Thực hiện câu lệnh------------                
                string sql = string.Concat(@"select * from HR_Manager a 
                                             left join HR_Employee_Info b on b.EMPLOYEE_ID = a.EMPLOYEE_ID
                                              where HR_EMPLOYEE_ID = ",
                                                   ftsmain.BuildParameterName("employee_id"),
                                                   " order by a.EMPLOYEE_ID"
                                            );
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.AnsiString, staff_id);
                DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, "tbl");
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["employee_id"] != null)
                    {
                        if (tbl.Rows[0]["employee_id"] != DBNull.Value)
                        {
                            work_email = tbl.Rows[0]["WORK_EMAIL"].ToString();
                            name = tbl.Rows[0]["EMPLOYEE_NAME"].ToString();
                            return tbl.Rows[0]["employee_id"].ToString();
                        }
                    }
                }

                // Reached only when the first query gave no row or a null employee_id in its first
                // row.
                sql = string.Concat(@"select * from HR_Manager a 
                                             left join HR_Employee_Info b on b.EMPLOYEE_ID = a.EMPLOYEE_ID
                                            where a.EMPLOYEE_ID = ",
                                                   ftsmain.BuildParameterName("employee_id"),
                                                   " order by a.EMPLOYEE_ID"
                                            );
                cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.AnsiString, staff_id);
                if (tbl != null)
                {
                    tbl.Clear();
                }
                tbl = ftsmain.DbMain.LoadDataTable(cmd, "tbl");
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["employee_id"] != null)
                    {
                        if (tbl.Rows[0]["employee_id"] != DBNull.Value)
                        {
                            work_email = tbl.Rows[0]["WORK_EMAIL"].ToString();
                            name = tbl.Rows[0]["EMPLOYEE_NAME"].ToString();
                            return tbl.Rows[0]["employee_id"].ToString();
                        }
                    }
                }
                // When neither query finds a manager, both out values and the return value are
                // empty strings.
                work_email = string.Empty;
                name = string.Empty;
            }
            catch (GARRERIAException error)
            {
                // If an exception escapes, the out values are never set, but the caller gets no
                // result to read them from.
                throw error;
            }
            return string.Empty;
        }

    }
}
