/*
 * Builds a gross-profit detail table from the sales view for item codes starting with 1210 or 1220
 * within the report period, optionally restricted by configured sale and return ITEM_OP_ID lists.
 * Each sales row gets a delivery price from the '03' price list, then negated return rows from the
 * purchase view are appended. The table is grouped, transport cost from confirmed transport orders
 * is assigned, and it is grouped again without ITEM_ID. Average-price expression columns are added
 * at the end. Every step reads and rewrites the same Template_Table_Tmp table, so the order of
 * steps matters.
 */
using System;

using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.AccReport;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_DetailGrossProfitGR : GARRERIAReport
    {
        public Rpt_DetailGrossProfitGR(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        { }

        #region function ghi de
        /// <summary>
        /// Tinh lai bao cao
        /// </summary>

        public override void CalculateReport()
        {

            // Both lists start empty, so a failed config lookup leaves them empty; that removes
            // the ITEM_OP_ID condition from the sales query and skips the return query entirely.
            string itemOpIDReturn = string.Empty;
            string itemOpIDSale = string.Empty;
            string sqlStr = string.Empty;

            DbCommand dbCommand = null;
            try
            {
                // If this lookup succeeds and the next one throws, the return list is kept while
                // the sale list stays empty.
                itemOpIDReturn = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                itemOpIDSale = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE").ToString();
            }
            catch
            {
                // chua co cac bien hang tra lai, hang xuat ban
            }

            // With a sale list, only those ITEM_OP_ID values are read; otherwise every ITEM_OP_ID
            // in the view passes the filter.
            if (itemOpIDSale != string.Empty)
            {
                // Rows are summed per PR_DETAIL_ID, organization, ITEM_OP_ID, item and day;
                // DELIVERY_PRICE, DELIVERY_AMOUNT and TRANSPORT_COST are multiplied by 0, so they
                // arrive as zero columns that later steps fill in.
                sqlStr = @"select 
                      PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID,ITEM_ID, TRAN_DATE,
                      SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, 
                      MAX(0*UNIT_PRICE) AS DELIVERY_PRICE,SUM(0*AMOUNT) AS DELIVERY_AMOUNT,
                      SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,
                      SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, SUM(VAT_TAX_AMOUNT_ORIG) AS VAT_TAX_AMOUNT_ORIG,SUM(VAT_TAX_AMOUNT_EXTRA) AS VAT_TAX_AMOUNT_EXTRA,
                      SUM(DISCOUNT_AMOUNT) AS DISCOUNT_AMOUNT, SUM(DISCOUNT_AMOUNT_EXTRA) AS DISCOUNT_AMOUNT_EXTRA, SUM(DISCOUNT_AMOUNT_ORIG) AS DISCOUNT_AMOUNT_ORIG, 
                      SUM(COG_AMOUNT) AS COG_AMOUNT,SUM(COG_AMOUNT_EXTRA) AS COG_AMOUNT_EXTRA, SUM(COG_AMOUNT_ORIG) AS COG_AMOUNT_ORIG, SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT, SUM(TOTAL_AMOUNT_EXTRA) AS TOTAL_AMOUNT_EXTRA, 
                      SUM(TOTAL_AMOUNT_ORIG) AS TOTAL_AMOUNT_ORIG,SUM(FIXED_AMOUNT) AS FIXED_AMOUNT,SUM(0*AMOUNT) AS TRANSPORT_COST from sale_view  where (ITEM_ID LIKE '1210%' OR ITEM_ID LIKE '1220%') AND " + this.FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ITEM_OP_ID in " + Functions.PopulateString(itemOpIDSale) + @" GROUP BY 
                      PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, TRAN_DATE";
            }
            else
            {
                // Same columns as the query above, minus the ITEM_OP_ID condition; both must
                // return identical columns because later steps address them by name.
                sqlStr = @"select 
                      PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID,ITEM_ID, TRAN_DATE,
                      SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, 
                      MAX(0*UNIT_PRICE) AS DELIVERY_PRICE,SUM(0*AMOUNT) AS DELIVERY_AMOUNT,
                      SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,
                      SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, SUM(VAT_TAX_AMOUNT_ORIG) AS VAT_TAX_AMOUNT_ORIG,SUM(VAT_TAX_AMOUNT_EXTRA) AS VAT_TAX_AMOUNT_EXTRA,
                      SUM(DISCOUNT_AMOUNT) AS DISCOUNT_AMOUNT, SUM(DISCOUNT_AMOUNT_EXTRA) AS DISCOUNT_AMOUNT_EXTRA, SUM(DISCOUNT_AMOUNT_ORIG) AS DISCOUNT_AMOUNT_ORIG, 
                      SUM(COG_AMOUNT) AS COG_AMOUNT,SUM(COG_AMOUNT_EXTRA) AS COG_AMOUNT_EXTRA, SUM(COG_AMOUNT_ORIG) AS COG_AMOUNT_ORIG, SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT, SUM(TOTAL_AMOUNT_EXTRA) AS TOTAL_AMOUNT_EXTRA, 
                      SUM(TOTAL_AMOUNT_ORIG) AS TOTAL_AMOUNT_ORIG,SUM(FIXED_AMOUNT) AS FIXED_AMOUNT,SUM(0*AMOUNT) AS TRANSPORT_COST from sale_view  where (ITEM_ID LIKE '1210%' OR ITEM_ID LIKE '1220%') AND " + this.FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @" GROUP BY 
                      PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, TRAN_DATE";
            }

            // tinh gia giao cho khach hang
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            // Fills the working table; later loads under the same table name add rows to it.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);
            // Only prices whose validity ends on or after the period start are read, because a
            // price that ends earlier cannot cover any transaction date in the period.
            sqlStr = @"select ORGANIZATION_ID,PR_DETAIL_ID, UNIT_PRICE_ORIG,ITEM_ID, DAY_START, DAY_END   from sale_base_price_view WHERE PRICE_LEVEL_ID = '03' AND (ITEM_ID LIKE '1210%' OR ITEM_ID LIKE '1220%') AND DAY_END >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " ";

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "DELIVERY_PRICE");

            // Definition table used below to look up PR_DETAIL_NAME by PR_DETAIL_ID through its
            // primary key.
            DataTable prDetail = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_PR_DETAIL");
            DataColumn dtcol = new DataColumn("PR_DETAIL_NAME", System.Type.GetType("System.String"));
            // The new column starts null in every row until the loop sets it.
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dtcol);
            DataView dv = null;
            DataRow rowItem = null;
            string itemExpress = "";
            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // First lookup: a price for the same organization, item and PR_DETAIL_ID whose
                // DAY_START to DAY_END range contains the row's TRAN_DATE.
                itemExpress = "ORGANIZATION_ID = '" + row["ORGANIZATION_ID"].ToString().Trim() + "'"
                    + " AND ITEM_ID = '" + row["ITEM_ID"].ToString().Trim() + "' AND PR_DETAIL_ID = '" + row["PR_DETAIL_ID"].ToString().Trim() + "'"
                    + " AND DAY_START <= " + Functions.ParseDateFilter((DateTime)row["TRAN_DATE"]) + " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)row["TRAN_DATE"]) + " ";
                // No sort order is given, so when several prices match, dv[0] is whichever one
                // comes first in the table.
                dv = new DataView(this.DataSet.Tables["DELIVERY_PRICE"], itemExpress, "", System.Data.DataViewRowState.CurrentRows);
                if (dv.Count != 0)
                {
                    row["DELIVERY_PRICE"] = dv[0]["UNIT_PRICE_ORIG"];
                    // Example: a price of 50 with QUANTITY_WH 10 gives DELIVERY_AMOUNT 500.
                    row["DELIVERY_AMOUNT"] = (decimal)row["DELIVERY_PRICE"] * (decimal)row["QUANTITY_WH"];
                }
                else
                {
                    // Fallback: the same match without PR_DETAIL_ID, so a price set for the
                    // organization and item covers PR_DETAIL values that have no price of their
                    // own.
                    itemExpress = "ORGANIZATION_ID = '" + row["ORGANIZATION_ID"].ToString().Trim() + "'"
                       + " AND ITEM_ID = '" + row["ITEM_ID"].ToString().Trim() + "' "

                    + " AND DAY_START <= " + Functions.ParseDateFilter((DateTime)row["TRAN_DATE"]) + " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)row["TRAN_DATE"]) + " ";
                    dv = new DataView(this.DataSet.Tables["DELIVERY_PRICE"], itemExpress, "", System.Data.DataViewRowState.CurrentRows);
                    if (dv.Count != 0)
                    {
                        row["DELIVERY_PRICE"] = dv[0]["UNIT_PRICE_ORIG"];
                        row["DELIVERY_AMOUNT"] = (decimal)row["DELIVERY_PRICE"] * (decimal)row["QUANTITY_WH"];
                    }
                    else
                    {
                        // DELIVERY_AMOUNT is left alone here and keeps the zero from the query.
                        row["DELIVERY_PRICE"] = 0;
                    }
                }
                // Rows with an empty PR_DETAIL_ID keep a null PR_DETAIL_NAME.
                if (row["PR_DETAIL_ID"].ToString().Trim() != string.Empty)
                {
                    rowItem = prDetail.Rows.Find(row["PR_DETAIL_ID"]);
                    if (rowItem != null)
                    {
                        row["PR_DETAIL_NAME"] = rowItem["PR_DETAIL_NAME"];
                    }
                    else
                    {
                        row["PR_DETAIL_NAME"] = string.Empty;
                    }
                }
            }

            // Return rows are appended after the price loop; because they select no TRAN_DATE, the
            // loop's (DateTime) casts would fail on them.
            if (itemOpIDReturn != string.Empty)
            {
                // Every measure is negated, so a returned QUANTITY of 20 is stored as -20;
                // PR_DETAIL_NAME and TRAN_DATE stay null on these rows.
                sqlStr = @"select 
                      PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID,ITEM_ID,
                      (-1)*SUM(QUANTITY) AS QUANTITY , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH, 
                      MAX(0*UNIT_PRICE) AS DELIVERY_PRICE,SUM(0*AMOUNT) AS DELIVERY_AMOUNT,
                      (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, (-1)*SUM(AMOUNT) AS AMOUNT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,
                      (-1)*SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, (-1)*SUM(VAT_TAX_AMOUNT_ORIG) AS VAT_TAX_AMOUNT_ORIG,(-1)*SUM(VAT_TAX_AMOUNT_EXTRA) AS VAT_TAX_AMOUNT_EXTRA,
                      (-1)*SUM(DISCOUNT_AMOUNT) AS DISCOUNT_AMOUNT, (-1)*SUM(DISCOUNT_AMOUNT_EXTRA) AS DISCOUNT_AMOUNT_EXTRA, (-1)*SUM(DISCOUNT_AMOUNT_ORIG) AS DISCOUNT_AMOUNT_ORIG, 
                      (-1)*SUM(COG_AMOUNT) AS COG_AMOUNT,(-1)*SUM(COG_AMOUNT_EXTRA) AS COG_AMOUNT_EXTRA, (-1)*SUM(COG_AMOUNT_ORIG) AS COG_AMOUNT_ORIG, (-1)*SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT, (-1)*SUM(TOTAL_AMOUNT_EXTRA) AS TOTAL_AMOUNT_EXTRA, 
                      (-1)*SUM(TOTAL_AMOUNT_ORIG) AS TOTAL_AMOUNT_ORIG,(-1)*SUM(FIXED_AMOUNT) AS FIXED_AMOUNT,SUM(0*AMOUNT) AS TRANSPORT_COST from PURCHASE_ALL_VIEW  where (ITEM_ID LIKE '1210%' OR ITEM_ID LIKE '1220%') AND " + this.FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ITEM_OP_ID in " + Functions.PopulateString(itemOpIDReturn) + @" GROUP BY 
                      PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID";

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                // The GroupTable call that follows merges rows by organization, PR_DETAIL_ID,
                // PR_DETAIL_NAME, item and ITEM_OP_ID and combines the listed measure columns, so
                // TRAN_DATE no longer splits rows.
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);
            }



            //nhóm lại
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,PR_DETAIL_ID, PR_DETAIL_NAME, ITEM_ID, ITEM_OP_ID", "QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,DELIVERY_AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,VAT_TAX_AMOUNT_EXTRA,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_EXTRA,DISCOUNT_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_EXTRA,COG_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_EXTRA,TOTAL_AMOUNT_ORIG,FIXED_AMOUNT,TRANSPORT_COST");


            // tinh them bang cuoc van tai
            sqlStr = @"select 
                      SHIPPING_PR_DETAIL_ID AS PR_DETAIL_ID, ORGANIZATION_ID, ITEM_ID, 
                      SUM(REVENUE)+SUM(BRIDGE_COST)+SUM(WEIGHT_COST) AS TRANSPORT_COST from TP_ORDER_VIEW  where (ITEM_ID LIKE '1210%' OR ITEM_ID LIKE '1220%') AND " + this.FilterString + @" AND STATUS = 'TP_CONFIRM' AND DEPART_DATE BETWEEN " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                            @" AND " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @"   GROUP BY 
                      SHIPPING_PR_DETAIL_ID, ORGANIZATION_ID,ITEM_ID";

            // Transport cost per shipping PR_DETAIL_ID, organization and item is REVENUE plus
            // BRIDGE_COST plus WEIGHT_COST over confirmed orders departing in the period; for
            // example, 200 + 30 + 20 gives 250.
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            // Loaded into its own table so it can be matched against the grouped rows.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "TRANSPORT_COST");


            // Transport rows that match no working row never reach the report.
            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {

                // The match covers organization, item and PR_DETAIL_ID but not ITEM_OP_ID, so
                // several working rows can match the same cost row.
                dv = new DataView(this.DataSet.Tables["TRANSPORT_COST"], "ORGANIZATION_ID = '" + row["ORGANIZATION_ID"].ToString().Trim() + "'"
              + " AND ITEM_ID = '" + row["ITEM_ID"].ToString().Trim() + "' AND PR_DETAIL_ID = '" + row["PR_DETAIL_ID"].ToString().Trim() + "'"

              + " ", "", System.Data.DataViewRowState.CurrentRows);
                if (dv.Count != 0)
                {
                    row["TRANSPORT_COST"] = dv[0]["TRANSPORT_COST"];
                    // Zeroing the source after copying gives the cost to the first matching row
                    // only: with a cost of 250 and two matching rows, the first gets 250 and the
                    // second 0, so the total is not counted twice.
                    dv[0]["TRANSPORT_COST"] = 0;
                }
                else
                {
                    row["TRANSPORT_COST"] = 0;
                }
            }


            // The second grouping drops ITEM_ID from the key, giving totals per organization,
            // PR_DETAIL, name and ITEM_OP_ID; it must run after the transport loop, which matches
            // on ITEM_ID.
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,PR_DETAIL_ID, PR_DETAIL_NAME, ITEM_OP_ID", "QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,DELIVERY_AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,VAT_TAX_AMOUNT_EXTRA,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_EXTRA,DISCOUNT_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_EXTRA,COG_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_EXTRA,TOTAL_AMOUNT_ORIG,FIXED_AMOUNT,TRANSPORT_COST");

            // tính thêm các trường số liệu 
            dtcol = new DataColumn("AVR_PRICE", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH = 0,0,AMOUNT/QUANTITY_WH)");
            // An expression column computed from each grouped row; AMOUNT 1000 over QUANTITY_WH 40
            // gives AVR_PRICE 25, and QUANTITY_WH 0 gives 0 instead of a division by zero.
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dtcol);

            // Same guard as above; DELIVERY_AMOUNT 500 over QUANTITY_WH 10 gives 50.
            dtcol = new DataColumn("AVR_DELIVERY_PRICE", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH = 0,0,DELIVERY_AMOUNT/QUANTITY_WH)");
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dtcol);


            // Transport cost per warehouse unit, also 0 when QUANTITY_WH is 0.
            dtcol = new DataColumn("AVR_TRANSPORT_COST", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH = 0, 0, TRANSPORT_COST / QUANTITY_WH)");
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dtcol);


            // Marks every row in the working table as Unchanged after all the edits above.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();


        }
        #endregion  function ghi de

    }
}
