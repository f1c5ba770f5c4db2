namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmConnectDeviceSignature
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConnectDeviceSignature));
            this.cboDevice = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnGetFinger = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtInfo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.picFinger = new System.Windows.Forms.PictureBox();
            this.btnExit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnConn = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.btnExit);
            this.groupBox.Controls.Add(this.btnConn);
            this.groupBox.Controls.Add(this.picFinger);
            this.groupBox.Controls.Add(this.txtInfo);
            this.groupBox.Controls.Add(this.btnGetFinger);
            this.groupBox.Controls.Add(this.cboDevice);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.None;
            this.groupBox.Location = new System.Drawing.Point(4, 5);
            this.groupBox.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox.Size = new System.Drawing.Size(501, 395);
            // 
            // cboDevice
            // 
            this.cboDevice.BackColor = System.Drawing.Color.Transparent;
            this.cboDevice.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDevice.HelpText = "";
            this.cboDevice.IsChanged = false;
            this.cboDevice.LabelLength = 100;
            this.cboDevice.LabelText = "Devices";
            this.cboDevice.Location = new System.Drawing.Point(26, 290);
            this.cboDevice.Margin = new System.Windows.Forms.Padding(4);
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Size = new System.Drawing.Size(282, 34);
            this.cboDevice.TabIndex = 2;
            this.cboDevice.Text = "Devices";
            this.cboDevice.Visible = false;
            // 
            // btnGetFinger
            // 
            this.btnGetFinger.HelpText = "";
            this.btnGetFinger.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGetFinger.Image")));
            this.btnGetFinger.Location = new System.Drawing.Point(26, 342);
            this.btnGetFinger.Margin = new System.Windows.Forms.Padding(4);
            this.btnGetFinger.Name = "btnGetFinger";
            this.btnGetFinger.Size = new System.Drawing.Size(102, 43);
            this.btnGetFinger.TabIndex = 3;
            this.btnGetFinger.Text = "Get Finger";
            this.btnGetFinger.Visible = false;
            this.btnGetFinger.Click += new System.EventHandler(this.cboDevice_SelectedIndexChanged);
            // 
            // txtInfo
            // 
            this.txtInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtInfo.HelpText = "";
            this.txtInfo.LabelLength = 5;
            this.txtInfo.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtInfo.LabelText = "Message";
            this.txtInfo.Location = new System.Drawing.Point(26, 25);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size(459, 173);
            this.txtInfo.TabIndex = 1;
            this.txtInfo.Text = "Message";
            // 
            // picFinger
            // 
            this.picFinger.Image = ((System.Drawing.Image)(resources.GetObject("picFinger.Image")));
            this.picFinger.Location = new System.Drawing.Point(27, 206);
            this.picFinger.Margin = new System.Windows.Forms.Padding(5);
            this.picFinger.Name = "picFinger";
            this.picFinger.Size = new System.Drawing.Size(104, 100);
            this.picFinger.TabIndex = 7;
            this.picFinger.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Appearance.Options.UseFont = true;
            this.btnExit.HelpText = "";
            this.btnExit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(395, 342);
            this.btnExit.Margin = new System.Windows.Forms.Padding(6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 43);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Close";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnConn
            // 
            this.btnConn.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConn.Appearance.Options.UseFont = true;
            this.btnConn.HelpText = "";
            this.btnConn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConn.Image")));
            this.btnConn.Location = new System.Drawing.Point(314, 290);
            this.btnConn.Margin = new System.Windows.Forms.Padding(6);
            this.btnConn.Name = "btnConn";
            this.btnConn.Size = new System.Drawing.Size(171, 43);
            this.btnConn.TabIndex = 3;
            this.btnConn.Text = "Connect";
            this.btnConn.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // FrmConnectDeviceSignature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 546);
            this.ControlBox = false;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmConnectDeviceSignature";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ket noi";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmConnectDevice_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFinger)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region [ Control ]
        private GARRERIA.Base.Controls.GARRERIAComboCom cboDevice;
        private GARRERIA.Base.Controls.GARRERIAButton btnGetFinger;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtInfo;
        private System.Windows.Forms.PictureBox picFinger;
        private GARRERIA.Base.Controls.GARRERIAButton btnExit;
        private GARRERIA.Base.Controls.GARRERIAButton btnConn;
        #endregion
    }
}
