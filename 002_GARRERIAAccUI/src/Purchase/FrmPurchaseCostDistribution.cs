using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Purchase
{
    /// <summary>
    /// Asks for the purchase cost to spread over the lines of a purchase and whether it goes by
    /// quantity (otherwise by amount); PurchaseManager.PurchaseCostDistribution does the spreading.
    /// </summary>
    public class FrmPurchaseCostDistribution : AccDialog
    {
        private GARRERIANumericCom txtAmount;
        private GARRERIACheckCom chkBy_Quantity;

        public FrmPurchaseCostDistribution()
        {
        }

        public FrmPurchaseCostDistribution(GARRERIAMain ftsmain)
            : base(ftsmain, DialogResult.OK)
        {
            Name = "FrmPurchaseCostDistribution";
            txtAmount = AddRow(new GARRERIANumericCom(), "txtAmount", 0);
            txtAmount.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
            chkBy_Quantity = AddRow(new GARRERIACheckCom(), "chkBy_Quantity", 0);
            LoadLayout();
        }

        public decimal amount
        {
            get { return Convert.ToDecimal(txtAmount.NumericTextBox.EditValue ?? 0m); }
        }

        public bool ByQuantity
        {
            get { return chkBy_Quantity.CheckBox.Checked; }
        }
    }
}
