/*
 * Employee entry form that wraps an Hr_Employee_Manager. The constructor used decides how the
 * manager is built: either for a new record, optionally seeded from a candidate and a key
 * position, or for a given employee id. Both full constructors run the same setup chain: load
 * data, bind header and grid, build the context menu, configure the grid, load the layout and set
 * up controls. The form is then parented to the main MDI window. Several switches come from
 * integer lookups, where any nonzero value means true.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using Lookups;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee : FrmBase2
    {
        #region -- Membership --
        /// <summary>
        /// Typed alias of ObjectManager; LoadData assigns both to the same new manager, so they
        /// must stay in step.
        /// </summary>
        private Hr_Employee_Manager employeeManager;

        /// <summary>
        /// Chooses the LoadData branch; it is only set by the second constructor, and it must be
        /// set before LoadData runs.
        /// </summary>
        private bool isExistingEmployee = false;
        private int rowCount;
        private IContainer components;
        private GARRERIAGroupBox groupHeader;
        private GARRERIAComboCom comboHeaderStatus;
        private GARRERIAGroupBox groupIdentity;
        private GARRERIAComboCom comboGender;
        private GARRERIADateCom dateBirth;
        private GARRERIADateCom dateJoin;
        private GARRERIAGroupBox groupContact;
        private GARRERIATextCom textPhone;
        private GARRERIATextCom textEmployeeId;
        private GARRERIAComboCom comboDepartment;
        private GARRERIADateCom dateEffective;
        private GARRERIATextCom textEmail;
        private GARRERIATextCom textAddress;
        private GARRERIAGroupBox groupEducation;
        private GARRERIATextCom textSchool;
        private GARRERIATextCom textDegree;
        private GARRERIAPictureEdit photoEditor;
        private GARRERIAGroupBox groupFamily;
        private GARRERIATextCom textSpouseName;
        private GARRERIATextCom textSpousePhone;
        private GARRERIAComboCom comboMaritalStatus;
        private GARRERIATextCom textEmergencyContact;
        private GARRERIAComboCom comboBloodType;
        private GARRERIANumericCom numericDependents;
        private GARRERIATextCom textIdCardNo;
        private GARRERIAComboCom branchCombo;
        private GARRERIATextCom textPassportNo;
        private GARRERIAComboCom comboReligion;
        private GARRERIAComboCom comboEducationLevel;
        private GARRERIATextCom textBankAccount;
        private GARRERIATextCom textTaxNo;
        private GARRERIADateCom dateContractEnd;
        private GARRERIAComboCom comboContractType;
        private GARRERIAComboCom comboJobLevel;
        private GARRERIANameIDCom lookupPosition;
        private GARRERIATextCom nameText;
        private GARRERIAComboCom comboWorkShift;
        private GARRERIANumericCom numericSalary;
        private GARRERIANumericCom numericAllowance;
        private GARRERIAGroupBox groupSalary;
        private GARRERIANumericCom numericBasicPay;
        private GARRERIANumericCom ageNumeric;
        private GARRERIANumericCom numericTransport;
        private GARRERIANumericCom heightNumeric;
        private GARRERIANumericCom numericInsurance;
        private GARRERIANumericCom numericTax;
        private GARRERIAGroupBoxStd groupWork;
        private GARRERIATextCom textDepartmentNote;
        private GARRERIADateCom dateProbationEnd;
        private GARRERIADateCom dateConfirm;
        private GARRERIATextCom textWorkNote;
        private GARRERIAGroupBoxStd groupTraining;
        private GARRERIATextCom textTrainingCourse;
        private GARRERIATextCom textTrainingProvider;
        private GARRERIADateCom dateTrainingStart;
        private GARRERIAGroupBoxStd groupExperience;
        private FTSMRUEditCom mruPreviousEmployer;
        private FTSMRUEdit mruJobTitle;
        private FTSMRUEdit mruIndustry;
        private FTSMRUEdit mruCompanyName;
        private GARRERIATextCom textYearsExperience;
        private GARRERIADateCom dateExperienceEnd;
        private GARRERIAGroupBoxStd groupLeave;
        private GARRERIATextCom textLeaveReason;
        private GARRERIADateCom dateLeave;
        private GARRERIATextCom textLeaveRemark;
        private GARRERIAGroupBoxStd groupReporting;
        private GARRERIANameIDCom lookupSupervisor;
        private GARRERIATextCom textReportNote;
        private GARRERIANameIDCom bankLookup;
        private GARRERIANameIDCom departmentCombo;
        private GARRERIAGroupBoxStd groupAssets;
        private GARRERIANameIDCom ethnicLookup;
        private GARRERIANameIDCom gradeCombo;
        private GARRERIANameIDCom costCenterCombo;
        private GARRERIATextCom textAssetNote;
        private GARRERIAGroupBox groupNotes;
        private GARRERIATextCom textNote1;
        private GARRERIATextCom textNote2;
        private GARRERIAComboCom bloodTypeCombo;
        private GARRERIAComboCom certificateCombo;
        private GARRERIATextCom textReference;
        private GARRERIANameIDCom headerInfoPanel;
        private GARRERIANumericCom experienceNumeric;
        private GARRERIANumericCom numericRating;
        private GARRERIANumericCom numericWeight;
        private GARRERIACheckCom checkActive;
        #endregion

        #region -- Contructor --
        /// <summary>
        /// Builds the controls only; LoadData is never called here, so employeeManager stays unset.
        /// </summary>
        public FrmHr_Employee()
        {
            InitializeComponent();
        }
        private string candidateId = string.Empty;
        private string keyPosition = string.Empty;
        private string employeeId = string.Empty;
        private string systemValue = string.Empty;
        private string maskName = string.Empty;
        /// <summary>
        /// Opens the form for a new employee, passing the candidate id and key position through to
        /// the manager.
        /// </summary>
        public FrmHr_Employee(GARRERIAMain ftsmain, string tranid, string candidate_id, string key_position)
            : base(ftsmain)
        {
            candidateId = string.Empty;
            keyPosition = string.Empty;
            employeeId = string.Empty;
            systemValue = string.Empty;
            maskName = string.Empty;
            candidateId = candidate_id;
            keyPosition = key_position;
            // candidateId and keyPosition are assigned before LoadData because LoadData copies
            // them into the manager and tests their lengths.
            InitializeComponent();
            // TopLevel is true only when the lookup returns a nonzero value.
            TopLevel = IntLookup.Get(527380) != 0;
            // TranId must be set before LoadData, which passes it to the manager's constructor.
            TranId = tranid;
            LoadData();
            try
            {
                // If the system variable read throws, the exception is swallowed and maskName
                // stays empty.
                maskName = GARRERIAMain.SystemVars["CHANNEL_DEPARTMENTS"].ToString();
            }
            catch
            {
                // Do Nothing
            }
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            LayoutItems();
            grid.Visible = IntLookup.Get(527384) != 0;
            MdiParent = MdiParentHolder.MainForm;
            // FocusControl is set before NewRecord because NewRecord calls Focus on it without a
            // null check.
            FocusControl = textEmployeeId;
            // Starts a blank record at once. This only happens if the toolbar allows adding and
            // the user does not cancel at the pending-change prompt.
            NewRecord();
        }

        /// <summary>
        /// Opens the form for the given employee id. When condition is false, LoadData takes the
        /// new-record branch with an empty candidate id, so no candidate info is fetched.
        /// </summary>
        public FrmHr_Employee(GARRERIAMain ftsmain, string tran_id, string employee_id, bool condition) : base(ftsmain)
        {
            this.candidateId = string.Empty;
            this.keyPosition = string.Empty;
            this.employeeId = string.Empty;
            systemValue = string.Empty;
            maskName = string.Empty;
            this.TranId = tran_id;
            this.InitializeComponent();
            this.employeeId = employee_id;
            this.isExistingEmployee = condition;
            // Appends Variables.Employee and TranId to the form's Name.
            Name = Name + Variables.Employee + TranId;
            // Unlike the CHANNEL_DEPARTMENTS read below, this read is not wrapped in try.
            systemValue = GARRERIAMain.SystemVars["WaUnit_ID"].ToString();
            try
            {
                maskName = GARRERIAMain.SystemVars["CHANNEL_DEPARTMENTS"].ToString();
            }
            catch
            {
                // Do Nothing
            }
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            // Leaves the form with no active data mode; unlike the other constructor, no new
            // record is started.
            Mode = DataMode.NONE;
            LayoutItems();
            grid.Visible = IntLookup.Get(527392) != 0;
            MdiParent = MdiParentHolder.MainForm;
            FocusControl = textEmployeeId;
        }
        #endregion

        #region -- Form --
        /// <summary>
        /// Hides seven toolbar buttons and prepares the employee id box after the base layout
        /// loads.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.NextVisible = BarItemVisibility.Never;
            toolbar.OpenVisible = BarItemVisibility.Never;
            toolbar.PreviousVisible = BarItemVisibility.Never;
            toolbar.CopyVisible = BarItemVisibility.Never;
            toolbar.RefreshVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.PrintVisible = BarItemVisibility.Never;

            // Keeps the box's current font size but switches the face and sets a regular style.
            textEmployeeId.Textbox.Font = new Font("Phetsarath OT", textEmployeeId.Font.Size, FontStyle.Regular);

            // Applies whatever maskName holds when this runs; if the system variable read failed,
            // it is empty.
            textEmployeeId.SetMaskName(maskName);
            // The position lookup can be edited only when the lookup flag is nonzero.
            lookupPosition.Enabled = IntLookup.Get(523948) != 0;

        }
        /// <summary>
        /// Builds a fresh manager on every call and replaces any earlier one.
        /// </summary>
        public override void LoadData()
        {
            if (isExistingEmployee)
            {
                // The fourth argument is a boolean taken from a lookup flag.
                ObjectManager = new Hr_Employee_Manager(GARRERIAMain, TranId, employeeId, IntLookup.Get(523952) != 0);
                employeeManager = (Hr_Employee_Manager)ObjectManager;
                // The employee id is set on the manager after construction as well as being passed
                // to it.
                employeeManager.Employee_Id = employeeId;
            }
            else
            {
                ObjectManager = new Hr_Employee_Manager(GARRERIAMain, TranId);
                employeeManager = (Hr_Employee_Manager)ObjectManager;
                employeeManager.Candidate_ID = candidateId;
                employeeManager.Key_position = keyPosition;

                // Candidate info is fetched only when both values are non-empty. For example,
                // candidate "C01" with an empty position gives the manager the id, but
                // GetCandidateInfo is skipped.
                if (candidateId.Length > 0)
                {
                    if (keyPosition.Length > 0)
                    {
                        employeeManager.GetCandidateInfo();
                    }
                }
            }
        }

       
        #endregion

        #region -- Override Mothod --

        /// <summary>
        /// Commits pending edits in order: the focus move first pushes the active editor's value
        /// into its binding. Each bound table's current edit is then closed, and only then is the
        /// manager's EndEdit called.
        /// </summary>
        public override void EndEdit()
        {
            // EndEdit guards against a null FocusControl, unlike NewRecord.
            if (FocusControl != null)
            {
                FocusControl.Focus();
            }
            foreach (ObjectBase objectBase in employeeManager.ObjectList)
            {
                // The binding is looked up by each object's DataSet and TableName, so the grid and
                // header edits of every managed object are flushed.
                BindingContext[objectBase.DataSet, objectBase.TableName].EndCurrentEdit();
            }
            employeeManager.EndEdit();
        }

        /// <summary>
        /// Adds a record only when the toolbar's New button is enabled.
        /// </summary>
        public override void NewRecord()
        {
            if (!toolbar.NewEnable)
                return;
            // The security check for adding runs before unsaved changes are examined.
            CheckSecurityBussiess(DataAction.AddAction);
            // Only a Cancel answer aborts; any other answer goes on to add new data.
            if (CheckChanged() != GARRERIADialogResult.Cancel)
            {
                employeeManager.AddNewData();
                // Mode is switched to NEW after the manager has added the row, so UpdateInfo sees
                // the new state.
                Mode = DataMode.NEW;
                UpdateInfo();
                FocusControl.Focus();
            }
        }
        #endregion
    }
}
