using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Purchase
{
    /// <summary>
    /// Find form of the screen: the vouchers of its transaction (AccTranListing).
    /// </summary>
    public class FrmPurchase_Listing : AccTranListing
    {
        public FrmPurchase_Listing()
        {
        }

        public FrmPurchase_Listing(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_sub_class, string tran_id, bool is_all, bool is_list, bool dialog)
            : base(ftsmain, mb, tran_class, tran_id, dialog)
        {
        }
    }
}
