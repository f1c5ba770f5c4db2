using System;

namespace GARRERIA.ReportBase {
    partial class FrmChangeReportGroup {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.ftsbutton_ok = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ftsbutton_cancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ftstextcom_reportid = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftscombocom_reportgroup = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ftstextcom_reportname = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 9;
            this.groupBox.Controls.Add(this.ftstextcom_reportid);
            this.groupBox.Controls.Add(this.ftstextcom_reportname);
            this.groupBox.Controls.Add(this.ftscombocom_reportgroup);
            this.groupBox.Controls.Add(this.ftsbutton_ok);
            this.groupBox.Controls.Add(this.ftsbutton_cancel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "The Asphalt World";
            this.groupBox.Size = new System.Drawing.Size(357, 130);
            // 
            // ftsbutton_ok
            // 
            this.ftsbutton_ok.HelpText = "";
            this.ftsbutton_ok.Location = new System.Drawing.Point(7, 99);
            this.ftsbutton_ok.Name = "ftsbutton_ok";
            this.ftsbutton_ok.Size = new System.Drawing.Size(55, 24);
            this.ftsbutton_ok.TabIndex = 2;
            this.ftsbutton_ok.Text = "확  인";
            this.ftsbutton_ok.Click += new System.EventHandler(this.ftsbutton_ok_Click);
            // 
            // ftsbutton_cancel
            // 
            this.ftsbutton_cancel.HelpText = "";
            this.ftsbutton_cancel.Location = new System.Drawing.Point(67, 99);
            this.ftsbutton_cancel.Name = "ftsbutton_cancel";
            this.ftsbutton_cancel.Size = new System.Drawing.Size(55, 24);
            this.ftsbutton_cancel.TabIndex = 3;
            this.ftsbutton_cancel.Text = "취  소";
            this.ftsbutton_cancel.Click += new System.EventHandler(this.ftsbutton_cancel_Click);
            // 
            // ftstextcom_reportid
            // 
            this.ftstextcom_reportid.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftstextcom_reportid.HelpText = "";
            this.ftstextcom_reportid.LabelLength = 90;
            this.ftstextcom_reportid.LabelText = "report id";
            this.ftstextcom_reportid.Location = new System.Drawing.Point(7, 8);
            this.ftstextcom_reportid.Name = "ftstextcom_reportid";
            this.ftstextcom_reportid.Size = new System.Drawing.Size(350, 24);
            this.ftstextcom_reportid.TabIndex = 0;
            this.ftstextcom_reportid.Text = "report id";
            // 
            // ftscombocom_reportgroup
            // 
            this.ftscombocom_reportgroup.HelpText = "";
            this.ftscombocom_reportgroup.LabelLength = 90;
            this.ftscombocom_reportgroup.LabelText = "reportgroup";
            this.ftscombocom_reportgroup.Location = new System.Drawing.Point(7, 53);
            this.ftscombocom_reportgroup.Name = "ftscombocom_reportgroup";
            this.ftscombocom_reportgroup.Size = new System.Drawing.Size(350, 30);
            this.ftscombocom_reportgroup.TabIndex = 2;
            this.ftscombocom_reportgroup.Text = "reportgroup";
            // 
            // ftstextcom_reportname
            // 
            this.ftstextcom_reportname.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftstextcom_reportname.HelpText = "";
            this.ftstextcom_reportname.LabelLength = 90;
            this.ftstextcom_reportname.LabelText = "";
            this.ftstextcom_reportname.Location = new System.Drawing.Point(7, 30);
            this.ftstextcom_reportname.Name = "ftstextcom_reportname";
            this.ftstextcom_reportname.Size = new System.Drawing.Size(350, 24);
            this.ftstextcom_reportname.TabIndex = 1;
            // 
            // FrmChangeReportGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 130);
            this.Name = "FrmChangeReportGroup";
            this.Text = "FrmChangeReportGroup";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom ftstextcom_reportid;
        private GARRERIA.Base.Controls.GARRERIAButton ftsbutton_ok;
        private GARRERIA.Base.Controls.GARRERIAButton ftsbutton_cancel;
        private GARRERIA.Base.Controls.GARRERIATextCom ftstextcom_reportname;
        private GARRERIA.Base.Controls.GARRERIAComboCom ftscombocom_reportgroup;
    }
}
