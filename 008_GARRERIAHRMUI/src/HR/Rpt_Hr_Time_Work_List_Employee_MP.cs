/*
 * Builds the data for a report that lists employees and their positions when they have a work-time
 * record on the first day of the chosen report period. RunReport loads the rows into the ds field,
 * binds that data set as the report source, then fills report parameters through GetParameter,
 * using the names from GetPrarameterList. The organization part of the filter string is widened to
 * child organizations and pasted into the SQL WHERE clause, while dates and status codes go in as
 * named parameters. GetSalaryOfEmployee and GetAmountPosition work out salary amounts from
 * position factors, band-position rows and per-employee amount tables.
 */
using System;
using System.Data;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Report output on TransactionOutput whose rows are one per distinct position, position name,
    /// employee code and employee name, ordered by employee code.
    /// </summary>
    public class Rpt_Hr_Time_Work_List_Employee_MP : TransactionOutput
    {
        #region "Contructor & Destructor"
        /// <summary>
        /// Filled by GetData and handed to the report by SetDataSource. When GetData returns early,
        /// it keeps the data from the previous run, or stays null on the first run.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Created only by InitializeComponent, so it stays null for objects built with the second
        /// constructor, and Dispose then skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public Rpt_Hr_Time_Work_List_Employee_MP()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Forwards to the TransactionOutput constructor with null as its second argument and does
        /// not call InitializeComponent. tablename is the name under which GetData stores the rows
        /// and SetDataSource binds them.
        /// </summary>
        public Rpt_Hr_Time_Work_List_Employee_MP(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }
        #endregion
        #region "Methods"
        /// <summary>
        /// The order matters: SetDataSource reads ds, which GetData fills, and the parameters are
        /// set after the source is bound.
        /// </summary>
        public override void RunReport()
        {
            GetData();
            SetDataSource();
            SetParameter();
        }
        private void GetData()
        {
            // Without a report period there is no date for the DATE_FROM parameter, so nothing is
            // queried and ds is left as it was.
            if (ReportPeriod == null) return;
            #region " Get Info"
            ds = new DataSet();

            // Lay Phong ban cap duoi cua phong ban chon
            string[] strs = Functions.ParseStringbySymbol(mFilterString, "");

            string strOrganization = string.Empty;
            for (int i = 0; i < strs.Length; i++)
            {
                // Only pieces where the organization column text appears after position 0 are
                // treated as organization conditions. A piece that starts with that text is left
                // unchanged.
                if (strs[i].IndexOf("(PR_ORGANIZATION_HR_CD") > 0)
                {
                    strOrganization = string.Empty;
                    string strTemp = strs[i];
                    // Each '*'-separated part is looked up for child organizations. A part with
                    // children becomes "(children)", and a part without children gets its
                    // asterisks back, so the joined piece keeps its original shape.
                    string[] array = strTemp.Split('*');
                    for (int j = 0; j < array.Length; j++)
                    {
                        strOrganization = GARRERIA.Base.Business.Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, array[j]);
                        if (strOrganization != "")
                            array[j] = "(" + strOrganization + ")";
                        else
                            array[j] = "*" + array[j] + "*";
                    }
                    // Rejoins the rewritten parts into the piece without any separator.
                    strs[i] = "";
                    for (int j = 0; j < array.Length; j++)
                    {
                        strs[i] = strs[i] + array[j];
                    }
                    // The merge of ")*(" into a comma depends on the lookup result for the final
                    // part only, because strOrganization is overwritten on each pass of the loop
                    // above.
                    if (strOrganization != "")
                        strs[i] = strs[i].Replace(")*(", ",");
                }
            }
            string strWhere = string.Empty;
            // Every organization piece is OR-ed together. Pieces that hold no organization
            // condition are dropped from the WHERE text.
            for (int i = 0; i < strs.Length; i++)
            {
                string str = strs[i];
                if (str.IndexOf("(PR_ORGANIZATION_HR_CD") > 0)
                {
                    strWhere = strWhere + str + "OR ";
                }
            }
            if (strWhere.Length > 3)
            {
                // Cuts the trailing "OR " that follows the last piece, and then points the
                // condition at the ID column instead of the code column.
                strWhere = strWhere.Substring(0, strWhere.Length - 3);
                strWhere = strWhere.Replace("(PR_ORGANIZATION_HR_CD", "PR_ORGANIZATION_HR_ID");
            }
            if (strWhere.Length == 0)
            {
                // With no organization filter, "1=1" keeps the final "AND" in the SQL valid and
                // matches every row.
                strWhere = "1=1";
            }

            string[] strParameter = new string[12];
            // A position and a contract must both be in force on DATE_FROM, with an open DATE_END
            // read as 3000-12-30. The employee must also have a time-work row whose WORK_DAY
            // equals DATE_FROM.
            strParameter[0] = "select distinct p2.Position_HR_id, p2.POSITION_NAME, e2.employee_hr_cd, e2.Employee_name from Hr_Employee_Position p2 inner join Hr_Employee e2 on p2.Employee_HR_ID = e2.Employee_HR_ID inner join Hr_Employee_Contract c2 on p2.Employee_HR_ID = c2.Employee_HR_ID WHERE ( ";
            strParameter[1] = GARRERIAMain.BuildParameterName("DATE_FROM");
            strParameter[2] = " BETWEEN p2.DATE_EFFECTIVE AND ISNULL(p2.DATE_END, '3000-12-30')) AND ( ";
            strParameter[3] = GARRERIAMain.BuildParameterName("DATE_FROM");
            strParameter[4] = " BETWEEN c2.Date_Contract AND ISNULL(c2.Date_End, '3000-12-30')) AND p2.Employee_HR_ID IN (SELECT a.Employee_HR_ID FROM Hr_Employee_TIME_Work a WHERE a.WORK_DAY = ";
            strParameter[5] = GARRERIAMain.BuildParameterName("DATE_FROM");
            strParameter[6] = ") AND e2.status_cd = ";
            strParameter[7] = GARRERIAMain.BuildParameterName("EMPLOYEE_STATUS");
            strParameter[8] = " AND p2.status_cd = ";
            strParameter[9] = GARRERIAMain.BuildParameterName("STATE");
            strParameter[10] = " AND ";
            // strWhere is put into the SQL as text and not as a parameter.
            strParameter[11] = strWhere;

            string str_sql = string.Concat(strParameter);
            // The same DATE_FROM name is used three times in the SQL and is bound once below.
            // Parameters are matched by name, so the order in which they are added does not
            // matter.
            str_sql = str_sql + " order by e2.employee_hr_cd";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "STATE", DbType.String, GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_STATUS", DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DATE_FROM", DbType.DateTime, ReportPeriod.DayStart);

            // Fills ds under tablename, which is the table that SetDataSource names as DataMember.
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, tablename);
            DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(cmd, tablename);
            dt1.PrimaryKey = new DataColumn[2] { dt1.Columns["employee_hr_cd"], dt1.Columns["Position_HR_id"] };

            #endregion
        }
        public override void SetDataSource()
        {
            DataSource = ds;
            DataMember = tablename;
        }

        /// <summary>
        /// Works out an amount as dSalary * dFactor. The first query takes the largest pr_factor
        /// among positions of the given salary type that are in force on date_effective, for any
        /// employee. When poa is true, dSalary is that factor and dFactor comes from the
        /// amount-line sum, or else the amount sum, or else the band amount. For example, a factor
        /// of 2.5 and an amount-line sum of 1,000,000 give 2,500,000. When poa is false, dFactor is
        /// 1 and dSalary comes from the salary-line sum, or else the amount-line sum, or else the
        /// factor.
        /// </summary>
        private decimal GetSalaryOfEmployee(string employee_cd, string position_id, string pr_organization_id, string salary_type_id, bool poa, DateTime date_effective)
        {
            #region " Get Info"
            // Lay HSLuong chuc danh
            decimal pr_factor = 0;
            decimal dSalary = 0;
            string strSQL = "SELECT max(p.pr_factor) pr_factor FROM Hr_Employee_POSITION p WHERE p.pr_salarytype_id = " + GARRERIAMain.BuildParameterName("SALARY_TYPE_ID") +
                " AND (" + GARRERIAMain.BuildParameterName("DATE_EFFECTIVE") + " BETWEEN p.DATE_EFFECTIVE AND ISNULL(p.DATE_END, '3000-12-30')) ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "SALARY_TYPE_ID", DbType.String, salary_type_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DATE_EFFECTIVE", DbType.DateTime, date_effective);
            // A null or DBNull result leaves pr_factor at 0.
            object objFactor = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (objFactor != null && objFactor != DBNull.Value)
            {
                pr_factor = Convert.ToDecimal(objFactor);
            }
            decimal dFactor = 0;
            dSalary = pr_factor;
            // all is true, so the band amount includes both columns times A_FACTOR. The result is
            // only used when a fallback is needed.
            decimal dPosition = GetAmountPosition(position_id, pr_organization_id, date_effective, salary_type_id, poa, true);
            if (poa)
            {
                dFactor = dPosition;
                // Lay tu Hr_Employee_AMOUNT_LINE
                string strSQLsalary = "SELECT sum(a.amount) a_sum FROM Hr_Employee_POSITION p left join Hr_Employee_AMOUNT_LINE a on p.Employee_HR_ID = a.Employee_HR_ID WHERE p.Employee_HR_CD = " + GARRERIAMain.BuildParameterName("EMPLOYEE_HR_CD") +
                    " AND p.pr_salarytype_id = " + GARRERIAMain.BuildParameterName("SALARY_TYPE_ID") +
                    " AND (" + GARRERIAMain.BuildParameterName("DATE_EFFECTIVE") + " BETWEEN p.DATE_EFFECTIVE AND ISNULL(p.DATE_END, '3000-12-30')) ";
                DbCommand cmd_Sal = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLsalary);
                GARRERIAMain.DbMain.AddInParameter(cmd_Sal, "EMPLOYEE_HR_CD", DbType.String, employee_cd);
                GARRERIAMain.DbMain.AddInParameter(cmd_Sal, "SALARY_TYPE_ID", DbType.String, salary_type_id);
                GARRERIAMain.DbMain.AddInParameter(cmd_Sal, "DATE_EFFECTIVE", DbType.DateTime, date_effective);
                object objSal = GARRERIAMain.DbMain.ExecuteScalar(cmd_Sal);
                if (objSal != null && objSal != DBNull.Value)
                {
                    // A sum that returns 0 rather than NULL still replaces the band amount, which
                    // makes the result 0.
                    dFactor = Convert.ToDecimal(objSal);
                }
                else
                {
                    // Lay tu Hr_Employee_AMOUNT
                    string strSQLsalary2 = "SELECT sum(a.amount) a_sum FROM Hr_Employee_POSITION p left join Hr_Employee_AMOUNT a on p.Employee_HR_ID = a.Employee_HR_ID WHERE p.Employee_HR_CD = " + GARRERIAMain.BuildParameterName("EMPLOYEE_HR_CD") +
                        " AND (" + GARRERIAMain.BuildParameterName("DATE_FROM") + " BETWEEN p.DATE_EFFECTIVE AND ISNULL(p.DATE_END, '3000-12-30')) ";
                    DbCommand cmd_Sal2 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLsalary2);
                    GARRERIAMain.DbMain.AddInParameter(cmd_Sal2, "EMPLOYEE_HR_CD", DbType.String, employee_cd);
                    GARRERIAMain.DbMain.AddInParameter(cmd_Sal2, "DATE_FROM", DbType.DateTime, date_effective);
                    object objSal2 = GARRERIAMain.DbMain.ExecuteScalar(cmd_Sal2);
                    if (objSal2 != null && objSal2 != DBNull.Value)
                    {
                        dFactor = Convert.ToDecimal(objSal2);
                    }
                }
            }
            else
            {
                dFactor = 1;
                pr_factor = dPosition;
                // Lay tu HR_EMPLOYEE_SALARY_LINE
                string strSQLsalary = "SELECT sum(a.amount_line) a_sum FROM Hr_Employee_POSITION p left join HR_EMPLOYEE_SALARY_LINE a on p.Employee_HR_ID = a.Employee_HR_ID WHERE p.Employee_HR_CD = " + GARRERIAMain.BuildParameterName("EMPLOYEE_HR_CD") +
                    " AND p.pr_salarytype_id = " + GARRERIAMain.BuildParameterName("SALARY_TYPE_ID") +
                    " AND (" + GARRERIAMain.BuildParameterName("DATE_EFFECTIVE") + " BETWEEN p.DATE_EFFECTIVE AND ISNULL(p.DATE_END, '3000-12-30')) ";
                DbCommand cmd_Sal = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLsalary);
                GARRERIAMain.DbMain.AddInParameter(cmd_Sal, "EMPLOYEE_HR_CD", DbType.String, employee_cd);
                GARRERIAMain.DbMain.AddInParameter(cmd_Sal, "SALARY_TYPE_ID", DbType.String, salary_type_id);
                GARRERIAMain.DbMain.AddInParameter(cmd_Sal, "DATE_EFFECTIVE", DbType.DateTime, date_effective);
                object objSal = GARRERIAMain.DbMain.ExecuteScalar(cmd_Sal);
                if (objSal != null && objSal != DBNull.Value)
                {
                    dSalary = Convert.ToDecimal(objSal);
                }
                else
                {
                    // Lay tu Hr_Employee_AMOUNT_LINE
                    string strSQLsalary2 = "SELECT sum(a.amount) a_sum FROM Hr_Employee_POSITION p left join Hr_Employee_AMOUNT_LINE a on p.Employee_HR_ID = a.Employee_HR_ID WHERE p.Employee_HR_CD = " + GARRERIAMain.BuildParameterName("EMPLOYEE_HR_CD") +
                        " AND (" + GARRERIAMain.BuildParameterName("DATE_FROM") + " BETWEEN p.DATE_EFFECTIVE AND ISNULL(p.DATE_END, '3000-12-30')) ";
                    DbCommand cmd_Sal2 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLsalary2);
                    GARRERIAMain.DbMain.AddInParameter(cmd_Sal2, "EMPLOYEE_HR_CD", DbType.String, employee_cd);
                    GARRERIAMain.DbMain.AddInParameter(cmd_Sal2, "DATE_FROM", DbType.DateTime, date_effective);
                    object objSal2 = GARRERIAMain.DbMain.ExecuteScalar(cmd_Sal2);
                    if (objSal2 != null && objSal2 != DBNull.Value)
                    {
                        dSalary = Convert.ToDecimal(objSal2);
                    }
                }
            }
            // For example, with a factor of 0, no salary or amount lines, and a band amount of 6,
            // dSalary becomes 6 and the result is 6 * 1.
            if (dSalary == 0)
            {
                dSalary = pr_factor;
            }

            #endregion
            return dSalary * dFactor;
        }

        /// <summary>
        /// Returns an amount from the first band-position row for the position, the grade
        /// (salary_type_id) and the date that passes both Functions.InListAbsolute checks. It
        /// returns 0 when no row passes.
        /// </summary>
        public decimal GetAmountPosition(string position_id, string pr_organization_id, DateTime date_effective, string salary_type_id, bool poa, bool all)
        {
            decimal dSalary = 0;
            string strSQL2 = "SELECT d.* FROM HR_EMPLOYEE_BANDPOSITION d WHERE d.POSITION_HR_ID = " + GARRERIAMain.BuildParameterName("POSITION_HR_ID") +
                " and d.PR_BANDPOSITIONGRADE_ID = " + GARRERIAMain.BuildParameterName("SALARY_TYPE_ID") +
                "  AND (" + GARRERIAMain.BuildParameterName("DATE_EFFECTIVE") + " BETWEEN d.DATE_EFFECTIVE AND ISNULL(d.DATE_END, '3000-12-30')) ";
            DbCommand cmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL2);
            GARRERIAMain.DbMain.AddInParameter(cmd2, "POSITION_HR_ID", DbType.String, position_id);
            GARRERIAMain.DbMain.AddInParameter(cmd2, "SALARY_TYPE_ID", DbType.String, salary_type_id);
            GARRERIAMain.DbMain.AddInParameter(cmd2, "DATE_EFFECTIVE", DbType.DateTime, date_effective);
            DataTable rnl2 = GARRERIAMain.DbMain.LoadDataTable(cmd2, "rnl2");
            foreach (DataRow row in rnl2.Rows)
            {
                string s_org = row["PR_ORGANIZATION_HR_CD"].ToString();
                // Asterisks are removed from the stored organization list before the organization
                // is checked against it.
                s_org = s_org.Replace("*", "");
                if (Functions.InListAbsolute(position_id, row["POSITION_HR_CD_LIST"].ToString()))
                {
                    if (Functions.InListAbsolute(pr_organization_id, s_org))
                    {
                        #region "Case 1"
                        if (poa == false)
                        {
                            // For example, with A1 = 3, A2 = 1 and A_FACTOR = 1.5, this gives (3 +
                            // 1) * 1.5 = 6, while all = false gives just 3. Convert.ToDecimal
                            // throws on a DBNull column.
                            if (all)
                            {
                                dSalary = (Convert.ToDecimal(row["A1"]) + Convert.ToDecimal(row["A2"])) * Convert.ToDecimal(row["A_FACTOR"]);
                                break;
                            }
                            else
                            {
                                dSalary = Convert.ToDecimal(row["A1"]);
                                break;
                            }
                        }
                        else
                        {
                            if (all)
                            {
                                // The poa branch uses the A3 and A4 columns in the same way that
                                // the other branch uses A1 and A2.
                                dSalary = (Convert.ToDecimal(row["A3"]) + Convert.ToDecimal(row["A4"])) * Convert.ToDecimal(row["A_FACTOR"]);
                                break;
                            }
                            else
                            {
                                dSalary = Convert.ToDecimal(row["A3"]);
                                break;
                            }
                        }
                        #endregion
                    }
                }
            }
            return dSalary;
        }

        #region "Properties"
        /// <summary>
        /// Controls 2, 5, 6 and 7 read the matching rpt_PartValue system variable, while controls
        /// 1, 3 and 4 read the rpt_PartControl variable of the same name.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "rpt_PartControl1": return GARRERIAMain.SystemVars["rpt_PartControl1"].ToString().Trim();
                case "rpt_PartControl2": return GARRERIAMain.SystemVars["rpt_PartValue2"].ToString().Trim();
                case "rpt_PartControl3": return GARRERIAMain.SystemVars["rpt_PartControl3"].ToString().Trim();
                case "rpt_PartControl4": return GARRERIAMain.SystemVars["rpt_PartControl4"].ToString().Trim();
                case "rpt_PartControl5": return GARRERIAMain.SystemVars["rpt_PartValue5"].ToString().Trim();
                case "rpt_PartControl6": return GARRERIAMain.SystemVars["rpt_PartValue6"].ToString().Trim();
                case "rpt_PartControl7": return GARRERIAMain.SystemVars["rpt_PartValue7"].ToString().Trim();
                // Builds localized labels with a two-digit day, a two-digit month and a four-digit
                // year, each separated by a space. For example, day 5 is written as "05".
                case "today_day":
                    string[] strDate = new string[11];
                    strDate[0] = GARRERIAMain.MsgManager.Localize("Common_nameDay");
                    strDate[1] = " ";
                    strDate[2] = DateTime.Today.Day.ToString("00");
                    strDate[3] = " ";
                    strDate[4] = GARRERIAMain.MsgManager.Localize("Common_nameMonth");
                    strDate[5] = " ";
                    strDate[6] = DateTime.Today.Month.ToString("00");
                    strDate[7] = " ";
                    strDate[8] = GARRERIAMain.MsgManager.Localize("Common_nameYear");
                    strDate[9] = " ";
                    strDate[10] = DateTime.Today.Year.ToString("0000");
                    return string.Concat(strDate);
                case "pr_organization_id":
                    // The value comes from an employee-name lookup keyed by the POSITION_HR_ID
                    // system variable, not from an organization.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["POSITION_HR_ID"].ToString().Trim());
                case "dm_department_id":
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["POSITION_HR_ID"].ToString().Trim(), DateTime.Today);
                // Names without a case, such as rpt_PartControl8 and rpt_PartControl9, get an
                // empty string.
                default: return "";
            }
        }
        /// <summary>
        /// Lists every parameter name that the report asks GetParameter for. Each name here is
        /// resolved by GetParameter, either through a case or through the default empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList paraList = new ArrayList();
            paraList.Add("rpt_PartControl1");
            paraList.Add("rpt_PartControl2");
            paraList.Add("rpt_PartControl3");
            paraList.Add("rpt_PartControl4");
            paraList.Add("rpt_PartControl5");
            paraList.Add("rpt_PartControl6");
            paraList.Add("rpt_PartControl7");
            paraList.Add("rpt_PartControl8");
            paraList.Add("today_day");
            paraList.Add("rpt_PartControl9");
            paraList.Add("pr_organization_id");
            paraList.Add("dm_department_id");
            return paraList;
        }
        #endregion
        /// <summary>
        /// Disposes the component container when it was created, then lets TransactionOutput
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
        #endregion

    }
}
