/*
 * Builds a short revenue summary for the jobs selected by FilterString in the report period. An
 * empty result schema comes from a zero-row query on a second SQL Server database, whose
 * connection details are read from the application config file; LIST_ORDER and FONT_BOLD columns
 * are then added. Direct, subconsultant and working costs are summed from LEDGER_VIEW in the main
 * database, and a nested Rpt_TSCostPlan run on the same filter and period supplies the TFM
 * multiplier. Five rows result: direct costs, subconsultant costs, project value by TFM, revenue
 * by TFM, and the difference between actual and TFM revenue. The list and sum reports run it once
 * per job.
 */
using System;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using System.Configuration;
using System.Data.SqlClient;

namespace GARRERIA.AccReport.Contracts
{
    [Serializable]
    public class Rpt_TSRevenue : GARRERIA.ReportBase.GARRERIAReport
    {
        private string mDesDatabase = string.Empty;
        /// <summary>
        /// Connection string for the second database, rebuilt on every CalculateReport from
        /// appSettings keys.
        /// </summary>
        private string mTSHRCnnString = string.Empty;

        public Rpt_TSRevenue(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain) { }

        public override void CalculateReport()
        {
            //khoi tao connection tu file config cua acc
            System.Configuration.Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // A missing appSettings key makes .Value throw, before any query runs.
            mTSHRCnnString = "Database=" + cfg.AppSettings.Settings["TSHRDATABASENAME"].Value +
                        ";Server=" + cfg.AppSettings.Settings["TSHRSERVERNAME"].Value +
                        ";User ID=" + cfg.AppSettings.Settings["TSHRUSERID"].Value +
                        ";Password=" + cfg.AppSettings.Settings["TSHRPASSWORD"].Value +";";

            //khoi tao cac connection o day
            string strSQL = "select '' as PROJECT_ID,'' as DESCRIPTION,FEE AS QUANTITY, FEE  AS UNIT_PRICE,FEE AS AMOUNT from JOB_PLANNING_RCEE_VIEW where   1=0";
            // The condition 1=0 returns no rows, so Fill only creates the PROJECT_ID, DESCRIPTION,
            // QUANTITY, UNIT_PRICE and AMOUNT columns, the last three typed like FEE; the
            // connection is used for nothing else.
            using (SqlConnection mTSHRDB = new SqlConnection(mTSHRCnnString))
            {
                mTSHRDB.Open();
                SqlDataAdapter da = new SqlDataAdapter(strSQL, mTSHRDB);
                da.Fill(DataSet, Template_Table_Tmp);
            }

            DataColumn dc = new DataColumn("LIST_ORDER", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            dc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            //thuc hien tinh toan bao cao o day
            int lievboder = 1;
            // Numbering starts at 2 because LIST_ORDER 1 is kept for the "Revenue according to
            // TFM" row, which is added later.
            lievboder = lievboder + 1;
            //1. tinh toan chi phi truc tiep 
            string strSQL1 = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '623%' or ACCOUNT_ID LIKE '624%' or ACCOUNT_ID LIKE '625%' or ACCOUNT_ID LIKE '626%' or ACCOUNT_ID LIKE '627%' or ACCOUNT_ID LIKE '621%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
            // Sums credit entries on cost accounts 621 and 623–627 posted against 154, grouped by
            // JOB_ID.
            DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL1);
            DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand1, "tmp");
            decimal DirectCost = 0;
            // Only row 0 is read, which is the whole sum when the filter selects one job, as it
            // does from the list and sum reports. With no rows or a null sum, the cost stays 0.
            if (dt1.Rows.Count > 0 && dt1.Rows[0]["AMOUNT"] != DBNull.Value)
            {
                DirectCost = (decimal)dt1.Rows[0]["AMOUNT"];
            }
            
            //Ghi chi phi truc tiep 
            DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            // Takes LIST_ORDER 2 and moves the counter to 3.
            dr["LIST_ORDER"] = lievboder++;
            dr["FONT_BOLD"] = 1;
            dr["DESCRIPTION"] = "Direct Costs(Project)";
            dr["QUANTITY"] = 0;
            dr["UNIT_PRICE"] = 0;
            dr["AMOUNT"] = DirectCost;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);

