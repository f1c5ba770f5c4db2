using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    partial class FrmHr_Candidates_Rec_EditDetail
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
            this.ctlEmployee_id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctlPosition = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ctlDepartment = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(396224), IntConstants.ReadInt(396228));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.ReadInt(396232) != 0;
            this.palMain.Controls.Add(this.ctlDepartment);
            this.palMain.Controls.Add(this.ctlPosition);
            this.palMain.Controls.Add(this.ctlEmployee_id);
            this.palMain.NoBorderColor = IntConstants.ReadInt(396236) != 0;
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(396240), IntConstants.ReadInt(396244));
            // 
            // ctlEmployee_id
            // 
            this.ctlEmployee_id.BackColor = System.Drawing.Color.Transparent;
            this.ctlEmployee_id.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(396248);
            this.ctlEmployee_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEmployee_id.HelpText = "";
            this.ctlEmployee_id.LabelLength = IntConstants.ReadInt(396252);
            this.ctlEmployee_id.LabelText = StringTable.Get(954100);
            this.ctlEmployee_id.Location = new System.Drawing.Point(IntConstants.ReadInt(396256), IntConstants.ReadInt(396260));
            this.ctlEmployee_id.Name = StringTable.Get(993241);
            this.ctlEmployee_id.Size = new System.Drawing.Size(IntConstants.ReadInt(396264), IntConstants.ReadInt(396268));
            this.ctlEmployee_id.TabIndex = IntConstants.ReadInt(396272);
            this.ctlEmployee_id.Text = StringTable.Get(954100);
            // 
            // ctlPosition
            // 
            this.ctlPosition.BackColor = System.Drawing.Color.Transparent;
            this.ctlPosition.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlPosition.HelpText = "";
            this.ctlPosition.IsChanged = IntConstants.ReadInt(396276) != 0;
            this.ctlPosition.LabelLength = IntConstants.ReadInt(396280);
            this.ctlPosition.LabelText = StringTable.Get(955572);
            this.ctlPosition.Location = new System.Drawing.Point(IntConstants.ReadInt(396284), IntConstants.ReadInt(396288));
            this.ctlPosition.Name = StringTable.Get(993274);
            this.ctlPosition.Size = new System.Drawing.Size(IntConstants.ReadInt(396292), IntConstants.ReadInt(396296));
            this.ctlPosition.TabIndex = IntConstants.ReadInt(396300);
            this.ctlPosition.Text = StringTable.Get(955572);
            this.ctlPosition.ComboChange += new System.EventHandler(this.ctlPosition_ComboChange);
            // 
            // ctlDepartment
            // 
            this.ctlDepartment.BackColor = System.Drawing.Color.Transparent;
            this.ctlDepartment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDepartment.HelpText = "";
            this.ctlDepartment.IsChanged = IntConstants.ReadInt(396304) != 0;
            this.ctlDepartment.LabelLength = IntConstants.ReadInt(396308);
            this.ctlDepartment.LabelText = StringTable.Get(194910);
            this.ctlDepartment.Location = new System.Drawing.Point(IntConstants.ReadInt(396312), IntConstants.ReadInt(396316));
            this.ctlDepartment.Name = StringTable.Get(955652);
            this.ctlDepartment.Size = new System.Drawing.Size(IntConstants.ReadInt(396320), IntConstants.ReadInt(396324));
            this.ctlDepartment.TabIndex = IntConstants.ReadInt(396328);
            this.ctlDepartment.Text = StringTable.Get(194910);
            // 
            // FrmHr_Candidates_Rec_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(396332), IntConstants.ReadFloat(396336));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(396340);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(396344), IntConstants.ReadInt(396348));
            this.Name = StringTable.Get(993313);
            this.Text = StringTable.Get(993376);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(396352) != 0);
            this.ResumeLayout(IntConstants.ReadInt(396356) != 0);
        }

        private GARRERIA.Base.Controls.GARRERIATextCom ctlEmployee_id;
        private GARRERIA.Base.Controls.GARRERIAComboCom ctlPosition;
        private GARRERIA.Base.Controls.GARRERIAComboCom ctlDepartment;
    }
}
