using Resources;

namespace GARRERIA.HRMUI.PR_ITEM
{
    partial class FrmPr_Item_Output_In_Out_EditList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Output_In_Out_EditList));
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ke = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.ok = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cancel = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.Get(84812) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(84816), IntConstants.Get(84820));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(84824), IntConstants.Get(84828));
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(84832), IntConstants.Get(84836));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(84840), IntConstants.Get(84844));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(84848), IntConstants.Get(84852));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cancel);
            this.groupTop.Controls.Add(this.ok);
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Controls.Add(this.dayEnd);
            this.groupTop.Controls.Add(this.dayStart);
            this.groupTop.Controls.Add(this.ke);
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(84856), IntConstants.Get(84860));
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(31153))));
            this.btnSearch.Location = new System.Drawing.Point(IntConstants.Get(84864), IntConstants.Get(84868));
            this.btnSearch.Margin = new System.Windows.Forms.Padding(IntConstants.Get(84872));
            this.btnSearch.Name = StringTable.Get(31214);
            this.btnSearch.Size = new System.Drawing.Size(IntConstants.Get(84876), IntConstants.Get(84880));
            this.btnSearch.TabIndex = IntConstants.Get(84884);
            this.btnSearch.Text = StringTable.Get(301028);
            this.btnSearch.ToolTip = StringTable.Get(301051);
            this.btnSearch.Click += new System.EventHandler(this.btnSearchAction);
            // 
            // dayEnd
            // 
            this.dayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dayEnd.HelpText = "";
            this.dayEnd.IsChanged = IntConstants.Get(84888) != 0;
            this.dayEnd.LabelText = StringTable.Get(301122);
            this.dayEnd.Location = new System.Drawing.Point(IntConstants.Get(84892), IntConstants.Get(84896));
            this.dayEnd.Margin = new System.Windows.Forms.Padding(IntConstants.Get(84900));
            this.dayEnd.Name = StringTable.Get(285818);
            this.dayEnd.Size = new System.Drawing.Size(IntConstants.Get(84904), IntConstants.Get(84908));
            this.dayEnd.TabIndex = IntConstants.Get(84912);
            this.dayEnd.Text = StringTable.Get(301122);
            this.dayEnd.Validated += new System.EventHandler(this.dayEnd_Validated);
            // 
            // dayStart
            // 
            this.dayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dayStart.HelpText = "";
            this.dayStart.IsChanged = IntConstants.Get(84916) != 0;
            this.dayStart.LabelText = StringTable.Get(301146);
            this.dayStart.Location = new System.Drawing.Point(IntConstants.Get(84920), IntConstants.Get(84924));
            this.dayStart.Margin = new System.Windows.Forms.Padding(IntConstants.Get(84928));
            this.dayStart.Name = StringTable.Get(285837);
            this.dayStart.Size = new System.Drawing.Size(IntConstants.Get(84932), IntConstants.Get(84936));
            this.dayStart.TabIndex = IntConstants.Get(84940);
            this.dayStart.Text = StringTable.Get(301146);
            this.dayStart.Validated += new System.EventHandler(this.dayStart_Validated);
            // 
            // ke
            // 
            this.ke.BackColor = System.Drawing.Color.Transparent;
            this.ke.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(84944), (System.Drawing.FontStyle)IntConstants.Get(84948), (System.Drawing.GraphicsUnit)IntConstants.Get(84952), (byte)IntConstants.Get(84956));
            this.ke.HelpText = "";
            this.ke.LabelText = StringTable.Get(11269);
            this.ke.Location = new System.Drawing.Point(IntConstants.Get(84960), IntConstants.Get(84964));
            this.ke.Margin = new System.Windows.Forms.Padding(IntConstants.Get(84968));
            this.ke.Name = StringTable.Get(11292);
            this.ke.Size = new System.Drawing.Size(IntConstants.Get(84972), IntConstants.Get(84976));
            this.ke.TabIndex = IntConstants.Get(84980);
            this.ke.Text = StringTable.Get(11269);
            this.ke.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboReportPeriod_ComboChange);
            // 
            // ok
            // 
            this.ok.Appearance.Options.UseTextOptions = IntConstants.Get(84984) != 0;
            this.ok.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(84988);
            this.ok.HelpText = "";
            this.ok.Location = new System.Drawing.Point(IntConstants.Get(84992), IntConstants.Get(84996));
            this.ok.Name = StringTable.Get(301620);
            this.ok.Size = new System.Drawing.Size(IntConstants.Get(85000), IntConstants.Get(85004));
            this.ok.TabIndex = IntConstants.Get(85008);
            this.ok.Text = StringTable.Get(301647);
            this.ok.ToolTip = StringTable.Get(301664);
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.Appearance.Options.UseTextOptions = IntConstants.Get(85012) != 0;
            this.cancel.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(85016);
            this.cancel.HelpText = "";
            this.cancel.Location = new System.Drawing.Point(IntConstants.Get(85020), IntConstants.Get(85024));
            this.cancel.Name = StringTable.Get(301757);
            this.cancel.Size = new System.Drawing.Size(IntConstants.Get(85028), IntConstants.Get(85032));
            this.cancel.TabIndex = IntConstants.Get(85036);
            this.cancel.Text = StringTable.Get(301778);
            this.cancel.ToolTip = StringTable.Get(301795);
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // FrmPr_Item_Output_In_Out_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(85040), IntConstants.FloatResources(85044));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(85048);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(85052), IntConstants.Get(85056));
            this.Name = StringTable.Get(301864);
            this.Text = StringTable.Get(301255);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(85060) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(85064) != 0);
            this.ResumeLayout(IntConstants.Get(85068) != 0);
        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
        private GARRERIA.Base.Controls.GARRERIADateCom dayEnd;
        private GARRERIA.Base.Controls.GARRERIADateCom dayStart;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom ke;
        private GARRERIA.Base.Controls.GARRERIAButton ok;
        private GARRERIA.Base.Controls.GARRERIAButton cancel;
    }
}
