/*
 * Builds a project actual-cost report as rows of one in-memory table: a schema-only query creates
 * the table, then revenue and cost totals from the accounting ledger and labour figures from a
 * separate timesheet database are appended as ordered rows. Ledger queries go through
 * GARRERIAMain.DbMain, while timesheet queries open their own SQL Server connection from a string
 * assembled out of four application settings. Every query is restricted by the inherited
 * FilterString and the ReportPeriod start and end dates, and each appended row takes the next
 * LIST_ORDER number.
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
	/// Report type that fills its template table in CalculateReport; besides the columns taken from
	/// the schema query it carries LIST_ORDER for row sequence and FONT_BOLD, set to 1 on the
	/// section total rows.
	/// </summary>
	[Serializable()]	
	public class Rpt_TSActual:GARRERIAReport
	{
        private string mDesDatabase = string.Empty;
        /// <summary>
        /// Connection string for the timesheet database, rebuilt from the TSHR* app settings at the
        /// start of each CalculateReport call and reused for every timesheet query in that call.
        /// </summary>
        private string mTSHRCnnString = string.Empty;
		public Rpt_TSActual(string ma_baocao, GARRERIAMain garreriaMain)
			: base(ma_baocao,garreriaMain)
		{

		}

		public override void CalculateReport()
		{
            // Reads appSettings from the executable's own configuration file; a missing key makes
            // the indexer return null, so the .Value access throws before any query runs.
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            mTSHRCnnString = "Database=" + configuration.AppSettings.Settings["TSHRDATABASENAME"].Value + ";Server=" +
            configuration.AppSettings.Settings["TSHRSERVERNAME"].Value + ";User ID=" +
            configuration.AppSettings.Settings["TSHRUSERID"].Value + ";Password=" +
            configuration.AppSettings.Settings["TSHRPASSWORD"].Value + ";";
            // The 1=0 condition returns no rows, so Fill only creates Template_Table_Tmp with
            // these five columns; QUANTITY, UNIT_PRICE and AMOUNT all take the type FEE has in the
            // view.
            string strSql = "select '' as PROJECT_ID,'' as DESCRIPTION,FEE AS QUANTITY, FEE  AS UNIT_PRICE,FEE AS AMOUNT from JOB_PLANNING_RCEE_VIEW where   1=0";
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mTSHRCnnString))
            {
                conn.Open();
                System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter(strSql, conn);
                adap.Fill(DataSet, Template_Table_Tmp);                
            }
            // Columns the view does not supply: LIST_ORDER fixes the display order and FONT_BOLD
            // marks total lines, and the 0 defaults apply to any row that leaves them unset.
            DataColumn dc = new DataColumn("LIST_ORDER", Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            dc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            int order = 1;            
            // Invoiced revenue: ledger amounts grouped by JOB_ID for the shown account and
            // contra-account prefixes on the DEB side, dated within the period.
            strSql = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and ACCOUNT_ID LIKE '511%' AND ACCOUNT_ID_CONTRA LIKE '911%' AND DEBIT_CREDIT = 'DEB' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tmp");
            decimal rev=0;
            DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            dr["LIST_ORDER"] = order;
            dr["FONT_BOLD"] = 1;
            dr["DESCRIPTION"] = "Revenue already invoiced";
            dr["QUANTITY"] = 0;
            dr["UNIT_PRICE"] = 0;
            dr["AMOUNT"] = 0;            
            // Only the first row of the grouped result is read; with no matching ledger rows or a
            // NULL sum the row keeps AMOUNT 0.
            if (dt.Rows.Count > 0 && dt.Rows[0]["AMOUNT"]!=DBNull.Value)
            {
                 rev=(decimal)dt.Rows[0]["AMOUNT"];
                dr["AMOUNT"] = rev;
            }
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
            order ++;
            // Direct costs follow the same pattern with six account prefixes, the given contra
            // prefix and the CRD side.
            strSql = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '623%' or ACCOUNT_ID LIKE '624%' or ACCOUNT_ID LIKE '625%' or ACCOUNT_ID LIKE '626%' or ACCOUNT_ID LIKE '627%' or ACCOUNT_ID LIKE '621%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            dt.Clear();
            dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tmp");
            decimal directCost=0;
            if(dt.Rows.Count>0 && dt.Rows[0]["AMOUNT"]!=DBNull.Value)
            {
                directCost = (decimal)dt.Rows[0]["AMOUNT"];                
            }
            // order++ stores the current value and then advances it, so this row gets 2 and the
            // next gets 3.
            DataRow drReport = DataSet.Tables[Template_Table_Tmp].NewRow();
            drReport["LIST_ORDER"] = order++;
            drReport["FONT_BOLD"] = 1;
            drReport["DESCRIPTION"] = "Direct Costs(Project)";
            drReport["QUANTITY"] = 0;
            drReport["UNIT_PRICE"] = 0;
            drReport["AMOUNT"] = directCost;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(drReport);

            // '6222%' matches none of the six direct-cost prefixes above, so these amounts are not
            // counted in the Direct Costs row.
            strSql = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '6222%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            dt.Clear();
            dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tmp");
            decimal subcontractorCost=0;
            if(dt.Rows.Count>0 && dt.Rows[0]["AMOUNT"]!=DBNull.Value)
            {
                subcontractorCost = (decimal)dt.Rows[0]["AMOUNT"];                
            }
            drReport = DataSet.Tables[Template_Table_Tmp].NewRow();
            drReport["LIST_ORDER"] = order++;
            drReport["FONT_BOLD"] = 1;
            drReport["DESCRIPTION"] = "Subconsultant Costs";
            drReport["QUANTITY"] = 0;
            drReport["UNIT_PRICE"] = 0;
            drReport["AMOUNT"] = subcontractorCost;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(drReport);
            // One line per project, task and rate for employee level '7' outside task type '06';
            // the rate is joined by project and employee level, and a missing rate counts as 0.
            // Dividing hours by 8 while multiplying the rate by 8 keeps QUANTITY × UNIT_PRICE
            // equal to HOURS × RATE: 16 hours at rate 10 give 2 × 80 = 160.
            strSql = "select TIMESHEET_VIEW.PROJECT_ID,TIMESHEET_VIEW.TASK_ID,TIMESHEET_VIEW.TASK_NAME,SUM(TIMESHEET_VIEW.HOURS/8) AS QUANTITY, ISNULL(DM_RATE_RCEE.RATE,0) * 8 AS UNIT_PRICE,SUM(TIMESHEET_VIEW.HOURS *ISNULL(DM_RATE_RCEE.RATE,0)) AS AMOUNT from TIMESHEET_VIEW LEFT JOIN DM_RATE_RCEE ON TIMESHEET_VIEW.PROJECT_ID=DM_RATE_RCEE.PROJECT_ID AND TIMESHEET_VIEW.EMPLOYEE_LEVEL_ID=DM_RATE_RCEE.EMPLOYEE_LEVEL_ID where  " + FilterString.Replace("JOB_ID","TIMESHEET_VIEW.PROJECT_ID") + " and TS_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TS_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND TIMESHEET_VIEW.EMPLOYEE_LEVEL_ID = '7' AND TIMESHEET_VIEW.TASK_TYPE_ID <> '06' GROUP BY TIMESHEET_VIEW.PROJECT_ID,TIMESHEET_VIEW.TASK_ID,TIMESHEET_VIEW.TASK_NAME,DM_RATE_RCEE.RATE";
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mTSHRCnnString))
            {
                conn.Open();
                System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter(strSql, conn);
                DataTable dtHR = new DataTable();
                adap.Fill(dtHR);
                // Each task becomes a non-bold detail line following the Subconsultant Costs row;
                // the leading spaces in DESCRIPTION indent it.
                foreach(DataRow row in dtHR.Rows)
                {
                    drReport = DataSet.Tables[Template_Table_Tmp].NewRow();
                    drReport["LIST_ORDER"] = order++;
                    drReport["FONT_BOLD"] = 0;
                    drReport["DESCRIPTION"] = "   " + row["TASK_NAME"];
                    drReport["QUANTITY"] = row["QUANTITY"];
                    drReport["UNIT_PRICE"] = row["UNIT_PRICE"];
                    drReport["AMOUNT"] = row["AMOUNT"];
                    subcontractorCost += (decimal)row["AMOUNT"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(drReport);
                }
            }
            // The project salary amount comes from the ledger under its own prefix, while its
            // QUANTITY comes from the timesheet query below; the two sources meet only in the
            // report row.
            strSql = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '62211%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD'  AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            dt.Clear();
            dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tmp");
            decimal prjSalary = 0;
            if (dt.Rows.Count > 0 && dt.Rows[0]["AMOUNT"] != DBNull.Value)
            {
                prjSalary = (decimal)dt.Rows[0]["AMOUNT"];
            }
            decimal prjQty = 0;
            // Hours for every employee level except '7' on tasks other than type '06'; only
            // QUANTITY of the first row is used, AMOUNT is not read, and no rows leave prjQty at
            // 0.
            strSql = "select TIMESHEET_VIEW.PROJECT_ID,SUM(TIMESHEET_VIEW.HOURS/8) AS QUANTITY, SUM(TIMESHEET_VIEW.HOURS *ISNULL(DM_RATE_RCEE.RATE,0)) AS AMOUNT from TIMESHEET_VIEW LEFT JOIN DM_RATE_RCEE ON TIMESHEET_VIEW.PROJECT_ID=DM_RATE_RCEE.PROJECT_ID AND TIMESHEET_VIEW.EMPLOYEE_LEVEL_ID=DM_RATE_RCEE.EMPLOYEE_LEVEL_ID where  " + FilterString.Replace("JOB_ID", "TIMESHEET_VIEW.PROJECT_ID") + " and TS_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TS_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND TIMESHEET_VIEW.EMPLOYEE_LEVEL_ID <> '7' AND TIMESHEET_VIEW.TASK_TYPE_ID <> '06' GROUP BY TIMESHEET_VIEW.PROJECT_ID";
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mTSHRCnnString))
            {
                conn.Open();
                System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter(strSql, conn);
                DataTable dtHR = new DataTable();
                adap.Fill(dtHR);
                if (dtHR.Rows.Count > 0)
                {
                    prjQty = (decimal)dtHR.Rows[0]["QUANTITY"];
                }
            }
            drReport = DataSet.Tables[Template_Table_Tmp].NewRow();
            drReport["LIST_ORDER"] = order++;
            drReport["FONT_BOLD"] = 0;
            drReport["DESCRIPTION"] = "Project Salary";
            drReport["QUANTITY"] = prjQty;
            drReport["UNIT_PRICE"] = 0;
            drReport["AMOUNT"] = prjSalary;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(drReport);

            // Internal salary mirrors the project salary row: ledger amount under the other
            // prefix, quantity from the timesheet.
            strSql = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '62212%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            dt.Clear();
            dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tmp");
            decimal intSalary = 0;
            if (dt.Rows.Count > 0 && dt.Rows[0]["AMOUNT"] != DBNull.Value)
            {
                intSalary = (decimal)dt.Rows[0]["AMOUNT"];
            }
            decimal intQty = 0;
            // Differs from the previous timesheet query only in TASK_TYPE_ID = '06', so the two
            // salary quantities split the same employees' hours by task type.
            strSql = "select TIMESHEET_VIEW.PROJECT_ID,SUM(TIMESHEET_VIEW.HOURS/8) AS QUANTITY, SUM(TIMESHEET_VIEW.HOURS *ISNULL(DM_RATE_RCEE.RATE,0)) AS AMOUNT from TIMESHEET_VIEW LEFT JOIN DM_RATE_RCEE ON TIMESHEET_VIEW.PROJECT_ID=DM_RATE_RCEE.PROJECT_ID AND TIMESHEET_VIEW.EMPLOYEE_LEVEL_ID=DM_RATE_RCEE.EMPLOYEE_LEVEL_ID where  " + FilterString.Replace("JOB_ID", "TIMESHEET_VIEW.PROJECT_ID") + " and TS_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TS_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND TIMESHEET_VIEW.EMPLOYEE_LEVEL_ID <> '7' AND TIMESHEET_VIEW.TASK_TYPE_ID = '06' GROUP BY TIMESHEET_VIEW.PROJECT_ID";
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mTSHRCnnString))
            {
                conn.Open();
                System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter(strSql, conn);
                DataTable dtHR = new DataTable();
                adap.Fill(dtHR);
                if (dtHR.Rows.Count > 0)
                {
                    intQty = (decimal)dtHR.Rows[0]["QUANTITY"];
                }
            }
            // UNIT_PRICE is fixed at 0 on both salary rows, so unlike the task lines QUANTITY ×
            // UNIT_PRICE does not reproduce AMOUNT here.
            drReport = DataSet.Tables[Template_Table_Tmp].NewRow();
            drReport["LIST_ORDER"] = order++;
            drReport["FONT_BOLD"] = 0;
            drReport["DESCRIPTION"] = "Internal Salary";
            drReport["QUANTITY"] = intQty;
            drReport["UNIT_PRICE"] = 0;
            drReport["AMOUNT"] = intSalary;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(drReport);
        }
	}
}
