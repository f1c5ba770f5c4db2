using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Purchase
{
    /// <summary>
    /// Find form of the screen: the vouchers of its transaction (AccTranListing).
    /// </summary>
    public class FrmPO_Listing : AccTranListing
    {
        public FrmPO_Listing()
        {
        }

        public FrmPO_Listing(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_sub_class, string tran_id, bool is_all, bool dialog)
            : base(ftsmain, mb, tran_class, tran_id, dialog)
        {
        }
    }
}
