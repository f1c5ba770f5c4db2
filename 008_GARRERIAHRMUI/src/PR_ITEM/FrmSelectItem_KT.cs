/*
 * A dialog that collects a date, an organization and, optionally, a payroll, then opens
 * FrmPr_Item_Output_Kt_EditList modally with those choices. The main constructor fixes the date to
 * today with no empty value allowed, loads the saved layout and fills both combos. The view button
 * reads the current selections and only continues when an organization is chosen; otherwise it
 * shows an error and refocuses the organization combo.
 */
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmSelectItem_KT : FrmBaseForm
    {
        private DateTime _Date;
        private DataSet dsResult;

        private IContainer components;
        private GARRERIAComboCom com_Organization;
        private GARRERIAButton btn_Exit;
        private GARRERIAButton btn_POHD;
        private GARRERIADateCom garreRiaDateCom2;
        private GARRERIAComboCom com_Payroll;
        private string _hr_orgid = string.Empty;
        /// <summary>
        /// Only overwritten when the payroll combo is visible and has a value, so an empty
        /// selection passes the earlier click's value, or "" on the first click.
        /// </summary>
        private string _payroll_id = "";
        private string _type = string.Empty;

        /// <summary>
        /// Builds the controls only: no layout, data or default date is loaded, and _type stays
        /// empty.
        /// </summary>
        public FrmSelectItem_KT()
            : base()
        {
            InitializeComponent();
        }

        public FrmSelectItem_KT(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string form_type)
            : base(ftsmain, false)
        {
            // Passed through unchanged to the output list form on each view click.
            _type = form_type;
            InitializeComponent();
            garreRiaDateCom2.DateTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            garreRiaDateCom2.DateTime.EditValue = DateTime.Today; 

            LoadLayout(GARRERIAMain);
            LoadDataSource();
            com_Organization.Focus();
        }

        private void LoadDataSource()
        {
            // The organization table is copied, so the combo holds its own rows rather than the
            // shared table on GARRERIAMain.
            com_Organization.Set(GARRERIAMain, GARRERIAMain.TablePr_Hr_Organization.Copy(), "HR_ORGID", "HR_ORGNAME", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            var dttbl1 = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(GARRERIA.HRMUI.SQL.Instance.Select_banglog_trentt), AppConfig.LayoutDataSourceName);
            com_Payroll.Set(GARRERIAMain, dttbl1, "PAYROLL_ID", "PAYROLL_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, true);

        }

        private void Btn_Exit_Click(object sender, EventArgs e)
        {
            // Leaving through this button still reports DialogResult.OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_POHD_Click(object sender, EventArgs e)
        {
                // Convert.ToString turns a null EditValue into "", so an unselected organization
                // reaches the error branch below.
                _hr_orgid = Convert.ToString(com_Organization.ComboBox.EditValue);
                _Date = Convert.ToDateTime(garreRiaDateCom2.DateTime.EditValue);
            
                if (com_Payroll.Visible)
                    {
                        if (com_Payroll.ComboBox.EditValue != null)
                        {
                            _payroll_id = com_Payroll.ComboBox.EditValue.ToString();
                        }

                    }

                if (_hr_orgid.Length > 0)
                {
                    var hr_orgname = com_Organization.ComboBox.Text.ToString();
                    // The organization's display text is passed along with its id.
                    Form frm = new FrmPr_Item_Output_Kt_EditList(GARRERIAMain, _Date, _hr_orgid, hr_orgname, _payroll_id, _type);
                    DialogResult dlgres = frm.ShowDialog(this);
                    return;
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmSelectItem.Vui_long_chon_1_ty_cong_ty", "A.KHOA"));
                    com_Organization.Focus();
                }            
        }

        #region " Dispose "

        /// <summary>
        /// Only disposes the designer's components container, then lets the base form release the
        /// rest.
        /// </summary>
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

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectItem_KT));
            this.com_Organization = new GARRERIAComboCom();
            this.btn_Exit = new GARRERIAButton();
            this.btn_POHD = new GARRERIAButton();
            this.garreRiaDateCom2 = new GARRERIADateCom();
            this.com_Payroll = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.com_Payroll);
            this.groupBox.Controls.Add(this.garreRiaDateCom2);
            this.groupBox.Controls.Add(this.btn_Exit);
            this.groupBox.Controls.Add(this.btn_POHD);
            this.groupBox.Controls.Add(this.com_Organization);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Size = new System.Drawing.Size(480, 121);
            // 
            // com_Organization
            // 
            this.com_Organization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Organization.HelpText = "";
            this.com_Organization.IsChanged = false;
            this.com_Organization.LabelLength = 130;
            this.com_Organization.LabelText = "Label";
            this.com_Organization.Location = new System.Drawing.Point(16, 36);
            this.com_Organization.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.com_Organization.Name = "com_Organization";
            this.com_Organization.Size = new System.Drawing.Size(443, 24);
            this.com_Organization.TabIndex = 0;
            this.com_Organization.Text = "Label";
            // 
            // btn_Exit
            // 
            this.btn_Exit.HelpText = "";
            this.btn_Exit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Exit.ImageOptions.Image")));
            this.btn_Exit.Location = new System.Drawing.Point(265, 65);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(95, 40);
            this.btn_Exit.TabIndex = 2;
            this.btn_Exit.Text = "Bỏ qua";
            this.btn_Exit.Click += new System.EventHandler(this.Btn_Exit_Click);
            // 
            // btn_POHD
            // 
            this.btn_POHD.HelpText = "";
            this.btn_POHD.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_POHD.ImageOptions.Image")));
            this.btn_POHD.Location = new System.Drawing.Point(119, 65);
            this.btn_POHD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_POHD.Name = "btn_POHD";
            this.btn_POHD.Size = new System.Drawing.Size(92, 40);
            this.btn_POHD.TabIndex = 1;
            this.btn_POHD.Text = "&Xem";
            this.btn_POHD.Click += new System.EventHandler(this.Btn_POHD_Click);
            // 
            // garreRiaDateCom2
            // 
            this.garreRiaDateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom2.HelpText = "";
            this.garreRiaDateCom2.IsChanged = false;
            this.garreRiaDateCom2.LabelLength = 130;
            this.garreRiaDateCom2.LabelText = "A.Khoa";
            this.garreRiaDateCom2.Location = new System.Drawing.Point(16, 7);
            this.garreRiaDateCom2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.garreRiaDateCom2.Name = "garreRiaDateCom2";
            this.garreRiaDateCom2.Size = new System.Drawing.Size(443, 24);
            this.garreRiaDateCom2.TabIndex = 3;
            this.garreRiaDateCom2.Text = "A.Khoa";
            // 
            // com_Payroll
            // 
            this.com_Payroll.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Payroll.HelpText = "";
            this.com_Payroll.IsChanged = false;
            this.com_Payroll.LabelLength = 130;
            this.com_Payroll.LabelText = "Label";
            this.com_Payroll.Location = new System.Drawing.Point(16, 65);
            this.com_Payroll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.com_Payroll.Name = "com_Payroll";
            this.com_Payroll.Size = new System.Drawing.Size(443, 24);
            this.com_Payroll.TabIndex = 4;
            this.com_Payroll.Text = "Label";
            // 
            // FrmSelectItem_KT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 98);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmSelectItem_KT";
            this.Text = "FrmSelectItem_KT";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
