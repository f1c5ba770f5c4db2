/*
 * Builds a purchase-order fulfilment table: for each order line it works out how much was still
 * open at the start of the report period, how much was purchased against it during the period, and
 * what remains at period end. Three queries all load into Template_Table_Tmp: order lines dated up
 * to DayEnd carry their full amounts in the BEGINNING columns, purchases linked to an order and
 * dated before DayStart carry negated amounts in BEGINNING, and purchases inside the period carry
 * theirs in the IMPLE columns. Grouping on the order and item key columns then sums these rows
 * into one per line, and expression columns derive REMAIN as BEGINNING minus IMPLE. The queries
 * must all run before the grouping, and the grouping must run before the REMAIN columns are added.
 */
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using System;

namespace GARRERIA.AccReport.Purchase
{
    /// <summary>
    /// Report whose only work is CalculateReport filling Template_Table_Tmp; the constructor just
    /// hands its arguments to GARRERIAReport.
    /// </summary>
    [Serializable]
    public class Rpt_POImplementation : GARRERIAReport
    {
        public Rpt_POImplementation(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
        {
        }
        
        /// <summary>
        /// Every row loaded has nine key columns and three numeric sets (ordered amounts, BEGINNING
        /// and IMPLE), so after grouping each set sums on its own. Example: an order line for 100
        /// units, with 30 purchased before DayStart and 50 within the period, gives
        /// QUANTITY_BEGINNING 100 - 30 = 70, QUANTITY_IMPLE 50 and QUANTITY_REMAIN 20.
        /// </summary>
        public override void CalculateReport()
        {
            string sSql;
            DbCommand cmd;

            // The order lines themselves: their amounts appear both as the ordered columns and as
            // BEGINNING, while the IMPLE columns are multiplied by 0 so they exist as numeric
            // zeros. TRAN_ID and TRAN_NO are renamed PO_TRAN_ID and PO_TRAN_NO to match the order
            // key that the purchase rows carry. Only an upper date bound is applied, so orders
            // dated before DayStart are included as well.
            sSql = "select TRAN_ID as PO_TRAN_ID,TRAN_NO as PO_TRAN_NO,PR_DETAIL_ID,PR_DETAIL_NAME, ITEM_ID,ITEM_NAME,UNIT_ID,"
                + "UNIT_ID_WH,UNIT_ID_EXTRA,QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT,AMOUNT_EXTRA,VAT_TAX_AMOUNT_ORIG,"
                + "VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_EXTRA,TOTAL_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_EXTRA,"
                + "QUANTITY as QUANTITY_BEGINNING,QUANTITY_WH as QUANTITY_WH_BEGINNING,QUANTITY_EXTRA as QUANTITY_EXTRA_BEGINNING,"
                + "AMOUNT_ORIG as AMOUNT_ORIG_BEGINNING,AMOUNT as AMOUNT_BEGINNING,AMOUNT_EXTRA as AMOUNT_EXTRA_BEGINNING,"
                + "VAT_TAX_AMOUNT_ORIG as VAT_TAX_AMOUNT_ORIG_BEGINNING,VAT_TAX_AMOUNT as VAT_TAX_AMOUNT_BEGINNING,VAT_TAX_AMOUNT_EXTRA as VAT_TAX_AMOUNT_EXTRA_BEGINNING,"
                + "TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_BEGINNING,TOTAL_AMOUNT as TOTAL_AMOUNT_BEGINNING,TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_BEGINNING,"
                + "0 * QUANTITY as QUANTITY_IMPLE,0 * QUANTITY_WH as QUANTITY_WH_IMPLE,0 * QUANTITY_EXTRA as QUANTITY_EXTRA_IMPLE,"
                + "0 * AMOUNT_ORIG as AMOUNT_ORIG_IMPLE,0 * AMOUNT as AMOUNT_IMPLE,0 * AMOUNT_EXTRA as AMOUNT_EXTRA_IMPLE,"
                + "0 * VAT_TAX_AMOUNT_ORIG as  VAT_TAX_AMOUNT_ORIG_IMPLE,0 * VAT_TAX_AMOUNT as  VAT_TAX_AMOUNT_IMPLE,0 * VAT_TAX_AMOUNT_EXTRA as  VAT_TAX_AMOUNT_EXTRA_IMPLE,"
                + "0 * TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_IMPLE,0 * TOTAL_AMOUNT as TOTAL_AMOUNT_IMPLE,0 * TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_IMPLE "
                + "from PO_VIEW where " + FilterString + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            // All three loads target Template_Table_Tmp, and the grouping below combines what they
            // leave there.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Purchases made against an order (PO_TRAN_NO not empty) before DayStart enter with
            // negated amounts in BEGINNING, so after grouping BEGINNING is the ordered amount less
            // what had already been purchased. The other numeric expressions are multiplied by 0,
            // so these rows add nothing beyond BEGINNING. TRAN_DATE < DayStart is strict, so a
            // purchase dated on DayStart falls into the next query instead.
            sSql = "select PO_TRAN_ID,PO_TRAN_NO,PR_DETAIL_ID, PR_DETAIL_NAME, ITEM_ID,ITEM_NAME,UNIT_ID,UNIT_ID_WH,UNIT_ID_EXTRA,"
                + "0 * QUANTITY,0 * QUANTITY_WH,0 * QUANTITY_EXTRA,"
                + "0 * AMOUNT_ORIG,0 * AMOUNT,0 * AMOUNT_EXTRA,0 * VAT_TAX_AMOUNT_ORIG,0 * VAT_TAX_AMOUNT,0 * VAT_TAX_AMOUNT_EXTRA,"
                + "0 * TOTAL_AMOUNT_ORIG,0 * TOTAL_AMOUNT,0 * TOTAL_AMOUNT_EXTRA, "
                + "-1 * QUANTITY as QUANTITY_BEGINNING,-1 * QUANTITY_WH as QUANTITY_WH_BEGINNING,-1 * QUANTITY_EXTRA as QUANTITY_EXTRA_BEGINNING,"
                + "-1 * AMOUNT_ORIG as AMOUNT_ORIG_BEGINNING,-1 * AMOUNT as AMOUNT_BEGINNING,-1 * AMOUNT_EXTRA as AMOUNT_EXTRA_BEGINNING,"
                + "-1 * VAT_TAX_AMOUNT_ORIG as VAT_TAX_AMOUNT_ORIG_BEGINNING,-1 * VAT_TAX_AMOUNT as VAT_TAX_AMOUNT_BEGINNING,-1 * VAT_TAX_AMOUNT_EXTRA as VAT_TAX_AMOUNT_EXTRA_BEGINNING,"
                + "-1 * TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_BEGINNING,-1 * TOTAL_AMOUNT as TOTAL_AMOUNT_BEGINNING,-1 * TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_BEGINNING,"
                + "0 * QUANTITY as QUANTITY_IMPLE,0 * QUANTITY_WH as QUANTITY_WH_IMPLE,0 * QUANTITY_EXTRA as QUANTITY_EXTRA_IMPLE,"
                + "0 * AMOUNT_ORIG as AMOUNT_ORIG_IMPLE,0 * AMOUNT as AMOUNT_IMPLE,0 * AMOUNT_EXTRA as AMOUNT_EXTRA_IMPLE,"
                + "0 * VAT_TAX_AMOUNT_ORIG as  VAT_TAX_AMOUNT_ORIG_IMPLE,0 * VAT_TAX_AMOUNT as  VAT_TAX_AMOUNT_IMPLE,0 * VAT_TAX_AMOUNT_EXTRA as  VAT_TAX_AMOUNT_EXTRA_IMPLE,"
                + "0 * TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_IMPLE,0 * TOTAL_AMOUNT as TOTAL_AMOUNT_IMPLE,0 * TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_IMPLE "
                + "from PURCHASE_VIEW where PO_TRAN_NO <> '' AND " + FilterString + " and TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Purchases against an order dated from DayStart through DayEnd, both bounds
            // inclusive: only the IMPLE columns carry their amounts and every other numeric
            // expression is zero. As in the previous query, rows with an empty PO_TRAN_NO are
            // excluded, so purchases not linked to an order never reach this report.
            sSql = "select PO_TRAN_ID,PO_TRAN_NO,PR_DETAIL_ID, PR_DETAIL_NAME, ITEM_ID,ITEM_NAME,UNIT_ID,UNIT_ID_WH,UNIT_ID_EXTRA,"
                + "0 * QUANTITY,0 * QUANTITY_WH,0 * QUANTITY_EXTRA,"
                + "0 * AMOUNT_ORIG,0 * AMOUNT,0 * AMOUNT_EXTRA,0 * VAT_TAX_AMOUNT_ORIG,0 * VAT_TAX_AMOUNT,0 * VAT_TAX_AMOUNT_EXTRA,"
                + "0 * TOTAL_AMOUNT_ORIG,0 * TOTAL_AMOUNT,0 * TOTAL_AMOUNT_EXTRA, "
                + "0 * QUANTITY as QUANTITY_BEGINNING,0 * QUANTITY_WH as QUANTITY_WH_BEGINNING,0 * QUANTITY_EXTRA as QUANTITY_EXTRA_BEGINNING,"
                + "0 * AMOUNT_ORIG as AMOUNT_ORIG_BEGINNING,0 * AMOUNT as AMOUNT_BEGINNING,0 * AMOUNT_EXTRA as AMOUNT_EXTRA_BEGINNING,"
                + "0 * VAT_TAX_AMOUNT_ORIG as VAT_TAX_AMOUNT_ORIG_BEGINNING,0 * VAT_TAX_AMOUNT as VAT_TAX_AMOUNT_BEGINNING,0 * VAT_TAX_AMOUNT_EXTRA as VAT_TAX_AMOUNT_EXTRA_BEGINNING,"
                + "0 * TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_BEGINNING,0 * TOTAL_AMOUNT as TOTAL_AMOUNT_BEGINNING,0 * TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_BEGINNING,"
                + "QUANTITY as QUANTITY_IMPLE,QUANTITY_WH as QUANTITY_WH_IMPLE,QUANTITY_EXTRA as QUANTITY_EXTRA_IMPLE,"
                + "AMOUNT_ORIG as AMOUNT_ORIG_IMPLE,AMOUNT as AMOUNT_IMPLE,AMOUNT_EXTRA as AMOUNT_EXTRA_IMPLE,"
                + "VAT_TAX_AMOUNT_ORIG as  VAT_TAX_AMOUNT_ORIG_IMPLE,VAT_TAX_AMOUNT as  VAT_TAX_AMOUNT_IMPLE,VAT_TAX_AMOUNT_EXTRA as  VAT_TAX_AMOUNT_EXTRA_IMPLE,"
                + "TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_IMPLE,TOTAL_AMOUNT as TOTAL_AMOUNT_IMPLE,TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_IMPLE "
                + "from PURCHASE_VIEW where PO_TRAN_NO <> '' AND TRAN_DATE >= "
                + Functions.ParseDate(ReportPeriod.DayStart) + " and " + FilterString + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Called with Template_Table_Tmp as both source and target: rows that agree on all
            // nine key columns collapse into one, and the 36 listed numeric columns are summed.
            // The key values must match exactly across the three queries, including PR_DETAIL_NAME
            // and ITEM_NAME, or an order line and its purchases stay on separate rows.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp,
                "PO_TRAN_ID,PO_TRAN_NO,PR_DETAIL_ID,PR_DETAIL_NAME, ITEM_ID,ITEM_NAME,UNIT_ID,UNIT_ID_WH,UNIT_ID_EXTRA",
                "QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT,AMOUNT_EXTRA,VAT_TAX_AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_EXTRA,TOTAL_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_EXTRA,"
                + "QUANTITY_BEGINNING,QUANTITY_WH_BEGINNING,QUANTITY_EXTRA_BEGINNING,AMOUNT_ORIG_BEGINNING,AMOUNT_BEGINNING,AMOUNT_EXTRA_BEGINNING,VAT_TAX_AMOUNT_ORIG_BEGINNING,VAT_TAX_AMOUNT_BEGINNING,VAT_TAX_AMOUNT_EXTRA_BEGINNING,TOTAL_AMOUNT_ORIG_BEGINNING,TOTAL_AMOUNT_BEGINNING,TOTAL_AMOUNT_EXTRA_BEGINNING,"
                + "QUANTITY_IMPLE,QUANTITY_WH_IMPLE,QUANTITY_EXTRA_IMPLE,AMOUNT_ORIG_IMPLE,AMOUNT_IMPLE,AMOUNT_EXTRA_IMPLE,VAT_TAX_AMOUNT_ORIG_IMPLE,VAT_TAX_AMOUNT_IMPLE,VAT_TAX_AMOUNT_EXTRA_IMPLE,TOTAL_AMOUNT_ORIG_IMPLE,TOTAL_AMOUNT_IMPLE,TOTAL_AMOUNT_EXTRA_IMPLE "
                );

            // The REMAIN columns are expression columns evaluated from each grouped row rather
            // than stored values, and a null in either operand gives a null result. Adding a
            // column whose name already exists in the table throws, so the table must not already
            // hold any of these names.
            DataColumn col = new System.Data.DataColumn("QUANTITY_REMAIN", Type.GetType("System.Decimal"), "QUANTITY_BEGINNING - QUANTITY_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("QUANTITY_WH_REMAIN", Type.GetType("System.Decimal"), "QUANTITY_WH_BEGINNING - QUANTITY_WH_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("QUANTITY_EXTRA_REMAIN", Type.GetType("System.Decimal"), "QUANTITY_EXTRA_BEGINNING - QUANTITY_EXTRA_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("AMOUNT_REMAIN", Type.GetType("System.Decimal"), "AMOUNT_BEGINNING - AMOUNT_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("AMOUNT_ORIG_REMAIN", Type.GetType("System.Decimal"), "AMOUNT_ORIG_BEGINNING - AMOUNT_ORIG_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("AMOUNT_EXTRA_REMAIN", Type.GetType("System.Decimal"), "AMOUNT_EXTRA_BEGINNING - AMOUNT_EXTRA_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("VAT_TAX_AMOUNT_REMAIN", Type.GetType("System.Decimal"), "VAT_TAX_AMOUNT_BEGINNING - VAT_TAX_AMOUNT_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("VAT_TAX_AMOUNT_ORIG_REMAIN", Type.GetType("System.Decimal"), "VAT_TAX_AMOUNT_ORIG_BEGINNING - VAT_TAX_AMOUNT_ORIG_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("VAT_TAX_AMOUNT_EXTRA_REMAIN", Type.GetType("System.Decimal"), "VAT_TAX_AMOUNT_EXTRA_BEGINNING - VAT_TAX_AMOUNT_EXTRA_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("TOTAL_AMOUNT_ORIG_REMAIN", Type.GetType("System.Decimal"), "TOTAL_AMOUNT_ORIG_BEGINNING - TOTAL_AMOUNT_ORIG_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("TOTAL_AMOUNT_REMAIN", Type.GetType("System.Decimal"), "TOTAL_AMOUNT_BEGINNING - TOTAL_AMOUNT_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new System.Data.DataColumn("TOTAL_AMOUNT_EXTRA_REMAIN", Type.GetType("System.Decimal"), "TOTAL_AMOUNT_EXTRA_BEGINNING - TOTAL_AMOUNT_EXTRA_IMPLE");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            return;
        }
    }
}
