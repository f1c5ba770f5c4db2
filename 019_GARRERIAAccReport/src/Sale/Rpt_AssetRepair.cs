/*
 * Lists repair records for the assets of one transaction id with REPAIR_DATE in the report period.
 * Each record gets its repair type, solution, contractor, partner detail and asset part names, and
 * the table is marked unchanged at the end.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;


namespace GARRERIA.AccReport.Sale
{
    [Serializable()]
    public class Rpt_AssetRepair : GARRERIAReport
    {
        private string mTranID = string.Empty;
        public Rpt_AssetRepair(string ma_baocao, Base.Systems.GARRERIAMain garreriaMain, string tranid)
            : base(ma_baocao, garreriaMain)
        {
            mTranID = tranid;
        }

        public override void CalculateReport()
        {
            // The id is quote-escaped once and used in both transaction id conditions of the
            // query.
            string tranIdSql = (mTranID ?? string.Empty).Replace("'", "''");
            string statement;
            // The partner-detail filter is applied to the asset's own PR_DETAIL_ID, not to the
            // contractor, which is another DM_PR_DETAIL alias. Part names are matched on part id
            // together with asset number and asset id, so part ids are resolved per asset.
            statement = "select ASSET.ASSET_NO, ASSET.FA_CLASS_ID, ASSET.ASSET_ID,ASSET.DESCRIPTION,ASSET.PR_DETAIL_ID,DM_PR_DETAIL.PR_DETAIL_NAME, REPAIR_DATE,   START_DATE, END_DATE, ASSET_REPAIR.FA_REPAIR_ID,DM_FA_REPAIR.FA_REPAIR_NAME, ASSET_REPAIR.COMMENT,   ASSET_REPAIR.FA_SOLUTION_ID,DM_FA_REPAIR_SOLUTION.FA_SOLUTION_NAME, ASSET_REPAIR.CONTRACTORS_ID,DM_CONTRACTORS.PR_DETAIL_NAME AS CONTRACTORS_NAME, ASSET_REPAIR.QUANTITY,ASSET_REPAIR.UNIT_PRICE,ASSET_REPAIR.UNIT_PRICE_ORIG,ASSET_REPAIR.AMOUNT,ASSET_REPAIR.AMOUNT_ORIG,   YEAR(ASSET.USE_DATE) AS USE_YEAR, ASSET.MANU_COUNTRY, ASSET_REPAIR.UNIT AS UNIT_REPAIR, ASSET_REPAIR.ASSET_PART_ID,DM_ASSET_PART.ASSET_PART_NAME  " +
                    "FROM ASSET_REPAIR " +
                    "LEFT JOIN ASSET ON ASSET_REPAIR.FR_KEY = ASSET.PR_KEY " +
                    "LEFT JOIN DM_FA_REPAIR ON ASSET_REPAIR.FA_REPAIR_ID = DM_FA_REPAIR.FA_REPAIR_ID " +
                    "LEFT JOIN DM_FA_REPAIR_SOLUTION ON ASSET_REPAIR.FA_SOLUTION_ID = DM_FA_REPAIR_SOLUTION.FA_SOLUTION_ID " +
                    "LEFT JOIN DM_PR_DETAIL DM_CONTRACTORS ON ASSET_REPAIR.CONTRACTORS_ID = DM_CONTRACTORS.PR_DETAIL_ID " +
                    "LEFT JOIN DM_PR_DETAIL ON ASSET.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                    "LEFT JOIN DM_ASSET_PART ON ASSET_REPAIR.ASSET_PART_ID = DM_ASSET_PART.ASSET_PART_ID AND ASSET.ASSET_NO = DM_ASSET_PART.ASSET_NO AND ASSET.ASSET_ID = DM_ASSET_PART.ASSET_ID " +                                        
                    " where TRAN_ID='" + tranIdSql + "' AND " + FilterString.Replace("PR_DETAIL_ID","ASSET.PR_DETAIL_ID") + " and ASSET.TRAN_ID = '" + tranIdSql + "' and REPAIR_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and REPAIR_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);
           
            // Accepting changes leaves the loaded rows in an unchanged state.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }    
}
