using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Uniform
{
	partial class FrmHr_Criteria_Result :  FrmDataEditList
	{
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Button;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangeStatusToNotCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangeStatusToExpired;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangeStatusToChecked;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangeStatusToNoCheck;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Criteria_Result));
            this.contextMenuStrip_Button = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ChangeStatusToNotCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_ChangeStatusToExpired = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_ChangeStatusToChecked = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_ChangeStatusToNoCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.garreriaButton_Add_Cri = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaColorCom_Delay = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.garreriaColorCom_Check = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.garreriaColorCom_NotCheck = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.garreriaColorCom_NoCheck = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.garreriaButton_Setting = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip_Button.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = ((bool)(resources.GetObject("groupGrid.Appearance.UseBackColor")));
            this.groupGrid.Location = ((System.Drawing.Point)(resources.GetObject("groupGrid.Location")));
            this.groupGrid.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("groupGrid.Margin")));
            this.groupGrid.Size = ((System.Drawing.Size)(resources.GetObject("groupGrid.Size")));
            // 
            // groupBox
            // 
            this.groupBox.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("groupBox.Margin")));
            // 
            // split
            // 
            this.split.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("split.Margin")));
            this.split.Size = ((System.Drawing.Size)(resources.GetObject("split.Size")));
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = ((bool)(resources.GetObject("groupTop.Appearance.UseBackColor")));
            this.groupTop.Controls.Add(this.garreriaButton_Setting);
            this.groupTop.Controls.Add(this.garreriaColorCom_Delay);
            this.groupTop.Controls.Add(this.garreriaColorCom_Check);
            this.groupTop.Controls.Add(this.garreriaColorCom_NotCheck);
            this.groupTop.Controls.Add(this.garreriaColorCom_NoCheck);
            this.groupTop.Controls.Add(this.garreriaButton1);
            this.groupTop.Controls.Add(this.garreriaButton_Add_Cri);
            this.groupTop.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("groupTop.Margin")));
            this.groupTop.Size = ((System.Drawing.Size)(resources.GetObject("groupTop.Size")));
            // 
            // contextMenuStrip_Button
            // 
            this.contextMenuStrip_Button.ImageScalingSize = ((System.Drawing.Size)(resources.GetObject("contextMenuStrip_Button.ImageScalingSize")));
            this.contextMenuStrip_Button.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ChangeStatusToNotCheck,
            this.toolStripSeparator1,
            this.toolStripMenuItem_ChangeStatusToExpired,
            this.toolStripSeparator2,
            this.toolStripMenuItem_ChangeStatusToChecked,
            this.toolStripSeparator3,
            this.toolStripMenuItem_ChangeStatusToNoCheck});
            this.contextMenuStrip_Button.Name = "contextMenuStrip_Button";
            this.contextMenuStrip_Button.Size = ((System.Drawing.Size)(resources.GetObject("contextMenuStrip_Button.Size")));
            // 
            // toolStripMenuItem_ChangeStatusToNotCheck
            // 
            this.toolStripMenuItem_ChangeStatusToNotCheck.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_ChangeStatusToNotCheck.Image")));
            this.toolStripMenuItem_ChangeStatusToNotCheck.Name = "toolStripMenuItem_ChangeStatusToNotCheck";
            this.toolStripMenuItem_ChangeStatusToNotCheck.Size = ((System.Drawing.Size)(resources.GetObject("toolStripMenuItem_ChangeStatusToNotCheck.Size")));
            this.toolStripMenuItem_ChangeStatusToNotCheck.Text = ((string)(resources.GetObject("toolStripMenuItem_ChangeStatusToNotCheck.Text")));
            this.toolStripMenuItem_ChangeStatusToNotCheck.Click += new System.EventHandler(this.toolStripMenuItem_ChangeStatusToNotCheck_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = ((System.Drawing.Size)(resources.GetObject("toolStripSeparator1.Size")));
            // 
            // toolStripMenuItem_ChangeStatusToExpired
            // 
            this.toolStripMenuItem_ChangeStatusToExpired.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_ChangeStatusToExpired.Image")));
            this.toolStripMenuItem_ChangeStatusToExpired.Name = "toolStripMenuItem_ChangeStatusToExpired";
            this.toolStripMenuItem_ChangeStatusToExpired.Size = ((System.Drawing.Size)(resources.GetObject("toolStripMenuItem_ChangeStatusToExpired.Size")));
            this.toolStripMenuItem_ChangeStatusToExpired.Text = ((string)(resources.GetObject("toolStripMenuItem_ChangeStatusToExpired.Text")));
            this.toolStripMenuItem_ChangeStatusToExpired.Click += new System.EventHandler(this.toolStripMenuItem_ChangeStatusToNotCheck_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = ((System.Drawing.Size)(resources.GetObject("toolStripSeparator2.Size")));
            // 
            // toolStripMenuItem_ChangeStatusToChecked
            // 
            this.toolStripMenuItem_ChangeStatusToChecked.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_ChangeStatusToChecked.Image")));
            this.toolStripMenuItem_ChangeStatusToChecked.Name = "toolStripMenuItem_ChangeStatusToChecked";
            this.toolStripMenuItem_ChangeStatusToChecked.Size = ((System.Drawing.Size)(resources.GetObject("toolStripMenuItem_ChangeStatusToChecked.Size")));
            this.toolStripMenuItem_ChangeStatusToChecked.Text = ((string)(resources.GetObject("toolStripMenuItem_ChangeStatusToChecked.Text")));
            this.toolStripMenuItem_ChangeStatusToChecked.Click += new System.EventHandler(this.toolStripMenuItem_ChangeStatusToNotCheck_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = ((System.Drawing.Size)(resources.GetObject("toolStripSeparator3.Size")));
            // 
            // toolStripMenuItem_ChangeStatusToNoCheck
            // 
            this.toolStripMenuItem_ChangeStatusToNoCheck.Name = "toolStripMenuItem_ChangeStatusToNoCheck";
            this.toolStripMenuItem_ChangeStatusToNoCheck.Size = ((System.Drawing.Size)(resources.GetObject("toolStripMenuItem_ChangeStatusToNoCheck.Size")));
            this.toolStripMenuItem_ChangeStatusToNoCheck.Text = ((string)(resources.GetObject("toolStripMenuItem_ChangeStatusToNoCheck.Text")));
            this.toolStripMenuItem_ChangeStatusToNoCheck.Click += new System.EventHandler(this.toolStripMenuItem_ChangeStatusToNotCheck_Click);
            // 
            // garreriaButton_Add_Cri
            // 
            this.garreriaButton_Add_Cri.HelpText = "";
            this.garreriaButton_Add_Cri.Location = ((System.Drawing.Point)(resources.GetObject("garreriaButton_Add_Cri.Location")));
            this.garreriaButton_Add_Cri.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("garreriaButton_Add_Cri.Margin")));
            this.garreriaButton_Add_Cri.Name = "garreriaButton_Add_Cri";
            this.garreriaButton_Add_Cri.Size = ((System.Drawing.Size)(resources.GetObject("garreriaButton_Add_Cri.Size")));
            this.garreriaButton_Add_Cri.TabIndex = ((int)(resources.GetObject("garreriaButton_Add_Cri.TabIndex")));
            this.garreriaButton_Add_Cri.Text = resources.GetString("garreriaButton_Add_Cri.Text");
            this.garreriaButton_Add_Cri.ToolTip = resources.GetString("garreriaButton_Add_Cri.ToolTip");
            this.garreriaButton_Add_Cri.Click += new System.EventHandler(this.garreriaButton_Add_Cri_Click);
            // 
            // garreriaButton_Setting
            // 
            this.garreriaButton_Setting.HelpText = "";
            this.garreriaButton_Setting.Location = ((System.Drawing.Point)(resources.GetObject("garreriaButton_Setting.Location")));
            this.garreriaButton_Setting.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("garreriaButton_Setting.Margin")));
            this.garreriaButton_Setting.Name = "garreriaButton_Setting";
            this.garreriaButton_Setting.Size = ((System.Drawing.Size)(resources.GetObject("garreriaButton_Setting.Size")));
            this.garreriaButton_Setting.TabIndex = ((int)(resources.GetObject("garreriaButton_Setting.TabIndex")));
            this.garreriaButton_Setting.Text = resources.GetString("garreriaButton_Setting.Text");
            this.garreriaButton_Setting.ToolTip = resources.GetString("garreriaButton_Setting.ToolTip");
            this.garreriaButton_Setting.Click += new System.EventHandler(this.garreriaButton_Setting_Click);
            // 
            // garreriaColorCom_Delay
            // 
            this.garreriaColorCom_Delay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garreriaColorCom_Delay.Anchor")));
            this.garreriaColorCom_Delay.BackColor = System.Drawing.Color.Transparent;
            this.garreriaColorCom_Delay.IsChanged = ((bool)(resources.GetObject("garreriaColorCom_Delay.IsChanged")));
            this.garreriaColorCom_Delay.LabelText = "Delay";
            this.garreriaColorCom_Delay.Location = ((System.Drawing.Point)(resources.GetObject("garreriaColorCom_Delay.Location")));
            this.garreriaColorCom_Delay.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("garreriaColorCom_Delay.Margin")));
            this.garreriaColorCom_Delay.Name = "garreriaColorCom_Delay";
            this.garreriaColorCom_Delay.Size = ((System.Drawing.Size)(resources.GetObject("garreriaColorCom_Delay.Size")));
            this.garreriaColorCom_Delay.TabIndex = ((int)(resources.GetObject("garreriaColorCom_Delay.TabIndex")));
            this.garreriaColorCom_Delay.Text = "Delay";
            // 
            // garreriaColorCom_Check
            // 
            this.garreriaColorCom_Check.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garreriaColorCom_Check.Anchor")));
            this.garreriaColorCom_Check.BackColor = System.Drawing.Color.Transparent;
            this.garreriaColorCom_Check.IsChanged = ((bool)(resources.GetObject("garreriaColorCom_Check.IsChanged")));
            this.garreriaColorCom_Check.LabelText = "Check";
            this.garreriaColorCom_Check.Location = ((System.Drawing.Point)(resources.GetObject("garreriaColorCom_Check.Location")));
            this.garreriaColorCom_Check.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("garreriaColorCom_Check.Margin")));
            this.garreriaColorCom_Check.Name = "garreriaColorCom_Check";
            this.garreriaColorCom_Check.Size = ((System.Drawing.Size)(resources.GetObject("garreriaColorCom_Check.Size")));
            this.garreriaColorCom_Check.TabIndex = ((int)(resources.GetObject("garreriaColorCom_Check.TabIndex")));
            this.garreriaColorCom_Check.Text = "Check";
            // 
            // garreriaColorCom_NotCheck
            // 
            this.garreriaColorCom_NotCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garreriaColorCom_NotCheck.Anchor")));
            this.garreriaColorCom_NotCheck.BackColor = System.Drawing.Color.Transparent;
            this.garreriaColorCom_NotCheck.IsChanged = ((bool)(resources.GetObject("garreriaColorCom_NotCheck.IsChanged")));
            this.garreriaColorCom_NotCheck.LabelText = "NotCheck";
            this.garreriaColorCom_NotCheck.Location = ((System.Drawing.Point)(resources.GetObject("garreriaColorCom_NotCheck.Location")));
            this.garreriaColorCom_NotCheck.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("garreriaColorCom_NotCheck.Margin")));
            this.garreriaColorCom_NotCheck.Name = "garreriaColorCom_NotCheck";
            this.garreriaColorCom_NotCheck.Size = ((System.Drawing.Size)(resources.GetObject("garreriaColorCom_NotCheck.Size")));
            this.garreriaColorCom_NotCheck.TabIndex = ((int)(resources.GetObject("garreriaColorCom_NotCheck.TabIndex")));
            this.garreriaColorCom_NotCheck.Text = "NotCheck";
            // 
            // garreriaColorCom_NoCheck
            // 
            this.garreriaColorCom_NoCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garreriaColorCom_NoCheck.Anchor")));
            this.garreriaColorCom_NoCheck.BackColor = System.Drawing.Color.Transparent;
            this.garreriaColorCom_NoCheck.IsChanged = ((bool)(resources.GetObject("garreriaColorCom_NoCheck.IsChanged")));
            this.garreriaColorCom_NoCheck.LabelText = "NoCheck";
            this.garreriaColorCom_NoCheck.Location = ((System.Drawing.Point)(resources.GetObject("garreriaColorCom_NoCheck.Location")));
            this.garreriaColorCom_NoCheck.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("garreriaColorCom_NoCheck.Margin")));
            this.garreriaColorCom_NoCheck.Name = "garreriaColorCom_NoCheck";
            this.garreriaColorCom_NoCheck.Size = ((System.Drawing.Size)(resources.GetObject("garreriaColorCom_NoCheck.Size")));
            this.garreriaColorCom_NoCheck.TabIndex = ((int)(resources.GetObject("garreriaColorCom_NoCheck.TabIndex")));
            this.garreriaColorCom_NoCheck.Text = "NoCheck";
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Location = ((System.Drawing.Point)(resources.GetObject("garreriaButton1.Location")));
            this.garreriaButton1.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("garreriaButton1.Margin")));
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = ((System.Drawing.Size)(resources.GetObject("garreriaButton1.Size")));
            this.garreriaButton1.TabIndex = ((int)(resources.GetObject("garreriaButton1.TabIndex")));
            this.garreriaButton1.Text = resources.GetString("garreriaButton1.Text");
            this.garreriaButton1.ToolTip = resources.GetString("garreriaButton1.ToolTip");
            this.garreriaButton1.Click += new System.EventHandler(this.garreriaButton_ChangStatusExpired_Click);
            // 
            // FrmHr_Criteria_Result
            // 
            this.AutoScaleDimensions = ((System.Drawing.SizeF)(resources.GetObject("$this.AutoScaleDimensions")));
            this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(resources.GetObject("$this.AutoScaleMode")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("$this.Margin")));
            this.Name = ((string)(resources.GetObject("$this.Name")));
            this.Text = ((string)(resources.GetObject("$this.Text")));
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(((bool)(resources.GetObject("groupGrid.ResumeLayout"))));
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(((bool)(resources.GetObject("groupTop.ResumeLayout"))));
            this.contextMenuStrip_Button.ResumeLayout(((bool)(resources.GetObject("contextMenuStrip_Button.ResumeLayout"))));
            this.ResumeLayout(((bool)(resources.GetObject("$this.ResumeLayout"))));
		}
    }
}
