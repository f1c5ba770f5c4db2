using Resources;

namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Position_Exp_Print
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.listReport.Size = new System.Drawing.Size(IntConstants.Get(654852), IntConstants.Get(654856));
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(IntConstants.Get(654860), IntConstants.Get(654864));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(654868) != 0;
            this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(654872), IntConstants.Get(654876));
            this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(654880), IntConstants.Get(654884));
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(654888));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(654892) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(654896) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(654900) != 0;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(654904));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(654908) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(654912) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(654916) != 0;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(654920));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(654924) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(654928) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(654932) != 0;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(654936));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(654940) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(654944) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(654948) != 0;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(654952));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(654956) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(654960) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(654964) != 0;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(654968));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(654972) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(654976) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(654980) != 0;
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(654984), IntConstants.Get(654988));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(654992), IntConstants.Get(654996));
            // 
            // FrmHr_Employee_Position_Exp_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(655000), IntConstants.FloatResources(655004));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(655012), IntConstants.Get(655016));
            this.Name = StringTable.Get(1707871);
            this.Text = StringTable.Get(1707871);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(655020) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(IntConstants.Get(655024) != 0);
        }
    }
}
