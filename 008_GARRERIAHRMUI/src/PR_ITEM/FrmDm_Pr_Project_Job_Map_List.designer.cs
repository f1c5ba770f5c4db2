using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMUI.PR_ITEM
{
    partial class FrmDm_Pr_Project_Job_Map_List
    {
        private System.ComponentModel.IContainer components = null;

        private ContextMenuStrip contextMenu;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem menuitemChangeValue;
        private GARRERIAButton btnAgree;
        private GARRERIAButton btnCancel;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Pr_Project_Job_Map_List));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuitemChangeValue = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAgree = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.toolbar.Size = new System.Drawing.Size(1394, 28);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Size = new System.Drawing.Size(1394, 731);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1394, 731);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnAgree);
            this.palBottom.Controls.Add(this.btnCancel);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 701);
            this.palBottom.Size = new System.Drawing.Size(1394, 30);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(0, 0);
            this.palRight.Size = new System.Drawing.Size(289, 731);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(289, 0);
            this.splitRight.Size = new System.Drawing.Size(10, 731);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.menuitemChangeValue});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(188, 76);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(184, 6);
            // 
            // menuitemChangeValue
            // 
            this.menuitemChangeValue.Image = ((System.Drawing.Image)(resources.GetObject("menuitemChangeValue.Image")));
            this.menuitemChangeValue.Name = "menuitemChangeValue";
            this.menuitemChangeValue.Size = new System.Drawing.Size(187, 70);
            this.menuitemChangeValue.Text = "Thay đổi giá trị";
            this.menuitemChangeValue.Click += new System.EventHandler(this.menuitemChangeValue_Click);
            // 
            // btnAgree
            // 
            this.btnAgree.HelpText = "";
            this.btnAgree.Image = ((System.Drawing.Image)(resources.GetObject("btnAgree.Image")));
            this.btnAgree.Location = new System.Drawing.Point(5, 5);
            this.btnAgree.Margin = new System.Windows.Forms.Padding(4);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(114, 28);
            this.btnAgree.TabIndex = 3;
            this.btnAgree.Text = "Đồng ý";
            this.btnAgree.Click += new System.EventHandler(this.menuitemAgree_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(143, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(114, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Đóng";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDm_Pr_Project_Job_Map_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1394, 731);
            this.Name = "frmDm_Pr_Project_Job_Map_List";
            this.Text = "frmDm_Pr_Project_Job_Map_List";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
