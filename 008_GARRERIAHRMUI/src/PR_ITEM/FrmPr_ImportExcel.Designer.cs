using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Common;
using System.Data.Common;
using DevExpress.XtraGrid.Columns;
namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_ImportExcel : GARRERIA.Base.Forms.FrmBaseForm
    {

        #region "Dispose Resource"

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
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_ImportExcel));
            this.groupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cbePeriod1 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.lblOrg = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblPeriod = new GARRERIA.Base.Controls.GARRERIALabel();
            this.cboSheet = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnLoadBrowes = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPath = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblPath = new GARRERIA.Base.Controls.GARRERIALabel();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnNext = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnLoadColumn = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupBox3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.lbl_status_button = new GARRERIA.Base.Controls.GARRERIALabel();
            this.chlItem_hrm_item_id = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.groupBox4 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cwGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.cboMsOffice = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cwGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.groupBox4);
            this.groupBox.Controls.Add(this.cwGrid);
            this.groupBox.Controls.Add(this.groupBox3);
            this.groupBox.Controls.Add(this.groupBox2);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Springtime";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(710, 480);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbePeriod1);
            this.groupBox2.Controls.Add(this.lblOrg);
            this.groupBox2.Controls.Add(this.lblPeriod);
            this.groupBox2.Location = new System.Drawing.Point(4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(703, 60);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.Text = "groupBox2";
            // 
            // cbePeriod1
            // 
            this.cbePeriod1.BackColor = System.Drawing.Color.Transparent;
            this.cbePeriod1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbePeriod1.HelpText = "";
            this.cbePeriod1.LabelLength = 100;
            this.cbePeriod1.LabelText = "cbePeriod";
            this.cbePeriod1.Location = new System.Drawing.Point(7, 35);
            this.cbePeriod1.Name = "cbePeriod1";
            this.cbePeriod1.Size = new System.Drawing.Size(682, 20);
            this.cbePeriod1.TabIndex = 1;
            this.cbePeriod1.Text = "cbePeriod";
            // 
            // lblOrg
            // 
            this.lblOrg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOrg.HelpText = "";
            this.lblOrg.Location = new System.Drawing.Point(111, 11);
            this.lblOrg.Name = "lblOrg";
            this.lblOrg.Size = new System.Drawing.Size(580, 20);
            this.lblOrg.TabIndex = 3;
            this.lblOrg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPeriod
            // 
            this.lblPeriod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPeriod.HelpText = "";
            this.lblPeriod.Location = new System.Drawing.Point(9, 11);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(100, 20);
            this.lblPeriod.TabIndex = 2;
            this.lblPeriod.Text = "TÊN ĐƠN VỊ:";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSheet
            // 
            this.cboSheet.BackColor = System.Drawing.Color.Transparent;
            this.cboSheet.HelpText = "";
            this.cboSheet.IsChanged = false;
            this.cboSheet.LabelLength = 50;
            this.cboSheet.LabelText = "Sheet:";
            this.cboSheet.Location = new System.Drawing.Point(5, 5);
            this.cboSheet.Name = "cboSheet";
            this.cboSheet.Size = new System.Drawing.Size(100, 20);
            this.cboSheet.TabIndex = 20;
            this.cboSheet.Text = "Sheet:";
            this.cboSheet.ComboChange += new System.EventHandler(this.cboSheet_ComboChange);
            // 
            // btnLoadBrowes
            // 
            this.btnLoadBrowes.HelpText = "";
            this.btnLoadBrowes.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadBrowes.Image")));
            this.btnLoadBrowes.Location = new System.Drawing.Point(675, 4);
            this.btnLoadBrowes.Name = "btnLoadBrowes";
            this.btnLoadBrowes.Size = new System.Drawing.Size(20, 20);
            this.btnLoadBrowes.TabIndex = 8;
            this.btnLoadBrowes.Text = "...";
            this.btnLoadBrowes.ToolTip = "İN A4";
            this.btnLoadBrowes.Click += new System.EventHandler(this.btnLoadBrowes_Click);
            // 
            // txtPath
            // 
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPath.HelpText = "";
            this.txtPath.Location = new System.Drawing.Point(110, 30);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(558, 20);
            this.txtPath.TabIndex = 3;
            this.txtPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPath
            // 
            this.lblPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPath.HelpText = "";
            this.lblPath.Location = new System.Drawing.Point(5, 30);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(100, 20);
            this.lblPath.TabIndex = 1;
            this.lblPath.Text = "lblPath";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.Location = new System.Drawing.Point(621, 103);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.TabIndex = 28;
            this.btnOk.Text = "garreRiaButton1";
            this.btnOk.ToolTip = "İN A4";
            this.btnOk.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnNext
            // 
            this.btnNext.HelpText = "";
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(621, 35);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(78, 30);
            this.btnNext.TabIndex = 26;
            this.btnNext.Text = "Next";
            this.btnNext.ToolTip = "İN A4";
            this.btnNext.Click += new System.EventHandler(this.btnButtonLoadDataToGrid_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(620, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 30);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnLoadColumn
            // 
            this.btnLoadColumn.HelpText = "";
            this.btnLoadColumn.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadColumn.Image")));
            this.btnLoadColumn.Location = new System.Drawing.Point(7, 65);
            this.btnLoadColumn.Name = "btnLoadColumn";
            this.btnLoadColumn.Size = new System.Drawing.Size(610, 30);
            this.btnLoadColumn.TabIndex = 19;
            this.btnLoadColumn.Text = "Temlpate Column Mapping";
            this.btnLoadColumn.ToolTip = "İN A4";
            this.btnLoadColumn.Click += new System.EventHandler(this.btnLoadColumn_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbl_status_button);
            this.groupBox3.Controls.Add(this.chlItem_hrm_item_id);
            this.groupBox3.Controls.Add(this.btnNext);
            this.groupBox3.Location = new System.Drawing.Point(4, 69);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(703, 136);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.Text = "groupBox3";
            this.groupBox3.Visible = false;
            // 
            // lbl_status_button
            // 
            this.lbl_status_button.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_status_button.HelpText = "";
            this.lbl_status_button.Location = new System.Drawing.Point(5, 103);
            this.lbl_status_button.Name = "lbl_status_button";
            this.lbl_status_button.Size = new System.Drawing.Size(115, 20);
            this.lbl_status_button.TabIndex = 29;
            this.lbl_status_button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_status_button.Visible = false;
            // 
            // chlItem_hrm_item_id
            // 
            this.chlItem_hrm_item_id.LabelLength = 115;
            this.chlItem_hrm_item_id.LabelText = "Colum Name:";
            this.chlItem_hrm_item_id.Location = new System.Drawing.Point(5, 98);
            this.chlItem_hrm_item_id.Name = "chlItem_hrm_item_id";
            this.chlItem_hrm_item_id.Size = new System.Drawing.Size(605, 19);
            this.chlItem_hrm_item_id.TabIndex = 27;
            this.chlItem_hrm_item_id.Text = "Colum Name:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cboMsOffice);
            this.groupBox4.Controls.Add(this.btnOk);
            this.groupBox4.Controls.Add(this.btnLoadColumn);
            this.groupBox4.Controls.Add(this.txtPath);
            this.groupBox4.Controls.Add(this.cboSheet);
            this.groupBox4.Controls.Add(this.lblPath);
            this.groupBox4.Controls.Add(this.btnLoadBrowes);
            this.groupBox4.Location = new System.Drawing.Point(4, 211);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(703, 265);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.Text = "groupBox4";
            // 
            // cwGrid
            // 
            this.cwGrid.Location = new System.Drawing.Point(5, 25);
            this.cwGrid.Name = "cwGrid";
            this.cwGrid.Size = new System.Drawing.Size(693, 235);
            this.cwGrid.TabIndex = 21;
            // 
            // cboMsOffice
            // 
            this.cboMsOffice.BackColor = System.Drawing.Color.Transparent;
            this.cboMsOffice.HelpText = "";
            this.cboMsOffice.IsChanged = false;
            this.cboMsOffice.LabelLength = 110;
            this.cboMsOffice.LabelText = "garreRiaComboCom1";
            this.cboMsOffice.Location = new System.Drawing.Point(5, 8);
            this.cboMsOffice.Name = "garreRiaComboCom1";
            this.cboMsOffice.Size = new System.Drawing.Size(513, 20);
            this.cboMsOffice.TabIndex = 0;
            this.cboMsOffice.Text = "garreRiaComboCom1";
            // 
            // FrmPr_ImportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 480);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmPr_ImportExcel";
            this.Text = "Import Data From Excel";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cwGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        GARRERIAGroupBox groupBox2;
        GARRERIAButton btnLoadBrowes;
        GARRERIAButton btnOk;
        GARRERIAButton btnNext;
        GARRERIAButton btnCancel;
        GARRERIALabel lblPeriod;
        GARRERIALabel txtPath;
        GARRERIALabel lblPath;
        GARRERIASingleComboCom cbePeriod1;
        GARRERIAButton btnLoadColumn;
        GARRERIAGroupBox groupBox3;
        GARRERIALabel lblOrg;
        GARRERIAComboCom cboSheet;
        GARRERIAGroupBox groupBox4;
        GARRERIADataGrid cwGrid;
        GARRERIACheckListCom chlItem_hrm_item_id;
        GARRERIALabel lbl_status_button;
        GARRERIAComboCom cboMsOffice;
    }
}
