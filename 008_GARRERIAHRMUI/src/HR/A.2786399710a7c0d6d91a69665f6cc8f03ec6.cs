/*
 * Sets up a Windows Forms editor for one employee record, built on the shared data-edit base form.
 * Both parameterised constructors follow the same steps. They reset the string fields and store
 * the new-record flag, the passed DataSet and the parent list form. They then create the controls
 * and run LoadData, BinControls, LoadLayout and SetControls in that order before attaching the
 * form to a shared MDI parent. The constructor that takes an employee code and an id also keeps
 * both values, and it starts a new record only when asked. Read-only properties expose the
 * employee code, name and organisation name, and a read-write flag reports whether an update
 * succeeded.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Summary description for FrmHr_Employee_New_v2.
    /// </summary>
    public partial class FrmHr_Employee_New_v2 : FrmDataEditDetail
    {
        #region Variable
        /// <summary>
        /// These flags start false from their initializers, and neither constructor resets them, so
        /// IsUpdateSuccess stays false until something assigns it.
        /// </summary>
        bool isLoaded = false;
        Hr_Employee_Manager employeeManager;
        bool isEditing = false;
        bool isUpdateSuccess = false;
        int rowIndex;
        DataSet dataSet = null;
        bool addToJsonData = false;

        /// <summary>
        /// These strings start empty here, and the parameterised constructors set them again after
        /// the base constructor has run. Field initializers run before the base constructor, so any
        /// value set during the base constructor is overwritten by those later assignments.
        /// </summary>
        string candidateId = "";
        string keyPosition = "";
        string EmployeeCode = "";
        string lastEmployeeId = "";
        /// <summary>
        /// Read from the string table by a numeric key, once here and again in each parameterised
        /// constructor.
        /// </summary>
        string defaultCurrency = StringTable.Get(179572);
        string employeeNameValue = "";
        string orgNameValue = "";
        string pendingNote = "";
        string pendingRemark = "";

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanelHeader;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanelPhoto;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanelDetails;
        private GARRERIA.Base.Controls.GARRERIAGroupBox PersonalInfoGroup;
        private GARRERIA.Base.Controls.GARRERIAButton buttonSave;
        private GARRERIA.Base.Controls.GARRERIAButton buttonClose;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboCategory;
        private GARRERIA.Base.Controls.GARRERIANumericCom enrollNumberEdit;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboDepartment2;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboNationality2;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboDepartment;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboPosition;
        private GARRERIA.Base.Controls.GARRERIADateCom dateBirth;
        private GARRERIA.Base.Controls.GARRERIADateCom IssueDateEdit;
        private GARRERIA.Base.Controls.GARRERIATextCom textEmployeeCode;
        private GARRERIA.Base.Controls.GARRERIATextCom textFirstName;
        private GARRERIA.Base.Controls.GARRERIATextCom textLastName;
        private GARRERIA.Base.Controls.GARRERIATextCom textMiddleName;
        private GARRERIA.Base.Controls.GARRERIATextCom IdNumberTextbox;
        private GARRERIA.Base.Controls.GARRERIATextCom employeeIdText;
        private GARRERIA.Base.Controls.GARRERIAPictureEdit photoEdit;
        private GARRERIA.Base.Controls.GARRERIAGroupBox IdentityGroup;
        private GARRERIA.Base.Controls.GARRERIATextCom textAddressLine1;
        private GARRERIA.Base.Controls.GARRERIATextCom textAddressLine2;
        private GARRERIA.Base.Controls.GARRERIATextCom textPostCode;
        private GARRERIA.Base.Controls.GARRERIAGroupBox ContactGroup;
        private GARRERIA.Base.Controls.GARRERIADateCom dateGraduation;
        private GARRERIA.Base.Controls.GARRERIADateCom dateEnrollment;
        private GARRERIA.Base.Controls.GARRERIATextCom textSchool;
        private GARRERIA.Base.Controls.GARRERIADateCom dateEducationEnd;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboEducationLevel;
        private GARRERIA.Base.Controls.GARRERIAGroupBox AddressGroup;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboEmploymentType;
        private GARRERIA.Base.Controls.GARRERIATextCom textJobTitle;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboCostCenter;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboSupervisor;
        private GARRERIA.Base.Controls.GARRERIANameIDCom employeeLookup;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboEmployeeStatus;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanelFooter;
        private GARRERIA.Base.Controls.GARRERIAGroupBox JobGroup;
        private GARRERIA.Base.Controls.GARRERIATextCom textEmail;
        private GARRERIA.Base.Controls.GARRERIATextCom textMobile;
        private GARRERIA.Base.Controls.GARRERIATextCom textEmergencyContact;
        private GARRERIA.Base.Controls.GARRERIATextCom textEmergencyPhone;
        private GARRERIA.Base.Controls.GARRERIATextCom textBankAccount;
        private GARRERIA.Base.Controls.GARRERIATextCom textBankName;
        private GARRERIA.Base.Controls.GARRERIAGroupBox FamilyGroup;
        private GARRERIA.Base.Controls.GARRERIAComboCom ProvinceCombo;
        private GARRERIA.Base.Controls.GARRERIATextCom textSpouseName;
        private GARRERIA.Base.Controls.GARRERIAComboCom DistrictCombo;
        private GARRERIA.Base.Controls.GARRERIATextCom textChildName;
        private GARRERIA.Base.Controls.GARRERIAGroupBox EducationGroup;
        private GARRERIA.Base.Controls.GARRERIATextCom textPreviousEmployer;
        private GARRERIA.Base.Controls.GARRERIADateCom ExpirationDateEdit;
        private GARRERIA.Base.Controls.GARRERIATextCom StatusTextbox;
        private GARRERIA.Base.Controls.GARRERIADateCom BirthDateEdit;
        private GARRERIA.Base.Controls.GARRERIATextCom addressText;
        private GARRERIA.Base.Controls.GARRERIAGroupBox SkillGroup;
        private GARRERIA.Base.Controls.GARRERIADateCom dateContractStart;
        private GARRERIA.Base.Controls.GARRERIATextCom textContractNo;
        private GARRERIA.Base.Controls.GARRERIATextCom textContractType;
        private GARRERIA.Base.Controls.GARRERIADateCom dateContractEnd;
        private GARRERIA.Base.Controls.GARRERIATextCom textProbation;
        private GARRERIA.Base.Controls.GARRERIADateCom dateProbationEnd;
        private GARRERIA.Base.Controls.GARRERIAGroupBox InsuranceGroup;
        private GARRERIA.Base.Controls.GARRERIATextCom textInsuranceNo;
        private GARRERIA.Base.Controls.GARRERIATextCom textPensionNo;
        private GARRERIA.Base.Controls.GARRERIATextCom textMedicalNo;
        private GARRERIA.Base.Controls.GARRERIATextCom textHousingFundNo;
        private GARRERIA.Base.Controls.GARRERIADateCom dateInsuranceStart;
        private GARRERIA.Base.Controls.GARRERIADateCom dateInsuranceEnd;
        private GARRERIA.Base.Controls.GARRERIAGroupBox BankGroup;
        private GARRERIA.Base.Controls.GARRERIATextCom textSkill1;
        private GARRERIA.Base.Controls.GARRERIATextCom textSkill2;
        private GARRERIA.Base.Controls.GARRERIATextCom textSkill3;
        private GARRERIA.Base.Controls.GARRERIADateCom dateCertificate;
        private GARRERIA.Base.Controls.GARRERIADateCom dateCertificateExpiry;
        private GARRERIA.Base.Controls.GARRERIAGroupBox NotesGroup;
        private GARRERIA.Base.Controls.GARRERIATextCom textNotes1;
        private GARRERIA.Base.Controls.GARRERIATextCom textNotes2;
        private GARRERIA.Base.Controls.GARRERIADateCom dateReview;
        private GARRERIA.Base.Controls.GARRERIAGroupBox WorkHistoryGroup;
        private GARRERIA.Base.Controls.GARRERIATextCom textCreatedBy;
        private GARRERIA.Base.Controls.GARRERIATextCom textUpdatedBy;
        private GARRERIA.Base.Controls.GARRERIADateCom dateUpdated;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboApprovalStatus;
        private GARRERIA.Base.Controls.GARRERIATextCom textRemarks;
        private GARRERIA.Base.Controls.GARRERIAGroupBox PhotoGroup;
        private GARRERIA.Base.Controls.GARRERIADateCom dateReference;
        private GARRERIA.Base.Controls.GARRERIATextCom textReferenceNo;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboNationality;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboContractType;

        #endregion

        /// <summary>
        /// Only builds the controls. It loads no data, repeats none of the field resets and sets no
        /// MDI parent, so the field initializer values stay as they are.
        /// </summary>
        public FrmHr_Employee_New_v2()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


        }

        /// <summary>
        /// Opens the form on the given DataSet for the parent list form frm, and passes the
        /// save-and-close choice and the condition to the base form.
        /// </summary>
        public FrmHr_Employee_New_v2(GARRERIAMain ftsmain, FrmDataList frm, DataSet dataSet, bool isnew, bool SaveandClose, string condition) : base(ftsmain, SaveandClose, condition)
        {
            candidateId = "";
            keyPosition = "";
            EmployeeCode = "";
            lastEmployeeId = "";
            defaultCurrency = StringTable.Get(179572);
            employeeNameValue = "";
            orgNameValue = "";
            pendingNote = "";
            pendingRemark = "";

            // FlagNew, the DataSet and FrmParent are stored before InitializeComponent and the
            // setup calls, so those steps can already see them.
            FlagNew = isnew;
            this.dataSet = dataSet;
            FrmParent = frm;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // TopLevel is true only when the configured integer for this key is nonzero. For
            // example, 0 gives false and 1 gives true.
            this.TopLevel = IntConstants.Get(641028) != 0;
            // The four setup calls run in a fixed sequence: data first, then binding, then layout,
            // then control state.
            LoadData();
            BinControls();
            LoadLayout();

            SetControls();
            // This constructor starts a new record whatever value isnew has. The other
            // parameterised constructor does so only when isnew is true.
            NewRecord();
            // The MDI parent is assigned last, after the whole setup sequence has finished.
            this.MdiParent = MainFormHolder.SharedForm;
        }

        /// <summary>
        /// Like the constructor above, but it also receives the employee code and an id value, and
        /// calls NewRecord only when isnew is true.
        /// </summary>
        public FrmHr_Employee_New_v2(GARRERIAMain ftsmain, FrmDataList frm, DataSet dataSet, bool isnew, bool SaveandClose, string employee_id, string condition, object id) : base(ftsmain, SaveandClose, condition)
        {
            // Same reset as in the other constructor. EmployeeCode is cleared here and set from
            // employee_id a few lines below.
            candidateId = "";
            keyPosition = "";
            EmployeeCode = "";
            lastEmployeeId = "";
            defaultCurrency = StringTable.Get(179572);
            employeeNameValue = "";
            orgNameValue = "";
            pendingNote = "";
            pendingRemark = "";

            FlagNew = isnew;
            // This must come after the reset above, or the reset would clear it. With employee_id
            // "E001", Employee_id then returns "E001".
            EmployeeCode = employee_id;
            // IdValue is assigned before InitializeComponent and the setup calls, so it already
            // holds the passed id when they run.
            IdValue = id;
            this.dataSet = dataSet;
            FrmParent = frm;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Reads a different constant key than the first constructor, so the two ways of
            // opening the form can differ in whether the form is top-level.
            this.TopLevel = IntConstants.Get(641032) != 0;
            LoadData();
            BinControls();
            LoadLayout();

            SetControls();
            // When isnew is false, no new record is started, so the form keeps whatever LoadData
            // and the later setup calls produced.
            if (isnew)
            {
                NewRecord();
            }
            this.MdiParent = MainFormHolder.SharedForm;

        }

        #region Property
        /// <summary>
        /// Returns EmployeeCode. That is the employee_id argument when the form is opened through
        /// the second constructor, and an empty string after either of the other constructors.
        /// </summary>
        public string Employee_id
        {
            get { return EmployeeCode; }
        }

        /// <summary>
        /// Returns employeeNameValue, which the constructors set to an empty string before the
        /// setup calls run.
        /// </summary>
        public string Employee_name
        {
            get { return employeeNameValue; }
        }

        /// <summary>
        /// Returns orgNameValue, which is also set to an empty string in the constructors before
        /// setup.
        /// </summary>
        public string Pr_org_name
        {
            get { return orgNameValue; }
        }

        /// <summary>
        /// The only read-write property here. It is false after construction because the
        /// constructors never assign it.
        /// </summary>
        public bool IsUpdateSuccess
        {
            get { return isUpdateSuccess; }
            set { isUpdateSuccess = value; }
        }

        #endregion
    }
}
