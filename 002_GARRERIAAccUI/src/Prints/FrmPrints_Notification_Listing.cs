using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Find form of the screen: the vouchers of its transaction (AccTranListing).
    /// </summary>
    public class FrmPrints_Notification_Listing : AccTranListing
    {
        public FrmPrints_Notification_Listing()
        {
        }

        public FrmPrints_Notification_Listing(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_sub_class, string tran_id, bool dialog)
            : base(ftsmain, mb, tran_class, tran_id, dialog)
        {
        }
    }
}
