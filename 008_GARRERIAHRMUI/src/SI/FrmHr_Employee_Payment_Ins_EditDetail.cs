/*
 * Builds a WinForms edit form for a single Hr_Employee_Payment_Ins record and ties each field
 * control to a column of that record's DataSet through two-way data binding. The full constructors
 * set the new/existing flag, parent list form and record id, then build the controls, lay them
 * out, bind them and configure them. Only after that do they either start a blank record or load
 * the existing one by id, so the bound controls pick up whatever data arrives. LoadData supplies
 * the business object, and BinControls relies on both DataObject and the typed
 * mHr_Employee_Payment_Ins referring to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using Resources;

namespace GARRERIA.HRMUI.SI
{
    public partial class FrmHr_Employee_Payment_Ins_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region Members

        /// <summary>
        /// Typed view of DataObject, assigned in LoadData by casting it; BinControls reads it
        /// directly for two of its bindings, so it must be set before binding runs.
        /// </summary>
        public Hr_Employee_Payment_Ins mHr_Employee_Payment_Ins;

        /// <summary>
        /// The group boxes, shadow panels and buttons among these fields get no data binding in
        /// BinControls.
        /// </summary>
        private GARRERIAGroupBox groupBasicInfo;
        private GARRERIAShadowPanel shadowPanelHeader;
        private GARRERIAShadowPanel shadowPanelBody;
        private GARRERIAComboCom comboPaymentType;
        private GARRERIAComboCom comboEmployee;
        private GARRERIADateCom dateEffective;
        private GARRERIATextCom textRemarks;
        private GARRERIADateCom dateCreated;
        private GARRERIATextCom textReference;
        private GARRERIATextCom textDescription;
        private GARRERIADateCom datePayment;
        private GARRERIAComboCom comboPayCycle;
        private GARRERIAComboCom comboCurrency;
        private GARRERIADateCom dateEnd;
        private GARRERIAGroupBox groupAmounts;
        private GARRERIANumericCom numericBaseAmount;
        private GARRERIANumericCom numericTaxAmount;
        private GARRERIAComboCom comboBankAccount;
        private GARRERIAComboCom comboPayMethod;
        private GARRERIANumericCom numericNetAmount;
        private GARRERIANumericCom numericBonus;
        private GARRERIANumericCom numericDeduction;
        private GARRERIANumericCom numericOvertime;
        private GARRERIADateCom dateStart;
        private GARRERIADateCom dateApproved;
        private GARRERIAComboCom comboStatus;
        private GARRERIAComboCom comboCategory;
        private GARRERIANumericCom numericTotal;
        private GARRERIAShadowPanel shadowPanelFooter;
        private GARRERIAButton buttonCalculate;
        private GARRERIAComboCom comboDepartment;
        private GARRERIAComboCom comboJobTitle;
        private GARRERIAButton buttonSearch;
        private GARRERIATextCom textNote;
        private GARRERIATextCom textAuthor;
        private GARRERIATextCom textApprover;
        private GARRERIANameIDCom employeeSearchId;
        private GARRERIANumericCom numericRate;
        private GARRERIANumericCom numericHours;
        private GARRERIANumericCom numericAllowance;
        private GARRERIATextCom textCode;
        private GARRERIATextCom textTitle;
        private GARRERIANumericCom numericAdjustment;
        private GARRERIANumericCom numericFinalAmount;

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string statusText = string.Empty;
        /// <summary>
        /// Captures the current date when the form instance is created, not when a record is
        /// loaded.
        /// </summary>
        private DateTime paymentDate = DateTime.Today;

        /// <summary>
        /// Starts empty. The constructors pass their condition argument to the base class instead
        /// of storing it in this field.
        /// </summary>
        public string mCondition = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Builds only the controls. None of the flag, layout, binding or loading steps of the
        /// other constructors run, so no record is bound or shown.
        /// </summary>
        public FrmHr_Employee_Payment_Ins_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base receives the main application object, the save-and-close choice and the
        /// condition. The remaining arguments are stored on this form before any control exists.
        /// </summary>
        public FrmHr_Employee_Payment_Ins_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // Set before InitializeComponent and the later steps, so anything in them that reads
            // FlagNew, FrmParent or IdValue already sees this call's values.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            InitializeComponent();

            // Steps run in this order: base layout, then this form's item layout, then bindings,
            // then control setup. Data is loaded only after every binding exists.
            base.LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // Reads an integer setting by key and casts it to a BarItemVisibility value, which
            // decides whether the toolbar's save-new command is shown.
            toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(56692);

            // Loading happens after binding, so WinForms data binding pushes the new or fetched
            // row values into the controls. Running this earlier would leave controls unbound at
            // the moment data arrives.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // Fetches the existing record identified by the id passed to the constructor.
                DataObject.LoadDataByID(IdValue);
            }
        }
        /// <summary>
        /// Same setup as the other full constructor, with two differences. It calls SetControls
        /// before BinControls, and it reads a different setting key for save-new visibility.
        /// </summary>
        public FrmHr_Employee_Payment_Ins_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string status, string condition)
        : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            InitializeComponent();

            base.LoadLayout();
            LayoutItems();

            // Here control setup runs before bindings are added, the reverse of the other full
            // constructor.
            SetControls();
            BinControls();

            // Same cast as in the other constructor, but the setting is read from a different key,
            // so the two entry points can show or hide save-new independently.
            toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(56696);

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Replaces DataObject with a fresh Hr_Employee_Payment_Ins and keeps a typed reference to
        /// it.
        /// </summary>
        public override void LoadData()
        {
            // The second argument is true whenever mFlagNew is true. Otherwise it is whatever
            // IdValue converts to. Example: with mFlagNew false and an IdValue that converts to
            // true, the object is created with true. With mFlagNew true, IdValue is not consulted
            // at all because of short-circuit evaluation.
            DataObject = new Hr_Employee_Payment_Ins(GARRERIAMain, mFlagNew == true || GARRERIA.Base.Utilities.Functions.ConvertToBool(IdValue));
            // The cast is to the same concrete type just created, so it cannot fail here. If
            // DataObject is reassigned elsewhere without this line, the two references diverge.
            mHr_Employee_Payment_Ins = (Hr_Employee_Payment_Ins)DataObject;
        }

        #region BinControl

        /// <summary>
        /// Hàm hiển thị dữ liệu lên Control
        /// </summary>
        public override void BinControls()
        {
            // Every binding follows one pattern. A control property, named by the same
            // string-table entry each time, is bound to the record's DataSet. The data member is
            // the table name joined with a per-field string-table suffix. WinForms resolves that
            // member path in the DataSet and keeps the control and column in sync both ways.
            Binding bbEmployee = employeeCombo.txtID.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(7425));
            Binding bbPayCycle = comboPayCycle.ComboBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(24762));
            Binding bbCode = textCode.Textbox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192209));
            Binding bbRemarks = textRemarks.Textbox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(184023));
            Binding bbReference = textReference.Textbox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(184096));
            // Date controls bind through their DateTime sub-control, while text, combo and numeric
            // controls bind through their Textbox, ComboBox and NumericTextBox sub-controls.
            Binding bbCreated = dateCreated.DateTime.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(184125));
            Binding bbDescription = textDescription.Textbox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(184152));
            Binding bbCurrency = comboCurrency.ComboBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(184046));
            Binding bbDepartment = comboDepartment.ComboBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(184071));
            Binding bbPaymentDate = datePayment.DateTime.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(184267));
            Binding bbEndDate = dateEnd.DateTime.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(184296));
            // Numeric values bind through the NumericTextBox sub-control, so edits reach the
            // DataSet column only via that inner control.
            Binding bbFinalAmount = numericFinalAmount.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192244));
            Binding bbAdjustment = numericAdjustment.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192265));
            // This binding and the next take their DataSet and table name from
            // mHr_Employee_Payment_Ins instead of DataObject. They agree only while LoadData's
            // cast keeps both pointing to the same object.
            Binding bbComboEmployee = comboEmployee.ComboBox.DataBindings.Add(
                StringTable.Get(535),
                mHr_Employee_Payment_Ins.DataSet,
                mHr_Employee_Payment_Ins.TableName + StringTable.Get(48075));
            Binding bbEffectiveDate = dateEffective.DateTime.DataBindings.Add(
                StringTable.Get(535),
                mHr_Employee_Payment_Ins.DataSet,
                mHr_Employee_Payment_Ins.TableName + StringTable.Get(48084));
            Binding bbTitle = textTitle.Textbox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192288));
            // Uses the same DateTime sub-control pattern as the other date fields, with its own
            // column suffix.
            Binding bbDateCombo = dateCombo.DateTime.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192329));
            Binding bbApprovedDate = dateApproved.DateTime.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192348));
            Binding bbStartDate = dateStart.DateTime.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192371));
            Binding bbOvertime = numericOvertime.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192390));
            Binding bbBaseAmount = numericBaseAmount.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192409));
            Binding bbTaxAmount = numericTaxAmount.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192466));
            Binding bbDeduction = numericDeduction.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192523));
            Binding bbBonus = numericBonus.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192574));
            Binding bbNetAmount = numericNetAmount.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192627));
            Binding bbTotal = numericTotal.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192654));
            Binding bbJobTitle = comboJobTitle.ComboBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(184002));
            Binding bbPayMethod = comboPayMethod.ComboBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192687));
            Binding bbCategory = comboCategory.ComboBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192734));
            Binding bbBankAccount = comboBankAccount.ComboBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192771));
            Binding bbStatus = comboStatus.ComboBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192808));
            Binding bbNote = textNote.Textbox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192831));
            Binding bbRate = numericRate.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192848));
            // Binds the id text box of the name/id control, the same way the first binding in this
            // method binds its id box.
            Binding bbEmployeeSearch = employeeSearchId.txtID.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192875));
            Binding bbApprover = textApprover.Textbox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192906));
            Binding bbAuthor = textAuthor.Textbox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192933));
            // Each Binding returned by Add is stored only in a local variable. The binding stays
            // active because it is held in the control's DataBindings collection.
            Binding bbAllowance = numericAllowance.NumericTextBox.DataBindings.Add(
                StringTable.Get(535),
                DataObject.DataSet,
                DataObject.TableName + StringTable.Get(192958));
        }

        #endregion

        #endregion

    }
}
