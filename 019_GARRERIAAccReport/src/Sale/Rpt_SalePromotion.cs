/*
 * Builds a sales report that lists promotional goods beside the normal sales lines. The first
 * query pairs each sale line with its promotion-type warehouse line. Each paired row then has
 * every decimal sale figure zeroed, keeping only the promotion cost columns, and is relabeled with
 * the promotion item's ID, name, class and unit. A second query then appends every normal sale
 * line to the same table, with blank or zero promotion columns. The zeroing loop has to run
 * between the two loads; run after the second load, it would also wipe the normal sales figures.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;


namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_SalePromotion : GARRERIAReport
    {
        public Rpt_SalePromotion(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }
        public override void CalculateReport()
        {

            // load sale
            string sql =
                "select sale_view.*," +
                 "WAREHOUSE_VIEW.ITEM_ID AS PROMOTION_ITEM_ID," +
                 "WAREHOUSE_VIEW.DESCRIPTION AS PROMOTION_ITEM_NAME, " +
                 "WAREHOUSE_VIEW.quantity as PROMOTION_QUANTITY," +
                 " WAREHOUSE_VIEW.UNIT_PRICE as PROMOTION_COG_UNIT_PRICE," +
                 "WAREHOUSE_VIEW.AMOUNT as PROMOTION_COG_AMOUNT," +
                 "WAREHOUSE_VIEW.ITEM_CLASS_ID as PROMOTION_ITEM_CLASS_ID," +
                 "WAREHOUSE_VIEW.UNIT_ID_WH as PROMOTION_UNIT_ID" +
                 "  from sale_view, WAREHOUSE_VIEW WHERE sale_view.pr_key = warehouse_VIEW.pr_key_detail" +
                    " and sale_view.pr_key_ctu = warehouse_VIEW.pr_key" +
                    " and " + FilterString.Replace("TRAN_ID", "SALE_VIEW.TRAN_ID").Replace("ITEM_ID", "SALE_VIEW.ITEM_ID")
                    .Replace("PR_DETAIL_ID", "SALE_VIEW.PR_DETAIL_ID").Replace("WAREHOUSE_ID", "SALE_VIEW.WAREHOUSE_ID") +
                    " AND WAREHOUSE_VIEW.TRAN_ID = N'" + ShareBusiness.Acc.TranIDType.Promotion + "'" +
                    " and SALE_VIEW.tran_date >= " + Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                    " and SALE_VIEW.tran_date <= " + Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd);

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);

            // xu ly so lieu voi dong khuyen mai
            foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Every decimal column except the three promotion cost columns is set to 0, so
                // promotion rows add nothing to sales quantity or amount totals.
                foreach (DataColumn cl in DataSet.Tables[Template_Table_Tmp].Columns)
                {
                    if(cl.DataType == Type.GetType("System.Decimal")
                        && cl.ColumnName.ToUpper() != "PROMOTION_QUANTITY"
                        && cl.ColumnName.ToUpper() != "PROMOTION_COG_UNIT_PRICE"
                        && cl.ColumnName.ToUpper() != "PROMOTION_COG_AMOUNT")
                    {
                        r[cl.ColumnName] = 0;
                    }

                }

                // Promotion rows are marked with the localized MSG_PROMOTION text and take the
                // promotion item's description.
                r["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_PROMOTION");
                r["DESCRIPTION"] = r["PROMOTION_ITEM_NAME"];
         
                // The item fields are replaced so that promotion rows are shown under the
                // promotion item rather than the item that was sold.
                r["ITEM_ID"] = r["PROMOTION_ITEM_ID"];
                r["ITEM_CLASS_ID"] = r["PROMOTION_ITEM_CLASS_ID"];
                r["UNIT_ID"] = r["PROMOTION_UNIT_ID"];
            }

            // The blank strings and *0 terms give this result the same promotion columns as the
            // first query, so its rows can be appended to the same table.
            sql =
              "select sale_view.*,' ' AS PROMOTION_ITEM_ID,' ' AS PROMOTION_ITEM_NAME, " +
               "SALE_VIEW.quantity*0 as PROMOTION_QUANTITY," +
               " SALE_VIEW.UNIT_PRICE*0 as PROMOTION_COG_UNIT_PRICE," +
               "SALE_VIEW.AMOUNT*0 as PROMOTION_COG_AMOUNT," +
               "' '  as PROMOTION_ITEM_CLASS_ID," +
               "' ' as PROMOTION_UNIT_ID" +
               "  from sale_view WHERE " +   FilterString +
                  " and SALE_VIEW.tran_date >= " + Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                  " and SALE_VIEW.tran_date <= " + Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd);

            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Appends the normal sale lines to Template_Table_Tmp, which already holds the
            // relabeled promotion rows.
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);

        }
    }
}
