/*
 * Builds a stock summary of print items grouped by organization, warehouse, item, series, batch
 * quantity, name and unit price, with opening, incoming, outgoing and closing quantity and amount.
 * Opening values combine balance records dated DayStartOfFirstYear with receipts and negated
 * issues from that date up to DayStart. Receipts and issues inside the period fill the in and out
 * columns. Each of five queries fills one column pair and zeros the rest; all are appended to one
 * table, then grouped and given computed closing columns. Prepare sets decimals and adds a print
 * condition that keeps rows with a non-zero visible figure.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness;
namespace GARRERIA.AccReport.Warehouse
{
    public class Rpt_PrintsWarehouseBalancePrice : GARRERIAReport
    {

        public Rpt_PrintsWarehouseBalancePrice(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // DM_SHIFT is named in ExcludedFilterStringTables in the constructor, before any query
            // below reads FilterString.
            this.ExcludedFilterStringTables = "DM_SHIFT";
        }

        public override void CalculateReport()
        {
            DbCommand cmd;
            string sql;
            // The warehouse classes named in this system variable are left out of all five
            // queries. PopulateString's result is placed straight after NOT IN, so it must form a
            // SQL value list.
            string WAREHOUSE_CLASS_ID_IN_USE = " AND WAREHOUSE_CLASS_ID not in " + Functions.PopulateString((GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_CLASS_ID_IN_USE")).ToString().Trim());

            //Calculate beginning balance
            sql = "select ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE," +
                    "SUM(QUANTITY) AS QTY_BEGINNING," +
                    "SUM(AMOUNT) AS AMOUNT_BEGINNING," +
                    "SUM(QUANTITY*0) AS QTY_IN," +
                    "SUM(AMOUNT*0) AS AMOUNT_IN," +
                    "SUM(QUANTITY*0) AS QTY_OUT," +
                    "SUM(AMOUNT*0) AS AMOUNT_OUT " +
                    " FROM PRINTS_BALANCE_VIEW " +
                    " WHERE WAREHOUSE_ID <> '' AND PRINTS_ID <> '' AND " + this.FilterString + WAREHOUSE_CLASS_ID_IN_USE +
                    " and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                    " GROUP BY ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE";



            //Tinh ton kho dau ky phan dau ky
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Opening-balance records are read only at exactly DayStartOfFirstYear, unlike the
            // date ranges below. Unused columns are SUM(...*0), so every result set has the same
            // shape.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            //Hang nhap truoc ky
            sql = "select ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE," +
                    "SUM(QUANTITY) AS QTY_BEGINNING," +
                    "SUM(AMOUNT) AS AMOUNT_BEGINNING," +
                    "SUM(QUANTITY*0) AS QTY_IN," +
                    "SUM(AMOUNT*0) AS AMOUNT_IN," +
                    "SUM(QUANTITY*0) AS QTY_OUT," +
                    "SUM(AMOUNT*0) AS AMOUNT_OUT " +                   
                    " FROM PRINTS_VIEW " +
                    " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND PRINTS_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "PRINTS_VIEW.ORGANIZATION_ID") + WAREHOUSE_CLASS_ID_IN_USE +
                    " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                    " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " GROUP BY ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE";




            // Receipts (ISSUE_RECEIVE 'N') from DayStartOfFirstYear up to, but not including,
            // DayStart add to the opening columns. Here ORGANIZATION_ID in the filter is prefixed
            // with PRINTS_VIEW, while the balance query uses the filter unchanged.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            //Hang xuat truoc ky

            sql = "select ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE," +
                    "SUM(QUANTITY*(-1)) AS QTY_BEGINNING," +
                    "SUM(AMOUNT*(-1)) AS AMOUNT_BEGINNING," +
                    "SUM(QUANTITY*0) AS QTY_IN," +
                    "SUM(AMOUNT*0) AS AMOUNT_IN," +
                    "SUM(QUANTITY*0) AS QTY_OUT," +
                    "SUM(AMOUNT*0) AS AMOUNT_OUT " +                   
                    " FROM PRINTS_VIEW  " +
                    " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND PRINTS_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "PRINTS_VIEW.ORGANIZATION_ID") + WAREHOUSE_CLASS_ID_IN_USE +
                    " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                    " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " GROUP BY ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE";




            // Issues ('X') before the period are multiplied by -1 so that grouping subtracts them:
            // an opening of 100, with 40 received and 30 issued before DayStart, gives
            // QTY_BEGINNING 110.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Hang nhap trong ky
            sql = "select ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE," +
                    "SUM(QUANTITY*0) AS QTY_BEGINNING," +
                    "SUM(AMOUNT*0) AS AMOUNT_BEGINNING," +
                    "SUM(QUANTITY) AS QTY_IN," +
                    "SUM(AMOUNT) AS AMOUNT_IN," +
                    "SUM(QUANTITY*0) AS QTY_OUT," +
                    "SUM(AMOUNT*0) AS AMOUNT_OUT " +                   
                    " FROM PRINTS_VIEW " +
                    " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND PRINTS_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "PRINTS_VIEW.ORGANIZATION_ID") + WAREHOUSE_CLASS_ID_IN_USE +
                    " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " GROUP BY ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE";




            // Receipts dated DayStart through DayEnd, with both bounds inclusive, fill QTY_IN and
            // AMOUNT_IN.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Hang xuat trong ky

            sql = "select ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE," +
                    "SUM(QUANTITY*0) AS QTY_BEGINNING," +
                    "SUM(AMOUNT*0) AS AMOUNT_BEGINNING," +
                    "SUM(QUANTITY*0) AS QTY_IN," +
                    "SUM(AMOUNT*0) AS AMOUNT_IN," +
                    "SUM(QUANTITY) AS QTY_OUT," +
                    "SUM(AMOUNT) AS AMOUNT_OUT " +                    
                    " FROM PRINTS_VIEW  " +
                    " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND PRINTS_ID <> '' AND " + this.FilterString.Replace("ORGANIZATION_ID", "PRINTS_VIEW.ORGANIZATION_ID") + WAREHOUSE_CLASS_ID_IN_USE +
                    " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " GROUP BY ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE";




            // Issues inside the period stay positive in QTY_OUT and AMOUNT_OUT; the closing
            // expressions subtract them.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                       
            // GroupTable merges the five appended result sets on the seven key columns and sums
            // the six figures, so each key ends with one row.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_QUANTITY, PRINTS_NAME,UNIT_PRICE",
                    "QTY_BEGINNING,AMOUNT_BEGINNING,QTY_IN,AMOUNT_IN,QTY_OUT,AMOUNT_OUT");
                               
            // The DataTable computes these expression columns from the grouped figures: beginning
            // 110, in 50 and out 20 give QTY_ENDING 140, and amounts follow the same formula.
            DataColumn colQtyEnding = new DataColumn("QTY_ENDING", Type.GetType("System.Decimal"), "QTY_BEGINNING + QTY_IN - QTY_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colQtyEnding);
            DataColumn colAmountEnding = new DataColumn("AMOUNT_ENDING", Type.GetType("System.Decimal"), "AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAmountEnding);

            // Marks all merged rows Unchanged before the report uses the table.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        public override void Prepare()
        {
            //Default print style
            Print_Style = "SUMMARY";
            // Print_Style is set to SUMMARY just before this call, so that value is already in
            // place when base.Prepare runs.
            base.Prepare();

            //decimal digit
            int nDecimalDigitAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int nDecimalDigitOrigAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            DataRow row;

            #region Decimal code for each columns
            // Collects one 'FIELD <> 0 or ' clause for each of the eight numeric fields that
            // exists and is visible, so rows where every shown figure is zero can be left out.
            string FiterColumns = string.Empty;

            row = sys_reportfield.GetRow("AMOUNT_BEGINNING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = nDecimalDigitAmount;
                // VISIBLE must equal 1. A hidden field adds no clause, so a row that is non-zero
                // only in hidden columns is dropped.
                if (Convert.ToInt16(row["VISIBLE"]) == 1)
                    FiterColumns += "AMOUNT_BEGINNING <> 0 or ";
            }            

            row = sys_reportfield.GetRow("AMOUNT_IN");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = nDecimalDigitAmount;
                if (Convert.ToInt16(row["VISIBLE"]) == 1)
                    FiterColumns += "AMOUNT_IN <> 0 or ";
            }            

            row = sys_reportfield.GetRow("AMOUNT_OUT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = nDecimalDigitAmount;
                if (Convert.ToInt16(row["VISIBLE"]) == 1)
                    FiterColumns += "AMOUNT_OUT <> 0 or ";
            }            

            row = sys_reportfield.GetRow("AMOUNT_ENDING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = nDecimalDigitAmount;
                if (Convert.ToInt16(row["VISIBLE"]) == 1) FiterColumns += "AMOUNT_ENDING <> 0 or ";
            }            

            row = sys_reportfield.GetRow("QTY_BEGINNING");
            if (row != null)
            {
                // The quantity fields use the DECIMAL_AMOUNT digits as well.
                row["DECIMAL_DIGIT"] = nDecimalDigitAmount;
                if (Convert.ToInt16(row["VISIBLE"]) == 1) FiterColumns += "QTY_BEGINNING <> 0 or ";
            }            

            row = sys_reportfield.GetRow("QTY_IN");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = nDecimalDigitAmount;
                if (Convert.ToInt16(row["VISIBLE"]) == 1) FiterColumns += "QTY_IN <> 0 or ";
            }            

            row = sys_reportfield.GetRow("QTY_OUT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = nDecimalDigitAmount;
                if (Convert.ToInt16(row["VISIBLE"]) == 1) FiterColumns += "QTY_OUT <> 0 or ";
            }            

            row = sys_reportfield.GetRow("QTY_ENDING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = nDecimalDigitAmount;
                if (Convert.ToInt16(row["VISIBLE"]) == 1) FiterColumns += "QTY_ENDING <> 0 or ";
            }            
            if (FiterColumns != string.Empty)
            {
                // Drops the trailing 'or ' (3 characters): 'QTY_IN <> 0 or AMOUNT_IN <> 0 or '
                // becomes 'QTY_IN <> 0 or AMOUNT_IN <> 0 ', leaving a space at the end.
                FiterColumns = FiterColumns.Substring(0, FiterColumns.Length - 3);
            }

            // A row prints only if it meets Print_Condition and at least one visible figure is
            // non-zero. With no visible field, the second group is left as empty parentheses.
            Print_Condition_Extra = "(" + this.Print_Condition + ") and (" + FiterColumns + ")";

            sys_reportfield.UpdateData();
            #endregion
        }
    }
}
