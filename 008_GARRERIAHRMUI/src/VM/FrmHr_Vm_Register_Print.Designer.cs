namespace GARRERIA.HRMUI.VM
{
    partial class FrmHr_Vm_Register_Print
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
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(Resources.IntConstants.Get(5268), Resources.IntConstants.Get(5272));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = Resources.IntConstants.Get(5276) != 0;
            this.groupCommand.Location = new System.Drawing.Point(Resources.IntConstants.Get(5280), Resources.IntConstants.Get(5284));
            this.groupCommand.Size = new System.Drawing.Size(Resources.IntConstants.Get(5288), Resources.IntConstants.Get(5292));
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(5296));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = Resources.IntConstants.Get(5300) != 0;
            this.cmdPrint.Appearance.Options.UseFont = Resources.IntConstants.Get(5304) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = Resources.IntConstants.Get(5308) != 0;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(5312));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = Resources.IntConstants.Get(5316) != 0;
            this.cmdPreview.Appearance.Options.UseFont = Resources.IntConstants.Get(5320) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = Resources.IntConstants.Get(5324) != 0;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(5328));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = Resources.IntConstants.Get(5332) != 0;
            this.cmdCopy.Appearance.Options.UseFont = Resources.IntConstants.Get(5336) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = Resources.IntConstants.Get(5340) != 0;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(5344));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = Resources.IntConstants.Get(5348) != 0;
            this.cmdDelete.Appearance.Options.UseFont = Resources.IntConstants.Get(5352) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = Resources.IntConstants.Get(5356) != 0;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(5360));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = Resources.IntConstants.Get(5364) != 0;
            this.cmdImport.Appearance.Options.UseFont = Resources.IntConstants.Get(5368) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = Resources.IntConstants.Get(5372) != 0;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(5376));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = Resources.IntConstants.Get(5380) != 0;
            this.cmdExport.Appearance.Options.UseFont = Resources.IntConstants.Get(5384) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = Resources.IntConstants.Get(5388) != 0;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(Resources.IntConstants.Get(5396), Resources.IntConstants.Get(5400));
            this.groupBox.LookAndFeel.SkinName = Resources.StringTable.Get(11467);
            this.groupBox.Size = new System.Drawing.Size(Resources.IntConstants.Get(5404), Resources.IntConstants.Get(5408));
            // 
            // FrmHr_Vm_Register_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Resources.IntConstants.FloatResources(5412), Resources.IntConstants.FloatResources(5416));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(Resources.IntConstants.Get(5424), Resources.IntConstants.Get(5428));
            this.Name = Resources.StringTable.Get(11496);
            this.Text = Resources.StringTable.Get(11543);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(Resources.IntConstants.Get(5432) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(Resources.IntConstants.Get(5436) != 0);
        }
    }
}
