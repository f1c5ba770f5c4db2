using System;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Base of the receivable summaries by item (Rpt_B06): the sale documents per item with their
    /// payments up to the report's last day (AccPaymentAging); the report works out the rest.
    /// </summary>
    [Serializable]
    public class Rpt_SalePaymentSummary : GARRERIAReport
    {
        public Rpt_SalePaymentSummary(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        protected void ProcessData(string table, string organizationid, string organizationfilter)
        {
            AccPaymentAging.Load(GARRERIAMain, DataSet, table, "SALE", "DEB", ReportPeriod.DayEnd, FilterString, organizationid, organizationfilter, true, false);
        }
    }
}
