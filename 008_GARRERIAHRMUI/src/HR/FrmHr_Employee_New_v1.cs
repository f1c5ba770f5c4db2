/*
 * A data-edit form for an employee record, built on the shared FrmDataEditDetail base. The full
 * constructor stores the caller's DataSet, the new-record flag and the parent list form. Only
 * after that does it build the controls and run LoadData, BinControls, LoadLayout, SetControls and
 * NewRecord in that fixed order. It attaches the form to the shared main window last. The
 * read-only properties expose the employee id, the employee name and the organisation name held in
 * private string fields.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.ASM;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_v1 : Base.Forms.FrmDataEditDetail
    {
        private bool isDataBound;

        Hr_Employee_Manager employeeManager;

        private bool isReadOnly;
        /// <summary>
        /// Backs IsUpdateSuccess and starts false; nothing in this form's shown code sets it.
        /// </summary>
        private bool isUpdateSuccess;
        private int employeeIndex;

        /// <summary>
        /// Keeps a reference to the caller's DataSet rather than a copy, so changes made through
        /// the form show up in the caller's set too.
        /// </summary>
        private DataSet recordSet;
        private bool isInitialized;
        private IContainer components = null;

        private GARRERIAShadowPanel shadowPanelMain;
        private GARRERIAGroupBox groupBoxBasic;
        private GARRERIAGroupBox groupBoxContact;
        private GARRERIAGroupBox groupBoxAddress;
        private GARRERIATextCom contractNoBox;
        private GARRERIATextCom codeText;
        private GARRERIATextCom textBoxField3;
        private GARRERIATextCom textBoxField4;
        private GARRERIATextCom textBoxField5;
        private GARRERIATextCom textBoxField6;
        private GARRERIADateCom dateFieldOne;
        private GARRERIAComboCom comboBoxField1;
        private GARRERIAComboCom categoryCombo;
        private GARRERIAComboCom comboBoxField3;
        private GARRERIAComboCom comboBoxField4;
        private GARRERIAComboCom comboBoxField5;
        private GARRERIANumericCom enrollNumberBox;
        private GARRERIADateCom dateFieldTwo;
        private GARRERIAGroupBox groupBoxDetails;
        private GARRERIAShadowPanel shadowPanelSecondary;
        private GARRERIAGroupBox groupBoxExtra1;
        private GARRERIAGroupBox groupBoxExtra2;
        private GARRERIAGroupBox groupBoxExtra3;
        private GARRERIAShadowPanel shadowPanelTertiary;
        private GARRERIAGroupBox groupBoxExtra4;
        private GARRERIAGroupBox groupBoxExtra5;
        private GARRERIAGroupBox groupBoxExtra6;
        private GARRERIATextCom textBoxField7;
        private GARRERIAComboCom cityCombo;
        private GARRERIAComboCom comboBoxField7;
        private GARRERIATextCom textBoxField8;
        private GARRERIATextCom textBoxField9;
        private GARRERIAComboCom comboBoxField8;
        private GARRERIATextCom textBoxField10;
        private GARRERIAComboCom comboBoxField9;
        private GARRERIATextCom textBoxField11;
        private GARRERIADateCom dateFieldThree;
        private GARRERIATextCom noteBox;
        private GARRERIATextCom textBoxField13;
        private GARRERIADateCom dateFieldFour;
        private GARRERIATextCom textBoxField14;
        private GARRERIADateCom dateFieldFive;
        private GARRERIATextCom textBoxField15;
        private GARRERIATextCom textBoxField16;
        private GARRERIATextCom textBoxField17;
        private GARRERIATextCom textBoxField18;
        private GARRERIATextCom textBoxField19;
        private GARRERIATextCom textBoxField20;
        private GARRERIAComboCom comboBoxField10;
        private GARRERIADateCom dateFieldSix;
        private GARRERIAComboCom positionCombo;
        private GARRERIATextCom textBoxField21;
        private GARRERIADateCom dateFieldSeven;
        private GARRERIATextCom textBoxField22;
        private GARRERIADateCom dateFieldEight;
        private GARRERIAComboCom comboBoxField12;
        private GARRERIADateCom dateFieldNine;
        private GARRERIAPictureEdit photoPicture;
        private GARRERIAComboCom comboBoxField13;
        private GARRERIATextCom textBoxField23;
        private GARRERIAButton buttonFirst;
        private GARRERIAButton buttonSecond;
        private GARRERIANameIDCom employeeIdLookup;
        private GARRERIAComboCom comboBoxField14;
        private GARRERIAComboCom comboBoxField15;
        private GARRERIAComboCom comboBoxField16;

        /// <summary>
        /// Every key string starts empty, and the full constructor resets them to these same
        /// starting values.
        /// </summary>
        private string keyValueOne = string.Empty;
        private string keyValueTwo = string.Empty;
        private string contractEditKey = string.Empty;
        private string keyValueThree = string.Empty;
        /// <summary>
        /// Taken from the shared string table by id; the full constructor reads it again.
        /// </summary>
        private string defaultTextValue = Resources.StringTable.Get(179572);
        private string employeeNameValue = string.Empty;
        private string prOrgNameValue = string.Empty;
        private string keyValueFour = string.Empty;
        private string keyValueFive = string.Empty;
        #region Constructor
        /// <summary>
        /// Only builds the controls: no data is loaded or bound, FlagNew and recordSet keep their
        /// defaults, and the base class gets no main form or condition.
        /// </summary>
        public FrmHr_Employee_New_v1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ftsmain, SaveandClose and condition go to the base constructor. frm becomes FrmParent,
        /// dataSet becomes recordSet, and isnew sets FlagNew, which tells the form whether it is
        /// opening a new record.
        /// </summary>
        public FrmHr_Employee_New_v1(GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, DataSet dataSet, bool isnew, bool SaveandClose, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            keyValueOne = string.Empty;
            keyValueTwo = string.Empty;
            contractEditKey = string.Empty;
            keyValueThree = string.Empty;
            defaultTextValue = Resources.StringTable.Get(179572);
            employeeNameValue = string.Empty;
            prOrgNameValue = string.Empty;
            keyValueFour = string.Empty;
            keyValueFive = string.Empty;
            // FlagNew, recordSet and FrmParent are set before InitializeComponent and the load
            // steps, so every later step already sees the caller's values.
            FlagNew = isnew;
            recordSet = dataSet;
            FrmParent = frm;
            InitializeComponent();
            // A configured integer picks the window mode: any nonzero value makes the form
            // top-level, while zero does not.
            TopLevel = Resources.IntConstants.Get(637556) != 0;
            // These steps run in sequence after InitializeComponent, because they work on controls
            // that must already exist. Reordering them changes what each step finds when it
            // starts.
            LoadData();
            BinControls();
            LoadLayout();
            SetControls();
            NewRecord();
            // The form is attached to the shared main window only after loading, binding, layout
            // and the new-record step have finished.
            MdiParent = Resources.MainFormHolder.SharedForm;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns contractEditKey, which stays empty unless something assigns it after
        /// construction.
        /// </summary>
        public string Employee_id
        {
            get { return contractEditKey; }
        }

        public string Employee_name
        {
            get { return employeeNameValue; }
        }

        public string Pr_org_name
        {
            get { return prOrgNameValue; }
        }

        /// <summary>
        /// A plain read/write flag that any holder of the form can set or read; it defaults to
        /// false.
        /// </summary>
        public bool IsUpdateSuccess
        {
            get { return isUpdateSuccess; }
            set { isUpdateSuccess = value; }
        }
        #endregion
    }
}
