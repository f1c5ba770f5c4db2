using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using GARRERIA.Base.Classes;

using GARRERIA.Base.Forms;

using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PR
{
    partial class FrmConnectMomo : FrmBaseForm
    {
        private IContainer components = null;




        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConnectMomo));
            this.garreriaGroupBox4 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cmdProcess = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaTextCom11 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboEnvironment = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaTextCom19 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom41 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom27 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom39 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom65 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom50 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom62 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom54 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom46 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaGroupBox3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaTextCom8 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdCheckKilled = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaTextCom4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox4)).BeginInit();
            this.garreriaGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox3)).BeginInit();
            this.garreriaGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.garreriaButton2);
            this.groupBox.Controls.Add(this.garreriaGroupBox4);
            this.groupBox.Controls.Add(this.garreriaButton1);
            this.groupBox.Controls.Add(this.garreriaGroupBox3);
            this.groupBox.Location = new System.Drawing.Point(2, 2);
            this.groupBox.LookAndFeel.SkinName = "Office 2019 Colorful";
            this.groupBox.Size = new System.Drawing.Size(1603, 784);
            // 
            // garreriaGroupBox4
            // 
            this.garreriaGroupBox4.Controls.Add(this.cmdProcess);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom11);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom3);
            this.garreriaGroupBox4.Controls.Add(this.cboEnvironment);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom19);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom41);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom27);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom39);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom65);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom50);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom62);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom54);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom46);
            this.garreriaGroupBox4.Location = new System.Drawing.Point(9, 8);
            this.garreriaGroupBox4.Name = "garreriaGroupBox4";
            this.garreriaGroupBox4.Size = new System.Drawing.Size(1589, 476);
            this.garreriaGroupBox4.TabIndex = 30;
            this.garreriaGroupBox4.Text = "Cấu hình Momo";
            // 
            // cmdProcess
            // 
            this.cmdProcess.HelpText = "";
            this.cmdProcess.Image = ((System.Drawing.Image)(resources.GetObject("cmdProcess.Image")));
            this.cmdProcess.Location = new System.Drawing.Point(1373, 145);
            this.cmdProcess.Margin = new System.Windows.Forms.Padding(5);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(196, 67);
            this.cmdProcess.TabIndex = 9;
            this.cmdProcess.Text = " Hoàn tất";
            this.cmdProcess.ToolTip = " Hoàn tất";
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // garreriaTextCom11
            // 
            this.garreriaTextCom11.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom11.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom11.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom11.HelpText = "";
            this.garreriaTextCom11.LabelLength = 156;
            this.garreriaTextCom11.LabelText = "ApiQueryUrl";
            this.garreriaTextCom11.Location = new System.Drawing.Point(84, 80);
            this.garreriaTextCom11.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom11.Name = "garreriaTextCom11";
            this.garreriaTextCom11.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom11.TabIndex = 1;
            this.garreriaTextCom11.Text = "ApiQueryUrl";
            // 
            // garreriaTextCom3
            // 
            this.garreriaTextCom3.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom3.HelpText = "";
            this.garreriaTextCom3.LabelLength = 156;
            this.garreriaTextCom3.LabelText = "ApiConfirmUrl";
            this.garreriaTextCom3.Location = new System.Drawing.Point(84, 406);
            this.garreriaTextCom3.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom3.Name = "garreriaTextCom3";
            this.garreriaTextCom3.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom3.TabIndex = 1;
            this.garreriaTextCom3.Text = "ApiConfirmUrl";
            // 
            // cboEnvironment
            // 
            this.cboEnvironment.BackColor = System.Drawing.Color.Transparent;
            this.cboEnvironment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboEnvironment.HelpText = "";
            this.cboEnvironment.IsChanged = true;
            this.cboEnvironment.LabelLength = 156;
            this.cboEnvironment.LabelText = "i_Environment";
            this.cboEnvironment.Location = new System.Drawing.Point(84, 35);
            this.cboEnvironment.Margin = new System.Windows.Forms.Padding(5);
            this.cboEnvironment.Name = "cboEnvironment";
            this.cboEnvironment.Size = new System.Drawing.Size(647, 42);
            this.cboEnvironment.TabIndex = 0;
            this.cboEnvironment.Text = "i_Environment";
            // 
            // garreriaTextCom19
            // 
            this.garreriaTextCom19.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom19.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom19.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom19.HelpText = "";
            this.garreriaTextCom19.LabelLength = 156;
            this.garreriaTextCom19.LabelText = "signatureKeyPartner";
            this.garreriaTextCom19.Location = new System.Drawing.Point(84, 125);
            this.garreriaTextCom19.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom19.Name = "garreriaTextCom19";
            this.garreriaTextCom19.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom19.TabIndex = 4;
            this.garreriaTextCom19.Text = "signatureKeyPartner";
            // 
            // garreriaTextCom41
            // 
            this.garreriaTextCom41.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom41.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom41.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom41.HelpText = "";
            this.garreriaTextCom41.LabelLength = 156;
            this.garreriaTextCom41.LabelText = "rsaPublicKey";
            this.garreriaTextCom41.Location = new System.Drawing.Point(84, 212);
            this.garreriaTextCom41.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom41.Name = "garreriaTextCom41";
            this.garreriaTextCom41.Size = new System.Drawing.Size(956, 429);
            this.garreriaTextCom41.TabIndex = 6;
            this.garreriaTextCom41.Text = "rsaPublicKey";
            // 
            // garreriaTextCom27
            // 
            this.garreriaTextCom27.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom27.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom27.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom27.HelpText = "";
            this.garreriaTextCom27.LabelLength = 156;
            this.garreriaTextCom27.LabelText = "SERECT KEY";
            this.garreriaTextCom27.Location = new System.Drawing.Point(775, 170);
            this.garreriaTextCom27.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom27.Name = "garreriaTextCom27";
            this.garreriaTextCom27.Size = new System.Drawing.Size(265, 42);
            this.garreriaTextCom27.TabIndex = 3;
            this.garreriaTextCom27.Text = "SERECT KEY";
            // 
            // garreriaTextCom39
            // 
            this.garreriaTextCom39.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom39.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom39.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom39.HelpText = "";
            this.garreriaTextCom39.LabelLength = 156;
            this.garreriaTextCom39.LabelText = "ACCESS KEY";
            this.garreriaTextCom39.Location = new System.Drawing.Point(775, 125);
            this.garreriaTextCom39.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom39.Name = "garreriaTextCom39";
            this.garreriaTextCom39.Size = new System.Drawing.Size(265, 42);
            this.garreriaTextCom39.TabIndex = 5;
            this.garreriaTextCom39.Text = "ACCESS KEY";
            // 
            // garreriaTextCom65
            // 
            this.garreriaTextCom65.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom65.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom65.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom65.HelpText = "";
            this.garreriaTextCom65.LabelLength = 156;
            this.garreriaTextCom65.LabelText = "partnerCode";
            this.garreriaTextCom65.Location = new System.Drawing.Point(84, 170);
            this.garreriaTextCom65.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom65.Name = "garreriaTextCom65";
            this.garreriaTextCom65.Size = new System.Drawing.Size(650, 42);
            this.garreriaTextCom65.TabIndex = 2;
            this.garreriaTextCom65.Text = "partnerCode";
            // 
            // garreriaTextCom50
            // 
            this.garreriaTextCom50.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom50.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom50.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom50.HelpText = "";
            this.garreriaTextCom50.LabelLength = 156;
            this.garreriaTextCom50.LabelText = "ApiCancelUrl";
            this.garreriaTextCom50.Location = new System.Drawing.Point(84, 365);
            this.garreriaTextCom50.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom50.Name = "garreriaTextCom50";
            this.garreriaTextCom50.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom50.TabIndex = 1;
            this.garreriaTextCom50.Text = "ApiCancelUrl";
            // 
            // garreriaTextCom62
            // 
            this.garreriaTextCom62.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom62.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom62.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom62.HelpText = "";
            this.garreriaTextCom62.LabelLength = 156;
            this.garreriaTextCom62.LabelText = "ApiRefundUrl";
            this.garreriaTextCom62.Location = new System.Drawing.Point(84, 447);
            this.garreriaTextCom62.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom62.Name = "garreriaTextCom62";
            this.garreriaTextCom62.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom62.TabIndex = 1;
            this.garreriaTextCom62.Text = "ApiRefundUrl";
            // 
            // garreriaTextCom54
            // 
            this.garreriaTextCom54.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom54.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom54.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom54.HelpText = "";
            this.garreriaTextCom54.LabelLength = 156;
            this.garreriaTextCom54.LabelText = "ApiInquiryUrl";
            this.garreriaTextCom54.Location = new System.Drawing.Point(84, 323);
            this.garreriaTextCom54.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom54.Name = "garreriaTextCom54";
            this.garreriaTextCom54.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom54.TabIndex = 1;
            this.garreriaTextCom54.Text = "ApiInquiryUrl";
            // 
            // garreriaTextCom46
            // 
            this.garreriaTextCom46.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom46.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom46.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom46.HelpText = "";
            this.garreriaTextCom46.LabelLength = 156;
            this.garreriaTextCom46.LabelText = "ApiPaymentUrl";
            this.garreriaTextCom46.Location = new System.Drawing.Point(84, 283);
            this.garreriaTextCom46.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaTextCom46.Name = "garreriaTextCom46";
            this.garreriaTextCom46.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom46.TabIndex = 1;
            this.garreriaTextCom46.Text = "ApiPaymentUrl";
            // 
            // garreriaGroupBox3
            // 
            this.garreriaGroupBox3.Controls.Add(this.garreriaTextCom8);
            this.garreriaGroupBox3.Controls.Add(this.garreriaTextCom1);
            this.garreriaGroupBox3.Controls.Add(this.cmdCheckKilled);
            this.garreriaGroupBox3.Controls.Add(this.garreriaTextCom4);
            this.garreriaGroupBox3.Location = new System.Drawing.Point(11, 491);
            this.garreriaGroupBox3.Name = "garreriaGroupBox3";
            this.garreriaGroupBox3.Size = new System.Drawing.Size(1589, 200);
            this.garreriaGroupBox3.TabIndex = 32;
            this.garreriaGroupBox3.Text = "Cấu hình đẩy xếp ca";
            // 
            // garreriaTextCom8
            // 
            this.garreriaTextCom8.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom8.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom8.HelpText = "";
            this.garreriaTextCom8.LabelLength = 156;
            this.garreriaTextCom8.LabelText = "URL Xếp ca";
            this.garreriaTextCom8.Location = new System.Drawing.Point(84, 38);
            this.garreriaTextCom8.Name = "garreriaTextCom8";
            this.garreriaTextCom8.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom8.TabIndex = 31;
            this.garreriaTextCom8.Text = "URL Xếp ca";
            // 
            // garreriaTextCom1
            // 
            this.garreriaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom1.HelpText = "";
            this.garreriaTextCom1.LabelLength = 156;
            this.garreriaTextCom1.LabelText = "URL Đã về";
            this.garreriaTextCom1.Location = new System.Drawing.Point(84, 92);
            this.garreriaTextCom1.Name = "garreriaTextCom1";
            this.garreriaTextCom1.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom1.TabIndex = 30;
            this.garreriaTextCom1.Text = "URL Đã về";
            // 
            // cmdCheckKilled
            // 
            this.cmdCheckKilled.HelpText = "";
            this.cmdCheckKilled.Image = ((System.Drawing.Image)(resources.GetObject("cmdCheckKilled.Image")));
            this.cmdCheckKilled.Location = new System.Drawing.Point(1050, 82);
            this.cmdCheckKilled.Margin = new System.Windows.Forms.Padding(5);
            this.cmdCheckKilled.Name = "cmdCheckKilled";
            this.cmdCheckKilled.Size = new System.Drawing.Size(191, 67);
            this.cmdCheckKilled.TabIndex = 24;
            this.cmdCheckKilled.Text = "Kiểm tra";
            this.cmdCheckKilled.ToolTip = "Kiểm tra";
            this.cmdCheckKilled.Click += new System.EventHandler(this.cmdCheckMomo_Click);
            // 
            // garreriaTextCom4
            // 
            this.garreriaTextCom4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom4.HelpText = "";
            this.garreriaTextCom4.LabelLength = 156;
            this.garreriaTextCom4.LabelText = "URL Hoàn tất";
            this.garreriaTextCom4.Location = new System.Drawing.Point(84, 146);
            this.garreriaTextCom4.Name = "garreriaTextCom4";
            this.garreriaTextCom4.Size = new System.Drawing.Size(956, 42);
            this.garreriaTextCom4.TabIndex = 25;
            this.garreriaTextCom4.Text = "URL Hoàn tất";
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
            this.garreriaButton1.Location = new System.Drawing.Point(1536, 851);
            this.garreriaButton1.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(65, 45);
            this.garreriaButton1.TabIndex = 32;
            this.garreriaButton1.Text = "-";
            this.garreriaButton1.Click += new System.EventHandler(this.garreriaButton1_Click);
            // 
            // garreriaButton2
            // 
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton2.Image")));
            this.garreriaButton2.Location = new System.Drawing.Point(1430, 745);
            this.garreriaButton2.Margin = new System.Windows.Forms.Padding(5);
            this.garreriaButton2.Name = "garreriaButton2";
            this.garreriaButton2.Size = new System.Drawing.Size(171, 29);
            this.garreriaButton2.TabIndex = 33;
            this.garreriaButton2.Text = "Thoát";
            // 
            // FrmConnectMomo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1612, 789);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConnectMomo";
            this.Text = "Cấu hình MOMO Cửa hàng Mẫu";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox4)).EndInit();
            this.garreriaGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox3)).EndInit();
            this.garreriaGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        GARRERIAGroupBox garreriaGroupBox4;
        GARRERIATextCom garreriaTextCom11;
        GARRERIATextCom garreriaTextCom3;
        GARRERIAComboCom cboEnvironment;
        GARRERIATextCom garreriaTextCom19;
        GARRERIATextCom garreriaTextCom41;
        GARRERIATextCom garreriaTextCom27;
        GARRERIATextCom garreriaTextCom39;
        GARRERIATextCom garreriaTextCom65;
        GARRERIATextCom garreriaTextCom50;
        GARRERIATextCom garreriaTextCom62;
        GARRERIATextCom garreriaTextCom54;
        GARRERIATextCom garreriaTextCom46;
        GARRERIAButton cmdProcess;
        GARRERIAGroupBox garreriaGroupBox3;
        GARRERIAButton cmdCheckKilled;
        GARRERIATextCom garreriaTextCom4;
        GARRERIATextCom garreriaTextCom8;
        GARRERIATextCom garreriaTextCom1;
        GARRERIAButton garreriaButton1;
        GARRERIAButton garreriaButton2;
    }
}
