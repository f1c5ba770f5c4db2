/*
 * Builds a project plan report from a planning view in a separate database, whose connection
 * settings come from the application's config file. CalculateReport opens a new SqlConnection for
 * each query. It first creates an empty Template_Table_Tmp table in the inherited DataSet and adds
 * LIST_ORDER and FONT_BOLD columns. It then appends revenue, cost items with bold group totals,
 * derived value rows and ratio rows. Running totals kept in local decimals feed the later derived
 * rows, so the sections must run in the order shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Contracts
{
    /// <summary>
    /// Report whose CalculateReport fills Template_Table_Tmp with plan figures. After a run, the
    /// public TFM field holds the overall fee multiplier.
    /// </summary>
    [Serializable]
    public class Rpt_TSCostPlan : GARRERIAReport
    {
        /// <summary>
        /// Set at the end of CalculateReport to the same value as the Total Fee Multiplier row. It
        /// stays 0 when salary plus subconsultant fees is not positive.
        /// </summary>
        public decimal TFM = 0;
        private string mDesDatabase = string.Empty;
        /// <summary>
        /// Empty until CalculateReport builds it from four appSettings keys. Every planning query
        /// then uses it for its own connection.
        /// </summary>
        private String mTSHRCnnString = String.Empty;

        /// <summary>
        /// Passes the report code and main object to the base class and does no setup of its own.
        /// </summary>
        public Rpt_TSCostPlan(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            
        }

        /// <summary>
        /// Each group total is added to the table after its items but gets a lower LIST_ORDER
        /// number, reserved before the items are read. Row order in the table therefore differs
        /// from LIST_ORDER order.
        /// </summary>
        public override void CalculateReport()
        {
            // OpenExeConfiguration(None) reads the running executable's config file. If a key is
            // missing, Settings[...] returns null and the .Value access throws.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            mTSHRCnnString = "Database=" + config.AppSettings.Settings["TSHRDATABASENAME"].Value
                         + ";Server=" + config.AppSettings.Settings["TSHRSERVERNAME"].Value
                         + ";User ID=" + config.AppSettings.Settings["TSHRUSERID"].Value
                         + ";Password=" + config.AppSettings.Settings["TSHRPASSWORD"].Value + ";";

            // The planning view names the column PROJECT_ID where the filter says JOB_ID. This
            // assignment changes FilterString itself, so any code reading it after this point sees
            // PROJECT_ID.
            FilterString = FilterString.Replace("JOB_ID", "PROJECT_ID");

            string sql;
            #region create table tmp
                // The 1=0 predicate returns no rows, so Fill only creates the column layout: two
                // empty text columns and three columns typed like FEE.
                sql = "select '' as PROJECT_ID,'' as DESCRIPTION,FEE AS QUANTITY, FEE  AS UNIT_PRICE,FEE AS AMOUNT from JOB_PLANNING_RCEE_VIEW where   1=0";
                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    // Fill with a table name creates Template_Table_Tmp in DataSet with the
                    // query's columns.
                    a.Fill(DataSet, Template_Table_Tmp);
                }
                // The view has no LIST_ORDER or FONT_BOLD column, so both are added here with
                // default 0.
                var dc = new DataColumn("LIST_ORDER", Type.GetType("System.Int32"));
                dc.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                dc = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
                dc.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            #endregion
                // Next free display position. Gross Revenue takes 1.
                int list_order = 1;
            #region lay thu nhap
                // Contract revenue: OPE_AMOUNT summed per project for PLAN_TYPE 'CONTR', with
                // DAY_START and DAY_END inside the report period.
                sql = "select PROJECT_ID,SUM(OPE_AMOUNT) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='CONTR' AND " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY PROJECT_ID";
                decimal doanh_thu = 0;

                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    DataTable tbl = new DataTable();
                    a.Fill(tbl);
                    DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row["LIST_ORDER"] = list_order;
                    row["FONT_BOLD"] = 1;
                    row["DESCRIPTION"] = "Gross Revenue";
                    row["QUANTITY"] = 0;
                    row["UNIT_PRICE"] = 0;
                    row["AMOUNT"] = 0;
                    // Only the first grouped row is read. An empty result or a NULL sum leaves the
                    // amount 0 and doanh_thu 0.
                    if (tbl.Rows.Count > 0)
                        if (tbl.Rows[0]["AMOUNT"] != DBNull.Value)
                        {
                            doanh_thu = (decimal)tbl.Rows[0]["AMOUNT"];
                            row["AMOUNT"] = doanh_thu;
                        }
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                    list_order++;
                }
            #endregion
            #region lay chi phi
                // Cost items for PLAN_TYPE 'OPE', grouped per project, expense type and unit
                // price. Each group becomes one indented line.
                sql = "select PROJECT_ID,EXPENSE_TYPE_ID,EXPENSE_TYPE_NAME,SUM(QTY) AS QUANTITY, UNIT_PRICE,SUM(OPE_AMOUNT) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='OPE' AND " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY PROJECT_ID,EXPENSE_TYPE_ID,EXPENSE_TYPE_NAME,UNIT_PRICE";
                decimal chi_phi_truc_tiep = 0;

                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    DataTable tbl = new DataTable();
                    a.Fill(tbl);
                    // Reserves the current number for the bold total, which can only be built
                    // after the loop sums the items. Example: with list_order 2 and three items,
                    // the items get 3, 4 and 5, the total gets 2, and list_order ends at 6.
                    int temp_list_order = list_order;
                    list_order++;
                    foreach (DataRow rw in tbl.Rows)
                    {
                        DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                        row["LIST_ORDER"] = list_order;
                        list_order++;
                        row["FONT_BOLD"] = 0;
                        // The three leading spaces indent item lines under their bold total.
                        row["DESCRIPTION"] = "   " + rw["EXPENSE_TYPE_NAME"];
                        row["QUANTITY"] = rw["QUANTITY"];
                        row["UNIT_PRICE"] = rw["UNIT_PRICE"];
                        row["AMOUNT"] = rw["AMOUNT"];
                        // This running sum is the direct cost used by every derived row below.
                        chi_phi_truc_tiep += (decimal)rw["AMOUNT"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                    }
                    DataRow row2 = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row2["LIST_ORDER"] = temp_list_order;
                    row2["FONT_BOLD"] = 1;
                    row2["DESCRIPTION"] = "Direct Costs(Project)";
                    row2["QUANTITY"] = 0;
                    row2["UNIT_PRICE"] = 0;
                    row2["AMOUNT"] = chi_phi_truc_tiep;
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row2);
                }
                // Project Value is revenue minus direct costs, e.g. 1000 - 300 = 700. It takes the
                // number after the last item.
                DataRow row1 = DataSet.Tables[Template_Table_Tmp].NewRow();
                row1["LIST_ORDER"] = list_order;
                row1["FONT_BOLD"] = 1;
                row1["DESCRIPTION"] = "Project Value";
                row1["QUANTITY"] = 0;
                row1["UNIT_PRICE"] = 0;
                row1["AMOUNT"] = doanh_thu - chi_phi_truc_tiep;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row1);
                // Together with the next increment, this leaves one LIST_ORDER number unused.
                // Example: Project Value at 6 means the next group's total gets 8.
                list_order++;
                list_order++;
            #endregion
            #region lay renbevan luong
                // Planned fees for EMPLOYEE_LEVEL_ID '7', excluding TASK_TYPE_ID '06', per task
                // and rate. HOURS/8 and RATE*8 restate hours and hourly rate in 8-hour units, so
                // 40 hours at rate 50 show as quantity 5 at 400, which matches a fee of 2000.
                sql = "select PROJECT_ID,TASK_ID,TASK_NAME,SUM(HOURS/8) AS QUANTITY, RATE*8 AS UNIT_PRICE,SUM(FEE) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='FEE' AND " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND EMPLOYEE_LEVEL_ID = '7' AND TASK_TYPE_ID <> '06' GROUP BY PROJECT_ID,TASK_ID,TASK_NAME,RATE";
                decimal renbevan_stc = 0;

                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    DataTable tbl = new DataTable();
                    a.Fill(tbl);
                    // Same reservation pattern as the cost group, here for the Subconsultant Costs
                    // total.
                    int temp_list_order = list_order;
                    list_order++;
                    foreach (DataRow rw in tbl.Rows)
                    {
                        DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                        row["LIST_ORDER"] = list_order;
                        list_order++;
                        row["FONT_BOLD"] = 0;
                        row["DESCRIPTION"] = "   " + rw["TASK_NAME"];
                        row["QUANTITY"] = rw["QUANTITY"];
                        row["UNIT_PRICE"] = rw["UNIT_PRICE"];
                        row["AMOUNT"] = rw["AMOUNT"];
                        renbevan_stc += (decimal)rw["AMOUNT"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                    }
                    DataRow row2 = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row2["LIST_ORDER"] = temp_list_order;
                    row2["FONT_BOLD"] = 1;
                    row2["DESCRIPTION"] = "Subconsultant Costs";
                    row2["QUANTITY"] = 0;
                    row2["UNIT_PRICE"] = 0;
                    row2["AMOUNT"] = renbevan_stc;
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row2);
                }
                // Net Revenue is revenue minus direct costs minus level-'7' fees, e.g. 1000 - 300
                // - 100 = 600.
                DataRow row3 = DataSet.Tables[Template_Table_Tmp].NewRow();
                row3["LIST_ORDER"] = list_order;
                list_order++;
                row3["FONT_BOLD"] = 1;
                row3["DESCRIPTION"] = "Net Revenue";
                row3["QUANTITY"] = 0;
                row3["UNIT_PRICE"] = 0;
                row3["AMOUNT"] = (doanh_thu - chi_phi_truc_tiep - renbevan_stc);
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row3);
                #region luong nhan vien
                decimal renbevan_luong = 0;
                // Fees for all other employee levels on tasks other than '06', as a single total
                // per project, shown as Project Salary.
                sql = "select PROJECT_ID,SUM(HOURS/8) AS QUANTITY, SUM(FEE) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='FEE' AND " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) 
                    + " AND EMPLOYEE_LEVEL_ID <> '7' AND TASK_TYPE_ID <> '06' GROUP BY PROJECT_ID";
                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    DataTable tbl = new DataTable();
                    a.Fill(tbl);
                    // The row is added before its values are set. It is the same object held by
                    // the table, so the assignments below still change the row shown.
                    DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row["LIST_ORDER"] = list_order;
                    list_order++;
                    row["FONT_BOLD"] = 0;
                    row["DESCRIPTION"] = "   Project Salary";
                    row["QUANTITY"] = 0;
                    row["UNIT_PRICE"] = 0;
                    row["AMOUNT"] = 0;
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                    // Only the first row is read. Its amount starts renbevan_luong, which collects
                    // both salary lines.
                    if (tbl.Rows.Count > 0)
                    {
                        row["QUANTITY"] = tbl.Rows[0]["QUANTITY"];
                        row["AMOUNT"] = tbl.Rows[0]["AMOUNT"];
                        renbevan_luong += (decimal)tbl.Rows[0]["AMOUNT"];
                    }
                    
                }
                // Same query limited to TASK_TYPE_ID '06', shown as Internal Salary. Its amount is
                // added to the same renbevan_luong.
                sql = "select PROJECT_ID,SUM(HOURS/8) AS QUANTITY, SUM(FEE) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='FEE' AND " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) 
                    + " AND EMPLOYEE_LEVEL_ID <> '7' AND TASK_TYPE_ID = '06' GROUP BY PROJECT_ID";
                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    DataTable tbl = new DataTable();
                    a.Fill(tbl);
                    DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row["LIST_ORDER"] = list_order;
                    list_order++;
                    row["FONT_BOLD"] = 0;
                    row["DESCRIPTION"] = "   Internal Salary";
                    row["QUANTITY"] = 0;
                    row["UNIT_PRICE"] = 0;
                    row["AMOUNT"] = 0;
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                    if (tbl.Rows.Count > 0)
                    {
                        row["QUANTITY"] = tbl.Rows[0]["QUANTITY"];
                        row["AMOUNT"] = tbl.Rows[0]["AMOUNT"];
                        renbevan_luong += (decimal)tbl.Rows[0]["AMOUNT"];
                    }
                }
                // Contribution is revenue minus all three cost groups, e.g. 1000 - 300 - 100 - 400
                // = 200.
                DataRow row4 = DataSet.Tables[Template_Table_Tmp].NewRow();
                row4["LIST_ORDER"] = list_order;
                list_order++;
                row4["FONT_BOLD"] = 1;
                row4["DESCRIPTION"] = "Contribution";
                row4["QUANTITY"] = 0;
                row4["UNIT_PRICE"] = 0;
                row4["AMOUNT"] = (doanh_thu - chi_phi_truc_tiep - renbevan_stc - renbevan_luong);
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row4);
                #endregion
                // Bold heading for the ratio rows. It always shows amount 0.
                DataRow row5 = DataSet.Tables[Template_Table_Tmp].NewRow();
                row5["LIST_ORDER"] = list_order;
                list_order++;
                row5["FONT_BOLD"] = 1;
                row5["DESCRIPTION"] = "KPI";
                row5["QUANTITY"] = 0;
                row5["UNIT_PRICE"] = 0;
                row5["AMOUNT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row5);
                DataRow row6 = DataSet.Tables[Template_Table_Tmp].NewRow();
                row6["LIST_ORDER"] = list_order;
                list_order++;
                row6["FONT_BOLD"] = 0;
                row6["DESCRIPTION"] = "   Fee Multiplier (FM)";
                row6["QUANTITY"] = 0;
                row6["UNIT_PRICE"] = 0;
                row6["AMOUNT"] = 0;
                // FM is Net Revenue divided by the salary total, e.g. 600 / 400 = 1.5. The guard
                // avoids dividing by zero and leaves 0 when salary is not positive.
                if (renbevan_luong > 0)
                    row6["AMOUNT"] = (doanh_thu - chi_phi_truc_tiep - renbevan_stc) / renbevan_luong;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row6);
                DataRow row7 = DataSet.Tables[Template_Table_Tmp].NewRow();
                row7["LIST_ORDER"] = list_order;
                list_order++;
                row7["FONT_BOLD"] = 1;
                row7["DESCRIPTION"] = "   Total Fee Multiplier (TFM):";
                row7["QUANTITY"] = 0;
                row7["UNIT_PRICE"] = 0;
                row7["AMOUNT"] = 0;
                // TFM is (revenue - direct costs) / (salary + subconsultant fees), e.g. 700 / 500
                // = 1.4. The same value is stored in the public field.
                if ((renbevan_luong + renbevan_stc) > 0)
                {
                    row7["AMOUNT"] = (doanh_thu - chi_phi_truc_tiep) / (renbevan_luong + renbevan_stc);
                    TFM = (doanh_thu - chi_phi_truc_tiep) / (renbevan_luong + renbevan_stc);
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row7);
                // The Margin row takes the current list_order without incrementing it, so it is
                // the last number used.
                DataRow row8 = DataSet.Tables[Template_Table_Tmp].NewRow();
                row8["LIST_ORDER"] = list_order;
                row8["FONT_BOLD"] = 0;
                row8["DESCRIPTION"] = "   Margin (%):";
                row8["QUANTITY"] = 0;
                row8["UNIT_PRICE"] = 0;
                row8["AMOUNT"] = 0;
                // Margin is Contribution as a percentage of revenue, e.g. 200 / 1000 * 100 = 20.
                // It stays 0 when revenue is not positive.
                if (doanh_thu > 0)
                    row8["AMOUNT"] = (doanh_thu - chi_phi_truc_tiep - renbevan_stc - renbevan_luong)/doanh_thu*100;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row8);
            #endregion
            
        }

        
    }
}
