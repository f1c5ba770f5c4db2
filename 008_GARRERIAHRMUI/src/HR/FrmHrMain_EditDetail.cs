/*
 * Declares the per-instance state of an employee record editing form derived from
 * FrmDataEditDetail_Layout: one Hr_Employee_Main business object, 23 references to other HR and
 * payroll forms, a DataSet, three key strings, a block of boolean capability flags, a tab index,
 * and the editors, grids, buttons, panels and DevExpress layout items that make up the screen.
 * Only two initializers do real work at construction: employeeMain allocates a new business object
 * and userPermissions reads the logged-in user's permission list. C# runs instance field
 * initializers in textual order before the base class constructor, so both values already exist if
 * FrmDataEditDetail_Layout's constructor reaches code in this class. Every other reference field
 * except the three strings starts null, and every bool starts false, until other code assigns it.
 */
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMUI.Recruitment;
using GARRERIA.ReportBase;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Common;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Form Dang ky thong tin nhan vien
    /// </summary>
    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Each form instance gets its own Hr_Employee_Main, created by the field initializer
        /// before any constructor body runs. Two open copies of this form therefore never share
        /// this object through this field. Because it is not readonly, it can still be swapped for
        /// another instance later.
        /// </summary>
        private Hr_Employee_Main employeeMain = new Hr_Employee_Main();
        /// <summary>
        /// None of the 23 child form references from here to the politics level lists has an
        /// initializer, so each starts null. Code that opens or refreshes one of these forms must
        /// create it first or check for null, or it gets a NullReferenceException.
        /// </summary>
        private FrmHr_Employee_Education_EditList EducationListForm;
        private FrmPr_Employee_Salary_Base_EditList SalaryBaseListForm;
        private FrmPr_Employee_Salary_Base_New_EditList NewSalaryBaseListForm;
        private FrmHr_Employee_Politics_Detail PoliticsDetailForm;
        /// <summary>
        /// The exit profile form and the review form below have the same type, FrmHr_Profile_Exit,
        /// but they are separate fields. Each can hold its own instance, and assigning one does not
        /// affect the other.
        /// </summary>
        private FrmHr_Profile_Exit ExitProfileForm;
        private FrmHr_Profile_Exit ExitProfileReviewForm;
        private FrmHr_Employee_History HistoryForm;
        private FrmHr_Employee_History_InCompany InCompanyHistoryForm;
        /// <summary>
        /// RewardsFaultsForm and RewardsFaultsDetailForm share the type
        /// FrmHr_Employee_Rewards_Faults as two independent references. Their names alone do not
        /// say which screen is which, so check where each one is assigned before reusing it.
        /// </summary>
        private FrmHr_Employee_Rewards_Faults RewardsFaultsForm;
        private FrmHr_Employee_Rewards_Faults RewardsFaultsDetailForm;
        /// <summary>
        /// The document filestream list, the emergency contact list, the certification form and the
        /// forms that follow are each held in their own field. Each field holds at most one
        /// instance at a time, so assigning a new form replaces the previous reference.
        /// </summary>
        private FrmHr_Document_Filestream_EditList DocumentFilestreamListForm;
        private FrmHr_Emergency_Contact_EditList EmergencyContactListForm;
        private FrmHr_Certification CertificationForm;
        private FrmHr_Employee_History_Unjoin_Ins_EditList UnjoinInsuranceListForm;
        private FrmHr_Employee_Health_EditList HealthListForm;
        private FrmHr_Employee_Other_Detail OtherDetailForm;
        private FrmHr_Employee_Training TrainingForm;
        private FrmHr_Employee_Leave_New_By_Employee LeaveByEmployeeForm;
        /// <summary>
        /// The candidate document list comes from the recruitment namespace imported at the top,
        /// and the two salary base lists above come from the payroll namespace. This form therefore
        /// references forms outside the HR namespace.
        /// </summary>
        private FrmHr_Candidates_Document_Detail_EditList CandidateDocumentListForm;
        private FrmHr_Register_Records_EditList RegisterRecordsListForm;
        private FrmHr_Productivity_Salary_Developments_EditList SalaryDevelopmentsListForm;
        /// <summary>
        /// Like the exit and rewards pairs, both politics level fields have the type
        /// FrmHr_Employee_Politics_Level_EditList and are independent. Nothing in these
        /// declarations ties either one to a particular tab or group.
        /// </summary>
        private FrmHr_Employee_Politics_Level_EditList PoliticsLevelListForm;
        private FrmHr_Employee_Politics_Level_EditList PoliticsLevelAltListForm;

        /// <summary>
        /// No DataSet is created here, so dataSet is null until code assigns one. Reading its
        /// tables before that throws NullReferenceException.
        /// </summary>
        private DataSet dataSet;
        /// <summary>
        /// Starts as an empty string, not null, so string members such as Length or Equals can be
        /// called on it before a real value is stored.
        /// </summary>
        private string employeeId = "";
        /// <summary>
        /// Explicitly false, which matches the bool default. Anything that checks this flag before
        /// it is set sees the data as not yet loaded.
        /// </summary>
        private bool isDataLoaded = false;
        /// <summary>
        /// Initialized to an empty string like employeeId, so it can be compared with another
        /// string without a null check before it is assigned.
        /// </summary>
        private string originalKey = "";
        /// <summary>
        /// Every flag from allowSave through allowEditAttachments starts false. Any check against
        /// them reads as not permitted until other code sets the flag to true. Whatever sets them
        /// has to run before the related buttons or actions are shown, or they stay in the denied
        /// state.
        /// </summary>
        private bool allowSave = false;
        private bool allowDelete = false;
        private bool allowPrint = false;
        private bool allowExport = false;
        private bool allowApprove = false;
        private bool allowReject = false;
        private bool allowAttach = false;
        private bool allowHistory = false;
        private bool allowCopy = false;
        private bool allowRefresh = false;
        private bool allowFilter = false;
        private bool allowSort = false;
        private bool allowReport = false;
        private bool allowImport = false;
        private bool allowArchive = false;
        private bool allowLock = false;
        private bool allowNotify = false;
        private bool allowComment = false;
        private bool allowForward = false;
        private bool allowRevert = false;
        private bool allowSubmit = false;
        private bool allowCancel = false;
        private bool allowConfirm = false;
        /// <summary>
        /// These three flags name the header, the detail part and attachments separately, so they
        /// can differ from each other. Each starts false like the rest of the block.
        /// </summary>
        private bool allowEditHeader = false;
        private bool allowEditDetail = false;
        private bool allowEditAttachments = false;
        /// <summary>
        /// Starts false. The field itself does not show whether it is set before or after the data
        /// is loaded.
        /// </summary>
        private bool fromJsonData = false;
        /// <summary>
        /// Empty string rather than null, so it can be compared safely before it is assigned.
        /// </summary>
        private string currentUserKey = "";
        /// <summary>
        /// UserLoggedInfo.Instance.lstUserPermission is evaluated once, while the form object is
        /// being constructed, and before the base constructor runs. If UserLoggedInfo.Instance is
        /// null at that moment, construction of the form throws NullReferenceException. This
        /// declaration does not refresh the field later.
        /// </summary>
        private List<UserPermission> userPermissions = UserLoggedInfo.Instance.lstUserPermission;
        /// <summary>
        /// An int with no initializer, so it starts at 0.
        /// </summary>
        private int currentTabIndex;
        /// <summary>
        /// Declared as IContainer but not created here, so it is null until assigned.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The editor controls from here through the politics, training and leave fields are
        /// declared without initializers. Each is null until it is created and assigned. Reading a
        /// value from any of them before that throws NullReferenceException.
        /// </summary>
        private GARRERIATextCom employeeNameTextBox;
        private GARRERIAComboCom genderComboBox;
        private GARRERIATextCom employeeCodeTextBox;
        /// <summary>
        /// A run of GARRERIANumericCom editors, from age through performance. Each is a separate
        /// field with no shared state in these declarations, so any total or derived figure has to
        /// be computed by code that reads them one by one.
        /// </summary>
        private GARRERIANumericCom ageNumericBox;
        private GARRERIANumericCom serviceYearsNumericBox;
        private GARRERIANumericCom salaryNumericBox;
        private GARRERIANumericCom bonusNumericBox;
        private GARRERIANumericCom allowanceNumericBox;
        private GARRERIANumericCom deductionNumericBox;
        private GARRERIANumericCom taxNumericBox;
        private GARRERIANumericCom insuranceNumericBox;
        private GARRERIANumericCom housingNumericBox;
        private GARRERIANumericCom transportNumericBox;
        private GARRERIANumericCom mealNumericBox;
        private GARRERIANumericCom overtimeNumericBox;
        private GARRERIANumericCom performanceNumericBox;
        private GARRERIATextCom remarksTextBox;
        private GARRERIANumericCom leaveDaysNumericBox;
        private GARRERIANumericCom absenceDaysNumericBox;
        private GARRERIANumericCom lateCountNumericBox;
        private GARRERIANumericCom trainingHoursNumericBox;
        private GARRERIANumericCom dependentsNumericBox;
        private GARRERIAComboCom maritalStatusComboBox;
        private GARRERIAComboCom educationLevelComboBox;
        private GARRERIATextCom addressTextBox;
        private GARRERIATextCom phoneTextBox;
        /// <summary>
        /// departmentNameIdBox uses GARRERIANameIDCom, a different type from the text and combo
        /// editors around it. Code that reads or sets its value must use that type's members.
        /// </summary>
        private GARRERIANameIDCom departmentNameIdBox;
        private GARRERIAComboCom positionComboBox;
        private GARRERIATextCom emailTextBox;
        private GARRERIATextCom idCardTextBox;
        /// <summary>
        /// Declared with the same type as the other GARRERIATextCom editors. Nothing here links its
        /// value to remarksTextBox or any other field.
        /// </summary>
        private GARRERIATextCom mirrorRemarkText;
        private GARRERIATextCom bankAccountTextBox;
        private GARRERIATextCom nativePlaceTextBox;
        private GARRERIATextCom emergencyContactTextBox;
        private GARRERIATextCom emergencyPhoneTextBox;
        private GARRERIATextCom jobTitleTextBox;
        private GARRERIADateCom birthDateBox;
        private GARRERIADateCom joinDateBox;
        private GARRERIATextCom workPlaceTextBox;
        private GARRERIATextCom hometownTextBox;
        private GARRERIADateCom probationEndDateBox;
        private GARRERIATextCom workNumberTextBox;
        /// <summary>
        /// departmentMruEditor has the type FTSMRUEditCom, while the next four fields have the
        /// distinct type FTSMRUEdit. The members available on them may differ, so code written for
        /// one of them cannot be assumed to compile against the others.
        /// </summary>
        private FTSMRUEditCom departmentMruEditor;
        private FTSMRUEdit jobLevelMruEditor;
        private FTSMRUEdit supervisorMruEditor;
        private FTSMRUEdit costCenterMruEditor;
        private FTSMRUEdit companyMruEditor;
        private GARRERIADateCom contractStartDateBox;
        private GARRERIATextCom contractNoTextBox;
        private GARRERIATextCom contractTermTextBox;
        private GARRERIADateCom contractEndDateBox;
        /// <summary>
        /// The social security value has both a GARRERIATextCom and a GARRERIANumericCom field.
        /// These two controls are independent, and no declaration here keeps their values in step.
        /// </summary>
        private GARRERIATextCom socialSecurityTextBox;
        private GARRERIANumericCom socialSecurityNumericBox;
        private GARRERIATextCom hukouTextBox;
        private GARRERIAComboCom politicalStatusComboBox;
        private GARRERIANumericCom heightNumericBox;
        private GARRERIAComboCom bloodTypeComboBox;
        /// <summary>
        /// photoEdit is the only GARRERIAPictureEdit field in this class.
        /// </summary>
        private GARRERIAPictureEdit photoEdit;
        private GARRERIADateCom graduationDateBox;
        /// <summary>
        /// EmployeeTextCom is written in PascalCase, unlike the neighbouring control fields, but it
        /// is still an ordinary private GARRERIATextCom field.
        /// </summary>
        private GARRERIATextCom EmployeeTextCom;
        private GARRERIATextCom majorTextBox;
        private GARRERIATextCom degreeTextBox;
        /// <summary>
        /// The save, cancel and close buttons are plain fields. The allow flags above are separate
        /// bools, and nothing in these declarations connects a button to a flag.
        /// </summary>
        private GARRERIAButton saveButton;
        private GARRERIAButton cancelButton;
        private GARRERIAButton closeButton;
        /// <summary>
        /// ContractGrid, PositionGrid and StatusGrid are the three GARRERIADataGrid fields. Each
        /// starts null, like the other controls.
        /// </summary>
        private GARRERIADataGrid ContractGrid;
        private GARRERIATextCom bankNameTextBox;
        private GARRERIATextCom bankBranchTextBox;
        private GARRERIATextCom accountHolderTextBox;
        /// <summary>
        /// bankMruEditor and workShiftMruEditor use FTSMRUEditCom, while branchMruEditor and
        /// gradeMruEditor use FTSMRUEdit. This follows the same mix of two types as the department
        /// and company editors.
        /// </summary>
        private FTSMRUEditCom bankMruEditor;
        private FTSMRUEdit branchMruEditor;
        private FTSMRUEditCom workShiftMruEditor;
        private FTSMRUEdit gradeMruEditor;
        private GARRERIAComboCom employmentTypeComboBox;
        private GARRERIAComboCom contractTypeComboBox;
        private GARRERIATextCom certificateNameTextBox;
        private GARRERIATextCom certificateNoTextBox;
        private GARRERIADateCom certificateDateBox;
        private GARRERIADateCom certificateExpiryDateBox;
        /// <summary>
        /// From here down, the event, reward, fault, politics, training and leave groups each
        /// declare their own date, text and combo editors. No field is shared between these groups.
        /// </summary>
        private GARRERIADateCom issueDateBox;
        private GARRERIATextCom issuingAuthorityTextBox;
        private GARRERIADateCom startDateBox;
        private GARRERIADateCom endDateBox;
        private GARRERIADateCom effectiveDateBox;
        private GARRERIAComboCom eventTypeComboBox;
        private GARRERIATextCom eventReasonTextBox;
        private GARRERIATextCom eventOperatorTextBox;
        private GARRERIATextCom eventNoteTextBox;
        private GARRERIATextCom eventAmountTextBox;
        private GARRERIATextCom eventRefTextBox;
        private GARRERIATextCom eventDocTextBox;
        private GARRERIATextCom eventCodeTextBox;
        private GARRERIAComboCom rewardTypeComboBox;
        private GARRERIADateCom rewardDateBox;
        private GARRERIADateCom faultDateBox;
        private GARRERIATextCom rewardReasonTextBox;
        private GARRERIADateCom rewardDecisionDateBox;
        private GARRERIATextCom rewardNoteTextBox;
        private GARRERIADateCom faultEffectiveDateBox;
        private GARRERIATextCom faultReasonTextBox;
        private GARRERIATextCom faultNoteTextBox;
        private GARRERIATextCom faultAmountTextBox;
        private GARRERIATextCom faultDocTextBox;
        private GARRERIAComboCom faultTypeComboBox;
        private GARRERIAComboCom faultLevelComboBox;
        private GARRERIATextCom faultRefTextBox;
        /// <summary>
        /// primaryNoteText is another GARRERIATextCom with no initializer. Like mirrorRemarkText,
        /// it has no declared link to any other field.
        /// </summary>
        private GARRERIATextCom primaryNoteText;
        private GARRERIADataGrid PositionGrid;
        /// <summary>
        /// The add, edit and delete buttons for rewards are separate from the training and leave
        /// button sets further down. Each set has to be handled on its own.
        /// </summary>
        private GARRERIAButton rewardsAddButton;
        private GARRERIAButton rewardsEditButton;
        private GARRERIAButton rewardsDeleteButton;
        private GARRERIAComboCom politicsTypeComboBox;
        private GARRERIADateCom politicsJoinDateBox;
        private GARRERIAComboCom politicsOrgComboBox;
        private GARRERIADateCom politicsDateBox;
        /// <summary>
        /// nameIdComboSecondary is the second GARRERIANameIDCom field, after departmentNameIdBox.
        /// It sits among the politics editors.
        /// </summary>
        private GARRERIANameIDCom nameIdComboSecondary;
        private GARRERIATextCom politicsPostTextBox;
        private GARRERIATextCom politicsRemarkTextBox;
        private GARRERIATextCom politicsRefTextBox;
        private GARRERIADateCom politicsEndDateBox;
        private GARRERIATextCom politicsNoteTextBox;
        private GARRERIAComboCom politicsLevelComboBox;
        private GARRERIADateCom politicsStartDateBox;
        private GARRERIATextCom politicsCodeTextBox;
        /// <summary>
        /// politicsOrgMruEditor uses FTSMRUEditCom, while politicsOrgComboBox above is a
        /// GARRERIAComboCom. These are two controls of different types whose names both refer to
        /// the politics organisation.
        /// </summary>
        private FTSMRUEditCom politicsOrgMruEditor;
        private GARRERIADateCom trainingStartDateBox;
        private GARRERIADateCom trainingEndDateBox;
        private GARRERIATextCom trainingNameTextBox;
        private GARRERIATextCom trainingOrgTextBox;
        private GARRERIATextCom trainingPlaceTextBox;
        private GARRERIATextCom trainingCostTextBox;
        private GARRERIATextCom trainingResultTextBox;
        private GARRERIATextCom trainingNoteTextBox;
        private GARRERIAComboCom trainingTypeComboBox;
        /// <summary>
        /// The training buttons include add, edit, delete, refresh and print, which is more than
        /// the rewards and leave sets declare.
        /// </summary>
        private GARRERIAButton trainingAddButton;
        private GARRERIADataGrid StatusGrid;
        private GARRERIAButton trainingEditButton;
        private GARRERIAButton trainingDeleteButton;
        private GARRERIAButton trainingRefreshButton;
        private GARRERIAButton trainingPrintButton;
        private GARRERIATextCom leaveTypeTextBox;
        private GARRERIATextCom leaveReasonTextBox;
        private GARRERIATextCom leaveNoteTextBox;
        private GARRERIADateCom leaveStartDateBox;
        private GARRERIADateCom leaveEndDateBox;
        private GARRERIATextCom leaveRefTextBox;
        /// <summary>
        /// The six GARRERIAComboCom fields from cascadeCombo to SecondFilterCombo mix camelCase and
        /// PascalCase names. They are ordinary private fields, and no order between them is
        /// declared here.
        /// </summary>
        private GARRERIAComboCom cascadeCombo;
        private GARRERIAComboCom FirstComboCom;
        private GARRERIAComboCom FirstFilterCombo;
        private GARRERIAComboCom ThirdComboCom;
        private GARRERIAComboCom SecondComboCom;
        private GARRERIAComboCom SecondFilterCombo;
        /// <summary>
        /// The leave buttons add approve and reject to the usual add, edit and delete. allowApprove
        /// and allowReject are separate flags and are not tied to these buttons in these
        /// declarations.
        /// </summary>
        private GARRERIAButton leaveAddButton;
        private GARRERIAButton leaveEditButton;
        private GARRERIAButton leaveDeleteButton;
        private GARRERIAButton leaveApproveButton;
        private GARRERIAButton leaveRejectButton;
        /// <summary>
        /// These are plain System.Windows.Forms.Panel fields, not GARRERIA controls, so only the
        /// standard Panel members are available on them.
        /// </summary>
        private Panel photoPanel;
        private Panel educationPanel;
        private GARRERIAButton educationAddButton;
        private Panel trainingPanel;
        private GARRERIAButton educationDeleteButton;
        /// <summary>
        /// The DevExpress layout fields start here. A LayoutControlItem places one control inside a
        /// LayoutControl, a LayoutControlGroup holds a set of items, and an EmptySpaceItem only
        /// reserves blank space. Every one of these fields is null until it is assigned.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem photoLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup basicInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem codeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup personalInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem genderLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem ageLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem serviceLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup salaryInfoGroup;
        private DevExpress.XtraLayout.LayoutControlGroup contactInfoGroup;
        private DevExpress.XtraLayout.LayoutControlGroup workInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem salaryLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup bankInfoGroup;
        private DevExpress.XtraLayout.LayoutControlGroup socialInfoGroup;
        /// <summary>
        /// basicSpacerItem is an EmptySpaceItem, so it takes up space in its group but holds no
        /// control.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem basicSpacerItem;
        private DevExpress.XtraLayout.LayoutControlItem bankNameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem bankBranchLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem bankAccountLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem bankHolderLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem socialNumberLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem bankSpacerItem;
        private DevExpress.XtraLayout.LayoutControlItem socialHukouLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem phoneLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem emailLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem addressLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem emergencyLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem emergencyPhoneLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem jobTitleLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem departmentLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem positionLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem joinDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem birthDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem probationLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem workPlaceLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem hometownLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nativePlaceLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem idCardLayoutItem;
        /// <summary>
        /// passportLayoutItem is declared, but no field in this class has a name that refers to a
        /// passport editor.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem passportLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup contractInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem contractNoLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem contractTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem contractStartLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem contractEndLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem contractTermLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem workShiftLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem gradeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem branchLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem employmentTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem costCenterLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem supervisorLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem companyLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem jobLevelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem maritalLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem educationLevelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem dependentsLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup socialSecurityGroup;
        private DevExpress.XtraLayout.LayoutControlItem socialSecurityLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup heightGroup;
        private DevExpress.XtraLayout.LayoutControlItem heightLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem bloodTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem politicalStatusLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem educationLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem schoolLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem majorLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem degreeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem graduationLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem educationGridLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem educationButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem hukouLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem insuranceNumberLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingNameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingStartLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingEndLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingGridLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingButtonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem trainingSpacerItem;
        private DevExpress.XtraLayout.LayoutControlGroup trainingInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem trainingOrgLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingPlaceLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingCostLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingResultLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingNoteLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem trainingOrgTabLayoutItem;
        /// <summary>
        /// mainTabbedGroup is the only TabbedControlGroup field, so it is the only field here that
        /// can show groups as tabs. currentTabIndex is a plain int, and no declaration here
        /// connects it to this group.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup mainTabbedGroup;
        private DevExpress.XtraLayout.LayoutControlGroup leaveInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem leaveGroupLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup healthInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem healthTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem healthResultLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem healthSpacerItem;
        private DevExpress.XtraLayout.LayoutControlItem healthLevelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem healthButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup rewardsInfoGroup;
        /// <summary>
        /// The rewards, fault, health and training groups each have their own EmptySpaceItem
        /// spacer, so each spacer fills space only in its own group.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem rewardsSpacerItem;
        private DevExpress.XtraLayout.LayoutControlItem rewardTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem rewardDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem rewardReasonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem rewardGridLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup faultInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem faultTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem faultDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem faultReasonLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem faultSpacerItem;
        private DevExpress.XtraLayout.LayoutControlItem faultLevelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem faultAmountLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup politicsInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem politicsTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem politicsDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem politicsPostLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup politicsLevelGroup;
        private DevExpress.XtraLayout.LayoutControlItem politicsLevelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem politicsOrgLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem politicsEndLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem politicsNoteLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup certificateInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem certificateNameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem certificateNoLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem certificateDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem certificateExpiryLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem issuingAuthorityLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup exitInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem exitDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem exitReasonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem exitNoteLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem exitTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem exitRefLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup recruitmentInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem recruitmentNameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem recruitmentNoteLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem recruitmentDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem recruitmentRefLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem recruitmentCodeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem recruitmentTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem recruitmentStatusLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem recruitmentResultLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup registerInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem registerNameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem registerDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem registerNoteLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem registerRefLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem registerTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup insuranceInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem insuranceTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem insuranceStartLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem insuranceEndLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem insuranceNoteLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem insuranceRefLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup otherInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem otherNameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherDateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherNoteLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherRefLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherCodeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherAmountLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherStatusLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherOperatorLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherLevelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherCostLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherPlaceLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherResultLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup otherTabGroup;
        private DevExpress.XtraLayout.LayoutControlItem otherGridLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem otherButtonLayoutItem;
        /// <summary>
        /// Despite its name, otherSpacerItem is a LayoutControlItem and not an EmptySpaceItem. It
        /// therefore hosts a control rather than just reserving blank space. otherBottomSpacerItem
        /// on the next line is a true EmptySpaceItem.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem otherSpacerItem;
        private DevExpress.XtraLayout.EmptySpaceItem otherBottomSpacerItem;
        /// <summary>
        /// From here to the end, fields named otherSideGroup, otherSideItem and otherSidePanel are
        /// numbered rather than named by purpose, and the numbering is not grouped by type. Find
        /// where each one is assigned before moving, removing or renumbering any of them.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem1;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem2;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem3;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem4;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem5;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem6;
        private DevExpress.XtraLayout.EmptySpaceItem otherSideSpacerItem;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup2;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem7;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem8;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem9;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem10;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup3;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem11;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem12;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem13;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem14;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup4;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem15;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem16;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem17;
        /// <summary>
        /// A further set of plain WinForms Panel fields, numbered separately from the
        /// otherSideGroup and otherSideItem fields they are declared among.
        /// </summary>
        private Panel otherSidePanel1;
        private Panel otherSidePanel2;
        private Panel otherSidePanel3;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup5;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem18;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup6;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem19;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup7;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem20;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup8;
        private Panel otherSidePanel4;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem21;
        private Panel otherSidePanel5;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup9;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem22;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup10;
        private Panel otherSidePanel6;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem23;
        private Panel otherSidePanel7;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup11;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem24;
        private Panel otherSidePanel8;
        private Panel otherSidePanel9;
        private Panel otherSidePanel10;
        private Panel otherSidePanel11;
        private Panel otherSidePanel12;
        private Panel otherSidePanel13;
        private Panel otherSidePanel14;
        private Panel otherSidePanel15;
        private Panel otherSidePanel16;
        private Panel otherSidePanel17;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem25;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem26;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem27;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem28;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem29;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem30;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem31;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem32;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem33;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem34;
        /// <summary>
        /// otherSideButton1 is one of three numbered GARRERIAButton fields in this block, along
        /// with otherSideButton2 and otherSideButton3 below.
        /// </summary>
        private GARRERIAButton otherSideButton1;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem35;
        private Panel otherSidePanel18;
        private Panel otherSidePanel19;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem36;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem37;
        /// <summary>
        /// Five numbered GARRERIADateCom fields appear in this block, otherSideDateBox1 through
        /// otherSideDateBox5. They are declared in pairs and singly, not together.
        /// </summary>
        private GARRERIADateCom otherSideDateBox1;
        private GARRERIADateCom otherSideDateBox2;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem38;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem39;
        private GARRERIADateCom otherSideDateBox3;
        private GARRERIADateCom otherSideDateBox4;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem40;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem41;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem42;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem43;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem44;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem45;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem46;
        private GARRERIAComboCom otherSideComboBox1;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem47;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem48;
        private GARRERIAComboCom otherSideComboBox2;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem49;
        private GARRERIAButton otherSideButton2;
        private GARRERIAButton otherSideButton3;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem50;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem51;
        /// <summary>
        /// otherSideCheckBox1 is the only GARRERIACheckCom field in the class.
        /// </summary>
        private GARRERIACheckCom otherSideCheckBox1;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem52;
        private GARRERIANumericCom otherSideNumericBox1;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem53;
        /// <summary>
        /// otherSideLookUp1, otherSideLookUp2 and mirrorEmployeeLookup are the only
        /// GARRERIALookUpEdit fields. The third one is named by role rather than by number.
        /// </summary>
        private GARRERIALookUpEdit otherSideLookUp1;
        private GARRERIALookUpEdit otherSideLookUp2;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem54;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem55;
        private GARRERIALookUpEdit mirrorEmployeeLookup;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem56;
        private GARRERIATextCom otherSideTextBox1;
        private GARRERIATextCom otherSideTextBox2;
        private GARRERIATextCom otherSideTextBox3;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem57;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem58;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem59;
        private GARRERIAComboCom otherSideComboBox3;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem60;
        private Panel otherSidePanel20;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup12;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem61;
        private GARRERIAComboCom otherSideComboBox4;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem62;
        /// <summary>
        /// The four GARRERIAMemoCom fields are the only memo editors. They are declared together,
        /// while their layout items follow on the next lines.
        /// </summary>
        private GARRERIAMemoCom otherSideMemoBox1;
        private GARRERIAMemoCom otherSideMemoBox2;
        private GARRERIAMemoCom otherSideMemoBox3;
        private GARRERIAMemoCom otherSideMemoBox4;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem63;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem64;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem65;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem66;
        /// <summary>
        /// employeePicker is a third GARRERIANameIDCom field. It is named by role, even though it
        /// sits among the numbered otherSide fields.
        /// </summary>
        private GARRERIANameIDCom employeePicker;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem67;
        private GARRERIADateCom otherSideDateBox5;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem68;
        private GARRERIATextCom otherSideTextBox4;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem69;
        private GARRERIATextCom otherSideTextBox5;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem70;
        private GARRERIATextCom otherSideTextBox6;
        private GARRERIAComboCom otherSideComboBox5;
        private GARRERIAComboCom otherSideComboBox6;
        private GARRERIATextCom otherSideTextBox7;
        /// <summary>
        /// otherSideGroup13 and otherSideGroup14 are each followed by four numbered layout items.
        /// Nothing in the declaration order proves which items belong to which group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup13;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem71;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem72;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem73;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem74;
        private GARRERIATextCom otherSideTextBox8;
        /// <summary>
        /// filterCombo and listCombo are two more GARRERIAComboCom fields, separate from
        /// FirstFilterCombo and SecondFilterCombo declared earlier.
        /// </summary>
        private GARRERIAComboCom filterCombo;
        private GARRERIAComboCom listCombo;
        private GARRERIATextCom otherSideTextBox9;
        private DevExpress.XtraLayout.LayoutControlGroup otherSideGroup14;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem75;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem76;
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem77;
        /// <summary>
        /// otherSideItem78 is the last numbered layout item. New numbered fields added after it
        /// would continue a sequence that is not otherwise checked anywhere in these declarations.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem otherSideItem78;
    }
}
