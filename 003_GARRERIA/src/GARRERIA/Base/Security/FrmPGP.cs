/*
 * A dialog that makes a PGP key pair from the customer information and passphrase typed into it.
 * The key files go into the Document folder under the path from Functions.GetPathName, and their
 * text is shown in the two memo boxes. The constructor that takes the main form loads the layout
 * and blanks the fields. The create-key click creates both files, has
 * KeysForPGPEncryptionDecryption.GenerateKey write them, then reads them back. OK sets isMomo and
 * closes the dialog with an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.IO;

namespace GARRERIA.Base.Security
{
    public class FrmPGP : FrmBaseForm
    {
        // ReSharper disable InconsistentNaming
        public bool isMomo = false;
        /// <summary>
        /// It stays null because InitializeComponent never assigns it, so Dispose checks it before
        /// use.
        /// </summary>
        private IContainer components = null;
        protected Controls.GARRERIATextCom txtInformation;
        protected Controls.GARRERIATextCom txtPassphrase;
        private Controls.GARRERIAMemoCom txtPublicKey;
        private Controls.GARRERIAButton btnCreateGetKey;
        private Controls.GARRERIAMemoCom txtPrivateKey;
        private Controls.GARRERIAButton btnClear;
        private Controls.GARRERIAButton btnCopy;
        private Controls.GARRERIAButton btnOK;

        // ReSharper restore InconsistentNaming

        public FrmPGP()
        {
            // Only builds the controls. Unlike the other constructor, it neither loads the layout
            // nor blanks the fields.
            InitializeComponent();
        }

        public FrmPGP(GARRERIAMain ftsmain) : base(ftsmain, true)
        {
            InitializeComponent();
            LoadLayout();
            // The designer sets each control's Text to its label name, so the edit values are
            // cleared here to make the boxes start empty.
            txtInformation.Textbox.EditValue = string.Empty;
            txtPrivateKey.Memo.EditValue = string.Empty;
            txtPublicKey.Memo.EditValue = string.Empty;

        }

        #region Events

        // Tạo key

        private void btnCreateGetKey_Click(object sender, EventArgs e)
        {
            var customerCode = (txtInformation.Textbox.EditValue).ToString();
            var passPhrase = (txtPassphrase.Textbox.EditValue).ToString();
            var documentPath1 = Functions.GetPathName() + @"\Document\";
            var filenamePrivateKey = "privatekeyPGP.txt";
            var filenamePublicKey = "publickeyPGP.txt";
            var pathPrivateKey = documentPath1 + filenamePrivateKey;
            var pathPublicKey = documentPath1 + filenamePublicKey;
            // Both files are created with empty content before generation, so the read-back below
            // finds them even if generation writes nothing.
            Functions.CreateFile(documentPath1, filenamePrivateKey, string.Empty);
            Functions.CreateFile(documentPath1, filenamePublicKey, string.Empty);
            // GenerateKey receives the folder and the two file names separately rather than the
            // combined paths.
            KeysForPGPEncryptionDecryption.GenerateKey(customerCode, passPhrase, documentPath1, filenamePublicKey, filenamePrivateKey);
            // The memo text is read back from disk, so it shows exactly what was saved.
            txtPrivateKey.Memo.EditValue = File.ReadAllText(documentPath1 + filenamePrivateKey);
            txtPublicKey.Memo.EditValue = File.ReadAllText(documentPath1 + filenamePublicKey);
            // Tells the user to close the program and copy both keys from the Document folder in
            // the install folder.
            var funcResult = MessageBox.Show(@"Bạn hãy tắt chương trình Pori và thực hiện thao tác copy Public key và Private key được lưu tại thư mục Document thuộc thư mụ mục cài đặt chương trình.");
        }

        // copy

        private void btnCopy_Click(object sender, EventArgs e)
        {
           
        }

        // clear

        private void btnClear_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// process on Btn OK Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Lets the caller see, after the dialog closes, that OK was pressed.
            isMomo = true;
            DialogResult = DialogResult.OK;
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtInformation = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPublicKey = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtPassphrase = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnCreateGetKey = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPrivateKey = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.btnClear = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.btnOK);
            this.groupBox.Controls.Add(this.txtInformation);
            this.groupBox.Controls.Add(this.txtPassphrase);
            this.groupBox.Controls.Add(this.btnCreateGetKey);
            this.groupBox.Controls.Add(this.btnClear);
            this.groupBox.Controls.Add(this.btnCopy);
            this.groupBox.Controls.Add(this.txtPrivateKey);
            this.groupBox.Controls.Add(this.txtPublicKey);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Sharp Plus";
            this.groupBox.Size = new System.Drawing.Size(713, 383);
            // 
            // txtInformation
            // 
            this.txtInformation.BackColor = System.Drawing.Color.Transparent;
            this.txtInformation.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtInformation.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInformation.HelpText = "";
            this.txtInformation.LabelLength = 120;
            this.txtInformation.LabelText = "Thông tin khách hàng";
            this.txtInformation.Location = new System.Drawing.Point(12, 16);
            this.txtInformation.Name = "txtInformation";
            this.txtInformation.Size = new System.Drawing.Size(674, 24);
            this.txtInformation.TabIndex = 0;
            this.txtInformation.Text = "Thông tin khách hàng";
            // 
            // txtPublicKey
            // 
            this.txtPublicKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtPublicKey.HelpText = "";
            this.txtPublicKey.LabelLength = 120;
            this.txtPublicKey.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtPublicKey.LabelText = "Public key";
            this.txtPublicKey.Location = new System.Drawing.Point(12, 75);
            this.txtPublicKey.Name = "txtPublicKey";
            this.txtPublicKey.Size = new System.Drawing.Size(674, 96);
            this.txtPublicKey.TabIndex = 0;
            this.txtPublicKey.Text = "Public key";
            // 
            // txtPassphrase
            // 
            this.txtPassphrase.BackColor = System.Drawing.Color.Transparent;
            this.txtPassphrase.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPassphrase.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPassphrase.HelpText = "";
            this.txtPassphrase.LabelLength = 120;
            this.txtPassphrase.LabelText = "Passphrase";
            this.txtPassphrase.Location = new System.Drawing.Point(12, 45);
            this.txtPassphrase.Name = "txtPassphrase";
            this.txtPassphrase.Size = new System.Drawing.Size(674, 24);
            this.txtPassphrase.TabIndex = 0;
            this.txtPassphrase.Text = "Passphrase";
            // 
            // btnCreateGetKey
            // 
            this.btnCreateGetKey.Appearance.Options.UseTextOptions = true;
            this.btnCreateGetKey.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCreateGetKey.HelpText = "";
            this.btnCreateGetKey.Location = new System.Drawing.Point(12, 185);
            this.btnCreateGetKey.Name = "btnCreateGetKey";
            this.btnCreateGetKey.Size = new System.Drawing.Size(674, 25);
            this.btnCreateGetKey.TabIndex = 3;
            this.btnCreateGetKey.Text = "Tạo key";
            this.btnCreateGetKey.Click += new System.EventHandler(this.btnCreateGetKey_Click);
            // 
            // txtPrivateKey
            // 
            this.txtPrivateKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtPrivateKey.HelpText = "";
            this.txtPrivateKey.LabelLength = 120;
            this.txtPrivateKey.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtPrivateKey.LabelText = "Private key";
            this.txtPrivateKey.Location = new System.Drawing.Point(12, 234);
            this.txtPrivateKey.Name = "txtPrivateKey";
            this.txtPrivateKey.Size = new System.Drawing.Size(674, 96);
            this.txtPrivateKey.TabIndex = 0;
            this.txtPrivateKey.Text = "Private key";
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Options.UseTextOptions = true;
            this.btnClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClear.HelpText = "";
            this.btnClear.Location = new System.Drawing.Point(586, 336);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 25);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Appearance.Options.UseTextOptions = true;
            this.btnCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCopy.HelpText = "";
            this.btnCopy.Location = new System.Drawing.Point(357, 336);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(100, 25);
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Options.UseTextOptions = true;
            this.btnOK.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOK.HelpText = "";
            this.btnOK.Location = new System.Drawing.Point(586, 340);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 25);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmPGP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 712);
            this.Name = "FrmPGP";
            this.Text = "FrmPGP";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
