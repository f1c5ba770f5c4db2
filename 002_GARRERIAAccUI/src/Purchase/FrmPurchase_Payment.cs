using System.Data;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Purchase
{
    /// <summary>
    /// Settles a supplier payment (a ledger line or an opening balance) against the unpaid purchase
    /// invoices, through PurchasePaymentManager.
    /// </summary>
    public class FrmPurchase_Payment : AccPaymentForm
    {
        private PurchasePaymentManager mManager;

        public FrmPurchase_Payment()
        {
        }

        public FrmPurchase_Payment(GARRERIAMain ftsmain, LedgerObject ledgerobject)
            : this(ftsmain, ledgerobject, null)
        {
        }

        public FrmPurchase_Payment(GARRERIAMain ftsmain, BalanceObject balanceobject)
            : this(ftsmain, null, balanceobject)
        {
        }

        private FrmPurchase_Payment(GARRERIAMain ftsmain, LedgerObject ledgerobject, BalanceObject balanceobject)
            : base(ftsmain)
        {
            Name = "FrmPurchase_Payment";
            mManager = new PurchasePaymentManager(ftsmain, ledgerobject, balanceobject);
            BindPayment(mManager.Purchase_Payment);
        }

        protected override void AmountOrigChanged(DataRow row) { mManager.PaymentAmountOrigChanged(row); }
        protected override void AmountChanged(DataRow row) { mManager.PaymentAmountChanged(row); }
        protected override void CheckAll() { mManager.CheckAll(); }
        protected override void ClearAll() { mManager.ClearAll(); }
        protected override void UpdatePayment() { mManager.UpdatePayment(); }
    }
}
