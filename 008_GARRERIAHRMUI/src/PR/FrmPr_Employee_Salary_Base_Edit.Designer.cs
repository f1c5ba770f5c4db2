namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_Base_Edit
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base_Edit));
            this.GARRERIAButton5 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.GARRERIADateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.GARRERIADateCom3 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.GARRERIATextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.GARRERIAButton6 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_select = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_add = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_convert = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbMode = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.ContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(4, 149);
            this.groupGrid.Size = new System.Drawing.Size(1008, 518);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(1008, 0);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1016, 679);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.cmbMode);
            this.groupTop.Controls.Add(this.GARRERIAButton6);
            this.groupTop.Controls.Add(this.GARRERIADateCom1);
            this.groupTop.Controls.Add(this.GARRERIATextCom1);
            this.groupTop.Controls.Add(this.GARRERIADateCom3);
            this.groupTop.Controls.Add(this.GARRERIAButton5);
            this.groupTop.Size = new System.Drawing.Size(1013, 120);
            // 
            // GARRERIAButton5
            // 
            this.GARRERIAButton5.HelpText = "";
            this.GARRERIAButton5.Location = new System.Drawing.Point(1073, 61);
            this.GARRERIAButton5.Name = "GARRERIAButton5";
            this.GARRERIAButton5.Size = new System.Drawing.Size(75, 23);
            this.GARRERIAButton5.TabIndex = 6;
            this.GARRERIAButton5.Text = "Chọn tất cả";
            this.GARRERIAButton5.Click += new System.EventHandler(this.mnu_add_Click_1);
            // 
            // GARRERIADateCom1
            // 
            this.GARRERIADateCom1.BackColor = System.Drawing.Color.Transparent;
            this.GARRERIADateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIADateCom1.HelpText = "";
            this.GARRERIADateCom1.IsChanged = false;
            this.GARRERIADateCom1.LabelLength = 100;
            this.GARRERIADateCom1.LabelText = "LABEL_DATE_EFFECTIVE";
            this.GARRERIADateCom1.Location = new System.Drawing.Point(579, 2);
            this.GARRERIADateCom1.Name = "GARRERIADateCom1";
            this.GARRERIADateCom1.Size = new System.Drawing.Size(210, 20);
            this.GARRERIADateCom1.TabIndex = 0;
            this.GARRERIADateCom1.Text = "LABEL_DATE_EFFECTIVE";
            this.toolTipController.SetTitle(this.GARRERIADateCom1, "MSG_TIP_DATE_EFFECTIVE");
            this.GARRERIADateCom1.DateChanged += new System.EventHandler(this.GARRERIADateCom1_DateChanged);
            // 
            // GARRERIADateCom3
            // 
            this.GARRERIADateCom3.BackColor = System.Drawing.Color.Transparent;
            this.GARRERIADateCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIADateCom3.HelpText = "";
            this.GARRERIADateCom3.IsChanged = false;
            this.GARRERIADateCom3.LabelLength = 140;
            this.GARRERIADateCom3.LabelText = "LABEL_USING_SALARY_TO";
            this.GARRERIADateCom3.Location = new System.Drawing.Point(579, 25);
            this.GARRERIADateCom3.Name = "GARRERIADateCom3";
            this.GARRERIADateCom3.Size = new System.Drawing.Size(250, 20);
            this.GARRERIADateCom3.TabIndex = 1;
            this.GARRERIADateCom3.Text = "LABEL_USING_SALARY_TO";
            this.toolTipController.SetTitle(this.GARRERIADateCom3, "MSG_TIP_USING_SALARY_TO");
            this.GARRERIADateCom3.DateChanged += new System.EventHandler(this.GARRERIADateCom3_DateChanged);
            // 
            // GARRERIATextCom1
            // 
            this.GARRERIATextCom1.BackColor = System.Drawing.Color.Transparent;
            this.GARRERIATextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.GARRERIATextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIATextCom1.HelpText = "";
            this.GARRERIATextCom1.LabelText = "LABEL_EMPLOYEE_CODE";
            this.GARRERIATextCom1.Location = new System.Drawing.Point(579, 48);
            this.GARRERIATextCom1.Name = "GARRERIATextCom1";
            this.GARRERIATextCom1.Size = new System.Drawing.Size(250, 20);
            this.GARRERIATextCom1.TabIndex = 2;
            this.GARRERIATextCom1.Text = "LABEL_EMPLOYEE_CODE";
            // 
            // GARRERIAButton6
            // 
            this.GARRERIAButton6.HelpText = "";
            this.GARRERIAButton6.Image = ((System.Drawing.Image)(resources.GetObject("GARRERIAButton6.Image")));
            this.GARRERIAButton6.Location = new System.Drawing.Point(835, 26);
            this.GARRERIAButton6.Name = "GARRERIAButton6";
            this.GARRERIAButton6.Size = new System.Drawing.Size(61, 40);
            this.GARRERIAButton6.TabIndex = 3;
            this.GARRERIAButton6.Text = "OK";
            this.GARRERIAButton6.Click += new System.EventHandler(this.Cmb_Item_ChangeEditValue);
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.mnu_select,
            this.toolStripSeparator2,
            this.mnu_remove,
            this.mnu_add,
            this.mnu_convert});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new System.Drawing.Size(157, 112);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // mnu_select
            // 
            this.mnu_select.Image = ((System.Drawing.Image)(resources.GetObject("mnu_select.Image")));
            this.mnu_select.Name = "mnu_select";
            this.mnu_select.Size = new System.Drawing.Size(156, 22);
            this.mnu_select.Text = "MSG_MNU_ADD";
            this.mnu_select.Click += new System.EventHandler(this.mnu_select_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
            // 
            // mnu_add
            // 
            this.mnu_add.Image = ((System.Drawing.Image)(resources.GetObject("mnu_add.Image")));
            this.mnu_add.Name = "mnu_add";
            this.mnu_add.Size = new System.Drawing.Size(156, 22);
            this.mnu_add.Text = "MSG_MNU_CHOSE";
            this.mnu_add.Click += new System.EventHandler(this.mnu_select_Click);
            // 
            // mnu_remove
            // 
            this.mnu_remove.Image = ((System.Drawing.Image)(resources.GetObject("mnu_remove.Image")));
            this.mnu_remove.Name = "mnu_remove";
            this.mnu_remove.Size = new System.Drawing.Size(156, 22);
            this.mnu_remove.Text = "MSG_MNU_DEL";
            this.mnu_remove.ToolTipText = "MSG_TIP_MNU_DEL";
            this.mnu_remove.Click += new System.EventHandler(this.mnu_select_Click);
            // 
            // mnu_convert
            // 
            this.mnu_convert.Image = ((System.Drawing.Image)(resources.GetObject("mnu_convert.Image")));
            this.mnu_convert.Name = "mnu_convert";
            this.mnu_convert.Size = new System.Drawing.Size(156, 22);
            this.mnu_convert.Text = "MSG_MNU_RESET";
            this.mnu_convert.Click += new System.EventHandler(this.mnu_select_Click);
            // 
            // cmbMode
            // 
            this.cmbMode.BackColor = System.Drawing.Color.Transparent;
            this.cmbMode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbMode.HelpText = "";
            this.cmbMode.IsChanged = false;
            this.cmbMode.LabelLength = 100;
            this.cmbMode.LabelText = "LABEL_EMPLOYEE";
            this.cmbMode.Location = new System.Drawing.Point(224, 1);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(300, 22);
            this.cmbMode.TabIndex = 4;
            this.cmbMode.Text = "LABEL_EMPLOYEE";
            this.toolTipController.SetTitle(this.cmbMode, "ISO 8601 (YYYY/MM/DD)");
            this.toolTipController.SetToolTip(this.cmbMode, "LABEL_ISO_8601");
            this.cmbMode.ComboChange += new System.EventHandler(this.cmbMode_ComboChange);
            // 
            // FrmPr_Employee_Salary_Base_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 668);
            this.Name = "LABEL_LIST_INCREMENT_SAL";
            this.Text = "LABEL_LIST_INCREMENT_SAL";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
