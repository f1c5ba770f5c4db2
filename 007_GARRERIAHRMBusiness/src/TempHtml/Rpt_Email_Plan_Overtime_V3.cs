/*
 * Builds the data and template variables for an HTML email report of employee overtime plans. Each
 * constructor stores its filter inputs and then calls SetDataSet. SetDataSet queries overtime rows
 * joined to employee info into mDataSet, fills in readable status labels, and records the first
 * row's employee and that employee's manager. GetParameter answers template variable names from
 * those fields and the loaded rows, and GetVarList names the variables it answers. Fields read by
 * SetDataSet must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Tools;
using GARRERIA.Base;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_Email_Plan_Overtime_V3 : TemplateHtm
    {
        /// <summary>
        /// Condittion is stored before SetDataSet runs, because a non-empty value there replaces
        /// the whole employee and date filter.
        /// </summary>
        public Rpt_Email_Plan_Overtime_V3(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string Condittion)
            : base(garreriaMain, "rpt_overtime_v3") 
        {
            Report_File_Name = "Quan_Ly_Lich_Thuc_Hien_Lam_Them_Gio_V3";
            this.Condittion = Condittion;
            SetDataSet(null);
            LoadParameter();
        }

        public Rpt_Email_Plan_Overtime_V3(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, DataTable Table)
            : base(garreriaMain, "rpt_overtime_v3") 
        {
            table = Table;
            SetDataSet(Table);
            LoadParameter();
        }        
        /// <summary>
        /// The file name, date range and employee id are assigned before SetDataSet so its WHERE
        /// clause can use them. An empty employee_id selects rows for every employee in the range.
        /// </summary>
        public Rpt_Email_Plan_Overtime_V3(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string ReportFileName,  DateTime day_start, DateTime day_end, string employee_id)
            : base(garreriaMain, "rpt_overtime_v3")
        {
            Report_File_Name = ReportFileName;
            Start_date = day_start;
            End_date = day_end;
            Employee_ID = employee_id;
            SetDataSet(null);
            LoadParameter();
        }
        DataTable table;
        /// <summary>
        /// An empty value means no employee filter. SetDataSet overwrites it with the first loaded
        /// row's employee.
        /// </summary>
        string emID = string.Empty;
        public string Employee_ID { get { return emID; } set { emID = value;  } }
        DateTime starttime = DateTime.Today;
        public DateTime Start_date { get { return starttime; } set { starttime = value;  } }
        DateTime enOver_date = DateTime.Today;
        public DateTime End_date { get { return enOver_date; } set { enOver_date = value; } }
        string employee_name = string.Empty;
        string Department_ID = string.Empty;
        string Manager_id = string.Empty;
        string mannager_email = string.Empty;
        string mannager_name = string.Empty;
        /// <summary>
        /// Loads overtime rows into mDataSet under mTableName, then derives the employee and
        /// manager fields that GetParameter returns.
        /// </summary>
        void SetDataSet(DataTable tableWork)
        {
            string strSQL = string.Empty;
            System.Data.Common.DbCommand dbcmd;
            bool filterByEmployee = false;
            strSQL = 
                "SELECT a.Employee_Id,a.* " +
                ",CASE WHEN status = '"+Hr_Employee_Leave_Status.OK+"' THEN N'Đồng ý' WHEN status = '" + Hr_Employee_Leave_Status.NotOK + "' THEN N'Không đồng ý' ELSE N'Chờ duyệt' END AS STATUSNOTIF " +
                " FROM HR_EMPLOYEE_OVERTIME a INNER JOIN HR_EMPLOYEE_INFO b ON a.Employee_ID = b.Employee_ID ";
            
            // A non-empty Condittion is appended verbatim after the join, so it must carry its own
            // WHERE keyword. The employee and date filters below are then skipped.
            if (!string.IsNullOrEmpty(Condittion))
            {
                strSQL = string.Concat(strSQL, Condittion);
            }
            else
            {
                if (Employee_ID != string.Empty)
                {
                    strSQL = string.Concat(strSQL, " WHERE a.Employee_Id = @Employee_ID AND ");
                    filterByEmployee = true;
                }
                else
                    strSQL = string.Concat(strSQL, " WHERE ");
                // Style 103 makes SQL Server read the ParseDate text as day/month/year. Both
                // bounds are strict: a row whose start_date equals Start_date, or whose end_date
                // equals End_date, is left out.
                strSQL = string.Concat(strSQL, "a.start_date > CONVERT(datetime, ", GARRERIA.Base.Utilities.Functions.ParseDate(Start_date), " , 103) AND a.end_date < CONVERT(datetime, ", GARRERIA.Base.Utilities.Functions.ParseDate(End_date), " , 103)");
            }
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The parameter is added only when the SQL text contains @Employee_ID, which keeps the
            // command and its text in step.
            if (filterByEmployee)
                GARRERIAMain.DbMain.AddInParameter(dbcmd, "@Employee_ID", DbType.String, (object)Employee_ID ?? DBNull.Value);
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, mDataSet, mTableName);

            // STATUS DESC
            foreach (DataRow row in mDataSet.Tables[mTableName].Rows)
            {
                // Unlike the SQL CASE, which labels every unmatched status as waiting, this loop
                // leaves STATUSNOTIF empty for a status that is none of OK, NotOK and Wait.
                if (row["STATUS"].ToString() == Hr_Employee_Leave_Status.OK)
                    row["STATUSNOTIF"] = "Đồng ý";
                else if (row["STATUS"].ToString() == Hr_Employee_Leave_Status.NotOK)
                    row["STATUSNOTIF"] = "Không đồng ý";
                else if (row["STATUS"].ToString() == Hr_Employee_Leave_Status.Wait)
                    row["STATUSNOTIF"] = "Chờ duyệt";
                else
                    row["STATUSNOTIF"] = "";
            }

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                // Only the first row is used, so if the filter returns rows for several employees,
                // the identity and manager reported belong to the first row's employee. With no
                // rows these fields keep their earlier values.
                this.Employee_ID = mDataSet.Tables[mTableName].Rows[0]["Employee_Id"].ToString();
                employee_name = mDataSet.Tables[mTableName].Rows[0]["Employee_Name"].ToString();
                Department_ID = mDataSet.Tables[mTableName].Rows[0]["Department_ID"].ToString();
                // Returns the manager id and fills the manager's name and email through the out
                // arguments.
                Manager_id = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetManage_Id(GARRERIAMain, Employee_ID, out mannager_name, out mannager_email);
            }
        }
        public override string GetParameter(string paraname)
        {
            // Seeds the text for the SendEmails case with the untrimmed prefix variable.
            String strSQL = GARRERIAMain.SystemVars[constVar_prefix].ToString();
            switch (paraname)
            {
                case constVar_prefix:
                    return GARRERIAMain.SystemVars[constVar_prefix].ToString().Trim();
                case constVar_user_id:
                    return GARRERIAMain.SystemVars[constVar_user_id].ToString().Trim();
                case constVar_department_id:
                    return GARRERIAMain.SystemVars[constVar_department_id].ToString().Trim();
                case constVar_system_date:
                    // Uses the current culture's default date-time format.
                    return System.DateTime.Now.ToString();
                case constVar_employee_id:
                    return Employee_ID;
                case constVar_employee_name:
                    return  employee_name;
                case constVar_Department_id:
                    return Department_ID;      
                case constVar_Manager_id:
                    return Manager_id;
                case constVar_MannagerName:
                    return mannager_name;
                case constVar_MannagerEmail:
                    return mannager_email;
                case constVar_SendEmails:
                    // Appends the employee id, manager id and manager name to the prefix, each
                    // wrapped in single quotes and separated by commas. The row dates follow
                    // directly after the last quote.
                    strSQL = string.Concat(strSQL, "'", Employee_ID, "','", Manager_id, "','", mannager_name, "'");
                    if (mDataSet.Tables[mTableName].Rows.Count > 0)
                    {
                        foreach (DataRow row in mDataSet.Tables[mTableName].Rows)
                        {
                            // The row's index identifies the last row, which gets no trailing
                            // <br/>. Two rows give the first date, a <br/>, then the second date.
                            int stt = mDataSet.Tables[mTableName].Rows.IndexOf(row);
                            DateTime dt = GARRERIA.Base.Utilities.Functions.ParseDateTime(row["start_date"]);
                            if (stt == mDataSet.Tables[mTableName].Rows.Count - 1)
                            {
                                strSQL = string.Concat(strSQL, dt.ToString("dd/MM/yyyy"));
                            }
                            else
                            {
                                strSQL = string.Concat(strSQL, dt.ToString("dd/MM/yyyy"), "<br/>");
                            }
                        }
                    }
                    // With no rows loaded, only the prefix and the three quoted values are
                    // returned.
                    return string.Concat("", strSQL, "");
                default:
                    // Names not in GetVarList yield an empty string.
                    return "";
            }
        }

        public override List<string> GetVarList()
        {
            // Each of these eleven names has a matching case in GetParameter.
            return new List<string>(new string[]{ constVar_prefix,
                        constVar_user_id,
                        constVar_department_id,
                        constVar_system_date,
                        constVar_employee_id,
                        constVar_employee_name,
                        constVar_Department_id,
                        constVar_Manager_id,
                        constVar_MannagerEmail,
                        constVar_MannagerName,
                         constVar_SendEmails });
        }
    }
}
