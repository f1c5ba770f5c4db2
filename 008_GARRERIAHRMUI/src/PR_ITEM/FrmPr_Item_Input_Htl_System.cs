/*
 * Edits three Hoteltech connection settings held as system variables: server IP address, define
 * password and link-server code. The constructor taking the main object builds the controls,
 * applies the saved layout, masks the link-server box and then fills the boxes from the system
 * variables. Execute writes all three values back through SetValues, shows a save-completed
 * message and refreshes profile access rights. Close only sets the dialog result. Errors in Init
 * and Execute go to the main object's exception manager.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.Utils.Menu;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Item_Input_Htl_System : FrmBaseForm
    {
        private DateTime dafe_to_date;
        private string dstrTitle;

        private DataSet ddstDataSet;

        private bool dbln_copy = false;
        private bool blnHasRight = false;



        private IContainer components;
        private GARRERIAButton garreriaButton1;
        private GARRERIAGroupBox garreriaGroupBox1;
        private GARRERIATextCom txtSID;
        private GARRERIAButton btnExecute;
        private GARRERIATextCom txtLinkServer;
        private GARRERIATextCom txtDefinePassword;
        private string dstrFormCaption = string.Empty;
        private string dstrOutputFile = string.Empty;

        /// <summary>
        /// Builds the controls only; no system variables are read or written through this
        /// constructor.
        /// </summary>
        public FrmPr_Item_Input_Htl_System()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Ftsmain">GarreriaMain</param>
        public FrmPr_Item_Input_Htl_System(GARRERIAMain Ftsmain)
            : base(Ftsmain, false)
        {
            // InitializeComponent must run first because Init and LoadRecord use the text boxes it
            // creates.
            InitializeComponent();
            LoadLayout(Ftsmain);
            // Masking is set up before the saved values are loaded into the boxes.
            Init();
            LoadRecord();
           
        }

        /// <summary>
        /// Load Record lên form
        /// </summary>
        private void LoadRecord()
        {
            // The three text boxes map one-to-one to the three garreria_systemHTL8 parameters;
            // SetValues writes them back under the same codes, so renaming a code here must be
            // mirrored there.
            txtSID.Textbox.EditValue = base.GARRERIAMain.SystemVars.GetSystemVar(GARRERIASystemVars.PrHrmParamCode.garreria_systemHTL8_IP_Address);
            txtDefinePassword.Textbox.EditValue = base.GARRERIAMain.SystemVars.GetSystemVar(GARRERIASystemVars.PrHrmParamCode.garreria_systemHTL8_DefinePassword);
            txtLinkServer.Textbox.EditValue = base.GARRERIAMain.SystemVars.GetSystemVar(GARRERIASystemVars.PrHrmParamCode.garreria_systemHTL8_Link_Server);
        }

        /// <summary>
        /// ẩn/hiện password
        /// </summary>
        private void Init()
        {
            try
            {
                // Only the link-server box hides its characters. The define-password box shows its
                // text, and the designer sets it to convert typed text to upper case.
                txtLinkServer.Textbox.Properties.UseSystemPasswordChar = true;
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Hủy bỏ settings server
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void garreriaButton1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown as a dialog closes it, and nothing is saved.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// cập nhật settings server
        /// </summary>
        public void SetValues()
        {
            try
            {
                // The writes run in order. If an EditValue is null, ToString throws and any values
                // already written stay saved.
                base.GARRERIAMain.SystemVars.SetSystemVarString(GARRERIASystemVars.PrHrmParamCode.garreria_systemHTL8_IP_Address, txtSID.Textbox.EditValue.ToString());
                base.GARRERIAMain.SystemVars.SetSystemVarString(GARRERIASystemVars.PrHrmParamCode.garreria_systemHTL8_DefinePassword, txtDefinePassword.Textbox.EditValue.ToString());
                base.GARRERIAMain.SystemVars.SetSystemVarString(GARRERIASystemVars.PrHrmParamCode.garreria_systemHTL8_Link_Server, txtLinkServer.Textbox.EditValue.ToString());
            }
            catch (Exception)
            {
                // The exception is passed on unchanged, so the caller's handler reports it.
                throw;
            }
        }
        /// <summary>
        /// Lưu cập nhật settings server
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            try
            {
                SetValues();
                // This message is reached only after all three writes have succeeded.
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAWarningMessage.SaveCompleted));
         
                // This call runs only after a successful save. An exception here goes to the same
                // handler even though the success message has already been shown.
                base.GARRERIAMain.SystemVars.RefreshProfileAccessRight();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
           
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container may be null when no components were registered. The base
            // disposal runs in either case.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Input_Htl_System));
            this.garreriaGroupBox1 = new GARRERIAGroupBox();
            this.txtLinkServer = new GARRERIATextCom();
            this.txtSID = new GARRERIATextCom();
            this.txtDefinePassword = new GARRERIATextCom();
            this.garreriaButton1 = new GARRERIAButton();
            this.btnExecute = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)this.groupBox).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).BeginInit();
            this.garreriaGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.btnExecute);
            this.groupBox.Controls.Add(this.garreriaGroupBox1);
            this.groupBox.Controls.Add(this.garreriaButton1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(954, 440);
            // 
            // garreriaGroupBox1
            // 
            this.garreriaGroupBox1.Controls.Add(this.txtLinkServer);
            this.garreriaGroupBox1.Controls.Add(this.txtSID);
            this.garreriaGroupBox1.Controls.Add(this.txtDefinePassword);
            this.garreriaGroupBox1.Location = new System.Drawing.Point(17, 21);
            this.garreriaGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaGroupBox1.Name = "garreriaGroupBox1";
            this.garreriaGroupBox1.Size = new System.Drawing.Size(921, 390);
            this.garreriaGroupBox1.TabIndex = 1;
            this.garreriaGroupBox1.Text = "Thiết lập kết nối \"Hoteltech\"";
            // 
            // txtLinkServer
            // 
            this.txtLinkServer.BackColor = System.Drawing.Color.Transparent;
            this.txtLinkServer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLinkServer.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLinkServer.HelpText = "";
            this.txtLinkServer.LabelLength = 200;
            this.txtLinkServer.LabelText = "Mã kết nối server";
            this.txtLinkServer.Location = new System.Drawing.Point(9, 148);
            this.txtLinkServer.Margin = new System.Windows.Forms.Padding(4);
            this.txtLinkServer.Name = "txtLinkServer";
            this.txtLinkServer.Size = new System.Drawing.Size(906, 26);
            this.txtLinkServer.TabIndex = 38;
            this.txtLinkServer.Text = "Mã kết nối server";
            // 
            // txtSID
            // 
            this.txtSID.BackColor = System.Drawing.Color.Transparent;
            this.txtSID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSID.HelpText = "";
            this.txtSID.LabelLength = 200;
            this.txtSID.LabelText = "Địa chỉ IP server";
            this.txtSID.Location = new System.Drawing.Point(9, 32);
            this.txtSID.Margin = new System.Windows.Forms.Padding(4);
            this.txtSID.Name = "txtSID";
            this.txtSID.Size = new System.Drawing.Size(798, 26);
            this.txtSID.TabIndex = 38;
            this.txtSID.Text = "Địa chỉ IP server";
            // 
            // txtDefinePassword
            // 
            this.txtDefinePassword.BackColor = System.Drawing.Color.Transparent;
            this.txtDefinePassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDefinePassword.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDefinePassword.HelpText = "";
            this.txtDefinePassword.LabelLength = 200;
            this.txtDefinePassword.LabelText = "Giá trị \"Define Password\"";
            this.txtDefinePassword.Location = new System.Drawing.Point(9, 90);
            this.txtDefinePassword.Margin = new System.Windows.Forms.Padding(4);
            this.txtDefinePassword.Name = "tsTxtAddLevel";
            this.txtDefinePassword.Size = new System.Drawing.Size(798, 26);
            this.txtDefinePassword.TabIndex = 38;
            this.txtDefinePassword.Text = "Giá trị \"Define Password\"";
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.ImageOptions.Image")));
            this.garreriaButton1.Location = new System.Drawing.Point(539, 400);
            this.garreriaButton1.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(92, 30);
            this.garreriaButton1.TabIndex = 0;
            this.garreriaButton1.Text = "Đóng";
            this.garreriaButton1.Click += new System.EventHandler(this.garreriaButton1_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExecute.HelpText = "";
            this.btnExecute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("c969aac14b365dc1c8fb7d01a723926d3.ImageOptions.Image")));
            this.btnExecute.Location = new System.Drawing.Point(327, 400);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(4);
            this.btnExecute.Name = "c969aac14b365dc1c8fb7d01a723926d3";
            this.btnExecute.Size = new System.Drawing.Size(92, 30);
            this.btnExecute.TabIndex = 39;
            this.btnExecute.Text = "Thực hiện";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // FrmPr_Item_Input_Htl_System
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 434);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmPr_Item_Input_Htl_System";
            this.Text = "Settings Server Sign in Device";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).EndInit();
            this.garreriaGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

}
