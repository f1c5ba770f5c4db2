/*
 * Shows a fixed-size dialog with a short message in the bottom bar and a longer result detail in
 * the main memo, both taken from the constructor, and reports the user's choice through
 * DialogResult. The constructor stores both strings, then copies them into the two memo editors,
 * and the button handler sets the accepting result.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
namespace GARRERIA.ShareUI.HRM
{
    public partial class GARRERIAMessageBox_Send_PayRoll_Info : GARRERIA.Base.Forms.GARRERIAForm
    {
        GARRERIAMain _className = null;

        string _strResultDeTail = string.Empty;
        string _strMessage = string.Empty;
        public GARRERIAMessageBox_Send_PayRoll_Info()
        {
            InitializeComponent();
        }
        public GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain ftsmain, string message, string result_detail)
        {
            _className = ftsmain;
            _strMessage = message;
            _strResultDeTail = result_detail;
            InitializeComponent();

            // The memo controls exist only after InitializeComponent, so their values are set here
            // rather than earlier.
            this.garreriaMemoCom1.Memo.EditValue = _strMessage;

            this.memo_result_detail.Memo.EditValue = _strResultDeTail;
        }
        public string Result_Detail
        {
            get { return _strResultDeTail; }
        }

        public string Message
        {
            get
            {
                return _strMessage;
            }
            set
            {
                // Only the field changes; the memo on the form keeps the text it was given at
                // construction.
                _strMessage = value;
            }
        }




        private void btn_exit_fm_Click(object sender, EventArgs e)
        {
            // When the form was opened with ShowDialog, assigning DialogResult closes it and
            // returns ACCEPT to the caller.
            this.DialogResult = GARRERIAMessageBoxResult.ACCEPT;
        }
        private void GARRERIAMessage_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = GARRERIAMessageBoxResult.DENY;
        }
    }
}
