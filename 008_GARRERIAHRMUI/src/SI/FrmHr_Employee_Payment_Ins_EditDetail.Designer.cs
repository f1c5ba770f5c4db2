using System;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.SI
{
    public partial class FrmHr_Employee_Payment_Ins_EditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GARRERIA.Base.Controls.GARRERIANameIDCom employeeCombo;
        private GARRERIA.Base.Controls.GARRERIADateCom dateCombo;

        private void ShowInsuranceHistory(object sender, EventArgs e)
        {
            if (Resources.StringComparer2.NotEqual(Convert.ToString(employeeCombo.txtID.EditValue), string.Empty))
            {
                Form frm = new FrmHr_Insurance_History_List(GARRERIAMain, Convert.ToString(employeeCombo.txtID.EditValue), Convert.ToDateTime(dateCombo.DateTime.EditValue));
                DialogResult d = frm.ShowDialog();
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(193411)));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
