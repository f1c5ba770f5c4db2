/*
 * A dialog that collects one charge posted to a room: the service, currency, quantity, price,
 * discount, service charge and VAT, with totals in both the original and the converted currency.
 * The constructor stores the dataset, room, optional existing row and split caption. It then fills
 * the controls from that row or from defaults, binds the lookup controls, attaches the
 * recalculation handlers and locks the header fields. Editing quantity, original price or any rate
 * percentage reruns the whole calculation chain. Editing a derived amount only re-sums the totals,
 * and changing the exchange rate only re-converts. Callers check Ok and then read the values
 * through the read-only properties, since nothing in this class writes back to the dataset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    ///  SubSystem: Hotel
    ///  Form: Post Transaction
    ///  Create: 18/02/2012
    /// </summary>
	public class FrmPost_Transaction : FrmBaseForm
	{
        /// <summary>
        /// Caption shown in lblSplit_No_Name; it stays empty unless the second constructor supplies
        /// it.
        /// </summary>
        string mSplit_No_Name = string.Empty;
        /// <summary>
        /// Dataset holding the DM_ROOM, DM_SERVICE, DM_VAT_TAX, DM_CURRENCY and SEC_USER lookup
        /// tables. The recalculation and VAT handlers call Rows.Find on DM_SERVICE and DM_VAT_TAX,
        /// so both tables need a primary key.
        /// </summary>
        private DataSet mDataSet;
        /// <summary>
        /// Existing transaction row to edit; null means a new posting that starts from zeroed
        /// defaults.
        /// </summary>
        private DataRow mRowCurrent = null;
        /// <summary>
        /// Set to true only by btnOk_Click; closing through btnClose or the window frame leaves it
        /// false.
        /// </summary>
        private bool mOk = false;
        /// <summary>
        /// Room key used to preselect cboRoom_Id and to look up the primary guest.
        /// </summary>
        private object mRoom_Id;
		private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel palMain;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grp1;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRoom_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtGuest;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grp2;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtService_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboCurrency_Id;
        private GARRERIA.Base.Controls.GARRERIANumericCom numExchange_Rate;
        private GARRERIA.Base.Controls.GARRERIANumericCom numQuantity;
        private GARRERIA.Base.Controls.GARRERIANumericCom numUnit_Price;
        private GARRERIA.Base.Controls.GARRERIANumericCom numAmount;
        private GARRERIA.Base.Controls.GARRERIANumericCom numUnit_Price_Orig;
        private GARRERIA.Base.Controls.GARRERIANumericCom numAmount_Orig;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboVat_Tax_Id;
        private GARRERIA.Base.Controls.GARRERIAPercentCom numVat_Tax_Rate;
        private GARRERIA.Base.Controls.GARRERIANumericCom numTotal_Amount;
        private GARRERIA.Base.Controls.GARRERIANumericCom numTotal_Amount_Orig;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grp3;
        private GARRERIA.Base.Controls.GARRERIADateCom dateTran_Date;
        private GARRERIA.Base.Controls.GARRERIALabel lblSplit_No_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTran_No;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtUser_Id;
        private GARRERIA.Base.Controls.GARRERIALabel labeltmp2;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIAButton btnClose;
        private GARRERIA.Base.Controls.GARRERIAPercentCom numDiscount_Rate;
        private GARRERIA.Base.Controls.GARRERIAPercentCom numService_Rate;
        private GARRERIA.Base.Controls.GARRERIALabel labeltmp1;
        #region Form contrucstor/destructor
        /// <summary>
        /// Only builds the controls; no binding, lookup setup or handler wiring runs, and mDataSet
        /// stays null.
        /// </summary>
        public FrmPost_Transaction()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Order matters here. Controls must exist before BindControls writes to them, and
        /// BindControls runs before SetControls attaches the EditValueChanged handlers, so loading
        /// a saved row does not trigger a recalculation that would overwrite its stored amounts.
        /// SetControls then replaces the bound date and cashier with today and the current user.
        /// </summary>
        public FrmPost_Transaction(GARRERIAMain ftsmain, DataSet dataset, object room_id, DataRow rowcurrent, string split_no_name)
            : base(ftsmain, true)
		{
            mDataSet = dataset;
            mRoom_Id = room_id;
            mRowCurrent = rowcurrent;
            mSplit_No_Name = split_no_name;
			InitializeComponent();
			LoadLayout(GARRERIAMain);
			BindControls();
			SetControls();
            UpdateInfo();
			LayoutItems();
		}
		#endregion
		#region Init
		private void BindControls()
		{
            // Editing an existing row copies each column into its matching control; the amounts
            // are taken as stored and are not recomputed.
            if (mRowCurrent != null)
            {
                txtService_Id.txtID.EditValue = mRowCurrent["SERVICE_ID"];
                cboCurrency_Id.ComboBox.EditValue = mRowCurrent["CURRENCY_ID"];
                numExchange_Rate.NumericTextBox.EditValue = mRowCurrent["EXCHANGE_RATE"];
                numQuantity.NumericTextBox.EditValue = mRowCurrent["QUANTITY"];
                numUnit_Price.NumericTextBox.EditValue = mRowCurrent["UNIT_PRICE"];
                numAmount.NumericTextBox.EditValue = mRowCurrent["AMOUNT"];
                numUnit_Price_Orig.NumericTextBox.EditValue = mRowCurrent["UNIT_PRICE_ORIG"];
                numAmount_Orig.NumericTextBox.EditValue = mRowCurrent["AMOUNT_ORIG"];
                cboVat_Tax_Id.ComboBox.EditValue = mRowCurrent["VAT_TAX_ID"];
                // Rates are stored as fractions and shown as percentages, so a stored 0.1 displays
                // as 10. The (decimal) cast needs a decimal column value; DBNull or any other type
                // throws InvalidCastException.
                numVat_Tax_Rate.txtPercent.EditValue = (decimal)(mRowCurrent["VAT_TAX_RATE"]) * 100;
                numVat_Tax_Rate.txtAmount.EditValue = mRowCurrent["VAT_TAX_AMOUNT_ORIG"];
                numTotal_Amount.NumericTextBox.EditValue = mRowCurrent["TOTAL_AMOUNT"];
                numTotal_Amount_Orig.NumericTextBox.EditValue = mRowCurrent["TOTAL_AMOUNT_ORIG"];
                dateTran_Date.DateTime.EditValue = mRowCurrent["TRAN_DATE"];
                txtTran_No.Textbox.EditValue = mRowCurrent["REFERENCE_NO"];
                txtUser_Id.txtID.EditValue = mRowCurrent["USER_ID"];
                numDiscount_Rate.txtPercent.EditValue = (decimal)(mRowCurrent["DISCOUNT_RATE"]) * 100;
                numDiscount_Rate.txtAmount.EditValue = mRowCurrent["DISCOUNT_AMOUNT_ORIG"];
                numService_Rate.txtPercent.EditValue = (decimal)(mRowCurrent["SERVICE_RATE"]) * 100;
                numService_Rate.txtAmount.EditValue = mRowCurrent["SERVICE_AMOUNT_ORIG"];
            }
            else
            {
                // A new posting uses the main currency at rate 1 with every amount and rate at
                // zero, so the converted fields start equal to the original ones.
                cboCurrency_Id.ComboBox.EditValue = GARRERIAMain.MainCurrency;
                numExchange_Rate.NumericTextBox.EditValue = 1;
                numUnit_Price.NumericTextBox.EditValue = 0;
                numUnit_Price_Orig.NumericTextBox.EditValue = 0;
                numAmount.NumericTextBox.EditValue = 0;
                numAmount_Orig.NumericTextBox.EditValue = 0;
                numQuantity.NumericTextBox.EditValue = 0;
                numTotal_Amount.NumericTextBox.EditValue = 0;
                numTotal_Amount_Orig.NumericTextBox.EditValue = 0;
                numVat_Tax_Rate.txtPercent.EditValue = 0;
                numVat_Tax_Rate.txtAmount.EditValue = 0;
                numDiscount_Rate.txtPercent.EditValue = 0;
                numDiscount_Rate.txtAmount.EditValue = 0;
                numService_Rate.txtPercent.EditValue = 0;
                numService_Rate.txtAmount.EditValue = 0;
            }
		}
		#endregion
		#region Layout
		/// <summary>
		/// Arranges palMain and grp2 with centered, auto-height flow layouts using 12-pixel and
		/// 6-pixel margins. It runs last in the constructor, after every control is filled.
		/// </summary>
		public override void LayoutItems ()
		{
			FlowLayout flPalMain = new FlowLayout();
			flPalMain.TopMargin = 12;
			flPalMain.HorzNearMargin = 12;
			flPalMain.BottomMargin = 12;
			flPalMain.HGap = 6;
			flPalMain.Alignment = FlowAlignment.Center;
			flPalMain.ContainerControl = palMain;
			flPalMain.AutoHeight = true;
			flPalMain.AutoLayout = true;
			FlowLayout flGrp1 = new FlowLayout();
			flGrp1.TopMargin = 6;
			flGrp1.HorzNearMargin = 6;
			flGrp1.BottomMargin = 6;
			flGrp1.HGap = 6;
			flGrp1.Alignment = FlowAlignment.Center;
			flGrp1.ContainerControl = grp2;
			flGrp1.AutoHeight = true;
			flGrp1.AutoLayout = true;
		}
		#endregion
        #region Properties
        /// <summary>
        /// Each property returns the control's current value as an object with no validation, so
        /// the caller must convert it.
        /// </summary>
        public object Service_Id
        {
            get
            {
                return txtService_Id.txtID.EditValue;
            }
        }
        public object Description
        {
            get
            {
                return txtService_Id.txtName.Text;
            }
        }
        public object Currency_Id
        {
            get
            {
                return cboCurrency_Id.ComboBox.EditValue;
            }
        }
        public object Exchange_Rate
        {
            get
            {
                return numExchange_Rate.NumericTextBox.EditValue;
            }
        }
        public object Quantity
        {
            get
            {
                return numQuantity.NumericTextBox.EditValue;
            }
        }
        public object Unit_Price
        {
            get
            {
                return numUnit_Price.NumericTextBox.EditValue;
            }
        }
        public object Unit_Price_Orig
        {
            get
            {
                return numUnit_Price_Orig.NumericTextBox.EditValue;
            }
        }
        public object Amount
        {
            get
            {
                return numAmount.NumericTextBox.EditValue;
            }
        }
        public object Amount_Orig
        {
            get
            {
                return numAmount_Orig.NumericTextBox.EditValue;
            }
        }
        public object Vat_Tax_Id
        {
            get
            {
                return cboVat_Tax_Id.ComboBox.EditValue;
            }
        }
        /// <summary>
        /// Turns the displayed percentage back into a fraction, the inverse of BindControls: 10
        /// becomes 0.1. Convert.ToDecimal gives 0 for null and throws on non-numeric text.
        /// </summary>
        public object Vat_Tax_Rate
        {
            get
            {
                return Convert.ToDecimal(numVat_Tax_Rate.txtPercent.EditValue) / 100;
            }
        }
        /// <summary>
        /// The amount is returned as a decimal, unlike the plain getters that pass EditValue
        /// through unchanged.
        /// </summary>
        public object Vat_Tax_Amount_Orig
        {
            get
            {
                return Convert.ToDecimal(numVat_Tax_Rate.txtAmount.EditValue);
            }
        }
        public object Discount_Rate
        {
            get
            {
                return Convert.ToDecimal(numDiscount_Rate.txtPercent.EditValue) / 100;
            }
        }
        public object Discount_Amount_Orig
        {
            get
            {
                return Convert.ToDecimal(numDiscount_Rate.txtAmount.EditValue);
            }
        }
        public object Service_Rate
        {
            get
            {
                return Convert.ToDecimal(numService_Rate.txtPercent.EditValue) / 100;
            }
        }
        public object Service_Amount_Orig
        {
            get
            {
                return Convert.ToDecimal(numService_Rate.txtAmount.EditValue);
            }
        }
        public object Total_Amount
        {
            get
            {
                return numTotal_Amount.NumericTextBox.EditValue;
            }
        }
        public object Total_Amount_Orig
        {
            get
            {
                return numTotal_Amount_Orig.NumericTextBox.EditValue;
            }
        }
        public object Tran_Date
        {
            get
            {
                return dateTran_Date.DateTime.EditValue;
            }
        }
        public object Tran_No
        {
            get
            {
                return txtTran_No.Textbox.EditValue;
            }
        }
        public object User_Id
        {
            get
            {
                return txtUser_Id.txtID.EditValue;
            }
        }
        /// <summary>
        /// True only when the user confirmed with btnOk.
        /// </summary>
        public bool Ok
        {
            get
            {
                return mOk;
            }
        }
        #endregion
        #region Set control properties
        /// <summary>
        /// Binds the lookup controls to their tables, fills the header fields and sets display
        /// precision. It attaches the recalculation handlers last.
        /// </summary>
        private void SetControls()
        {
            cboRoom_Id.Set(GARRERIAMain, "DM_ROOM", mDataSet, "ROOM_ID", "ROOM_NAME", ComboComType.NameOnly, false);
            txtService_Id.Set(GARRERIAMain, mDataSet, "DM_SERVICE", false);
            cboVat_Tax_Id.Set(GARRERIAMain, "DM_VAT_TAX", mDataSet, "VAT_TAX_ID", "VAT_TAX_NAME", ComboComType.NameOnly, false);
            cboCurrency_Id.Set(GARRERIAMain, "DM_CURRENCY", mDataSet, "CURRENCY_ID", "CURRENCY_NAME", ComboComType.NameOnly, false);
            txtUser_Id.Set(GARRERIAMain, mDataSet, "SEC_USER", false);
            lblSplit_No_Name.Text = mSplit_No_Name;
            cboRoom_Id.ComboBox.EditValue = mRoom_Id;
            // mRoom_Id must be non-null, because the combo's EditValue is converted with ToString
            // to fetch the primary guest.
            txtGuest.Textbox.EditValue = Dm_Guest.GetGuestPrimary(GARRERIAMain,cboRoom_Id.ComboBox.EditValue.ToString());
            dateTran_Date.DateTime.EditValue = DateTime.Today;
            txtUser_Id.txtID.EditValue = GARRERIAMain.UserInfo.UserID;
            // The (int) cast unboxes, so these system variables must be stored as boxed int; any
            // other stored type throws InvalidCastException.
            int decimal_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimal_exrate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");
            numExchange_Rate.SetDecimalPlace(decimal_exrate);
            numQuantity.SetDecimalPlace(decimal_qty);
            // Converted price and total use TPDGVND precision, and their original-currency
            // counterparts use TPDGNTE. The three rate percentages show zero decimals, while their
            // amount boxes use TPSTNTE.
            numUnit_Price.SetDecimalPlace(GARRERIAMain.TPDGVND);
            numUnit_Price_Orig.SetDecimalPlace(GARRERIAMain.TPDGNTE);
            numVat_Tax_Rate.SetDecimalPlace(0);
            numVat_Tax_Rate.txtAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);
            numDiscount_Rate.SetDecimalPlace(0);
            numDiscount_Rate.txtAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);
            numService_Rate.SetDecimalPlace(0);
            numService_Rate.txtAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);
            numTotal_Amount.SetDecimalPlace(GARRERIAMain.TPDGVND);
            numTotal_Amount_Orig.SetDecimalPlace(GARRERIAMain.TPDGNTE);

            // Exchange rate edits go to the re-conversion handler. Quantity, original price and
            // the three percentages go to the full chain. The three derived amount boxes only
            // re-sum totals.
            numExchange_Rate.NumericTextBox.EditValueChanged += new EventHandler(NumericTextBox3_EditValueChanged);
            numQuantity.NumericTextBox.EditValueChanged += new EventHandler(NumericTextBox_EditValueChanged);
            numUnit_Price_Orig.NumericTextBox.EditValueChanged += new EventHandler(NumericTextBox_EditValueChanged);
            numVat_Tax_Rate.txtPercent.EditValueChanged += new EventHandler(NumericTextBox_EditValueChanged);
            numVat_Tax_Rate.txtAmount.EditValueChanged += new EventHandler(NumericTextBox2_EditValueChanged);
            numDiscount_Rate.txtPercent.EditValueChanged += new EventHandler(NumericTextBox_EditValueChanged);
            numDiscount_Rate.txtAmount.EditValueChanged += new EventHandler(NumericTextBox2_EditValueChanged);
            numService_Rate.txtPercent.EditValueChanged += new EventHandler(NumericTextBox_EditValueChanged);
            numService_Rate.txtAmount.EditValueChanged += new EventHandler(NumericTextBox2_EditValueChanged);
        }

        /// <summary>
        /// Full chain example with quantity 2, original price 100, discount 10%, service 5% and VAT
        /// 10%: amount 200, discount 20, service (200−20)×5% = 9, VAT (200−20+9)×10% = 18.9, and
        /// original total 200−20+9+18.9 = 207.9. Writing the discount, service and VAT amount boxes
        /// fires NumericTextBox2_EditValueChanged mid-chain, but the last two lines rewrite the
        /// totals, so the final values stay consistent.
        /// </summary>
        void NumericTextBox_EditValueChanged(object sender, EventArgs e)
        {
			try
			{
                numAmount_Orig.NumericTextBox.EditValue = Convert.ToDecimal(numQuantity.NumericTextBox.EditValue) * Convert.ToDecimal(numUnit_Price_Orig.NumericTextBox.EditValue);
                numDiscount_Rate.txtAmount.EditValue = Convert.ToDecimal(numAmount_Orig.NumericTextBox.EditValue) * (Convert.ToDecimal(numDiscount_Rate.txtPercent.EditValue) / 100);
                numService_Rate.txtAmount.EditValue = (Convert.ToDecimal(numAmount_Orig.NumericTextBox.EditValue) - Convert.ToDecimal(numDiscount_Rate.txtAmount.EditValue)) * (Convert.ToDecimal(numService_Rate.txtPercent.EditValue) / 100);
                // The service row is looked up on every change, so switching the service code
                // takes effect on the next recalculation.
                DataRow rd_service = mDataSet.Tables["DM_SERVICE"].Rows.Find(txtService_Id.txtID.EditValue);
                // A service whose IS_VAT is 1 gets zero VAT amount whatever the percentage. The
                // (Int16) unbox requires a smallint column.
                if (rd_service != null && (Int16)rd_service["IS_VAT"] == 1)
                {
                    numVat_Tax_Rate.txtAmount.EditValue = 0;
                }
                else
                {
                    numVat_Tax_Rate.txtAmount.EditValue = (Convert.ToDecimal(numAmount_Orig.NumericTextBox.EditValue) - Convert.ToDecimal(numDiscount_Rate.txtAmount.EditValue) + Convert.ToDecimal(numService_Rate.txtAmount.EditValue)) * (Convert.ToDecimal(numVat_Tax_Rate.txtPercent.EditValue) / 100);
                }
				// Converted values are the original ones times the exchange rate, so an original
				// price of 100 at rate 25 gives 2500.
				numUnit_Price.NumericTextBox.EditValue = Convert.ToDecimal(numUnit_Price_Orig.NumericTextBox.EditValue) * Convert.ToDecimal(numExchange_Rate.NumericTextBox.EditValue);
                numAmount.NumericTextBox.EditValue = Convert.ToDecimal(numAmount_Orig.NumericTextBox.EditValue) * Convert.ToDecimal(numExchange_Rate.NumericTextBox.EditValue);
                numTotal_Amount_Orig.NumericTextBox.EditValue = Convert.ToDecimal(numAmount_Orig.NumericTextBox.EditValue) - Convert.ToDecimal(numDiscount_Rate.txtAmount.EditValue) + Convert.ToDecimal(numService_Rate.txtAmount.EditValue) + Convert.ToDecimal(numVat_Tax_Rate.txtAmount.EditValue);
                numTotal_Amount.NumericTextBox.EditValue = Convert.ToDecimal(numTotal_Amount_Orig.NumericTextBox.EditValue) * Convert.ToDecimal(numExchange_Rate.NumericTextBox.EditValue);
			}
			catch (Exception ex)
			{
				// Conversion or lookup failures are reported instead of propagated. Controls
				// written before the failure keep their new values.
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
        }

        /// <summary>
        /// Keeps a hand-edited discount, service or VAT amount and only re-sums the totals. The
        /// next full recalculation overwrites that hand-edited amount.
        /// </summary>
        void NumericTextBox2_EditValueChanged(object sender, EventArgs e)
        {
			try
			{
                numTotal_Amount_Orig.NumericTextBox.EditValue = Convert.ToDecimal(numAmount_Orig.NumericTextBox.EditValue) - Convert.ToDecimal(numDiscount_Rate.txtAmount.EditValue) + Convert.ToDecimal(numService_Rate.txtAmount.EditValue) + Convert.ToDecimal(numVat_Tax_Rate.txtAmount.EditValue);
                numTotal_Amount.NumericTextBox.EditValue = Convert.ToDecimal(numTotal_Amount_Orig.NumericTextBox.EditValue) * Convert.ToDecimal(numExchange_Rate.NumericTextBox.EditValue);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
        }

        /// <summary>
        /// A new rate rescales only the three converted fields and leaves original-currency values
        /// alone. For example, an original total of 207.9 at rate 2 becomes 415.8.
        /// </summary>
        void NumericTextBox3_EditValueChanged(object sender, EventArgs e)
        {
			try
			{
                numUnit_Price.NumericTextBox.EditValue = Convert.ToDecimal(numUnit_Price_Orig.NumericTextBox.EditValue) * Convert.ToDecimal(numExchange_Rate.NumericTextBox.EditValue);
                numAmount.NumericTextBox.EditValue = Convert.ToDecimal(numAmount_Orig.NumericTextBox.EditValue) * Convert.ToDecimal(numExchange_Rate.NumericTextBox.EditValue);
                numTotal_Amount.NumericTextBox.EditValue = Convert.ToDecimal(numTotal_Amount_Orig.NumericTextBox.EditValue) * Convert.ToDecimal(numExchange_Rate.NumericTextBox.EditValue);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
        }

        /// <summary>
        /// Room, guest, posting date and cashier are disabled so they keep the values SetControls
        /// assigned.
        /// </summary>
        private void UpdateInfo()
        {
            cboRoom_Id.Enabled = false;
            txtGuest.Enabled = false;
            dateTran_Date.Enabled = false;
            txtUser_Id.Enabled = false;
            txtService_Id.UpdateInfo();
            txtUser_Id.UpdateInfo();
        }
        /// <summary>
        /// The window is returned to normal state before SaveLayout, so the layout is saved from
        /// normal bounds. Any failure cancels the close and reports the error, leaving the form
        /// open.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                OnClose = true;
                if (WindowState != FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }
                SaveLayout(GARRERIAMain);
                DestroyCustomization();
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Fetches today's rate for the chosen currency. A null or blank selection leaves the
        /// current rate unchanged. Setting the rate fires the re-conversion handler.
        /// </summary>
        private void cboCurrency_Id_ComboChange(object sender, EventArgs e)
        {
			try
			{
				if (cboCurrency_Id.ComboBox.EditValue != null && cboCurrency_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
				{
                    numExchange_Rate.NumericTextBox.EditValue = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, cboCurrency_Id.ComboBox.EditValue.ToString(), DateTime.Today);
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
        }

        /// <summary>
        /// Copies the rate from the matching DM_VAT_TAX row into the percentage box as stored,
        /// which fires the full chain. An unknown id leaves the percentage unchanged.
        /// </summary>
        private void cboVat_Tax_Id_ComboChange(object sender, EventArgs e)
        {
			try
			{
                DataRow rd_vat_tax = mDataSet.Tables["DM_VAT_TAX"].Rows.Find(cboVat_Tax_Id.ComboBox.EditValue);
                if (rd_vat_tax != null)
                {
                    numVat_Tax_Rate.txtPercent.EditValue = rd_vat_tax["VAT_TAX_RATE"];
                }
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
        }

        /// <summary>
        /// mOk must be set before Close, since the caller reads Ok after the form has closed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            mOk = true;
            Close();
        }

        /// <summary>
        /// Explicitly clears mOk, so a cancel after an earlier confirm still reads as false.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            mOk = false;
            Close();
        }
        #endregion
        #region Lookup
        /// <summary>
        /// Opens the service lookup through the control itself; errors go to the exception manager.
        /// </summary>
        private void txtService_Id_Lookup(object sender, EventArgs e)
        {
            try
            {
                txtService_Id.ProcessLookup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Leaving the service field runs the control's ProcessMa handling; errors are reported
        /// rather than thrown.
        /// </summary>
        private void txtService_Id_Leave(object sender, EventArgs e)
        {
            try
            {
                txtService_Id.ProcessMa();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #region Override from FrmBaseForm
        /// <summary>
        /// Maps a lookup table name to the form type used for its dictionary list, through
        /// GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Supplies the layout customization form for this dialog, with no extra argument in the
        /// second slot.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            return new CustomizationForm(this, null, ftsmain);
        }
        #endregion Override from FrmBaseForm
        #region Windows Form Desinger generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal; the base form is disposed
			// in either case.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.palMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.grp1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboRoom_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtGuest = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.grp2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtService_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboCurrency_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.numExchange_Rate = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numQuantity = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numDiscount_Rate = new GARRERIA.Base.Controls.GARRERIAPercentCom();
            this.numUnit_Price = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numAmount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numUnit_Price_Orig = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numAmount_Orig = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboVat_Tax_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.numVat_Tax_Rate = new GARRERIA.Base.Controls.GARRERIAPercentCom();
            this.numTotal_Amount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numTotal_Amount_Orig = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.grp3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.dateTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.lblSplit_No_Name = new GARRERIA.Base.Controls.GARRERIALabel();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUser_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.labeltmp2 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.numService_Rate = new GARRERIA.Base.Controls.GARRERIAPercentCom();
            this.labeltmp1 = new GARRERIA.Base.Controls.GARRERIALabel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grp1)).BeginInit();
            this.grp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grp2)).BeginInit();
            this.grp2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grp3)).BeginInit();
            this.grp3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.palMain);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(377, 418);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderColor = System.Drawing.Color.Empty;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.grp1);
            this.palMain.Controls.Add(this.grp2);
            this.palMain.Controls.Add(this.grp3);
            this.palMain.Controls.Add(this.labeltmp2);
            this.palMain.Controls.Add(this.btnOk);
            this.palMain.Controls.Add(this.btnClose);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Name = "palMain";
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(377, 418);
            this.palMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palMain.TabIndex = 0;
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.cboRoom_Id);
            this.grp1.Controls.Add(this.txtGuest);
            this.grp1.Location = new System.Drawing.Point(12, 9);
            this.grp1.Name = "grp1";
            this.grp1.ShowCaption = false;
            this.grp1.Size = new System.Drawing.Size(225, 57);
            this.grp1.TabIndex = 21;
            // 
            // cboRoom_Id
            // 
            this.cboRoom_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboRoom_Id.HelpText = "";
            this.cboRoom_Id.IsChanged = false;
            this.cboRoom_Id.LabelText = "Room name";
            this.cboRoom_Id.Location = new System.Drawing.Point(5, 5);
            this.cboRoom_Id.Name = "cboRoom_Id";
            this.cboRoom_Id.Size = new System.Drawing.Size(212, 20);
            this.cboRoom_Id.TabIndex = 8;
            this.cboRoom_Id.Text = "Room name";
            // 
            // txtGuest
            // 
            this.txtGuest.BackColor = System.Drawing.Color.Transparent;
            this.txtGuest.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGuest.HelpText = "";
            this.txtGuest.LabelText = "Guest";
            this.txtGuest.Location = new System.Drawing.Point(5, 31);
            this.txtGuest.Name = "txtGuest";
            this.txtGuest.Size = new System.Drawing.Size(212, 20);
            this.txtGuest.TabIndex = 9;
            this.txtGuest.Text = "Guest";
            // 
            // grp2
            // 
            this.grp2.Controls.Add(this.txtService_Id);
            this.grp2.Controls.Add(this.cboCurrency_Id);
            this.grp2.Controls.Add(this.numExchange_Rate);
            this.grp2.Controls.Add(this.numQuantity);
            this.grp2.Controls.Add(this.labeltmp1);
            this.grp2.Controls.Add(this.numUnit_Price);
            this.grp2.Controls.Add(this.numAmount);
            this.grp2.Controls.Add(this.numUnit_Price_Orig);
            this.grp2.Controls.Add(this.numAmount_Orig);
            this.grp2.Controls.Add(this.numDiscount_Rate);
            this.grp2.Controls.Add(this.numService_Rate);
            this.grp2.Controls.Add(this.cboVat_Tax_Id);
            this.grp2.Controls.Add(this.numVat_Tax_Rate);
            this.grp2.Controls.Add(this.numTotal_Amount);
            this.grp2.Controls.Add(this.numTotal_Amount_Orig);
            this.grp2.Location = new System.Drawing.Point(12, 72);
            this.grp2.Name = "grp2";
            this.grp2.ShowCaption = false;
            this.grp2.Size = new System.Drawing.Size(353, 214);
            this.grp2.TabIndex = 22;
            // 
            // txtService_Id
            // 
            this.txtService_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtService_Id.HelpText = "";
            this.txtService_Id.IsChanged = false;
            this.txtService_Id.LabelText = "Code";
            this.txtService_Id.Location = new System.Drawing.Point(5, 5);
            this.txtService_Id.Name = "txtService_Id";
            this.txtService_Id.Size = new System.Drawing.Size(340, 20);
            this.txtService_Id.TabIndex = 0;
            this.txtService_Id.Text = "Code";
            this.txtService_Id.TextIDLength = 60;
            this.txtService_Id.TextNameLength = 200;
            this.txtService_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtService_Id_Lookup);
            this.txtService_Id.Leave += new System.EventHandler(this.txtService_Id_Leave);
            // 
            // cboCurrency_Id
            // 
            this.cboCurrency_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboCurrency_Id.HelpText = "";
            this.cboCurrency_Id.IsChanged = false;
            this.cboCurrency_Id.LabelText = "Currency";
            this.cboCurrency_Id.Location = new System.Drawing.Point(5, 31);
            this.cboCurrency_Id.Name = "cboCurrency_Id";
            this.cboCurrency_Id.Size = new System.Drawing.Size(166, 20);
            this.cboCurrency_Id.TabIndex = 9;
            this.cboCurrency_Id.Text = "Currency";
            this.cboCurrency_Id.ComboChange += new System.EventHandler(this.cboCurrency_Id_ComboChange);
            // 
            // numExchange_Rate
            // 
            this.numExchange_Rate.BackColor = System.Drawing.Color.Transparent;
            this.numExchange_Rate.HelpText = "";
            this.numExchange_Rate.IsChanged = false;
            this.numExchange_Rate.LabelText = "Exchange rate";
            this.numExchange_Rate.Location = new System.Drawing.Point(177, 31);
            this.numExchange_Rate.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numExchange_Rate.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numExchange_Rate.Name = "numExchange_Rate";
            this.numExchange_Rate.Size = new System.Drawing.Size(166, 20);
            this.numExchange_Rate.TabIndex = 10;
            this.numExchange_Rate.Text = "Exchange rate";
            // 
            // numQuantity
            // 
            this.numQuantity.BackColor = System.Drawing.Color.Transparent;
            this.numQuantity.HelpText = "";
            this.numQuantity.IsChanged = false;
            this.numQuantity.LabelText = "Quantity";
            this.numQuantity.Location = new System.Drawing.Point(5, 57);
            this.numQuantity.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numQuantity.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(166, 20);
            this.numQuantity.TabIndex = 1;
            this.numQuantity.Text = "Quantity";
            // 
            // numDiscount_Rate
            // 
            this.numDiscount_Rate.BackColor = System.Drawing.Color.Transparent;
            this.numDiscount_Rate.HelpText = "";
            this.numDiscount_Rate.LabelLength = 80;
            this.numDiscount_Rate.LabelText = "Discount rate";
            this.numDiscount_Rate.Location = new System.Drawing.Point(5, 135);
            this.numDiscount_Rate.Name = "numDiscount_Rate";
            this.numDiscount_Rate.Size = new System.Drawing.Size(166, 20);
            this.numDiscount_Rate.TabIndex = 19;
            this.numDiscount_Rate.Text = "Discount rate";
            // 
            // numUnit_Price
            // 
            this.numUnit_Price.BackColor = System.Drawing.Color.Transparent;
            this.numUnit_Price.HelpText = "";
            this.numUnit_Price.IsChanged = false;
            this.numUnit_Price.LabelText = "Price";
            this.numUnit_Price.Location = new System.Drawing.Point(5, 83);
            this.numUnit_Price.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUnit_Price.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUnit_Price.Name = "numUnit_Price";
            this.numUnit_Price.Size = new System.Drawing.Size(166, 20);
            this.numUnit_Price.TabIndex = 2;
            this.numUnit_Price.Text = "Price";
            // 
            // numAmount
            // 
            this.numAmount.BackColor = System.Drawing.Color.Transparent;
            this.numAmount.HelpText = "";
            this.numAmount.IsChanged = false;
            this.numAmount.LabelText = "Amount";
            this.numAmount.Location = new System.Drawing.Point(177, 83);
            this.numAmount.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAmount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAmount.Name = "numAmount";
            this.numAmount.Size = new System.Drawing.Size(166, 20);
            this.numAmount.TabIndex = 3;
            this.numAmount.Text = "Amount";
            // 
            // numUnit_Price_Orig
            // 
            this.numUnit_Price_Orig.BackColor = System.Drawing.Color.Transparent;
            this.numUnit_Price_Orig.HelpText = "";
            this.numUnit_Price_Orig.IsChanged = false;
            this.numUnit_Price_Orig.LabelText = "Price orig";
            this.numUnit_Price_Orig.Location = new System.Drawing.Point(5, 109);
            this.numUnit_Price_Orig.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUnit_Price_Orig.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUnit_Price_Orig.Name = "numUnit_Price_Orig";
            this.numUnit_Price_Orig.Size = new System.Drawing.Size(166, 20);
            this.numUnit_Price_Orig.TabIndex = 11;
            this.numUnit_Price_Orig.Text = "Price orig";
            // 
            // numAmount_Orig
            // 
            this.numAmount_Orig.BackColor = System.Drawing.Color.Transparent;
            this.numAmount_Orig.HelpText = "";
            this.numAmount_Orig.IsChanged = false;
            this.numAmount_Orig.LabelText = "Amount orig";
            this.numAmount_Orig.Location = new System.Drawing.Point(177, 109);
            this.numAmount_Orig.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAmount_Orig.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAmount_Orig.Name = "numAmount_Orig";
            this.numAmount_Orig.Size = new System.Drawing.Size(166, 20);
            this.numAmount_Orig.TabIndex = 12;
            this.numAmount_Orig.Text = "Amount orig";
            // 
            // cboVat_Tax_Id
            // 
            this.cboVat_Tax_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboVat_Tax_Id.HelpText = "";
            this.cboVat_Tax_Id.IsChanged = false;
            this.cboVat_Tax_Id.LabelText = "Vat tax";
            this.cboVat_Tax_Id.Location = new System.Drawing.Point(5, 161);
            this.cboVat_Tax_Id.Name = "cboVat_Tax_Id";
            this.cboVat_Tax_Id.Size = new System.Drawing.Size(166, 20);
            this.cboVat_Tax_Id.TabIndex = 13;
            this.cboVat_Tax_Id.Text = "Vat tax";
            this.cboVat_Tax_Id.ComboChange += new System.EventHandler(this.cboVat_Tax_Id_ComboChange);
            // 
            // numVat_Tax_Rate
            // 
            this.numVat_Tax_Rate.BackColor = System.Drawing.Color.Transparent;
            this.numVat_Tax_Rate.HelpText = "";
            this.numVat_Tax_Rate.LabelLength = 80;
            this.numVat_Tax_Rate.LabelText = "Vat tax rate";
            this.numVat_Tax_Rate.Location = new System.Drawing.Point(177, 161);
            this.numVat_Tax_Rate.Name = "numVat_Tax_Rate";
            this.numVat_Tax_Rate.Size = new System.Drawing.Size(166, 20);
            this.numVat_Tax_Rate.TabIndex = 18;
            this.numVat_Tax_Rate.Text = "Vat tax rate";
            // 
            // numTotal_Amount
            // 
            this.numTotal_Amount.BackColor = System.Drawing.Color.Transparent;
            this.numTotal_Amount.HelpText = "";
            this.numTotal_Amount.IsChanged = false;
            this.numTotal_Amount.LabelText = "Total amount";
            this.numTotal_Amount.Location = new System.Drawing.Point(5, 187);
            this.numTotal_Amount.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTotal_Amount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTotal_Amount.Name = "numTotal_Amount";
            this.numTotal_Amount.Size = new System.Drawing.Size(166, 20);
            this.numTotal_Amount.TabIndex = 15;
            this.numTotal_Amount.Text = "Total amount";
            // 
            // numTotal_Amount_Orig
            // 
            this.numTotal_Amount_Orig.BackColor = System.Drawing.Color.Transparent;
            this.numTotal_Amount_Orig.HelpText = "";
            this.numTotal_Amount_Orig.IsChanged = false;
            this.numTotal_Amount_Orig.LabelText = "Total amout orig";
            this.numTotal_Amount_Orig.Location = new System.Drawing.Point(177, 187);
            this.numTotal_Amount_Orig.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTotal_Amount_Orig.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTotal_Amount_Orig.Name = "numTotal_Amount_Orig";
            this.numTotal_Amount_Orig.Size = new System.Drawing.Size(166, 20);
            this.numTotal_Amount_Orig.TabIndex = 16;
            this.numTotal_Amount_Orig.Text = "Total amout orig";
            // 
            // grp3
            // 
            this.grp3.Controls.Add(this.dateTran_Date);
            this.grp3.Controls.Add(this.lblSplit_No_Name);
            this.grp3.Controls.Add(this.txtTran_No);
            this.grp3.Controls.Add(this.txtUser_Id);
            this.grp3.Location = new System.Drawing.Point(12, 292);
            this.grp3.Name = "grp3";
            this.grp3.ShowCaption = false;
            this.grp3.Size = new System.Drawing.Size(353, 84);
            this.grp3.TabIndex = 23;
            // 
            // dateTran_Date
            // 
            this.dateTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.dateTran_Date.HelpText = "";
            this.dateTran_Date.IsChanged = false;
            this.dateTran_Date.LabelText = "Posting date";
            this.dateTran_Date.Location = new System.Drawing.Point(5, 5);
            this.dateTran_Date.Name = "dateTran_Date";
            this.dateTran_Date.Size = new System.Drawing.Size(166, 20);
            this.dateTran_Date.TabIndex = 11;
            this.dateTran_Date.Text = "Posting date";
            // 
            // lblSplit_No_Name
            // 
            this.lblSplit_No_Name.HelpText = "";
            this.lblSplit_No_Name.Location = new System.Drawing.Point(177, 5);
            this.lblSplit_No_Name.Name = "lblSplit_No_Name";
            this.lblSplit_No_Name.Size = new System.Drawing.Size(166, 20);
            this.lblSplit_No_Name.TabIndex = 18;
            this.lblSplit_No_Name.Text = "Split no name";
            this.lblSplit_No_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelText = "Reference";
            this.txtTran_No.Location = new System.Drawing.Point(5, 31);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(338, 20);
            this.txtTran_No.TabIndex = 12;
            this.txtTran_No.Text = "Reference";
            // 
            // txtUser_Id
            // 
            this.txtUser_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtUser_Id.HelpText = "";
            this.txtUser_Id.IsChanged = false;
            this.txtUser_Id.LabelText = "Cashier";
            this.txtUser_Id.Location = new System.Drawing.Point(5, 57);
            this.txtUser_Id.Name = "txtUser_Id";
            this.txtUser_Id.Size = new System.Drawing.Size(338, 20);
            this.txtUser_Id.TabIndex = 13;
            this.txtUser_Id.Text = "Cashier";
            this.txtUser_Id.TextIDLength = 58;
            this.txtUser_Id.TextNameLength = 200;
            // 
            // labeltmp2
            // 
            this.labeltmp2.HelpText = "";
            this.labeltmp2.Location = new System.Drawing.Point(14, 382);
            this.labeltmp2.Name = "labeltmp2";
            this.labeltmp2.Size = new System.Drawing.Size(165, 30);
            this.labeltmp2.TabIndex = 26;
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(183, 382);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 30);
            this.btnOk.TabIndex = 24;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.Location = new System.Drawing.Point(277, 382);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 30);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // numService_Rate
            // 
            this.numService_Rate.BackColor = System.Drawing.Color.Transparent;
            this.numService_Rate.HelpText = "";
            this.numService_Rate.LabelLength = 80;
            this.numService_Rate.LabelText = "Service rate";
            this.numService_Rate.Location = new System.Drawing.Point(177, 135);
            this.numService_Rate.Name = "numService_Rate";
            this.numService_Rate.Size = new System.Drawing.Size(166, 20);
            this.numService_Rate.TabIndex = 20;
            this.numService_Rate.Text = "Service rate";
            // 
            // labeltmp1
            // 
            this.labeltmp1.HelpText = "";
            this.labeltmp1.Location = new System.Drawing.Point(177, 57);
            this.labeltmp1.Name = "labeltmp1";
            this.labeltmp1.Size = new System.Drawing.Size(166, 20);
            this.labeltmp1.TabIndex = 27;
            // 
            // FrmPost_Transaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 418);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPost_Transaction";
            this.Text = "Post transaction";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grp1)).EndInit();
            this.grp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grp2)).EndInit();
            this.grp2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grp3)).EndInit();
            this.grp3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#endregion
	}
}
