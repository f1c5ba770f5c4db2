using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Prints;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Print form of the voucher: the outputs of its transaction filled by Rpt_Receipt.
    /// </summary>
    public class FrmPrints_Receipt_Prints : AccTranPrint
    {
        private Prints_ReceiptManager manager;

        public FrmPrints_Receipt_Prints()
        {
        }

        public FrmPrints_Receipt_Prints(GARRERIAMain ftsmain, Prints_ReceiptManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override XtraReport CreateReport(string fullpath)
        {
            return new Rpt_Receipt(GARRERIAMain, manager, fullpath, 0);
        }
    }
}
