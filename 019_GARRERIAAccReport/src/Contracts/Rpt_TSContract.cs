/*
 * Builds a contract plan report from the timesheet database's planning view: a schema-only query
 * creates the template table, then rows of plan type CONTR within the report period are summed
 * into a gross revenue line and two sections of expense-type detail. Each section's bold total row
 * gets a LIST_ORDER reserved before its detail lines are numbered, although it is appended after
 * them, so sorting by LIST_ORDER puts each total above its items. Every query opens its own SQL
 * Server connection from four application settings.
 */
namespace GARRERIA.AccReport.Contracts
{
	using System;
	using System.Data;
	using GARRERIA.ReportBase;
	using GARRERIA.Base.Systems;
    using System.Data.Common;
    using GARRERIA.Base.Utilities;
    using System.Configuration;
	
	/// <summary>
	/// Report type that sets up the same template table as the actual-cost report but reads only
	/// planned figures from JOB_PLANNING_RCEE_VIEW.
	/// </summary>
	[Serializable()]	
	public class Rpt_TSContract:GARRERIAReport
	{
        private string mDesDatabase = string.Empty;
        private string mTSHRCnnString = string.Empty;
		public Rpt_TSContract(string ma_baocao, GARRERIAMain garreriaMain)
			: base(ma_baocao,garreriaMain)
		{

		}

