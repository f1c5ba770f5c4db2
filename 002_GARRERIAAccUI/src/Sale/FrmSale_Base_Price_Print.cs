using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Print form of the voucher: the outputs of its transaction filled by Rpt_Sale_Base_Price.
    /// </summary>
    public class FrmSale_Base_Price_Print : AccTranPrint
    {
        private Sale_Base_PriceManager manager;

        public FrmSale_Base_Price_Print()
        {
        }

        public FrmSale_Base_Price_Print(GARRERIAMain ftsmain, Sale_Base_PriceManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override XtraReport CreateReport(string fullpath)
        {
            return new Rpt_Sale_Base_Price(GARRERIAMain, manager, fullpath, 0);
        }
    }
}
