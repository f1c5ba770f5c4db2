/*
 * Builds a month-by-month headcount report for the organizations in the filter string and hands
 * named text values to the report. RunReport first fills the inherited DataTable in LoadData, then
 * binds it and sets parameters. LoadData turns the comma-separated organization ids into one
 * OR-joined SQL condition. It adds one row per month of ReportPeriod, filling counts from
 * GetTotal, then writes each month's change against the month before into the male or head column.
 * GetParameter answers the report's parameter names from system variables, localized text and the
 * DtReports rows.
 */
using System;
using System.Data;
using System.Text;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using EX = GARRERIA.ShareBusiness.Dm_SHR_Exchange_Currency;
using DevExpress.XtraCharts;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base;
using System.Windows.Forms;
using HR_BS_Employee = GARRERIA.HRMBusiness.HR.Hr_BS_Employee;
using HR_BS_Employee_Career_Process = GARRERIA.Tools.Hr_BS_Employee_Career_Process;
namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Hr_Labor_Statistics_With_Month_TP : TransactionOutput
    {
        /// <summary>
        /// Parameter rows read by GetParameter: row 0 gives pCompanyName, and rows 1 to 3 give
        /// pTitle1 to pTitle3; when null, those parameters fall back.
        /// </summary>
        System.Data.DataTable DtReports = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fallback for pCompanyName when DtReports is null or empty.
        /// </summary>
        string rptValue = "";
        public Rpt_Hr_Labor_Statistics_With_Month_TP()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This constructor does not call InitializeComponent, so components stays null; Dispose
        /// checks for that.
        /// </summary>
        public Rpt_Hr_Labor_Statistics_With_Month_TP(GARRERIAMain garreriaMain, System.Data.DataTable datatable, string tablename, string filename, int numberblank): base (garreriaMain, null, datatable, tablename, filename, numberblank)
        {
           
        }
        public override void RunReport()
        {
            // LoadData must run first, because SetDataSource and SetParameter work on the table it
            // fills.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        protected void LoadData()
        {
            string tt_Month = GARRERIAMain.MsgManager.Localize(Msg.Key.Month);
            string tt_Year = GARRERIAMain.MsgManager.Localize(Msg.Key.Year);
            String strValue = String.Empty;
            // The query runs with its condition placeholder removed, giving the table that the
            // monthly rows below are appended to.
            strValue = Sql.rpt_HR_LaborStatistics;
            strValue = strValue.Replace(Sql.Keys.Condition, "");
            System.Data.Common.DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strValue);
            DataTable = GARRERIAMain.DbMain.LoadDataTable(dbcommand, tablename);
            string id = mFilterString;

            // Each comma-separated id becomes one condition. An id whose child-organization lookup
            // returns a path matches on ORG_Path containing that path plus a backslash; otherwise
            // it matches A.Org_ID directly.
            string[] strDepartment = id.Split(',');
            string tmpOrg = "";
            for (int i = 0; i < strDepartment.Length; i++)
            {
                tmpOrg = GARRERIA.Base.Business.Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, strDepartment[i]);
                if (tmpOrg != string.Empty)
                {
                    strDepartment[i] = String.Format(("C.ORG_Path LIKE '%'+{0}+'%'"), tmpOrg + @"\");
                }
                else
                {
                    strDepartment[i] = String.Format(("A.Org_ID = {0}"), strDepartment[i]);
                }
            }
            id = String.Empty;
            // Joins the conditions with OR, so "5,7" yields "cond5 OR cond7".
            for (int i = 0; i < strDepartment.Length; i++)
            {
                id += (i > 0 ? " OR " : "") + strDepartment[i];
            }

            // tmpOrg holds only the last id's lookup result at this point, so the replacement
            // depends on the last department alone.
            if (tmpOrg != string.Empty)
            {
                id = id.Replace("date_Start", "A.Start_Date");
            }
            if (id.Length > 1)
            {
                // Any quoted '00001' in the condition becomes the always-true 1=1.
                id = id.Replace("'00001'", " 1=1 ");
            }
            DateTime date = ReportPeriod.DayStart;
            DateTime endDate = ReportPeriod.DayEnd;
            // One day is added so that a month whose start falls on DayEnd itself still passes the
            // less-than test.
            endDate = endDate.AddDays(1);
            int stt = 1;
           
            // Steps a month at a time from DayStart. For example, Jan 15 to Mar 31 makes the limit
            // Apr 1 and gives rows for Jan 15, Feb 15 and Mar 15; Apr 15 ends the loop.
            while (date.CompareTo(endDate) < 0)
            {
                int head;
                int male;
                int female;
                DataRow row = DataTable.NewRow();

                row["STT"] = stt;

                // Label text runs straight into the number, e.g. "Month3 Year2024" when the labels
                // localize to "Month" and "Year".
                row["Title1"] = tt_Month + date.Month.ToString() + " " + tt_Year + date.Year.ToString();
                row[Sql.columns.date] = date;
                row["Month"] = date.Month;
                // The window is date up to one day before the same day next month. GetTotal's
                // return value goes in the female column, its male count in male, and its female
                // count in head.
                row[Sql.columns.female] = GetTotal(id, out head, out male, out female, date, date.AddMonths(1).AddDays(-1));
                row[Sql.columns.male] = male;
                row[Sql.columns.head] = female;

                // EndEdit closes the row's edit before it is added to the table.
                row.EndEdit();
                DataTable.Rows.Add(row);
                date = date.AddMonths(1);
                stt++;
            }

            decimal total_female = 0, total_male = 0;
            if (id != "Organization_Path Like N'%Order_By%'")
            {
                total_female = Convert.ToDecimal(0);
                total_male = Convert.ToDecimal(0);
                // Starting from the second row, compares the previous month's female-column value
                // with the current one. A drop writes the difference into head, and a rise writes
                // it into male, e.g. 40 then 35 puts 5 in head. Equal values leave both columns
                // unchanged.
                for (int i = 1; i < DataTable.Rows.Count; i++)
                {
                    total_female = Convert.ToDecimal(DataTable.Rows[i - 1][Sql.columns.female]);
                    total_male = Convert.ToDecimal(DataTable.Rows[i][Sql.columns.female]);
                    if (total_male < total_female)
                    {
                        DataTable.Rows[i][Sql.columns.head] = (total_female - total_male);
                    }
                    else if (total_female < total_male)
                    {
                        DataTable.Rows[i][Sql.columns.male] = (total_male - total_female);
                    }
                }
            }
            // Marks every added and edited row as unchanged.
            DataTable.AcceptChanges();
        }
        /// <summary>
        /// Returns the employee row count for the condition, with only the window's end date and
        /// the default employee status as parameters. male and female stay 0 unless id equals the
        /// literal checked below.
        /// </summary>
        private int GetTotal(string id, out int total, out int male, out int female, DateTime DateStart, DateTime DateEnd)
        {
            female = male = total = 0;
            
            string strValue = String.Empty;
            strValue = Sql.rpt_HR_Count_Employee;
            strValue = strValue.Replace(Sql.Keys.Condition, id);
            System.Data.Common.DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strValue);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, Sql.parameters.date_end, DbType.DateTime, DateEnd);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, Sql.parameters.employee_status, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbcommand, "Data");
            total = dt.Rows.Count;

            // The second query receives DateStart as date_end and DateEnd as date_start. Rows
            // whose status equals EMPLOYEE_STATUS count as male, and all others as female.
            if (id == "Organization_Path Like N'%Order_By%'")
            {
                SelectClause s = new SelectClause("winformtimesheet_rpt_hr_laborstatistics_nochange");
                string query = s.SqlCommand;
                dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(dbcommand, Sql.parameters.date_end, DbType.DateTime, DateStart);
                GARRERIAMain.DbMain.AddInParameter(dbcommand, Sql.parameters.date_start, DbType.DateTime, DateEnd);
                DataTable dtbPersonalChange = GARRERIAMain.DbMain.LoadDataTable(dbcommand, "Data");
                foreach (DataRow row in dtbPersonalChange.Rows)
                {
                    if (row[Sql.columns.employee_status].ToString() == Hr_Default_Values.EMPLOYEE_STATUS)
                    {
                        male++;
                    }
                    else
                    {
                        female++;
                    }
                }
            }
            return total;
        }
        /// <summary>
        /// Keeps only the text before the first comma of num's current-culture string and inserts a
        /// space every three digits from the right. For example, "1234567" becomes "1234 567" at
        /// i=7 and then "1 234 567" at i=4.
        /// </summary>
        public string GetNumber(decimal num)
        {
            string numString = num.ToString();
            string[] strings = numString.Split(',');
            string returnString = strings[0];
            for (int i = returnString.Length; i >= 4; i -= 3)
            {
                returnString = returnString.Insert(i - 3, " ");
            }
            return returnString;
        }
        /// <summary>
        /// Unknown names return an empty string. The system-variable values are trimmed, and the
        /// row-based titles return empty when DtReports has too few rows.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "pCompanyName":
                    if (DtReports != null && DtReports.Rows.Count > 0)
                    {
                        return DtReports.Rows[0]["pCompanyName"].ToString();
                    }
                    else
                    {
                        return rptValue;
                    }
                case "pTitle":
                    return ((GARRERIAMain)GARRERIAMain).SystemVars.GetSystemVar("pTitle").ToString().Trim();
                case "pAppName":
                    return ((GARRERIAMain)GARRERIAMain).SystemVars.GetSystemVar("CompanyShortName").ToString().Trim();
                case "pPreparer":
                    return ((GARRERIAMain)GARRERIAMain).SystemVars.GetSystemVar("Preparer").ToString().Trim();
                case "pManager":
                    return ((GARRERIAMain)GARRERIAMain).SystemVars.GetSystemVar("pManager").ToString().Trim();
                case "pChief":
                    return ((GARRERIAMain)GARRERIAMain).SystemVars.GetSystemVar("Chief").ToString().Trim();
                case "pDirector":
                    return ((GARRERIAMain)GARRERIAMain).SystemVars.GetSystemVar("Director").ToString().Trim();
                case "pTitle1":
                    if (DtReports != null && DtReports.Rows.Count > 1)
                    {
                        return DtReports.Rows[1]["pTitle1"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "pTitle2":
                    if (DtReports != null && DtReports.Rows.Count > 2)
                    {
                        return DtReports.Rows[2]["pTitle2"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "pTitle3":
                    if (DtReports != null && DtReports.Rows.Count > 3)
                    {
                        return DtReports.Rows[3]["pTitle3"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "pFemale":
                    return ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("Female", "Female");
                case "pReportDate":
                    // Built from today's date with localized labels, e.g. label, 5, label, 3,
                    // label, 2024, separated by spaces.
                    return GARRERIAMain.MsgManager.Localize(Msg.Key.Day) + " " + DateTime.Today.Day + " " + GARRERIAMain.MsgManager.Localize(Msg.Key.Month) + " " + DateTime.Today.Month + " " + GARRERIAMain.MsgManager.Localize(Msg.Key.Year) + " " + DateTime.Today.Year;
            }
            return "";
        }
        /// <summary>
        /// Names handed to the base report for lookup through GetParameter, in this order.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            int count = parameterNames.Add("pCompanyName");
            count = parameterNames.Add("pTitle");
            count = parameterNames.Add("pAppName");
            count = parameterNames.Add("pPreparer");
            count = parameterNames.Add("pManager");
            count = parameterNames.Add("pChief");
            count = parameterNames.Add("pDirector");
            count = parameterNames.Add("pFemale");
            count = parameterNames.Add("pReportDate");
            count = parameterNames.Add("pCompanyName");
            count = parameterNames.Add("pTitle1");
            count = parameterNames.Add("pTitle2");
            count = parameterNames.Add("pTitle3");
            return parameterNames;
        }
        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
