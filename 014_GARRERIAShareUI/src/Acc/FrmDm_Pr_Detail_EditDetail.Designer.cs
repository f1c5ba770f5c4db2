using System;

namespace GARRERIA.ShareUI.Acc {
    public sealed partial class FrmDm_Pr_Detail_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail {
        private void InitializeComponent() {
            this.TextField12 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField11 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField10 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField9 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.GroupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.TextField8 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField7 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField6 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField5 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.GroupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.Button2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.TextField17 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField16 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField15 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField14 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField13 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Button1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ComboBox9 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBox10 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBox7 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBox2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBox1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.TextField3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.CheckBox1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.PrimaryText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.NameIdBox1 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ComboBox5 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBox3 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBox4 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBox6 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.GroupBox3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ComboBox11 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.TextField21 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField20 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField19 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField22 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextField18 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ComboBox8 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.NameIdBox5 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.NameIdBox3 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.NameIdBox4 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.NameIdBox2 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.NameIdBox6 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.CheckBox4 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.NumericBox1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.CheckBox3 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CheckBox2 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox2)).BeginInit();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox3)).BeginInit();
            this.GroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1183, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.GroupBox3);
            this.palMain.Controls.Add(this.GroupBox1);
            this.palMain.Controls.Add(this.GroupBox2);
            this.palMain.Location = new System.Drawing.Point(5, 32);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(1172, 534);
            this.palMain.TabIndex = 1;
            // 
            // TextField12
            // 
            this.TextField12.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField12.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField12.HelpText = "";
            this.TextField12.LabelLength = 1;
            this.TextField12.LabelText = "Mã Phi";
            this.TextField12.Location = new System.Drawing.Point(10, 19);
            this.TextField12.Name = "txt_ma_ct";
            this.TextField12.Size = new System.Drawing.Size(179, 24);
            this.TextField12.TabIndex = 0;
            this.TextField12.Text = "Mã Phi";
            // 
            // TextField11
            // 
            this.TextField11.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField11.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField11.HelpText = "";
            this.TextField11.LabelLength = 1;
            this.TextField11.LabelText = "Mã sau Thuế";
            this.TextField11.Location = new System.Drawing.Point(580, 19);
            this.TextField11.Name = "txt_ma_post";
            this.TextField11.Size = new System.Drawing.Size(127, 24);
            this.TextField11.TabIndex = 1;
            this.TextField11.Text = "Mã sau Thuế";
            // 
            // TextField10
            // 
            this.TextField10.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField10.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField10.HelpText = "";
            this.TextField10.LabelLength = 1;
            this.TextField10.LabelText = "Mã Thẻ";
            this.TextField10.Location = new System.Drawing.Point(227, 19);
            this.TextField10.Name = "txt_ma_the";
            this.TextField10.Size = new System.Drawing.Size(86, 24);
            this.TextField10.TabIndex = 2;
            this.TextField10.Text = "Mã Thẻ";
            // 
            // TextField9
            // 
            this.TextField9.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField9.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField9.HelpText = "";
            this.TextField9.LabelLength = 1;
            this.TextField9.LabelText = "Loại DM";
            this.TextField9.Location = new System.Drawing.Point(347, 19);
            this.TextField9.Name = "txt_loai_dm";
            this.TextField9.Size = new System.Drawing.Size(119, 24);
            this.TextField9.TabIndex = 3;
            this.TextField9.Text = "Loại DM";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.TextField10);
            this.GroupBox2.Controls.Add(this.TextField11);
            this.GroupBox2.Controls.Add(this.TextField12);
            this.GroupBox2.Location = new System.Drawing.Point(10, 10);
            this.GroupBox2.Name = "palCode";
            this.GroupBox2.Size = new System.Drawing.Size(1160, 186);
            this.GroupBox2.TabIndex = 26;
            this.GroupBox2.Text = "Thông tin chung";
            // 
            // TextField8
            // 
            this.TextField8.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField8.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField8.HelpText = "";
            this.TextField8.LabelLength = 1;
            this.TextField8.LabelText = "Số lượng";
            this.TextField8.Location = new System.Drawing.Point(311, 19);
            this.TextField8.Name = "txt_t_n_ssdd";
            this.TextField8.Size = new System.Drawing.Size(154, 24);
            this.TextField8.TabIndex = 81;
            this.TextField8.Text = "Số lượng";
            // 
            // TextField7
            // 
            this.TextField7.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField7.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField7.HelpText = "";
            this.TextField7.LabelLength = 1;
            this.TextField7.LabelText = "Giá trị tờ khai trả VN";
            this.TextField7.Location = new System.Drawing.Point(728, 19);
            this.TextField7.Name = "t_gia_tri_t_u";
            this.TextField7.Size = new System.Drawing.Size(222, 24);
            this.TextField7.TabIndex = 80;
            this.TextField7.Text = "Giá trị tờ khai trả VN";
            // 
            // TextField6
            // 
            this.TextField6.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField6.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField6.HelpText = "";
            this.TextField6.LabelLength = 1;
            this.TextField6.LabelText = "Số khả bán";
            this.TextField6.Location = new System.Drawing.Point(728, 49);
            this.TextField6.Name = "t_tra_so_kha_ban";
            this.TextField6.Size = new System.Drawing.Size(172, 24);
            this.TextField6.TabIndex = 76;
            this.TextField6.Text = "Số khả bán";
            // 
            // TextField5
            // 
            this.TextField5.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField5.HelpText = "";
            this.TextField5.LabelLength = 1;
            this.TextField5.LabelText = "Đơn giá tính";
            this.TextField5.Location = new System.Drawing.Point(728, 111);
            this.TextField5.Name = "t_don_gia";
            this.TextField5.Size = new System.Drawing.Size(172, 24);
            this.TextField5.TabIndex = 71;
            this.TextField5.Text = "Đơn giá tính";
            // 
            // TextField4
            // 
            this.TextField4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField4.HelpText = "";
            this.TextField4.LabelLength = 1;
            this.TextField4.LabelText = "Giá trị";
            this.TextField4.Location = new System.Drawing.Point(728, 80);
            this.TextField4.Name = "t_gia_tri";
            this.TextField4.Size = new System.Drawing.Size(172, 24);
            this.TextField4.TabIndex = 67;
            this.TextField4.Text = "Giá trị";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Appearance.Font = new System.Drawing.Font("Times New Roman", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.GroupBox1.Appearance.Options.UseFont = true;
            this.GroupBox1.Controls.Add(this.Button2);
            this.GroupBox1.Controls.Add(this.TextField17);
            this.GroupBox1.Controls.Add(this.TextField16);
            this.GroupBox1.Controls.Add(this.TextField15);
            this.GroupBox1.Controls.Add(this.TextField14);
            this.GroupBox1.Controls.Add(this.TextField13);
            this.GroupBox1.Controls.Add(this.Button1);
            this.GroupBox1.Controls.Add(this.ComboBox9);
            this.GroupBox1.Location = new System.Drawing.Point(10, 202);
            this.GroupBox1.Name = "pal_nangraodautu";
            this.GroupBox1.Size = new System.Drawing.Size(1160, 186);
            this.GroupBox1.TabIndex = 29;
            this.GroupBox1.Text = "Quản lý kế hoạch mua";
            // 
            // Button2
            // 
            this.Button2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(67)))), ((int)(((byte)(49)))), ((int)(((byte)(255)))));
            this.Button2.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.Button2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Button2.Appearance.Options.UseBackColor = true;
            this.Button2.Appearance.Options.UseFont = true;
            this.Button2.Appearance.Options.UseForeColor = true;
            this.Button2.HelpText = "";
            this.Button2.Location = new System.Drawing.Point(195, 89);
            this.Button2.Name = "btnXoa";
            this.Button2.Size = new System.Drawing.Size(75, 25);
            this.Button2.TabIndex = 77;
            this.Button2.Text = "Xoá";
            this.Button2.Click += new System.EventHandler(this.OnOpenJobListClick);
            // 
            // TextField17
            // 
            this.TextField17.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField17.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField17.HelpText = "";
            this.TextField17.LabelLength = 1;
            this.TextField17.LabelText = "Thuyết Minh";
            this.TextField17.Location = new System.Drawing.Point(567, 80);
            this.TextField17.Name = "txt_thuyet_minh";
            this.TextField17.Size = new System.Drawing.Size(140, 24);
            this.TextField17.TabIndex = 78;
            this.TextField17.Text = "Thuyết Minh";
            // 
            // TextField16
            // 
            this.TextField16.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField16.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField16.HelpText = "";
            this.TextField16.LabelLength = 1;
            this.TextField16.LabelText = "Số CK";
            this.TextField16.Location = new System.Drawing.Point(353, 140);
            this.TextField16.Name = "txt_so_ck";
            this.TextField16.Size = new System.Drawing.Size(113, 24);
            this.TextField16.TabIndex = 84;
            this.TextField16.Text = "Số CK";
            // 
            // TextField15
            // 
            this.TextField15.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField15.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField15.HelpText = "";
            this.TextField15.LabelLength = 1;
            this.TextField15.LabelText = "Số TK";
            this.TextField15.Location = new System.Drawing.Point(10, 50);
            this.TextField15.Name = "txt_tk_noi_bo";
            this.TextField15.Size = new System.Drawing.Size(132, 24);
            this.TextField15.TabIndex = 85;
            this.TextField15.Text = "Số TK";
            // 
            // TextField14
            // 
            this.TextField14.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField14.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField14.HelpText = "";
            this.TextField14.LabelLength = 1;
            this.TextField14.LabelText = "Số hóa đơn";
            this.TextField14.Location = new System.Drawing.Point(194, 49);
            this.TextField14.Name = "txt_hoa_don";
            this.TextField14.Size = new System.Drawing.Size(183, 24);
            this.TextField14.TabIndex = 86;
            this.TextField14.Text = "Số hóa đơn";
            // 
            // TextField13
            // 
            this.TextField13.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField13.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField13.HelpText = "";
            this.TextField13.LabelLength = 1;
            this.TextField13.LabelText = "Mã NGV";
            this.TextField13.Location = new System.Drawing.Point(697, 19);
            this.TextField13.Name = "txt_ma_ngv";
            this.TextField13.Size = new System.Drawing.Size(115, 24);
            this.TextField13.TabIndex = 5;
            this.TextField13.Text = "Mã NGV";
            // 
            // Button1
            // 
            this.Button1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(67)))), ((int)(((byte)(49)))), ((int)(((byte)(255)))));
            this.Button1.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.Button1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Button1.Appearance.Options.UseBackColor = true;
            this.Button1.Appearance.Options.UseFont = true;
            this.Button1.Appearance.Options.UseForeColor = true;
            this.Button1.HelpText = "";
            this.Button1.Location = new System.Drawing.Point(114, 89);
            this.Button1.Name = "btn_Them";
            this.Button1.Size = new System.Drawing.Size(75, 25);
            this.Button1.TabIndex = 75;
            this.Button1.Text = "Thêm";
            this.Button1.Click += new System.EventHandler(this.OnValidateRowClick);
            // 
            // ComboBox9
            // 
            this.ComboBox9.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox9.HelpText = "";
            this.ComboBox9.IsChanged = false;
            this.ComboBox9.LabelLength = 1;
            this.ComboBox9.LabelText = "QTKD";
            this.ComboBox9.Location = new System.Drawing.Point(10, 110);
            this.ComboBox9.Name = "cbo_ma_qtkd";
            this.ComboBox9.Size = new System.Drawing.Size(157, 24);
            this.ComboBox9.TabIndex = 74;
            this.ComboBox9.Text = "QTKD";
            this.ComboBox9.ComboChange += new System.EventHandler(this.OnTypeComboChanged);
            // 
            // ComboBox10
            // 
            this.ComboBox10.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox10.HelpText = "";
            this.ComboBox10.IsChanged = false;
            this.ComboBox10.LabelLength = 1;
            this.ComboBox10.LabelText = "HĐ bán";
            this.ComboBox10.Location = new System.Drawing.Point(700, 80);
            this.ComboBox10.Name = "cbo_ma_hdong_ban";
            this.ComboBox10.Size = new System.Drawing.Size(133, 24);
            this.ComboBox10.TabIndex = 73;
            this.ComboBox10.Text = "HĐ bán";
            // 
            // ComboBox7
            // 
            this.ComboBox7.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox7.HelpText = "";
            this.ComboBox7.IsChanged = false;
            this.ComboBox7.LabelLength = 1;
            this.ComboBox7.LabelText = "NGVV";
            this.ComboBox7.Location = new System.Drawing.Point(184, 109);
            this.ComboBox7.Name = "cbo_ma_ngvv";
            this.ComboBox7.Size = new System.Drawing.Size(86, 24);
            this.ComboBox7.TabIndex = 72;
            this.ComboBox7.Text = "NGVV";
            this.ComboBox7.ComboChange += new System.EventHandler(this.OnLookupComboChanged);
            // 
            // ComboBox2
            // 
            this.ComboBox2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox2.HelpText = "";
            this.ComboBox2.IsChanged = false;
            this.ComboBox2.LabelLength = 1;
            this.ComboBox2.LabelText = "Mặt hàng";
            this.ComboBox2.Location = new System.Drawing.Point(728, 49);
            this.ComboBox2.Name = "cbo_mat_hang";
            this.ComboBox2.Size = new System.Drawing.Size(145, 24);
            this.ComboBox2.TabIndex = 70;
            this.ComboBox2.Text = "Mặt hàng";
            this.ComboBox2.ComboChange += new System.EventHandler(this.OnNewRecordShown);
            // 
            // ComboBox1
            // 
            this.ComboBox1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox1.HelpText = "";
            this.ComboBox1.IsChanged = false;
            this.ComboBox1.LabelLength = 1;
            this.ComboBox1.LabelText = "Nhóm";
            this.ComboBox1.Location = new System.Drawing.Point(10, 80);
            this.ComboBox1.Name = "cbo_ma_sp";
            this.ComboBox1.Size = new System.Drawing.Size(123, 24);
            this.ComboBox1.TabIndex = 69;
            this.ComboBox1.Text = "Nhóm";
            // 
            // TextField3
            // 
            this.TextField3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField3.HelpText = "";
            this.TextField3.LabelLength = 1;
            this.TextField3.LabelText = "Định lượng đầu tư";
            this.TextField3.Location = new System.Drawing.Point(470, 19);
            this.TextField3.Name = "txt_n_han_tt";
            this.TextField3.Size = new System.Drawing.Size(213, 24);
            this.TextField3.TabIndex = 82;
            this.TextField3.Text = "Định lượng đầu tư";
            // 
            // TextField2
            // 
            this.TextField2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField2.HelpText = "";
            this.TextField2.LabelLength = 1;
            this.TextField2.LabelText = "Mã kho";
            this.TextField2.Location = new System.Drawing.Point(10, 140);
            this.TextField2.Name = "txt_ma_kho";
            this.TextField2.Size = new System.Drawing.Size(174, 24);
            this.TextField2.TabIndex = 21;
            this.TextField2.Text = "Mã kho";
            // 
            // CheckBox1
            // 
            this.CheckBox1.HelpText = "";
            this.CheckBox1.LabelLenght = 51;
            this.CheckBox1.LabelText = "Tờ khai";
            this.CheckBox1.Location = new System.Drawing.Point(767, 14);
            this.CheckBox1.Name = "chk_check_t_gt_tu";
            this.CheckBox1.Size = new System.Drawing.Size(72, 24);
            this.CheckBox1.TabIndex = 66;
            this.CheckBox1.Text = "Tờ khai";
            // 
            // PrimaryText
            // 
            this.PrimaryText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.PrimaryText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.PrimaryText.HelpText = "";
            this.PrimaryText.LabelLength = 1;
            this.PrimaryText.LabelText = "Số kiện";
            this.PrimaryText.Location = new System.Drawing.Point(10, 19);
            this.PrimaryText.Name = "txt_sk_hachtoan";
            this.PrimaryText.Size = new System.Drawing.Size(145, 24);
            this.PrimaryText.TabIndex = 10;
            this.PrimaryText.Text = "Số kiện";
            // 
            // NameIdBox1
            // 
            this.NameIdBox1.DisplayName = "";
            this.NameIdBox1.HelpText = "";
            this.NameIdBox1.IsChanged = false;
            this.NameIdBox1.LabelLength = 3;
            this.NameIdBox1.LabelText = "Vụ việc:";
            this.NameIdBox1.Location = new System.Drawing.Point(10, 164);
            this.NameIdBox1.Name = "ntxt_ma_vv";
            this.NameIdBox1.Size = new System.Drawing.Size(240, 24);
            this.NameIdBox1.TabIndex = 31;
            this.NameIdBox1.Text = "Vụ việc:";
            this.NameIdBox1.TextIDLength = 8;
            this.NameIdBox1.TextNameLength = 20;
            this.NameIdBox1.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClicked);
            this.NameIdBox1.Leave += new System.EventHandler(this.OnMaintenanceClicked);
            // 
            // ComboBox5
            // 
            this.ComboBox5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox5.HelpText = "";
            this.ComboBox5.IsChanged = false;
            this.ComboBox5.LabelLength = 1;
            this.ComboBox5.LabelText = "Loại tiền";
            this.ComboBox5.Location = new System.Drawing.Point(300, 140);
            this.ComboBox5.Name = "cbo_loai_renbevan";
            this.ComboBox5.Size = new System.Drawing.Size(167, 24);
            this.ComboBox5.TabIndex = 24;
            this.ComboBox5.Text = "Loại tiền";
            // 
            // ComboBox3
            // 
            this.ComboBox3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox3.HelpText = "";
            this.ComboBox3.IsChanged = false;
            this.ComboBox3.LabelLength = 1;
            this.ComboBox3.LabelText = "NGV";
            this.ComboBox3.Location = new System.Drawing.Point(665, 140);
            this.ComboBox3.Name = "cbo_ngv";
            this.ComboBox3.Size = new System.Drawing.Size(168, 24);
            this.ComboBox3.TabIndex = 28;
            this.ComboBox3.Text = "NGV";
            // 
            // ComboBox4
            // 
            this.ComboBox4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox4.HelpText = "";
            this.ComboBox4.IsChanged = false;
            this.ComboBox4.LabelLength = 1;
            this.ComboBox4.LabelText = "Ngoại tệ";
            this.ComboBox4.Location = new System.Drawing.Point(480, 140);
            this.ComboBox4.Name = "cbo_ma_nt";
            this.ComboBox4.Size = new System.Drawing.Size(180, 24);
            this.ComboBox4.TabIndex = 30;
            this.ComboBox4.Text = "Ngoại tệ";
            this.ComboBox4.Visible = false;
            // 
            // ComboBox6
            // 
            this.ComboBox6.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox6.HelpText = "";
            this.ComboBox6.IsChanged = false;
            this.ComboBox6.LabelLength = 1;
            this.ComboBox6.LabelText = "ĐVCS";
            this.ComboBox6.Location = new System.Drawing.Point(840, 140);
            this.ComboBox6.Name = "cbo_ma_dvcs";
            this.ComboBox6.Size = new System.Drawing.Size(109, 24);
            this.ComboBox6.TabIndex = 29;
            this.ComboBox6.Text = "ĐVCS";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.ComboBox2);
            this.GroupBox3.Controls.Add(this.ComboBox11);
            this.GroupBox3.Controls.Add(this.PrimaryText);
            this.GroupBox3.Controls.Add(this.TextField2);
            this.GroupBox3.Controls.Add(this.TextField3);
            this.GroupBox3.Controls.Add(this.TextField4);
            this.GroupBox3.Controls.Add(this.ComboBox7);
            this.GroupBox3.Controls.Add(this.ComboBox10);
            this.GroupBox3.Controls.Add(this.TextField9);
            this.GroupBox3.Controls.Add(this.TextField7);
            this.GroupBox3.Controls.Add(this.TextField6);
            this.GroupBox3.Controls.Add(this.TextField21);
            this.GroupBox3.Controls.Add(this.TextField8);
            this.GroupBox3.Controls.Add(this.TextField20);
            this.GroupBox3.Controls.Add(this.TextField5);
            this.GroupBox3.Controls.Add(this.TextField19);
            this.GroupBox3.Controls.Add(this.TextField22);
            this.GroupBox3.Controls.Add(this.ComboBox5);
            this.GroupBox3.Controls.Add(this.ComboBox6);
            this.GroupBox3.Controls.Add(this.NameIdBox1);
            this.GroupBox3.Controls.Add(this.TextField18);
            this.GroupBox3.Controls.Add(this.ComboBox8);
            this.GroupBox3.Controls.Add(this.ComboBox4);
            this.GroupBox3.Controls.Add(this.ComboBox3);
            this.GroupBox3.Controls.Add(this.NameIdBox5);
            this.GroupBox3.Controls.Add(this.NameIdBox3);
            this.GroupBox3.Controls.Add(this.NameIdBox4);
            this.GroupBox3.Controls.Add(this.NameIdBox2);
            this.GroupBox3.Controls.Add(this.NameIdBox6);
            this.GroupBox3.Controls.Add(this.ComboBox1);
            this.GroupBox3.Controls.Add(this.CheckBox4);
            this.GroupBox3.Controls.Add(this.NumericBox1);
            this.GroupBox3.Controls.Add(this.CheckBox3);
            this.GroupBox3.Controls.Add(this.CheckBox2);
            this.GroupBox3.Controls.Add(this.CheckBox1);
            this.GroupBox3.Location = new System.Drawing.Point(10, 394);
            this.GroupBox3.Name = "pal_btran";
            this.GroupBox3.Size = new System.Drawing.Size(1160, 186);
            this.GroupBox3.TabIndex = 30;
            this.GroupBox3.Text = "Bán hàng";
            // 
            // ComboBox11
            // 
            this.ComboBox11.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox11.HelpText = "";
            this.ComboBox11.IsChanged = false;
            this.ComboBox11.LabelLength = 1;
            this.ComboBox11.LabelText = "Kênh bán";
            this.ComboBox11.Location = new System.Drawing.Point(798, 14);
            this.ComboBox11.Name = "cbo_ma_kenh_ban";
            this.ComboBox11.Size = new System.Drawing.Size(151, 24);
            this.ComboBox11.TabIndex = 88;
            this.ComboBox11.Text = "Kênh bán";
            this.ComboBox11.Visible = false;
            this.ComboBox11.ComboChange += new System.EventHandler(this.OnCategoryComboChanged);
            // 
            // TextField21
            // 
            this.TextField21.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField21.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField21.HelpText = "";
            this.TextField21.LabelLength = 1;
            this.TextField21.LabelText = "So PS Có";
            this.TextField21.Location = new System.Drawing.Point(1016, 110);
            this.TextField21.Name = "txt_ma_ps_co";
            this.TextField21.Size = new System.Drawing.Size(140, 24);
            this.TextField21.TabIndex = 87;
            this.TextField21.Text = "So PS Có";
            // 
            // TextField20
            // 
            this.TextField20.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField20.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField20.HelpText = "";
            this.TextField20.LabelLength = 1;
            this.TextField20.LabelText = "So PS Nợ";
            this.TextField20.Location = new System.Drawing.Point(360, 110);
            this.TextField20.Name = "txt_ma_ps_no";
            this.TextField20.Size = new System.Drawing.Size(139, 24);
            this.TextField20.TabIndex = 86;
            this.TextField20.Text = "So PS Nợ";
            // 
            // TextField19
            // 
            this.TextField19.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField19.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField19.HelpText = "";
            this.TextField19.LabelLength = 1;
            this.TextField19.LabelText = "Số HĐVAT";
            this.TextField19.Location = new System.Drawing.Point(798, 80);
            this.TextField19.Name = "ntxt_sk_vat";
            this.TextField19.Size = new System.Drawing.Size(216, 24);
            this.TextField19.TabIndex = 84;
            this.TextField19.Text = "Số HĐVAT";
            // 
            // TextField22
            // 
            this.TextField22.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField22.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField22.HelpText = "";
            this.TextField22.LabelLength = 1;
            this.TextField22.LabelText = "Mã TĐM";
            this.TextField22.Location = new System.Drawing.Point(511, 19);
            this.TextField22.Name = "ntxt_ma_tdm";
            this.TextField22.Size = new System.Drawing.Size(185, 24);
            this.TextField22.TabIndex = 83;
            this.TextField22.Text = "Mã TĐM";
            // 
            // TextField18
            // 
            this.TextField18.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextField18.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextField18.HelpText = "";
            this.TextField18.LabelLength = 1;
            this.TextField18.LabelText = "Mã HĐ";
            this.TextField18.Location = new System.Drawing.Point(480, 50);
            this.TextField18.Name = "ntxt_ma_hd";
            this.TextField18.Size = new System.Drawing.Size(214, 24);
            this.TextField18.TabIndex = 82;
            this.TextField18.Text = "Mã HĐ";
            this.TextField18.Visible = false;
            // 
            // ComboBox8
            // 
            this.ComboBox8.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox8.HelpText = "";
            this.ComboBox8.IsChanged = false;
            this.ComboBox8.LabelLength = 1;
            this.ComboBox8.LabelText = "Vụ việc";
            this.ComboBox8.Location = new System.Drawing.Point(340, 19);
            this.ComboBox8.Name = "cbo_ma_vu_viec";
            this.ComboBox8.Size = new System.Drawing.Size(165, 24);
            this.ComboBox8.TabIndex = 81;
            this.ComboBox8.Text = "Vụ việc";
            this.ComboBox8.ComboChange += new System.EventHandler(this.OnStatusComboChanged);
            // 
            // NameIdBox5
            // 
            this.NameIdBox5.DisplayName = "";
            this.NameIdBox5.HelpText = "";
            this.NameIdBox5.IsChanged = false;
            this.NameIdBox5.LabelLength = 1;
            this.NameIdBox5.LabelText = "Mã DDH";
            this.NameIdBox5.Location = new System.Drawing.Point(10, 80);
            this.NameIdBox5.Name = "ntxt_order_list_code";
            this.NameIdBox5.Size = new System.Drawing.Size(188, 24);
            this.NameIdBox5.TabIndex = 53;
            this.NameIdBox5.Text = "Mã DDH";
            this.NameIdBox5.TextIDLength = 8;
            this.NameIdBox5.TextNameLength = 20;
            this.NameIdBox5.Visible = false;
            this.NameIdBox5.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClicked);
            this.NameIdBox5.Leave += new System.EventHandler(this.OnMaintenanceClicked);
            // 
            // NameIdBox3
            // 
            this.NameIdBox3.DisplayName = "";
            this.NameIdBox3.HelpText = "";
            this.NameIdBox3.IsChanged = false;
            this.NameIdBox3.LabelLength = 1;
            this.NameIdBox3.LabelText = "Nhân viên 1";
            this.NameIdBox3.Location = new System.Drawing.Point(10, 19);
            this.NameIdBox3.Name = "ntxt_ma_td1";
            this.NameIdBox3.Size = new System.Drawing.Size(314, 24);
            this.NameIdBox3.TabIndex = 50;
            this.NameIdBox3.Text = "Nhân viên 1";
            this.NameIdBox3.TextIDLength = 15;
            this.NameIdBox3.TextNameLength = 20;
            this.NameIdBox3.Visible = false;
            this.NameIdBox3.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClicked);
            this.NameIdBox3.Leave += new System.EventHandler(this.OnMaintenanceClicked);
            // 
            // NameIdBox4
            // 
            this.NameIdBox4.DisplayName = "";
            this.NameIdBox4.HelpText = "";
            this.NameIdBox4.IsChanged = false;
            this.NameIdBox4.LabelLength = 1;
            this.NameIdBox4.LabelText = "Nhân viên 3";
            this.NameIdBox4.Location = new System.Drawing.Point(153, 110);
            this.NameIdBox4.Name = "ntxt_ma_td3";
            this.NameIdBox4.Size = new System.Drawing.Size(198, 24);
            this.NameIdBox4.TabIndex = 56;
            this.NameIdBox4.Text = "Nhân viên 3";
            this.NameIdBox4.TextIDLength = 15;
            this.NameIdBox4.TextNameLength = 20;
            this.NameIdBox4.Visible = false;
            this.NameIdBox4.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClicked);
            this.NameIdBox4.Leave += new System.EventHandler(this.OnMaintenanceClicked);
            // 
            // NameIdBox2
            // 
            this.NameIdBox2.DisplayName = "";
            this.NameIdBox2.HelpText = "";
            this.NameIdBox2.IsChanged = false;
            this.NameIdBox2.LabelLength = 1;
            this.NameIdBox2.LabelText = "Nhân viên 2";
            this.NameIdBox2.Location = new System.Drawing.Point(10, 50);
            this.NameIdBox2.Name = "ntxt_ma_td2";
            this.NameIdBox2.Size = new System.Drawing.Size(251, 24);
            this.NameIdBox2.TabIndex = 55;
            this.NameIdBox2.Text = "Nhân viên 2";
            this.NameIdBox2.TextIDLength = 15;
            this.NameIdBox2.TextNameLength = 20;
            this.NameIdBox2.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClicked);
            this.NameIdBox2.Leave += new System.EventHandler(this.OnMaintenanceClicked);
            // 
            // NameIdBox6
            // 
            this.NameIdBox6.DisplayName = "";
            this.NameIdBox6.HelpText = "";
            this.NameIdBox6.IsChanged = false;
            this.NameIdBox6.LabelLength = 1;
            this.NameIdBox6.LabelText = "Bộ phận";
            this.NameIdBox6.Location = new System.Drawing.Point(358, 80);
            this.NameIdBox6.Name = "ntxt_ma_bp";
            this.NameIdBox6.Size = new System.Drawing.Size(235, 24);
            this.NameIdBox6.TabIndex = 60;
            this.NameIdBox6.Text = "Bộ phận";
            this.NameIdBox6.TextIDLength = 4;
            this.NameIdBox6.TextNameLength = 10;
            this.NameIdBox6.Visible = false;
            this.NameIdBox6.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClicked);
            this.NameIdBox6.Leave += new System.EventHandler(this.OnMaintenanceClicked);
            // 
            // CheckBox4
            // 
            this.CheckBox4.HelpText = "";
            this.CheckBox4.LabelLenght = 50;
            this.CheckBox4.LabelText = "Là nhóm";
            this.CheckBox4.Location = new System.Drawing.Point(970, 19);
            this.CheckBox4.Name = "chk_is_group";
            this.CheckBox4.Size = new System.Drawing.Size(96, 24);
            this.CheckBox4.TabIndex = 79;
            this.CheckBox4.Text = "Là nhóm";
            this.CheckBox4.Visible = false;
            // 
            // NumericBox1
            // 
            this.NumericBox1.HelpText = "";
            this.NumericBox1.IsChanged = false;
            this.NumericBox1.LabelLength = 1;
            this.NumericBox1.LabelText = "Số lượng";
            this.NumericBox1.Location = new System.Drawing.Point(455, 140);
            this.NumericBox1.Max = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.NumericBox1.Min = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.NumericBox1.Name = "t_so_luong";
            this.NumericBox1.Size = new System.Drawing.Size(196, 24);
            this.NumericBox1.TabIndex = 87;
            this.NumericBox1.Text = "Số lượng";
            this.NumericBox1.Visible = false;
            // 
            // CheckBox3
            // 
            this.CheckBox3.HelpText = "";
            this.CheckBox3.LabelLenght = 50;
            this.CheckBox3.LabelText = "Hiển thị tên";
            this.CheckBox3.Location = new System.Drawing.Point(40, 140);
            this.CheckBox3.Name = "txt_ngv_display";
            this.CheckBox3.Size = new System.Drawing.Size(98, 24);
            this.CheckBox3.TabIndex = 89;
            this.CheckBox3.Text = "Hiển thị tên";
            // 
            // CheckBox2
            // 
            this.CheckBox2.HelpText = "";
            this.CheckBox2.LabelLenght = 56;
            this.CheckBox2.LabelText = "Tái nhập";
            this.CheckBox2.Location = new System.Drawing.Point(838, 110);
            this.CheckBox2.Name = "chk_check_type_kh";
            this.CheckBox2.Size = new System.Drawing.Size(90, 24);
            this.CheckBox2.TabIndex = 89;
            this.CheckBox2.Text = "Tái nhập";
            this.CheckBox2.Visible = false;
            // 
            // FrmDm_Pr_Detail_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1183, 571);
            this.Name = "FrmDm_Pr_Detail_EditDetail";
            this.Text = "FrmDm_Pr_Detail_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox2)).EndInit();
            this.GroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox3)).EndInit();
            this.GroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
