/*
 * Modal dialog that shows a read-only name and asks for a quantity; Save copies the entered value
 * into the public ITEM_QTY field and closes with OK, while Cancel closes without touching it.
 */
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmInputItemQty : Base.Forms.GARRERIAForm
    {
      
        public FrmInputItemQty()
        {
            InitializeComponent();
        }
        public FrmInputItemQty(GARRERIAMain ftsmain, string ten_congdoan, Int16 decimal_place)
        {
            InitializeComponent();
            this.garreriaTextCom1.Textbox.EditValue = ten_congdoan;
            // Starts the quantity at zero, so Save without typing yields 0.
            this.txt_ITEM_QTY.NumericTextBox.EditValue = 0;
            garreriaTextCom1.Textbox.Properties.ReadOnly = true;
            this.txt_ITEM_QTY.SetDecimalPlace(decimal_place);
        }
        private void garreriaButton2_Click(object sender, EventArgs e)
        {
            // Callers should read ITEM_QTY only after an OK result; a null value converts to 0.
            ITEM_QTY = Convert.ToDecimal(txt_ITEM_QTY.NumericTextBox.EditValue);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void garreriaButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
