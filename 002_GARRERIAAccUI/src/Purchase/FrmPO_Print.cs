using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Purchase;

namespace GARRERIA.AccUI.Purchase
{
    /// <summary>
    /// Print form of the voucher: the outputs of its transaction filled by Rpt_PO.
    /// </summary>
    public class FrmPO_Print : AccTranPrint
    {
        private POManager manager;

        public FrmPO_Print()
        {
        }

        public FrmPO_Print(GARRERIAMain ftsmain, POManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override XtraReport CreateReport(string fullpath)
        {
            return new Rpt_PO(GARRERIAMain, manager, fullpath, 0, false, string.Empty);
        }
    }
}
