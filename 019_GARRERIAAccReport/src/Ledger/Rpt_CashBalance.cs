/*
 * Builds an inventory movement summary per account, organization, origin, warehouse, item, unit
 * and unit price. Five grouped queries add rows to Template_Table_Tmp, and each fills one measure
 * group (beginning, in or out) while zeroing the others. GroupTable then merges those partial
 * rows, expression columns derive the ending balances, and rows under CostMethod.BQ or
 * CostMethod.BQTT get a unit price recomputed from ending amount over ending quantity. Prepare
 * sets the summary print style and the decimal digits of the amount fields.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Ledger
{
    [Serializable]
    public class Rpt_CashBalance : GARRERIAReport
    {
        public Rpt_CashBalance(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            // Without multi-organization, ORGANIZATION_ID is blanked in the stored
            // WAREHOUSE_BALANCE and WAREHOUSE tables, not just in this result, so grouping on it
            // merges all organizations into one row per key. This write runs every time the report
            // is calculated.
            if (!GARRERIAMain.IsMultiOrganization)
            {
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("update WAREHOUSE_BALANCE SET ORGANIZATION_ID=''"));
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("update WAREHOUSE SET ORGANIZATION_ID=''"));
            }

            // Opening balances come from WAREHOUSE_BALANCE_VIEW dated exactly DayStartOfFirstYear.
            // Rows with an empty warehouse or item are excluded here and in each later query.
            string sql = "select ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,"
               + "SUM(QUANTITY*0) AS QTY_IN,SUM(QUANTITY_EXTRA*0) AS QTY_IN_EXTRA, SUM(AMOUNT*0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA*0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY*0) AS QTY_OUT, SUM(QUANTITY_EXTRA*0) AS QTY_OUT_EXTRA, SUM(AMOUNT*0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_OUT_EXTRA "
               + " FROM WAREHOUSE_BALANCE_VIEW " + " WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
               + " and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear)
               + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Receipts (ISSUE_RECEIVE 'N') from the first-year start up to, but not including,
            // DayStart roll into the beginning columns.
            sql = "select ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME,ITEM_CLASS_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SUM(QUANTITY) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA,"
               + "SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY*0) AS QTY_IN, SUM(QUANTITY_EXTRA*0) AS QTY_IN_EXTRA, SUM(AMOUNT*0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA*0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY*0) AS QTY_OUT, SUM(QUANTITY_EXTRA*0) AS QTY_OUT_EXTRA, SUM(AMOUNT*0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_OUT_EXTRA "
               + " FROM WAREHOUSE_VIEW " + " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString + " and tran_date >= "
               + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
               " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Issues ('X') over the same range are negated into the beginning columns. For
            // example, an opening of 10, earlier receipts of 5 and earlier issues of 3 give
            // QTY_BEGINNING 10 + 5 - 3 = 12 after grouping.
            sql = "select ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SUM(QUANTITY*(-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA*(-1)) AS QTY_BEGINNING_EXTRA,"
               + "SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA*(-1)) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY*0) AS QTY_IN,SUM(QUANTITY_EXTRA*0) AS QTY_IN_EXTRA,  SUM(AMOUNT*0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA*0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY*0) AS QTY_OUT, SUM(QUANTITY_EXTRA*0) AS QTY_OUT_EXTRA, SUM(AMOUNT*0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_OUT_EXTRA "
               + " FROM WAREHOUSE_VIEW " + " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString + " and tran_date >= "
               + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart)
               + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Receipts dated DayStart through DayEnd, both ends inclusive, fill only the IN
            // columns.
            sql = "select ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SUM(QUANTITY*0) AS QTY_BEGINNING, SUM(QUANTITY*0) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT*0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_BEGINNING_EXTRA,"
               + "SUM(QUANTITY) AS QTY_IN, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA, SUM(AMOUNT) AS AMOUNT_IN, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA,SUM(QUANTITY*0) AS QTY_OUT, SUM(QUANTITY_EXTRA*0) AS QTY_OUT_EXTRA, SUM(AMOUNT*0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_OUT_EXTRA "
               + " FROM WAREHOUSE_VIEW " + " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
               + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
               + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Issues in the same inclusive range fill only the OUT columns. Their quantities stay
            // positive and are subtracted later by the ending expressions.
            sql = "select ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SUM(QUANTITY*0) AS QTY_BEGINNING,SUM(QUANTITY*0) AS QTY_BEGINNING_EXTRA,"
                + "SUM(AMOUNT*0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY*0) AS QTY_IN, SUM(QUANTITY_EXTRA*0) AS QTY_IN_EXTRA, SUM(AMOUNT*0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA*0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY) AS QTY_OUT, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA, SUM(AMOUNT) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA "
               + " FROM WAREHOUSE_VIEW " + " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
               + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
               + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME,  ITEM_CLASS_ID, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Zeroing UNIT_PRICE for these two cost methods before grouping lets rows of one item
            // with different prices collapse into a single row, since UNIT_PRICE is a grouping
            // key. Other cost methods keep one row per price.
            foreach (DataRow theRow in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (theRow["cost_method"].ToString() == CostMethod.BQ || theRow["cost_method"].ToString() == CostMethod.BQTT)
                {
                    theRow["UNIT_PRICE"] = 0;
                    theRow.EndEdit();
                }
            }

            // Source and target are both Template_Table_Tmp, so the up to five partial rows per
            // key are summed into one across the twelve measure columns.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ACCOUNT_ID,ORGANIZATION_ID,ORIGIN,WAREHOUSE_ID,ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,UNIT_ID,UNIT_ID_EXTRA,COST_METHOD,UNIT_PRICE", "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");

            // The expression columns are added after grouping so that DataTable evaluates them
            // from the summed values. For example, beginning 12, in 4 and out 6 give QTY_ENDING
            // 10.
            var dataColumn = new DataColumn("QTY_ENDING", Type.GetType("System.Decimal"), "QTY_BEGINNING + QTY_IN - QTY_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);

            dataColumn = new DataColumn("QTY_ENDING_EXTRA", Type.GetType("System.Decimal"), "QTY_BEGINNING_EXTRA + QTY_IN_EXTRA - QTY_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);

            dataColumn = new DataColumn("AMOUNT_ENDING", Type.GetType("System.Decimal"), "AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);

            dataColumn = new DataColumn("AMOUNT_ENDING_EXTRA", Type.GetType("System.Decimal"), "AMOUNT_BEGINNING_EXTRA + AMOUNT_IN_EXTRA - AMOUNT_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);

            // DECIMAL_PRICE sets the rounding digits for recomputed prices, and the unboxing cast
            // requires the stored value to be an int.
            var intDecimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");

            foreach (DataRow theRow in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (theRow["cost_method"].ToString() == CostMethod.BQ || theRow["cost_method"].ToString() == CostMethod.BQTT)
                {
                    // The zero check avoids division by zero, so such rows keep the UNIT_PRICE of
                    // 0 set earlier. For example, AMOUNT_ENDING 1500 and QTY_ENDING 4 give 375,
                    // rounded to DECIMAL_PRICE digits.
                    if ((decimal)theRow["QTY_ENDING"] != 0)
                    {
                        theRow["UNIT_PRICE"] = Functions.Round((decimal)theRow["AMOUNT_ENDING"] / (decimal)theRow["QTY_ENDING"], intDecimalPrice);
                        theRow.EndEdit();
                    }
                }
            }

            // Marks the price edits and all loaded rows as unchanged, so the table carries no
            // pending row states.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        public override void Prepare()
        {
            Print_Style = "SUMMARY";
            base.Prepare();

            // Base-currency amount fields take DECIMAL_AMOUNT digits and their _EXTRA counterparts
            // take DECIMAL_AMOUNT_ORIG. Quantity and price fields are not touched here.
            var intDecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            var intDecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            DataRow theRow = sys_reportfield.GetRow("AMOUNT_BEGINNING");
            // A field missing from sys_reportfield is skipped instead of failing, so a layout
            // without some of these columns still prepares.
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = intDecimalAmount;
            }

            theRow = sys_reportfield.GetRow("AMOUNT_IN");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = intDecimalAmount;
            }

            theRow = sys_reportfield.GetRow("AMOUNT_OUT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = intDecimalAmount;
            }

            theRow = sys_reportfield.GetRow("AMOUNT_ENDING");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = intDecimalAmount;
            }

            theRow = sys_reportfield.GetRow("AMOUNT_BEGINNING_EXTRA");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = intDecimalAmountOrig;
            }

            theRow = sys_reportfield.GetRow("AMOUNT_IN_EXTRA");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = intDecimalAmountOrig;
            }

            theRow = sys_reportfield.GetRow("AMOUNT_OUT_EXTRA");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = intDecimalAmountOrig;
            }

            theRow = sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = intDecimalAmountOrig;
            }

            // The DECIMAL_DIGIT edits are handed to sys_reportfield.UpdateData only after all
            // eight fields have been visited.
            sys_reportfield.UpdateData();
        }
    }
}
