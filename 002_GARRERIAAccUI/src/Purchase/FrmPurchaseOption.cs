using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Purchase;

namespace GARRERIA.AccUI.Purchase
{
    /// <summary>
    /// Options of the voucher screen: the configuration of its transaction (AccTranOption).
    /// </summary>
    public class FrmPurchaseOption : AccTranOption
    {
        public FrmPurchaseOption()
        {
        }

        public FrmPurchaseOption(GARRERIAMain ftsmain, PurchaseManager manager)
            : base(ftsmain, manager)
        {
            Name = "FrmPurchaseOption";
            LoadLayout();
        }
    }
}
