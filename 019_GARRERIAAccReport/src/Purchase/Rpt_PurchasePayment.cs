using System;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Purchase
{
    /// <summary>
    /// Base of the payable aging reports (Rpt_PurchaseAging): the unpaid purchase documents up to
    /// the report's last day (AccPaymentAging).
    /// </summary>
    [Serializable]
    public class Rpt_PurchasePayment : GARRERIAReport
    {
        /// <summary>
        /// Every caller passes false as the last argument; the queries do not depend on it.
        /// </summary>
        public Rpt_PurchasePayment(string ma_baocao, GARRERIAMain garreriaMain, bool option)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// The documents (per item when PR_PAYMENT_DETAIL is set) with what remains to be paid and
        /// their key (TRAN_KEY).
        /// </summary>
        protected void ProcessData(string table, string organizationid, string organizationfilter)
        {
            bool byitem = (bool)GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL");
            AccPaymentAging.Load(GARRERIAMain, DataSet, table, "PURCHASE", "CRD", ReportPeriod.DayEnd, FilterString, organizationid, organizationfilter, byitem, false);
            AccPaymentAging.AddRemain(DataSet.Tables[table], "PURCHASE");
        }
    }
}
