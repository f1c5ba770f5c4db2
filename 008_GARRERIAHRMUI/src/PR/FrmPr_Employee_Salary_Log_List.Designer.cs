using Resources;

namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_Log_List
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Log_List));
            this.palFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cboTypeData = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dtpTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboFromTo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palFilter)).BeginInit();
            this.palFilter.SuspendLayout();
            this.SuspendLayout();

            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(153780), IntConstants.Get(153784));

            this.palMain.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(153788);
            this.palMain.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(153792);
            this.palMain.Location = new System.Drawing.Point(IntConstants.Get(153796), IntConstants.Get(153800));
            this.palMain.Size = new System.Drawing.Size(IntConstants.Get(153804), IntConstants.Get(153808));

            this.split.Size = new System.Drawing.Size(IntConstants.Get(153812), IntConstants.Get(153816));

            this.palBottom.Location = new System.Drawing.Point(IntConstants.Get(153820), IntConstants.Get(153824));
            this.palBottom.Size = new System.Drawing.Size(IntConstants.Get(153828), IntConstants.Get(153832));

            this.palRight.Location = new System.Drawing.Point(IntConstants.Get(153836), IntConstants.Get(153840));
            this.palRight.Size = new System.Drawing.Size(IntConstants.Get(153844), IntConstants.Get(153848));

            this.splitRight.Location = new System.Drawing.Point(IntConstants.Get(153852), IntConstants.Get(153856));
            this.splitRight.Size = new System.Drawing.Size(IntConstants.Get(153860), IntConstants.Get(153864));

            this.palFilter.BorderColor = System.Drawing.Color.Empty;
            this.palFilter.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(153868);
            this.palFilter.Controls.Add(this.cboTypeData);
            this.palFilter.Controls.Add(this.dtpTo);
            this.palFilter.Controls.Add(this.dtpFrom);
            this.palFilter.Controls.Add(this.btnView);
            this.palFilter.Controls.Add(this.cboFromTo);
            this.palFilter.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(153872);
            this.palFilter.Location = new System.Drawing.Point(IntConstants.Get(153876), IntConstants.Get(153880));
            this.palFilter.Name = StringTable.Get(94817);
            this.palFilter.NoBorderColor = IntConstants.Get(153884) != 0;
            this.palFilter.ShowCaption = IntConstants.Get(153888) != 0;
            this.palFilter.Size = new System.Drawing.Size(IntConstants.Get(153892), IntConstants.Get(153896));
            this.palFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palFilter.TabIndex = IntConstants.Get(153900);
            this.palFilter.Text = StringTable.Get(94817);

            this.cboTypeData.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTypeData.HelpText = "";
            this.cboTypeData.IsChanged = IntConstants.Get(153904) != 0;
            this.cboTypeData.LabelText = StringTable.Get(420524);
            this.cboTypeData.Location = new System.Drawing.Point(IntConstants.Get(153908), IntConstants.Get(153912));
            this.cboTypeData.Name = StringTable.Get(420545);
            this.cboTypeData.Size = new System.Drawing.Size(IntConstants.Get(153916), IntConstants.Get(153920));
            this.cboTypeData.TabIndex = IntConstants.Get(153924);
            this.cboTypeData.Text = StringTable.Get(420524);

            this.dtpTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpTo.HelpText = "";
            this.dtpTo.IsChanged = IntConstants.Get(153928) != 0;
            this.dtpTo.LabelLength = IntConstants.Get(153932);
            this.dtpTo.LabelText = StringTable.Get(301122);
            this.dtpTo.Location = new System.Drawing.Point(IntConstants.Get(153936), IntConstants.Get(153940));
            this.dtpTo.Name = StringTable.Get(301129);
            this.dtpTo.Size = new System.Drawing.Size(IntConstants.Get(153944), IntConstants.Get(153948));
            this.dtpTo.TabIndex = IntConstants.Get(153952);
            this.dtpTo.Text = StringTable.Get(301122);

            this.dtpFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpFrom.HelpText = "";
            this.dtpFrom.IsChanged = IntConstants.Get(153956) != 0;
            this.dtpFrom.LabelLength = IntConstants.Get(153960);
            this.dtpFrom.LabelText = StringTable.Get(301146);
            this.dtpFrom.Location = new System.Drawing.Point(IntConstants.Get(153964), IntConstants.Get(153968));
            this.dtpFrom.Name = StringTable.Get(301151);
            this.dtpFrom.Size = new System.Drawing.Size(IntConstants.Get(153972), IntConstants.Get(153976));
            this.dtpFrom.TabIndex = IntConstants.Get(153980);
            this.dtpFrom.Text = StringTable.Get(301146);

            this.btnView.HelpText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(380973))));
            this.btnView.Location = new System.Drawing.Point(IntConstants.Get(153984), IntConstants.Get(153988));
            this.btnView.Name = StringTable.Get(381004);
            this.btnView.Size = new System.Drawing.Size(IntConstants.Get(153992), IntConstants.Get(153996));
            this.btnView.TabIndex = IntConstants.Get(154000);
            this.btnView.ToolTip = StringTable.Get(381023);
            this.btnView.Visible = IntConstants.Get(154004) != 0;
            this.btnView.Click += new System.EventHandler(this.dtpFrom_EditValueChanged);

            this.cboFromTo.BackColor = System.Drawing.Color.Transparent;
            this.cboFromTo.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(154008), (System.Drawing.FontStyle)IntConstants.Get(154012), (System.Drawing.GraphicsUnit)IntConstants.Get(154016), (byte)IntConstants.Get(154020));
            this.cboFromTo.HelpText = "";
            this.cboFromTo.LabelLength = IntConstants.Get(154024);
            this.cboFromTo.LabelText = StringTable.Get(11269);
            this.cboFromTo.Location = new System.Drawing.Point(IntConstants.Get(154028), IntConstants.Get(154032));
            this.cboFromTo.Name = StringTable.Get(11292);
            this.cboFromTo.Size = new System.Drawing.Size(IntConstants.Get(154036), IntConstants.Get(154040));
            this.cboFromTo.TabIndex = IntConstants.Get(154044);
            this.cboFromTo.Text = StringTable.Get(11269);
            this.cboFromTo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboFromTo_ComboChange);

            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(154048), IntConstants.FloatResources(154052));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(154056);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(154060), IntConstants.Get(154064));
            this.Controls.Add(this.palFilter);
            this.Name = StringTable.Get(420576);
            this.Text = StringTable.Get(420576);
            this.Controls.SetChildIndex(this.toolbar, IntConstants.Get(154068));
            this.Controls.SetChildIndex(this.palBottom, IntConstants.Get(154072));
            this.Controls.SetChildIndex(this.palMain, IntConstants.Get(154076));
            this.Controls.SetChildIndex(this.palFilter, IntConstants.Get(154080));
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(154084) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palFilter)).EndInit();
            this.palFilter.ResumeLayout(IntConstants.Get(154088) != 0);
            this.ResumeLayout(IntConstants.Get(154092) != 0);
        }

        private GARRERIA.Base.Controls.GARRERIAShadowPanel palFilter;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpTo;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpFrom;
        private GARRERIA.Base.Controls.GARRERIAButton btnView;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboFromTo;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTypeData;
    }
}
