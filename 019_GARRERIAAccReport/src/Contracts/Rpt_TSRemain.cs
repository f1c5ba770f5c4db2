/*
 * Builds a remaining-amount table with four fixed rows. For each cost group it takes planned
 * amounts from the planning view in the separate database, subtracts amounts posted in LEDGER_VIEW
 * (read through GARRERIAMain.DbMain), and appends one bold row with the difference. The empty
 * table layout comes from the same zero-row query as the plan report, but here LIST_ORDER is text
 * holding the codes "01" to "04". FilterString itself is left unchanged: planning queries use a
 * copy with JOB_ID replaced by PROJECT_ID, and ledger queries use it as given.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Configuration;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Contracts
{
    /// <summary>
    /// Report whose CalculateReport fills Template_Table_Tmp with plan-minus-ledger amounts for
    /// direct costs, subconsultant costs and two salary lines.
    /// </summary>
    [Serializable]
    public class Rpt_TSRemain : GARRERIAReport
    {
        private string mDesDatabase = string.Empty;
        /// <summary>
        /// Empty until CalculateReport builds it from four appSettings keys. It is used only for
        /// the planning-view queries.
        /// </summary>
        private String mTSHRCnnString = String.Empty;

        /// <summary>
        /// Passes the report code and main object to the base class and does no setup of its own.
        /// </summary>
        public Rpt_TSRemain(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            
        }

        /// <summary>
        /// Each group's plan query and ledger query must both finish before its row is added,
        /// because the row takes the local total at that moment.
        /// </summary>
        public override void CalculateReport()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            mTSHRCnnString = "Database=" + config.AppSettings.Settings["TSHRDATABASENAME"].Value
                         + ";Server=" + config.AppSettings.Settings["TSHRSERVERNAME"].Value
                         + ";User ID=" + config.AppSettings.Settings["TSHRUSERID"].Value
                         + ";Password=" + config.AppSettings.Settings["TSHRPASSWORD"].Value + ";";
            
            string sql;
            #region create table tmp
                // The 1=0 predicate returns no rows, so Fill only creates the columns of
                // Template_Table_Tmp.
                sql = "select '' as PROJECT_ID,'' as DESCRIPTION,FEE AS QUANTITY, FEE  AS UNIT_PRICE,FEE AS AMOUNT from JOB_PLANNING_RCEE_VIEW where   1=0";
                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);

                    a.Fill(DataSet, Template_Table_Tmp);
                }
                // LIST_ORDER is a string with an empty default. The rows set two-digit codes, so
                // text sorting matches numeric order.
                var dc = new DataColumn("LIST_ORDER", Type.GetType("System.String"));
                dc.DefaultValue = string.Empty;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                dc = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
                dc.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            #endregion
            #region direct cost
                // Starts as the planned OPE total and then has ledger amounts subtracted. Example:
                // planned 500 and posted 320 give 180.
                decimal renbevan_ck = 0;
                // Replace returns a new string, so FilterString keeps JOB_ID for the ledger query
                // below.
                sql = "select PROJECT_ID,SUM(OPE_AMOUNT) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='OPE' AND " + FilterString.Replace("JOB_ID", "PROJECT_ID") 
                    + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY PROJECT_ID";
                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    DataTable tbl = new DataTable();
                    a.Fill(tbl);
                    // Every returned project row is summed, and NULL amounts are skipped.
                    foreach (DataRow r in tbl.Rows)
                        if (r["AMOUNT"] != DBNull.Value)
                            renbevan_ck += (decimal)r["AMOUNT"];
                }
                // Ledger side: credit entries on accounts starting 621 or 623 to 627, with a
                // contra account starting 154, dated within the period and grouped by job.
                sql = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '623%' or ACCOUNT_ID LIKE '624%' or ACCOUNT_ID LIKE '625%' or ACCOUNT_ID LIKE '626%' or ACCOUNT_ID LIKE '627%' or ACCOUNT_ID LIKE '621%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
                // Runs through DbMain rather than the connection string above, so ledger figures
                // come from that database.
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                DataTable tbl1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tmp");
                // Subtracts each job's posted sum. The result is negative when more was posted
                // than planned.
                foreach (DataRow r in tbl1.Rows)
                    if (r["AMOUNT"] != DBNull.Value)
                        renbevan_ck -= (decimal)r["AMOUNT"];
                // Fixed code "01" places direct costs first.
                DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["LIST_ORDER"] = "01";
                row["FONT_BOLD"] = 1;
                row["DESCRIPTION"] = "Direct Costs(Project)";
                row["QUANTITY"] = 0;
                row["UNIT_PRICE"] = 0;
                row["AMOUNT"] = renbevan_ck;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            #endregion
                decimal renbevan_stc = 0;
            #region subconsutancy
                // Planned fees for EMPLOYEE_LEVEL_ID '7' on tasks other than '06', the same split
                // the plan report uses for subconsultant costs.
                sql = "select PROJECT_ID,SUM(FEE) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='FEE' AND " + FilterString.Replace("JOB_ID", "PROJECT_ID") 
                    + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) 
                    + " AND EMPLOYEE_LEVEL_ID = '7' AND TASK_TYPE_ID <> '06' GROUP BY PROJECT_ID";
                
                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    DataTable tbl = new DataTable();
                    a.Fill(tbl);
                    foreach (DataRow r in tbl.Rows)
                        if (r["AMOUNT"] != DBNull.Value)
                            renbevan_stc += (decimal)r["AMOUNT"];
                }
                // Posted amounts on accounts starting 6222 are subtracted from the subconsultant
                // plan.
                sql = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '6222%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                tbl1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tmp");
                foreach (DataRow r in tbl1.Rows)
                    if (r["AMOUNT"] != DBNull.Value)
                        renbevan_stc -= (decimal)r["AMOUNT"];
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["LIST_ORDER"] = "02";
                row["FONT_BOLD"] = 1;
                row["DESCRIPTION"] = "Subconsultant Costs";
                row["QUANTITY"] = 0;
                row["UNIT_PRICE"] = 0;
                row["AMOUNT"] = renbevan_stc;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            #endregion
                decimal renbevan_luong = 0;
            #region luong nhan vien
                // Planned fees for all other employee levels on tasks other than '06'. Only AMOUNT
                // is read from the result.
                sql = "select PROJECT_ID,SUM(HOURS/8) AS QUANTITY, SUM(FEE) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='FEE' AND " + FilterString.Replace("JOB_ID", "PROJECT_ID") + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                    + " AND EMPLOYEE_LEVEL_ID <> '7' AND TASK_TYPE_ID <> '06' GROUP BY PROJECT_ID";
                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    DataTable tbl = new DataTable();
                    a.Fill(tbl);
                    foreach (DataRow r in tbl.Rows)
                        if (r["AMOUNT"] != DBNull.Value)
                            renbevan_luong += (decimal)r["AMOUNT"];
                }
                // Posted amounts on accounts starting 62211 are subtracted from project salary.
                sql = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '62211%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                tbl1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tmp");
                foreach (DataRow r in tbl1.Rows)
                    if (r["AMOUNT"] != DBNull.Value)
                        renbevan_luong -= (decimal)r["AMOUNT"];
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["LIST_ORDER"] = "03";
                row["FONT_BOLD"] = 1;
                row["DESCRIPTION"] = "Project Salary";
                row["QUANTITY"] = 0;
                row["UNIT_PRICE"] = 0;
                row["AMOUNT"] = renbevan_luong;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                decimal renbevan_luong1 = 0;
                // Same plan query limited to TASK_TYPE_ID '06', kept in its own total
                // renbevan_luong1.
                sql = "select PROJECT_ID,SUM(HOURS/8) AS QUANTITY, SUM(FEE) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='FEE' AND " + FilterString.Replace("JOB_ID", "PROJECT_ID") + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                    + " AND EMPLOYEE_LEVEL_ID <> '7' AND TASK_TYPE_ID = '06' GROUP BY PROJECT_ID";
                using (var cnn = new SqlConnection(mTSHRCnnString))
                {
                    cnn.Open();
                    SqlDataAdapter a = new SqlDataAdapter(sql, cnn);
                    DataTable tbl = new DataTable();
                    a.Fill(tbl);
                    foreach (DataRow r in tbl.Rows)
                        if (r["AMOUNT"] != DBNull.Value)
                            renbevan_luong1 += (decimal)r["AMOUNT"];
                }
                // Posted amounts on accounts starting 62212 are subtracted from internal salary.
                sql = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '62212%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD'  AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                tbl1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tmp");
                foreach (DataRow r in tbl1.Rows)
                    if (r["AMOUNT"] != DBNull.Value)
                        renbevan_luong1 -= (decimal)r["AMOUNT"];
                // Fixed code "04" makes Internal Salary the last row.
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["LIST_ORDER"] = "04";
                row["FONT_BOLD"] = 1;
                row["DESCRIPTION"] = "Internal Salary";
                row["QUANTITY"] = 0;
                row["UNIT_PRICE"] = 0;
                row["AMOUNT"] = renbevan_luong1;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            #endregion
            
        }

        
    }
}
