namespace GARRERIA.ShareUI.Acc
{
    partial class FrmDm_Network_Maketing_List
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
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboTinh = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboHuyen = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboThon = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboXa = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboDuong = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1800, 50);
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(8);
            this.palMain.Size = new System.Drawing.Size(1800, 748);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(8);
            this.split.Size = new System.Drawing.Size(5, 748);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.cboDuong);
            this.palBottom.Controls.Add(this.cboThon);
            this.palBottom.Controls.Add(this.cboXa);
            this.palBottom.Controls.Add(this.cboHuyen);
            this.palBottom.Controls.Add(this.cboTinh);
            this.palBottom.Controls.Add(this.btnSearch);
            this.palBottom.Size = new System.Drawing.Size(1800, 192);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1466, 0);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1461, 0);
            this.splitRight.Margin = new System.Windows.Forms.Padding(8);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 13.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Appearance.Options.UseFont = true;
            this.btnSearch.HelpText = "";
            this.btnSearch.Location = new System.Drawing.Point(1390, 25);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(285, 144);
            this.btnSearch.TabIndex = 28;
            this.btnSearch.Text = "Tìm kiếm";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboTinh
            // 
            this.cboTinh.BackColor = System.Drawing.Color.Transparent;
            this.cboTinh.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTinh.HelpText = "";
            this.cboTinh.IsChanged = false;
            this.cboTinh.LabelLength = 160;
            this.cboTinh.LabelText = "Tỉnh:";
            this.cboTinh.Location = new System.Drawing.Point(17, 25);
            this.cboTinh.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cboTinh.Name = "cboTinh";
            this.cboTinh.Size = new System.Drawing.Size(676, 39);
            this.cboTinh.TabIndex = 29;
            this.cboTinh.Text = "Tỉnh:";
            this.cboTinh.ComboChange += new System.EventHandler(this.cboTinh_ComboChange);
            // 
            // cboHuyen
            // 
            this.cboHuyen.BackColor = System.Drawing.Color.Transparent;
            this.cboHuyen.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboHuyen.HelpText = "";
            this.cboHuyen.IsChanged = false;
            this.cboHuyen.LabelLength = 160;
            this.cboHuyen.LabelText = "Quận/huyện:";
            this.cboHuyen.Location = new System.Drawing.Point(705, 25);
            this.cboHuyen.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cboHuyen.Name = "cboHuyen";
            this.cboHuyen.Size = new System.Drawing.Size(676, 39);
            this.cboHuyen.TabIndex = 30;
            this.cboHuyen.Text = "Quận/huyện:";
            this.cboHuyen.ComboChange += new System.EventHandler(this.cboHuyen_ComboChange);
            // 
            // cboThon
            // 
            this.cboThon.BackColor = System.Drawing.Color.Transparent;
            this.cboThon.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboThon.HelpText = "";
            this.cboThon.IsChanged = false;
            this.cboThon.LabelLength = 160;
            this.cboThon.LabelText = "Thôn/xóm";
            this.cboThon.Location = new System.Drawing.Point(705, 78);
            this.cboThon.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cboThon.Name = "cboThon";
            this.cboThon.Size = new System.Drawing.Size(676, 39);
            this.cboThon.TabIndex = 32;
            this.cboThon.Text = "Thôn/xóm";
            // 
            // cboXa
            // 
            this.cboXa.BackColor = System.Drawing.Color.Transparent;
            this.cboXa.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboXa.HelpText = "";
            this.cboXa.IsChanged = false;
            this.cboXa.LabelLength = 160;
            this.cboXa.LabelText = "Xã/phường:";
            this.cboXa.Location = new System.Drawing.Point(17, 78);
            this.cboXa.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cboXa.Name = "cboXa";
            this.cboXa.Size = new System.Drawing.Size(676, 39);
            this.cboXa.TabIndex = 31;
            this.cboXa.Text = "Xã/phường:";
            this.cboXa.ComboChange += new System.EventHandler(this.cboXa_ComboChange);
            // 
            // cboDuong
            // 
            this.cboDuong.BackColor = System.Drawing.Color.Transparent;
            this.cboDuong.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDuong.HelpText = "";
            this.cboDuong.IsChanged = false;
            this.cboDuong.LabelLength = 160;
            this.cboDuong.LabelText = "Đường:";
            this.cboDuong.Location = new System.Drawing.Point(17, 130);
            this.cboDuong.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cboDuong.Name = "cboDuong";
            this.cboDuong.Size = new System.Drawing.Size(676, 39);
            this.cboDuong.TabIndex = 33;
            this.cboDuong.Text = "Đường:";
            // 
            // FrmDm_Network_Maketing_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1800, 990);
            this.Margin = new System.Windows.Forms.Padding(16, 15, 16, 15);
            this.Name = "FrmDm_Network_Maketing_List";
            this.Text = "FrmDm_Network_Maketing_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }

        private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboDuong;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboThon;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboXa;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboHuyen;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTinh;
    }
}
