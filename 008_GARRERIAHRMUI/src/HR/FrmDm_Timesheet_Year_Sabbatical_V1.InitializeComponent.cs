/*
 * Lays out the annual leave setup form: a period combo and seven buttons in the top panel, each
 * wired to its own handler, plus a context menu whose nine items all share EditGridRow.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Data;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Menu;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Form quản lý Lịch phép nămm
    /// </summary>
    public partial class FrmDm_Timesheet_Year_Sabbatical_V1 : FrmDataEditList
    {
        /// <summary>
        /// Inherited panels are suspended and put in BeginInit before their sizes and children
        /// change, so layout runs once at the end; SetChildIndex then fixes their z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Timesheet_Year_Sabbatical_V1));
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.actionButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton3 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton4 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton5 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton6 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton7 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(5, 214);
            this.groupGrid.Size = new System.Drawing.Size(943, 288);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 208);
            this.groupBox.Size = new System.Drawing.Size(1052, 2);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(943, 7);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.actionButton1);
            this.groupTop.Controls.Add(this.actionButton2);
            this.groupTop.Controls.Add(this.actionButton3);
            this.groupTop.Controls.Add(this.actionButton4);
            this.groupTop.Controls.Add(this.actionButton5);
            this.groupTop.Controls.Add(this.actionButton6);
            this.groupTop.Controls.Add(this.actionButton7);
            this.groupTop.Controls.Add(this.periodCombo);
            this.groupTop.Size = new System.Drawing.Size(1052, 205);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 100;
            this.periodCombo.LabelText = "Nhóm nghỉ";
            this.periodCombo.Location = new System.Drawing.Point(21, 13);
            this.periodCombo.Name = "cbbBoPhan";
            this.periodCombo.Size = new System.Drawing.Size(244, 25);
            this.periodCombo.TabIndex = 0;
            this.periodCombo.Text = "Nhóm nghỉ";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.PeriodComboChanged);
            // 
            // actionButton1
            // 
            this.actionButton1.HelpText = "";
            this.actionButton1.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.actionButton1.Location = new System.Drawing.Point(271, 13);
            this.actionButton1.Name = "btnFind";
            this.actionButton1.Size = new System.Drawing.Size(100, 34);
            this.actionButton1.TabIndex = 7;
            this.actionButton1.Text = "Tìm kiếm F1";
            this.actionButton1.ToolTip = "Tìm kiếm F1";
            this.actionButton1.Click += new System.EventHandler(this.ImportSabbaticalRows);
            // 
            // actionButton2
            // 
            this.actionButton2.HelpText = "";
            this.actionButton2.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.actionButton2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.actionButton2.Location = new System.Drawing.Point(671, 13);
            this.actionButton2.Name = "btnClear";
            this.actionButton2.Size = new System.Drawing.Size(100, 34);
            this.actionButton2.TabIndex = 6;
            this.actionButton2.ToolTip = "Tải lại F3";
            this.actionButton2.Click += new System.EventHandler(this.ConfigButtonClick);
            // 
            // actionButton3
            // 
            this.actionButton3.Appearance.Options.UseTextOptions = true;
            this.actionButton3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.actionButton3.HelpText = "";
            this.actionButton3.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.actionButton3.Location = new System.Drawing.Point(557, 13);
            this.actionButton3.Name = "btnEdit";
            this.actionButton3.Size = new System.Drawing.Size(100, 34);
            this.actionButton3.TabIndex = 5;
            this.actionButton3.Text = "Sửa F9";
            this.actionButton3.Click += new System.EventHandler(this.ReturnSelectedBalances);
            // 
            // actionButton4
            // 
            this.actionButton4.Appearance.Options.UseTextOptions = true;
            this.actionButton4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.actionButton4.HelpText = "";
            this.actionButton4.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.actionButton4.Location = new System.Drawing.Point(385, 13);
            this.actionButton4.Name = "btnAdd";
            this.actionButton4.Size = new System.Drawing.Size(100, 34);
            this.actionButton4.TabIndex = 4;
            this.actionButton4.Text = "Thêm F8";
            this.actionButton4.Click += new System.EventHandler(this.TransferSelectedBalances);
            // 
            // actionButton5
            // 
            this.actionButton5.Appearance.Options.UseTextOptions = true;
            this.actionButton5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.actionButton5.HelpText = "";
            this.actionButton5.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.actionButton5.Location = new System.Drawing.Point(843, 13);
            this.actionButton5.Name = "btnDel";
            this.actionButton5.Size = new System.Drawing.Size(100, 34);
            this.actionButton5.TabIndex = 3;
            this.actionButton5.Text = "Xóa F4";
            this.actionButton5.Click += new System.EventHandler(this.OnApplyClick);
            // 
            // actionButton6
            // 
            this.actionButton6.Appearance.Options.UseTextOptions = true;
            this.actionButton6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.actionButton6.HelpText = "";
            this.actionButton6.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.actionButton6.Location = new System.Drawing.Point(729, 13);
            this.actionButton6.Name = "btnSave";
            this.actionButton6.Size = new System.Drawing.Size(100, 34);
            this.actionButton6.TabIndex = 2;
            this.actionButton6.Text = "Lưu F5";
            this.actionButton6.Click += new System.EventHandler(this.OnCalculateClick);
            // 
            // actionButton7
            // 
            this.actionButton7.Appearance.Options.UseTextOptions = true;
            this.actionButton7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.actionButton7.HelpText = "";
            this.actionButton7.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.Image")));
            this.actionButton7.Location = new System.Drawing.Point(901, 13);
            this.actionButton7.Name = "btnExcel";
            this.actionButton7.Size = new System.Drawing.Size(100, 34);
            this.actionButton7.TabIndex = 1;
            this.actionButton7.Text = "Xuất Excel F7";
            this.actionButton7.Click += new System.EventHandler(this.RecalculateSabbatical);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.menuItem2,
            this.separator1,
            this.menuItem3,
            this.menuItem4,
            this.menuItem5,
            this.menuItem6,
            this.menuItem7,
            this.menuItem8,
            this.separator2,
            this.menuItem9});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(143, 230);
            // 
            // menuItem1
            // 
            this.menuItem1.Image = ((System.Drawing.Image)(resources.GetObject("menuItem1.Image")));
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(142, 22);
            this.menuItem1.Text = "Thêm";
            this.menuItem1.Click += new System.EventHandler(this.EditGridRow);
            // 
            // menuItem2
            // 
            this.menuItem2.Image = ((System.Drawing.Image)(resources.GetObject("menuItem2.Image")));
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.Size = new System.Drawing.Size(142, 22);
            this.menuItem2.Text = "Sửa";
            this.menuItem2.Click += new System.EventHandler(this.EditGridRow);
            // 
            // separator1
            // 
            this.separator1.Name = "toolStripMenuItem1";
            this.separator1.Size = new System.Drawing.Size(139, 6);
            // 
            // menuItem3
            // 
            this.menuItem3.Image = ((System.Drawing.Image)(resources.GetObject("menuItem3.Image")));
            this.menuItem3.Name = "menuItem3";
            this.menuItem3.Size = new System.Drawing.Size(142, 22);
            this.menuItem3.Text = "Lưu";
            this.menuItem3.Click += new System.EventHandler(this.EditGridRow);
            // 
            // menuItem4
            // 
            this.menuItem4.Image = ((System.Drawing.Image)(resources.GetObject("menuItem4.Image")));
            this.menuItem4.Name = "menuItem4";
            this.menuItem4.Size = new System.Drawing.Size(142, 22);
            this.menuItem4.Text = "Xóa";
            this.menuItem4.Click += new System.EventHandler(this.EditGridRow);
            // 
            // menuItem5
            // 
            this.menuItem5.Image = ((System.Drawing.Image)(resources.GetObject("menuItem5.Image")));
            this.menuItem5.Name = "menuItem5";
            this.menuItem5.Size = new System.Drawing.Size(142, 22);
            this.menuItem5.Text = "Tải lại";
            this.menuItem5.Click += new System.EventHandler(this.EditGridRow);
            // 
            // menuItem6
            // 
            this.menuItem6.Image = ((System.Drawing.Image)(resources.GetObject("menuItem6.Image")));
            this.menuItem6.Name = "menuItem6";
            this.menuItem6.Size = new System.Drawing.Size(142, 22);
            this.menuItem6.Text = "Import excel";
            this.menuItem6.Click += new System.EventHandler(this.EditGridRow);
            // 
            // menuItem7
            // 
            this.menuItem7.Image = ((System.Drawing.Image)(resources.GetObject("menuItem7.Image")));
            this.menuItem7.Name = "menuItem7";
            this.menuItem7.Size = new System.Drawing.Size(142, 22);
            this.menuItem7.Text = "Xuất ra Excel";
            this.menuItem7.Click += new System.EventHandler(this.EditGridRow);
            // 
            // menuItem8
            // 
            this.menuItem8.Image = ((System.Drawing.Image)(resources.GetObject("menuItem8.Image")));
            this.menuItem8.Name = "menuItem8";
            this.menuItem8.Size = new System.Drawing.Size(142, 22);
            this.menuItem8.Text = "Đóng";
            this.menuItem8.Click += new System.EventHandler(this.EditGridRow);
            // 
            // separator2
            // 
            this.separator2.Name = "toolStripMenuItem2";
            this.separator2.Size = new System.Drawing.Size(139, 6);
            // 
            // menuItem9
            // 
            this.menuItem9.Image = ((System.Drawing.Image)(resources.GetObject("menuItem9.Image")));
            this.menuItem9.Name = "menuItem9";
            this.menuItem9.Size = new System.Drawing.Size(142, 22);
            this.menuItem9.Text = "Xóa cột";
            this.menuItem9.Click += new System.EventHandler(this.EditGridRow);
            // 
            // FrmDm_Timesheet_Year_Sabbatical_V1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 542);
            this.Name = "FrmDm_Timesheet_Year_Sabbatical_V1";
            this.Text = "Thiết lập nghỉ phép nhiều loại #nghỉ phép năm";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
