/*
 * Produces an HR headcount report with one row per organization. Each row holds the number of
 * employees on the default status as of the period's end. The root organization's row also splits
 * the employees whose leave date falls inside the period into AVC and VUOT. RunReport rebuilds the
 * inherited DataTable in LoadData, which needs mFilterString and ReportPeriod already set, and
 * then calls SetDataSource and SetParameter. GetParameter and GetPrarameterList supply named
 * report values from system variables, localized text and the dtbOrg field.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ReportBase;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Hr_Plan_Employee_TP : GARRERIA.Base.Forms.TransactionOutput
    {

        /// <summary>
        /// Source for the strMaDVCT, strMaDonVCT, strOrg and strTitle parameters. It starts empty,
        /// and while it has no rows GetParameter returns fallback values for those names.
        /// </summary>
        DataTable dtbOrg = new DataTable();

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fallback returned for strMaDVCT when dtbOrg has no rows; it starts as an empty string.
        /// </summary>
        string reportTitle = string.Empty;


        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Rpt_Hr_Plan_Employee_TP()
        {
            // Creates the designer container that Dispose later releases.
            InitializeComponent();
        }

        /// <summary>
        /// Passes null as the base's second argument and does not call InitializeComponent, so
        /// components stays null for forms built this way.
        /// </summary>
        public Rpt_Hr_Plan_Employee_TP(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {

        }

        /// <summary>
        /// Thưc hiện lấy dữ liệu rồi Format dữ liệu với báo cáo đang dùng
        /// </summary>
        public override void RunReport()
        {
            // LoadData replaces the inherited DataTable, so it runs before the data source and
            // parameters are set from it.
            LoadData();
            //
            SetDataSource();
            //
            SetParameter();
        }

        protected void LoadData()
        {

            // Splits the filter expression into its AND-joined conditions. The last piece in which
            // org_id appears past its first character becomes the organization condition.
            string[] strFilter = Functions.ParseStringbySymbol(mFilterString, " AND ");
            string tongSoNguoiLD = GARRERIAMain.MsgManager.Localize("Tổng số người lao động");
            string totalEmployee = GARRERIAMain.MsgManager.Localize("Total Employee");
            string org_id = string.Empty;
            foreach (string strOrg in strFilter)
            {
                if (strOrg.IndexOf("org_id") > 0)
                {
                    org_id = strOrg;
                }
            }

            DbCommand dbcmd;
            decimal avc = 0m;
            decimal vuot = 0m;
            // NumberTP, AVC and VUOT start as zero placeholders that the loop below fills. The
            // period start and end are selected as parameters so that every row carries its own
            // date range, which the loop reads back.
            string sql = "SELECT o.org_code, o.org_name, 0.0 AS NumberTP, 0.0 AS AVC, 0.0 AS VUOT, "
                                    + GARRERIAMain.BuildParameterName("per_day_start") + " AS per_day_start, "
                                    + GARRERIAMain.BuildParameterName("per_day_end") + " AS per_day_end FROM Dm_HR_Organization o";
            // The root org code is looked up once and compared with each row's org_code below.
            string rootOrg = GetRootOrganization();
            // With no org_id condition every organization is listed; otherwise the filter piece is
            // inserted as written into the WHERE clause.
            if (org_id == string.Empty)
            {
                sql = sql + " WHERE 1 = 1";
            }
            else
            {
                sql = sql + " WHERE " + org_id;
            }
            sql = sql + " ORDER BY o.org_code";
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // These bindings supply the per_day_start and per_day_end columns selected above.
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "per_day_start", DbType.DateTime, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "per_day_end", DbType.DateTime, ReportPeriod.DayEnd);

            // The previous table's rows are cleared before a newly loaded table is assigned to the
            // same property.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DataTable = GARRERIAMain.DbMain.LoadDataTable(dbcmd, tablename);
            avc = decimal.Zero;
            vuot = decimal.Zero;
            foreach (DataRow dtrow in DataTable.Rows)
            {
                string strWhere = string.Empty;
                // The root organization counts all employees through the condition "1 = 1". That
                // exact text is also what makes FillData_EmployeeCount compute the leaver split,
                // so every other row keeps AVC and VUOT at zero.
                if (dtrow["org_code"].ToString() == rootOrg)
                {
                    strWhere = "1 = 1";
                    dtrow["NumberTP"] = FillData_EmployeeCount(string.Empty, strWhere, out avc, out vuot, Convert.ToDateTime(dtrow["per_day_start"]), Convert.ToDateTime(dtrow["per_day_end"]));
                    dtrow["AVC"] = avc;
                    dtrow["VUOT"] = vuot;
                }

                else
                {
                    // Any other organization counts employees across the org list returned for its
                    // code, wrapped into an IN condition on e.org_id.
                    strWhere = GARRERIA.Base.Business.Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, dtrow["org_code"].ToString());
                    strWhere = "e.org_id IN (" + strWhere + ")";

                    dtrow["NumberTP"] = FillData_EmployeeCount(string.Empty, strWhere, out avc, out vuot, Convert.ToDateTime(dtrow["per_day_start"]), Convert.ToDateTime(dtrow["per_day_end"]));
                    dtrow["AVC"] = avc;
                    dtrow["VUOT"] = vuot;
                }
            }

            // Marks the values written in the loop as unchanged, so the table holds no pending row
            // edits.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Đếm số nhân viên trong tổ chức 
        /// </summary>
        /// <param name="strWhere">strWhere là điếu kiện đặt biệt org_code </param>
        /// <returns></returns>
        private int FillData_EmployeeCount(string strOrgCode, string strWhere, out int numberTP, out int avc, out int vuot, DateTime dat_from, DateTime dat_to)
        {
            // Int variant of the decimal overload below, running the same two queries. It also
            // returns the headcount through numberTP as well as the return value.
            vuot = numberTP = avc = 0;
            string sql = "SELECT e.employee_id FROM Hr_Employee e WHERE e.date_in <= " + GARRERIAMain.BuildParameterName("per_day_start")
                                    + " AND (e.date_out IS NULL OR e.date_out > " + GARRERIAMain.BuildParameterName("per_day_start")
                                    + ") AND (e.date_end IS NULL OR e.date_end > " + GARRERIAMain.BuildParameterName("per_day_start")
                                    + ") AND e.status_code = " + GARRERIAMain.BuildParameterName("status_code")
                                    + " AND (" + strWhere + ")";
            DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter named per_day_start is bound to dat_to, so the headcount is taken as
            // of the period's end: hired on or before it, and neither left nor ended by it.
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "per_day_start", DbType.DateTime, dat_to);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "status_code", DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

            // The headcount is the number of rows returned by the query, not a SQL COUNT.
            numberTP = GARRERIAMain.DbMain.LoadDataTable(dbcmd, "HR_EmployeeTPV").Rows.Count;

            // Only the exact text "1 = 1", which LoadData passes for the root organization,
            // triggers the leaver split.
            if (strWhere.Equals("1 = 1"))
            {
                // Leavers are employees whose date_out lies between dat_from and dat_to inclusive,
                // with no organization condition applied.
                sql = "SELECT e.status_code FROM Hr_Employee e WHERE e.date_out >= " + GARRERIAMain.BuildParameterName("per_day_start")
                                        + " AND e.date_out <= " + GARRERIAMain.BuildParameterName("per_day_end");
                dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, "per_day_start", DbType.DateTime, dat_from);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, "per_day_end", DbType.DateTime, dat_to);
                DataTable dtb = GARRERIAMain.DbMain.LoadDataTable(dbcmd, "HR_EmployeeMcVL");
                foreach (DataRow dtrow in dtb.Rows)
                {
                    // Leavers whose status equals EMPLOYEE_STATUS go to avc and any other status
                    // to vuot. For example, three leavers with statuses EMPLOYEE_STATUS, X and Y
                    // give avc 1 and vuot 2.
                    if (dtrow["status_code"].ToString() == GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS)
                        avc++;
                    else
                        vuot++;
                }
            }
            return numberTP;
        }

        /// <summary>
        /// Đếm số nhân viên trong tổ chức 
        /// </summary>
        /// <param name="strWhere">strWhere là điếu kiện đặt biệt org_code </param>
        /// <returns></returns>
        private decimal FillData_EmployeeCount(string strOrgCode, string strWhere, out decimal avc, out decimal vuot, DateTime dat_from, DateTime dat_to)
        {
            // Same logic as the int overload, but the counts are decimals to match how LoadData
            // stores NumberTP, AVC and VUOT.
            decimal numberTP = decimal.Zero;
            vuot = avc = decimal.Zero;
            // So luong nhan vien tan dung
            string sql = "SELECT e.employee_id FROM Hr_Employee e WHERE e.date_in <= " + GARRERIAMain.BuildParameterName("per_day_start")
                                    + " AND (e.date_out IS NULL OR e.date_out > " + GARRERIAMain.BuildParameterName("per_day_start")
                                    + ") AND (e.date_end IS NULL OR e.date_end > " + GARRERIAMain.BuildParameterName("per_day_start")
                                    + ") AND e.status_code = " + GARRERIAMain.BuildParameterName("status_code")
                                    + " AND (" + strWhere + ")";
            DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // As in the int overload, per_day_start takes dat_to, so the headcount is as of the
            // period's end.
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "per_day_start", DbType.DateTime, dat_to);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "status_code", DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            numberTP = GARRERIAMain.DbMain.LoadDataTable(dbcmd, "HR_EmployeeTPV").Rows.Count;
            // Other organizations return with avc and vuot still zero.
            if (strWhere.Equals("1 = 1"))
            {
                sql = "SELECT e.status_code FROM Hr_Employee e WHERE e.date_out >= " + GARRERIAMain.BuildParameterName("per_day_start")
                                        + " AND e.date_out <= " + GARRERIAMain.BuildParameterName("per_day_end");
                dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, "per_day_start", DbType.DateTime, dat_from);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, "per_day_end", DbType.DateTime, dat_to);
                foreach (DataRow dtrow in GARRERIAMain.DbMain.LoadDataTable(dbcmd, "HR_EmployeeMcVL").Rows)
                {
                    if (dtrow["status_code"].ToString() == GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS)
                        avc += 1;
                    else
                        vuot += 1;
                }
            }
            return numberTP;
        }

        /// <summary>
        /// Lấy mã tổ chức gốc
        /// </summary>
        /// <returns></returns>
        public string GetRootOrganization()
        {
            // Returns the org_code of the first organization in table order with an empty
            // parent_org_id. If none has one, the result is empty and LoadData matches no row with
            // a non-empty code as root.
            string org_id = string.Empty;
            foreach (DataRow dtr in GARRERIAMain.TableManager.LoadTableDefinition("Dm_HR_Organization").Rows)
            {
                if (dtr["parent_org_id"].ToString().Equals(string.Empty))
                {
                    org_id = dtr["org_code"].ToString();
                    break;
                }
            }
            return org_id;
        }

        public string GetNumber(decimal num)
        {
            // Formats the integer part with dot thousands separators. The text before the first
            // comma is kept, and a dot is inserted every three characters counting from the right.
            string string_number = num.ToString();
            string string_s = string_number.Split(new char[] { ',' })[0];
            // length keeps the original length and dots are inserted from right to left, so
            // earlier positions do not shift. For example, "1234567" gets a dot at index 4, then
            // at index 1, giving "1.234.567".
            for (int length = string_s.Length, index_dot = 3; index_dot < length; index_dot += 3)
            {
                string_s = string_s.Insert(length - index_dot, ".");
            }

            return string_s;
        }

        protected override string GetParameter(string paraname)
        {
            // Maps each report parameter name to its value; names not listed fall through to an
            // empty string.
            switch (paraname)
            {
                case "strMaDVCT":
                    // The four dtbOrg-based names read only the first row; with no rows strMaDVCT
                    // falls back to reportTitle and the others to empty.
                    if (dtbOrg.Rows.Count > 0)
                    {
                        return dtbOrg.Rows[0]["strMaDVCT"].ToString();
                    }
                    return reportTitle;
                case "org_code":
                    // System variable values are trimmed before use.
                    return GARRERIAMain.SystemVars["org_code"].ToString().Trim();
                case "sys_rpt":
                    return GARRERIAMain.SystemVars["sys_rpt"].ToString().Trim();
                case "strMaDonVCT":
                    if (dtbOrg.Rows.Count > 0)
                    {
                        return dtbOrg.Rows[0]["strMaDonVCT"].ToString();
                    }
                    return string.Empty;
                case "strOrg":
                    if (dtbOrg.Rows.Count > 0)
                    {
                        return dtbOrg.Rows[0]["strOrg"].ToString();
                    }
                    return string.Empty;
                case "strTitle":
                    if (dtbOrg.Rows.Count > 0)
                    {
                        return dtbOrg.Rows[0]["strTitle"].ToString();
                    }
                    return string.Empty;
                // This case and the next three return the trimmed system variables t1, t2, p1 and
                // t3 in turn.
                case "tsp_BVTN":
                    return GARRERIAMain.SystemVars["t1"].ToString().Trim();
                case "tsp_Total":
                    return GARRERIAMain.SystemVars["t2"].ToString().Trim();
                case "per_text":
                    return GARRERIAMain.SystemVars["p1"].ToString().Trim();
                case "tsp_CBP":
                    return GARRERIAMain.SystemVars["t3"].ToString().Trim();
                case "strCompany":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("CompanyName", "CompanyName");
                // Joins, with dots, a localized label and today's day, a second label and the
                // month, then a third label and the year.
                case "DayInMonted":
                    return GARRERIAMain.MsgManager.Localize("Ngày") + "." + DateTime.Today.Day.ToString()
                        + "." + GARRERIAMain.MsgManager.Localize("Tổng số người lao động") + "." + DateTime.Today.Month.ToString()
                        + "." + GARRERIAMain.MsgManager.Localize("Total Employee") + "." + DateTime.Today.Year.ToString();
            }
            return "";

        }

        public override ArrayList GetPrarameterList()
        {
            // Names of the parameters GetParameter answers; the report requests values by these
            // names.
            ArrayList parameterList = new ArrayList();
            parameterList.Add("strMaDVCT");
            parameterList.Add("org_code");
            parameterList.Add("tsp_BVTN");
            parameterList.Add("tsp_Total");
            parameterList.Add("sys_rpt");
            parameterList.Add("per_text");
            parameterList.Add("tsp_CBP");
            parameterList.Add("strCompany");
            parameterList.Add("DayInMonted");
            parameterList.Add("strMaDVCT");
            parameterList.Add("strMaDonVCT");
            parameterList.Add("strOrg");
            parameterList.Add("strTitle");
            return parameterList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null when the form was built through the second constructor, hence
                // the check.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
