namespace GARRERIA.ShareUI.HRM
{
    partial class GARRERIAMessageBox_Send_PayRoll_Info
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIAMessageBox_Send_PayRoll_Info));
            this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.garreriaShadowPanel2 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.memo_result_detail = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.garreriaShadowPanel3 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.garreriaMemoCom1 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.btn_exit_fm = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel2)).BeginInit();
            this.garreriaShadowPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel3)).BeginInit();
            this.garreriaShadowPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(0, 0);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = false;
            this.garreriaShadowPanel1.ShowCaption = false;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(400, 276);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 58;
            // 
            // garreriaShadowPanel2
            // 
            this.garreriaShadowPanel2.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.garreriaShadowPanel2.Controls.Add(this.memo_result_detail);
            this.garreriaShadowPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaShadowPanel2.Location = new System.Drawing.Point(0, 0);
            this.garreriaShadowPanel2.Name = "garreriaShadowPanel2";
            this.garreriaShadowPanel2.NoBorderColor = false;
            this.garreriaShadowPanel2.ShowCaption = false;
            this.garreriaShadowPanel2.Size = new System.Drawing.Size(400, 246);
            this.garreriaShadowPanel2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel2.TabIndex = 58;
            // 
            // memo_result_detail
            // 
            this.memo_result_detail.AutoScroll = true;
            this.memo_result_detail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memo_result_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memo_result_detail.HelpText = "";
            this.memo_result_detail.LabelLength = 120;
            this.memo_result_detail.LabelText = "";
            this.memo_result_detail.Location = new System.Drawing.Point(2, 2);
            this.memo_result_detail.Name = "memo_result_detail";
            this.memo_result_detail.Size = new System.Drawing.Size(396, 242);
            this.memo_result_detail.TabIndex = 20;
            // 
            // garreriaShadowPanel3
            // 
            this.garreriaShadowPanel3.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.garreriaShadowPanel3.Controls.Add(this.garreriaMemoCom1);
            this.garreriaShadowPanel3.Controls.Add(this.btn_exit_fm);
            this.garreriaShadowPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaShadowPanel3.Location = new System.Drawing.Point(0, 246);
            this.garreriaShadowPanel3.Name = "garreriaShadowPanel3";
            this.garreriaShadowPanel3.NoBorderColor = false;
            this.garreriaShadowPanel3.ShowCaption = false;
            this.garreriaShadowPanel3.Size = new System.Drawing.Size(400, 30);
            this.garreriaShadowPanel3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel3.TabIndex = 58;
            // 
            // garreriaMemoCom1
            // 
            this.garreriaMemoCom1.AutoScroll = true;
            this.garreriaMemoCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaMemoCom1.HelpText = "";
            this.garreriaMemoCom1.LabelLength = 120;
            this.garreriaMemoCom1.LabelText = "";
            this.garreriaMemoCom1.Location = new System.Drawing.Point(169, 7);
            this.garreriaMemoCom1.Name = "garreriaMemoCom1";
            this.garreriaMemoCom1.Size = new System.Drawing.Size(223, 17);
            this.garreriaMemoCom1.TabIndex = 20;
            // 
            // btn_exit_fm
            // 
            this.btn_exit_fm.HelpText = "";
            this.btn_exit_fm.Image = ((System.Drawing.Image)(resources.GetObject("btn_exit_fm.Image")));
            this.btn_exit_fm.Location = new System.Drawing.Point(5, 3);
            this.btn_exit_fm.Name = "btn_exit_fm";
            this.btn_exit_fm.Size = new System.Drawing.Size(122, 24);
            this.btn_exit_fm.TabIndex = 17;
            this.btn_exit_fm.Text = "Tạm ngưng";
            this.btn_exit_fm.Click += new System.EventHandler(this.btn_exit_fm_Click);
            // 
            // GARRERIAMessageBox_Send_PayRoll_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 276);
            this.Controls.Add(this.garreriaShadowPanel3);
            this.Controls.Add(this.garreriaShadowPanel2);
            this.Controls.Add(this.garreriaShadowPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GARRERIAMessageBox_Send_PayRoll_Info";
            this.Text = "Thông Tin Tiền Lương";
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel2)).EndInit();
            this.garreriaShadowPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel3)).EndInit();
            this.garreriaShadowPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel1;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel2;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memo_result_detail;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel3;
        private GARRERIA.Base.Controls.GARRERIAMemoCom garreriaMemoCom1;
        private GARRERIA.Base.Controls.GARRERIAButton btn_exit_fm;

    }
}
