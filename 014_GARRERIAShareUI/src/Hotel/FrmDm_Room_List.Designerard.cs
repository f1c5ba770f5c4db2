/*
 * Declares the child controls of the room-list form's right-hand pane: a top strip holding the
 * floor tab control, and a map panel. Inherited panels, toolbar and splitters are only resized,
 * and floor-tab changes go to tabFloor_SelectedPageChanged.
 */
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Hotel
{
    partial class FrmDm_Room_List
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

        private void InitializeComponent()
        {
            this.palTop = new DevExpress.XtraEditors.PanelControl();
            this.tabFloor = new GARRERIA.Base.Controls.GARRERIATabControl();
            this.palMap = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palTop)).BeginInit();
            this.palTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palMap)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(951, 26);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(951, 519);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 519);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 545);
            this.palBottom.Size = new System.Drawing.Size(951, 10);
            // 
            // palRight
            // 
            this.palRight.Controls.Add(this.palMap);
            this.palRight.Controls.Add(this.palTop);
            this.palRight.Location = new System.Drawing.Point(303, 0);
            this.palRight.Size = new System.Drawing.Size(648, 519);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(298, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 519);
            // 
            // palTop
            // 
            this.palTop.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.palTop.Appearance.Options.UseBackColor = true;
            this.palTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palTop.Controls.Add(this.tabFloor);
            this.palTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.palTop.Location = new System.Drawing.Point(0, 0);
            this.palTop.Name = "palTop";
            this.palTop.Size = new System.Drawing.Size(648, 26);
            this.palTop.TabIndex = 2;
            // 
            // tabFloor
            // 
            this.tabFloor.AllowDrop = true;
            this.tabFloor.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabFloor.AppearancePage.Header.Options.UseFont = true;
            this.tabFloor.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabFloor.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabFloor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFloor.Location = new System.Drawing.Point(0, 0);
            this.tabFloor.Name = "tabFloor";
            this.tabFloor.Size = new System.Drawing.Size(648, 26);
            this.tabFloor.TabIndex = 0;
            this.tabFloor.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabFloor_SelectedPageChanged);
            // 
            // palMap
            // 
            this.palMap.AllowDrop = true;
            this.palMap.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.palMap.Appearance.Options.UseBackColor = true;
            this.palMap.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMap.Location = new System.Drawing.Point(138, 218);
            this.palMap.Name = "palMap";
            this.palMap.Size = new System.Drawing.Size(220, 83);
            this.palMap.TabIndex = 3;
            // 
            // FrmDm_Room_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 555);
            this.Name = "FrmDm_Room_List";
            this.Text = "FrmDm_Room_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palTop)).EndInit();
            this.palTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palMap)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created here but positioned only at runtime, when CalcLayout sizes palMap under palTop.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl palTop;
        private GARRERIA.Base.Controls.GARRERIATabControl tabFloor;
        private DevExpress.XtraEditors.PanelControl palMap;
    }
}
