/*
 * Builds a per-detail listing for the report period that sets each detail's credit limit beside
 * the sales and payments posted against it. Five queries are run in a fixed order, and each
 * appends rows to the shared Template_Table_Tmp table in base.DataSet: SBO credit limits, SALE
 * debit amounts, SALE payments, POS_SALE debit amounts and POS_SALE payments. Every query returns
 * the same column list and fills only its own measure, writing zero in the others. GroupTable then
 * folds the rows on their shared key, so one line per organization, SBO, detail and item can carry
 * all three figures.
 */
namespace GARRERIA.AccReport.Sale
{
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Systems;
    using GARRERIA.ReportBase;

    [Serializable]
    public class Rpt_SBOPrDetail : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and the main application object to the base report unchanged and
        /// adds no state of its own.
        /// </summary>
        public Rpt_SBOPrDetail(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Loads all five row sets into Template_Table_Tmp before grouping. Dropping a query
        /// removes its figures from the result, and the column lists must stay aligned across all
        /// five queries. Example: if the SBO row gives CREDIT_LIMIT 100, the sale rows give
        /// SALE_AMOUNT 60 and the payment rows give PAYMENT_AMOUNT 40 for one key, the grouped line
        /// reads 100, 60 and 40.
        /// </summary>
        public override void CalculateReport()
        {
            // Takes credit limits from SBO_VIEW for SBOs dated within the period, with both bounds
            // inclusive. The filter's ACCOUNT_ID is renamed to PR_ACCOUNT_ID for this view. The
            // three amount columns are built as 0*CREDIT_LIMIT so they exist in the row with a
            // numeric zero.
            string commandText = "select ORGANIZATION_ID,TRAN_ID as SBO_TRAN_ID, TRAN_NO as SBO_TRAN_NO,TRAN_DATE as SBO_TRAN_DATE, PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,DESCRIPTION,CREDIT_LIMIT,0*CREDIT_LIMIT as SALE_AMOUNT,0*CREDIT_LIMIT as SALE_AMOUNT_ORIG,0*CREDIT_LIMIT as PAYMENT_AMOUNT,0*CREDIT_LIMIT as PAYMENT_AMOUNT_ORIG " +
                            "from SBO_VIEW where " + FilterString.Replace("ACCOUNT_ID", "PR_ACCOUNT_ID") + 
                            " and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + 
                            " and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + 
                            " ORDER BY ORGANIZATION_ID,TRAN_ID,TRAN_DATE,TRAN_NO,PR_DETAIL_ID,ITEM_ID,DESCRIPTION";
            // Rows are added to the same table name that the later queries load into, so this load
            // must come first or the credit-limit rows are left out of the grouping.
            var sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, Template_Table_Tmp);
            // Sums debit ('DEB') ledger lines that are linked to SALE_DETAIL rows through
            // PR_KEY_DETAIL and dated within the period. Each Replace qualifies a bare filter
            // column with its table so the joined query can resolve it. The join to DM_PR_DETAIL
            // keeps only ledger lines posted to the account assigned to that detail.
            string saleAmountSql = "select SALE.ORGANIZATION_ID,SALE.SBO_TRAN_ID,SALE.SBO_TRAN_NO,SALE.TRAN_DATE as SBO_TRAN_DATE,LEDGER.PR_DETAIL_ID" +
                ", SALE.PR_DETAIL_NAME,SALE_DETAIL.ITEM_ID,SALE_DETAIL.DESCRIPTION,0*SUM(LEDGER.AMOUNT) as CREDIT_LIMIT" +
                ", SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT*0) as PAYMENT_AMOUNT" +
                ", SUM(LEDGER.AMOUNT_ORIG*0) as PAYMENT_AMOUNT_ORIG " +
                "  from SALE, SALE_DETAIL, LEDGER,DM_PR_DETAIL " +
                "WHERE SALE.PR_KEY=SALE_DETAIL.FR_KEY   AND SALE.TRAN_ID=LEDGER.TRAN_ID AND SALE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL  AND " +
                FilterString.Replace("ACCOUNT_ID", "LEDGER.ACCOUNT_ID").Replace("ORGANIZATION_ID", "SALE.ORGANIZATION_ID").Replace("PR_DETAIL_ID", "LEDGER.PR_DETAIL_ID").Replace("ITEM_ID", "SALE_DETAIL.ITEM_ID") +
                " AND LEDGER.DEBIT_CREDIT = 'DEB' AND LEDGER.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID AND LEDGER.ACCOUNT_ID = DM_PR_DETAIL.PR_ACCOUNT_ID " +
                "AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) +
                " group by SALE.ORGANIZATION_ID,SALE.SBO_TRAN_ID,SALE.SBO_TRAN_NO,SALE.TRAN_DATE,LEDGER.PR_DETAIL_ID" +
                ",SALE_DETAIL.ITEM_ID,SALE.PR_DETAIL_NAME,SALE_DETAIL.DESCRIPTION";
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(saleAmountSql);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, Template_Table_Tmp);
            // Sums SALE_PAYMENT amounts whose payment key matches a credit ('CRD') ledger line
            // within the period, skipping rows with IS_BALANCE set. ITEM_ID and DESCRIPTION come
            // from the payment's SALE_ITEM_ID and the item's name in DM_ITEM, so payment rows can
            // share a key with sale-detail rows. Unlike the sales query, ITEM_ID is not rewritten
            // in the filter here.
            string salePaymentSql = "select SALE.ORGANIZATION_ID,SALE.SBO_TRAN_ID,SALE.SBO_TRAN_NO,SALE.TRAN_DATE as SBO_TRAN_DATE,LEDGER.PR_DETAIL_ID,SALE.PR_DETAIL_NAME" +
                ", SALE_PAYMENT.SALE_ITEM_ID as ITEM_ID,DM_ITEM.ITEM_NAME as DESCRIPTION,0*SUM(LEDGER.AMOUNT) as CREDIT_LIMIT" +
                ", SUM(LEDGER.AMOUNT*0) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG*0) AS SALE_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT) as PAYMENT_AMOUNT" +
                ", SUM(SALE_PAYMENT.PAYMENT_AMOUNT_ORIG) as PAYMENT_AMOUNT_ORIG " +
                "from SALE, SALE_PAYMENT,LEDGER, DM_PR_DETAIL,DM_ITEM " +
                "WHERE SALE.PR_KEY = SALE_PAYMENT.FR_KEY   AND SALE_PAYMENT.PR_KEY_PAYMENT=LEDGER.PR_KEY_DETAIL AND SALE_PAYMENT.SALE_ITEM_ID = DM_ITEM.ITEM_ID  AND " +
                FilterString.Replace("ACCOUNT_ID", "LEDGER.ACCOUNT_ID").Replace("ORGANIZATION_ID", "SALE.ORGANIZATION_ID").Replace("PR_DETAIL_ID", "LEDGER.PR_DETAIL_ID") +
                " AND SALE_PAYMENT.IS_BALANCE = 0 AND LEDGER.DEBIT_CREDIT='CRD' AND LEDGER.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID AND LEDGER.ACCOUNT_ID = DM_PR_DETAIL.PR_ACCOUNT_ID " +
                " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + 
                " group by SALE.ORGANIZATION_ID,SALE.SBO_TRAN_ID,SALE.SBO_TRAN_NO,SALE.TRAN_DATE,LEDGER.PR_DETAIL_ID" +
                ",SALE_PAYMENT.SALE_ITEM_ID,SALE.PR_DETAIL_NAME,DM_ITEM.ITEM_NAME";
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(salePaymentSql);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, Template_Table_Tmp);
            // Sums POS_SALE debit amounts in the same way as the SALE query. POS sales carry no
            // SBO, so SBO_TRAN_ID and SBO_TRAN_NO are empty strings and are left out of the GROUP
            // BY. As a result, all POS rows for a given organization, date, detail and item fall
            // into one row.
            string posSaleAmountSql = "select POS_SALE.ORGANIZATION_ID,'' as SBO_TRAN_ID,'' as SBO_TRAN_NO,POS_SALE.TRAN_DATE as SBO_TRAN_DATE,LEDGER.PR_DETAIL_ID" +
                ", POS_SALE.PR_DETAIL_NAME,POS_SALE_DETAIL.ITEM_ID,POS_SALE_DETAIL.DESCRIPTION,0*SUM(LEDGER.AMOUNT) as CREDIT_LIMIT" +
                ", SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT*0) as PAYMENT_AMOUNT" +
                ", SUM(LEDGER.AMOUNT_ORIG*0) as PAYMENT_AMOUNT_ORIG " +
                "  from POS_SALE, POS_SALE_DETAIL, LEDGER,DM_PR_DETAIL " +
                "WHERE POS_SALE.PR_KEY=POS_SALE_DETAIL.FR_KEY   AND POS_SALE.TRAN_ID=LEDGER.TRAN_ID AND POS_SALE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL  AND " +
                FilterString.Replace("ACCOUNT_ID", "LEDGER.ACCOUNT_ID").Replace("ORGANIZATION_ID", "POS_SALE.ORGANIZATION_ID").Replace("PR_DETAIL_ID", "LEDGER.PR_DETAIL_ID").Replace("ITEM_ID", "POS_SALE_DETAIL.ITEM_ID") +
                " AND LEDGER.DEBIT_CREDIT = 'DEB' AND LEDGER.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID AND LEDGER.ACCOUNT_ID = DM_PR_DETAIL.PR_ACCOUNT_ID " +
                "AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) +
                " group by POS_SALE.ORGANIZATION_ID,POS_SALE.TRAN_DATE,LEDGER.PR_DETAIL_ID" +
                ",POS_SALE_DETAIL.ITEM_ID,POS_SALE.PR_DETAIL_NAME,POS_SALE_DETAIL.DESCRIPTION";
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(posSaleAmountSql);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, Template_Table_Tmp);
            // Sums POS_SALE payments using the same rules as the SALE payment query, including the
            // IS_BALANCE and 'CRD' conditions, with empty SBO identifiers.
            string posSalePaymentSql = "select POS_SALE.ORGANIZATION_ID,'' as SBO_TRAN_ID,'' as SBO_TRAN_NO,POS_SALE.TRAN_DATE as SBO_TRAN_DATE,LEDGER.PR_DETAIL_ID" +
                ",POS_SALE.PR_DETAIL_NAME, SALE_PAYMENT.SALE_ITEM_ID as ITEM_ID,DM_ITEM.ITEM_NAME as DESCRIPTION,0*SUM(LEDGER.AMOUNT) as CREDIT_LIMIT" +
                ", SUM(LEDGER.AMOUNT*0) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG*0) AS SALE_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT) as PAYMENT_AMOUNT" +
                ", SUM(SALE_PAYMENT.PAYMENT_AMOUNT_ORIG) as PAYMENT_AMOUNT_ORIG " +
                "from POS_SALE, SALE_PAYMENT,LEDGER, DM_PR_DETAIL,DM_ITEM " +
                "WHERE POS_SALE.PR_KEY = SALE_PAYMENT.FR_KEY   AND SALE_PAYMENT.PR_KEY_PAYMENT=LEDGER.PR_KEY_DETAIL AND SALE_PAYMENT.SALE_ITEM_ID = DM_ITEM.ITEM_ID  AND " +
                FilterString.Replace("ACCOUNT_ID", "LEDGER.ACCOUNT_ID").Replace("ORGANIZATION_ID", "POS_SALE.ORGANIZATION_ID").Replace("PR_DETAIL_ID", "LEDGER.PR_DETAIL_ID") +
                " AND SALE_PAYMENT.IS_BALANCE = 0 AND LEDGER.DEBIT_CREDIT='CRD' AND LEDGER.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID AND LEDGER.ACCOUNT_ID = DM_PR_DETAIL.PR_ACCOUNT_ID " +
                " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + 
                " group by POS_SALE.ORGANIZATION_ID,POS_SALE.TRAN_DATE,LEDGER.PR_DETAIL_ID" +
                ",SALE_PAYMENT.SALE_ITEM_ID,POS_SALE.PR_DETAIL_NAME,DM_ITEM.ITEM_NAME";
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(posSalePaymentSql);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, Template_Table_Tmp);
            // The first list is the key and the second holds the five measure columns. Date and
            // description are not in the key, so rows that differ only in those columns share a
            // key.
            GARRERIA.Base.Utilities.Functions.GroupTable(base.DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,SBO_TRAN_ID,SBO_TRAN_NO, PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID"
                , "CREDIT_LIMIT,SALE_AMOUNT,SALE_AMOUNT_ORIG,PAYMENT_AMOUNT,PAYMENT_AMOUNT_ORIG");

        }
    }
}
