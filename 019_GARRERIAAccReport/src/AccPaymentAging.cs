using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport
{
    /// <summary>
    /// The open documents behind the receivable and payable aging reports (Rpt_SalePayment,
    /// Rpt_SalePaymentBalance, Rpt_PurchasePayment): per document (SALE or PURCHASE), account
    /// and partner, the amount posted to the ledger up to the report's last day, and the payments
    /// and adjustments allocated to it (SALE_PAYMENT / PURCHASE_PAYMENT) whose payment was posted
    /// by then. Columns are named as Sale_Payment / Purchase_Payment name them (SALE_AMOUNT,
    /// PAYMENT_AMOUNT, PAYMENT_AMOUNT_EQUIVALENT, ADJUSTED_AMOUNT ... with the document prefix).
    /// </summary>
    internal static class AccPaymentAging
    {
        /// <summary>
        /// Adds the documents to ds.Tables[table] (created if missing); rows of several calls are
        /// merged. prefix is SALE or PURCHASE; documentside is the ledger side the document posts
        /// to the partner account (DEB for a sale, CRD for a purchase), the payment being the other
        /// side. byitem keeps one row an item. organizationid, when given, is written on the rows;
        /// organizationfilter and the report filter restrict the rows.
        /// </summary>
        public static void Load(GARRERIAMain main, DataSet ds, string table, string prefix, string documentside, DateTime dayend,
            string reportfilter, string organizationid, string organizationfilter, bool byitem, bool withbalance)
        {
            string paymentside = documentside == "DEB" ? "CRD" : "DEB";
            bool sale = prefix == "SALE";
            string item = byitem ? "D.ITEM_ID" : "''";
            string paymentitem = byitem ? "P." + prefix + "_ITEM_ID" : "''";
            string saleonly = sale ? ", H.PAYMENT_TERM_ID AS SALE_PAYMENT_TERM_ID, H.SBO_TRAN_NO AS SALE_SBO_TRAN_NO" : string.Empty;
            string header = "H.ORGANIZATION_ID, L.ACCOUNT_ID, H.PR_DETAIL_ID, H.PR_KEY AS {0}_PR_KEY, H.TRAN_ID AS {0}_TRAN_ID, H.TRAN_DATE AS {0}_TRAN_DATE, H.TRAN_NO AS {0}_TRAN_NO, "
                + "H.VAT_TRAN_NO AS {0}_VAT_TRAN_NO, H.PAYMENT_DATE AS {0}_PAYMENT_DATE, H.CURRENCY_ID AS {0}_CURRENCY_ID, H.COMMENTS AS COMMENTS" + saleonly;

            // The documents: their ledger lines on the partner side.
            string documents = "SELECT " + string.Format(header, prefix) + ", " + item + " AS ITEM_ID, " + item + " AS {0}_ITEM_ID, "
                + "L.AMOUNT AS {0}_AMOUNT, L.AMOUNT_ORIG AS {0}_AMOUNT_ORIG, L.AMOUNT_EXTRA AS {0}_AMOUNT_EXTRA, "
                + "L.AMOUNT * 0 AS ADJUSTED_AMOUNT, L.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, L.AMOUNT * 0 AS PAYMENT_AMOUNT, L.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, L.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA "
                + "FROM {0} H, {0}_DETAIL D, LEDGER L WHERE H.PR_KEY = D.FR_KEY AND H.TRAN_ID = L.TRAN_ID AND D.PR_KEY = L.PR_KEY_DETAIL "
                + "AND L.DEBIT_CREDIT = " + main.BuildParameterName("DOCUMENT_SIDE") + " AND L.TRAN_DATE <= " + main.BuildParameterName("DAY_END");
            // The payments and adjustments allocated to them, posted on the other side.
            string payments = "SELECT " + string.Format(header, prefix) + ", " + paymentitem + " AS ITEM_ID, " + paymentitem + " AS {0}_ITEM_ID, "
                + "P.PAYMENT_AMOUNT * 0 AS {0}_AMOUNT, P.PAYMENT_AMOUNT * 0 AS {0}_AMOUNT_ORIG, P.PAYMENT_AMOUNT * 0 AS {0}_AMOUNT_EXTRA, "
                + "P.ADJUSTED_AMOUNT, P.ADJUSTED_AMOUNT_EXTRA, P.PAYMENT_AMOUNT, P.PAYMENT_AMOUNT_EQUIVALENT, P.PAYMENT_AMOUNT_EXTRA "
                + "FROM {0} H, {0}_PAYMENT P, (SELECT DISTINCT PR_KEY_DETAIL, DEBIT_CREDIT, ACCOUNT_ID, TRAN_DATE FROM LEDGER) L "
                + "WHERE H.PR_KEY = P.FR_KEY AND P.PR_KEY_PAYMENT = L.PR_KEY_DETAIL "
                + "AND L.DEBIT_CREDIT = " + main.BuildParameterName("PAYMENT_SIDE") + " AND L.TRAN_DATE <= " + main.BuildParameterName("DAY_END");

            string where = " WHERE 1=1";
            if (!string.IsNullOrEmpty(reportfilter))
            {
                where += " AND " + reportfilter;
            }
            if (!string.IsNullOrEmpty(organizationfilter))
            {
                where += " AND " + organizationfilter;
            }

            DataSet loaded = new DataSet();
            foreach (string sql in withbalance ? new string[] { documents, payments, Balances(main, prefix, item) } : new string[] { documents, payments })
            {
                DbCommand cmd = main.DbMain.GetSqlStringCommand("SELECT * FROM (" + string.Format(sql, prefix) + ") X" + where);
                main.DbMain.AddInParameter(cmd, "DOCUMENT_SIDE", DbType.String, documentside);
                main.DbMain.AddInParameter(cmd, "PAYMENT_SIDE", DbType.String, paymentside);
                main.DbMain.AddInParameter(cmd, "DAY_END", DbType.Date, dayend);
                main.DbMain.LoadDataSet(cmd, loaded, table);
            }
            DataTable rows = loaded.Tables[table];
            rows.Columns.Remove("ITEM_ID");
            if (!string.IsNullOrEmpty(organizationid))
            {
                foreach (DataRow row in rows.Rows)
                {
                    row["ORGANIZATION_ID"] = organizationid;
                }
            }
            if (ds.Tables.IndexOf(table) < 0)
            {
                ds.Tables.Add(rows.Clone());
            }
            foreach (DataRow row in rows.Rows)
            {
                ds.Tables[table].ImportRow(row);
            }

            string keys = string.Format("ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,{0}_PR_KEY,{0}_TRAN_ID,{0}_TRAN_DATE,{0}_TRAN_NO,{0}_VAT_TRAN_NO,{0}_PAYMENT_DATE,{0}_CURRENCY_ID,COMMENTS,{0}_ITEM_ID", prefix)
                + (sale ? ",SALE_PAYMENT_TERM_ID,SALE_SBO_TRAN_NO" : string.Empty);
            string sums = string.Format("{0}_AMOUNT,{0}_AMOUNT_ORIG,{0}_AMOUNT_EXTRA,ADJUSTED_AMOUNT,ADJUSTED_AMOUNT_EXTRA,PAYMENT_AMOUNT,PAYMENT_AMOUNT_EQUIVALENT,PAYMENT_AMOUNT_EXTRA", prefix);
            Functions.GroupTable(ds, table, table, keys, sums);
        }

        /// <summary>
        /// The documents carried in the opening balances (PAYMENT_BALANCE_VIEW, as Sale_Payment
        /// reads them), on the partner side, up to the last day.
        /// </summary>
        private static string Balances(GARRERIAMain main, string prefix, string item)
        {
            string saleonly = prefix == "SALE" ? ", '' AS SALE_PAYMENT_TERM_ID, '' AS SALE_SBO_TRAN_NO" : string.Empty;
            string balanceitem = item == "''" ? "''" : "B.ITEM_ID";
            return "SELECT B.ORGANIZATION_ID, B.ACCOUNT_ID, B.PR_DETAIL_ID, B.PR_KEY AS {0}_PR_KEY, B.TRAN_ID AS {0}_TRAN_ID, B.TRAN_DATE AS {0}_TRAN_DATE, B.TRAN_NO AS {0}_TRAN_NO, "
                + "B.VAT_TRAN_NO AS {0}_VAT_TRAN_NO, B.PAYMENT_DATE AS {0}_PAYMENT_DATE, B.CURRENCY_ID AS {0}_CURRENCY_ID, '' AS COMMENTS" + saleonly + ", "
                + balanceitem + " AS ITEM_ID, " + balanceitem + " AS {0}_ITEM_ID, B.AMOUNT AS {0}_AMOUNT, B.AMOUNT_ORIG AS {0}_AMOUNT_ORIG, B.AMOUNT_EXTRA AS {0}_AMOUNT_EXTRA, "
                + "B.AMOUNT * 0 AS ADJUSTED_AMOUNT, B.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, B.AMOUNT * 0 AS PAYMENT_AMOUNT, B.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, B.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA "
                + "FROM PAYMENT_BALANCE_VIEW B WHERE B.DEBIT_CREDIT = " + main.BuildParameterName("DOCUMENT_SIDE") + " AND B.BALANCE_DATE <= " + main.BuildParameterName("DAY_END");
        }

        /// <summary>
        /// What is left to pay of each document (as the aging reports compute it) and its key
        /// (date/tran id/tran no, as Rpt_SaleAging builds TRAN_KEY).
        /// </summary>
        public static void AddRemain(DataTable table, string prefix)
        {
            foreach (string column in new string[] { "REMAIN_AMOUNT", "REMAIN_AMOUNT_ORIG", "REMAIN_AMOUNT_EXTRA" })
            {
                if (table.Columns.IndexOf(column) < 0)
                {
                    table.Columns.Add(column, typeof(decimal));
                }
            }
            if (table.Columns.IndexOf("TRAN_KEY") < 0)
            {
                table.Columns.Add("TRAN_KEY", typeof(string));
            }
            bool sale = prefix == "SALE";
            if (sale && table.Columns.IndexOf("SBO_TRAN_KEY") < 0)
            {
                table.Columns.Add("SBO_TRAN_KEY", typeof(string));
            }
            foreach (DataRow row in table.Rows)
            {
                row["REMAIN_AMOUNT"] = Value(row[prefix + "_AMOUNT"]) + Value(row["ADJUSTED_AMOUNT"]) - Value(row["PAYMENT_AMOUNT"]);
                row["REMAIN_AMOUNT_ORIG"] = Value(row[prefix + "_AMOUNT_ORIG"]) - Value(row["PAYMENT_AMOUNT_EQUIVALENT"]);
                row["REMAIN_AMOUNT_EXTRA"] = Value(row[prefix + "_AMOUNT_EXTRA"]) + Value(row["ADJUSTED_AMOUNT_EXTRA"]) - Value(row["PAYMENT_AMOUNT_EXTRA"]);
                DateTime trandate = Convert.ToDateTime(row[prefix + "_TRAN_DATE"]);
                row["TRAN_KEY"] = trandate.Year + "/" + trandate.Month.ToString().PadLeft(2, '0') + "/" + trandate.Day.ToString().PadLeft(2, '0')
                    + "_" + row[prefix + "_TRAN_ID"] + "_" + row[prefix + "_TRAN_NO"];
                if (sale)
                {
                    row["SBO_TRAN_KEY"] = row["SALE_SBO_TRAN_NO"].ToString();
                }
            }
        }

        private static decimal Value(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }
    }
}
