using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Voucher;

namespace GARRERIA.AccUI.Voucher
{
    /// <summary>
    /// Print form of the voucher: the outputs of its transaction filled by Rpt_Voucher.
    /// </summary>
    public class FrmVoucher_Print : AccTranPrint
    {
        private VoucherManager manager;

        public FrmVoucher_Print()
        {
        }

        public FrmVoucher_Print(GARRERIAMain ftsmain, VoucherManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override XtraReport CreateReport(string fullpath)
        {
            return new Rpt_Voucher(GARRERIAMain, manager, fullpath, 0, false);
        }
    }
}
