/*
 * Lists location entries for the assets of one transaction id whose DAY_START falls in the report
 * period. Transfer, partner-detail and adjustment-status names are attached to each entry, and the
 * table is marked unchanged at the end.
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
    public class Rpt_AssetLocation : GARRERIAReport
    {
        /// <summary>
        /// Transaction id that every listed asset must carry; it is quote-escaped when it is put
        /// into the SQL.
        /// </summary>
        private string mTranID = string.Empty;
        public Rpt_AssetLocation(string ma_baocao, Base.Systems.GARRERIAMain garreriaMain, string tranid)
            : base(ma_baocao, garreriaMain)
        {
            mTranID = tranid;
        }

        public override void CalculateReport()
        {
            string statement;
            // PR_DETAIL_ID in the shared filter is qualified with ASSET_LOCATION because two
            // joined DM_PR_DETAIL copies expose a column with the same name. Original and current
            // partner details come from separate aliases of that table.
            statement = " select ASSET.FA_CLASS_ID, ASSET.ASSET_NO, ASSET.ASSET_ID, ASSET.DESCRIPTION, LOCATION_NO, DAY_START, ASSET_LOCATION.FA_TRANSFER_ID,   COALESCE(DM_FA_TRANSFER.FA_TRANSFER_NAME,'') AS FA_TRANSFER_NAME, ASSET_LOCATION.PR_DETAIL_ID,DM_PR_DETAIL.PR_DETAIL_NAME,   ASSET_LOCATION.PR_DETAIL_ID_ORIG, DM_PR_DETAIL_ORIG.PR_DETAIL_NAME AS PR_DETAIL_NAME_ORIG, ASSET_LOCATION.COMMENTS, ASSET_LOCATION.QUANTITY,  YEAR(ASSET.USE_DATE) AS USE_YEAR, ASSET.MANU_COUNTRY, ASSET.UNIT, ADJUSTMENT_STATUS_ID " +
                                "FROM ASSET_LOCATION " +
                                "LEFT JOIN ASSET ON ASSET_LOCATION.FR_KEY = ASSET.PR_KEY " +
                                "LEFT JOIN DM_FA_TRANSFER ON ASSET_LOCATION.FA_TRANSFER_ID = DM_FA_TRANSFER.FA_TRANSFER_ID " +
                                "LEFT JOIN DM_PR_DETAIL ON ASSET_LOCATION.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                                "LEFT JOIN DM_PR_DETAIL DM_PR_DETAIL_ORIG ON ASSET_LOCATION.PR_DETAIL_ID_ORIG = DM_PR_DETAIL_ORIG.PR_DETAIL_ID " +
                " where " + FilterString.Replace("PR_DETAIL_ID", "ASSET_LOCATION.PR_DETAIL_ID") + " and ASSET.TRAN_ID = '" + (mTranID ?? string.Empty).Replace("'", "''") + "' and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_START <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);


            // Status names are matched in memory by key, so Rows.Find needs this table to have a
            // primary key on the status id.
            DataTable tblStatus = GARRERIAMain.TableManager.LoadTableDefinition("DM_FA_STATUS_ASSET");
            DataColumn col;
            col = new DataColumn("ADJUSTMENT_STATUS_NAME", System.Type.GetType("System.String"));                        
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            DataRow rowStatus = null;
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {                
                // A row with a blank status id keeps a null name. An id that has no status row
                // gets an empty string instead.
                if (row["ADJUSTMENT_STATUS_ID"].ToString().Trim() != string.Empty)
                {
                    rowStatus = tblStatus.Rows.Find(row["ADJUSTMENT_STATUS_ID"]);
                    if (rowStatus != null)
                    {
                        row["ADJUSTMENT_STATUS_NAME"] = rowStatus["FA_STATUS_ASSET_NAME"];
                    }
                    else
                    {
                        row["ADJUSTMENT_STATUS_NAME"] = string.Empty;
                    }
                }
            }
           
            // Accepting changes leaves the filled-in names as the rows' original values rather
            // than pending edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }    
}
