namespace GARRERIA.Base.Forms
{
    partial class FrmCopyTran
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.garreriaTextCtrlTranId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCtrlNewTranId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCtrlNewTranName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCtrlTranName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.btnOK);
            this.groupBox.Controls.Add(this.garreriaTextCtrlTranName);
            this.groupBox.Controls.Add(this.garreriaTextCtrlNewTranId);
            this.groupBox.Controls.Add(this.garreriaTextCtrlNewTranName);
            this.groupBox.Controls.Add(this.garreriaTextCtrlTranId);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(484, 111);
            // 
            // garreriaTextCtrlTranId
            // 
            this.garreriaTextCtrlTranId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCtrlTranId.LabelText = "Transaction";
            this.garreriaTextCtrlTranId.Location = new System.Drawing.Point(12, 12);
            this.garreriaTextCtrlTranId.Name = "garreriaTextCtrlTranId";
            this.garreriaTextCtrlTranId.Size = new System.Drawing.Size(200, 20);
            this.garreriaTextCtrlTranId.TabIndex = 0;
            this.garreriaTextCtrlTranId.Text = "Transaction";
            // 
            // garreriaTextCtrlNewTranId
            // 
            this.garreriaTextCtrlNewTranId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCtrlNewTranId.LabelText = "New transaction";
            this.garreriaTextCtrlNewTranId.Location = new System.Drawing.Point(12, 38);
            this.garreriaTextCtrlNewTranId.Name = "garreriaTextCtrlNewTranId";
            this.garreriaTextCtrlNewTranId.Size = new System.Drawing.Size(200, 20);
            this.garreriaTextCtrlNewTranId.TabIndex = 2;
            this.garreriaTextCtrlNewTranId.Text = "New transaction";
            // 
            // garreriaTextCtrlNewTranName
            // 
            this.garreriaTextCtrlNewTranName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCtrlNewTranName.LabelLength = 0;
            this.garreriaTextCtrlNewTranName.LabelText = "";
            this.garreriaTextCtrlNewTranName.Location = new System.Drawing.Point(218, 38);
            this.garreriaTextCtrlNewTranName.Name = "garreriaTextCtrlNewTranName";
            this.garreriaTextCtrlNewTranName.Size = new System.Drawing.Size(254, 20);
            this.garreriaTextCtrlNewTranName.TabIndex = 3;
            // 
            // garreriaTextCtrlTranName
            // 
            this.garreriaTextCtrlTranName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCtrlTranName.LabelLength = 0;
            this.garreriaTextCtrlTranName.LabelText = "";
            this.garreriaTextCtrlTranName.Location = new System.Drawing.Point(218, 12);
            this.garreriaTextCtrlTranName.Name = "garreriaTextCtrlTranName";
            this.garreriaTextCtrlTranName.Size = new System.Drawing.Size(254, 20);
            this.garreriaTextCtrlTranName.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(316, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(397, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCopyTran
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 111);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyTran";
            this.Text = "Copy transaction";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCtrlTranId;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCtrlNewTranId;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCtrlTranName;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCtrlNewTranName;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOK;
    }
}
