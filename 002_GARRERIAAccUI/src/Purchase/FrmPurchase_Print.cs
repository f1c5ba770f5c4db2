using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Purchase;

namespace GARRERIA.AccUI.Purchase
{
    /// <summary>
    /// Print form of the voucher: the outputs of its transaction filled by Rpt_Purchase.
    /// </summary>
    public class FrmPurchase_Print : AccTranPrint
    {
        private PurchaseManager manager;

        public FrmPurchase_Print()
        {
        }

        public FrmPurchase_Print(GARRERIAMain ftsmain, PurchaseManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override XtraReport CreateReport(string fullpath)
        {
            return new Rpt_Purchase(GARRERIAMain, manager, fullpath, 0, false, string.Empty);
        }
    }
}
