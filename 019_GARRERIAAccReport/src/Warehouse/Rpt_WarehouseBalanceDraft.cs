/*
 * Builds a stock balance report from the warehouse balance and draft-post views, giving opening,
 * receipt, issue and ending quantities and amounts for each account, organization, lot, warehouse,
 * item, unit and price group. CalculateReport runs five queries into one DataSet table,
 * Template_Table_Tmp. It then clears and later recomputes average prices, merges the rows with
 * Functions.GroupTable, adds ending columns and fills lot expiry data. Prepare works on the
 * sys_reportfield rows: it sets decimal digits from system variables and builds a print filter
 * that hides rows whose visible figures are all zero.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Warehouse
{
    [Serializable]
    public class Rpt_WarehouseBalanceDraft : GARRERIAReport
    {
        /// <summary>
        /// Hands the report code and main-application object to the base report; the class keeps no
        /// fields of its own.
        /// </summary>
        public Rpt_WarehouseBalanceDraft(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
    }

            /// <summary>
            /// Fills Template_Table_Tmp in stages: load raw sums, reset prices, group, derive
            /// ending figures, then set unit prices and expiry data. The steps must stay in this
            /// order, because later steps read columns that earlier steps create or change.
            /// </summary>
            public override void CalculateReport()
            {
                // Holds the transaction ids to leave out of the in-period movements; an empty
                // setting means no ids are left out.
                string tran_id_exclude = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_EXCLUDE_RPT_WAREHOUSE_BALANCE").ToString().Trim();
                // A filter that is always true, so the two in-period queries can append
                // posted_filter without checking whether it is empty.
                string posted_filter = " and 1 = 1 ";
                bool has_wh = false;
                // Scans only the first five grouping slots, so Group_Field must have at least five
                // entries or indexing throws.
                for (int i = 0; i <= 4; i++)
                {
                    if (Group_Field[i] == "WAREHOUSE_ID")
                    {
                        has_wh = true;
                        break;
                    }
                }
                // Ids are left out only when the setting is non-empty, no warehouse is selected
                // and no grouping is by warehouse. A report narrowed to or split by warehouse
                // keeps every transaction.
                if (tran_id_exclude != string.Empty && GetNumberOfSelectedItems("WAREHOUSE_ID") == 0 && !has_wh)
                {
                    // Functions.PopulateString turns the setting into the list placed after NOT
                    // IN. Only the in-period receipt and issue queries use this filter; the
                    // opening-balance queries never do.
                    posted_filter = " and WAREHOUSE_DRAFTPOST_VIEW.TRAN_ID not in " + Functions.PopulateString(tran_id_exclude);
                }
                // First query: the stored balance on the first day of the year goes into the
                // BEGINNING columns. SUM(x * 0) gives zero for the IN and OUT columns, so every
                // query returns the same summed columns and they can be added together later.
                string sql = "select ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as ITEM_OP_ID,'' as SHIFT_ID,SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA" +
                ",SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA" +
                ",SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_BALANCE_VIEW " +
                " WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString +
                " and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
                // The SQL is built by string concatenation, so FilterString and the dates returned
                // by Functions.ParseDate must already be valid SQL fragments.
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Each of the five queries loads into the same Template_Table_Tmp. The GroupTable
                // call further down then sums the rows from all of them into one row per key.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // Second query: receipts (ISSUE_RECEIVE = 'N') from the year start, inclusive, up
                // to DayStart, exclusive, are added to the BEGINNING columns. Every occurrence of
                // ORGANIZATION_ID in the filter is prefixed with the view name.
                sql = "select ACCOUNT_ID,WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME,ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as ITEM_OP_ID,SUM(QUANTITY) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA" +
                ",SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA" +
                ",SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_DRAFTPOST_VIEW " +
                " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID") +
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                " GROUP BY ACCOUNT_ID,WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // Third query: issues ('X') over the same range are multiplied by -1 and added
                // into BEGINNING. Example: a balance of 100, then 40 received and 15 issued before
                // DayStart, sums to an opening of 125.
                sql = "select ACCOUNT_ID,WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as ITEM_OP_ID,SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA" +
                ",SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA" +
                ",SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_DRAFTPOST_VIEW " +
                " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID") +
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                " GROUP BY ACCOUNT_ID,WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Phat sinh trong ky - Nhap kho
                sql = "select ACCOUNT_ID,WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,ITEM_OP_ID,SUM(QUANTITY * 0) AS QTY_BEGINNING, SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA" +
                ",SUM(QUANTITY) AS QTY_IN, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA, SUM(AMOUNT) AS AMOUNT_IN, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA" +
                ",SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_DRAFTPOST_VIEW " +
                " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID") +
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + posted_filter +
                " GROUP BY ACCOUNT_ID,WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,ITEM_OP_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Phat sinh trong ky - Xuat kho
                sql = "select ACCOUNT_ID,WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,ITEM_OP_ID,SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA" +
                ",SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA" +
                ",SUM(QUANTITY) AS QTY_OUT, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA, SUM(AMOUNT) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_DRAFTPOST_VIEW " +
                " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID") +
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + posted_filter +
                " GROUP BY ACCOUNT_ID,WAREHOUSE_DRAFTPOST_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME,ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,ITEM_OP_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // For the BQ and BQTT cost methods the price is cleared before grouping.
                // UNIT_PRICE is a grouping key, so rows of one item at different prices merge into
                // a single row; the price is then recomputed from the totals.
                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    if (dr["cost_method"].ToString() == CostMethod.BQ || dr["cost_method"].ToString() == CostMethod.BQTT)
                    {
                        dr["UNIT_PRICE"] = 0;
                        dr.EndEdit();
                    }
                }

               
                // The cast needs the system variable to hold a boxed Boolean. When it is true,
                // UNIT_ID_EXTRA takes the value of UNIT_ID_ACTUAL before grouping, so the extra
                // unit becomes one of the grouping keys.
                var force_unit_extra_as_unit = (Boolean)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT");
                if (force_unit_extra_as_unit)
                {
                    foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        dr["UNIT_ID_EXTRA"] = dr["UNIT_ID_ACTUAL"];
                    }
                }
                System.Data.DataColumn NewCol;
                // Sums the twelve figure columns over the listed keys, with the same table as
                // source and target. UNIT_ID_ACTUAL and SHIFT_ID are not in the key list.
                Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID,UNIT_ID_EXTRA,COST_METHOD,UNIT_PRICE,ITEM_OP_ID", "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");
                // Expression columns work out each value from the grouped row. Example: opening
                // 10, in 5, out 3 gives QTY_ENDING 12.
                NewCol = new DataColumn("QTY_ENDING", System.Type.GetType("System.Decimal"), "QTY_BEGINNING + QTY_IN - QTY_OUT");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(NewCol);
                NewCol = new DataColumn("QTY_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "QTY_BEGINNING_EXTRA + QTY_IN_EXTRA - QTY_OUT_EXTRA");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(NewCol);
                NewCol = new DataColumn("AMOUNT_ENDING", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(NewCol);
                NewCol = new DataColumn("AMOUNT_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING_EXTRA + AMOUNT_IN_EXTRA - AMOUNT_OUT_EXTRA");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(NewCol);
                //Ngay het han trong lot khong duoc dinh nghia? Phai lay tu phieu nhap kho khi nhap vao.
                NewCol = new DataColumn("EXPIRED_DATE", System.Type.GetType("System.DateTime"));
                NewCol.DefaultValue = DateTime.Today;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(NewCol);
                NewCol = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
                NewCol.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(NewCol);

                // The cast needs DECIMAL_PRICE to be stored as a boxed int; it sets the rounding
                // of the average prices.
                int decimal_price = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");

                // The expiry lookup combines the lot dates from the balance view with those on
                // receipt rows of WAREHOUSE; UNION drops rows that are exact duplicates.
                sql = "(SELECT DISTINCT LOT_NO,EXPIRE_DATE AS EXPIRED_DATE FROM WAREHOUSE_BALANCE_VIEW) UNION (SELECT DISTINCT LOT_NO,EXPIRED_DATE FROM WAREHOUSE WHERE ISSUE_RECEIVE='N')";
                DataTable lot = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "lot");

                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    if (dr["cost_method"].ToString() == CostMethod.BQ || dr["cost_method"].ToString() == CostMethod.BQTT)
                    {
                        // Skips the division when the ending quantity is zero, so the price stays
                        // at the 0 set earlier. Example: an ending amount of 1000 over an ending
                        // quantity of 3, with decimal_price 2, gives 333.33.
                        if ((decimal)dr["QTY_ENDING"] != 0)
                        {                        
                            dr["UNIT_PRICE"] = Functions.Round((decimal)dr["AMOUNT_ENDING"] / (decimal)dr["QTY_ENDING"], decimal_price);
                            dr.EndEdit();
                        }
                    }

                    // Only DDLOT rows get a real expiry date; rows with any other cost method keep
                    // the defaults.
                    if (dr["cost_method"].ToString() == CostMethod.DDLOT)
                    {
                       
                        // Single quotes in the lot number are doubled so the RowFilter string
                        // literal stays valid.
                        lot.DefaultView.RowFilter = "LOT_NO='" + dr["LOT_NO"].ToString().Replace("'", "''") + "'";
                        // When one lot has several expiry dates, the first row of the filtered
                        // view is used; a lot with no match, or a null date, keeps the defaults.
                        if (lot.DefaultView.Count > 0 && lot.DefaultView[0]["EXPIRED_DATE"] != DBNull.Value)
                        {
                            dr["EXPIRED_DATE"] = lot.DefaultView[0]["EXPIRED_DATE"];
                            // Days from the report end date to expiry; the value is negative once
                            // the lot has expired. Example: expiry 10 days after DayEnd gives 10.
                            dr["REMAIN_DAYS"] = (((DateTime)dr["EXPIRED_DATE"]).Date - ReportPeriod.DayEnd.Date).Days;
                        }
                    }
                }
                // Commits the edits made above, so the table leaves with no pending row changes.
                DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            }

           

            /// <summary>
            /// Sets the print style, fixes the number formatting of the figure columns and builds
            /// an extra print filter. Every field row it changes comes from sys_reportfield.
            /// </summary>
            public override void Prepare()
            {

                // Assigned before base.Prepare() runs, so anything the base call reads from
                // Print_Style sees SUMMARY.
                Print_Style = "SUMMARY";

                base.Prepare();

                // Each of these casts needs the system variable to be stored as a boxed int. Base
                // amounts use DECIMAL_AMOUNT, the EXTRA amounts use DECIMAL_AMOUNT_ORIG, and every
                // quantity column uses DECIMAL_QTY.
                int dectry_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int dectry_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
                int dectry_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
                string conditionExtra = String.Empty;
                // The same step repeats for each of the sixteen figure fields. A missing field row
                // is skipped, and a visible field adds "<field> <> 0 or " to the filter.
                DataRow FieldDesc = sys_reportfield.GetRow("AMOUNT_BEGINNING");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_amount;
                    // VISIBLE must hold a boxed Int16, or the cast throws InvalidCastException.
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "AMOUNT_BEGINNING <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("AMOUNT_IN");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_amount;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "AMOUNT_IN <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("AMOUNT_OUT");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_amount;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "AMOUNT_OUT <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("AMOUNT_ENDING");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_amount;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "AMOUNT_ENDING <> 0 or ";
                    }
                }

                // The EXTRA amount columns get the DECIMAL_AMOUNT_ORIG precision instead of
                // DECIMAL_AMOUNT.
                FieldDesc = sys_reportfield.GetRow("AMOUNT_BEGINNING_EXTRA");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_amount_orig;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "AMOUNT_BEGINNING_EXTRA <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("AMOUNT_IN_EXTRA");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_amount_orig;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "AMOUNT_IN_EXTRA <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("AMOUNT_OUT_EXTRA");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_amount_orig;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "AMOUNT_OUT_EXTRA <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_amount_orig;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "AMOUNT_ENDING_EXTRA <> 0 or ";
                    }
                }

                FieldDesc = sys_reportfield.GetRow("QTY_BEGINNING");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_qty;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "QTY_BEGINNING <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("QTY_IN");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_qty;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "QTY_IN <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("QTY_OUT");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_qty;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "QTY_OUT <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("QTY_ENDING");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_qty;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "QTY_ENDING <> 0 or ";
                    }
                }


                // The EXTRA quantity columns use the same DECIMAL_QTY precision as the base
                // quantities.
                FieldDesc = sys_reportfield.GetRow("QTY_BEGINNING_EXTRA");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_qty;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "QTY_BEGINNING_EXTRA <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("QTY_IN_EXTRA");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_qty;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "QTY_IN_EXTRA <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("QTY_OUT_EXTRA");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_qty;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "QTY_OUT_EXTRA <> 0 or ";
                    }
                }
                FieldDesc = sys_reportfield.GetRow("QTY_ENDING_EXTRA");
                if (FieldDesc != null)
                {
                    FieldDesc["DECIMAL_DIGIT"] = dectry_qty;
                    if ((Int16)FieldDesc["VISIBLE"] == 1)
                    {
                        conditionExtra = conditionExtra + "QTY_ENDING_EXTRA <> 0 or ";
                    }
                }

                if (conditionExtra != string.Empty)
                {
                    // Removes the trailing "or " left by the last appended term. Example: "QTY_IN
                    // <> 0 or " becomes "QTY_IN <> 0 ".
                    conditionExtra = conditionExtra.Substring(0, conditionExtra.Length - 3);
                }
                else
                {
                    // With no visible figure field, "1=1" keeps every row the base condition
                    // allows.
                    conditionExtra = "1=1";
                }
                // A row prints only if it passes the base Print_Condition and has at least one
                // visible figure that is not zero.
                Print_Condition_Extra = "(" + Print_Condition + ") and (" + conditionExtra + ")";
            // Called once, after all the DECIMAL_DIGIT changes to the field rows have been made.
            sys_reportfield.UpdateData();
        }
    }
}
