/*
 * Builds the form's button panel and context menu, wiring each button to its own click handler and
 * every menu item to one shared handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMReport.HR_DE;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_12_Month : FrmDataEditList
    {

        /// <summary>
        /// Layout stays suspended while the controls are added, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_12_Month));
            this.groupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.calculatorControl = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.actionButton7 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton6 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.filterButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton5 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton4 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton3 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDelContent = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreriaContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.thêmTrườngDữLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.xóaTrườngDữLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tạoTrườngDữLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xóaTráchDữLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thêmNgàyVàoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tổngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.xóaThamSốDữLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.thêmCộtThêmTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.xóaHàngNàyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.xóaDòngNàyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.tạoFileEXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.garreriaContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 7);
            this.groupGrid.Size = new System.Drawing.Size(1077, 285);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.groupBox1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 7);
            this.groupBox.Size = new System.Drawing.Size(1099, 284);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1110, 608);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1099, 186);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.calculatorControl);
            this.groupBox1.Controls.Add(this.actionButton7);
            this.groupBox1.Controls.Add(this.actionButton6);
            this.groupBox1.Controls.Add(this.filterButton);
            this.groupBox1.Controls.Add(this.actionButton5);
            this.groupBox1.Controls.Add(this.actionButton4);
            this.groupBox1.Controls.Add(this.actionButton3);
            this.groupBox1.Controls.Add(this.btnDelContent);
            this.groupBox1.Controls.Add(this.actionButton2);
            this.groupBox1.Controls.Add(this.actionButton1);
            this.groupBox1.Controls.Add(this.periodCombo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.ShowCaption = false;
            this.groupBox1.Size = new System.Drawing.Size(1077, 109);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "groupBox1";
            // 
            // calculatorControl
            // 
            this.calculatorControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculatorControl.ForeColor = System.Drawing.Color.Magenta;
            this.calculatorControl.HelpText = "";
            this.calculatorControl.IsChanged = false;
            this.calculatorControl.LabelLength = 130;
            this.calculatorControl.LabelText = "Tham số dữ liệu";
            this.calculatorControl.Location = new System.Drawing.Point(12, 28);
            this.calculatorControl.Name = "garreriaCalculatorCom";
            this.calculatorControl.Size = new System.Drawing.Size(342, 24);
            this.calculatorControl.TabIndex = 0;
            this.calculatorControl.Text = "Tham số dữ liệu";
            // 
            // actionButton7
            // 
            this.actionButton7.HelpText = "";
            this.actionButton7.Image = global::GARRERIA.HRMUI.Properties.Resources.NewFile16;
            this.actionButton7.Location = new System.Drawing.Point(790, 25);
            this.actionButton7.Name = "btnAdd";
            this.actionButton7.Size = new System.Drawing.Size(75, 30);
            this.actionButton7.TabIndex = 5;
            this.actionButton7.Text = "Thêm";
            this.actionButton7.ToolTip = "Thêm vào cấu hình";
            this.actionButton7.Click += new System.EventHandler(this.ExecuteWithWaitDialog);
            // 
            // actionButton6
            // 
            this.actionButton6.HelpText = "";
            this.actionButton6.Image = global::GARRERIA.HRMUI.Properties.Resources.ResourcePlans163;
            this.actionButton6.Location = new System.Drawing.Point(1041, 25);
            this.actionButton6.Name = "btnAddTemplate";
            this.actionButton6.Size = new System.Drawing.Size(24, 30);
            this.actionButton6.TabIndex = 5;
            this.actionButton6.ToolTip = "Thêm mẫu biểu";
            this.actionButton6.Click += new System.EventHandler(this.ProcessSalaryMonthColumns);
            // 
            // filterButton
            // 
            this.filterButton.HelpText = "";
            this.filterButton.Image = global::GARRERIA.HRMUI.Properties.Resources.Up16;
            this.filterButton.Location = new System.Drawing.Point(956, 25);
            this.filterButton.Name = "btnField";
            this.filterButton.Size = new System.Drawing.Size(79, 30);
            this.filterButton.TabIndex = 5;
            this.filterButton.ToolTip = "Import trường dữ liệu";
            this.filterButton.Visible = false;
            this.filterButton.Click += new System.EventHandler(this.OnFilterToggleClick);
            // 
            // actionButton5
            // 
            this.actionButton5.HelpText = "";
            this.actionButton5.Image = global::GARRERIA.HRMUI.Properties.Resources.DeleteFolder16;
            this.actionButton5.Location = new System.Drawing.Point(871, 25);
            this.actionButton5.Name = "btnDel";
            this.actionButton5.Size = new System.Drawing.Size(79, 30);
            this.actionButton5.TabIndex = 5;
            this.actionButton5.Text = "Xóa";
            this.actionButton5.ToolTip = "Tạo trường dữ liệu";
            this.actionButton5.Visible = false;
            this.actionButton5.Click += new System.EventHandler(this.OnEmptyEvent3);
            // 
            // actionButton4
            // 
            this.actionButton4.HelpText = "";
            this.actionButton4.Image = global::GARRERIA.HRMUI.Properties.Resources.NewLINE;
            this.actionButton4.Location = new System.Drawing.Point(366, 25);
            this.actionButton4.Name = "btnAddColumn";
            this.actionButton4.Size = new System.Drawing.Size(106, 30);
            this.actionButton4.TabIndex = 4;
            this.actionButton4.Text = "Thêm cột ngày";
            this.actionButton4.ToolTip = "Thêm mới cột ngày";
            this.actionButton4.Click += new System.EventHandler(this.OnCalculateTimeSheetClick);
            // 
            // actionButton3
            // 
            this.actionButton3.HelpText = "";
            this.actionButton3.Image = global::GARRERIA.HRMUI.Properties.Resources.DeleteLINE;
            this.actionButton3.Location = new System.Drawing.Point(476, 25);
            this.actionButton3.Name = "btnDelColumn";
            this.actionButton3.Size = new System.Drawing.Size(79, 30);
            this.actionButton3.TabIndex = 4;
            this.actionButton3.ToolTip = "Xóa cột dữ liệu";
            this.actionButton3.Click += new System.EventHandler(this.OnConfigClick);
            // 
            // btnDelContent
            // 
            this.btnDelContent.HelpText = "";
            this.btnDelContent.Image = global::GARRERIA.HRMUI.Properties.Resources.LookupEdit;
            this.btnDelContent.Location = new System.Drawing.Point(654, 25);
            this.btnDelContent.Name = "btnDelContent";
            this.btnDelContent.Size = new System.Drawing.Size(131, 30);
            this.btnDelContent.TabIndex = 3;
            this.btnDelContent.ToolTip = "Xóa nội dung ô";
            this.btnDelContent.Click += new System.EventHandler(this.OnPrintSalaryClick);
            // 
            // actionButton2
            // 
            this.actionButton2.HelpText = "";
            this.actionButton2.Image = global::GARRERIA.HRMUI.Properties.Resources.Combo16;
            this.actionButton2.Location = new System.Drawing.Point(540, 25);
            this.actionButton2.Name = "btnAddFormula";
            this.actionButton2.Size = new System.Drawing.Size(106, 30);
            this.actionButton2.TabIndex = 2;
            this.actionButton2.Text = "Thêm công thức";
            this.actionButton2.ToolTip = "Thêm công thức";
            this.actionButton2.Click += new System.EventHandler(this.OnLockSalaryClick);
            // 
            // actionButton1
            // 
            this.actionButton1.HelpText = "";
            this.actionButton1.Image = global::GARRERIA.HRMUI.Properties.Resources.NewCategory16;
            this.actionButton1.Location = new System.Drawing.Point(437, 25);
            this.actionButton1.Name = "btnAddColumnText";
            this.actionButton1.Size = new System.Drawing.Size(104, 30);
            this.actionButton1.TabIndex = 1;
            this.actionButton1.Text = "Thêm dữ liệu";
            this.actionButton1.ToolTip = "Thêm số liệu";
            this.actionButton1.Click += new System.EventHandler(this.OnCreateTimeSheetClick);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 50;
            this.periodCombo.LabelText = "Biểu mẫu";
            this.periodCombo.Location = new System.Drawing.Point(12, 3);
            this.periodCombo.Name = "garreriaSingleCombo";
            this.periodCombo.Size = new System.Drawing.Size(342, 24);
            this.periodCombo.TabIndex = 0;
            this.periodCombo.Text = "Biểu mẫu";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // garreriaContextMenu
            // 
            this.garreriaContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thêmTrườngDữLiệuToolStripMenuItem,
            this.toolStripMenuItem2,
            this.xóaTrườngDữLiệuToolStripMenuItem,
            this.tạoTrườngDữLiệuToolStripMenuItem,
            this.xóaTráchDữLiệuToolStripMenuItem,
            this.thêmNgàyVàoToolStripMenuItem,
            this.toolStripMenuItem3,
            this.tổngToolStripMenuItem,
            this.toolStripMenuItem5,
            this.xóaThamSốDữLiệuToolStripMenuItem,
            this.toolStripMenuItem6,
            this.thêmCộtThêmTextToolStripMenuItem,
            this.toolStripMenuItem7,
            this.xóaHàngNàyToolStripMenuItem,
            this.toolStripMenuItem8,
            this.xóaDòngNàyToolStripMenuItem,
            this.toolStripMenuItem9,
            this.tạoFileEXCELToolStripMenuItem});
            this.garreriaContextMenu.Name = "garreriaContextMenu";
            this.garreriaContextMenu.Size = new System.Drawing.Size(210, 276);
            // 
            // thêmTrườngDữLiệuToolStripMenuItem
            // 
            this.thêmTrườngDữLiệuToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.NewCategory16;
            this.thêmTrườngDữLiệuToolStripMenuItem.Name = "thêmTrườngDữLiệuToolStripMenuItem";
            this.thêmTrườngDữLiệuToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.thêmTrườngDữLiệuToolStripMenuItem.Text = "Thêm trường dữ liệu";
            this.thêmTrườngDữLiệuToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(206, 6);
            // 
            // xóaTrườngDữLiệuToolStripMenuItem
            // 
            this.xóaTrườngDữLiệuToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.Delete16;
            this.xóaTrườngDữLiệuToolStripMenuItem.Name = "xóaTrườngDữLiệuToolStripMenuItem";
            this.xóaTrườngDữLiệuToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.xóaTrườngDữLiệuToolStripMenuItem.Text = "Xóa trường dữ liệu";
            this.xóaTrườngDữLiệuToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // tạoTrườngDữLiệuToolStripMenuItem
            // 
            this.tạoTrườngDữLiệuToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.DAT3;
            this.tạoTrườngDữLiệuToolStripMenuItem.Name = "tạoTrườngDữLiệuToolStripMenuItem";
            this.tạoTrườngDữLiệuToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.tạoTrườngDữLiệuToolStripMenuItem.Text = "Tạo trường dữ liệu từ tham số";
            this.tạoTrườngDữLiệuToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // xóaTráchDữLiệuToolStripMenuItem
            // 
            this.xóaTráchDữLiệuToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.Lookup16;
            this.xóaTráchDữLiệuToolStripMenuItem.Name = "xóaTráchDữLiệuToolStripMenuItem";
            this.xóaTráchDữLiệuToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.xóaTráchDữLiệuToolStripMenuItem.Text = "Thêm dữ liệu";
            this.xóaTráchDữLiệuToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // thêmNgàyVàoToolStripMenuItem
            // 
            this.thêmNgàyVàoToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.JavaScript_server_icons_png_999_Button_Add_Blue;
            this.thêmNgàyVàoToolStripMenuItem.Name = "thêmNgàyVàoToolStripMenuItem";
            this.thêmNgàyVàoToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.thêmNgàyVàoToolStripMenuItem.Text = "Thêm ngày vào dữ liệu";
            this.thêmNgàyVàoToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(206, 6);
            // 
            // tổngToolStripMenuItem
            // 
            this.tổngToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.nav_plain_blue_add_icon;
            this.tổngToolStripMenuItem.Name = "tổngToolStripMenuItem";
            this.tổngToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.tổngToolStripMenuItem.Text = "Thêm công thức";
            this.tổngToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(206, 6);
            // 
            // xóaThamSốDữLiệuToolStripMenuItem
            // 
            this.xóaThamSốDữLiệuToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.Minus_icon;
            this.xóaThamSốDữLiệuToolStripMenuItem.Name = "xóaThamSốDữLiệuToolStripMenuItem";
            this.xóaThamSốDữLiệuToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.xóaThamSốDữLiệuToolStripMenuItem.Text = " Xóa Tham số dữ liệu";
            this.xóaThamSốDữLiệuToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(206, 6);
            // 
            // thêmCộtThêmTextToolStripMenuItem
            // 
            this.thêmCộtThêmTextToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.ResourcePlans163;
            this.thêmCộtThêmTextToolStripMenuItem.Name = "thêmCộtThêmTextToolStripMenuItem";
            this.thêmCộtThêmTextToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.thêmCộtThêmTextToolStripMenuItem.Text = "Thêm dòng thêm text";
            this.thêmCộtThêmTextToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(206, 6);
            // 
            // xóaHàngNàyToolStripMenuItem
            // 
            this.xóaHàngNàyToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.JavaScript_server_icons_png_999_Button_Close_Line;
            this.xóaHàngNàyToolStripMenuItem.Name = "xóaHàngNàyToolStripMenuItem";
            this.xóaHàngNàyToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.xóaHàngNàyToolStripMenuItem.Text = "Xóa hàng này";
            this.xóaHàngNàyToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(206, 6);
            // 
            // xóaDòngNàyToolStripMenuItem
            // 
            this.xóaDòngNàyToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.JavaScript_server_icons_png_999_Button_X_Warning;
            this.xóaDòngNàyToolStripMenuItem.Name = "xóaDòngNàyToolStripMenuItem";
            this.xóaDòngNàyToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.xóaDòngNàyToolStripMenuItem.Text = "Xóa dòng này";
            this.xóaDòngNàyToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(206, 6);
            // 
            // tạoFileEXCELToolStripMenuItem
            // 
            this.tạoFileEXCELToolStripMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.Excel16;
            this.tạoFileEXCELToolStripMenuItem.Name = "tạoFileEXCELToolStripMenuItem";
            this.tạoFileEXCELToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.tạoFileEXCELToolStripMenuItem.Text = "Tạo file EXCEL";
            this.tạoFileEXCELToolStripMenuItem.Click += new System.EventHandler(this.contextItem_Click);
            // 
            // FrmPr_Employee_Salary_12_Month
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1110, 616);
            this.Name = "FrmPr_Employee_Salary_12_Month";
            this.Text = "FrmPr_Employee_Salary_12_Month";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            this.garreriaContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
