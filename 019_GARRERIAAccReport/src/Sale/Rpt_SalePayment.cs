using System;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Base of the receivable aging reports (Rpt_SaleAging, Rpt_SaleAging_Month ...): the unpaid
    /// sale documents up to the report's last day (AccPaymentAging).
    /// </summary>
    [Serializable]
    public class Rpt_SalePayment : GARRERIAReport
    {
        /// <summary>
        /// Whether the documents carried in the opening balances are counted too
        /// (Rpt_SalePaymentBalance).
        /// </summary>
        protected bool mWithBalance;

        /// <summary>
        /// Every caller passes false as the last argument; the queries do not depend on it.
        /// </summary>
        public Rpt_SalePayment(string ma_baocao, GARRERIAMain garreriaMain, bool option)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// One row a document, account and partner.
        /// </summary>
        protected void QueryData(string table, string organizationid, string organizationfilter)
        {
            AccPaymentAging.Load(GARRERIAMain, DataSet, table, "SALE", "DEB", ReportPeriod.DayEnd, FilterString, organizationid, organizationfilter, false, mWithBalance);
        }

        /// <summary>
        /// One row a document, account, partner and item (payments tracked per item).
        /// </summary>
        protected void QueryDataDetail(string table, string organizationid, string organizationfilter)
        {
            AccPaymentAging.Load(GARRERIAMain, DataSet, table, "SALE", "DEB", ReportPeriod.DayEnd, FilterString, organizationid, organizationfilter, true, mWithBalance);
        }

        /// <summary>
        /// The documents (per item when PR_PAYMENT_DETAIL is set) with what remains to be paid
        /// (REMAIN_AMOUNT ...) and their keys (TRAN_KEY, SBO_TRAN_KEY).
        /// </summary>
        protected void ProcessData(string table, string organizationid, string organizationfilter)
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
            {
                QueryDataDetail(table, organizationid, organizationfilter);
            }
            else
            {
                QueryData(table, organizationid, organizationfilter);
            }
            AccPaymentAging.AddRemain(DataSet.Tables[table], "SALE");
        }
    }
}
