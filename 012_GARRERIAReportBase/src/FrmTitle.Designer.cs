namespace GARRERIA.ReportBase
{
    partial class FrmTitle
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置控制項則為 true，否則為 false。</param>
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

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.text_lbl = new DevExpress.XtraEditors.TextEdit();
            this.date_lbl = new DevExpress.XtraEditors.TextEdit();
            this.q1 = new DevExpress.XtraEditors.TextEdit();
            this.q1_name = new DevExpress.XtraEditors.TextEdit();
            this.q2_name = new DevExpress.XtraEditors.TextEdit();
            this.q2 = new DevExpress.XtraEditors.TextEdit();
            this.q3_name = new DevExpress.XtraEditors.TextEdit();
            this.q3 = new DevExpress.XtraEditors.TextEdit();
            this.q4_name = new DevExpress.XtraEditors.TextEdit();
            this.q4 = new DevExpress.XtraEditors.TextEdit();
            this.OK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.Cancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.q5 = new DevExpress.XtraEditors.TextEdit();
            this.q5_name = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_lbl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_lbl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q1_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q2_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q3_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q4_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.q5_name.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.textEdit2);
            this.groupBox.Controls.Add(this.Cancel);
            this.groupBox.Controls.Add(this.OK);
            this.groupBox.Controls.Add(this.pictureBox2);
            this.groupBox.Controls.Add(this.q5_name);
            this.groupBox.Controls.Add(this.q5);
            this.groupBox.Controls.Add(this.q4_name);
            this.groupBox.Controls.Add(this.q4);
            this.groupBox.Controls.Add(this.q3_name);
            this.groupBox.Controls.Add(this.q3);
            this.groupBox.Controls.Add(this.q2_name);
            this.groupBox.Controls.Add(this.q2);
            this.groupBox.Controls.Add(this.q1_name);
            this.groupBox.Controls.Add(this.q1);
            this.groupBox.Controls.Add(this.date_lbl);
            this.groupBox.Controls.Add(this.text_lbl);
            this.groupBox.Controls.Add(this.comboBoxEdit5);
            this.groupBox.Controls.Add(this.comboBoxEdit4);
            this.groupBox.Controls.Add(this.comboBoxEdit3);
            this.groupBox.Controls.Add(this.comboBoxEdit2);
            this.groupBox.Controls.Add(this.comboBoxEdit1);
            this.groupBox.Controls.Add(this.txtName);
            this.groupBox.Controls.Add(this.pictureBox1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Blue";
            this.groupBox.Size = new System.Drawing.Size(565, 428);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(49, 15);
            this.txtName.Name = "txtName";
            this.txtName.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.txtName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtName.Text = "Report_Name";
            this.txtName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtName.Size = new System.Drawing.Size(467, 20);
            this.txtName.TabIndex = 0;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(49, 45);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.comboBoxEdit1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboBoxEdit1.Text = "Filter_Name_1";
            this.comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.comboBoxEdit1.Size = new System.Drawing.Size(125, 20);
            this.comboBoxEdit1.TabIndex = 1;
            this.comboBoxEdit1.GotFocus += new System.EventHandler(this.FrmBaseForm_GotFocus);
            this.comboBoxEdit1.LostFocus += new System.EventHandler(this.FrmBaseForm_LostFocus);
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit2.Location = new System.Drawing.Point(181, 45);
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.comboBoxEdit2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboBoxEdit2.Text = "Filter_Name_2";
            this.comboBoxEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.comboBoxEdit2.Size = new System.Drawing.Size(125, 20);
            this.comboBoxEdit2.TabIndex = 2;
            this.comboBoxEdit2.GotFocus += new System.EventHandler(this.FrmBaseForm_GotFocus);
            this.comboBoxEdit2.LostFocus += new System.EventHandler(this.FrmBaseForm_LostFocus);
            // 
            // comboBoxEdit3
            // 
            this.comboBoxEdit3.Location = new System.Drawing.Point(313, 45);
            this.comboBoxEdit3.Name = "comboBoxEdit3";
            this.comboBoxEdit3.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.comboBoxEdit3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboBoxEdit3.Text = "Filter_Name_3";
            this.comboBoxEdit3.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.comboBoxEdit3.Size = new System.Drawing.Size(125, 20);
            this.comboBoxEdit3.TabIndex = 3;
            this.comboBoxEdit3.GotFocus += new System.EventHandler(this.FrmBaseForm_GotFocus);
            this.comboBoxEdit3.LostFocus += new System.EventHandler(this.FrmBaseForm_LostFocus);
            // 
            // comboBoxEdit4
            // 
            this.comboBoxEdit4.Location = new System.Drawing.Point(444, 45);
            this.comboBoxEdit4.Name = "comboBoxEdit4";
            this.comboBoxEdit4.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.comboBoxEdit4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboBoxEdit4.Text = "Filter_Name_4";
            this.comboBoxEdit4.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.comboBoxEdit4.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit4.TabIndex = 4;
            this.comboBoxEdit4.GotFocus += new System.EventHandler(this.FrmBaseForm_GotFocus);
            this.comboBoxEdit4.LostFocus += new System.EventHandler(this.FrmBaseForm_LostFocus);
            // 
            // comboBoxEdit5
            // 
            this.comboBoxEdit5.Location = new System.Drawing.Point(549, 45);
            this.comboBoxEdit5.Name = "comboBoxEdit5";
            this.comboBoxEdit5.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.comboBoxEdit5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboBoxEdit5.Text = "Filter_Name_5";
            this.comboBoxEdit5.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.comboBoxEdit5.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit5.TabIndex = 5;
            this.comboBoxEdit5.GotFocus += new System.EventHandler(this.FrmBaseForm_GotFocus);
            this.comboBoxEdit5.LostFocus += new System.EventHandler(this.FrmBaseForm_LostFocus);
            // 
            // text_lbl
            // 
            this.text_lbl.Location = new System.Drawing.Point(49, 75);
            this.text_lbl.Name = "text_lbl";
            this.text_lbl.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.text_lbl.ForeColor = System.Drawing.SystemColors.GrayText;
            this.text_lbl.Text = "Report_Period";
            this.text_lbl.Properties.Appearance.Options.UseTextOptions = true;
            this.text_lbl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.text_lbl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.text_lbl.Size = new System.Drawing.Size(125, 20);
            this.text_lbl.TabIndex = 6;
            // 
            // date_lbl
            // 
            this.date_lbl.Location = new System.Drawing.Point(181, 75);
            this.date_lbl.Name = "date_lbl";
            this.date_lbl.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.date_lbl.ForeColor = System.Drawing.SystemColors.GrayText;
            this.date_lbl.Text = "Print_Date";
            this.date_lbl.Properties.Appearance.Options.UseTextOptions = true;
            this.date_lbl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.date_lbl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.date_lbl.Size = new System.Drawing.Size(260, 20);
            this.date_lbl.TabIndex = 7;
            // 
            // q1
            // 
            this.q1.Location = new System.Drawing.Point(211, 182);
            this.q1.Name = "q1";
            this.q1.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q1.Text = "Footer";
            this.q1.Properties.Appearance.Options.UseTextOptions = true;
            this.q1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q1.Size = new System.Drawing.Size(140, 20);
            this.q1.TabIndex = 21;
            // 
            // q1_name
            // 
            this.q1_name.Location = new System.Drawing.Point(48, 402);
            this.q1_name.Name = "q1_name";
            this.q1_name.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q1_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q1_name.Text = "Footer_Name";
            this.q1_name.Properties.Appearance.Options.UseTextOptions = true;
            this.q1_name.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q1_name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q1_name.Size = new System.Drawing.Size(140, 20);
            this.q1_name.TabIndex = 13;
            // 
            // q2_name
            // 
            this.q2_name.Location = new System.Drawing.Point(325, 348);
            this.q2_name.Name = "q2_name";
            this.q2_name.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q2_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q2_name.Text = "Footer_Name";
            this.q2_name.Properties.Appearance.Options.UseTextOptions = true;
            this.q2_name.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q2_name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q2_name.Size = new System.Drawing.Size(140, 20);
            this.q2_name.TabIndex = 14;
            // 
            // q2
            // 
            this.q2.Location = new System.Drawing.Point(211, 208);
            this.q2.Name = "q2";
            this.q2.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q2.Text = "Footer";
            this.q2.Properties.Appearance.Options.UseTextOptions = true;
            this.q2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q2.Size = new System.Drawing.Size(140, 20);
            this.q2.TabIndex = 22;
            // 
            // q3_name
            // 
            this.q3_name.Location = new System.Drawing.Point(488, 402);
            this.q3_name.Name = "q3_name";
            this.q3_name.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q3_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q3_name.Text = "Footer_Name";
            this.q3_name.Properties.Appearance.Options.UseTextOptions = true;
            this.q3_name.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q3_name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q3_name.Size = new System.Drawing.Size(140, 20);
            this.q3_name.TabIndex = 15;
            // 
            // q3
            // 
            this.q3.Location = new System.Drawing.Point(211, 286);
            this.q3.Name = "q3";
            this.q3.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q3.Text = "Footer";
            this.q3.Properties.Appearance.Options.UseTextOptions = true;
            this.q3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q3.Size = new System.Drawing.Size(140, 20);
            this.q3.TabIndex = 27;
            // 
            // q4_name
            // 
            this.q4_name.Location = new System.Drawing.Point(369, 402);
            this.q4_name.Name = "q4_name";
            this.q4_name.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q4_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q4_name.Text = "Footer_Name";
            this.q4_name.Properties.Appearance.Options.UseTextOptions = true;
            this.q4_name.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q4_name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q4_name.Size = new System.Drawing.Size(140, 20);
            this.q4_name.TabIndex = 16;
            // 
            // q4
            // 
            this.q4.Location = new System.Drawing.Point(211, 260);
            this.q4.Name = "q4";
            this.q4.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q4.Text = "Footer";
            this.q4.Properties.Appearance.Options.UseTextOptions = true;
            this.q4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q4.Size = new System.Drawing.Size(140, 20);
            this.q4.TabIndex = 26;
            // 
            // OK
            // 
            this.OK.HelpText = "";
            this.OK.Location = new System.Drawing.Point(200, 377);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 24;
            this.OK.Text = "確定";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.HelpText = "";
            this.Cancel.Location = new System.Drawing.Point(288, 377);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 23;
            this.Cancel.Text = "取消";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(444, 150);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(23, 150);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 100);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(211, 312);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.textEdit2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textEdit2.Text = "Currency_Text";
            this.textEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit2.Size = new System.Drawing.Size(140, 20);
            this.textEdit2.TabIndex = 28;
            // 
            // q5
            // 
            this.q5.Location = new System.Drawing.Point(211, 234);
            this.q5.Name = "q5";
            this.q5.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q5.Text = "Footer";
            this.q5.Properties.Appearance.Options.UseTextOptions = true;
            this.q5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q5.Size = new System.Drawing.Size(140, 20);
            this.q5.TabIndex = 25;
            // 
            // q5_name
            // 
            this.q5_name.Location = new System.Drawing.Point(44, 348);
            this.q5_name.Name = "q5_name";
            this.q5_name.Font = new System.Drawing.Font(this.txtName.Font.FontFamily, 12F);
            this.q5_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.q5_name.Text = "Footer_Name";
            this.q5_name.Properties.Appearance.Options.UseTextOptions = true;
            this.q5_name.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.q5_name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.q5_name.Size = new System.Drawing.Size(140, 20);
            this.q5_name.TabIndex = 17;
            // 
            // FrmTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 428);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTitle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "輸出規格";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_lbl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_lbl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q1_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q2_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q3_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q4_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.q5_name.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5;
        private DevExpress.XtraEditors.TextEdit text_lbl;
        private DevExpress.XtraEditors.TextEdit date_lbl;
        private DevExpress.XtraEditors.TextEdit q1;
        private DevExpress.XtraEditors.TextEdit q1_name;
        private DevExpress.XtraEditors.TextEdit q2_name;
        private DevExpress.XtraEditors.TextEdit q2;
        private DevExpress.XtraEditors.TextEdit q3_name;
        private DevExpress.XtraEditors.TextEdit q3;
        private DevExpress.XtraEditors.TextEdit q4_name;
        private DevExpress.XtraEditors.TextEdit q4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private GARRERIA.Base.Controls.GARRERIAButton OK;
        private GARRERIA.Base.Controls.GARRERIAButton Cancel;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit q5_name;
        private DevExpress.XtraEditors.TextEdit q5;
    }
}
