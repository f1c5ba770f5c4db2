/*
 * Opens and edits one provider contract: header fields plus a grid of service detail rows, with
 * the data held by an Hr_Contract_Provider_Manager. Each constructor with parameters works in the
 * same order: set up the designer controls, keep the main-system object, get a TranId, create the
 * manager in LoadData, bind the header controls and the detail grid, then set up the context menu,
 * the grid, the layout and the focus. LoadData has to run before BindGrid, because BindGrid reads
 * the manager's detail table. The constructors differ in three ways: how the TranId is found (by a
 * selection dialog or as an argument), whether a record is opened by key, and how the form is
 * named.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Building;
namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Contract_Provider : FrmBase2
    {
        /// <summary>
        /// Main-system object passed to a constructor with parameters; the constructor without
        /// parameters leaves it null.
        /// </summary>
        GARRERIAMain garreriaMainSystem;
        private Guid recordGuid;
        /// <summary>
        /// Typed reference to the same object as the base ObjectManager, assigned in LoadData; it
        /// is null until then, so BindGrid and LoadRecordWithPrkey need LoadData first.
        /// </summary>
        public Hr_Contract_Provider_Manager hr_contract_provider_manager;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton actionButton;
        private GARRERIAMemoCom notesMemo;
        private GARRERIAGroupBox headerGroup;
        private GARRERIATextCom contractNoText;
        private GARRERIATextCom providerCodeText;
        private GARRERIATextCom providerNameText;
        private GARRERIATextCom contractTitleText;
        private GARRERIAComboCom statusCombo;
        private GARRERIATextCom referenceText;
        private GARRERIATextCom remarksText;
        private GARRERIAGroupBox detailGroup;
        private GARRERIATextCom addressText;
        private GARRERIATextCom phoneText;
        private GARRERIANameIDCom bankAccountPicker;
        private GARRERIATextCom bankNameText;
        private GARRERIATextCom accountText;
        private GARRERIATextCom branchText;
        private GARRERIATextCom swiftText;
        private GARRERIATextCom ibanText;
        private GARRERIATextCom taxNoText;
        private GARRERIATextCom taxAddressText;
        private GARRERIATextCom contactText;
        private GARRERIAGroupBox paymentGroup;
        private GARRERIATextCom currencyText;
        private GARRERIATextCom exchangeText;
        private GARRERIAGroupBox termsGroup;
        private GARRERIAGroupBox scheduleGroup;
        private GARRERIATextCom termCodeText;
        private GARRERIATextCom termDescriptionText;
        private GARRERIAButton addTermButton;
        private GARRERIATextCom limitText;
        private GARRERIATextCom minimumText;
        private GARRERIATextCom maximumText;
        private GARRERIANumericCom rateNumeric;
        private GARRERIANumericCom quantityNumeric;
        private GARRERIANumericCom amountNumeric;
        private GARRERIANumericCom discountNumeric;
        private GARRERIADateCom startDate;
        private GARRERIADateCom endDate;
        private GARRERIADateCom signedDate;
        private GARRERIAMemoCom commentsMemo;
        private GARRERIADateCom renewalDate;
        private GARRERIAGroupBox attachmentGroup;
        private GARRERIATextCom documentText;
        private GARRERIAButton browseButton;
        private GARRERIAButton printButton;
        private GARRERIADateCom effectiveDate;
        private GARRERIADateCom expiryDate;
        private GARRERIANumericCom weightNumeric;
        private GARRERIATextCom cityText;
        private GARRERIATextCom stateText;
        private GARRERIATextCom postalCodeText;
        private GARRERIATextCom countryText;
        private GARRERIATextCom emailText;
        private GARRERIADateCom reviewDate;
        private GARRERIADateCom approvalDate;
        private GARRERIADateCom closingDate;
        private GARRERIADateCom issueDate;
        private GARRERIAButton saveButton;
        private GARRERIAButton deleteButton;
        private GARRERIAButton refreshButton;
        private GARRERIAButton exportButton;
        private GARRERIATextCom initialFocusText;
        private GARRERIAButton closeButton;
        private GARRERIATextCom searchText;
        private GARRERIAMemoCom descriptionMemo;
        /// <summary>
        /// Key passed to FrmSelectTransaction to pick a TranId; being readonly, it can still be
        /// assigned inside the constructor.
        /// </summary>
        readonly string transactionCode = "FRMHR_CONTRACT_PROVIDER";

        /// <summary>
        /// Builds only the designer controls: no TranId, manager or binding is set up, so
        /// hr_contract_provider_manager stays null.
        /// </summary>
        public FrmHr_Contract_Provider()
        {
            InitializeComponent();
        }

        public FrmHr_Contract_Provider(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            transactionCode = "FRMHR_CONTRACT_PROVIDER";
            InitializeComponent();
            garreriaMainSystem = ftsmain;
            // If the selector already reports OK right after it is built, its TranId is used and
            // no dialog is shown; otherwise the user is asked through a modal dialog.
            var frmSelectTransaction = new FrmSelectTransaction(this.GARRERIAMain,
                transactionCode);
            if (frmSelectTransaction.OK)
            {
                this.TranId = frmSelectTransaction.TranId;
            }
            else
            {
                frmSelectTransaction.ShowDialog();
                if (frmSelectTransaction.OK)
                {
                    this.TranId = frmSelectTransaction.TranId;
                }
                else
                {
                    // Ends construction when no transaction is chosen, so the caller gets no form;
                    // the exception carries an empty message.
                    throw new GARRERIAException(string.Empty);
                }
            }
            // Reached only on the two paths that set TranId, after the selected TranId has been
            // read.
            frmSelectTransaction.Close();

            this.Name = this.Name.ToUpper();
            // Needs TranId from the selection above, because LoadData passes it to the manager.
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            // In this constructor SetControls runs before LoadLayout; the constructor that takes a
            // key runs them the other way round.
            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = initialFocusText;
            // NEW is checked first, so if NEW and NEXT are both true only NewRecord runs.
            if (ftsmain.SystemVars["NEW"].ToBool())
            {
                this.NewRecord();
            }
            else
                if (ftsmain.SystemVars["NEXT"].ToBool())
            {
                this.NextRecord();
            }

        }

        /// <summary>
        /// Opens an existing record by primary key for a TranId the caller gives, with no selection
        /// dialog and no NEW/NEXT check.
        /// </summary>
        public FrmHr_Contract_Provider(GARRERIAMain ftsmain, string tran_id, Guid pr_key)
            : base(ftsmain)
        {
            // Set before InitializeComponent and LoadData, so the manager is created for this
            // transaction.
            this.TranId = tran_id;
            InitializeComponent();
            garreriaMainSystem = ftsmain;

            this.Name = this.Name.ToUpper();
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();

            // Loaded only after the header and the grid have been bound to the manager's tables.
            this.hr_contract_provider_manager.LoadRecordWithPrkey(pr_key);

            // The record opens for reading, not in new or edit mode.
            this.Mode = DataMode.READ;

            this.LayoutItems();
            this.FocusControl = initialFocusText;
        }

        /// <summary>
        /// Takes the TranId directly and names the form after it, then still follows the NEW/NEXT
        /// system flags like the selecting constructor.
        /// </summary>
        public FrmHr_Contract_Provider(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();

            garreriaMainSystem = ftsmain;
            this.TranId = tranid;

            // Adds an underscore and the TranId to the name instead of upper-casing it; for
            // example, a TranId "A" adds "_A".
            this.Name = this.Name + "_" + this.TranId;
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = initialFocusText;
            if (ftsmain.SystemVars["NEW"].ToBool())
            {
                this.NewRecord();
            }
            else
                if (ftsmain.SystemVars["NEXT"].ToBool())
            {
                this.NextRecord();
            }
            // Runs after NewRecord or NextRecord here, whereas the selecting constructor calls
            // SetControls before LayoutItems and before the NEW/NEXT step.
            SetControls();
        }

        /// <summary>
        /// Builds the manager from GARRERIAMain and the current TranId, so TranId must already be
        /// set; each constructor with parameters sets it before calling this.
        /// </summary>
        public override void LoadData()
        {
            this.ObjectManager = new Hr_Contract_Provider_Manager(this.GARRERIAMain, this.TranId);
            // Stores the same manager in both the base ObjectManager and the typed field, so
            // base-class code and this form work on one object.
            hr_contract_provider_manager = (Hr_Contract_Provider_Manager)this.ObjectManager;
        }

        /// <summary>
        /// Puts the grid over the manager's detail DataSet and DataTable, defines one column per
        /// detail field, and binds the data only after all columns are defined.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(
                  hr_contract_provider_manager.hr_contract_provider_detail.DataSet,
                  hr_contract_provider_manager.hr_contract_provider_detail.DataTable,
                  hr_contract_provider_manager.hr_contract_provider_detail.TableName);

            // Editing is on only when both AllowEdit and AllowEditGrid are nonzero, for example
            // AllowEdit 1 with AllowEditGrid 0 gives a read-only column; the third argument
            // applies the same rule to AllowNew and AllowNewGrid.
            grid.SetTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_note"),
                               AllowEdit != 0 && AllowEditGrid != 0,
                               AllowNew != 0 && AllowNewGrid != 0
                );
            grid.SetTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_name"),
                               AllowEdit != 0 && AllowEditGrid != 0,
                               AllowNew != 0 && AllowNewGrid != 0
                );
            // Date columns get two empty strings and no edit flag, unlike the text and number
            // columns.
            grid.SetDateColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_date"),
                "", "");
            // Number columns take only the edit flag, with no flag for new rows.
            grid.SetNumberColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_amount"),
                AllowEdit != 0 && AllowEditGrid != 0
                );
            grid.SetNumberColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_rate"),
                AllowEdit != 0 && AllowEditGrid != 0
                );
            grid.SetTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_desc"),
                               AllowEdit != 0 && AllowEditGrid != 0,
                               AllowNew != 0 && AllowNewGrid != 0
                );
            grid.SetTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_ccy"),
                               AllowEdit != 0 && AllowEditGrid != 0,
                               AllowNew != 0 && AllowNewGrid != 0
                );
            grid.SetDateColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("start_date"),
                "", "");
            grid.SetTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("res_person"),
                               AllowEdit != 0 && AllowEditGrid != 0,
                               AllowNew != 0 && AllowNewGrid != 0
                );
            grid.SetDateColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("end_date"),
                "", "");
            grid.SetTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("comment"),
                               AllowEdit != 0 && AllowEditGrid != 0,
                               AllowNew != 0 && AllowNewGrid != 0
                );
            grid.SetDateColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("ref_date"),
                "", "");
            // Lookup text columns take only the edit flag, worked out with the same AllowEdit and
            // AllowEditGrid rule.
            grid.SetLookupTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_status"),
                AllowEdit != 0 && AllowEditGrid != 0);
            grid.SetLookupTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_type"),
                AllowEdit != 0 && AllowEditGrid != 0);
            grid.SetLookupTextColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("res_department"),
                AllowEdit != 0 && AllowEditGrid != 0);
            grid.SetLookupTextColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_project"),
                AllowEdit != 0 && AllowEditGrid != 0);
            grid.SetLookupTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_class"),
                AllowEdit != 0 && AllowEditGrid != 0);
            grid.SetDateColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("sign_date"),
                "", "");
            // VAT amount and rate are number columns under the same edit rule as service_amount
            // and service_rate.
            grid.SetNumberColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_vat_amt"),
                AllowEdit != 0 && AllowEditGrid != 0
                );
            grid.SetNumberColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("service_vat_rate"),
                AllowEdit != 0 && AllowEditGrid != 0
                );
            grid.SetDateColumn(
                hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("real_date"),
                "", "");
            grid.SetTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("inv_no"),
                               AllowEdit != 0 && AllowEditGrid != 0,
                               AllowNew != 0 && AllowNewGrid != 0
                );
            grid.SetTextColumn(hr_contract_provider_manager.hr_contract_provider_detail.GetFieldInfo("real_no"),
                               AllowEdit != 0 && AllowEditGrid != 0,
                               AllowNew != 0 && AllowNewGrid != 0
                );
            // Called last, so every column defined above is set before the detail rows are bound.
            grid.BindData();
        }
    }
}
