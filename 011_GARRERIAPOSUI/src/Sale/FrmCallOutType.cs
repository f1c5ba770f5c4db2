using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Asks the kind of service of an outgoing call (Pos_CallOut_Service_Type) and a note; OK
    /// answers DialogResult.OK. No file of the first commit holds this form; it is written from
    /// its caller (FrmDm_Pr_Detail_Phone_Log_List), which reads cboCallOutType and txtComments.
    /// </summary>
    public class FrmCallOutType : GARRERIAForm
    {
        public GARRERIAComboCom cboCallOutType;
        public GARRERIATextCom txtComments;
        private Button btnOK;
        private Button btnCancel;

        public FrmCallOutType(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            cboCallOutType.Set(Pos_CallOut_Service_Type.GetPos_CallOut_Service_TypeList(ftsmain));
            txtComments.Textbox.EditValue = string.Empty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cboCallOutType.ComboBox.EditValue == null)
                return;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.cboCallOutType = new GARRERIAComboCom();
            this.txtComments = new GARRERIATextCom();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.cboCallOutType.Name = "cboCallOutType";
            this.cboCallOutType.Dock = DockStyle.Top;
            this.txtComments.Name = "txtComments";
            this.txtComments.Dock = DockStyle.Top;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Dock = DockStyle.Bottom;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.cboCallOutType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(360, 130);
            this.Name = "FrmCallOutType";
            this.ResumeLayout(false);
        }
    }
}
