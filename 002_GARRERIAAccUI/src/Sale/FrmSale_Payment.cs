using System.Data;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Settles a customer receipt (a ledger line or an opening balance) against the unpaid sale
    /// invoices, through SalePaymentManager.
    /// </summary>
    public class FrmSale_Payment : AccPaymentForm
    {
        private SalePaymentManager mManager;

        public FrmSale_Payment()
        {
        }

        public FrmSale_Payment(GARRERIAMain ftsmain, LedgerObject ledgerobject)
            : this(ftsmain, ledgerobject, null)
        {
        }

        public FrmSale_Payment(GARRERIAMain ftsmain, BalanceObject balanceobject)
            : this(ftsmain, null, balanceobject)
        {
        }

        private FrmSale_Payment(GARRERIAMain ftsmain, LedgerObject ledgerobject, BalanceObject balanceobject)
            : base(ftsmain)
        {
            Name = "FrmSale_Payment";
            mManager = new SalePaymentManager(ftsmain, ledgerobject, balanceobject);
            BindPayment(mManager.Sale_Payment);
        }

        protected override void AmountOrigChanged(DataRow row) { mManager.PaymentAmountOrigChanged(row); }
        protected override void AmountChanged(DataRow row) { mManager.PaymentAmountChanged(row); }
        protected override void CheckAll() { mManager.CheckAll(); }
        protected override void ClearAll() { mManager.ClearAll(); }
        protected override void UpdatePayment() { mManager.UpdatePayment(); }
    }
}
