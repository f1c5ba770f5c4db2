/*
 * Builds a per-item warehouse balance with opening, in, out and ending quantities and amounts,
 * each with an _EXTRA twin column. CalculateReport appends five aggregated result sets with one
 * column layout into the temp table: a balance snapshot and the 'N'/'X' movements before the
 * period form the opening figures, and in-period movements fill IN and OUT. It then regroups the
 * rows by the chosen group fields, adds computed ending columns and sets a unit price for BQ/BQTT
 * rows. Prepare sets decimal digits on the report fields and builds an extra print condition.
 * DrillDown opens a stock card for one warehouse and item.
 */
#region  Using Directives

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;
using System;
using System.Data;
using System.Data.Common;

#endregion

namespace GARRERIA.AccReport.Warehouse
{
    [Serializable]
    public class Rpt_WarehouseBalanceLargeData : GARRERIAReport

    {
        /// <summary>
        /// Passes the report code and main object straight to the base report; no state of its own
        /// is kept.
        /// </summary>
        public Rpt_WarehouseBalanceLargeData (string ma_baocao, GARRERIAMain garreriaMain): base (ma_baocao, garreriaMain)
        {            
        }

        public override void CalculateReport()
        {
            #region Write Code
	     // The system variable lists transaction ids that can be dropped from in-period movements;
	     // trimming means a blank value leaves the exclusion off.
	     string s_istran_exclude = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_EXCLUDE_RPT_WAREHOUSE_BALANCE").ToString().Trim();
            string s_warehouse_cond = " and 1 = 1 ";
            bool b_warehouse_check = false;
            // Only the first five group fields are checked, so Group_Field must hold at least five
            // entries or the indexer throws.
            for (int j = 0; j <= 4; j++)
            {
                if (this.Group_Field[j] == "WAREHOUSE_ID")
                {
                    b_warehouse_check = true;
                    break;
                }
            }
            // Exclusion applies only when the variable is set, no warehouse is selected in the
            // filters and the report is not grouped by warehouse. The condition is appended only
            // to the two in-period queries, not to the opening figures.
            if ((s_istran_exclude != string.Empty) && (base.GetNumberOfSelectedItems("WAREHOUSE_ID") == 0) && (!b_warehouse_check))
            {
                s_warehouse_cond = " and WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(s_istran_exclude);
            }
            
            // Opening snapshot: rows of WAREHOUSE_BALANCE_VIEW dated exactly on the first day of
            // the year. Every IN and OUT column is SUM(x * 0), giving zeros in the same column
            // layout, so all five result sets can share one table and be summed later.
            string s_sql = "select ACCOUNT_ID,ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE," +
                "SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA," +
                "SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +
                "SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_BALANCE_VIEW " +
                " WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + this.FilterString +
                " and tran_date = " + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) +
                " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
            // Each query loads into the same temp table; the five sets stay as separate rows until
            // GroupTable sums them by the grouping key.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            // 'N' rows from the first day of the year up to but excluding DayStart are added to
            // the opening columns. ORGANIZATION_ID in the filter is prefixed with WAREHOUSE_VIEW
            // so the joined query names that view's column.
            s_sql = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME,ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE," +
               "SUM(QUANTITY) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA," +
               "SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +
               "SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
               " FROM WAREHOUSE_VIEW left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
               " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") +
               " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
               " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            // 'X' rows in the same window are negated into the opening columns, so opening =
            // snapshot + N − X; e.g. snapshot 100, N 30, X 10 gives QTY_BEGINNING 120 after
            // grouping.
            s_sql = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE," +
                "SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA," +
                "SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +
                "SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_VIEW " +
                " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
                " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") +
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            // 'N' rows from DayStart to DayEnd inclusive go to the IN columns; the transaction
            // exclusion condition is applied here.
            s_sql = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE," +
                "SUM(QUANTITY * 0) AS QTY_BEGINNING, SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                "SUM(QUANTITY) AS QTY_IN, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA, SUM(AMOUNT) AS AMOUNT_IN, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA," +
                "SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_VIEW " +
                " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
                " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") +
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                + s_warehouse_cond +
                " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
            
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            // 'X' rows in the same inclusive period go to the OUT columns, also under the
            // exclusion condition.
            s_sql = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE," +
                "SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                "SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +
                "SUM(QUANTITY) AS QTY_OUT, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA, SUM(AMOUNT) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_VIEW " +
                " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY" +
                " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") +
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                + s_warehouse_cond +
                " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, ITEM_CLASS1_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            // BQ and BQTT rows get UNIT_PRICE 0 before grouping, so differing prices from the five
            // queries do not keep one item apart when UNIT_PRICE is a grouping field; their price
            // is set again after the ending columns exist.
            foreach (DataRow dr in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                if (dr["cost_method"].ToString() == CostMethod.BQ || dr["cost_method"].ToString() == CostMethod.BQTT)
                {
                    dr["UNIT_PRICE"] = 0;
                    dr.EndEdit();
                }
            }
            // mygroup lists the columns allowed into the grouping key; groupbyfield starts with
            // the item columns that are always kept.
            string mygroup = "ACCOUNT_ID,ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, ITEM_CLASS1_ID,UNIT_ID,UNIT_ID_EXTRA,COST_METHOD,UNIT_PRICE,SHIFT_ID";
            string groupbyfield = "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, ITEM_CLASS1_ID,COST_METHOD";
            for (int i = 0; i < 5; i++)
            {
                // A group field is added only if it is in mygroup and not yet present, so the key
                // has no duplicates; e.g. group field WAREHOUSE_ID gives
                // "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, ITEM_CLASS1_ID,COST_METHOD,WAREHOUSE_ID".
                if (Functions.InListAbsolute(this.Group_Field[i], mygroup) && (!Functions.InListAbsolute(this.Group_Field[i], groupbyfield)))
                    groupbyfield = groupbyfield + "," + this.Group_Field[i];

                // A group field whose report-field row has a FORMULA is split on '+', and each
                // part goes through the same allow and duplicate check; e.g.
                // "ACCOUNT_ID+WAREHOUSE_ID" adds both names.
                DataRow row = sys_reportfield.GetRow(this.Group_Field[i]);
                if (row != null && row["FORMULA"].ToString() != string.Empty)
                {
                    string[] so_hang_arr = row["FORMULA"].ToString().Split('+');
                    for (int n = 0; n < so_hang_arr.Length; n++)
                    {
                        if (Functions.InListAbsolute(so_hang_arr[n], mygroup) && (!Functions.InListAbsolute(so_hang_arr[n], groupbyfield)))
                            groupbyfield = groupbyfield + "," + so_hang_arr[n];
                    }
                }
            }
            // Regroups the temp table into itself by groupbyfield, summing the twelve listed
            // measure columns across the five loaded sets.
            Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, this.Template_Table_Tmp, groupbyfield,
                "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");

            // Ending columns are DataTable expression columns, evaluated from the grouped sums
            // rather than stored; e.g. opening 120, in 50, out 40 gives QTY_ENDING 130.
            DataColumn col = new DataColumn("QTY_ENDING", System.Type.GetType("System.Decimal"), "QTY_BEGINNING + QTY_IN - QTY_OUT");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("QTY_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "QTY_BEGINNING_EXTRA + QTY_IN_EXTRA - QTY_OUT_EXTRA");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("AMOUNT_ENDING", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("AMOUNT_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING_EXTRA + AMOUNT_IN_EXTRA - AMOUNT_OUT_EXTRA");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(col);

           // DECIMAL_PRICE sets the rounding of the recomputed price; the cast requires the
           // variable to be stored as an int.
           int digit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            foreach (DataRow dr in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                if (dr["cost_method"].ToString() == CostMethod.BQ || dr["cost_method"].ToString() == CostMethod.BQTT)
                {
                    // Rows with zero ending quantity keep the price of 0 set before grouping,
                    // which avoids dividing by zero. Otherwise price = ending amount / ending
                    // quantity, e.g. 1300 / 130 = 10, rounded to DECIMAL_PRICE digits.
                    if ((decimal)dr["QTY_ENDING"] != decimal.Zero)
                    {
                        dr["UNIT_PRICE"] = Functions.Round((decimal)dr["AMOUNT_ENDING"] / (decimal)dr["QTY_ENDING"], digit);
                        dr.EndEdit();
                    }
                }
            }
            // Commits the price edits so every row of the temp table ends in the unchanged state.
            this.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
            #endregion
        }

        public override void Prepare()
        {
            #region Write Code
            this.Print_Style = "SUMMARY";
            base.Prepare();
            // Amount columns use DECIMAL_AMOUNT, _EXTRA amount columns use DECIMAL_AMOUNT_ORIG,
            // and all quantity columns, _EXTRA included, use DECIMAL_QTY.
            int decimal_digit_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_digit_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decimal_digit_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            string s_condition = string.Empty;
            // Each block below does the same: if the report field exists it gets its digit count,
            // and if VISIBLE is 1 a "<column> <> 0 or " term is appended. VISIBLE must hold a
            // short for the cast to work; missing fields are skipped.
            DataRow row = this.sys_reportfield.GetRow("AMOUNT_BEGINNING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_amount;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "AMOUNT_BEGINNING <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("AMOUNT_IN");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_amount;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "AMOUNT_IN <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("AMOUNT_OUT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_amount;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "AMOUNT_OUT <> 0 or ";
            }

            // Ending columns exist only after CalculateReport adds them, yet they can still be
            // named in the print condition.
            row = this.sys_reportfield.GetRow("AMOUNT_ENDING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_amount;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "AMOUNT_ENDING <> 0 or ";
            }
            
            row = this.sys_reportfield.GetRow("AMOUNT_BEGINNING_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_amount_orig;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "AMOUNT_BEGINNING_EXTRA <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("AMOUNT_IN_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_amount_orig;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "AMOUNT_IN_EXTRA <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("AMOUNT_OUT_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_amount_orig;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "AMOUNT_OUT_EXTRA <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_amount_orig;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "AMOUNT_ENDING_EXTRA <> 0 or ";
            }

            // Quantity fields follow the same pattern as the amount fields above, with DECIMAL_QTY
            // for every one of them.
            row = this.sys_reportfield.GetRow("QTY_BEGINNING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_qty;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "QTY_BEGINNING <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("QTY_IN");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_qty;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "QTY_IN <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("QTY_OUT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_qty;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "QTY_OUT <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("QTY_ENDING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_qty;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "QTY_ENDING <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("QTY_BEGINNING_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_qty;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "QTY_BEGINNING_EXTRA <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("QTY_IN_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_qty;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "QTY_IN_EXTRA <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("QTY_OUT_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_qty;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "QTY_OUT_EXTRA <> 0 or ";
            }

            row = this.sys_reportfield.GetRow("QTY_ENDING_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_digit_qty;
                if ((short)row["VISIBLE"] == 1)
                    s_condition += "QTY_ENDING_EXTRA <> 0 or ";
            }

            // Removes the trailing "or" from the last term, leaving its space; e.g. "QTY_IN <> 0
            // or " becomes "QTY_IN <> 0 ".
            if (s_condition != string.Empty)
                s_condition = s_condition.Substring(0, s_condition.Length - 3);

            // The existing print condition is kept and ANDed with the OR of visible columns, so a
            // row must have at least one visible amount or quantity that is nonzero.
            this.Print_Condition_Extra = "(" + this.Print_Condition + ") and (" + s_condition + ")";
            // Pushes the DECIMAL_DIGIT edits made above through sys_reportfield.UpdateData.
            this.sys_reportfield.UpdateData();
            #endregion
        }

        /// <summary>
        /// Opens a stock card for the clicked row; rows without a warehouse or item, such as group
        /// subtotals that leave them blank, do nothing.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (row == null)
                return;

            string warehouse_id = row["WAREHOUSE_ID"].ToString();
            if (warehouse_id == string.Empty)
                return;
            string item_id = row["ITEM_ID"].ToString();
            if (item_id == string.Empty)
                return;

            // The stock card reuses this report's period and filter and preselects the warehouse
            // and item. Single quotes in the ids are doubled so the SQL literals stay intact.
            GARRERIAReport rpt = new Rpt_StockCard("RPT_STOCKCARD", GARRERIAMain);
            rpt.ReportPeriod = this.ReportPeriod;
            rpt.SetSelectedValue("DM_WAREHOUSE", "WAREHOUSE_ID", warehouse_id, warehouse_id);
            rpt.SetSelectedValue("DM_ITEM", "ITEM_ID", item_id, item_id);
            rpt.FilterString = "WAREHOUSE_ID = '" + warehouse_id.Replace("'", "''") + "' AND " + this.FilterString + " AND ITEM_ID=N'" + item_id.Replace("'", "''") + "'";
            // Each subtitle is the table's label followed by "id - name", with the name looked up
            // from the warehouse or item table.
            rpt.SubtitleString[0] = GARRERIAMain.TableManager.GetMessage("DM_WAREHOUSE") + ": " + warehouse_id + " - " +
                GARRERIAMain.TableManager.QueryValue("DM_WAREHOUSE", "WAREHOUSE_NAME", "WAREHOUSE_ID", warehouse_id);
            rpt.SubtitleString[1] = GARRERIAMain.TableManager.GetMessage("DM_ITEM") + ": " + item_id + " - " +
                GARRERIAMain.TableManager.QueryValue("DM_ITEM", "ITEM_NAME", "ITEM_ID", item_id);

            // Runs the stock card at once, without showing the parameter prompt.
            ReportManager ReportMan = new ReportManager(rpt, GARRERIAMain);
            ReportMan.RunWithoutPrompt();
        }
    }
}
