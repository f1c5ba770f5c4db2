/*
 * Builds employee headcount figures from the shared DataSet and the main database connection.
 * GetEmployeeNewQuitbyMonth clears and reloads three named tables. It then steps one calendar
 * month at a time, reusing one monthly situation object to read joiners, leavers and headcount,
 * and appends three rows per month plus government-type and summary rows to those tables. Two
 * private helpers build parameterised SQL against HRM_EMPLOYEE: one counts employees active across
 * a range, the other lists employees of one government type around a day. A separate method copies
 * a stored template from the database into a temporary file and returns its path.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : ObjectBase
    {
        /// <summary>
        /// lấy tổng nhan viên vaof và ra
        /// </summary>
        /// <returns></returns>
        public DataTable GetEmployeeNewQuitbyMonth(DateTime daystart, DateTime dayend)
        {
            // Each table is cleared before loading when it already exists, so rows from an earlier
            // call do not stay beside the new ones. No parameters are passed, so these loads do
            // not depend on daystart or dayend; the range's rows are appended below.
            string sql = "HRM_SP_GET_EMPLOYEE_OF_MONTH";
            if (DataSet.Tables["TOTAL_EMPLOYEE_NEW"] != null)
            {
                DataSet.Tables["TOTAL_EMPLOYEE_NEW"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "TOTAL_EMPLOYEE_NEW");
            DataTable tbT2 = DataSet.Tables["TOTAL_EMPLOYEE_NEW"];
            sql = "HRM_SP_GET_EMPLOYEE_QUIT_OF_MONTH";
            if (DataSet.Tables["TOTAL_EMPLOYEE_QUIT_MONTH"] != null)
            {
                DataSet.Tables["TOTAL_EMPLOYEE_QUIT_MONTH"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "TOTAL_EMPLOYEE_QUIT_MONTH");
            DataTable tbQT = DataSet.Tables["TOTAL_EMPLOYEE_QUIT_MONTH"];
            // The same procedure as the first load fills a second table, which later gets one row
            // per government type.
            sql = "HRM_SP_GET_EMPLOYEE_OF_MONTH";
            if (DataSet.Tables["HRM_EMPLOYEE_SITUATION"] != null)
            {
                DataSet.Tables["HRM_EMPLOYEE_SITUATION"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "HRM_EMPLOYEE_SITUATION");
            DataTable tbHC = DataSet.Tables["HRM_EMPLOYEE_SITUATION"];

            DateTime tmpDate = daystart;
            DataRow newRow = null;
            // The running total starts at zero, so TOTAL_CURRENT counts only joins and leavers
            // inside the range, not staff employed before daystart.
            int tmpEmployeePrev = 0;
            int tmpEmployeeCur = 0;
            int tmpEmployeeNew = 0;
            int tmpEmployeeQuit = 0;
            int tmpEmployeeHC = 0;
            int tmpEmployeeHCNormal = 0;
            int tmpEmployeeHCInterm = 0;
            int tmpEmployeeHCOfficial = 0;
            string EMPLOYEE_TOTAL = GARRERIAMain.ResourceManager.GetString("EMPLOYEE_TOTAL");
            // Built once for the whole range and then reused, with its bounds overwritten for each
            // month in the loop.
            Hr_Employee_Situation_Month obj_sitation = new Hr_Employee_Situation_Month(GARRERIAMain,daystart,dayend,true);
            DataRow drHC = null;
            // Walks month by month from daystart's month through dayend's month, comparing the
            // first day of each month so that ranges crossing a year end are covered.
            while (Functions.DayStartOfMonth(tmpDate.Month, tmpDate.Year).CompareTo(Functions.DayStartOfMonth(dayend.Month, dayend.Year)) <= 0)
            {
                // Any exception while loading or reading a month is swallowed, so that month's
                // three rows are still added using whatever values the counters hold.
                try
                {
                    // Is_empty is set back to false and both bounds are reset before every
                    // LoadData, because the same object carries state from the previous month.
                    obj_sitation.Is_empty = false;
                    obj_sitation.Day_Start = tmpDate;
                    // Day_Start keeps daystart's day of month, clamped by AddMonths: 31 Jan
                    // becomes 28 Feb and then 28 Mar. Day_End is always that month's last day.
                    obj_sitation.Day_End = Functions.DayEndOfMonth(tmpDate.Month, tmpDate.Year);
                    obj_sitation.LoadData();
                    tmpEmployeeNew = Functions.ConvertObjToInt(obj_sitation.GetFirstRowValue("EMPLOYEE_NEW"));
                    tmpEmployeeQuit = Functions.ConvertObjToInt(obj_sitation.GetFirstRowValue("EMPLOYEE_QUIT"));
                    tmpEmployeeHC = Functions.ConvertObjToInt(obj_sitation.GetFirstRowValue("EMPLOYEE_HC"));
                    // Only month numbers are compared. On a match, the split headcount columns are
                    // read and the whole first row is kept in drHC for the government-type
                    // breakdown. For example, normal 50, official 30 and EMPLOYEE_HC_INTERM 8 give
                    // 50 - 30 - 8 = 12.
                    if (tmpDate.Month == dayend.Month)
                    {
                        tmpEmployeeHCNormal = Functions.ConvertObjToInt(obj_sitation.GetFirstRowValue("EMPLOYEE_HC_NORMAL"));
                        tmpEmployeeHCOfficial = Functions.ConvertObjToInt(obj_sitation.GetFirstRowValue("EMPLOYEE_HC_OFFICIAL"));
                        tmpEmployeeHCInterm = Functions.ConvertObjToInt(obj_sitation.GetFirstRowValue("EMPLOYEE_HC_INTERM"));
                        tmpEmployeeHC = tmpEmployeeHCNormal - tmpEmployeeHCOfficial - tmpEmployeeHCInterm;
                        drHC = obj_sitation.GetFirstRow();

                    }
                }
                catch {
                }
                // The three rows of a month share COL_DAY and a title of the EMPLOYEE_TOTAL
                // resource text plus the two-digit month, for example "... 03" for March.
                // TYPE_DATA tells them apart.
                newRow = tbT2.NewRow();
                newRow["COL_DAY"] = tmpDate;
                newRow["COL_TITE"] = string.Concat(EMPLOYEE_TOTAL, " ", tmpDate.Month.ToString("00"));
                newRow["TYPE_DATA"] = TYPE_ROW_DATA.TOTAL_NEW;
                newRow["TOTAL_VALUE"] = tmpEmployeeNew;
                tbT2.Rows.Add(newRow);

                newRow = tbT2.NewRow();
                newRow["COL_DAY"] = tmpDate;
                newRow["COL_TITE"] = string.Concat(EMPLOYEE_TOTAL, " ", tmpDate.Month.ToString("00"));
                newRow["TYPE_DATA"] = TYPE_ROW_DATA.TOTAL_QUIT;
                newRow["TOTAL_VALUE"] = tmpEmployeeQuit;
                tbT2.Rows.Add(newRow);

                // Running headcount. For example, month one has 5 new and 2 quit, giving 0 + 5 - 2
                // = 3. Month two has 4 new and 1 quit, giving 3 + 4 - 1 = 6.
                tmpEmployeeCur = tmpEmployeePrev + tmpEmployeeNew - tmpEmployeeQuit;
                newRow = tbT2.NewRow();
                newRow["COL_DAY"] = tmpDate;
                newRow["COL_TITE"] = string.Concat(EMPLOYEE_TOTAL, " ", tmpDate.Month.ToString("00"));
                newRow["TYPE_DATA"] = TYPE_ROW_DATA.TOTAL_CURRENT;
                newRow["TOTAL_VALUE"] = tmpEmployeeCur;
                tbT2.Rows.Add(newRow);
                tmpEmployeePrev = tmpEmployeeCur;
                tmpDate = tmpDate.AddMonths(1);
            }
            DataRow newr = null;
            // HRM_EMPLOYEE_GOVERNMENT_TYPE is not loaded here and must already be in the DataSet;
            // otherwise Tables returns null and reading Rows throws.
            if (drHC != null)
            {
                foreach (DataRow dr in DataSet.Tables["HRM_EMPLOYEE_GOVERNMENT_TYPE"].Rows)
                {
                    newr = DataSet.Tables["HRM_EMPLOYEE_SITUATION"].NewRow();
                    newr["GOVERNMENT_TYPE_ID"] = dr["GOVERNMENT_TYPE_ID"].ToString();
                    newr["GOVERNMENT_TYPE_NAME"] = dr["GOVERNMENT_TYPE_NAME"].ToString();
                    // drHC must have a column named after each government type id. Convert.ToInt32
                    // throws on a DBNull value.
                    newr["TOTAL_VALUE"] = Convert.ToInt32(drHC[dr["GOVERNMENT_TYPE_ID"].ToString()]);
                    DataSet.Tables["HRM_EMPLOYEE_SITUATION"].Rows.Add(newr);
                }
            }
            newr = null;
            // Three summary rows follow: the final running total, then the official and
            // EMPLOYEE_HC_INTERM counts read in the month matching dayend. All three stay zero if
            // that month was never read.
            newr = DataSet.Tables["TOTAL_EMPLOYEE_QUIT_MONTH"].NewRow();
            newr["TITLE_QUIT"] = this.c9daefb2700f8c4fca7c5e57d7c4baa90;
            newr["TOTAL_VALUE"] = tmpEmployeeCur;
            DataSet.Tables["TOTAL_EMPLOYEE_QUIT_MONTH"].Rows.Add(newr);
            newr = DataSet.Tables["TOTAL_EMPLOYEE_QUIT_MONTH"].NewRow();
            newr["TITLE_QUIT"] = this.c7f07d7b0955f7234144cd956f6293b7b;
            newr["TOTAL_VALUE"] = tmpEmployeeHCOfficial;
            DataSet.Tables["TOTAL_EMPLOYEE_QUIT_MONTH"].Rows.Add(newr);
            newr = DataSet.Tables["TOTAL_EMPLOYEE_QUIT_MONTH"].NewRow();
            newr["TITLE_QUIT"] = this.c89f7d95de455c44983a6dfb67680e8c7;
            newr["TOTAL_VALUE"] = tmpEmployeeHCInterm;
            DataSet.Tables["TOTAL_EMPLOYEE_QUIT_MONTH"].Rows.Add(newr);
            // Only the monthly table is returned; the other two tables are updated in place in the
            // DataSet.
            return tbT2;

        }
        /// <summary>
        /// Reports its counts through the out parameters, which start at zero so an empty result
        /// gives 0 and 0.
        /// </summary>
        private void GetEmployeeInfoCurrent(DateTime day_start, DateTime day_end, out int total_employee, out int total_employee_valid)
        {
            total_employee = 0;
            total_employee_valid = 0;

            string[] arr_sql = null;
            // Only the first six slots are filled. string.Concat treats the null elements as empty
            // strings.
            arr_sql = new string[13];

            arr_sql[0] = "SELECT HRM_EMPLOYEE.*,HR_JOIN_TYPE.JOIN_TYPE_NAME";
            arr_sql[1] = " FROM HRM_EMPLOYEE (nolock) LEFT JOIN HR_JOIN_TYPE ON HRM_EMPLOYEE.JOIN_TYPE_ID =HR_JOIN_TYPE.JOIN_TYPE_ID";
            // Selects employees who started on or before day_start and either have no termination
            // date or terminate on or after day_end.
            arr_sql[2] = " WHERE HRM_EMPLOYEE.WORKING_DAY <=" + GARRERIAMain.BuildParameterName("WORKING_DAY");
            arr_sql[3] = " AND (HRM_EMPLOYEE.TERMINATE_DATE>=";
            arr_sql[4] = GARRERIAMain.BuildParameterName("TERMINATE_DATE_END");
            arr_sql[5] = " OR HRM_EMPLOYEE.TERMINATE_DATE IS NULL)";

            string sql = string.Concat(arr_sql);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "WORKING_DAY", DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TERMINATE_DATE_END", DbType.DateTime, day_end);
            DataTable dt_temp = GARRERIAMain.DbMain.LoadDataTable(cmd, "tbData");
            foreach (DataRow dr in dt_temp.Rows)
            {
                try
                {
                    if (dr["GOVERNMENT_TYPE_ID"] != null)
                    {
                        // Rows whose trimmed GOVERNMENT_TYPE_ID equals the default employee status
                        // are counted in total_employee. All other rows go to
                        // total_employee_valid. An exception on a row skips just that row.
                        if (string.Concat(dr["GOVERNMENT_TYPE_ID"].ToString().Trim()).Equals(GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain)))
                        {
                            total_employee = total_employee + 1;
                        }
                        else
                        {
                            total_employee_valid = total_employee_valid + 1;
                        }

                    }
                    else
                        total_employee_valid += 1;
                }
                catch { }

            }
        }

        /// <summary>
        /// Returns employees whose GOVERNMENT_TYPE_ID equals str_employee_fields and who are active
        /// on or after day_start, ordered by WORKING_DAY.
        /// </summary>
        private DataTable GetEmployeeInfoInterval(DateTime day_start, string str_employee_fields, string cond)
        {
            #region Xây dựng câu sql
            string[] arr_sql = null;
            arr_sql = new string[16];

            arr_sql[0] = "SELECT HRM_EMPLOYEE.EMPLOYEE_ID,HRM_EMPLOYEE.EMPLOYEE_CODE,HRM_EMPLOYEE.LAST_NAME,HRM_EMPLOYEE.FIRST_NAME,HRM_EMPLOYEE.GOVERNMENT_TYPE_ID,";
            arr_sql[1] = "HRM_EMPLOYEE.WORKING_DAY,HRM_EMPLOYEE.TERMINATE_DATE,HRM_EMPLOYEE.DEPARTMENT_ID";
            arr_sql[2] = " FROM HRM_EMPLOYEE (nolock)";

            // An employee qualifies by starting on or after day_start or terminating exactly on
            // it. In both cases they must not have terminated before day_start.
            arr_sql[3] = " WHERE (HRM_EMPLOYEE.WORKING_DAY >=";
            arr_sql[4] = GARRERIAMain.BuildParameterName("DAY_START");
            arr_sql[5] = " OR HRM_EMPLOYEE.TERMINATE_DATE=";
            arr_sql[6] = GARRERIAMain.BuildParameterName("DAY_START");
            arr_sql[7] = ") AND (HRM_EMPLOYEE.TERMINATE_DATE IS NULL OR HRM_EMPLOYEE.TERMINATE_DATE>=";
            arr_sql[8] = GARRERIAMain.BuildParameterName("DAY_START");
            arr_sql[9] = ") AND HRM_EMPLOYEE.GOVERNMENT_TYPE_ID=";
            arr_sql[10] = GARRERIAMain.BuildParameterName("GOVERNMENT_TYPE_ID");

            string sql = string.Concat(arr_sql);
            // cond is appended as raw SQL after the government type filter and before ORDER BY, so
            // it must begin with a connector such as " AND ".
            if (!string.IsNullOrWhiteSpace(cond))
            {
                sql = sql + cond;
            }
            sql = sql + " ORDER BY HRM_EMPLOYEE.WORKING_DAY";
            #endregion



            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // DAY_START appears three times in the SQL but is bound once.
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "GOVERNMENT_TYPE_ID", DbType.String, str_employee_fields);
            DataTable data_employee = GARRERIAMain.DbMain.LoadDataTable(cmd, "tbData");
            // The key lets callers use Rows.Find by EMPLOYEE_ID. Setting it throws if the query
            // returns a repeated EMPLOYEE_ID.
            data_employee.PrimaryKey = new DataColumn[] { data_employee.Columns["EMPLOYEE_ID"] };
            return data_employee;
        }
        public DataTable GetEmployeeNewQuitMonth(DateTime daystart, DateTime dayend)
        {

            return null;
        }



        /// <summary>
        /// Trả về đường dẫn đến file mẫu được cấu hình
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="reportfilename">Tên file báo cáo</param>
        /// <returns></returns>
        public string GetFileNameTemplateConfig(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string reportfilename)
        {
            // The procedure is called as command text, followed by the parameter placeholder that
            // is bound on the next lines.
            string sql = "GARRERIA_SP_GET_TEMPLATE_CONFIG " + ftsmain.BuildParameterName("REPORT_FILENAME");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "REPORT_FILENAME", DbType.String, reportfilename);
            object ojg = ftsmain.DbMain.ExecuteScalar(cmd);
            // No row gives null and a stored null gives DBNull; both return an empty string, which
            // callers can test for.
            if (ojg != null && ojg != DBNull.Value)
            {
                // The scalar must be a binary value, otherwise the cast throws.
                byte[] img_binary_data = (byte[])ojg;
                string tmp_path = "";
                // The temporary path keeps the extension of reportfilename, for example ".xlsx",
                // so the copy has the same file type as the report.
                tmp_path = GARRERIA.Base.Utilities.Functions.GetTempFilePathWithExtension(Path.GetExtension(reportfilename));
                // FileMode.Create overwrites any file already at that path.
                FileStream fileStream = new FileStream(tmp_path, FileMode.Create, FileAccess.Write);
                fileStream.Write(img_binary_data, 0, img_binary_data.Length);
                fileStream.Close();
                return tmp_path;
            }
            return string.Empty;
        }


    }
}
