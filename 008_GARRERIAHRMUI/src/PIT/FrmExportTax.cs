/*
 * A modal dialog that collects the settings for exporting a tax file: a target folder, a tax ID, a
 * year, a supplement flag and a submission count. The second constructor fills the folder from the
 * registry, the tax ID from its argument and the year from the system variables. It also makes
 * each field read-only when the security manager rejects that field's lock permission. On OK the
 * values are copied into public fields and the form closes with DialogResult.OK, unless the folder
 * is blank.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using System.Linq.Expressions;


namespace GARRERIA.HRMUI.PIT
{
    public class FrmExportTax : FrmBaseForm
    {
        #region >> Constructor, destuctor
        /// <summary>
        /// Only builds the controls. It does no layout loading, security checks or prefilling.
        /// </summary>
        public FrmExportTax()
        {
            InitializeComponent();
        }

        public FrmExportTax(GARRERIAMain ftsmain, string taxidnum)
            : base(ftsmain, false)
        {
            InitializeComponent();

            LoadLayout();
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_PIT_TO_HTKK, MIRORIAFunctionCollection.VIEW_PR_PIT_TO_HTKK, DataAction.ExecuteAction, "");
            mTaxtextbox.Textbox.EditValue = RegManager.GetKey(EHRMSReg.PIT.HTKK_TAXFOLDER_KEY);
            // Trim is called directly, so a null taxidnum throws here.
            mTaxidnumTextbox.Textbox.EditValue = taxidnum.Trim(); // mTaxidnumTextbox
            mTaxfromDatetime.Textbox.EditValue = GARRERIAMain.SystemVars[EVar.DEFAULT_YEAR].ToString().Trim();


            // A field becomes read-only only when the check returns RejectAccess. Any other
            // authority leaves it editable.
            mTaxtextbox.Textbox.Properties.ReadOnly =  (GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_PIT_TO_HTKK, MIRORIAFunctionCollection.LOCK_TAXFOLDER_PR_PIT_TO_HTKK, DataAction.ExecuteAction, "") == Authority.RejectAccess);
            mTaxidnumTextbox.Textbox.Properties.ReadOnly = (GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_PIT_TO_HTKK, MIRORIAFunctionCollection.LOCK_TAXIDNUM_PR_PIT_TO_HTKK, DataAction.ExecuteAction, "") == Authority.RejectAccess); ;
            mTaxfromDatetime.Textbox.Properties.ReadOnly = (GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_PIT_TO_HTKK, MIRORIAFunctionCollection.LOCK_TAXYEAR_PR_PIT_TO_HTKK, DataAction.ExecuteAction, "") == Authority.RejectAccess); ;
        }
        #endregion

        /// <summary>
        /// Set from the supplement checkbox when OK is pressed.
        /// </summary>
        public bool Is_Bs = false;

        public string mTaxFolder = string.Empty;  // duong dan chua file thue

        /// <summary>
        /// Stays 1 until OK is pressed. After that it holds the up-down value, which the designer
        /// limits to 1 through 5.
        /// </summary>
        public int so_lan = 1;

        private void mOkBtn_Click(object sender, EventArgs e)
        {
            // This line and the next two turn EditValue into a string with ToString, so a null
            // value throws before any check runs.
            mTaxFolder = mTaxtextbox.Textbox.EditValue.ToString().Trim();
            Is_Bs = mIschkTextbox.CheckBox.Checked;
            so_lan = Convert.ToInt16(mSolanupdow.UpDown.EditValue.ToString());


            // The folder is saved before the empty check. A blank folder is therefore stored as
            // well, and the next opening starts blank.
            RegManager.WriteKey(EHRMSReg.PIT.HTKK_TAXFOLDER_KEY, mTaxFolder);
            if (mTaxFolder == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(EHRMSMsg.PIT_NO_HTKK_TAXFOLDER_EXIT));
                return;
            }
            // Setting DialogResult closes the modal form. On the empty-folder path above, the form
            // stays open.
            DialogResult = DialogResult.OK;
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void mTaxBrowseBtn_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog listOfFolder = new System.Windows.Forms.FolderBrowserDialog();
            // If the browse is cancelled, the folder text is left unchanged.
            listOfFolder.ShowNewFolderButton = false;

            DialogResult result = listOfFolder.ShowDialog();
            if (result == DialogResult.OK)
                mTaxtextbox.Textbox.EditValue = listOfFolder.SelectedPath;
        }

        #region Dispose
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
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Sets up the layout. The inputs sit in the inherited groupBox docked at the top, and the
        /// OK and Cancel buttons sit in mMainGroup docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportTax));
            this.mMainGroup = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.mCancelBtn = new GARRERIA.Base.Controls.GARRERIAButton();
            this.mOkBtn = new GARRERIA.Base.Controls.GARRERIAButton();
            this.mTaxBrowseBtn = new GARRERIA.Base.Controls.GARRERIAButton();
            this.mTaxtextbox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.mTaxidnumTextbox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.mTaxfromDatetime = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.mIschkTextbox = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.mSolanupdow = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mMainGroup)).BeginInit();
            this.mMainGroup.SuspendLayout();
            this.SuspendLayout();
            // // groupBox

            this.groupBox.Controls.Add(this.mSolanupdow);
            this.groupBox.Controls.Add(this.mIschkTextbox);
            this.groupBox.Controls.Add(this.mTaxidnumTextbox);
            this.groupBox.Controls.Add(this.mTaxfromDatetime);
            this.groupBox.Controls.Add(this.mTaxBrowseBtn);
            this.groupBox.Controls.Add(this.mTaxtextbox);

            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "McSkin";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(373, 118);
            // // mMainGroup
            this.mMainGroup.BorderColor = System.Drawing.Color.Empty;
            this.mMainGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.mMainGroup.Controls.Add(this.mCancelBtn);
            this.mMainGroup.Controls.Add(this.mOkBtn);
            this.mMainGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mMainGroup.Location = new System.Drawing.Point(0, 148);
            this.mMainGroup.Name = "mMainGroup";
            this.mMainGroup.NoBorderColor = false;
            this.mMainGroup.Size = new System.Drawing.Size(373, 40);
            this.mMainGroup.SkinBackColor = System.Drawing.SystemColors.Control;
            this.mMainGroup.TabIndex = 502;
            // // mCancelBtn
            this.mCancelBtn.HelpText = "";
            this.mCancelBtn.Image = global::GARRERIA.HRMUI.Properties.Resources.btn_cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(213, 7);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(80, 27);
            this.mCancelBtn.TabIndex = 1;
            this.mCancelBtn.Text = "Hủy";
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // // mOkBtn

            this.mOkBtn.HelpText = "";
            this.mOkBtn.Image = global::GARRERIA.HRMUI.Properties.Resources.btn_save;
            this.mOkBtn.Location = new System.Drawing.Point(127, 7);
            this.mOkBtn.Name = "mOkBtn";
            this.mOkBtn.Size = new System.Drawing.Size(80, 27);
            this.mOkBtn.TabIndex = 0;
            this.mOkBtn.Text = "OK";
            this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
            // //taxBrowseBtn
            this.mTaxBrowseBtn.HelpText = "";
            this.mTaxBrowseBtn.Location = new System.Drawing.Point(9, 28);
            this.mTaxBrowseBtn.Name = "mTaxBrowseBtn";
            this.mTaxBrowseBtn.Size = new System.Drawing.Size(90, 42);
            this.mTaxBrowseBtn.TabIndex = 0;
            this.mTaxBrowseBtn.Text = "Browse";
            this.mTaxBrowseBtn.Click += new System.EventHandler(this.mTaxBrowseBtn_Click);
            // // mTaxtextbox

            this.mTaxtextbox.BackColor = System.Drawing.Color.Transparent;
            this.mTaxtextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.mTaxtextbox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.mTaxtextbox.HelpText = "";
            this.mTaxtextbox.LabelLength = 60;
            this.mTaxtextbox.LabelText = "Thư mục:";
            this.mTaxtextbox.Location = new System.Drawing.Point(101, 30);
            this.mTaxtextbox.Name = "mTaxtextbox";
            this.mTaxtextbox.Size = new System.Drawing.Size(259, 21);
            this.mTaxtextbox.TabIndex = 1;
            this.mTaxtextbox.Text = "Thư mục:";

            // // mTaxidnumTextbox

            this.mTaxidnumTextbox.BackColor = System.Drawing.Color.Transparent;
            this.mTaxidnumTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.mTaxidnumTextbox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.mTaxidnumTextbox.HelpText = "";
            this.mTaxidnumTextbox.LabelText = "Mã số thuế:";
            this.mTaxidnumTextbox.Location = new System.Drawing.Point(101, 72);
            this.mTaxidnumTextbox.Name = "mTaxidnumTextbox";
            this.mTaxidnumTextbox.Size = new System.Drawing.Size(259, 21);
            this.mTaxidnumTextbox.TabIndex = 3;
            this.mTaxidnumTextbox.Text = "Mã số thuế:";
            // // mTaxfromDatetime

            this.mTaxfromDatetime.BackColor = System.Drawing.Color.Transparent;
            this.mTaxfromDatetime.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.mTaxfromDatetime.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.mTaxfromDatetime.HelpText = "";
            this.mTaxfromDatetime.LabelText = "Quý từ năm:";
            this.mTaxfromDatetime.Location = new System.Drawing.Point(101, 92);
            this.mTaxfromDatetime.Name = "mTaxfromDatetime";
            this.mTaxfromDatetime.Size = new System.Drawing.Size(110, 21);
            this.mTaxfromDatetime.TabIndex = 5;
            this.mTaxfromDatetime.Text = "Quý từ năm:";
            // // mIschkTextbox

            this.mIschkTextbox.BackColor = System.Drawing.Color.Transparent;
            this.mIschkTextbox.HelpText = "";
            this.mIschkTextbox.LabelLenght = 60;
            this.mIschkTextbox.LabelText = "Tạo BS:";
            this.mIschkTextbox.Location = new System.Drawing.Point(227, 92);
            this.mIschkTextbox.Name = "mIschkTextbox";
            this.mIschkTextbox.Size = new System.Drawing.Size(133, 21);
            this.mIschkTextbox.TabIndex = 6;
            this.mIschkTextbox.Text = "Tạo BS:";
            // // mSolanupdow

            this.mSolanupdow.BackColor = System.Drawing.Color.Transparent;
            this.mSolanupdow.HelpText = "";
            this.mSolanupdow.IsChanged = true;
            this.mSolanupdow.LabelText = "Số lần nộp:";
            this.mSolanupdow.Location = new System.Drawing.Point(8, 62);
            this.mSolanupdow.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mSolanupdow.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mSolanupdow.Name = "mSolanupdow";
            this.mSolanupdow.Size = new System.Drawing.Size(72, 21);
            this.mSolanupdow.TabIndex = 7;
            this.mSolanupdow.Text = "Số lần nộp:";
            // // FrmExportTax
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 188);
            this.Controls.Add(this.mMainGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExportTax";
            this.Text = "Xuất file nộp thuế HTKK";
            this.Controls.SetChildIndex(this.mMainGroup, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mMainGroup)).EndInit();
            this.mMainGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Members
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel mMainGroup;
        private GARRERIA.Base.Controls.GARRERIAButton mCancelBtn;
        private GARRERIA.Base.Controls.GARRERIAButton mOkBtn;
        private GARRERIA.Base.Controls.GARRERIAButton mTaxBrowseBtn;
        private GARRERIA.Base.Controls.GARRERIATextCom mTaxtextbox;
        private GARRERIA.Base.Controls.GARRERIATextCom mTaxidnumTextbox;
        private GARRERIA.Base.Controls.GARRERIATextCom mTaxfromDatetime;
        private GARRERIA.Base.Controls.GARRERIACheckCom mIschkTextbox;
        private GARRERIA.Base.Controls.GARRERIAUpDownCom mSolanupdow;
        #endregion
    }
}
