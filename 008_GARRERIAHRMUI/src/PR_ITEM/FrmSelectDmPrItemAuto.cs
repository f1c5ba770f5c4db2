/*
 * Dialog that asks for an item type and an optional template, then opens
 * FrmDm_Pr_Item_Auto_EditList modally with both IDs. The constructor fills both combos, taking
 * item types from Pr_Item_Type and templates from a query on PR_TEMPLATE_INFO, then focuses the
 * type combo. OK reads the two selections into fields and refuses to continue without an item
 * type. After the child form closes, this dialog stays open; Cancel closes it with
 * DialogResult.Cancel.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmSelectDmPrItemAuto : FrmBaseForm
    {
        #region khai bao
        /// <summary>
        /// Both fields hold the selections read by the last OK click as strings; an empty string
        /// means nothing was chosen.
        /// </summary>
        string _sPr_Item_Type_ID = string.Empty;
        string _sTemplateId = string.Empty;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Contructer
        public FrmSelectDmPrItemAuto()
        {
            InitializeComponent();
        }

        public FrmSelectDmPrItemAuto(GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            InitializeComponent();
            base.LoadLayout(base.GARRERIAMain);

            sbInitCbo();

            // Focus returns a bool, which is discarded here.
            _ = cboPr_Item_Type.ComboBox.Focus();
        }
        #endregion

        #region Method

        private void sbInitCbo()
        {
            this.cboPr_Item_Type.Set(GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Type.GetPr_Item_TypeList(this.GARRERIAMain));
            // ISNULL(DELETED, 0)=0 keeps rows whose DELETED is null as well as those set to zero,
            // so templates that were never flagged are listed.
            System.Data.DataTable dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TEMPLATE_ID, TEMPLATE_CODE, TEMPLATE_NAME FROM PR_TEMPLATE_INFO WHERE (ISNULL(DELETED, 0)=0)"), "TBLPRTEMPLATE");
            // Stores TEMPLATE_ID as the value and shows TEMPLATE_CODE in the combo.
            this.cbo_Pr_TemplateInfo.Set(GARRERIAMain, dt, "TEMPLATE_ID", "TEMPLATE_CODE", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
        }

        private void cmd_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmd_Ok_Click(object sender, EventArgs e)
        {
            // A null EditValue becomes an empty string, so the check below catches an unselected
            // type.
            _sPr_Item_Type_ID = this.cboPr_Item_Type.ComboBox.EditValue != null ? this.cboPr_Item_Type.ComboBox.EditValue.ToString() : string.Empty;
            _sTemplateId = this.cbo_Pr_TemplateInfo.ComboBox.EditValue != null ? this.cbo_Pr_TemplateInfo.ComboBox.EditValue.ToString() : string.Empty;

            // Only the type is mandatory; an empty template ID is passed on as it is.
            if (_sPr_Item_Type_ID == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("NotifyMiss_PrItemType"));
                this.cboPr_Item_Type.Focus();
                return;
            }

            // Shown modally with this form as owner. Control returns here once the editor closes,
            // leaving this dialog open for another choice.
            Form frm = new FrmDm_Pr_Item_Auto_EditList(this.GARRERIAMain, this._sTemplateId, this._sPr_Item_Type_ID);
            DialogResult id = frm.ShowDialog(this);
        }
        #endregion

        #region Events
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectDmPrItemAuto));
            this.cboPr_Item_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cbo_Pr_TemplateInfo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdOk = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cbo_Pr_TemplateInfo);
            this.groupBox.Controls.Add(this.cmdCancel);
            this.groupBox.Controls.Add(this.cmdOk);
            this.groupBox.Controls.Add(this.cboPr_Item_Type);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(5, 7);
            this.groupBox.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox.Size = new System.Drawing.Size(568, 118);
            // 
            // cboPr_Item_Type
            // 
            this.cboPr_Item_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Item_Type.HelpText = "";
            this.cboPr_Item_Type.IsChanged = true;
            this.cboPr_Item_Type.LabelLength = 180;
            this.cboPr_Item_Type.LabelText = "Chọn nhóm danh mục hàng hóa";
            this.cboPr_Item_Type.Location = new System.Drawing.Point(13, 21);
            this.cboPr_Item_Type.Margin = new System.Windows.Forms.Padding(6);
            this.cboPr_Item_Type.Name = "cboPr_Item_Type";
            this.cboPr_Item_Type.Size = new System.Drawing.Size(544, 20);
            this.cboPr_Item_Type.TabIndex = 0;
            this.cboPr_Item_Type.Text = "Chọn nhóm danh mục hàng hóa";
            // 
            // cbo_Pr_TemplateInfo
            // 
            this.cbo_Pr_TemplateInfo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_Pr_TemplateInfo.HelpText = "";
            this.cbo_Pr_TemplateInfo.IsChanged = true;
            this.cbo_Pr_TemplateInfo.LabelLength = 180;
            this.cbo_Pr_TemplateInfo.LabelText = "Mẫu số dữ liệu";
            this.cbo_Pr_TemplateInfo.Location = new System.Drawing.Point(13, 52);
            this.cbo_Pr_TemplateInfo.Margin = new System.Windows.Forms.Padding(6);
            this.cbo_Pr_TemplateInfo.Name = "cbo_Pr_TemplateInfo";
            this.cbo_Pr_TemplateInfo.Size = new System.Drawing.Size(544, 20);
            this.cbo_Pr_TemplateInfo.TabIndex = 3;
            this.cbo_Pr_TemplateInfo.Text = "Mẫu số dữ liệu";
            // 
            // cmdCancel
            // 
            this.cmdCancel.HelpText = "";
            this.cmdCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdCancel.Image")));
            this.cmdCancel.Location = new System.Drawing.Point(480, 77);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(6);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(77, 29);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Đóng";
            this.cmdCancel.Click += new System.EventHandler(this.cmd_Cancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.HelpText = "";
            this.cmdOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdOk.Image")));
            this.cmdOk.Location = new System.Drawing.Point(396, 77);
            this.cmdOk.Margin = new System.Windows.Forms.Padding(6);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(77, 29);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmd_Ok_Click);
            // 
            // FrmSelectDmPrItemAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 132);
            this.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.Name = "FrmSelectDmPrItemAuto";
            this.Text = "Kiểm tra dữ liệu nguồn";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Item_Type;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCancel;
        private GARRERIA.Base.Controls.GARRERIAButton cmdOk;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbo_Pr_TemplateInfo;
    }
}
