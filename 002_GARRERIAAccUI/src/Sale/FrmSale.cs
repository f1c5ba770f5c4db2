/*
 * FrmSale is a partial Windows Forms class, derived from FrmBase2, that declares the protected and
 * private controls of a sale voucher and the constructors that bring the form up for one
 * transaction type. Every constructor except the parameterless one sets TranId, suffixes the form
 * Name with it, and runs the same chain: LoadData, BindHeaderControls, BindGrid, LoadContextMenu,
 * ConfigGrid, SetControls, LoadLayout, and LayoutItems. It then picks the first focus control.
 * Three constructors end by consulting the NEW_RECORD_ON_LOAD and LAST_RECORD_ON_LOAD system
 * variables. The pr_key constructor instead loads one given record in READ mode.
 */
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base;

using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {
        private GARRERIA.AccUI.Ledger.FrmLedger frmledger;

        private bool mOk = false;

        protected GARRERIAShadowPanel groupPr_Detail;
        protected GARRERIAShadowPanel groupOther;

        protected GARRERIATextCom txtAddress;
        protected GARRERIATextCom txtContact_Person;
        protected GARRERIATextCom txtComments;
        protected GARRERIATextCom txtCancel_Note;

        protected System.ComponentModel.IContainer components;

        /// <summary>
        /// Only the pr_key constructor uses this here, calling LoadRecordWithPrkey after the setup
        /// chain. Nothing shown assigns it, so it must be set by the time that call runs.
        /// </summary>
        protected SaleManager salemanager;

        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;

        protected GARRERIA.Base.Controls.GARRERIATextCom txtTax_File_Number;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupContract;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtSBO_Tran_No;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtVat_Tran_Serie;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtTemplate_Serie;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtVat_Tran_No;

        protected GARRERIADateCom txtVat_Tran_Date;

        protected GARRERIAShadowPanel groupWarehouse;
        protected GARRERIANameIDCom txtWarehouse_Id_Receive;
        protected GARRERIANameIDCom txtCurrency_Id;
        protected GARRERIANumericCom txtExchange_Rate;
        protected GARRERIANumericCom txtExchange_Rate_Extra;
        protected GARRERIANameIDCom txtEmployee_Id;
        protected GARRERIANameIDCom txtEmployee_Id1;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupAmount;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotal_Amount_Orig;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotal_Amount;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupBottom2;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtAccount_Id_Debit_COG_Amount;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtAccount_Id_Credit_COG_Amount;
        protected GARRERIA.Base.Controls.GARRERIAVatCom txtVat_Tax;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtAccount_Id_Debit_Vat_Tax;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtAccount_Id_Credit_Vat_Tax;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupBottom1;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtAmount;
        protected GARRERIA.Base.Controls.GARRERIAPercentCom txtDiscount;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtRemainAmount;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtAccount_Id_Debit_Amount;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtAccount_Id_Credit_Amount;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtCOG_Amount;
        protected GARRERIA.Base.Controls.GARRERIAComboCom cboVat_Purchase_Id;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization_ID;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtSale_Cost;
        protected GARRERIANameIDCom txtRec_Pr_Detail_ID;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupEmployee;
        protected GARRERIA.Base.Controls.GARRERIADateCom txtSale_Date;
        protected GARRERIA.Base.Controls.GARRERIADateCom txtImplemented_Date;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtImplemented_Employee_Id;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupBOM;
        protected GARRERIA.Base.Controls.GARRERIANumericCom txtQuantity;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtJob_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdGenerate;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        protected GARRERIAShadowPanel groupDeposit;
        protected GARRERIANumericCom txtToPaidAmount;
        protected GARRERIANumericCom txtDeposit_Amount;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtItem_Source_Id;
        protected GARRERIANameIDCom txtItem_Op_Id;
        protected GARRERIANameIDCom txtSII_Tran_No;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtSO_Tran_No;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtTax_Office_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCreateSale;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtVehicle_Id;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtShipping_Method_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCreateInternalTransfer;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtDriver_Name;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtOrig_Tran_No;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSelectIssue;
        private GARRERIA.Base.Controls.GARRERIAButton cmdApprove;
        private GARRERIA.Base.Controls.GARRERIAButton cmdUnApprove;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCheck;
        private GARRERIA.Base.Controls.GARRERIAButton cmdTpOrder;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCreateReceiptVoucher;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCreateIssue;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSelectLot;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Attach_Tax;
        private GARRERIA.Base.Controls.GARRERIAButton btnCapsohd;
        private GARRERIA.Base.Controls.GARRERIAButton cmdReleaseInvoice;
        private GARRERIA.Base.Controls.GARRERIAButton cmdMail;
        private GARRERIA.Base.Controls.GARRERIAButton cmdAdjust;
        public GARRERIAComboCom txtAdjust_Type;
        private GARRERIAButton cmdAddWait;
        private GARRERIAComboCom cboPrints_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdReplace;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFileUpload;
        private GARRERIA.Base.Controls.GARRERIAButton cmdPDF;
        protected GARRERIATextCom txtAdjust_Tran_No;
        protected GARRERIATextCom txtComments2;
        protected GARRERIANameIDCom txtAsset_Part_Key;
        protected GARRERIANameIDCom txtAsset_No_Id;
        protected GARRERIATextCom txtCommon_Text1;
        private GARRERIAButton cmdAdjustInfo;
        protected GARRERIATextCom txtDelivery_No;
        protected GARRERIAShadowPanel groupPayment;
        protected GARRERIAComboCom txtPayment_Term_Id;
        protected GARRERIAComboCom txtPayment_Method_Id;
        protected GARRERIADateCom txtPayment_Date;
        protected GARRERIAShadowPanel groupVoucher;
        protected GARRERIATextCom txtTran_No;
        protected GARRERIATextCom txtReference_No;
        protected GARRERIADateCom txtTran_Date;
        protected GARRERIAShadowPanel groupVat;
        protected GARRERIANameIDCom txtMarket_Id;
        protected GARRERIANameIDCom txtWarehouse_Id;
        protected GARRERIATextCom txtPr_Detail_Name;
        protected GARRERIANameIDCom txtUnit_Relationship_Id;

        /// <summary>
        /// Builds the controls and nothing more. TranId, data loading, binding and layout are all
        /// skipped, so the form has no transaction type and no bound data.
        /// </summary>
        public FrmSale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user choose the transaction type when the caller does not pass a TranId. The
        /// transubclass argument goes only to the selection form.
        /// </summary>
        public FrmSale(GARRERIAMain ftsmain, string transubclass)
            : base(ftsmain)
        {
            InitializeComponent();

            FrmSelectTransaction frm = new FrmSelectTransaction(this.GARRERIAMain, transubclass);
            // The selection form can report OK before it is ever shown, for example when there is
            // nothing to choose. In that case its TranId is taken without displaying the dialog.
            if (frm.OK)
            {
                base.TranId = frm.TranId;
            }
            else
            {
                frm.ShowDialog();
                if (frm.OK)
                {
                    base.TranId = frm.TranId;
                }
                else
                {
                    // Cancelling the type selection aborts construction with an empty-message
                    // exception, so callers must catch GARRERIAException and drop the form. Nothing
                    // below runs without a TranId.
                    throw new GARRERIAException(string.Empty);
                }
            }
            // This Close is reached only on the two success paths. On cancel, the throw above
            // leaves the selection form unclosed.
            frm.Close();

            // The Name becomes the existing Name, then "_", then the TranId. For example, a TranId
            // of X turns FrmSale into FrmSale_X, so forms opened for different transaction types
            // carry different names.
            this.Name = this.Name + "_" + base.TranId;

            // This order repeats in every constructor below. LoadLayout comes after ConfigGrid and
            // SetControls, and LayoutItems comes after LoadLayout. When changing one constructor,
            // keep the others in step.
            LoadData();
            BindHeaderControls();
            BindGrid();

            base.LoadContextMenu();
            base.ConfigGrid();

            this.SetControls();

            base.LoadLayout();
            this.LayoutItems();

            // Focus goes to the organization field only when the system runs with multiple
            // organizations and that field is enabled. Otherwise it goes to the transaction
            // number.
            if (GARRERIAMain.IsMultiOrganization && this.txtOrganization_ID.Enabled)
            {
                base.FocusControl = txtOrganization_ID;
            }
            else
            {
                base.FocusControl = txtTran_No;
            }

            // NEW_RECORD_ON_LOAD wins when both options are true, and neither action runs when
            // both are false. Both values are unboxed straight to bool, so a missing or
            // non-boolean setting throws here instead of defaulting.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                // When only the last-record option is on, the call made is NextRecord.
                this.NextRecord();
            }
        }

        /// <summary>
        /// Takes the TranId directly, so no selection dialog appears and no cancel exception can
        /// arise. The rest of the setup matches the selecting constructor.
        /// </summary>
        public FrmSale(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();

            base.TranId = tranid;
            this.Name = this.Name + "_" + base.TranId;

            LoadData();
            BindHeaderControls();
            BindGrid();

            base.LoadContextMenu();
            base.ConfigGrid();

            this.SetControls();

            base.LoadLayout();
            this.LayoutItems();

            if (GARRERIAMain.IsMultiOrganization && this.txtOrganization_ID.Enabled)
            {
                base.FocusControl = txtOrganization_ID;
            }
            else
            {
                base.FocusControl = txtTran_No;
            }

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Same as the tranid constructor, with one addition: showdialog detaches the form from its
        /// MDI parent.
        /// </summary>
        public FrmSale(GARRERIAMain ftsmain, string transubclass, string tranid, bool showdialog)
            : base(ftsmain)
        {
            InitializeComponent();

            base.TranId = tranid;
            this.Name = this.Name + "_" + base.TranId;

            LoadData();
            BindHeaderControls();
            BindGrid();

            base.LoadContextMenu();
            base.ConfigGrid();

            this.SetControls();

            base.LoadLayout();
            this.LayoutItems();

            if (GARRERIAMain.IsMultiOrganization && this.txtOrganization_ID.Enabled)
            {
                base.FocusControl = txtOrganization_ID;
            }
            else
            {
                base.FocusControl = txtTran_No;
            }

            // Windows Forms refuses ShowDialog on a form that still has an MDI parent. Clearing
            // MdiParent here, after layout and before the record-on-load step, lets the caller
            // show the form modally.
            if (showdialog)
            {
                this.MdiParent = null;
            }

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Opens one specific record. Unlike the other constructors, TranId is set before
        /// InitializeComponent, and the NEW_RECORD_ON_LOAD and LAST_RECORD_ON_LOAD settings are
        /// never read, so the requested record is not replaced by a new or last one.
        /// </summary>
        public FrmSale(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            base.TranId = tran_id;
            InitializeComponent();

            this.Name = this.Name + "_" + base.TranId;

            LoadData();
            BindHeaderControls();
            BindGrid();

            base.LoadContextMenu();
            base.ConfigGrid();

            this.SetControls();

            base.LoadLayout();

            // Runs after LoadLayout, so the record is loaded into a fully bound and laid-out form.
            // pr_key is passed through unchanged, and its type is whatever the caller supplies.
            this.salemanager.LoadRecordWithPrkey(pr_key);

            // READ mode is set after the record loads and before LayoutItems, so LayoutItems sees
            // the form in read mode.
            base.Mode = DataMode.READ;

            // Here LayoutItems is the last layout step and runs after the mode change. In the
            // other constructors it follows LoadLayout directly.
            this.LayoutItems();

            if (GARRERIAMain.IsMultiOrganization && this.txtOrganization_ID.Enabled)
            {
                base.FocusControl = txtOrganization_ID;
            }
            else
            {
                base.FocusControl = txtTran_No;
            }
        }
    }
}
