using GARRERIA.Base.Controls;

namespace GARRERIA.AccUI.Warehouse
{
	partial class FrmWarehouse_Listing
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboDataPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.groupFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtItem_Op_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtWarehouse_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtAccount_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtItem_Class_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtItem_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cmdFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).BeginInit();
            this.groupFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = true;
            this.groupControl.BlankWidth = 2;
            this.groupControl.Controls.Add(this.cboDataPeriod);
            this.groupControl.Controls.Add(this.txtDay_Start);
            this.groupControl.Controls.Add(this.txtDay_End);
            this.groupControl.Controls.Add(this.cmdFilter);
            this.groupControl.Size = new System.Drawing.Size(859, 39);
            this.groupControl.TabIndex = 2;
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1055, 26);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(1055, 485);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(1055, 485);
            // 
            // palFill
            // 
            this.palFill.Size = new System.Drawing.Size(859, 485);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 417);
            this.groupBottom.Size = new System.Drawing.Size(859, 68);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.groupFilter);
            this.groupBox.Size = new System.Drawing.Size(859, 114);
            this.groupBox.Controls.SetChildIndex(this.groupFilter, 0);
            this.groupBox.Controls.SetChildIndex(this.groupControl, 0);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(196, 485);
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 60;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(509, 9);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(135, 20);
            this.txtDay_End.TabIndex = 4;
            this.txtDay_End.Text = "Đến ngày:";
            this.txtDay_End.Leave += new System.EventHandler(this.txtDay_End_Leave);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 70;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(344, 9);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(143, 20);
            this.txtDay_Start.TabIndex = 3;
            this.txtDay_Start.Text = "Từ ngày:";
            this.txtDay_Start.Leave += new System.EventHandler(this.txtDay_Start_Leave);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 70;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(8, 9);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(300, 20);
            this.cboDataPeriod.TabIndex = 22;
            this.cboDataPeriod.Text = "Kỳ số liệu:";
            this.cboDataPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDataPeriod_ComboChange);
            // 
            // groupFilter
            // 
            this.groupFilter.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.Appearance.Options.UseBackColor = true;
            this.groupFilter.BorderColor = System.Drawing.Color.Empty;
            this.groupFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupFilter.Controls.Add(this.txtOrganization_Id);
            this.groupFilter.Controls.Add(this.txtItem_Op_ID);
            this.groupFilter.Controls.Add(this.txtWarehouse_Id);
            this.groupFilter.Controls.Add(this.txtAccount_ID);
            this.groupFilter.Controls.Add(this.txtItem_Class_ID);
            this.groupFilter.Controls.Add(this.txtItem_ID);
            this.groupFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupFilter.Location = new System.Drawing.Point(0, 41);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupFilter.Size = new System.Drawing.Size(859, 73);
            this.groupFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.TabIndex = 25;
            // 
            // txtItem_Op_ID
            // 
            this.txtItem_Op_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Op_ID.HelpText = "";
            this.txtItem_Op_ID.IsChanged = false;
            this.txtItem_Op_ID.LabelText = "Ptnx:";
            this.txtItem_Op_ID.Location = new System.Drawing.Point(8, 27);
            this.txtItem_Op_ID.Name = "txtItem_Op_ID";
            this.txtItem_Op_ID.Size = new System.Drawing.Size(335, 20);
            this.txtItem_Op_ID.TabIndex = 31;
            this.txtItem_Op_ID.Text = "Ptnx:";
            this.txtItem_Op_ID.TextIDLength = 75;
            this.txtItem_Op_ID.TextNameLength = 180;
            this.txtItem_Op_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtItem_Op_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtWarehouse_Id
            // 
            this.txtWarehouse_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtWarehouse_Id.HelpText = "";
            this.txtWarehouse_Id.IsChanged = false;
            this.txtWarehouse_Id.LabelText = "Kho hàng:";
            this.txtWarehouse_Id.Location = new System.Drawing.Point(344, 4);
            this.txtWarehouse_Id.Name = "txtWarehouse_Id";
            this.txtWarehouse_Id.Size = new System.Drawing.Size(335, 20);
            this.txtWarehouse_Id.TabIndex = 29;
            this.txtWarehouse_Id.Text = "Kho hàng:";
            this.txtWarehouse_Id.TextIDLength = 75;
            this.txtWarehouse_Id.TextNameLength = 180;
            this.txtWarehouse_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtWarehouse_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtAccount_ID
            // 
            this.txtAccount_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_ID.HelpText = "";
            this.txtAccount_ID.IsChanged = false;
            this.txtAccount_ID.LabelText = "Tài khoản:";
            this.txtAccount_ID.Location = new System.Drawing.Point(346, 26);
            this.txtAccount_ID.Name = "txtAccount_ID";
            this.txtAccount_ID.Size = new System.Drawing.Size(335, 20);
            this.txtAccount_ID.TabIndex = 30;
            this.txtAccount_ID.Text = "Tài khoản:";
            this.txtAccount_ID.TextIDLength = 75;
            this.txtAccount_ID.TextNameLength = 180;
            this.txtAccount_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtAccount_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtItem_Class_ID
            // 
            this.txtItem_Class_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Class_ID.HelpText = "";
            this.txtItem_Class_ID.IsChanged = false;
            this.txtItem_Class_ID.LabelText = "Nhóm hhóa:";
            this.txtItem_Class_ID.Location = new System.Drawing.Point(8, 49);
            this.txtItem_Class_ID.Name = "txtItem_Class_ID";
            this.txtItem_Class_ID.Size = new System.Drawing.Size(335, 20);
            this.txtItem_Class_ID.TabIndex = 9;
            this.txtItem_Class_ID.Text = "Nhóm hhóa:";
            this.txtItem_Class_ID.TextIDLength = 75;
            this.txtItem_Class_ID.TextNameLength = 180;
            this.txtItem_Class_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtItem_Class_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtItem_ID
            // 
            this.txtItem_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_ID.HelpText = "";
            this.txtItem_ID.IsChanged = false;
            this.txtItem_ID.LabelText = "Hàng hóa:";
            this.txtItem_ID.Location = new System.Drawing.Point(346, 49);
            this.txtItem_ID.Name = "txtItem_ID";
            this.txtItem_ID.Size = new System.Drawing.Size(335, 20);
            this.txtItem_ID.TabIndex = 32;
            this.txtItem_ID.Text = "Hàng hóa:";
            this.txtItem_ID.TextIDLength = 75;
            this.txtItem_ID.TextNameLength = 180;
            this.txtItem_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtItem_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.IsChanged = false;
            this.txtOrganization_Id.LabelText = "Đơn vị:";
            this.txtOrganization_Id.Location = new System.Drawing.Point(8, 4);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(335, 20);
            this.txtOrganization_Id.TabIndex = 34;
            this.txtOrganization_Id.Text = "Đơn vị:";
            this.txtOrganization_Id.TextIDLength = 75;
            this.txtOrganization_Id.TextNameLength = 180;
            this.txtOrganization_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cmdFilter
            // 
            this.cmdFilter.HelpText = "";
            this.cmdFilter.Location = new System.Drawing.Point(665, 9);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(69, 22);
            this.cmdFilter.TabIndex = 60;
            this.cmdFilter.Text = "Tìm kiếm";
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // FrmWarehouse_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1055, 511);
            this.ControlBox = true;
            this.Name = "FrmWarehouse_Listing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).EndInit();
            this.groupFilter.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
        private GARRERIADateCom txtDay_End;
        private GARRERIADateCom txtDay_Start;
        private GARRERIASingleComboCom cboDataPeriod;
        protected GARRERIAShadowPanel groupFilter;
        protected GARRERIANameIDCom txtItem_Op_ID;
        protected GARRERIANameIDCom txtWarehouse_Id;
        protected GARRERIANameIDCom txtAccount_ID;
        protected GARRERIANameIDCom txtItem_Class_ID;
        protected GARRERIANameIDCom txtItem_ID;
        protected GARRERIANameIDCom txtOrganization_Id;
        private GARRERIAButton cmdFilter; 
	}
}
