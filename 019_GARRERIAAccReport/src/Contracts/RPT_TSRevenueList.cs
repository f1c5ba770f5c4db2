/*
 * Lists the revenue summary job by job. It sets up the same empty five-column schema plus
 * LIST_ORDER and FONT_BOLD, reads the DM_JOB rows matching FilterString, and runs Rpt_TSRevenue
 * for each job with a JOB_ID filter. Each job's rows are tagged with its id and merged into this
 * report's table, and jobs whose amounts are all zero are left out.
 */
using System;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Contracts
{
    [Serializable]
    public class Rpt_TSRevenueList : GARRERIA.ReportBase.GARRERIAReport
    {
        private string mDesDatabase = string.Empty;
        private string mTSHRCnnString = string.Empty;
       public Rpt_TSRevenueList(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain) { }

       public override void CalculateReport()
       {
           //khoi tao connection tu file config cua acc
           System.Configuration.Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
           mTSHRCnnString = "Database=" + cfg.AppSettings.Settings["TSHRDATABASENAME"].Value +
                       ";Server=" + cfg.AppSettings.Settings["TSHRSERVERNAME"].Value +
                       ";User ID=" + cfg.AppSettings.Settings["TSHRUSERID"].Value +
                       ";Password=" + cfg.AppSettings.Settings["TSHRPASSWORD"].Value + ";";

           //khoi tao cac connection o day
           string strSQL = "select '' as PROJECT_ID,'' as DESCRIPTION,FEE AS QUANTITY, FEE  AS UNIT_PRICE,FEE AS AMOUNT from JOB_PLANNING_RCEE_VIEW where   1=0";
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

           // FilterString becomes the WHERE clause of the job query, so it must hold a condition.
           string strFilterString = " WHERE " + FilterString;
           DataTable dtJOB = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_JOB" + strFilterString), "DM_JOB");

           foreach (DataRow dr in dtJOB.Rows)
           {
               // An N'' literal with quotes doubled, so any job id forms a valid single-job
               // filter.
               string strSQL_JOB = "JOB_ID=N'" + dr["JOB_ID"].ToString().Replace("'", "''") + "'";
               Rpt_TSRevenue myrpt = new Rpt_TSRevenue("RPT_TSREVENUE", GARRERIAMain); 
               myrpt.FilterString = strSQL_JOB;
               myrpt.ReportPeriod = ReportPeriod;
               myrpt.CalculateReport();
               // Jobs whose summary rows all have zero AMOUNT add nothing to the list.
               if (IsValid(myrpt.DataSet.Tables[myrpt.Template_Table_Tmp]))
               {
                   foreach (DataRow dr2 in myrpt.DataSet.Tables[myrpt.Template_Table_Tmp].Rows)
                   {
                       // The nested report never sets PROJECT_ID, so each row is tagged with its
                       // job here.
                       dr2["PROJECT_ID"] = dr["JOB_ID"];
                   }
                   // After AcceptChanges the rows carry the Unchanged state into the merged table.
                   myrpt.DataSet.Tables[myrpt.Template_Table_Tmp].AcceptChanges();

                   DataSet.Tables[Template_Table_Tmp].Merge(myrpt.DataSet.Tables[myrpt.Template_Table_Tmp].Copy());
               }
           }
       }

       /// <summary>
       /// Returns true at the first row with a nonzero AMOUNT; it returns false for an empty table
       /// or one where every amount is zero.
       /// </summary>
       private bool IsValid(DataTable dt)
       {
           foreach (DataRow dr in dt.Rows)
           {
               if ( (decimal)dr["AMOUNT"] != 0 )
                   return true;
           }
           return false;
       }
    }
}
