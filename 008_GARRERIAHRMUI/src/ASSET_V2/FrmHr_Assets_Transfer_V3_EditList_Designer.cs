/*
 * Builds the header strip, which holds the manager number, handover date and declaration number
 * editors inside groupTop. It also builds a grid context menu whose Lookup and Input items both
 * call menuInputItem_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMUI.ASSET_V2
{
    partial class FrmHr_Assets_Transfer_V3_EditList
    {
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIADateCom Handover_Date;
        private GARRERIA.Base.Controls.GARRERIATextCom Manager_No;
        private System.Windows.Forms.ContextMenuStrip ctxMenuGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Its Name, menuRefreshSelect, is the string the shared click handler matches, so renaming
        /// it disables Lookup.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuRefreshSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuInputItem;
        private GARRERIA.Base.Controls.GARRERIATextCom Declaration_No;
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Assets_Transfer_V3_EditList));
            this.Manager_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Handover_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctxMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRefreshSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuInputItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Declaration_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.ctxMenuGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(400, 300);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(400, 65);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(400, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.Declaration_No);
            this.groupTop.Controls.Add(this.Handover_Date);
            this.groupTop.Controls.Add(this.Manager_No);
            this.groupTop.Size = new System.Drawing.Size(400, 35);
            // 
            // Manager_No
            // 
            this.Manager_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Manager_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Manager_No.HelpText = "";
            this.Manager_No.LabelLength = 100;
            this.Manager_No.LabelText = "Manager No";
            this.Manager_No.Location = new System.Drawing.Point(5, 5);
            this.Manager_No.Name = "txtManager_No";
            this.Manager_No.Size = new System.Drawing.Size(290, 25);
            this.Manager_No.TabIndex = 0;
            this.Manager_No.Text = "Manager No";
            this.Manager_No.Leave += new System.EventHandler(this.Manager_No_Leave);
            // 
            // Handover_Date
            // 
            this.Handover_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Handover_Date.HelpText = "";
            this.Handover_Date.IsChanged = true;
            this.Handover_Date.LabelLength = 100;
            this.Handover_Date.LabelText = "Handover Date";
            this.Handover_Date.Location = new System.Drawing.Point(300, 5);
            this.Handover_Date.Name = "dteHandover_Date";
            this.Handover_Date.Size = new System.Drawing.Size(195, 25);
            this.Handover_Date.TabIndex = 1;
            this.Handover_Date.Text = "Handover Date";
            this.Handover_Date.DateChanged += new System.EventHandler(this.Handover_Date_DateChanged);
            // 
            // ctxMenuGrid
            // 
            this.ctxMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.menuRefreshSelect,
            this.toolStripSeparator2,
            this.menuInputItem});
            this.ctxMenuGrid.Name = "ctxMenuGrid";
            this.ctxMenuGrid.Size = new System.Drawing.Size(61, 4);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(57, 6);
            // 
            // menuRefreshSelect
            // 
            this.menuRefreshSelect.Image = ((System.Drawing.Image)(resources.GetObject("menuRefreshSelect.Image")));
            this.menuRefreshSelect.Name = "menuRefreshSelect";
            this.menuRefreshSelect.Size = new System.Drawing.Size(180, 22);
            this.menuRefreshSelect.Text = "Lookup";
            this.menuRefreshSelect.Click += new System.EventHandler(this.menuInputItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(57, 6);
            // 
            // menuInputItem
            // 
            this.menuInputItem.Image = ((System.Drawing.Image)(resources.GetObject("menuInputItem.Image")));
            this.menuInputItem.Name = "menuInputItem";
            this.menuInputItem.Size = new System.Drawing.Size(180, 22);
            this.menuInputItem.Text = "Input";
            this.menuInputItem.ToolTipText = "Update same value column";
            this.menuInputItem.Click += new System.EventHandler(this.menuInputItem_Click);
            // 
            // Declaration_No
            // 
            this.Declaration_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Declaration_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Declaration_No.HelpText = "";
            this.Declaration_No.LabelLength = 100;
            this.Declaration_No.LabelText = "Declaration No";
            this.Declaration_No.Location = new System.Drawing.Point(5, 35);
            this.Declaration_No.Name = "txtDeclaration_No";
            this.Declaration_No.Size = new System.Drawing.Size(290, 25);
            this.Declaration_No.TabIndex = 2;
            this.Declaration_No.Text = "Declaration No";
            this.Declaration_No.Leave += new System.EventHandler(this.Declaration_No_Leave);
            // 
            // FrmHr_Assets_Transfer_V3_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 621);
            this.Name = "FrmHr_Assets_Transfer_V3_EditList";
            this.Text = "FrmHr_Assets_Transfer_V3_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ctxMenuGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }







    }
}
