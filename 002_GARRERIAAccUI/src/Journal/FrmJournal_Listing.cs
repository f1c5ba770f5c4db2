using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Journal
{
    /// <summary>
    /// Find form of the screen: the vouchers of its transaction (AccTranListing).
    /// </summary>
    public class FrmJournal_Listing : AccTranListing
    {
        public FrmJournal_Listing()
        {
        }

        public FrmJournal_Listing(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_id, bool dialog)
            : base(ftsmain, mb, tran_class, tran_id, dialog)
        {
        }
    }
}
