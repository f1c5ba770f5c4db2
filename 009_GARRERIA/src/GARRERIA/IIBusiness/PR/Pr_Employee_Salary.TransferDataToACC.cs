/*
 * Pushes untransferred payroll rows to an accounting web API and builds the per-employee value
 * tables behind two manual salary functions. TransferDataToACC reads the API address and two other
 * system variables, then asks the API's verify endpoint for a table of function/Salfun pairs. It
 * loads the matching Pr_Employee_Salary rows into one keyed DataSet table and posts that table as
 * JSON. CalculateManual_Function picks a mode for BuildManualFunctionTable. That method walks the
 * class's DataTable rows and counts each employee's qualifying leave, using the class's startDate
 * and endDate, and in unit mode GetUnitAmountIntroduced. GetFile writes a stored payroll slip blob
 * to a temporary PDF.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Text;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.IIBusiness;
using GARRERIA.Tools;
using Newtonsoft.Json;
using DevExpress.XtraReports.UI;
using System.IO;
using GARRERIA.IIBusiness.HR;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Update salary data to the accounting system
        /// </summary>
        /// <param name="is_transfer"></param>
        /// <param name="Payroll_Type"></param>
        /// <returns></returns>
        public int TransferDataToACC(bool is_transfer, string Payroll_Type)
        {
            // Return codes: 0 when the post's response parses, 5 when the verify call or its
            // parsing fails, and 1 for a blank API address or any other exception.
            try
            {
                // A blank address returns 1, the same code as a caught exception, so callers
                // cannot tell missing configuration from a failure.
                var m_api_url = GARRERIAMain.SystemVars.GetSystemVar("ACCBUSAPI").ToString();
                if (string.IsNullOrEmpty(m_api_url))
                {
                    return 1;
                }

                // These two values are sent later as midUser and mref1 in the update body.
                var m_deptid = GARRERIAMain.SystemVars.GetSystemVar("DEFAULTDEPTID").ToString();
                var m_peri_code = GARRERIAMain.SystemVars.GetSystemVar("ACCFIELD").ToString();

                var m_dbblock = "ACCBUSDB";
                var m_user = "<api-user>";
                var m_pass = "<api-password>";
                // The credentials and database block go in the query string of the verify request.
                var m_url = string.Format("{0}/api/Account/verifycate?par1={1}&par2={2}&key_word={3}", m_api_url, m_user, m_pass, m_dbblock);

                var client = new HttpClient();

                DataTable itb = null;
                try
                {
                    // The calls block on .Result. The response must deserialize to a table with
                    // function_no and Salfun_ID columns, which the loop below reads.
                    itb = JsonConvert.DeserializeObject<System.Data.DataTable>(client.GetAsync(m_url).Result.Content.ReadAsStringAsync().Result);
                }
                catch
                {
                    // Any failure here, whether network, HTTP content or JSON shape, is reported
                    // as 5 instead of going to the outer handlers.
                    return 5;
                }

                string m_salfun_id = string.Empty;
                string m_salcode = string.Empty;
                DataSet m_ds = new DataSet("PR_TO_ACC_API");

                // The first load fetches every row with no transfer_stamp and creates the table
                // that all later loads fill.
                var m_cmd_str = "select * from Pr_Employee_Salary where transfer_stamp is null ";
                var m_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(m_cmd_str);
                GARRERIAMain.DbMain.LoadDataSet(m_cmd, m_ds, "Pr_Employee_Salary");
                // The composite key lets later loads into the same table match existing rows by
                // Employee_ID and Salfun_ID.
                m_ds.Tables["Pr_Employee_Salary"].PrimaryKey = new DataColumn[] { m_ds.Tables["Pr_Employee_Salary"].Columns["Employee_ID"], m_ds.Tables["Pr_Employee_Salary"].Columns["Salfun_ID"] };
                foreach (DataRow m_row in itb.Rows)
                {
                    // The local names look swapped, but each is bound to its own column:
                    // function_no feeds Function_No and Salfun_ID feeds Salfun_ID.
                    m_salfun_id = m_row["function_no"].ToString();
                    m_salcode = m_row["Salfun_ID"].ToString();
                    // Narrows to the pair, the payroll type and a Paid_Date between the class's
                    // startDate and endDate, still only for untransferred rows.
                    m_cmd_str = " select * from Pr_Employee_Salary where Salfun_ID = @salcode and Function_No = @salfun_id " +
                                " and dbo.Translate_Tag(Paid_Date, 'yyyymmdd','') between @from_date and @to_date and Payroll_Type = @payroll_type and transfer_stamp is null ";
                    m_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(m_cmd_str);
                    GARRERIAMain.DbMain.AddInParameter(m_cmd, "@from_date", DbType.Date, startDate);
                    GARRERIAMain.DbMain.AddInParameter(m_cmd, "@to_date", DbType.Date, endDate);
                    GARRERIAMain.DbMain.AddInParameter(m_cmd, "@salcode", DbType.String, m_salcode);
                    GARRERIAMain.DbMain.AddInParameter(m_cmd, "@salfun_id", DbType.String, m_salfun_id);
                    GARRERIAMain.DbMain.AddInParameter(m_cmd, "@payroll_type", DbType.String, Payroll_Type);
                    // A failed load for one pair is ignored, and the loop goes on to the next
                    // pair.
                    try
                    {
                        GARRERIAMain.DbMain.LoadDataSet(m_cmd, m_ds, "Pr_Employee_Salary");
                    }
                    catch { }
                }
                //UPDATE DATA TO ACC
                var m_post_client = new HttpClient();
                // The update endpoint shares the same base address as the verify call.
                var m_update_url = string.Format("{0}/api/Account/Upd_Pr_Worklog_Salary_Transfer_To_Acc_iPhone", m_api_url);
                // Every body field is a string. mjObject holds the whole salary table already
                // serialized to JSON, so it is nested as a JSON string inside the outer JSON
                // object.
                var m_para = new Dictionary<string, string>();
                m_para.Add("midUser", m_deptid);
                m_para.Add("mref1", m_peri_code);
                // ToShortDateString formats with the current thread culture, so the date text sent
                // depends on that culture.
                m_para.Add("mfStamp", startDate.ToShortDateString());
                m_para.Add("mtStamp", endDate.ToShortDateString());
                m_para.Add("mjObject", JsonConvert.SerializeObject(m_ds.Tables["Pr_Employee_Salary"], Formatting.Indented));
                var m_cont = new StringContent(JsonConvert.SerializeObject(m_para), Encoding.UTF8, "application/json");
                // The response is only parsed, not checked. Any response that parses as a JSON
                // object returns 0 whatever its HTTP status, while an unparsable one throws and
                // returns 1.
                var m_result = JsonConvert.DeserializeObject<Dictionary<string, object>>(m_post_client.PostAsync(m_update_url, m_cont).Result.Content.ReadAsStringAsync().Result.ToString());
                return 0;
            }
            catch (GARRERIAException ftsexception)
            {
                // Both handlers log through the background exception path and return 1.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ftsexception);
                return 1;
            }
            catch (System.Exception exception)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
                return 1;
            }
        }

        /// <summary>
        /// Get data for X_Function
        /// </summary>
        /// <param name="function_name"></param>
        /// <returns></returns>
        public DataTable CalculateManual_Function(string function_name)
        {
            // An empty or unrecognised function name returns null. The two known names differ only
            // in whether unit values replace day counts.
            DataTable m_rtn = null;
            if (function_name.Length > 0)
            {
                switch (function_name)
                {
                    case "CheckService24_2014":
                        m_rtn = BuildManualFunctionTable(false);
                        break;
                    case "CheckService24_UnitIntro_2014":
                        m_rtn = BuildManualFunctionTable(true);
                        break;
                }
            }
            return m_rtn;
        }

        /// <summary>
        /// Employees list for the manual salary function
        /// </summary>
        /// <param name="is_unit"></param>
        /// <returns></returns>
        private DataTable BuildManualFunctionTable(bool is_unit)
        {
            DataTable m_rtn = null;
            string m_cmd_str = string.Empty;
            DbCommand m_cmd = null;
            string m_emp_id = string.Empty;

            // Employees joined to their titles, excluding department '00001'. The table is cleared
            // first so repeated calls do not pile up rows.
            m_cmd_str = "select * from Hr_Employee a left join Hr_Title b on a.Title = b.Title where Dept_ID <>'00001' ";
            m_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(m_cmd_str);
            if (DataSet.Tables.IndexOf("Hr_Employee_002") >= 0) DataSet.Tables["Hr_Employee_002"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(m_cmd, DataSet, "Hr_Employee_002");
            m_rtn = DataSet.Tables["Hr_Employee_002"];
            // The key on Employee_ID is what lets Rows.Find below locate an employee's row.
            m_rtn.PrimaryKey = new DataColumn[] { m_rtn.Columns["Employee_ID"] };

            // The configured value is compared with a year difference, so it is read as a number
            // of years.
            decimal m_min_serviceday = Convert.ToDecimal(GARRERIAMain.SystemVars.GetSystemVar("Service24_Salary"));
            DataRow m_newRow = null;
            decimal m_total_num_day = 0;
            decimal m_total_UnitIntro_num_day = 0;

            // Deleted rows are skipped because reading their fields would throw. Only rows flagged
            // Transfer are processed.
            foreach (DataRow m_row in DataTable.Rows)
            {
                if (m_row.RowState == DataRowState.Deleted)
                    continue;
                if (Convert.ToBoolean(m_row["Transfer"]))
                {
                    m_emp_id = m_row["Employee_ID"].ToString();

                    // Approved leave with one of the listed codes for this employee, ordered by
                    // start date, with dates returned as fm_on and fm_to strings.
                    m_cmd_str = "select Employee_ID, leave_id, dbo.Translate_Tag(date_of_leave,'yyyymmdd','') as fm_on, dbo.Translate_Tag(end_date_leave,'yyyymmdd','') as fm_to, leave_num_day, Abrp_Code " +
                                " from View_Hr_Employee_Leave where Employee_ID=@employee_id and Approved=1 " +
                                "   and Abrp_Code in ('A1', 'A2', 'A3', 'B1', 'B2', 'F1', 'M', 'L1', 'L2', 'LAN2', 'TC', 'TD') " +
                                " order by Employee_ID, dbo.Translate_Tag(date_of_leave,'yyyymmdd','') ";
                    m_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(m_cmd_str);
                    GARRERIAMain.DbMain.AddInParameter(m_cmd, "@employee_id", DbType.String, m_emp_id);
                    // Cleared per employee so the inner loop sees only this employee's leave.
                    if (DataSet.Tables.IndexOf("Hr_Employee_Leave") >= 0) DataSet.Tables["Hr_Employee_Leave"].Clear();
                    GARRERIAMain.DbMain.LoadDataSet(m_cmd, DataSet, "Hr_Employee_Leave");
                    
                    // Totals restart for each employee.
                    m_total_num_day = 0;
                    m_total_UnitIntro_num_day = 0;
                    foreach (DataRow m_row_leave in DataSet.Tables["Hr_Employee_Leave"].Rows)
                    {
                        // The status check uses the same employee and endDate for every leave row,
                        // so it gives the same answer for the whole inner loop.
                        if (Hr_Employee_Status.IS_Employee_Status_DLV(this.GARRERIAMain, m_row_leave["Employee_ID"].ToString(), endDate) == true)
                        {
                            DateTime m_fm_on = Convert.ToDateTime(m_row_leave["fm_on"], GARRERIAMain.GARRERIACultureInfo);
                            // A leave row counts only when the year difference from its start to
                            // startDate equals the configured value exactly, not when it is at
                            // least that value.
                            if (Functions.DateDiff("yy", m_fm_on, startDate) == m_min_serviceday)
                            {
                                // Each matching row adds one, whatever its leave_num_day. In unit
                                // mode, three matching rows with a unit value of 1.5 give 4.5.
                                m_total_num_day++;
                                if (is_unit)
                                {
                                    m_total_UnitIntro_num_day += GetUnitAmountIntroduced(m_row_leave["Employee_ID"].ToString());
                                }
                            }
                        }
                    }
                    if (m_total_num_day > 0)
                    {
                        // A row whose Employee_ID is already in the table is updated instead of
                        // a new row being added.
                        m_newRow = m_rtn.Rows.Find(m_emp_id) ?? m_rtn.NewRow();
                        m_newRow["Employee_ID"] = m_emp_id;
                        if (is_unit)
                            m_newRow["Service24_Value"] = m_total_UnitIntro_num_day;
                        else
                            m_newRow["Service24_Value"] = m_total_num_day;
                        // A row found by key is already attached, so only a row from NewRow is
                        // Detached and needs adding.
                        if (m_newRow.RowState == DataRowState.Detached)
                            m_rtn.Rows.Add(m_newRow);
                    }
                }
            }
            // The returned table is the DataSet's own table, so a later call clears and refills
            // the same instance the caller holds.
            return m_rtn;
        }

        /// <summary>
        /// Read-only holder for a leave id, a column name and a day count, where only the day count
        /// can be changed.
        /// </summary>
        public class leave_reason
        {
            private decimal leaveNumDay;
            private string leaveId = string.Empty;
            private string columnName = string.Empty;

            public leave_reason(string leave_id, string column_name, decimal leave_num_day)
            {
                leaveId = leave_id;
                columnName = column_name;
                leaveNumDay = leave_num_day;
            }

            public string Leave_ID
            {
                get { return leaveId; }
            }
            public string Column_Name
            {
                get { return columnName; }
            }
            public decimal Leave_Num_Day
            {
                get { return leaveNumDay; }
                set { leaveNumDay = value; }
            }
        }

        /// <summary>
        /// Reformat relax leave to unit
        /// </summary>
        /// <param name="employee_id"></param>
        /// <returns></returns>
        public decimal GetUnitAmountIntroduced(string employee_id)
        {
            decimal m_rtn = 0;
            // The value scales Relax_Unit by 12 over Relax_Day. For example, Relax_Unit 6 and
            // Relax_Day 24 give 6 * 12 / 24 = 3.
            var m_str = "select top 1 Relax_Unit * 12 / Relax_Day  from Pr_Unit_Intro_Info where employee_id = @employee_id";
            var m_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(m_str);
            GARRERIAMain.DbMain.AddInParameter(m_cmd, "employee_id", DbType.String, employee_id);
            using (var m_reader = GARRERIAMain.DbMain.ExecuteReader(m_cmd))
                while (m_reader.Read())
                {
                    m_rtn = m_reader.GetDecimal(0);
                }
            // Returns 0 when the employee has no Pr_Unit_Intro_Info row.
            return m_rtn;
        }

        public static string GetFile(GARRERIAMain GarreriaMain, string prkey)
        {
            // Reads the stored slip bytes for one PayrollSLIP_ID.
            var m_cmd_str = "select Filestore from ess_PayrollSlip where PayrollSLIP_ID=@PayrollSLIP_ID";
            var m_cmd = GarreriaMain.DbMain.GetSqlStringCommand(m_cmd_str);
            GarreriaMain.DbMain.AddInParameter(m_cmd, "PayrollSLIP_ID", DbType.String, prkey);
            object m_obj = GarreriaMain.DbMain.ExecuteScalar(m_cmd);
            // No row or a NULL Filestore both give an empty string instead of a path.
            if (m_obj != null)
            {
                if (m_obj != DBNull.Value)
                {
                    var sqldata = (byte[])m_obj;
                    // A new temporary .pdf path is made on each call. The file is left on disk,
                    // and the caller owns it.
                    var m_tmp_name = Functions.GetTempFilePathWithExtension("pdf");
                    var fileStream = new FileStream(m_tmp_name, FileMode.Create, FileAccess.Write);
                    fileStream.Write(sqldata, 0, sqldata.Length);
                    fileStream.Close();

                    return m_tmp_name;
                }
            }
            return string.Empty;
        }
    }
}
