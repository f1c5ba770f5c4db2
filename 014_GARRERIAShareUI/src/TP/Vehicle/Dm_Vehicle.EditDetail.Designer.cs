namespace GARRERIA.ShareUI.TP.Vehicle {
    partial class FrmDm_Vehicle_EditDetail {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnEditInfoVehicle = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaInfoVehicle = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaShadowPanel2 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtVehicle_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboVehicle_Quality_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtVehicle_Team_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtEngine_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtVehicle_Type_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtVolume_Total = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtVehicle_Load_Ratio = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.chkIs_Hire_Outside = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.groupVolumne = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.panelVolume = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtVolume_Compartment_1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtVolume_Compartment_2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtVolume_Compartment_3 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtVolume_Compartment_4 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtVolume_Compartment_5 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtVolume_Compartment_6 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtVolume_Compartment_7 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtVolume_Compartment_8 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboVehicle_Type_Of_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtID_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaInfoVehicle)).BeginInit();
            this.garreriaInfoVehicle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel2)).BeginInit();
            this.garreriaShadowPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupVolumne)).BeginInit();
            this.groupVolumne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelVolume)).BeginInit();
            this.panelVolume.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(453, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.btnEditInfoVehicle);
            this.palMain.Controls.Add(this.garreriaInfoVehicle);
            this.palMain.Controls.Add(this.groupVolumne);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(453, 384);
            // 
            // btnEditInfoVehicle
            // 
            this.btnEditInfoVehicle.HelpText = "";
            this.btnEditInfoVehicle.Location = new System.Drawing.Point(12, 6);
            this.btnEditInfoVehicle.Name = "btnEditInfoVehicle";
            this.btnEditInfoVehicle.Size = new System.Drawing.Size(130, 23);
            this.btnEditInfoVehicle.TabIndex = 19;
            this.btnEditInfoVehicle.Text = "Cập nhập thông tin xe";
            this.btnEditInfoVehicle.Click += new System.EventHandler(this.btnEditInfoVehicle_Click);
            // 
            // garreriaInfoVehicle
            // 
            this.garreriaInfoVehicle.Controls.Add(this.garreriaShadowPanel2);
            this.garreriaInfoVehicle.Location = new System.Drawing.Point(12, 35);
            this.garreriaInfoVehicle.Name = "garreriaInfoVehicle";
            this.garreriaInfoVehicle.Size = new System.Drawing.Size(436, 197);
            this.garreriaInfoVehicle.TabIndex = 17;
            this.garreriaInfoVehicle.Text = "Thông tin xe";
            // 
            // garreriaShadowPanel2
            // 
            this.garreriaShadowPanel2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel2.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel2.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel2.Controls.Add(this.txtID_Pr_Detail_Id);
            this.garreriaShadowPanel2.Controls.Add(this.cboVehicle_Type_Of_Id);
            this.garreriaShadowPanel2.Controls.Add(this.txtVehicle_Id);
            this.garreriaShadowPanel2.Controls.Add(this.cboVehicle_Quality_Id);
            this.garreriaShadowPanel2.Controls.Add(this.txtVehicle_Team_Id);
            this.garreriaShadowPanel2.Controls.Add(this.txtEngine_Type);
            this.garreriaShadowPanel2.Controls.Add(this.txtVehicle_Type_Id);
            this.garreriaShadowPanel2.Controls.Add(this.txtVolume_Total);
            this.garreriaShadowPanel2.Controls.Add(this.txtVehicle_Load_Ratio);
            this.garreriaShadowPanel2.Controls.Add(this.chkIs_Hire_Outside);
            this.garreriaShadowPanel2.Controls.Add(this.chkActive);
            this.garreriaShadowPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.garreriaShadowPanel2.Location = new System.Drawing.Point(2, 22);
            this.garreriaShadowPanel2.Name = "garreriaShadowPanel2";
            this.garreriaShadowPanel2.NoBorderColor = true;
            this.garreriaShadowPanel2.Size = new System.Drawing.Size(432, 173);
            this.garreriaShadowPanel2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel2.TabIndex = 0;
            // 
            // txtVehicle_Id
            // 
            this.txtVehicle_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVehicle_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVehicle_Id.HelpText = "";
            this.txtVehicle_Id.LabelText = "Mã xe";
            this.txtVehicle_Id.Location = new System.Drawing.Point(7, 12);
            this.txtVehicle_Id.Name = "txtVehicle_Id";
            this.txtVehicle_Id.Size = new System.Drawing.Size(207, 22);
            this.txtVehicle_Id.TabIndex = 0;
            this.txtVehicle_Id.Text = "Mã xe";
            // 
            // cboVehicle_Quality_Id
            // 
            this.cboVehicle_Quality_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboVehicle_Quality_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboVehicle_Quality_Id.HelpText = "";
            this.cboVehicle_Quality_Id.IsChanged = false;
            this.cboVehicle_Quality_Id.LabelText = "Chất lượng xe";
            this.cboVehicle_Quality_Id.Location = new System.Drawing.Point(220, 12);
            this.cboVehicle_Quality_Id.Name = "cboVehicle_Quality_Id";
            this.cboVehicle_Quality_Id.Size = new System.Drawing.Size(207, 22);
            this.cboVehicle_Quality_Id.TabIndex = 1;
            this.cboVehicle_Quality_Id.Text = "Chất lượng xe";
            // 
            // txtVehicle_Team_Id
            // 
            this.txtVehicle_Team_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Team_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVehicle_Team_Id.HelpText = "";
            this.txtVehicle_Team_Id.IsChanged = false;
            this.txtVehicle_Team_Id.LabelText = "Đội xe";
            this.txtVehicle_Team_Id.Location = new System.Drawing.Point(7, 40);
            this.txtVehicle_Team_Id.Name = "txtVehicle_Team_Id";
            this.txtVehicle_Team_Id.Size = new System.Drawing.Size(207, 22);
            this.txtVehicle_Team_Id.TabIndex = 2;
            this.txtVehicle_Team_Id.Text = "Đội xe";
            // 
            // txtEngine_Type
            // 
            this.txtEngine_Type.BackColor = System.Drawing.Color.Transparent;
            this.txtEngine_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEngine_Type.HelpText = "";
            this.txtEngine_Type.IsChanged = false;
            this.txtEngine_Type.LabelText = "Kiểu xe";
            this.txtEngine_Type.Location = new System.Drawing.Point(220, 40);
            this.txtEngine_Type.Name = "txtEngine_Type";
            this.txtEngine_Type.Size = new System.Drawing.Size(207, 22);
            this.txtEngine_Type.TabIndex = 4;
            this.txtEngine_Type.Text = "Kiểu xe";
            // 
            // txtVehicle_Type_Id
            // 
            this.txtVehicle_Type_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Type_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVehicle_Type_Id.HelpText = "";
            this.txtVehicle_Type_Id.IsChanged = false;
            this.txtVehicle_Type_Id.LabelText = "Loại xe";
            this.txtVehicle_Type_Id.Location = new System.Drawing.Point(7, 68);
            this.txtVehicle_Type_Id.Name = "txtVehicle_Type_Id";
            this.txtVehicle_Type_Id.Size = new System.Drawing.Size(207, 22);
            this.txtVehicle_Type_Id.TabIndex = 1;
            this.txtVehicle_Type_Id.Text = "Loại xe";
            // 
            // txtVolume_Total
            // 
            this.txtVolume_Total.BackColor = System.Drawing.Color.Transparent;
            this.txtVolume_Total.HelpText = "";
            this.txtVolume_Total.IsChanged = false;
            this.txtVolume_Total.LabelText = "D.tích:";
            this.txtVolume_Total.Location = new System.Drawing.Point(220, 68);
            this.txtVolume_Total.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Total.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Total.Name = "txtVolume_Total";
            this.txtVolume_Total.Size = new System.Drawing.Size(207, 20);
            this.txtVolume_Total.TabIndex = 6;
            this.txtVolume_Total.Text = "D.tích:";
            // 
            // txtVehicle_Load_Ratio
            // 
            this.txtVehicle_Load_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Load_Ratio.HelpText = "";
            this.txtVehicle_Load_Ratio.IsChanged = false;
            this.txtVehicle_Load_Ratio.LabelText = "Hệ số tải trọng";
            this.txtVehicle_Load_Ratio.Location = new System.Drawing.Point(7, 95);
            this.txtVehicle_Load_Ratio.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVehicle_Load_Ratio.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVehicle_Load_Ratio.Name = "txtVehicle_Load_Ratio";
            this.txtVehicle_Load_Ratio.Size = new System.Drawing.Size(207, 20);
            this.txtVehicle_Load_Ratio.TabIndex = 7;
            this.txtVehicle_Load_Ratio.Text = "Hệ số tải trọng";
            // 
            // chkIs_Hire_Outside
            // 
            this.chkIs_Hire_Outside.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Hire_Outside.HelpText = "";
            this.chkIs_Hire_Outside.LabelLenght = 96;
            this.chkIs_Hire_Outside.LabelText = "Là xe thuê ngoài";
            this.chkIs_Hire_Outside.Location = new System.Drawing.Point(220, 94);
            this.chkIs_Hire_Outside.Name = "chkIs_Hire_Outside";
            this.chkIs_Hire_Outside.Size = new System.Drawing.Size(116, 20);
            this.chkIs_Hire_Outside.TabIndex = 5;
            this.chkIs_Hire_Outside.Text = "Là xe thuê ngoài";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 60;
            this.chkActive.LabelText = "Hoạt động";
            this.chkActive.Location = new System.Drawing.Point(342, 94);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(80, 20);
            this.chkActive.TabIndex = 5;
            this.chkActive.Text = "Hoạt động";
            // 
            // groupVolumne
            // 
            this.groupVolumne.Controls.Add(this.panelVolume);
            this.groupVolumne.Location = new System.Drawing.Point(10, 238);
            this.groupVolumne.Name = "groupVolumne";
            this.groupVolumne.Size = new System.Drawing.Size(436, 143);
            this.groupVolumne.TabIndex = 20;
            this.groupVolumne.Text = "Dung tích";
            // 
            // panelVolume
            // 
            this.panelVolume.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelVolume.Appearance.Options.UseBackColor = true;
            this.panelVolume.BorderColor = System.Drawing.Color.Empty;
            this.panelVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelVolume.Controls.Add(this.txtVolume_Compartment_1);
            this.panelVolume.Controls.Add(this.txtVolume_Compartment_2);
            this.panelVolume.Controls.Add(this.txtVolume_Compartment_3);
            this.panelVolume.Controls.Add(this.txtVolume_Compartment_4);
            this.panelVolume.Controls.Add(this.txtVolume_Compartment_5);
            this.panelVolume.Controls.Add(this.txtVolume_Compartment_6);
            this.panelVolume.Controls.Add(this.txtVolume_Compartment_7);
            this.panelVolume.Controls.Add(this.txtVolume_Compartment_8);
            this.panelVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVolume.Location = new System.Drawing.Point(2, 22);
            this.panelVolume.Name = "panelVolume";
            this.panelVolume.NoBorderColor = true;
            this.panelVolume.Size = new System.Drawing.Size(432, 119);
            this.panelVolume.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panelVolume.TabIndex = 0;
            // 
            // txtVolume_Compartment_1
            // 
            this.txtVolume_Compartment_1.BackColor = System.Drawing.Color.Transparent;
            this.txtVolume_Compartment_1.HelpText = "";
            this.txtVolume_Compartment_1.IsChanged = false;
            this.txtVolume_Compartment_1.LabelText = "Ngăn 1:";
            this.txtVolume_Compartment_1.Location = new System.Drawing.Point(9, 6);
            this.txtVolume_Compartment_1.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_1.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_1.Name = "txtVolume_Compartment_1";
            this.txtVolume_Compartment_1.Size = new System.Drawing.Size(207, 20);
            this.txtVolume_Compartment_1.TabIndex = 6;
            this.txtVolume_Compartment_1.Text = "Ngăn 1:";
            // 
            // txtVolume_Compartment_2
            // 
            this.txtVolume_Compartment_2.BackColor = System.Drawing.Color.Transparent;
            this.txtVolume_Compartment_2.HelpText = "";
            this.txtVolume_Compartment_2.IsChanged = false;
            this.txtVolume_Compartment_2.LabelText = "Ngăn 2:";
            this.txtVolume_Compartment_2.Location = new System.Drawing.Point(222, 6);
            this.txtVolume_Compartment_2.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_2.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_2.Name = "txtVolume_Compartment_2";
            this.txtVolume_Compartment_2.Size = new System.Drawing.Size(207, 20);
            this.txtVolume_Compartment_2.TabIndex = 7;
            this.txtVolume_Compartment_2.Text = "Ngăn 2:";
            // 
            // txtVolume_Compartment_3
            // 
            this.txtVolume_Compartment_3.BackColor = System.Drawing.Color.Transparent;
            this.txtVolume_Compartment_3.HelpText = "";
            this.txtVolume_Compartment_3.IsChanged = false;
            this.txtVolume_Compartment_3.LabelText = "Ngăn 3:";
            this.txtVolume_Compartment_3.Location = new System.Drawing.Point(9, 32);
            this.txtVolume_Compartment_3.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_3.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_3.Name = "txtVolume_Compartment_3";
            this.txtVolume_Compartment_3.Size = new System.Drawing.Size(207, 20);
            this.txtVolume_Compartment_3.TabIndex = 8;
            this.txtVolume_Compartment_3.Text = "Ngăn 3:";
            // 
            // txtVolume_Compartment_4
            // 
            this.txtVolume_Compartment_4.BackColor = System.Drawing.Color.Transparent;
            this.txtVolume_Compartment_4.HelpText = "";
            this.txtVolume_Compartment_4.IsChanged = false;
            this.txtVolume_Compartment_4.LabelText = "Ngăn 4:";
            this.txtVolume_Compartment_4.Location = new System.Drawing.Point(222, 32);
            this.txtVolume_Compartment_4.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_4.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_4.Name = "txtVolume_Compartment_4";
            this.txtVolume_Compartment_4.Size = new System.Drawing.Size(207, 20);
            this.txtVolume_Compartment_4.TabIndex = 9;
            this.txtVolume_Compartment_4.Text = "Ngăn 4:";
            // 
            // txtVolume_Compartment_5
            // 
            this.txtVolume_Compartment_5.BackColor = System.Drawing.Color.Transparent;
            this.txtVolume_Compartment_5.HelpText = "";
            this.txtVolume_Compartment_5.IsChanged = false;
            this.txtVolume_Compartment_5.LabelText = "Ngăn 5:";
            this.txtVolume_Compartment_5.Location = new System.Drawing.Point(9, 58);
            this.txtVolume_Compartment_5.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_5.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_5.Name = "txtVolume_Compartment_5";
            this.txtVolume_Compartment_5.Size = new System.Drawing.Size(207, 20);
            this.txtVolume_Compartment_5.TabIndex = 10;
            this.txtVolume_Compartment_5.Text = "Ngăn 5:";
            // 
            // txtVolume_Compartment_6
            // 
            this.txtVolume_Compartment_6.BackColor = System.Drawing.Color.Transparent;
            this.txtVolume_Compartment_6.HelpText = "";
            this.txtVolume_Compartment_6.IsChanged = false;
            this.txtVolume_Compartment_6.LabelText = "Ngăn 6:";
            this.txtVolume_Compartment_6.Location = new System.Drawing.Point(222, 58);
            this.txtVolume_Compartment_6.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_6.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_6.Name = "txtVolume_Compartment_6";
            this.txtVolume_Compartment_6.Size = new System.Drawing.Size(207, 20);
            this.txtVolume_Compartment_6.TabIndex = 11;
            this.txtVolume_Compartment_6.Text = "Ngăn 6:";
            // 
            // txtVolume_Compartment_7
            // 
            this.txtVolume_Compartment_7.BackColor = System.Drawing.Color.Transparent;
            this.txtVolume_Compartment_7.HelpText = "";
            this.txtVolume_Compartment_7.IsChanged = false;
            this.txtVolume_Compartment_7.LabelText = "Ngăn 7:";
            this.txtVolume_Compartment_7.Location = new System.Drawing.Point(9, 84);
            this.txtVolume_Compartment_7.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_7.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_7.Name = "txtVolume_Compartment_7";
            this.txtVolume_Compartment_7.Size = new System.Drawing.Size(207, 20);
            this.txtVolume_Compartment_7.TabIndex = 12;
            this.txtVolume_Compartment_7.Text = "Ngăn 7:";
            // 
            // txtVolume_Compartment_8
            // 
            this.txtVolume_Compartment_8.BackColor = System.Drawing.Color.Transparent;
            this.txtVolume_Compartment_8.HelpText = "";
            this.txtVolume_Compartment_8.IsChanged = false;
            this.txtVolume_Compartment_8.LabelText = "Ngăn 8:";
            this.txtVolume_Compartment_8.Location = new System.Drawing.Point(222, 84);
            this.txtVolume_Compartment_8.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_8.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolume_Compartment_8.Name = "txtVolume_Compartment_8";
            this.txtVolume_Compartment_8.Size = new System.Drawing.Size(207, 20);
            this.txtVolume_Compartment_8.TabIndex = 13;
            this.txtVolume_Compartment_8.Text = "Ngăn 8:";
            // 
            // cboVehicle_Type_Of_Id
            // 
            this.cboVehicle_Type_Of_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboVehicle_Type_Of_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboVehicle_Type_Of_Id.HelpText = "";
            this.cboVehicle_Type_Of_Id.IsChanged = false;
            this.cboVehicle_Type_Of_Id.LabelText = "Loại hình";
            this.cboVehicle_Type_Of_Id.Location = new System.Drawing.Point(7, 121);
            this.cboVehicle_Type_Of_Id.Name = "cboVehicle_Type_Of_Id";
            this.cboVehicle_Type_Of_Id.Size = new System.Drawing.Size(420, 20);
            this.cboVehicle_Type_Of_Id.TabIndex = 8;
            this.cboVehicle_Type_Of_Id.Text = "Loại hình";
            // 
            // txtID_Pr_Detail_Id
            // 
            this.txtID_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtID_Pr_Detail_Id.Condition = "";
            this.txtID_Pr_Detail_Id.DisplayName = "";
            this.txtID_Pr_Detail_Id.HelpText = "";
            this.txtID_Pr_Detail_Id.IsChanged = false;
            this.txtID_Pr_Detail_Id.LabelLength = 100;
            this.txtID_Pr_Detail_Id.LabelText = "Đối tượng quản lý";
            this.txtID_Pr_Detail_Id.Location = new System.Drawing.Point(7, 147);
            this.txtID_Pr_Detail_Id.Name = "txtID_Pr_Detail_Id";
            this.txtID_Pr_Detail_Id.Size = new System.Drawing.Size(420, 20);
            this.txtID_Pr_Detail_Id.TabIndex = 9;
            this.txtID_Pr_Detail_Id.Text = "Đối tượng quản lý";
            this.txtID_Pr_Detail_Id.TextIDLength = 108;
            this.txtID_Pr_Detail_Id.TextNameLength = 212;
            this.txtID_Pr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtID_Pr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // FrmDm_Vehicle_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 410);
            this.Name = "FrmDm_Vehicle_EditDetail";
            this.Text = "Danh mục xe";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaInfoVehicle)).EndInit();
            this.garreriaInfoVehicle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel2)).EndInit();
            this.garreriaShadowPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupVolumne)).EndInit();
            this.groupVolumne.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelVolume)).EndInit();
            this.panelVolume.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAButton btnEditInfoVehicle;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaInfoVehicle;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel2;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtVehicle_Id;
        protected GARRERIA.Base.Controls.GARRERIAComboCom txtVehicle_Type_Id;
        protected GARRERIA.Base.Controls.GARRERIAComboCom txtVehicle_Team_Id;
        protected GARRERIA.Base.Controls.GARRERIAComboCom txtEngine_Type;
        protected GARRERIA.Base.Controls.GARRERIAComboCom cboVehicle_Quality_Id;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVolume_Total;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Hire_Outside;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupVolumne;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel panelVolume;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVolume_Compartment_8;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVolume_Compartment_7;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVolume_Compartment_6;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVolume_Compartment_5;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVolume_Compartment_4;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVolume_Compartment_3;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVolume_Compartment_2;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVolume_Compartment_1;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtVehicle_Load_Ratio;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtID_Pr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboVehicle_Type_Of_Id;
    }
}
