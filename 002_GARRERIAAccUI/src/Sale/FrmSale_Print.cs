using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Print form of the voucher: the outputs of its transaction filled by Rpt_Sale.
    /// </summary>
    public class FrmSale_Print : AccTranPrint
    {
        private SaleManager manager;

        public FrmSale_Print()
        {
        }

        public FrmSale_Print(GARRERIAMain ftsmain, SaleManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override XtraReport CreateReport(string fullpath)
        {
            return new Rpt_Sale(GARRERIAMain, manager, fullpath, 0, false, string.Empty, false);
        }
    }
}
