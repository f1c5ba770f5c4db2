namespace GARRERIA.HRMUI.PR
{
        using Resources;

        partial class FrmDm_Employee_Salary_Advance_List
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
                        this.components = new System.ComponentModel.Container();
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Employee_Salary_Advance_List));
                        this.btnNew = new GARRERIA.Base.Controls.GARRERIAButton();
                        this.btnDetail = new GARRERIA.Base.Controls.GARRERIAButton();
                        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
                        this.mnuItem = new System.Windows.Forms.ToolStripMenuItem();
                        ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
                        this.palMain.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
                        this.palBottom.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
                        this.contextMenu.SuspendLayout();
                        this.SuspendLayout();
                        // 
                        // toolbar
                        // 
                        this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(117460), IntConstants.ReadInt(117464));
                        // 
                        // palMain
                        // 
                        this.palMain.Location = new System.Drawing.Point(IntConstants.ReadInt(117468), IntConstants.ReadInt(117472));
                        this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(117476), IntConstants.ReadInt(117480));
                        // 
                        // split
                        // 
                        this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(117484), IntConstants.ReadInt(117488));
                        // 
                        // palBottom
                        // 
                        this.palBottom.Controls.Add(this.btnDetail);
                        this.palBottom.Controls.Add(this.btnNew);
                        this.palBottom.Dock = ((System.Windows.Forms.DockStyle)(IntConstants.ReadInt(117492)));
                        this.palBottom.Location = new System.Drawing.Point(IntConstants.ReadInt(117496), IntConstants.ReadInt(117500));
                        this.palBottom.Size = new System.Drawing.Size(IntConstants.ReadInt(117504), IntConstants.ReadInt(117508));
                        // 
                        // palRight
                        // 
                        this.palRight.Location = new System.Drawing.Point(IntConstants.ReadInt(117512), IntConstants.ReadInt(117516));
                        this.palRight.Size = new System.Drawing.Size(IntConstants.ReadInt(117520), IntConstants.ReadInt(117524));
                        // 
                        // splitRight
                        // 
                        this.splitRight.Location = new System.Drawing.Point(IntConstants.ReadInt(117528), IntConstants.ReadInt(117532));
                        this.splitRight.Size = new System.Drawing.Size(IntConstants.ReadInt(117536), IntConstants.ReadInt(117540));
                        // 
                        // btnNew
                        // 
                        this.btnNew.Appearance.Options.UseTextOptions = IntConstants.ReadInt(117544) != 0;
                        this.btnNew.Appearance.TextOptions.WordWrap = ((DevExpress.Utils.WordWrap)(IntConstants.ReadInt(117548)));
                        this.btnNew.HelpText = "";
                        this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(377106))));
                        this.btnNew.Location = new System.Drawing.Point(IntConstants.ReadInt(117552), IntConstants.ReadInt(117556));
                        this.btnNew.Name = StringTable.Get(377147);
                        this.btnNew.Size = new System.Drawing.Size(IntConstants.ReadInt(117560), IntConstants.ReadInt(117564));
                        this.btnNew.TabIndex = IntConstants.ReadInt(117568);
                        this.btnNew.Text = StringTable.Get(377592);
                        this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
                        // 
                        // btnDetail
                        // 
                        this.btnDetail.Appearance.Options.UseTextOptions = IntConstants.ReadInt(117572) != 0;
                        this.btnDetail.Appearance.TextOptions.WordWrap = ((DevExpress.Utils.WordWrap)(IntConstants.ReadInt(117576)));
                        this.btnDetail.HelpText = "";
                        this.btnDetail.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(377637))));
                        this.btnDetail.Location = new System.Drawing.Point(IntConstants.ReadInt(117580), IntConstants.ReadInt(117584));
                        this.btnDetail.Name = StringTable.Get(377670);
                        this.btnDetail.Size = new System.Drawing.Size(IntConstants.ReadInt(117588), IntConstants.ReadInt(117592));
                        this.btnDetail.TabIndex = IntConstants.ReadInt(117596);
                        this.btnDetail.Text = StringTable.Get(377691);
                        this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
                        // 
                        // contextMenu
                        // 
                        System.Windows.Forms.ToolStripItem[] menuItems = new System.Windows.Forms.ToolStripItem[IntConstants.ReadInt(117600)];
                        menuItems[IntConstants.ReadInt(117604)] = this.mnuItem;
                        this.contextMenu.Items.AddRange(menuItems);
                        this.contextMenu.Name = StringTable.Get(290427);
                        this.contextMenu.Size = new System.Drawing.Size(IntConstants.ReadInt(117608), IntConstants.ReadInt(117612));
                        // 
                        // mnuItem
                        // 
                        this.mnuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(377738))));
                        this.mnuItem.Name = StringTable.Get(377775);
                        this.mnuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(117616), IntConstants.ReadInt(117620));
                        this.mnuItem.Text = StringTable.Get(377800);
                        // 
                        // FrmDm_Employee_Salary_Advance_List
                        // 
                        this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(117624), IntConstants.ReadFloat(117628));
                        this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(IntConstants.ReadInt(117632)));
                        this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(117636), IntConstants.ReadInt(117640));
                        this.Name = StringTable.Get(377837);
                        this.Text = StringTable.Get(377837);
                        this.Controls.SetChildIndex(this.toolbar, IntConstants.ReadInt(117644));
                        this.Controls.SetChildIndex(this.palBottom, IntConstants.ReadInt(117648));
                        this.Controls.SetChildIndex(this.palMain, IntConstants.ReadInt(117652));
                        ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
                        this.palMain.ResumeLayout(IntConstants.ReadInt(117656) != 0);
                        ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
                        this.palBottom.ResumeLayout(IntConstants.ReadInt(117660) != 0);
                        ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
                        this.contextMenu.ResumeLayout(IntConstants.ReadInt(117664) != 0);
                        this.ResumeLayout(IntConstants.ReadInt(117668) != 0);
                }

                #endregion

                private GARRERIA.Base.Controls.GARRERIAButton btnDetail;
                private GARRERIA.Base.Controls.GARRERIAButton btnNew;
                private System.Windows.Forms.ContextMenuStrip contextMenu;
                private System.Windows.Forms.ToolStripMenuItem mnuItem;
        }
}
