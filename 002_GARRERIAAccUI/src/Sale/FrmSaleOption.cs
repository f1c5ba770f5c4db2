using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Options of the voucher screen: the configuration of its transaction (AccTranOption).
    /// </summary>
    public class FrmSaleOption : AccTranOption
    {
        public FrmSaleOption()
        {
        }

        public FrmSaleOption(GARRERIAMain ftsmain, SaleManager manager)
            : base(ftsmain, manager)
        {
            Name = "FrmSaleOption";
            LoadLayout();
        }
    }
}
