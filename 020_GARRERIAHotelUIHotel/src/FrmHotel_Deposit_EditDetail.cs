/*
 * Edits one hotel deposit row through ten controls bound to the columns of a Ht_Deposit data
 * object, and keeps the converted amount in step with the original amount and the exchange rate.
 * The constructor with arguments stores the link key and deposit type, binds the controls, fills
 * the combos, and then either starts a new row or loads an existing one by id before calling
 * LoadLayout. For a new row it presets PR_KEY_LINK, ROOM_ID and DEPOSIT_TYPE in row 0. LoadLayout
 * chooses which of two combos placed at the same spot is shown and which inputs can be edited.
 * Changes to the currency, the exchange rate or the original amount all lead to CalculateAmount,
 * which writes DEPOSIT_AMOUNT into row 0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using static GARRERIA.ShareBusiness.Hotel.HotelEnum;

namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmHotel_Deposit_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Link key passed in by the caller. When it is null, a new deposit has no preset link and
        /// LoadLayout leaves the link combo editable.
        /// </summary>
        private object mPr_Key_Link = null;
        private GARRERIAMemoCom MemoComments;
        private GARRERIANumericCom NumAmount;
        private GARRERIANumericCom NumAmountOrig;
        private GARRERIANumericCom numExchangeRate;
        private GARRERIAComboCom cboCurrencyId;
        private GARRERIAComboCom cboPaymentMethod;
        private GARRERIAComboCom cboDepositType;
        private GARRERIADateCom DateDepositDate;
        private GARRERIAComboCom cboPr_Key_Link;
        private GARRERIAComboCom cboRoom_Id;
        
        public FrmHotel_Deposit_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Starts as In. When it is In, LoadLayout hides both the link and room combos. For new
        /// records its name is written into DEPOSIT_TYPE.
        /// </summary>
        DepositType mDepositType = DepositType.In;
        public FrmHotel_Deposit_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id
             , string condition, object pr_key_link
            , DepositType deposittype)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            mPr_Key_Link = pr_key_link;
            mDepositType = deposittype;
            // The controls are created only after the flags and id are stored, and they must exist
            // before BinControls and SetControls use them.
            InitializeComponent();
            BinControls();
            SetControls();
            if (this.FlagNew)
            {
                // NewRecord supplies the row that the Rows[0] writes below refer to.
                NewRecord();
                if (mPr_Key_Link != null)
                {
                    this.DataObject.DataTable.Rows[0]["PR_KEY_LINK"] = mPr_Key_Link;
                    // Rows.Find searches by the primary key of DM_PR_KEY_LINK. If no row matches,
                    // ROOM_ID is left unset and only the link is stored.
                    DataRow dr = this.DataObject.DataSet.Tables["DM_PR_KEY_LINK"].Rows.Find(mPr_Key_Link);
                    if (dr != null && this.DataObject.IsValidRow())
                    {
                        this.DataObject.DataTable.Rows[0]["ROOM_ID"] = dr["ROOM_ID"];
                    }
                }
                // The enum's name, such as "In", is stored rather than its numeric value.
                this.DataObject.DataTable.Rows[0]["DEPOSIT_TYPE"] = mDepositType.ToString();
            }
            else
            {
                // Existing records are loaded by IdValue, and nothing is preset.
                this.DataObject.LoadDataByID(IdValue);
            }
            LoadLayout();
            
        }
        /// <summary>
        /// Each binding ties the inner editor's EditValue to a column of DataObject.TableName in
        /// the shared DataSet, so edits in a control reach the row and values written to the row
        /// appear in the control. DataObject must already exist when this runs.
        /// </summary>
        public override void BinControls()
        {
            this.cboPr_Key_Link.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_KEY_LINK");
            this.DateDepositDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DEPOSIT_DATE");
            this.cboDepositType.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DEPOSIT_TYPE");
            this.cboPaymentMethod.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PAYMENT_METHOD_ID");
            this.cboCurrencyId.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CURRENCY_ID");
            this.numExchangeRate.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EXCHANGE_RATE");
            this.NumAmountOrig.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DEPOSIT_AMOUNT_ORIG");
            this.NumAmount.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DEPOSIT_AMOUNT");
            this.MemoComments.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".COMMENTS");
            this.cboRoom_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ROOM_ID");
        }
        public override void LoadData()
        {
            DataObject = new GARRERIA.HotelBusiness.Hotel.Ht_Deposit(this.GARRERIAMain, true);
        }
        public override void SetControls()
        {
            // Each combo is filled from a lookup table in the same DataSet, giving the value
            // column and then the display column. The link combo stores PR_KEY but shows
            // ROOM_NAME, so links are listed by room.
            cboPaymentMethod.Set(this.GARRERIAMain, "DM_PAYMENT_METHOD", this.DataObject.DataSet, "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", ComboComType.NameOnly, false);
            cboCurrencyId.Set(this.GARRERIAMain, "DM_CURRENCY", this.DataObject.DataSet, "CURRENCY_ID", "CURRENCY_NAME", ComboComType.NameOnly, false);
            cboPr_Key_Link.Set(this.GARRERIAMain, "DM_PR_KEY_LINK", this.DataObject.DataSet, "PR_KEY", "ROOM_NAME", ComboComType.NameOnly, false);
            cboRoom_Id.Set(this.GARRERIAMain, "DM_ROOM", this.DataObject.DataSet, "ROOM_ID", "ROOM_NAME", ComboComType.NameOnly, false);
           

            // The deposit type list comes from DepositTypeToBind rather than from a table. This
            // combo gets the initial focus even though LoadLayout disables it.
            cboDepositType.Set(DepositTypeToBind.GetDepositTypeList(this.GARRERIAMain));
            this.FocusControl = cboDepositType;
        }
        /// <summary>
        /// The link and room combos share one location, so BringToFront decides which one is seen.
        /// For a new record the link combo is in front and can be edited only when no link was
        /// passed in, while the room combo is disabled because it is filled from the chosen link.
        /// For an existing record the room combo is in front and both are disabled. Deposits of
        /// type In hide both combos.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain )
        {
            
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                if (mPr_Key_Link != null)
                {
                    cboPr_Key_Link.Enabled = false;
                   
                }
                else
                {
                    cboPr_Key_Link.Enabled = true;
                }
                cboPr_Key_Link.BringToFront();
                cboRoom_Id.Enabled = false;
            }
            else
            {
               
                cboPr_Key_Link.Enabled = false;
                cboRoom_Id.BringToFront();
                cboRoom_Id.Enabled = false;
            }
            if (mDepositType == DepositType.In)
            {
               
                cboPr_Key_Link.Visible = false;
                cboRoom_Id.Visible = false;
            }  
            cboDepositType.Enabled = false;
            toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            // The exchange rate can be edited only when the row's currency differs from
            // MainCurrency.
            if (this.DataObject.IsValidRow())
            {
                if ((string)this.DataObject.DataTable.Rows[0]["CURRENCY_ID"]
                    != this.GARRERIAMain.MainCurrency)
                {
                    this.numExchangeRate.Enabled = true;
                   
                }
                else
                {
                    this.numExchangeRate.Enabled = false;
                }
            }
           
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override void UpdateAndClose()
        {

            base.UpdateAndClose();
           
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Writes the chosen currency into the row, turns the rate editor on or off, fetches a new
        /// rate, and recomputes the amount. Setting the rate editor's value can also raise its
        /// EditValueChanged handler, which calls CalculateAmount again.
        /// </summary>
        private void cboCurrencyId_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // When nothing is selected or there is no valid row, the row and the rate are left
                // unchanged.
                if (this.cboCurrencyId.ComboBox.EditValue != null
                     && this.DataObject.IsValidRow())
                {
                    this.DataObject.DataTable.Rows[0]["CURRENCY_ID"] = this.cboCurrencyId.ComboBox.EditValue;
                    if(this.DataObject.DataTable.Rows[0]["CURRENCY_ID"].ToString()
                        != this.GARRERIAMain.MainCurrency)
                    {
                        this.numExchangeRate.Enabled = true;
                        
                    }
                    else
                    {
                        this.numExchangeRate.Enabled = false;
                        
                    }
                    // The rate is looked up for the selected currency at DateTime.Today, not at
                    // the deposit date.
                    this.numExchangeRate.NumericTextBox.EditValue
                        = GARRERIA.ShareBusiness.Acc.Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain,
                        this.cboCurrencyId.ComboBox.EditValue.ToString(), DateTime.Today);
                    CalculateAmount();
                }
            }
            catch (System.Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Sets DEPOSIT_AMOUNT to the exchange rate times the original amount. For example, a rate
        /// of 25000 and an original amount of 100 give 2500000. When either value's text is "0" or
        /// empty, the amount is set to 0 instead.
        /// </summary>
        private void CalculateAmount()
        {
            if (this.numExchangeRate.NumericTextBox.EditValue.ToString() != "0"
                && this.numExchangeRate.NumericTextBox.EditValue.ToString() != string.Empty
                                    && this.NumAmountOrig.NumericTextBox.EditValue.ToString() != "0"
                                    && this.NumAmountOrig.NumericTextBox.EditValue.ToString() != string.Empty
                                    )
            {
                if (this.DataObject.IsValidRow())
                {
                    this.DataObject.DataTable.Rows[0]["DEPOSIT_AMOUNT"] =
                            Convert.ToDouble(this.numExchangeRate.NumericTextBox.EditValue)
                            * Convert.ToDouble(this.NumAmountOrig.NumericTextBox.EditValue);
                }
            }
            else
            {
                if (this.DataObject.IsValidRow())
                {
                    this.DataObject.DataTable.Rows[0]["DEPOSIT_AMOUNT"] = 0;
                }
            }
        }
        /// <summary>
        /// Wired in the designer to the rate editor, so each rate change recalculates the amount.
        /// </summary>
        private void numExchangeRate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.CalculateAmount();
            }
            catch (System.Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Wired in the designer to the original amount editor, so each edit recalculates the
        /// amount.
        /// </summary>
        private void NumAmountOrig_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.CalculateAmount();
            }
            catch (System.Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        
        /// <summary>
        /// Only for new records, choosing a link looks up its row and copies that row's ROOM_ID
        /// into the room combo. No match leaves the room unchanged.
        /// </summary>
        private void cboPr_Key_Link_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.FlagNew && this.cboPr_Key_Link.ComboBox.EditValue != null)
                {
                    DataRow dr = this.DataObject.DataSet.Tables["DM_PR_KEY_LINK"]
                        .Rows.Find(this.cboPr_Key_Link.ComboBox.EditValue);
                    if (dr != null)
                    {
                        this.cboRoom_Id.ComboBox.EditValue = dr["ROOM_ID"];
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
