using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Print form of the voucher: the outputs of its transaction filled by Rpt_SO.
    /// </summary>
    public class FrmSO_Print : AccTranPrint
    {
        private SOManager manager;

        public FrmSO_Print()
        {
        }

        public FrmSO_Print(GARRERIAMain ftsmain, SOManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override XtraReport CreateReport(string fullpath)
        {
            return new Rpt_SO(GARRERIAMain, manager, fullpath, 0, string.Empty);
        }
    }
}
