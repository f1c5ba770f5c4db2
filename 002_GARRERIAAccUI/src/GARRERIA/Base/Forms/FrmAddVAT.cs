/*
 * Lets the user give a VAT invoice number, date, series and template to the sale held by a parent
 * form, then saves that sale. On load it reads the active print templates whose ORGANIZATION_ID
 * contains the user's organization ID. It preselects the first template, fills in that template's
 * series and asks the sale manager's GetVatTranNo for a suggested number. Picking another template
 * refreshes the series and the suggestion the same way. On OK the four VAT fields are written to
 * the sale, is_cap_so is set and UpdateData runs, but only if a number is entered and the sale's
 * TRAN_DATE is not later than the chosen VAT date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.AccUI.Systems;

namespace GARRERIA.Base.Forms
{
    public class FrmAddVAT 
        : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Parent form whose ObjectManager is cast to SaleManager. It stays null with the
        /// parameterless constructor, and then LoadData and the combo handler do nothing and OK
        /// only closes.
        /// </summary>
        private FrmBase2 mFrmSale;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupVAT;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPrints_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtVat_Tran_No;
        protected GARRERIA.Base.Controls.GARRERIADateCom txtVat_Tran_Date;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPrints_Serie;
        private System.ComponentModel.IContainer components = null;

        public FrmAddVAT()
        {
            InitializeComponent();
        }
        public FrmAddVAT(GARRERIA.Base.Systems.GARRERIAMain ftsmain, FrmBase2 frmparent)
            : base(ftsmain, true)
        {
            // Must be set before LoadData, which reads it.
            this.mFrmSale = frmparent;
            InitializeComponent();
            this.LoadLayout(this.GARRERIAMain);
            this.LoadData();
            this.txtVat_Tran_No.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or all-space number skips saving, but the dialog still closes at the end
                // of the try block. So does a parent whose manager is not a SaleManager.
                if ((this.mFrmSale != null)&&(this.txtVat_Tran_No.Textbox.EditValue.ToString().Trim() != string.Empty))
                {
                    if (this.mFrmSale.ObjectManager is GARRERIA.AccBusiness.Sale.SaleManager)
                    {
                        // Only the calendar dates are compared. A sale dated the 10th accepts a
                        // VAT date of the 10th or later, and a VAT date of the 9th goes to the
                        // error branch.
                        if (((DateTime)(((GARRERIA.AccBusiness.Sale.SaleManager)this.mFrmSale.ObjectManager).sale.GetValue("TRAN_DATE"))).Date <= ((DateTime)this.txtVat_Tran_Date.DateTime.EditValue).Date)
                        {
                            ((GARRERIA.AccBusiness.Sale.SaleManager)this.mFrmSale.ObjectManager).sale.SetValue("VAT_TRAN_NO", this.txtVat_Tran_No.Textbox.EditValue);
                            ((GARRERIA.AccBusiness.Sale.SaleManager)this.mFrmSale.ObjectManager).sale.SetValue("VAT_TRAN_DATE", ((DateTime)this.txtVat_Tran_Date.DateTime.EditValue).Date);
                            ((GARRERIA.AccBusiness.Sale.SaleManager)this.mFrmSale.ObjectManager).sale.SetValue("VAT_TRAN_SERIE", this.txtPrints_Serie.Textbox.EditValue);
                            ((GARRERIA.AccBusiness.Sale.SaleManager)this.mFrmSale.ObjectManager).sale.SetValue("TEMPLATE_SERIE", this.cboPrints_Id.ComboBox.EditValue);

                            ((GARRERIA.AccBusiness.Sale.SaleManager)this.mFrmSale.ObjectManager).is_cap_so = true;

                            ((GARRERIA.AccBusiness.Sale.SaleManager)this.mFrmSale.ObjectManager).UpdateData();
                        }
                        else
                        {
                            // Throwing jumps straight to the catch, so nothing is written and the
                            // dialog stays open.
                            throw new GARRERIAException(GARRERIAMain.MsgManager.Localize("MSG_NOT_ADD_TAX"));
                        }
                    }
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Errors from the date casts, the field writes or UpdateData also end here and
                // keep the form open.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void LoadData()
        {
            if (this.mFrmSale != null)
            {
                DataSet ds = new DataSet();
                GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_ORGANIZATION", "ACTIVE=1");
                // Single quotes are doubled so the ID can sit inside the quoted filter literal.
                // LIKE '%id%' matches any substring, so an ID of "1" also matches a row whose
                // ORGANIZATION_ID holds "10".
                string organizationID = Convert.ToString(GARRERIAMain.UserInfo.OrganizationID).Replace("'", "''");
                GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_PRINTS", "ACTIVE=1 AND ORGANIZATION_ID LIKE '%" + organizationID + "%'");
                

                this.cboPrints_Id.Set(this.GARRERIAMain, "DM_PRINTS", ds, "PRINTS_ID", "PRINTS_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
                // The default template is the first loaded row, so at least one active template
                // for the organization must exist.
                this.cboPrints_Id.ComboBox.EditValue = ds.Tables["DM_PRINTS"].Rows[0]["PRINTS_ID"].ToString();
                this.txtPrints_Serie.Textbox.EditValue = ds.Tables["DM_PRINTS"].Rows[0]["PRINTS_SERIE"].ToString();
                // The VAT date defaults to the current date and time; only its date part is used
                // on save.
                this.txtVat_Tran_Date.DateTime.EditValue = DateTime.Now;

                DataView dv = ((GARRERIA.AccBusiness.Sale.SaleManager)this.mFrmSale.ObjectManager).GetVatTranNo(this.cboPrints_Id.ComboBox.EditValue.ToString(), this.txtPrints_Serie.Textbox.EditValue.ToString());
                // With no suggestion the number field keeps whatever it already held.
                if (dv.Count > 0)
                {
                    this.txtVat_Tran_No.Textbox.EditValue = dv[0]["BATCH_NO"];
                }
            }
        }

        /// <summary>
        /// Maps a dictionary table name to the list form type through GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        private void cboPrints_Id_ComboChange(object sender, EventArgs e)
        {
            if (this.mFrmSale != null)
            {
                string id = this.cboPrints_Id.ComboBox.EditValue.ToString();
                // The row is looked up through ObjectBase.GetRowByID rather than from the dataset
                // that LoadData filled.
                DataRow drow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", id);
                if (drow != null)
                {
                    this.txtPrints_Serie.Textbox.EditValue = drow["PRINTS_SERIE"];
                }
                else
                {
                    this.txtPrints_Serie.Textbox.EditValue = string.Empty;
                }

                DataView dv = ((GARRERIA.AccBusiness.Sale.SaleManager)this.mFrmSale.ObjectManager).GetVatTranNo(this.cboPrints_Id.ComboBox.EditValue.ToString(), this.txtPrints_Serie.Textbox.EditValue.ToString());
                // Unlike LoadData, the number is cleared when no suggestion exists, so a number
                // from the previous template is not carried over.
                if (dv.Count > 0)
                {
                    this.txtVat_Tran_No.Textbox.EditValue = dv[0]["BATCH_NO"];
                }
                else this.txtVat_Tran_No.Textbox.EditValue = string.Empty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupVAT = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboPrints_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtPrints_Serie = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtVat_Tran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtVat_Tran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.groupVAT.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 4;
            this.groupBox.Controls.Add(this.groupVAT);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(343, 178);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(174, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Đóng";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(93, 144);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 27;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupVAT
            // 
            this.groupVAT.Controls.Add(this.cboPrints_Id);
            this.groupVAT.Controls.Add(this.txtPrints_Serie);
            this.groupVAT.Controls.Add(this.txtVat_Tran_No);
            this.groupVAT.Controls.Add(this.txtVat_Tran_Date);
            this.groupVAT.Location = new System.Drawing.Point(5, 6);
            this.groupVAT.Name = "groupVAT";
            this.groupVAT.Size = new System.Drawing.Size(333, 126);
            this.groupVAT.TabIndex = 31;
            this.groupVAT.TabStop = false;
            this.groupVAT.Text = "Thông tin hóa đơn";
            // 
            // cboPrints_Id
            // 
            this.cboPrints_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPrints_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrints_Id.HelpText = "";
            this.cboPrints_Id.IsChanged = false;
            this.cboPrints_Id.LabelLength = 100;
            this.cboPrints_Id.LabelText = "Mã số HĐ:";
            this.cboPrints_Id.Location = new System.Drawing.Point(6, 20);
            this.cboPrints_Id.Name = "cboPrints_Id";
            this.cboPrints_Id.Size = new System.Drawing.Size(316, 20);
            this.cboPrints_Id.TabIndex = 29;
            this.cboPrints_Id.Text = "Mã số HĐ:";
            this.cboPrints_Id.ComboChange += new System.EventHandler(this.cboPrints_Id_ComboChange);
            // 
            // txtPrints_Serie
            // 
            this.txtPrints_Serie.BackColor = System.Drawing.Color.Transparent;
            this.txtPrints_Serie.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrints_Serie.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrints_Serie.HelpText = "";
            this.txtPrints_Serie.LabelLength = 100;
            this.txtPrints_Serie.LabelText = "Ký hiệu HĐ:";
            this.txtPrints_Serie.Location = new System.Drawing.Point(6, 44);
            this.txtPrints_Serie.Name = "txtPrints_Serie";
            this.txtPrints_Serie.Size = new System.Drawing.Size(316, 21);
            this.txtPrints_Serie.TabIndex = 2;
            this.txtPrints_Serie.Text = "Ký hiệu HĐ:";
            // 
            // txtVat_Tran_No
            // 
            this.txtVat_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVat_Tran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_No.HelpText = "";
            this.txtVat_Tran_No.LabelLength = 100;
            this.txtVat_Tran_No.LabelText = "Số HĐ:";
            this.txtVat_Tran_No.Location = new System.Drawing.Point(6, 68);
            this.txtVat_Tran_No.Name = "txtVat_Tran_No";
            this.txtVat_Tran_No.Size = new System.Drawing.Size(316, 21);
            this.txtVat_Tran_No.TabIndex = 1;
            this.txtVat_Tran_No.Text = "Số HĐ:";
            // 
            // txtVat_Tran_Date
            // 
            this.txtVat_Tran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_Date.HelpText = "";
            this.txtVat_Tran_Date.IsChanged = false;
            this.txtVat_Tran_Date.LabelLength = 100;
            this.txtVat_Tran_Date.LabelText = "Ngày hđvat:";
            this.txtVat_Tran_Date.Location = new System.Drawing.Point(6, 93);
            this.txtVat_Tran_Date.Name = "txtVat_Tran_Date";
            this.txtVat_Tran_Date.Size = new System.Drawing.Size(204, 20);
            this.txtVat_Tran_Date.TabIndex = 31;
            this.txtVat_Tran_Date.Text = "Ngày hđvat:";
            // 
            // FrmAddVAT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(343, 178);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmAddVAT";
            this.Text = "Cấp số HĐ";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupVAT.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
