using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Find form of the screen: the vouchers of its transaction (AccTranListing).
    /// </summary>
    public class FrmSale_Base_Price_Listing : AccTranListing
    {
        public FrmSale_Base_Price_Listing()
        {
        }

        public FrmSale_Base_Price_Listing(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_id, bool dialog)
            : base(ftsmain, mb, tran_class, tran_id, dialog)
        {
        }
    }
}