		public override void CalculateReport()
		{
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            mTSHRCnnString = "Database=" + configuration.AppSettings.Settings["TSHRDATABASENAME"].Value + ";Server=" +
            configuration.AppSettings.Settings["TSHRSERVERNAME"].Value + ";User ID=" +
            configuration.AppSettings.Settings["TSHRUSERID"].Value + ";Password=" +
            configuration.AppSettings.Settings["TSHRPASSWORD"].Value + ";";
            string strSql = "select '' as PROJECT_ID,'' as DESCRIPTION,FEE AS QUANTITY, FEE  AS UNIT_PRICE,FEE AS AMOUNT from JOB_PLANNING_RCEE_VIEW where   1=0";
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mTSHRCnnString))
            {
                conn.Open();
                System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter(strSql, conn);
                adap.Fill(DataSet, Template_Table_Tmp);                
            }
            DataColumn dc = new DataColumn("LIST_ORDER", Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            dc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            int order = 1;
            // The rewritten filter is assigned back to FilterString, so every later query here
            // uses PROJECT_ID; a second call finds no JOB_ID left to replace.
            FilterString = FilterString.Replace("JOB_ID", "PROJECT_ID");
            // Only plan rows whose whole span lies inside the period count, since DAY_START must
            // be on or after the start and DAY_END on or before the end.
            strSql = "select PROJECT_ID,SUM(OPE_AMOUNT) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='CONTR' AND " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY PROJECT_ID";
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mTSHRCnnString))
            {
                conn.Open();
                System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter(strSql, conn);
                DataTable dt = new DataTable();
                adap.Fill(dt);
                DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
                dr["LIST_ORDER"] = order;
                dr["FONT_BOLD"] = 1;
                dr["DESCRIPTION"] = "Gross Revenue";
                dr["QUANTITY"] = 0;
                dr["UNIT_PRICE"] = 0;
                dr["AMOUNT"] = 0;
                decimal grossRevenue = 0;
                // All grouped projects are added up, skipping NULL sums, so the single Gross
                // Revenue row covers every project the filter admits; with no rows it stays 0.
                foreach (DataRow row in dt.Rows)
                {
                    if (row["AMOUNT"] != DBNull.Value)
                        grossRevenue += (decimal)row["AMOUNT"];
                }
                dr["AMOUNT"] = grossRevenue;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
                order ++;
            }

            // Every expense type except '23' goes into the direct cost section, grouped by
            // project, type and unit price, so one type with two prices yields two detail lines.
            strSql = "select PROJECT_ID,EXPENSE_TYPE_ID,EXPENSE_TYPE_NAME,SUM(QTY) AS QUANTITY, UNIT_PRICE,SUM(OPE_AMOUNT) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='CONTR' AND " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND EXPENSE_TYPE_ID <> '23' GROUP BY PROJECT_ID,EXPENSE_TYPE_ID,EXPENSE_TYPE_NAME,UNIT_PRICE";
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mTSHRCnnString))
            {
                conn.Open();
                System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter(strSql, conn);
                DataTable dt = new DataTable();
                adap.Fill(dt);
                // Reserves the current number for the total row before the details take the
                // following numbers: with gross revenue at 1, the total gets 2 and three details
                // get 3, 4 and 5.
                int directCostOrder = order;
                decimal directCost = 0;
                order++;
                foreach (DataRow row in dt.Rows)
                {
                    DataRow drReport = DataSet.Tables[Template_Table_Tmp].NewRow();
                    drReport["LIST_ORDER"] = order++;
                    drReport["FONT_BOLD"] = 0;
                    drReport["DESCRIPTION"] = "   " + row["EXPENSE_TYPE_NAME"];
                    drReport["QUANTITY"] = row["QUANTITY"];
                    drReport["UNIT_PRICE"] = row["UNIT_PRICE"];
                    drReport["AMOUNT"] = row["AMOUNT"];
                    // NULL amounts are copied into the detail line as they are but left out of the
                    // running total.
                    if (row["AMOUNT"] != DBNull.Value) directCost += (decimal)row["AMOUNT"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(drReport);
                }
                // The total is appended only after the loop because its amount is known only then;
                // its reserved LIST_ORDER still places it before the details.
                DataRow drDC = DataSet.Tables[Template_Table_Tmp].NewRow();
                drDC["LIST_ORDER"] = directCostOrder;
                drDC["FONT_BOLD"] = 1;
                drDC["DESCRIPTION"] = "Direct Costs(Project)";
                drDC["QUANTITY"] = 0;
                drDC["UNIT_PRICE"] = 0;
                drDC["AMOUNT"] = directCost;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drDC);
            }
            // Same steps for expense type '23' alone under the Subconsultant Costs heading;
            // continuing the example, that total gets 6 and its details 7 onward.
            strSql = "select PROJECT_ID,EXPENSE_TYPE_ID,EXPENSE_TYPE_NAME,SUM(QTY) AS QUANTITY, UNIT_PRICE,SUM(OPE_AMOUNT) AS AMOUNT from JOB_PLANNING_RCEE_VIEW where  PLAN_TYPE='CONTR' AND " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND EXPENSE_TYPE_ID = '23' GROUP BY PROJECT_ID,EXPENSE_TYPE_ID,EXPENSE_TYPE_NAME,UNIT_PRICE";
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mTSHRCnnString))
            {
                conn.Open();
                System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter(strSql, conn);
                DataTable dt = new DataTable();
                adap.Fill(dt);
                int directCostOrder = order;
                decimal directCost = 0;
                order++;
                foreach (DataRow row in dt.Rows)
                {
                    DataRow drReport = DataSet.Tables[Template_Table_Tmp].NewRow();
                    drReport["LIST_ORDER"] = order++;
                    drReport["FONT_BOLD"] = 0;
                    drReport["DESCRIPTION"] = "   " + row["EXPENSE_TYPE_NAME"];
                    drReport["QUANTITY"] = row["QUANTITY"];
                    drReport["UNIT_PRICE"] = row["UNIT_PRICE"];
                    drReport["AMOUNT"] = row["AMOUNT"];
                    if (row["AMOUNT"] != DBNull.Value) directCost += (decimal)row["AMOUNT"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(drReport);
                }
                DataRow drDC = DataSet.Tables[Template_Table_Tmp].NewRow();
                drDC["LIST_ORDER"] = directCostOrder;
                drDC["FONT_BOLD"] = 1;
                drDC["DESCRIPTION"] = "Subconsultant Costs";
                drDC["QUANTITY"] = 0;
                drDC["UNIT_PRICE"] = 0;
                drDC["AMOUNT"] = directCost;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drDC);
            }
            
		}
	}
}
