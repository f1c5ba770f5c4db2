/*
 * Builds an intermediate table that compares the unit price each sale was made at with the base
 * price in force on its date, for each price level. Sales within the report period and filter are
 * aggregated into Template_Table_Tmp, and base prices are loaded into a "UNIT_PRICE" table of the
 * same DataSet. Each aggregated row is then matched against those prices. The matched base price
 * and the actual price go into customer or warehouse columns, depending on which configured
 * price-level list the row's level is in. Two computed columns then give the price difference
 * times the warehouse quantity.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Utilities = Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;


namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// <para>Lấy về bảng trung gian nhằm tính toán lại giá trong ngày. Báo cáo này không lên report layout, vì thế cần lập layout cho báo cáo này.</para>
    /// </summary>
    [Serializable]
    public class Rpt_SalePriceSummary: GARRERIAReport
    {
        #region Constructor
        public Rpt_SalePriceSummary(string ma_baocao, GARRERIAMain garreriaMain):base(ma_baocao,garreriaMain)
        {
        }
        #endregion
        #region Overrides
        /// <summary>
        /// Fills DataSet in place, and the order matters: the lookup loop reads both loaded tables,
        /// and the computed columns are added only after the price columns they use have been
        /// filled.
        /// </summary>
        public override void CalculateReport()
        {
            DataView dv = null;
            DataRow drPart = null;
            string cusPrice = string.Empty;
            string whPrice = string.Empty;
            string priceCode = string.Empty;
            // Both config reads share one try block, so if either lookup throws, priceCode is
            // never assigned and stays empty.
            try
            {
                //lay ve ma bang gia
                cusPrice = Sys_Report_Config.GetConfigValue("PRICE_LEVEL_ID_CUS").ToString();
                whPrice = Sys_Report_Config.GetConfigValue("PRICE_LEVEL_ID_WH").ToString();
                priceCode = cusPrice + "," + whPrice;
            }
            catch { }
            // An empty priceCode falls back to a fixed customer list, while whPrice keeps whatever
            // the config read produced before it failed, which may be empty.
            if (priceCode == string.Empty)
            {
                cusPrice = "06,07,08";
                priceCode = cusPrice + "," + whPrice;
            }
            // Rows are grouped by organization, PR_DETAIL_ID, item, item option, price level and
            // unit price, so sales of one item at different prices stay separate. TRAN_DATE is the
            // latest date in each group and is the date later used to pick the base price.
            string sSQL = "SELECT ORGANIZATION_ID, MAX(TRAN_DATE) AS TRAN_DATE, PR_DETAIL_ID, MAX(PR_DETAIL_NAME) AS PR_DETAIL_NAME, ITEM_ID, ITEM_OP_ID, PRICE_LEVEL_ID, MAX(ITEM_NAME) AS ITEM_NAME, MAX(COMMENTS) AS COMMENTS, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_WH) AS QUANTITY_WH, UNIT_PRICE, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG FROM SALE_VIEW  where " + FilterString + " and tran_date >= " +
                        Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND PRICE_LEVEL_ID in " + Functions.PopulateString(priceCode) + " GROUP BY ORGANIZATION_ID, PR_DETAIL_ID, ITEM_ID, UNIT_PRICE , PRICE_LEVEL_ID, ITEM_OP_ID ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Only price periods ending on or after the report start are loaded, so any period
            // that could cover a reported sale is available; start dates are checked per row
            // later.
            sSQL = "select ORGANIZATION_ID,PR_DETAIL_ID, UNIT_PRICE_ORIG,ITEM_ID,COMMENTS, DAY_START, DAY_END, PRICE_LEVEL_ID " +
                  "  from sale_base_price_view WHERE " +
                  " PRICE_LEVEL_ID in " + Functions.PopulateString(priceCode) +
                  " AND DAY_END >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                  "  ";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "UNIT_PRICE");
            //them cot
            DataColumn cusPriceColumn = new DataColumn("CUS_PRICE", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cusPriceColumn);
            cusPriceColumn = new DataColumn("WH_PRICE", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cusPriceColumn);
            cusPriceColumn = new DataColumn("ORGANIZATION_NAME", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cusPriceColumn);
            cusPriceColumn = new DataColumn("CUS_PRICE_CURRENT", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cusPriceColumn);
            cusPriceColumn = new DataColumn("WH_PRICE_CURRENT", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cusPriceColumn);
            // Rows.Find needs a primary key on this loaded definition table and is called with
            // ORGANIZATION_ID.
            DataTable dtbPart = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // A blank ORGANIZATION_ID leaves ORGANIZATION_NAME as DBNull, while an id with no
                // match sets it to an empty string.
                if (dr["ORGANIZATION_ID"].ToString().Trim() != string.Empty)
                {
                    drPart = dtbPart.Rows.Find(dr["ORGANIZATION_ID"]);
                    if (drPart != null)
                    {
                        dr["ORGANIZATION_NAME"] = drPart["ORGANIZATION_NAME"];
                    }
                    else
                    {
                        dr["ORGANIZATION_NAME"] = string.Empty;
                    }
                }

                // The first lookup needs organization, item, PR_DETAIL_ID and price level to
                // match, and the group's TRAN_DATE to fall within DAY_START..DAY_END; the first
                // matching row's UNIT_PRICE_ORIG is used.
                dv = new DataView(DataSet.Tables["UNIT_PRICE"], "ORGANIZATION_ID = '" + dr["ORGANIZATION_ID"].ToString().Trim() +
                                                                            "' AND ITEM_ID = '" + dr["ITEM_ID"].ToString().Trim() +
                                                                            "' AND PR_DETAIL_ID = '" + dr["PR_DETAIL_ID"].ToString().Trim() +
                                                                            "'  AND DAY_START <= " + Functions.ParseDateFilter((DateTime)dr["TRAN_DATE"]) +
                                                                            " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)dr["TRAN_DATE"]) +
                                                                            " AND PRICE_LEVEL_ID = '" + dr["PRICE_LEVEL_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);
                if (dv.Count != 0)
                {
                    // A level in the customer list gets the base price in CUS_PRICE and, unless it
                    // is also in the warehouse list, 0 in WH_PRICE; a level in neither list gets 0
                    // in both.
                    if (Utilities.Functions.InList(dr["PRICE_LEVEL_ID"].ToString().Trim(), cusPrice))
                    {
                        dr["CUS_PRICE"] = dv[0]["UNIT_PRICE_ORIG"];
                    }
                    else
                    {
                        dr["CUS_PRICE"] = 0;

                    }
                    if (Utilities.Functions.InList(dr["PRICE_LEVEL_ID"].ToString().Trim(), whPrice))
                    {
                        dr["WH_PRICE"] = dv[0]["UNIT_PRICE_ORIG"];
                    }
                    else
                    {
                        dr["WH_PRICE"] = 0;

                    }
                }
                else
                {
                    // This fallback drops the PR_DETAIL_ID condition, so a price set for the item
                    // alone still applies; if it also finds nothing, CUS_PRICE and WH_PRICE stay
                    // DBNull.
                    dv = new DataView(DataSet.Tables["UNIT_PRICE"], "ORGANIZATION_ID = '" + dr["ORGANIZATION_ID"].ToString().Trim() +
                                                                                "' AND ITEM_ID = '" + dr["ITEM_ID"].ToString().Trim() +
                                                                                "'  AND DAY_START <= " + Functions.ParseDateFilter((DateTime)dr["TRAN_DATE"]) +
                                                                                " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)dr["TRAN_DATE"]) +
                                                                                " AND PRICE_LEVEL_ID = '" + dr["PRICE_LEVEL_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);
                    if (dv.Count != 0)
                    {
                        if (Utilities.Functions.InList(dr["PRICE_LEVEL_ID"].ToString().Trim(), cusPrice))
                        {
                            dr["CUS_PRICE"] = dv[0]["UNIT_PRICE_ORIG"];
                        }
                        else
                        {
                            dr["CUS_PRICE"] = 0;

                        }
                        if (Utilities.Functions.InList(dr["PRICE_LEVEL_ID"].ToString().Trim(), whPrice))
                        {
                            dr["WH_PRICE"] = dv[0]["UNIT_PRICE_ORIG"];
                        }
                        else
                        {
                            dr["WH_PRICE"] = 0;

                        }
                    }
                }
                // The actual sold price from the group key goes into the CURRENT column of the
                // matching list; otherwise that column stays DBNull.
                if (Utilities.Functions.InList(dr["PRICE_LEVEL_ID"].ToString().Trim(), cusPrice))
                {
                    dr["CUS_PRICE_CURRENT"] = dr["UNIT_PRICE"];
                }
                if (Utilities.Functions.InList(dr["PRICE_LEVEL_ID"].ToString().Trim(), whPrice))
                {
                    dr["WH_PRICE_CURRENT"] = dr["UNIT_PRICE"];
                }
            }
            // Expression columns are evaluated per row. For example, CUS_PRICE 100,
            // CUS_PRICE_CURRENT 90 and QUANTITY_WH 5 give 50. A DBNull operand makes the result
            // DBNull, so rows with no base price, or outside the customer list, get no customer
            // amount.
            cusPriceColumn = new DataColumn("CUS_DISCOUNT_AMOUNT", System.Type.GetType("System.Decimal"), "(CUS_PRICE - CUS_PRICE_CURRENT)*QUANTITY_WH");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cusPriceColumn);
            cusPriceColumn = new DataColumn("WH_DISCOUNT_AMOUNT", System.Type.GetType("System.Decimal"), "(WH_PRICE - WH_PRICE_CURRENT)*QUANTITY_WH");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cusPriceColumn);
            // AcceptChanges marks all filled rows as unchanged, so later readers see no pending
            // edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        #endregion
    }
}
