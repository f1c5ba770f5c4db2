using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    partial class FrmDm_Bonus_Type_EditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ftxtTen_Loai_Thuong = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftxtMo_ta = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.fnbrThu_tu = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.fnCMau = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.fntxtHeso_TinhCongTacPhi = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.fntxtHeso_tinh_them = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ftxtMa_Chen_Thuong = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftxtNghihuong_100 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)this.palMain).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(201, 34);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.ftxtNghihuong_100);
            this.palMain.Controls.Add(this.ftxtMa_Chen_Thuong);
            this.palMain.Controls.Add(this.fntxtHeso_tinh_them);
            this.palMain.Controls.Add(this.fntxtHeso_TinhCongTacPhi);
            this.palMain.Controls.Add(this.fnCMau);
            this.palMain.Controls.Add(this.fnbrThu_tu);
            this.palMain.Controls.Add(this.ftxtTen_Loai_Thuong);
            this.palMain.Controls.Add(this.ftxtMo_ta);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(761, 170);
            // 
            // ftxtTen_Loai_Thuong
            // 
            this.ftxtTen_Loai_Thuong.BackColor = System.Drawing.Color.Transparent;
            this.ftxtTen_Loai_Thuong.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftxtTen_Loai_Thuong.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftxtTen_Loai_Thuong.HelpText = "";
            this.ftxtTen_Loai_Thuong.LabelLength = 100;
            this.ftxtTen_Loai_Thuong.LabelText = "Tên bonus";
            this.ftxtTen_Loai_Thuong.Location = new System.Drawing.Point(5, 8);
            this.ftxtTen_Loai_Thuong.Name = "ftxtTen_Loai_Thuong";
            this.ftxtTen_Loai_Thuong.Size = new System.Drawing.Size(360, 24);
            this.ftxtTen_Loai_Thuong.TabIndex = 0;
            this.ftxtTen_Loai_Thuong.Text = "Tên bonus";
            // 
            // ftxtMo_ta
            // 
            this.ftxtMo_ta.BackColor = System.Drawing.Color.Transparent;
            this.ftxtMo_ta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftxtMo_ta.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftxtMo_ta.HelpText = "";
            this.ftxtMo_ta.LabelLength = 100;
            this.ftxtMo_ta.LabelText = "Mô tả";
            this.ftxtMo_ta.Location = new System.Drawing.Point(5, 32);
            this.ftxtMo_ta.Name = "ftxtMo_ta";
            this.ftxtMo_ta.Size = new System.Drawing.Size(360, 24);
            this.ftxtMo_ta.TabIndex = 1;
            this.ftxtMo_ta.Text = "Mô tả";
            // 
            // fnbrThu_tu
            // 
            this.fnbrThu_tu.BackColor = System.Drawing.Color.Transparent;
            this.fnbrThu_tu.HelpText = "";
            this.fnbrThu_tu.IsChanged = false;
            this.fnbrThu_tu.LabelLength = 100;
            this.fnbrThu_tu.LabelText = "Thứ tự";
            this.fnbrThu_tu.Location = new System.Drawing.Point(5, 56);
            this.fnbrThu_tu.Max = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.fnbrThu_tu.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fnbrThu_tu.Name = "fnbrThu_tu";
            this.fnbrThu_tu.Size = new System.Drawing.Size(360, 24);
            this.fnbrThu_tu.TabIndex = 2;
            this.fnbrThu_tu.Text = "Thứ tự";
            // 
            // fnCMau
            // 
            this.fnCMau.BackColor = System.Drawing.Color.Transparent;
            this.fnCMau.IsChanged = false;
            this.fnCMau.LabelLength = 100;
            this.fnCMau.LabelText = "Màu";
            this.fnCMau.Location = new System.Drawing.Point(373, 8);
            this.fnCMau.Name = "fnCMau";
            this.fnCMau.Size = new System.Drawing.Size(388, 24);
            this.fnCMau.TabIndex = 4;
            this.fnCMau.Text = "Màu";
            // 
            // fntxtHeso_TinhCongTacPhi
            // 
            this.fntxtHeso_TinhCongTacPhi.BackColor = System.Drawing.Color.Transparent;
            this.fntxtHeso_TinhCongTacPhi.HelpText = "";
            this.fntxtHeso_TinhCongTacPhi.IsChanged = false;
            this.fntxtHeso_TinhCongTacPhi.LabelLength = 100;
            this.fntxtHeso_TinhCongTacPhi.LabelText = "HSố tính CT phí";
            this.fntxtHeso_TinhCongTacPhi.Location = new System.Drawing.Point(373, 32);
            this.fntxtHeso_TinhCongTacPhi.Max = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.fntxtHeso_TinhCongTacPhi.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fntxtHeso_TinhCongTacPhi.Name = "fntxtHeso_TinhCongTacPhi";
            this.fntxtHeso_TinhCongTacPhi.Size = new System.Drawing.Size(388, 24);
            this.fntxtHeso_TinhCongTacPhi.TabIndex = 5;
            this.fntxtHeso_TinhCongTacPhi.Text = "HSố tính CT phí";
            // 
            // fntxtHeso_tinh_them
            // 
            this.fntxtHeso_tinh_them.BackColor = System.Drawing.Color.Transparent;
            this.fntxtHeso_tinh_them.HelpText = "";
            this.fntxtHeso_tinh_them.IsChanged = false;
            this.fntxtHeso_tinh_them.LabelLength = 100;
            this.fntxtHeso_tinh_them.LabelText = "HS tính tăng thêm";
            this.fntxtHeso_tinh_them.Location = new System.Drawing.Point(5, 80);
            this.fntxtHeso_tinh_them.Max = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.fntxtHeso_tinh_them.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fntxtHeso_tinh_them.Name = "fntxtHeso_tinh_them";
            this.fntxtHeso_tinh_them.Size = new System.Drawing.Size(360, 24);
            this.fntxtHeso_tinh_them.TabIndex = 3;
            this.fntxtHeso_tinh_them.Text = "HS tính tăng thêm";
            // 
            // ftxtMa_Chen_Thuong
            // 
            this.ftxtMa_Chen_Thuong.BackColor = System.Drawing.Color.Transparent;
            this.ftxtMa_Chen_Thuong.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftxtMa_Chen_Thuong.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftxtMa_Chen_Thuong.HelpText = "";
            this.ftxtMa_Chen_Thuong.LabelLength = 100;
            this.ftxtMa_Chen_Thuong.LabelText = "Mã chèn thưởng";
            this.ftxtMa_Chen_Thuong.Location = new System.Drawing.Point(373, 80);
            this.ftxtMa_Chen_Thuong.Name = "ftxtMa_Chen_Thuong";
            this.ftxtMa_Chen_Thuong.Size = new System.Drawing.Size(388, 24);
            this.ftxtMa_Chen_Thuong.TabIndex = 7;
            this.ftxtMa_Chen_Thuong.Text = "Mã chèn thưởng";
            // 
            // ftxtNghihuong_100
            // 
            this.ftxtNghihuong_100.HelpText = "";
            this.ftxtNghihuong_100.LabelLenght = 170;
            this.ftxtNghihuong_100.LabelText = "Hưởng 100% khi đi nghỉ";
            this.ftxtNghihuong_100.Location = new System.Drawing.Point(5, 104);
            this.ftxtNghihuong_100.Name = "ftxtNghihuong_100";
            this.ftxtNghihuong_100.Size = new System.Drawing.Size(360, 24);
            this.ftxtNghihuong_100.TabIndex = 8;
            this.ftxtNghihuong_100.Text = "Hưởng 100% khi đi nghỉ";
            // 
            // FrmDm_Bonus_Type_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(761, 220);
            this.Name = "FrmDm_Bonus_Type_EditDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Loại thưởng phạt";
            ((System.ComponentModel.ISupportInitialize)this.palMain).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom ftxtTen_Loai_Thuong;
        private GARRERIA.Base.Controls.GARRERIATextCom ftxtMo_ta;
        private GARRERIA.Base.Controls.GARRERIANumericCom fnbrThu_tu;
        private GARRERIA.Base.Controls.GARRERIANumericCom fntxtHeso_tinh_them;
        private GARRERIA.Base.Controls.GARRERIAColorCom fnCMau;
        private GARRERIA.Base.Controls.GARRERIANumericCom fntxtHeso_TinhCongTacPhi;
        private GARRERIA.Base.Controls.GARRERIATextCom ftxtMa_Chen_Thuong;
        private GARRERIA.Base.Controls.GARRERIACheckCom ftxtNghihuong_100;

    }
}