            //2. tinh toan chi phi sub consult
            string strSQL2 = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '6222%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
            // Subconsultant cost uses accounts 6222 against 154.
            DbCommand dbCommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL2);
            dt1.Clear();
            dt1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand2, "tmp");
            decimal SubconsultCost = 0;
            if (dt1.Rows.Count > 0 && dt1.Rows[0]["AMOUNT"] != DBNull.Value)
            {
                SubconsultCost = (decimal)dt1.Rows[0]["AMOUNT"];
            }

            //Ghi chi phi sub consult
            dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            dr["LIST_ORDER"] = lievboder++;
            dr["FONT_BOLD"] = 1;
            dr["DESCRIPTION"] = "Subconsultant Costs";
            dr["QUANTITY"] = 0;
            dr["UNIT_PRICE"] = 0;
            dr["AMOUNT"] = SubconsultCost;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);

            //3. tinh toan woking cost gia thanh
            decimal WorkingCost = 0;
            // Working cost uses accounts 6221 against 154.
            string strSQL3 = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and (ACCOUNT_ID LIKE '6221%') AND ACCOUNT_ID_CONTRA LIKE '154%' AND DEBIT_CREDIT = 'CRD' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
            DbCommand dbCommand3 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL3);
            dt1.Clear();
            dt1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand3, "tmp");
            if (dt1.Rows.Count > 0 && dt1.Rows[0]["AMOUNT"] != DBNull.Value)
            {
                WorkingCost += (decimal)dt1.Rows[0]["AMOUNT"];
            }

            // The nested report computes its own data; only its TFM property is read here.
            Rpt_TSCostPlan myrpt = new Rpt_TSCostPlan("RPT_TSCOSTPLAN", GARRERIAMain);
            myrpt.FilterString = FilterString;
            myrpt.ReportPeriod = ReportPeriod;
            myrpt.CalculateReport();

            //Ghi Doanh thu tren chi phi theo TFM
            dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            dr["LIST_ORDER"] = lievboder++;
            dr["FONT_BOLD"] = 1;
            dr["DESCRIPTION"] = "Project value according to TFM";
            dr["QUANTITY"] = 0;
            dr["UNIT_PRICE"] = 0;
            // For example, subconsultant 100 and working cost 300 with a TFM of 1.5 give 600.
            dr["AMOUNT"] = (SubconsultCost + WorkingCost) * myrpt.TFM;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);

            //Doanh thu theo TFM = Doanh thu theo chi phi + Direct Cost(Project)
            dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            // Fixed at 1 so it sorts ahead of the cost rows, although it is added after them.
            dr["LIST_ORDER"] = 1;
            dr["FONT_BOLD"] = 1;
            dr["DESCRIPTION"] = "Revenue according to TFM";
            dr["QUANTITY"] = 0;
            dr["UNIT_PRICE"] = 0;
            // Adds the direct cost to the TFM value: 600 + 50 = 650.
            dr["AMOUNT"] = ((SubconsultCost + WorkingCost) * myrpt.TFM) + DirectCost;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);

            //DOANH THU THUC TE = DU-NO TK 511 DOI UNG VOI TK 911 
            string strSQL4 = "select JOB_ID AS PROJECT_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_VIEW  where  " + FilterString + " and ACCOUNT_ID LIKE '511%' AND ACCOUNT_ID_CONTRA LIKE '911%' AND DEBIT_CREDIT = 'DEB' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY JOB_ID";
            // Actual revenue is the debit side of account 511 posted against 911.
            DbCommand dbCommand4 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL4);
            dt1.Clear();
            dt1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand4, "tmp");
            decimal implies = 0;
            if (dt1.Rows.Count > 0)
            {
                implies = (decimal)dt1.Rows[0]["AMOUNT"];
            }
            //Ghi phan chenh lech giua Doanh thu theo TFM va DOANH THU THUC TE 
            dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            // Three rows have used 2, 3 and 4, so the difference row gets 5.
            dr["LIST_ORDER"] = lievboder;
            dr["FONT_BOLD"] = 1;
            dr["DESCRIPTION"] = "Revenue difference (actual vs WIP)";
            dr["QUANTITY"] = 0;
            dr["UNIT_PRICE"] = 0;
            // Actual minus TFM revenue: 700 − 650 = 50.
            dr["AMOUNT"] = implies - (((SubconsultCost + WorkingCost) * myrpt.TFM) + DirectCost);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
        }
    }
}
