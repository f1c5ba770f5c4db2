/*
 * Builds a warehouse stock report that splits receipts and issues by item operation code.
 * CalculateReport runs five queries with the same column layout into Template_Table_Tmp: an
 * opening snapshot, a roll-forward to the period start, and the period's receipts and issues kept
 * per ITEM_OP_ID. It then merges the rows and adds one quantity and one amount column for each
 * operation code found in the period, plus ending, unit-price and lot-expiry values. The ptnx
 * table it fills is later read by Prepare, which orders and labels those extra report fields, so
 * Prepare depends on CalculateReport having run first.
 */
using System;
using GARRERIA.Base.Utilities;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Warehouse
{	/// <summary>
	///Báo cáo tồn kho hàng hóa theo phân tích nhập xuất
	/// </summary>
    [Serializable()]
	public class Rpt_WarehouseBalance_ItemOp : GARRERIAReport
    {
        /// <summary>
        /// Holds the distinct operation codes used in the period, with their direction.
        /// CalculateReport replaces this empty initial table with DataSet.Tables["PTNX"]. If
        /// Prepare runs before that, it loops over no rows and lays out no per-operation fields.
        /// </summary>
        private DataTable ptnx = new DataTable("DM_ITEM_OP");
		public Rpt_WarehouseBalance_ItemOp(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {}

        /// <summary>
        /// Each of the first five queries returns the same columns: the measure it is not
        /// responsible for is SUM(x * 0), so every column is zero except its own. That shared shape
        /// lets every load go into the same temp table, and GroupTable then merges the loaded rows
        /// by key.
        /// </summary>
        public override void CalculateReport()
        {
            DataRow dr;
            string sql;
            // Opening snapshot on DayStartOfFirstYear, taken from the balance view, with every
            // figure in the BEGINNING columns. ITEM_OP_ID is the constant '', so opening stock is
            // never split by operation code.
            sql = " select ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,"
				+ "ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as ITEM_OP_ID,"
				+ "SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,"
                + "SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,"
                + "SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA "
                + " FROM WAREHOUSE_BALANCE_VIEW "
                + " WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                + " and tran_date = " + ReportPeriod.DayStartOfFirstYear.ParseDate()
                + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Later LoadDataSet calls on the same table name add their rows next to these. They
            // are only summed by the GroupTable call further down.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			//ton dau
            sql = " select ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,"
				+ "ITEM_ID, ITEM_NAME,ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as ITEM_OP_ID,"
				+ "SUM(QUANTITY) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,"
                + "SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,"
                + "SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA "
                + " FROM WAREHOUSE_VIEW "
                + " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                + " and tran_date >= " + ReportPeriod.DayStartOfFirstYear.ParseDate()
                + " and tran_date < " + ReportPeriod.DayStart.ParseDate()
                + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			//xuat kho tru di tong dau
			sql = " select ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,"
				+ "ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as ITEM_OP_ID,"
				+ "SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA,"
                + "SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,"
                + "SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA "
                + " FROM WAREHOUSE_VIEW "
                + " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                + " and tran_date >= " + ReportPeriod.DayStartOfFirstYear.ParseDate()
                + " and tran_date < " + ReportPeriod.DayStart.ParseDate()
                + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Nhap trong ky
            sql = " select ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,"
				+ "ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,ITEM_OP_ID,"
				+ "SUM(QUANTITY * 0) AS QTY_BEGINNING, SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,"
                + "SUM(QUANTITY) AS QTY_IN, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA, SUM(AMOUNT) AS AMOUNT_IN, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA,"   
                + "SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA "
                + " FROM WAREHOUSE_VIEW "
                + " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                + " and tran_date >= " + ReportPeriod.DayStart.ParseDate()
                + " and tran_date <= " + ReportPeriod.DayEnd.ParseDate()
                + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,ITEM_OP_ID";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			//Xuat trong ky
			sql = " select ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,"
				+ "ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,ITEM_OP_ID,"
				+ "SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,"
                + "SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,"   
                + "SUM(QUANTITY) AS QTY_OUT, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA, SUM(AMOUNT) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA "
                + " FROM WAREHOUSE_VIEW "
                + " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                + " and tran_date >= " + ReportPeriod.DayStart.ParseDate()
                + " and tran_date <= " + ReportPeriod.DayEnd.ParseDate()
                + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME,  ITEM_CLASS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,ITEM_OP_ID";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // bl is the temp table that gains the per-operation columns below.
            DataTable bl = DataSet.Tables[Template_Table_Tmp];
            DataColumn col;
            // When the FORCE_UNIT_EXTRA_AS_UNIT system variable is true, every row's extra unit is
            // replaced by its actual unit. This happens before grouping, so UNIT_ID_EXTRA in the
            // grouping key already holds the actual unit.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
            {
                foreach (DataRow drtmp in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    drtmp["UNIT_ID_EXTRA"] = drtmp["UNIT_ID_ACTUAL"];
                }
            }
            // Merges rows sharing the listed key and sums the twelve measures back into
            // Template_Table_Tmp. Opening rows have ITEM_OP_ID '' and period rows carry their
            // code, so they stay apart. Example: opening 110 plus receipts of 50 under code A
            // gives two rows, one with QTY_BEGINNING 110 and one with QTY_IN 50.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,UNIT_ID,UNIT_ID_EXTRA,COST_METHOD,UNIT_PRICE,ITEM_OP_ID", "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");


			//Phan tu dong
            if (DataSet.Tables["PTNX"] != null)
                DataSet.Tables["PTNX"].Clear();  

            // The PTNX table is cleared just before this, so a repeated run reloads the codes
            // instead of appending them twice. The query lists each operation code used in the
            // period with its direction, ordered by code, which fixes the order of the dynamic
            // columns. The primary key set below needs each ITEM_OP_ID to come back with only one
            // direction.
            sql = "select distinct DM_ITEM_OP.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME, ISSUE_RECEIVE from WAREHOUSE_VIEW inner join DM_ITEM_OP on WAREHOUSE_VIEW.ITEM_OP_ID=DM_ITEM_OP.ITEM_OP_ID "
				+ " WHERE ISSUE_RECEIVE in ('N','X') AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                + " and tran_date >= " + ReportPeriod.DayStart.ParseDate()
                + " and tran_date <= " + ReportPeriod.DayEnd.ParseDate()
                + " order by DM_ITEM_OP.ITEM_OP_ID";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "PTNX");
            // Kept in the field so that Prepare can read the same codes later.
            ptnx = DataSet.Tables["PTNX"];
            // Keying on ITEM_OP_ID lets Rows.Find in the row loop below look up a code's
            // direction.
            ptnx.PrimaryKey = new DataColumn[] { ptnx.Columns["ITEM_OP_ID"] };
            // For each receipt code this adds decimal columns QTY_IN_<code> and AMOUNT_IN_<code>,
            // defaulting to 0. Example: code A adds QTY_IN_A and AMOUNT_IN_A. Rows not tied to
            // that code keep 0 there.
            foreach (DataRow _dr in ptnx.Rows)
            {
                if (_dr["ISSUE_RECEIVE"].ToString().Trim() == "N")
                {
                    col = new DataColumn("QTY_IN_" + _dr["ITEM_OP_ID"].ToString().Trim(), System.Type.GetType("System.Decimal"));
                    col.DefaultValue = 0;
                    bl.Columns.Add(col);
                    col = new DataColumn("AMOUNT_IN_" + _dr["ITEM_OP_ID"].ToString().Trim(), System.Type.GetType("System.Decimal"));
                    col.DefaultValue = 0;
                    bl.Columns.Add(col);
                }
            }
            // Issue codes are handled in a second pass, so all receipt columns come before all
            // issue columns in the table.
            foreach (DataRow _dr in DataSet.Tables["PTNX"].Rows)
            {
                if (_dr["ISSUE_RECEIVE"].ToString().Trim() == "X")
                {
                    col = new DataColumn("QTY_OUT_" + _dr["ITEM_OP_ID"].ToString().Trim(), System.Type.GetType("System.Decimal"));
                    col.DefaultValue = 0;
                    bl.Columns.Add(col);
                    col = new DataColumn("AMOUNT_OUT_" + _dr["ITEM_OP_ID"].ToString().Trim(), System.Type.GetType("System.Decimal"));
                    col.DefaultValue = 0;
                    bl.Columns.Add(col);
                }
            }
            // Expression columns: the DataTable computes the ending figures from the grouped sums
            // and recomputes them whenever those sums change. Example: begin 110, in 50, out 30
            // gives QTY_ENDING 130. Because rows are split by operation code, each row's ending
            // covers only that row's own figures.
            col = new DataColumn("QTY_ENDING", System.Type.GetType("System.Decimal"), "QTY_BEGINNING + QTY_IN - QTY_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("QTY_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "QTY_BEGINNING_EXTRA + QTY_IN_EXTRA - QTY_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_ENDING", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING_EXTRA + AMOUNT_IN_EXTRA - AMOUNT_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            // Every row starts with today's date and zero remaining days. Only DDLOT rows whose
            // lot has a stored expiry overwrite these defaults below.
            col = new DataColumn("EXPIRED_DATE", System.Type.GetType("System.DateTime"));
            col.DefaultValue = DateTime.Today;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            // DECIMAL_PRICE is the number of decimal places used to round the computed average
            // unit price.
            int DECIMAL_PRICE = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            // Expiry lookup table built from two sources: the balance view and receipt rows in
            // WAREHOUSE. UNION drops duplicate (lot, date) pairs, but a lot recorded with two
            // dates still gives two rows. In that case the loop takes the first row of the
            // filtered view.
            string SQL = "(SELECT DISTINCT LOT_NO,EXPIRE_DATE AS EXPIRED_DATE FROM WAREHOUSE_BALANCE_VIEW) UNION (SELECT DISTINCT LOT_NO,EXPIRED_DATE FROM WAREHOUSE WHERE ISSUE_RECEIVE='N')";
            DataTable poLot = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(SQL), "lot");
            foreach (DataRow _dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // For the BQ and BQTT cost methods, the unit price is rebuilt as AMOUNT_ENDING /
                // QTY_ENDING, rounded to DECIMAL_PRICE. It is left at 0 when the ending quantity
                // is zero, which avoids dividing by zero. Example: 1300 / 130 = 10.
                if (_dr["cost_method"].ToString() == CostMethod.BQ || _dr["cost_method"].ToString() == CostMethod.BQTT)
                {
                    _dr["UNIT_PRICE"] = 0;
                    if ((decimal)_dr["QTY_ENDING"] != 0)
                    {
                        _dr["UNIT_PRICE"] = ((decimal)_dr["AMOUNT_ENDING"] / (decimal)_dr["QTY_ENDING"]).Round(DECIMAL_PRICE);
                        _dr.EndEdit();
                    }
                }
                // For DDLOT items the row filter selects this row's lot. Single quotes are doubled
                // so the lot number stays a valid string literal in the filter expression.
                if (_dr["cost_method"].ToString() == CostMethod.DDLOT)
                {
                    poLot.DefaultView.RowFilter = "LOT_NO='" + _dr["LOT_NO"].ToString().Replace("'", "''") + "'";
                    if (poLot.DefaultView.Count > 0 && poLot.DefaultView[0]["EXPIRED_DATE"] != DBNull.Value)
                    {
                        _dr["EXPIRED_DATE"] = poLot.DefaultView[0]["EXPIRED_DATE"];
                        // Whole days from the report's end date to the lot's expiry date. Example:
                        // a lot expiring 10 days after DayEnd gives 10. An already expired lot
                        // gives a negative number.
                        _dr["REMAIN_DAYS"] = ((DateTime)_dr["EXPIRED_DATE"]).Date.Subtract(ReportPeriod.DayEnd.Date).Days;
                    }
                }
                // Copies the row's period totals into the dynamic column for its own code. The
                // code's direction in ptnx decides whether the IN or the OUT pair is filled.
                // Opening rows have an empty code and are skipped, and codes missing from ptnx
                // leave the dynamic columns at 0.
                if (_dr["ITEM_OP_ID"].ToString().Trim() != string.Empty)
                {
                    dr = ptnx.Rows.Find(_dr["ITEM_OP_ID"]);
                    if (dr != null)
                    {
                        if (dr["ISSUE_RECEIVE"].ToString().Trim() == "N")
                        {
                            _dr["QTY_IN_" + _dr["ITEM_OP_ID"].ToString().Trim()] = _dr["QTY_IN"];
                            _dr["AMOUNT_IN_" + _dr["ITEM_OP_ID"].ToString().Trim()] = _dr["AMOUNT_IN"];
                        }
                        else
                        {
                            _dr["QTY_OUT_" + _dr["ITEM_OP_ID"].ToString().Trim()] = _dr["QTY_OUT"];
                            _dr["AMOUNT_OUT_" + _dr["ITEM_OP_ID"].ToString().Trim()] = _dr["AMOUNT_OUT"];
                        }
                    }
                }
            }

            // Marks every added and edited row as unchanged once all values are in place.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Sets decimal places for the amount fields and orders the report fields. The sequence is:
        /// the receipt-code pairs, then QTY_IN and AMOUNT_IN, then the issue-code pairs, then
        /// QTY_OUT and AMOUNT_OUT, then QTY_ENDING and AMOUNT_ENDING. All of them are numbered from
        /// just after AMOUNT_BEGINNING. Field rows looked up by name are skipped when GetRow
        /// returns null.
        /// </summary>
        public override void Prepare()
        {
            Print_Style = "SUMMARY";		
            base.Prepare();
            // DECIMAL_AMOUNT applies to the base amount fields and DECIMAL_AMOUNT_ORIG to their
            // _EXTRA counterparts.
            int DECIMAL_AMOUNT = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            DataRow _dr;
            _dr = sys_reportfield.GetRow("AMOUNT_BEGINNING");
            if (_dr != null)
                _dr["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;
            _dr = sys_reportfield.GetRow("AMOUNT_IN");
            if (_dr != null)
                _dr["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;
            _dr = sys_reportfield.GetRow("AMOUNT_OUT");
            if (_dr != null)
                _dr["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;
            _dr = sys_reportfield.GetRow("AMOUNT_ENDING");
            if (_dr != null)
                _dr["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;

            _dr = sys_reportfield.GetRow("AMOUNT_BEGINNING_EXTRA");
            if (_dr != null)
                _dr["DECIMAL_DIGIT"] = DECIMAL_AMOUNT_ORIG;
            _dr = sys_reportfield.GetRow("AMOUNT_IN_EXTRA");
            if (_dr != null)
                _dr["DECIMAL_DIGIT"] = DECIMAL_AMOUNT_ORIG;
            _dr = sys_reportfield.GetRow("AMOUNT_OUT_EXTRA");
            if (_dr != null)
                _dr["DECIMAL_DIGIT"] = DECIMAL_AMOUNT_ORIG;
            _dr = sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA");
            if (_dr != null)
                _dr["DECIMAL_DIGIT"] = DECIMAL_AMOUNT_ORIG;

            // Numbering starts right after AMOUNT_BEGINNING, or at 1 when that field is absent.
            // Example: if AMOUNT_BEGINNING has order 6, the first dynamic field gets 7.
            DataRow _drBegin = sys_reportfield.GetRow("AMOUNT_BEGINNING");
            int field_order = 1;
            if (_drBegin != null)
                field_order = (int)_drBegin["FIELD_ORDER"] + 1;

            DataRow _drQtyIn = sys_reportfield.GetRow("QTY_IN");
            DataRow _drAmountIn = sys_reportfield.GetRow("AMOUNT_IN");
            DataRow _drQtyOut = sys_reportfield.GetRow("QTY_OUT");
            DataRow _drAmountOut = sys_reportfield.GetRow("AMOUNT_OUT");

            // j counts receipt codes in ptnx order and feeds the two-digit group suffix: _01, _02,
            // and so on. It advances for every receipt code, even when that code's field rows are
            // missing.
            int j = 0;
            bool is_show_in = false;
            // The per-code columns are grouped under the totals only when both QTY_IN and
            // AMOUNT_IN have visible equal to 1. The visible field is read as a short.
            if (_drQtyIn != null && _drAmountIn != null && (short)_drQtyIn["visible"] == 1 && (short)_drAmountIn["visible"] == 1)
                is_show_in = true;
            bool is_show_out = false;
            if (_drQtyOut != null && _drAmountOut != null && (short)_drQtyOut["visible"] == 1 && (short)_drAmountOut["visible"] == 1)
                is_show_out = true;
            foreach (DataRow dr in ptnx.Rows)
            {
                if (dr["ISSUE_RECEIVE"].ToString().Trim() == "N")
                {
                    //cot so luong
                    _dr = sys_reportfield.GetRow("QTY_IN_" + dr["ITEM_OP_ID"].ToString().Trim());
                    // QTY_IN_<code> copies visibility, decimals and width from QTY_IN and is
                    // summed. It joins group <QTY_IN group>_<nn>, which is labelled with the
                    // operation name, while the column itself keeps QTY_IN's caption.
                    if (_dr != null && _drQtyIn != null)
                    {
                        _dr["visible"] = _drQtyIn["visible"];
                        _dr["is_sum"] = 1;
                        _dr["decimal_digit"] = _drQtyIn["decimal_digit"];
                        _dr["field_width"] = _drQtyIn["field_width"];
                        _dr["FIELD_GROUP_ID"] = _drQtyIn["FIELD_GROUP_ID"].ToString().Trim() + "_" + (Convert.ToString(j + 1)).PadLeft(2, '0');
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, "QTY_IN_" + dr["ITEM_OP_ID"].ToString().Trim(), GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, _drQtyIn["FIELD_ID"]));
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, _drQtyIn["FIELD_GROUP_ID"].ToString().Trim() + "_" + (Convert.ToString(j + 1)).PadLeft(2, '0'), dr["ITEM_OP_NAME"].ToString().Trim());
                        _dr["FIELD_ORDER"] = field_order;
                        // When the totals are hidden, the column is captioned with the operation
                        // name itself and stays in QTY_IN's own group, so it does not depend on
                        // the suffixed group.
                        if (!is_show_in)
                        {
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, "QTY_IN_" + dr["ITEM_OP_ID"].ToString().Trim(), dr["ITEM_OP_NAME"].ToString().Trim());
                            _dr["FIELD_GROUP_ID"] = _drQtyIn["FIELD_GROUP_ID"];
                        }
                        field_order++;
                    }

                    //Cot renbevan
                    _dr = sys_reportfield.GetRow("AMOUNT_IN_" + dr["ITEM_OP_ID"].ToString().Trim());
                    // Mirrors the quantity branch, using AMOUNT_IN as the template. Here
                    // FIELD_GROUP_ID is only changed in the hidden-totals case, where it takes
                    // AMOUNT_IN's group.
                    if (_dr != null && _drAmountIn != null)
                    {
                        _dr["visible"] = _drAmountIn["visible"];
                        _dr["is_sum"] = 1;
                        _dr["decimal_digit"] = _drAmountIn["decimal_digit"];
                        _dr["field_width"] = _drAmountIn["field_width"];
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, "AMOUNT_IN_" + dr["ITEM_OP_ID"].ToString().Trim(), GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, _drAmountIn["FIELD_ID"]));
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, _drAmountIn["FIELD_GROUP_ID"].ToString().Trim() + "_" + (Convert.ToString(j + 1)).PadLeft(2, '0'), dr["ITEM_OP_NAME"].ToString().Trim());
                        _dr["FIELD_ORDER"] = field_order;
                        if (!is_show_in)
                        {
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, "AMOUNT_IN_" + dr["ITEM_OP_ID"].ToString().Trim(), dr["ITEM_OP_NAME"].ToString().Trim());
                            _dr["FIELD_GROUP_ID"] = _drAmountIn["FIELD_GROUP_ID"];
                        }
                        field_order++;
                    }
                    j++;
                }
            }
            // The receipt totals come after every per-code receipt column.
            if (_drQtyIn != null)
            {
                _drQtyIn["FIELD_ORDER"] = field_order;
                field_order++;
            }
            if (_drAmountIn != null)
            {
                _drAmountIn["FIELD_ORDER"] = field_order;
                field_order++;
            }

            // j is reset so the issue groups also number from _01.
            j = 0;
            // Same layout as the receipt loop, for issue codes, with QTY_OUT and AMOUNT_OUT as
            // templates and is_show_out deciding the captions.
            foreach (DataRow dr in ptnx.Rows)
            {
                if (dr["ISSUE_RECEIVE"].ToString().Trim() == "X")
                {
                    //CỘT SỐ LƯỢNG
                    _dr = sys_reportfield.GetRow("QTY_OUT_" + dr["ITEM_OP_ID"].ToString().Trim());
                    if (_dr != null && _drQtyOut != null)
                    {
                        _dr["visible"] = _drQtyOut["visible"];
                        _dr["is_sum"] = 1;
                        _dr["decimal_digit"] = _drQtyOut["decimal_digit"];
                        _dr["field_width"] = _drQtyOut["field_width"];
                        _dr["FIELD_GROUP_ID"] = _drQtyOut["FIELD_GROUP_ID"].ToString().Trim() + "_" + (Convert.ToString(j + 1)).PadLeft(2, '0');
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, "QTY_OUT_" + dr["ITEM_OP_ID"].ToString().Trim(), GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, _drQtyOut["FIELD_ID"]));
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, _drQtyOut["FIELD_GROUP_ID"].ToString().Trim() + "_" + (Convert.ToString(j + 1)).PadLeft(2, '0'), dr["ITEM_OP_NAME"].ToString().Trim());
                        _dr["FIELD_ORDER"] = field_order;
                        if (!is_show_out)
                        {
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, "QTY_OUT_" + dr["ITEM_OP_ID"].ToString().Trim(), dr["ITEM_OP_NAME"].ToString().Trim());
                            _dr["FIELD_GROUP_ID"] = _drQtyOut["FIELD_GROUP_ID"];
                        }
                        field_order++;
                    }

                    //cot renbevan
                    _dr = sys_reportfield.GetRow("AMOUNT_OUT_" + dr["ITEM_OP_ID"].ToString().Trim());
                    if (_dr != null && _drAmountOut != null)
                    {
                        _dr["visible"] = _drAmountOut["visible"];
                        _dr["is_sum"] = 1;
                        _dr["decimal_digit"] = _drAmountOut["decimal_digit"];
                        _dr["field_width"] = _drAmountOut["field_width"];
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, "AMOUNT_OUT_" + dr["ITEM_OP_ID"].ToString().Trim(), GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, _drAmountOut["FIELD_ID"]));
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, _drAmountOut["FIELD_GROUP_ID"].ToString().Trim() + "_" + (Convert.ToString(j + 1)).PadLeft(2, '0'), dr["ITEM_OP_NAME"].ToString().Trim());
                        _dr["FIELD_ORDER"] = field_order;
                        if (!is_show_out)
                        {
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, "AMOUNT_OUT_" + dr["ITEM_OP_ID"].ToString().Trim(), dr["ITEM_OP_NAME"].ToString().Trim());
                            _dr["FIELD_GROUP_ID"] = _drAmountOut["FIELD_GROUP_ID"];
                        }
                        field_order++;
                    }
                    j++;
                }
            }
            // The issue totals follow the per-code issue columns.
            if (_drQtyOut != null)
            {
                _drQtyOut["FIELD_ORDER"] = field_order;
                field_order++;
            }
            if (_drAmountOut != null)
            {
                _drAmountOut["FIELD_ORDER"] = field_order;
                field_order++;
            }

            //cot ton cuoi
            DataRow _drQtyEnding = sys_reportfield.GetRow("QTY_ENDING");
            if (_drQtyEnding != null)
            {
                _drQtyEnding["FIELD_ORDER"] = field_order;
                field_order++;
            }
            DataRow _drAmountEnding = sys_reportfield.GetRow("AMOUNT_ENDING");
            if (_drAmountEnding != null)
            {
                _drAmountEnding["FIELD_ORDER"] = field_order;
                field_order++;
            }
            // Applied only after every order, caption and group has been set on the field rows.
            sys_reportfield.UpdateData();
		}
    }
}
