using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Prints;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Print form of the voucher: the outputs of its transaction filled by Rpt_Prints_Notification.
    /// </summary>
    public class FrmPrints_Notification_Prints : AccTranPrint
    {
        private Prints_NotificationManager manager;

        public FrmPrints_Notification_Prints()
        {
        }

        public FrmPrints_Notification_Prints(GARRERIAMain ftsmain, Prints_NotificationManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override XtraReport CreateReport(string fullpath)
        {
            return new Rpt_Prints_Notification(GARRERIAMain, manager, fullpath, 0);
        }
    }
}
