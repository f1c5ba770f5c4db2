/*
 * Builds a warehouse closing-stock report that splits each item's remaining quantity by the cost
 * price of the purchases it is taken to come from. CalculateReport first fills the
 * WAREHOUSEBALANCE table with opening balances, receipts and negated issues, then groups them into
 * one net quantity per account, warehouse, item, lot and unit. For each nonzero net quantity it
 * walks that item's purchases from newest to oldest and writes cost-priced rows into
 * Template_Table_Tmp. Purchase quantities are shared among all balance rows of the same item. A
 * last pass tops up any quantity the purchases did not cover, valued at the balance row's own
 * UNIT_PRICE.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using System.Globalization;

namespace GARRERIA.AccReport.Warehouse
{
    [Serializable]
    public class Rpt_WarehouseBalancePrice_TNHH : GARRERIAReport
    {
        /// <summary>
        /// Used only to turn UNIT_PRICE into text inside DataTable filter expressions. Its decimal
        /// separator is forced to '.', so a price of 12.5 is written 12.5 and not with the
        /// Vietnamese comma, which the filter syntax does not take as a decimal point.
        /// </summary>
        System.Globalization.CultureInfo ci;
        public Rpt_WarehouseBalancePrice_TNHH(string ma_baocao, GARRERIAMain ftsmain)
            : base(ma_baocao, ftsmain)
        {
            ci = new System.Globalization.CultureInfo("vi-VN");
            ci.NumberFormat.NumberDecimalSeparator = ".";
        }
        /// <summary>
        /// Configured ITEM_OP_ID list, read again at the start of each CalculateReport; when empty,
        /// purchase lookups are not limited by it.
        /// </summary>
        String ITEM_OP_ID = string.Empty;
        /// <summary>
        /// Order matters: the balance table must be grouped before the allocation loop reads its
        /// net QTY_BEGINNING. Template_Table_Tmp must be grouped before the top-up pass looks rows
        /// up by organization, warehouse, item and UNIT_PRICE.
        /// </summary>
        public override void CalculateReport()
        {
            #region // Tính lại dữ liệu TỒN
            ITEM_OP_ID = Convert.ToString(Sys_Report_Config.GetConfigValue("ITEM_OP_ID"));
            // 1 - Lấy số liệu đầu kỳ
            string oSQL = @"SELECT ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, 
                                  COST_METHOD, '' as ITEM_OP_ID,'' as SHIFT_ID,UNIT_PRICE,
                                  SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, 
                                  SUM(AMOUNT) AS AMOUNT_BEGINNING,SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA  
                             FROM WAREHOUSE_BALANCE_VIEW  
                             WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND  " + FilterString + " and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + @"
                             GROUP BY UNIT_PRICE,ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, COST_METHOD";
            // Rows dated exactly DayStartOfFirstYear are the opening balances. The next two
            // queries load into the same WAREHOUSEBALANCE table, and their rows sit alongside
            // these. Receipts and issues reuse the QTY_BEGINNING and AMOUNT_BEGINNING names so
            // that all three sets can be summed together.
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(oSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "WAREHOUSEBALANCE");
            
            // 2 - Lấy số liệu nhập trong kỳ
            oSQL = @" SELECT ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME,ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, 
                             COST_METHOD,'' as ITEM_OP_ID,SHIFT_ID,UNIT_PRICE,SUM(QUANTITY) AS QTY_BEGINNING, 
                             SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA
                     FROM WAREHOUSE_VIEW left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY 
                     WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + @" 
                                     and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + @"
                                     and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @"
                      GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, COST_METHOD,SHIFT_ID,UNIT_PRICE ";
            // Receipts (ISSUE_RECEIVE = 'N') from DayStartOfFirstYear through DayEnd.
            // ORGANIZATION_ID in the report filter is qualified with WAREHOUSE_VIEW so that it
            // points at that view's column after the join to POS_SHIFT.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(oSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "WAREHOUSEBALANCE");
            
            //  3 - Lấy số liệu xuất trong kỳ
            oSQL = @" SELECT ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,'' as ITEM_OP_ID,SHIFT_ID,
                            UNIT_PRICE,SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA
                     FROM WAREHOUSE_VIEW  left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY
                     WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" 
                     GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, COST_METHOD,SHIFT_ID,UNIT_PRICE";
            // Issues (ISSUE_RECEIVE = 'X') are multiplied by -1, so summing them with opening and
            // receipt rows subtracts them.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(oSQL);
            // After this load, GroupTable is called to sum the three row sets per account,
            // organization, lot, origin, warehouse, item, class, unit and cost method.
            // QTY_BEGINNING then holds the net quantity at DayEnd: opening 10, received 5 and
            // issued 7 gives 8.
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "WAREHOUSEBALANCE");
            
            //     4 - Tính Tổng theo mã mặt hàng
            GARRERIA.Base.Utilities.Functions.GroupTable(DataSet, "WAREHOUSEBALANCE", "WAREHOUSEBALANCE", "ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, UNIT_ID,UNIT_ID_EXTRA,COST_METHOD", "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA");
            #endregion
            // Lay SO DU TON cuoi ky, de tinh ra COG_UNIT_PRICE voi (unit trong Balance = unit WH trong PURCHASE)
            oSQL = @"SELECT 
                        ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,UNIT_ID_WH AS UNIT_ID,UNIT_PRICE,
                        CAST(0 as decimal) AS QTY_ENDDING,                                 
                        CAST(0 as decimal) AS AMOUNT_BEGINNING,                             
                        CAST(0 as decimal) AS COG_UNIT_PRICE,
                        '' AS WH_PARENT,                        
                        '0' as FONT_BOLD  
                    FROM WAREHOUSE_BALANCE_VIEW  
                    WHERE 1=0";
            // WHERE 1=0 returns no rows, so this load only creates Template_Table_Tmp with the
            // result columns. The quantity and price columns are cast to decimal so the later
            // (decimal) casts and SUM expressions apply to them.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(oSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            String shePermission = string.Empty;
            DataTable _organization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION",
               "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE =1"); 
            // Restriction text built from the active organizations; when it is not blank, it is
            // added to every purchase query.
            shePermission = Dm_Organization.GetOrganizationFilter(GARRERIAMain, _organization);
            // Allocation pass, run once per net balance row in table order. Earlier rows of an
            // item take its newest purchases first, and later rows continue from where those
            // allocations stopped.
            foreach (DataRow rdata in DataSet.Tables["WAREHOUSEBALANCE"].Rows)
            {
                #region // Tính giá vốn dịch chuyển
                if ((decimal)rdata["QTY_BEGINNING"] != 0)
                {
                    decimal total = (decimal)rdata["QTY_BEGINNING"];
                    string reportFilter = FilterString;
                    String _query = "";
                    string organizationFilter = "";
                    // Copies the '(ORGANIZATION_ID ' clause of the report filter up to its first
                    // ')'. A filter without that clause leaves organizationFilter empty, and the
                    // purchase query is then not limited by organization.
                    if (reportFilter.IndexOf("(ORGANIZATION_ID ") >= 0)
                    {
                        _query = reportFilter.Substring(reportFilter.IndexOf("(ORGANIZATION_ID "));
                    }
                    if (_query.IndexOf(")") >= 0)
                    {
                        organizationFilter = _query.Substring(0, _query.IndexOf(")") + 1);
                    }
                    oSQL = @"
                        SELECT ITEM_ID,TRAN_NO,TRAN_DATE,QUANTITY,COG_UNIT_PRICE,UNIT_PRICE,QUANTITY_WH,WAREHOUSE_ID
				        FROM PURCHASE_VIEW 
				        where ITEM_ID = @ITEM_ID and QUANTITY <> 0 
                                                and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
                   
                    if (ITEM_OP_ID.Length != 0) {
                        oSQL += "and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OP_ID);
                    }
                    if (organizationFilter.Trim().Length > 0)
                    {
                        // The cut ends at the first ')'. In a clause such as (ORGANIZATION_ID IN
                        // ('A','B')) that is the inner list's bracket, so one more ')' is added to
                        // close the outer one.
                        oSQL = oSQL + " and " + organizationFilter + ")";
                    }
                    if (shePermission.Trim().Length > 0)
                    {
                        oSQL = oSQL + " and " + shePermission;
                    }
                    // Newest purchases come first, so the remaining stock is priced from the most
                    // recent receipts backwards.
                    oSQL = oSQL + " order by TRAN_DATE desc";
                    dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(oSQL);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, rdata["ITEM_ID"].ToString());
                    // Cleared before each reload because loading into an existing table adds rows,
                    // which would mix this item's purchases with the previous item's.
                    if (DataSet.Tables.Contains("PURCHASE_VIEW"))
                    {
                        DataSet.Tables["PURCHASE_VIEW"].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "PURCHASE_VIEW");
                    if (DataSet.Tables["PURCHASE_VIEW"].Rows.Count > 0)
                    {
                        decimal sumScreenedOut;
                        sumScreenedOut = 0m;

                        // Quantity of this item already allocated to earlier balance rows, in
                        // every warehouse and organization, since the filter uses ITEM_ID alone;
                        // negative rows are left out. Compute returns DBNull when nothing matches,
                        // and its empty ToString makes that zero.
                        object o = DataSet.Tables[Template_Table_Tmp].Compute("SUM(QTY_ENDDING)", "ITEM_ID = '" + rdata["ITEM_ID"].ToString() + "' AND QTY_ENDDING > 0 " );
                        sumScreenedOut = o.ToString().Length != 0 ? ((decimal)o) : decimal.Zero;
                        // Quantity of this balance row still to be priced.
                        decimal dvalue1 = total;
                        foreach (DataRow idRow in DataSet.Tables["PURCHASE_VIEW"].Rows)
                        {
                            decimal purchaseQuantity = (decimal)idRow["QUANTITY_WH"];
                            decimal unitPrice = (decimal)idRow["COG_UNIT_PRICE"];
                            // Example: total 10, already allocated 3, purchases newest first 5 at
                            // 20 and 8 at 18. The first purchase keeps 5 - 3 = 2, which gives a
                            // row of 2 at 20 and leaves 8. The second purchase gives a row of 8 at
                            // 18, and the loop stops at 0.
                            if (sumScreenedOut > purchaseQuantity)
                            {
                                sumScreenedOut -= purchaseQuantity;
                            }
                            else
                            {
                                purchaseQuantity -= sumScreenedOut;
                                sumScreenedOut = decimal.Zero;
                                DataRow row2 = DataSet.Tables[Template_Table_Tmp].NewRow();
                                row2["ORGANIZATION_ID"] = rdata["ORGANIZATION_ID"];
                                row2["WAREHOUSE_ID"] = rdata["WAREHOUSE_ID"];
                                row2["ITEM_ID"] = rdata["ITEM_ID"];
                                row2["ITEM_NAME"] = rdata["ITEM_NAME"];
                                row2["UNIT_ID"] = rdata["UNIT_ID"];
                                // A negative net quantity is never larger than the remaining
                                // purchase quantity. It therefore becomes a single row at the
                                // first purchase not already used up, and the loop then stops.
                                row2["QTY_ENDDING"] = dvalue1 <= purchaseQuantity ? dvalue1 : purchaseQuantity;
                                row2["UNIT_PRICE"] = rdata["UNIT_PRICE"];
                                row2["COG_UNIT_PRICE"] = idRow["COG_UNIT_PRICE"];
                                // WH_PARENT is set only on rows priced from purchases; top-up rows
                                // leave it unset.
                                row2["WH_PARENT"] = rdata["WAREHOUSE_ID"];


                                DataSet.Tables[Template_Table_Tmp].Rows.Add(row2);
                                 dvalue1 -= purchaseQuantity;
                               
                                if (dvalue1 <= decimal.Zero)
                                {
                                    break;
                                }
                            }
                        }

                    }
                }
                #endregion
            }
            // Group de lay Ton cuoi ky tung kho 
            GARRERIA.Base.Utilities.Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID,COG_UNIT_PRICE,UNIT_PRICE,UNIT_ID", "QTY_ENDDING");

            // With Template_Table_Tmp summed per organization, warehouse, item, cost price, unit
            // price and unit, this pass compares each net quantity with what was allocated to the
            // same organization, warehouse, item and UNIT_PRICE.
            foreach (DataRow rdata in DataSet.Tables["WAREHOUSEBALANCE"].Rows)
            {
                 
                if ((decimal)rdata["QTY_BEGINNING"] != 0)
                {
                    // UNIT_PRICE is formatted with ci so the number uses '.' inside the filter
                    // expression.
                    String condition = "ORGANIZATION_ID = '" + rdata["ORGANIZATION_ID"] + "' AND ITEM_ID = '" + rdata["ITEM_ID"] + "' AND WAREHOUSE_ID = '" + rdata["WAREHOUSE_ID"] + "' AND UNIT_PRICE = " + Convert.ToString(rdata["UNIT_PRICE"], ci) + "";
                    DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], condition, string.Empty, DataViewRowState.CurrentRows);
                    // Nothing was allocated, for example when the item has no purchases up to
                    // DayEnd, so the whole quantity is kept with UNIT_PRICE as its cost price.
                    if (dv.Count == 0)
                    {
                        DataRow newrow1 = DataSet.Tables[Template_Table_Tmp].NewRow();
                        newrow1["ORGANIZATION_ID"] = rdata["ORGANIZATION_ID"];
                        newrow1["WAREHOUSE_ID"] = rdata["WAREHOUSE_ID"];
                        newrow1["ITEM_ID"] = rdata["ITEM_ID"];
                        newrow1["ITEM_NAME"] = rdata["ITEM_NAME"];
                        newrow1["UNIT_ID"] = rdata["UNIT_ID"];
                        newrow1["QTY_ENDDING"] = rdata["QTY_BEGINNING"];
                        newrow1["UNIT_PRICE"] = rdata["UNIT_PRICE"];
                        newrow1["COG_UNIT_PRICE"] = rdata["UNIT_PRICE"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(newrow1);
                    }
                    else
                    {
                        decimal sumQTY = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QTY_ENDDING)", "ITEM_ID = '" + rdata["ITEM_ID"].ToString() + "' AND ORGANIZATION_ID = '" + rdata["ORGANIZATION_ID"] + "' AND WAREHOUSE_ID = '" + rdata["WAREHOUSE_ID"] + "' AND UNIT_PRICE = " + Convert.ToString(rdata["UNIT_PRICE"], ci) + "");
                        // Example: a net 10 with 7 allocated adds a row of 3 at UNIT_PRICE. When
                        // the allocation equals or exceeds the net quantity, as with a single
                        // negative row, nothing is added.
                        if (sumQTY < (decimal)rdata["QTY_BEGINNING"])
                        {
                            DataRow newrow2 = DataSet.Tables[Template_Table_Tmp].NewRow();
                            newrow2["ORGANIZATION_ID"] = rdata["ORGANIZATION_ID"];
                            newrow2["WAREHOUSE_ID"] = rdata["WAREHOUSE_ID"];
                            newrow2["ITEM_ID"] = rdata["ITEM_ID"];
                            newrow2["ITEM_NAME"] = rdata["ITEM_NAME"];
                            newrow2["UNIT_ID"] = rdata["UNIT_ID"];
                            newrow2["QTY_ENDDING"] = (decimal)rdata["QTY_BEGINNING"] - sumQTY;
                            newrow2["UNIT_PRICE"] = rdata["UNIT_PRICE"];
                            newrow2["COG_UNIT_PRICE"] = rdata["UNIT_PRICE"];
                            DataSet.Tables[Template_Table_Tmp].Rows.Add(newrow2);
                        }
                    }
                }
            }
        }
    }
}
