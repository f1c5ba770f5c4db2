/*
 * Shows a dialog that assigns a VAT invoice number, date, series and print template to the sale
 * held by the parent sale form. The constructor stores that parent, builds the controls and then
 * calls LoadData. LoadData fills the template combo from active DM_PRINTS rows for the user's
 * organization, selects the first row, and asks the sale manager for a suggested number through
 * GetVatTranNo; changing the combo repeats that lookup. OK writes the four values into the sale
 * record and saves it, but only when the sale date is not later than the chosen VAT date.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Summary description for FrmAddVATPos.
    /// </summary>
    public class FrmAddVATPos : Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Parent sale form whose ObjectManager owns the sale record being numbered; when it is
        /// null, nothing is loaded or saved.
        /// </summary>
        private GARRERIA.Base.Forms.FrmBase2 mFrmSale;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private Base.Controls.GARRERIAGroupBox groupVAT;
        private Base.Controls.GARRERIAComboCom cboPrints_Id;
        private Base.Controls.GARRERIATextCom txtVat_Tran_No;
        protected Base.Controls.GARRERIADateCom txtVat_Tran_Date;
        private Base.Controls.GARRERIATextCom txtPrints_Serie;

        public FrmAddVATPos()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="frmparent"></param>
        public FrmAddVATPos(Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmBase2 frmparent)
            : base(ftsmain, true)
        {
            // The parent must be set before LoadData, because LoadData returns without doing
            // anything while it is null.
            mFrmSale = frmparent;

            InitializeComponent();
            LoadLayout(base.GARRERIAMain);
            LoadData();
            this.txtVat_Tran_No.Focus();
        }

        #region Event
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty number, or a manager that is not a Pos_SaleManager, skips saving, and
                // the dialog still closes at the end.
                if (mFrmSale != null && this.txtVat_Tran_No.Textbox.EditValue.ToString().Trim() != string.Empty)
                {
                    if(mFrmSale.ObjectManager is Pos_SaleManager)
                    {
                        // Only the date parts are compared, so times on the same day pass; for
                        // example, a sale at 15:00 and a VAT date of that same day at 09:00 are
                        // accepted.
                        if (((System.DateTime)((Pos_SaleManager)mFrmSale.ObjectManager).Pos_Sale.GetValue("TRAN_DATE")).Date <= ((System.DateTime)this.txtVat_Tran_Date.DateTime.EditValue).Date)
                        {
                            ((Pos_SaleManager)mFrmSale.ObjectManager).Pos_Sale.SetValue("VAT_TRAN_NO", this.txtVat_Tran_No.Textbox.EditValue);
                            ((Pos_SaleManager)mFrmSale.ObjectManager).Pos_Sale.SetValue("VAT_TRAN_DATE", ((System.DateTime)this.txtVat_Tran_Date.DateTime.EditValue).Date);
                            ((Pos_SaleManager)mFrmSale.ObjectManager).Pos_Sale.SetValue("VAT_TRAN_SERIE", this.txtPrints_Serie.Textbox.EditValue);
                            ((Pos_SaleManager)mFrmSale.ObjectManager).Pos_Sale.SetValue("TEMPLATE_SERIE", this.cboPrints_Id.ComboBox.EditValue);
                            
                            ((Pos_SaleManager)mFrmSale.ObjectManager).is_cap_so = true;

                            ((Pos_SaleManager)mFrmSale.ObjectManager).UpdateData();
                        }
                        else
                        {
                            // Throwing here skips the Close below, so the dialog stays open after
                            // the catch reports the localized message.
                            throw new Base.Systems.GARRERIAException(base.GARRERIAMain.MsgManager.Localize("MSG_NOT_ADD_TAX"));
                        }
                    }
                    
                }
                this.Close();
            }
            catch (Exception err)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(err);
            }

        }

        /// <summary>
        /// Reads the first matching template row, so at least one active DM_PRINTS row for the
        /// organization must exist.
        /// </summary>
        private void LoadData()
        {
            if (mFrmSale != null)
            {
                DataSet ds = new DataSet();
                this.GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_ORGANIZATION", "ACTIVE=1");
                // Single quotes in the organization id are doubled so the id stays inside the SQL
                // literal; the LIKE with % on both sides keeps every row whose ORGANIZATION_ID
                // contains the id anywhere.
                this.GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_PRINTS", "ACTIVE=1 AND ORGANIZATION_ID LIKE '%" + Convert.ToString(base.GARRERIAMain.UserInfo.OrganizationID).Replace("'", "''") + "%'");

                cboPrints_Id.Set(base.GARRERIAMain, "DM_PRINTS", ds, "PRINTS_ID", "PRINTS_NAME", Base.Controls.ComboComType.NameOnly, false);
                this.cboPrints_Id.ComboBox.EditValue = ds.Tables["DM_PRINTS"].Rows[0]["PRINTS_ID"].ToString();
                this.txtPrints_Serie.Textbox.EditValue = ds.Tables["DM_PRINTS"].Rows[0]["PRINTS_SERIE"].ToString();

                this.txtVat_Tran_Date.DateTime.EditValue = DateTime.Now;
                // The suggestion depends on both the template id and the series, so both must be
                // set before this call.
                DataView suggestedNumbers = ((Pos_SaleManager)mFrmSale.ObjectManager).GetVatTranNo(this.cboPrints_Id.ComboBox.EditValue.ToString(), this.txtPrints_Serie.Textbox.EditValue.ToString());
                // With no suggestion, the number field is left as it was, whereas the combo
                // handler clears it.
                if(suggestedNumbers.Count > 0)
                {
                    this.txtVat_Tran_No.Textbox.EditValue = suggestedNumbers[0]["BATCH_NO"];
                }
                return;
            }
        }

        /// <summary>
        /// Lay ra form chon dach muc
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            // Both overrides hand the table name to GetTypeDicAcc to pick the form types used for
            // picking from and editing that table.
            return AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// Lay ra form chon dach muc cuoi
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Keeps the series and the suggested number in step with the chosen template. An id not
        /// found in DM_PRINTS gives an empty series, and an empty suggestion list clears the
        /// number.
        /// </summary>
        private void cboPrints_Id_ComboChange(object sender, EventArgs e)
        {
            if (mFrmSale != null)
            {
                string _PRINTS_ID = this.cboPrints_Id.ComboBox.EditValue.ToString();
                System.Data.DataRow _drow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", _PRINTS_ID);
                if (_drow != null)
                {
                    this.txtPrints_Serie.Textbox.EditValue = _drow["PRINTS_SERIE"];
                }
                else
                {
                    this.txtPrints_Serie.Textbox.EditValue = string.Empty;
                }
                DataView suggestedNumbers = ((Pos_SaleManager)mFrmSale.ObjectManager).GetVatTranNo(this.cboPrints_Id.ComboBox.EditValue.ToString(), this.txtPrints_Serie.Textbox.EditValue.ToString());
                if (suggestedNumbers.Count > 0)
                {
                    this.txtVat_Tran_No.Textbox.EditValue = suggestedNumbers[0]["BATCH_NO"];
                    return;
                }
                else
                {
                    this.txtVat_Tran_No.Textbox.EditValue = string.Empty;
                    return;
                }
            }
        }
        #endregion

        #region Windows Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// The cancel button carries DialogResult.Cancel and is also the form's CancelButton, so
        /// Escape closes the dialog, since the control box is hidden.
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
            // FrmAddVATPos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(343, 178);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmAddVATPos";
            this.Text = "Cấp số HĐ";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupVAT.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
