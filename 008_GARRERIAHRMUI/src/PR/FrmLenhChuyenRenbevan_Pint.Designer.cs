using System;
using System.Drawing;
using System.Drawing.Printing;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using Newtonsoft.Json.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
namespace GARRERIA.HRMUI.PR
{
    partial class FrmLenhChuyenRenbevan_Pint
    {
        #region "Event"
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLenhChuyenRenbevan_Pint));
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkList0 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkListType = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkListEmloyee1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkListEmloyee2 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkListBank = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.btnVCBOption = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnBIDV = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = 15;
            this.listReport.Margin = new System.Windows.Forms.Padding(4);
            this.listReport.Size = new System.Drawing.Size(218, 242);
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(143, 31);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Controls.Add(this.btnBIDV);
            this.groupCommand.Controls.Add(this.btnVCBOption);
            this.groupCommand.Location = new System.Drawing.Point(6, 274);
            this.groupCommand.Margin = new System.Windows.Forms.Padding(4);
            this.groupCommand.Size = new System.Drawing.Size(220, 238);
            this.groupCommand.Controls.SetChildIndex(this.cmdPrint, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdPreview, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdDelete, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdImport, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdExport, 0);
            this.groupCommand.Controls.SetChildIndex(this.txtNoCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.btnVCBOption, 0);
            this.groupCommand.Controls.SetChildIndex(this.btnBIDV, 0);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdPrint.Location = new System.Drawing.Point(6, 194);
            this.cmdPrint.Size = new System.Drawing.Size(102, 36);
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdPreview.Location = new System.Drawing.Point(112, 194);
            this.cmdPreview.Size = new System.Drawing.Size(102, 36);
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdCopy.Location = new System.Drawing.Point(6, 81);
            this.cmdCopy.Size = new System.Drawing.Size(102, 36);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdDelete.Location = new System.Drawing.Point(112, 81);
            this.cmdDelete.Size = new System.Drawing.Size(102, 36);
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdImport.Location = new System.Drawing.Point(6, 27);
            this.cmdImport.Size = new System.Drawing.Size(102, 36);
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdExport.Location = new System.Drawing.Point(112, 27);
            this.cmdExport.Size = new System.Drawing.Size(102, 36);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.chkListBank);
            this.groupBox.Controls.Add(this.chkListEmloyee2);
            this.groupBox.Controls.Add(this.chkListEmloyee1);
            this.groupBox.Controls.Add(this.chkListType);
            this.groupBox.Controls.Add(this.chkList0);
            this.groupBox.Controls.Add(this.btnOK);
            this.groupBox.Location = new System.Drawing.Point(6, 516);
            this.groupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox.Size = new System.Drawing.Size(220, 213);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.ImageOptions.Image")));
            this.btnOK.Location = new System.Drawing.Point(12, 176);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 30);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&Thực hiện";
            this.btnOK.Click += new System.EventHandler(this.btnExp_OnClick);
            // 
            // chkListType
            // 
            this.chkListType.BackColor = System.Drawing.Color.Transparent;
            this.chkListType.HelpText = "";
            this.chkListType.LabelLenght = 130;
            this.chkListType.LabelText = "all_bankaccount";
            this.chkListType.Location = new System.Drawing.Point(25, 24);
            this.chkListType.Margin = new System.Windows.Forms.Padding(4);
            this.chkListType.Name = "chkListType";
            this.chkListType.Size = new System.Drawing.Size(178, 22);
            this.chkListType.TabIndex = 0;
            this.chkListType.Text = "all_bankaccount";
            this.chkListType.CheckedChanged += new System.EventHandler(this.chkListType_CheckedChanged);
            // 
            // chkListEmloyee1
            // 
            this.chkListEmloyee1.BackColor = System.Drawing.Color.Transparent;
            this.chkListEmloyee1.HelpText = "";
            this.chkListEmloyee1.LabelLenght = 130;
            this.chkListEmloyee1.LabelText = "BankAccount";
            this.chkListEmloyee1.Location = new System.Drawing.Point(25, 52);
            this.chkListEmloyee1.Margin = new System.Windows.Forms.Padding(4);
            this.chkListEmloyee1.Name = "chkListEmloyee1";
            this.chkListEmloyee1.Size = new System.Drawing.Size(163, 22);
            this.chkListEmloyee1.TabIndex = 1;
            this.chkListEmloyee1.Text = "BankAccount";
            this.chkListEmloyee1.CheckedChanged += new System.EventHandler(this.chkListEmloyee1_CheckedChanged);
            // 
            // chkListEmloyee2
            // 
            this.chkListEmloyee2.BackColor = System.Drawing.Color.Transparent;
            this.chkListEmloyee2.HelpText = "";
            this.chkListEmloyee2.LabelLenght = 130;
            this.chkListEmloyee2.LabelText = "No_BankAccount";
            this.chkListEmloyee2.Location = new System.Drawing.Point(25, 107);
            this.chkListEmloyee2.Margin = new System.Windows.Forms.Padding(4);
            this.chkListEmloyee2.Name = "chkListEmloyee2";
            this.chkListEmloyee2.Size = new System.Drawing.Size(195, 22);
            this.chkListEmloyee2.TabIndex = 3;
            this.chkListEmloyee2.Text = "No_BankAccount";
            this.chkListEmloyee2.CheckedChanged += new System.EventHandler(this.chkListEmloyee2_CheckedChanged);
            // 
            // chkListBank
            // 
            this.chkListBank.BackColor = System.Drawing.Color.Transparent;
            this.chkListBank.HelpText = "";
            this.chkListBank.LabelLenght = 130;
            this.chkListBank.LabelText = "Choose_ChkListBank";
            this.chkListBank.Location = new System.Drawing.Point(25, 135);
            this.chkListBank.Margin = new System.Windows.Forms.Padding(4);
            this.chkListBank.Name = "chkListBank";
            this.chkListBank.Size = new System.Drawing.Size(172, 22);
            this.chkListBank.TabIndex = 4;
            this.chkListBank.Text = "Choose_ChkListBank";
            // 
            // chkList0
            // 
            this.chkList0.BackColor = System.Drawing.Color.Transparent;
            this.chkList0.HelpText = "";
            this.chkList0.LabelLenght = 130;
            this.chkList0.LabelText = "Choose_ChkList0";
            this.chkList0.Location = new System.Drawing.Point(25, 15);
            this.chkList0.Margin = new System.Windows.Forms.Padding(4);
            this.chkList0.Name = "chkList0";
            this.chkList0.Size = new System.Drawing.Size(156, 22);
            this.chkList0.TabIndex = 5;
            this.chkList0.Text = "Choose_ChkList0";
            // 
            // btnVCBOption
            // 
            this.btnVCBOption.HelpText = "";
            this.btnVCBOption.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnVCBOption.ImageOptions.Image")));
            this.btnVCBOption.Location = new System.Drawing.Point(6, 134);
            this.btnVCBOption.Margin = new System.Windows.Forms.Padding(4);
            this.btnVCBOption.Name = "btnVCBOption";
            this.btnVCBOption.Size = new System.Drawing.Size(208, 36);
            this.btnVCBOption.TabIndex = 0;
            this.btnVCBOption.Text = "&VCB Option";
            this.btnVCBOption.Click += new System.EventHandler(this.btnVCBOption_Click);
            // 
            // btnBIDV
            // 
            this.btnBIDV.HelpText = "";
            this.btnBIDV.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBIDV.ImageOptions.Image")));
            this.btnBIDV.Location = new System.Drawing.Point(6, 178);
            this.btnBIDV.Margin = new System.Windows.Forms.Padding(4);
            this.btnBIDV.Name = "btnBIDV";
            this.btnBIDV.Size = new System.Drawing.Size(208, 36);
            this.btnBIDV.TabIndex = 1;
            this.btnBIDV.Text = "&BIDV Option";
            this.btnBIDV.Click += new System.EventHandler(this.btnBIDV_Click);
            // 
            // FrmLenhChuyenRenbevan_Pint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 732);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmLenhChuyenRenbevan_Pint";
            this.Text = "Lệnh chuyển Tiền";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion 
        #region Components
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton btnOK;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkList0;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkListBank;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkListEmloyee2;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkListEmloyee1;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkListType;
        private GARRERIAButton btnVCBOption;
        private GARRERIAButton btnBIDV;


        #endregion 
    }
}
