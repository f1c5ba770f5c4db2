/*
 * Builds a stock report that splits each item's closing quantity by the purchase price it was
 * bought at, working back from the newest receipts. CalculateReport first nets the opening
 * balance, receipts and issues into WAREHOUSEBALANCE, from the start of the first year to the
 * period end. For every row with a nonzero net quantity, it loads the purchases of the row's
 * parent item in its parent warehouse and adds quantity slices to Template_Table_Tmp, each priced
 * at a purchase's COG_UNIT_PRICE. Earlier rows that share the same parent item and parent
 * warehouse have already used some purchase quantity, and that quantity is skipped, so those rows
 * draw on older purchases. Any quantity the purchases cannot cover is added afterwards at the
 * balance row's own UNIT_PRICE.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Globalization;

using GARRERIA.ReportBase;
using GARRERIA.Base.Business;

namespace GARRERIA.AccReport.Warehouse
{
    /// <summary>
    /// GetItemParent reads ITEM_ID_CHILDREN and ITEM_ID_PARENT, and only CalculateReport fills
    /// them. Called earlier, it would meet the arrays' initial null entries and throw.
    /// </summary>
    [Serializable]
    public class Rpt_WarehouseBalancePrice : GARRERIAReport
    {
        /// <summary>
        /// Used only to write UNIT_PRICE as text inside DataView filters and Compute expressions,
        /// which read numeric literals with a dot as the decimal separator.
        /// </summary>
        private CultureInfo ci;
        /// <summary>
        /// Number of configured warehouse groups; each has a key pair ending in 1 to 7.
        /// </summary>
        const int MAX_WAREHOUSE_PARENT = 7;
        /// <summary>
        /// Number of configured item parent/child pattern pairs.
        /// </summary>
        const int MAX_ITEM_PARENT = 3;
        /// <summary>
        /// Paired by index with WAREHOUSE_ID_CHILDREN: stock in any warehouse listed in entry i is
        /// priced from the purchases of WAREHOUSE_ID_PARENT[i].
        /// </summary>
        string[] WAREHOUSE_ID_PARENT = new string[MAX_WAREHOUSE_PARENT];
        /// <summary>
        /// Each entry is one string of warehouse IDs separated by commas, semicolons, spaces or
        /// apostrophes.
        /// </summary>
        string[] WAREHOUSE_ID_CHILDREN = new string[MAX_WAREHOUSE_PARENT];
        /// <summary>
        /// Paired by index with ITEM_ID_CHILDREN; GetItemParent returns ITEM_ID_PARENT[i] when an
        /// item matches pattern i.
        /// </summary>
        string[] ITEM_ID_PARENT = new string[MAX_ITEM_PARENT];
        /// <summary>
        /// Patterns where leading and trailing '?' mark positions that may hold any character.
        /// </summary>
        string[] ITEM_ID_CHILDREN = new string[MAX_ITEM_PARENT];
        /// <summary>
        /// When non-empty, the purchase lookup is limited to these ITEM_OP_ID values.
        /// </summary>
        string ITEM_OP_ID = String.Empty;
        #region Creator & destructor
        /// <summary>
        /// Only sets up the culture; all configuration and data loading happen in CalculateReport.
        /// </summary>
        public Rpt_WarehouseBalancePrice(String ma_baocao, GARRERIAMain ftsmain)
            : base(ma_baocao, ftsmain)
            {
                ci = new CultureInfo("vi-VN");
                ci.NumberFormat.NumberDecimalSeparator = ".";
            }
            #endregion

            #region Report Calculation
            /// <summary>
            /// The steps must run in this order: load and net balances, build the empty result
            /// table, allocate purchase prices, group the slices, then cover any shortfall.
            /// </summary>
            public override void CalculateReport()
            {
                // Configuration is read again on every run, so a changed group takes effect at the
                // next calculation.
                WAREHOUSE_ID_PARENT[0] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_PARENT_1"));
                WAREHOUSE_ID_PARENT[1] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_PARENT_2"));
                WAREHOUSE_ID_PARENT[2] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_PARENT_3"));
                WAREHOUSE_ID_PARENT[3] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_PARENT_4"));
                WAREHOUSE_ID_PARENT[4] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_PARENT_5"));
                WAREHOUSE_ID_PARENT[5] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_PARENT_6"));
                WAREHOUSE_ID_PARENT[6] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_PARENT_7"));
                WAREHOUSE_ID_CHILDREN[0] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_CHILDREN_1"));
                WAREHOUSE_ID_CHILDREN[1] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_CHILDREN_2"));
                WAREHOUSE_ID_CHILDREN[2] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_CHILDREN_3"));
                WAREHOUSE_ID_CHILDREN[3] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_CHILDREN_4"));
                WAREHOUSE_ID_CHILDREN[4] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_CHILDREN_5"));
                WAREHOUSE_ID_CHILDREN[5] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_CHILDREN_6"));
                WAREHOUSE_ID_CHILDREN[6] = Convert.ToString(Sys_Report_Config.GetConfigValue("WAREHOUSE_ID_CHILDREN_7"));
                // Read separately from the item patterns; it filters the purchase query, not the
                // balance queries.
                ITEM_OP_ID = Convert.ToString(Sys_Report_Config.GetConfigValue("ITEM_OP_ID"));
                ITEM_ID_PARENT[0] = Convert.ToString(Sys_Report_Config.GetConfigValue("ITEM_ID_PARENT_1"));
                ITEM_ID_PARENT[1] = Convert.ToString(Sys_Report_Config.GetConfigValue("ITEM_ID_PARENT_2"));
                ITEM_ID_PARENT[2] = Convert.ToString(Sys_Report_Config.GetConfigValue("ITEM_ID_PARENT_3"));
                ITEM_ID_CHILDREN[0] = Convert.ToString(Sys_Report_Config.GetConfigValue("ITEM_ID_CHILDREN_1"));
                ITEM_ID_CHILDREN[1] = Convert.ToString(Sys_Report_Config.GetConfigValue("ITEM_ID_CHILDREN_2"));
                ITEM_ID_CHILDREN[2] = Convert.ToString(Sys_Report_Config.GetConfigValue("ITEM_ID_CHILDREN_3"));

                /*   --Tinh so du dau nam, chua xet qua shift
                  */

                string sql = @"SELECT ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, 
                                  COST_METHOD, '' as ITEM_OP_ID,'' as SHIFT_ID,UNIT_PRICE,
                                  SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, 
                                  SUM(AMOUNT) AS AMOUNT_BEGINNING,SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA  
                             FROM WAREHOUSE_BALANCE_VIEW  
                             WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND  " + this.FilterString + " and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                            @"
                             GROUP BY UNIT_PRICE,ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, COST_METHOD";
                // Opening quantities and amounts as of the first day of the first year. The next
                // two queries load into the same table under the same aliases so GroupTable can
                // net them.
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "WAREHOUSEBALANCE");

                /*   --Tinh so nhap phat sinh tu dau nam den ngay cuoi ky
                */
                sql = @" SELECT ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME,ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, 
                             COST_METHOD,'' as ITEM_OP_ID,SHIFT_ID,UNIT_PRICE,SUM(QUANTITY) AS QTY_BEGINNING, 
                             SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA
                     FROM WAREHOUSE_VIEW left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY 
                     WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + " " +
                @"
                                     and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                @"
                                     and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                @"
                      GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, COST_METHOD,SHIFT_ID,UNIT_PRICE ";

                // Receipts (ISSUE_RECEIVE 'N') from the start of the first year to the period end,
                // kept positive. The Replace qualifies the filter's ORGANIZATION_ID with the view
                // name to fit the joined query.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "WAREHOUSEBALANCE");

                /*    Tru xuat
                 */
                sql = @" SELECT ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,'' as ITEM_OP_ID,SHIFT_ID,
                            UNIT_PRICE,SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA
                     FROM WAREHOUSE_VIEW  left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY
                     WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" 
                     GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, COST_METHOD,SHIFT_ID,UNIT_PRICE";

                // Issues (ISSUE_RECEIVE 'X') are negated, so summing gives the closing quantity.
                // For example, opening 100 plus receipts 40 minus issues 30 nets to 110 after
                // grouping.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "WAREHOUSEBALANCE");

                /*   Gop theo ma hang
                 */
                Functions.GroupTable(DataSet, "WAREHOUSEBALANCE", "WAREHOUSEBALANCE", "ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, UNIT_ID,UNIT_ID_EXTRA,COST_METHOD",
                                                                                       "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA");

                /*   Tao cac dong du lieu tong hop cho vat tu goc cha
                 */
                sql = @"SELECT 
                        ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,UNIT_ID_WH AS UNIT_ID,UNIT_PRICE,
                        CAST(0 as decimal) AS QTY_ENDDING,                                 
                        CAST(0 as decimal) AS AMOUNT_BEGINNING,                             
                        CAST(0 as decimal) AS COG_UNIT_PRICE,
                        '' AS WH_PARENT,                        
                        '0' as FONT_BOLD  
                    FROM WAREHOUSE_BALANCE_VIEW  
                    WHERE 1=0";
                // WHERE 1=0 returns no rows; the query only gives Template_Table_Tmp its column
                // names and types, and every row is added by the code below.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                /*   Phan bo so ton theo don gia nhap gan nhat
                 */
                int dem = 0;
                // Rows are visited in table order. Each row's allocation depends on slices added
                // by earlier rows, so reordering the table can change which prices a row receives.
                foreach (DataRow dr in DataSet.Tables["WAREHOUSEBALANCE"].Rows)
                {
                    dem++;

                    //lay don gia dau ky
                    if ((decimal)dr["QTY_BEGINNING"] != 0)
                    {
                        //QTY_BEGINNING
                        int iImIndex = -1;
                        String wh_parent;
                        decimal dQty_Beginning;

                        // The first group whose child list contains the warehouse wins, so a
                        // warehouse listed in two groups uses the lower index.
                        for (int i = 0; i < WAREHOUSE_ID_CHILDREN.Length; i++)
                        {
                            // The match is exact against the trimmed WAREHOUSE_ID; a partial ID
                            // inside a list entry does not count.
                            if (Array.IndexOf(WAREHOUSE_ID_CHILDREN[i].ToString().Split(new char[] { ',', ';', ' ', '\'' }, StringSplitOptions.RemoveEmptyEntries), dr["WAREHOUSE_ID"].ToString().Trim()) >= 0)
                            {
                                iImIndex = i;
                                break;
                            }
                        }
                        wh_parent = string.Empty;
                        if (iImIndex == -1)
                        {
                            // A warehouse in no group is priced from its own purchases.
                            wh_parent = dr["WAREHOUSE_ID"].ToString();
                        }
                        else
                        {
                            wh_parent = WAREHOUSE_ID_PARENT[iImIndex];
                        }

                        dQty_Beginning = (decimal)dr["QTY_BEGINNING"];

                        // Looks up purchases of the parent item, not the row's own item, in the
                        // parent warehouse, up to the period end with no start date. Quotes in the
                        // IDs are doubled for the SQL literal.
                        sql = @"
                        SELECT ITEM_ID,TRAN_NO,TRAN_DATE,QUANTITY,COG_UNIT_PRICE,UNIT_PRICE,QUANTITY_WH,WAREHOUSE_ID
				        FROM PURCHASE_VIEW 
				        where ITEM_ID = '" + GetItemParent(dr["ITEM_ID"].ToString()).Replace("'", "''") + "' and WAREHOUSE_ID = '" + wh_parent.Replace("'", "''") +
                                @"' and QUANTITY <> 0 
                                                and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

                        if (ITEM_OP_ID.Length != 0)
                        {
                            // Appended only when ITEM_OP_ID is configured.
                            sql = sql + ("and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OP_ID));
                        }

                        // Newest first, so the remaining stock is assumed to come from the most
                        // recent receipts.
                        sql += " order by TRAN_DATE desc";
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        // Clearing first keeps the previous row's purchases out of this row's
                        // lookup.
                        if (DataSet.Tables.Contains("PURCHASE_VIEW"))
                            DataSet.Tables["PURCHASE_VIEW"].Clear();

                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PURCHASE_VIEW");

                        // With no purchases, nothing is added here, and the second pass prices the
                        // whole quantity at UNIT_PRICE.
                        if (DataSet.Tables["PURCHASE_VIEW"].Rows.Count > 0)
                        {
                            decimal totalQty;
                            totalQty = 0;

                            //Tinh tong So luong da phan bo cho vat tu goc cha
                            string item_parent_cur = GetItemParent(dr["ITEM_ID"].ToString());
                            // totalQty is how much of this parent group's purchase quantity
                            // earlier rows have already taken. It only counts positive slices with
                            // the same WH_PARENT and the same parent item.
                            foreach (DataRow drTmp in DataSet.Tables[Template_Table_Tmp].Rows)
                            {
                                if (drTmp["QTY_ENDDING"] != DBNull.Value && (decimal)drTmp["QTY_ENDDING"] > 0
                                    && drTmp["WH_PARENT"].ToString() == wh_parent
                                    && GetItemParent(drTmp["ITEM_ID"].ToString()) == item_parent_cur)
                                    totalQty += (decimal)drTmp["QTY_ENDDING"];
                            }

                            //So luong ton dau nam
                            decimal remainQty = dQty_Beginning;

                            // The first purchases are used up against totalQty. After that,
                            // totalQty is 0, so every later purchase takes the else branch.
                            foreach (DataRow dr1 in DataSet.Tables["PURCHASE_VIEW"].Rows)
                            {
                                decimal remainQtyWH = (decimal)dr1["QUANTITY_WH"];
                                decimal remainUnitPrice = (decimal)dr1["COG_UNIT_PRICE"];

                                // This purchase is fully taken by earlier rows, so no slice is
                                // added for it.
                                if (totalQty > remainQtyWH)
                                {
                                    totalQty -= remainQtyWH;
                                }
                                else
                                {
                                    // Only the part not yet taken by earlier rows is available to
                                    // this row.
                                    remainQtyWH -= totalQty;
                                    totalQty = 0;

                                    DataRow dropening = DataSet.Tables[Template_Table_Tmp].NewRow();

                                    dropening["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"];
                                    dropening["WAREHOUSE_ID"] = dr["WAREHOUSE_ID"];
                                    dropening["ITEM_ID"] = dr["ITEM_ID"];
                                    dropening["ITEM_NAME"] = dr["ITEM_NAME"];
                                    dropening["UNIT_ID"] = dr["UNIT_ID"];
                                    // For example, a net quantity of 50, with 10 already taken and
                                    // purchases of 30 then 40, gives slices of 20 and 30. The
                                    // slice takes the smaller of what is still needed and what
                                    // this purchase has left.
                                    dropening["QTY_ENDDING"] = remainQty <= remainQtyWH ? remainQty : remainQtyWH;
                                    // The balance row's UNIT_PRICE is copied so the second pass
                                    // can match these slices back to the row.
                                    dropening["UNIT_PRICE"] = dr["UNIT_PRICE"];
                                    dropening["COG_UNIT_PRICE"] = dr1["COG_UNIT_PRICE"];
                                    // Stored so later rows in the same parent group count this
                                    // slice in their totalQty.
                                    dropening["WH_PARENT"] = wh_parent;

                                    DataSet.Tables[Template_Table_Tmp].Rows.Add(dropening);

                                    // A negative net quantity is already below remainQtyWH, so it
                                    // yields one slice with that negative quantity and the loop
                                    // ends.
                                    remainQty -= remainQtyWH;
                                    if (remainQty <= 0)
                                        break;
                                }
                            }
                        }
                    }
                }

                // Slices for the same warehouse, item, unit and prices are merged by summing
                // QTY_ENDDING.
                Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID,COG_UNIT_PRICE,UNIT_PRICE,UNIT_ID", "QTY_ENDDING");
                //tinh gtri kho = don gia * ton
                foreach (DataRow dr in DataSet.Tables["WAREHOUSEBALANCE"].Rows)
                {
                    // Covers any quantity the purchases could not supply, such as when earlier
                    // rows used them up or none exist.
                    if ((decimal)dr["QTY_BEGINNING"] != 0)
                    {
                        // UNIT_PRICE is written with ci so the filter literal uses a dot. It
                        // matches slices carrying this balance row's UNIT_PRICE.
                        DataView dvTemp = new DataView(DataSet.Tables[Template_Table_Tmp], "ORGANIZATION_ID = '" + dr["ORGANIZATION_ID"] + "' AND ITEM_ID = '" + dr["ITEM_ID"] + "' " +
                                                                            "AND WAREHOUSE_ID = '" + dr["WAREHOUSE_ID"] + "' " +
                                                                            "AND UNIT_PRICE = " + Convert.ToString(dr["UNIT_PRICE"], ci), string.Empty, DataViewRowState.CurrentRows);
                        // Nothing was allocated, so the whole net quantity is priced at the row's
                        // own UNIT_PRICE.
                        if (dvTemp.Count == 0)
                        {
                            DataRow dropening;
                            dropening = DataSet.Tables[Template_Table_Tmp].NewRow();

                            dropening["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"];
                            dropening["WAREHOUSE_ID"] = dr["WAREHOUSE_ID"];
                            dropening["ITEM_ID"] = dr["ITEM_ID"];
                            dropening["ITEM_NAME"] = dr["ITEM_NAME"];
                            dropening["UNIT_ID"] = dr["UNIT_ID"];
                            dropening["QTY_ENDDING"] = dr["QTY_BEGINNING"];
                            dropening["UNIT_PRICE"] = dr["UNIT_PRICE"];
                            dropening["COG_UNIT_PRICE"] = dr["UNIT_PRICE"];
                            DataSet.Tables[Template_Table_Tmp].Rows.Add(dropening);
                        }
                        else
                        {
                            // Sums the quantity already allocated to this row's key.
                            decimal QtyGroup1 = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QTY_ENDDING)", "ITEM_ID = '" + dr["ITEM_ID"].ToString() + "' AND ORGANIZATION_ID = '" + dr["ORGANIZATION_ID"] + "' " +
                                                                              "AND WAREHOUSE_ID = '" + dr["WAREHOUSE_ID"] + "' " +
                                                                              "AND UNIT_PRICE = " + Convert.ToString(dr["UNIT_PRICE"], ci));
                            // For example, a net quantity of 50 with 35 allocated adds a slice of
                            // 15 at UNIT_PRICE. If the allocation reaches or exceeds the net
                            // quantity, nothing is added.
                            if (QtyGroup1 < (decimal)dr["QTY_BEGINNING"])
                            {
                                DataRow dropening;

                                dropening = DataSet.Tables[Template_Table_Tmp].NewRow();

                                dropening["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"];
                                dropening["WAREHOUSE_ID"] = dr["WAREHOUSE_ID"];
                                dropening["ITEM_ID"] = dr["ITEM_ID"];
                                dropening["ITEM_NAME"] = dr["ITEM_NAME"];
                                dropening["UNIT_ID"] = dr["UNIT_ID"];

                                dropening["QTY_ENDDING"] = (decimal)dr["QTY_BEGINNING"] - QtyGroup1;
                                dropening["UNIT_PRICE"] = dr["UNIT_PRICE"];
                                dropening["COG_UNIT_PRICE"] = dr["UNIT_PRICE"];

                                DataSet.Tables[Template_Table_Tmp].Rows.Add(dropening);
                            }
                        }
                    }
                }

            }

            #endregion


            /// <summary>
            /// Maps an item ID to its configured parent by checking each child pattern in index
            /// order. The first match wins, and an item that matches none is its own parent.
            /// </summary>
            public string GetItemParent(string Item_Id)
            {
                string item_parent = string.Empty;
                for (int i = 0; i < ITEM_ID_CHILDREN.Length; i++)
                {
                    string sItem_Id = ITEM_ID_CHILDREN[i];
                    // Only leading and trailing '?' become spaces that Trim removes. A '?' between
                    // other characters becomes a literal space that must match.
                    string sItem_Id_Clear = sItem_Id.Replace('?', ' ').Trim();
                    // nPos is the number of leading characters Trim removed, which is where the
                    // fixed text must start in the item ID.
                    int nPos = sItem_Id.IndexOf(sItem_Id_Clear);
                    int nLenght = sItem_Id_Clear.Length;
                    // For example, pattern "??AB?" gives "AB" at position 2, so item "X1AB9"
                    // matches. The length check stops Substring from running past short IDs.
                    if (nPos + nLenght <= Item_Id.Length && sItem_Id_Clear == Item_Id.Substring(nPos, nLenght))
                    {
                        item_parent = ITEM_ID_PARENT[i];
                        break;
                    }
                }
                if (item_parent != string.Empty)
                {
                    return item_parent;
                }
                else
                {
                    return Item_Id;
                }

        }
    }
}
