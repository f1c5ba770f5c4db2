using System.ComponentModel;
using GARRERIA.Base.Controls;
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace GARRERIA.AccUI.Asset
{
    partial class FrmAdjustment_Asset_Part
    {
        private IContainer components;
        private GARRERIAButton cmdGetData;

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
            this.cmdGetData = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 85);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.groupGrid.Size = new System.Drawing.Size(1298, 456);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Location = new System.Drawing.Point(0, 541);
            this.groupBox.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.groupBox.Size = new System.Drawing.Size(1298, 43);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.split.Size = new System.Drawing.Size(5, 456);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdGetData);
            this.groupTop.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.groupTop.Size = new System.Drawing.Size(1298, 45);
            // 
            // cmdGetData
            // 
            this.cmdGetData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGetData.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdGetData.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdGetData.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdGetData.Appearance.Options.UseBackColor = true;
            this.cmdGetData.Appearance.Options.UseFont = true;
            this.cmdGetData.Appearance.Options.UseForeColor = true;
            this.cmdGetData.HelpText = "";
            this.cmdGetData.Location = new System.Drawing.Point(13, 5);
            this.cmdGetData.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdGetData.Name = "cmdGetData";
            this.cmdGetData.Size = new System.Drawing.Size(165, 35);
            this.cmdGetData.TabIndex = 26;
            this.cmdGetData.Text = "Lấy số liệu sổ sách";
            this.cmdGetData.Click += new System.EventHandler(this.cmdGetData_Click);
            // 
            // FrmAdjustment_Asset_Part
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1298, 584);
            this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.Name = "FrmAdjustment_Asset_Part";
            this.Text = "FrmAdjustment_Asset_Part";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
