/*
 * Lists asset location entries dated in the report period and gives each one the asset's original
 * value and the value remaining on that entry's DAY_START. For each location row it runs two
 * further queries: one for the asset's detail records effective by that date, and one for the
 * depreciation posted against each of those detail records up to the same date.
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
    public class Rpt_AssetLocationDep : GARRERIAReport
    {
        public Rpt_AssetLocationDep(string ma_baocao, Base.Systems.GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            string statement;
            // ASSET.PR_KEY is selected so each row can later look up its own ASSET_DETAIL records.
            statement = " select ASSET.PR_KEY, ASSET.FA_CLASS_ID, ASSET.ASSET_NO, ASSET.ASSET_ID, ASSET.DESCRIPTION, ASSET.USE_DATE,ASSET.UNIT, LOCATION_NO, DAY_START, ASSET_LOCATION.FA_TRANSFER_ID,   COALESCE(DM_FA_TRANSFER.FA_TRANSFER_NAME,'') AS FA_TRANSFER_NAME, ASSET_LOCATION.PR_DETAIL_ID,DM_PR_DETAIL.PR_DETAIL_NAME,   ASSET_LOCATION.PR_DETAIL_ID_ORIG, DM_PR_DETAIL_ORIG.PR_DETAIL_NAME AS PR_DETAIL_NAME_ORIG, ASSET_LOCATION.COMMENTS, ASSET_LOCATION.QUANTITY  " +
                        "FROM ASSET_LOCATION " +
                        "LEFT JOIN ASSET ON ASSET_LOCATION.FR_KEY = ASSET.PR_KEY " +
                        "LEFT JOIN DM_FA_TRANSFER ON ASSET_LOCATION.FA_TRANSFER_ID = DM_FA_TRANSFER.FA_TRANSFER_ID " +
                        "LEFT JOIN DM_PR_DETAIL ON ASSET_LOCATION.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                        "LEFT JOIN DM_PR_DETAIL DM_PR_DETAIL_ORIG ON ASSET_LOCATION.PR_DETAIL_ID_ORIG = DM_PR_DETAIL_ORIG.PR_DETAIL_ID " +
                " where " + FilterString.Replace("PR_DETAIL_ID","ASSET_LOCATION.PR_DETAIL_ID") + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_START <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);

            DataColumn _col;            
            // Both value columns default to 0. An asset with no detail record effective by its
            // DAY_START therefore shows 0 original value and 0 remaining value.
            _col = new DataColumn("VALUE_ORIG", System.Type.GetType("System.Decimal"));
            _col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_col);
            _col = new DataColumn("REMAIN_VALUE_CURRENT", System.Type.GetType("System.Decimal"));
            _col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_col);

            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                #region statement
                // TMP is reused for every location row and is cleared first, so the details of the
                // previous asset are not counted again.
                if (DataSet.Tables.IndexOf("TMP") > 0)
                {
                    DataSet.Tables["TMP"].Clear();
                }
                // Details are sorted newest first, so the first row holds the value in force on
                // DAY_START.
                statement = "SELECT PR_KEY, EFFECTIVE_DATE,VALUE_ORIG, DEP_VALUE_CURRENT, REMAIN_VALUE_CURRENT FROM ASSET_DETAIL " +
                        " where FR_KEY = '" + row["PR_KEY"].ToString().Replace("'", "''")  + "' AND EFFECTIVE_DATE <= " + Functions.ParseDate((DateTime)row["DAY_START"]) + " order by EFFECTIVE_DATE DESC ";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TMP");
                decimal amt = 0;                
                if (DataSet.Tables["TMP"].Rows.Count > 0)
                {
                    // The original value comes only from the newest detail row, but depreciation
                    // is summed across all detail rows returned.
                    row["VALUE_ORIG"] = DataSet.Tables["TMP"].Rows[0]["VALUE_ORIG"];
                    foreach (DataRow rowDe in DataSet.Tables["TMP"].Rows)
                    {
                        statement = "SELECT SUM(AMOUNT) AS AMOUNT FROM ASSET_DEP " +
                        " where FR_KEY = '" + rowDe["PR_KEY"].ToString().Replace("'", "''") + "' AND  DAY_START <= " + Functions.ParseDate((DateTime)row["DAY_START"]) + " ";
                        object objResult = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(statement));
                        // SUM over no rows gives a null or DBNull result, which is skipped so that
                        // it adds nothing.
                        if (objResult != null && objResult != DBNull.Value)
                        {
                            amt = amt + (decimal)objResult;
                        }
                    }
                    // For example, an original value of 12,000 with 3,000 and 1,000 of
                    // depreciation to date leaves 8,000.
                    row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - amt;
                }
                #endregion                
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }    
}
