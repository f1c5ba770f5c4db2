/*
 * Constructors for an edit form for new-recruitment records, where dates, check combos, numeric
 * boxes, text boxes and status and category combos sit inside layout items. Each constructor that
 * takes the main window builds the designer controls and appends the edit-detail class name and
 * the transaction id to the form Name. It then runs one fixed setup chain: header binding, grid
 * binding, context menu, grid configuration, control setup, saved layout and item layout. They
 * differ in where the record comes from: loaded data with optional positioning from system
 * settings, a record fetched by primary key, or a manager the caller already holds.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.Tools;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_New_EditDetail : FrmBase2_Layout
    {
        #region Attributes
        /// <summary>
        /// Typed view of the record manager. The manager-taking constructor assigns it from the
        /// caller. The primary-key constructor calls it after LoadLayout without assigning it, so
        /// the earlier setup calls must leave it non-null.
        /// </summary>
        public Hr_Recruitment_New_Manager mHr_Recruitment_New_Manager;
        private IContainer components;
        private GARRERIATextBox textBoxTitle;
        private LayoutControlItem layoutItemTitle;
        private GARRERIADateEdit dateEditStart;
        private GARRERIADateEdit dateEditEnd;
        private GARRERIADateEdit dateEditPosted;
        private GARRERIADateEdit dateEditClosing;
        private GARRERIADateEdit dateEditInterview;
        private GARRERIACheckCom checkComboUrgent;
        private GARRERIACheckCom checkComboActive;
        private GARRERIACheckCom checkComboApproved;
        private GARRERIACheckCom checkComboPublished;
        private GARRERIACheckCom checkComboRemote;
        private GARRERIANumericTextBox numericVacancies;
        private GARRERIANumericTextBox numericMinAge;
        private GARRERIANumericTextBox numericMaxAge;
        private GARRERIANumericTextBox numericSalaryMin;
        private GARRERIANumericTextBox numericSalaryMax;
        private GARRERIATextBox textBoxRemarks;
        private GARRERIATextBox textBoxRequirements;
        private GARRERIATextBox textBoxDuties;
        private GARRERIATextBox textBoxLocation;
        private GARRERIATextBox textBoxDepartment;
        private GARRERIATextBox textBoxPosition;
        private GARRERIATextBox textBoxGrade;
        private GARRERIATextBox textBoxQualification;
        private GARRERIATextBox textBoxExperience;
        private GARRERIATextBox textBoxSkills;
        private GARRERIATextBox firstTextBox;
        private GARRERIADateEdit dateEditRequestDate;
        private GARRERIATextBox textBoxRequestNo;
        private GARRERIATextBox textBoxRequester;
        private LayoutControlItem layoutItemRemarks;
        private LayoutControlItem layoutItemRequirements;
        private LayoutControlItem layoutItemDuties;
        private LayoutControlItem layoutItemLocation;
        private LayoutControlItem layoutItemDepartment;
        private LayoutControlItem layoutItemPosition;
        private LayoutControlItem layoutItemGrade;
        private LayoutControlItem layoutItemQualification;
        private LayoutControlItem layoutItemExperience;
        private LayoutControlItem layoutItemSkills;
        private LayoutControlItem layoutItemBenefits;
        private LayoutControlItem layoutItemVacancies;
        private LayoutControlItem layoutItemMinAge;
        private LayoutControlItem layoutItemMaxAge;
        private LayoutControlItem layoutItemSalaryMin;
        private LayoutControlItem layoutItemSalaryMax;
        private LayoutControlItem layoutItemStartDate;
        private LayoutControlItem layoutItemEndDate;
        private LayoutControlItem layoutItemPostedDate;
        private LayoutControlItem layoutItemClosingDate;
        private LayoutControlItem layoutItemInterviewDate;
        private LayoutControlItem layoutItemUrgent;
        private LayoutControlItem layoutItemActive;
        private LayoutControlItem layoutItemApproved;
        private LayoutControlItem layoutItemPublished;
        private LayoutControlItem layoutItemRemote;
        private LayoutControlItem layoutItemRequestDate;
        private LayoutControlItem layoutItemRequestNo;
        private LayoutControlItem layoutItemRequester;
        private GARRERIATextBox textBoxNote;
        private LayoutControlItem layoutItemNote;
        private GARRERIAComboCom comboBoxStatus;
        private LayoutControlItem layoutItemStatus;
        private GARRERIAComboCom comboBoxCategory;
        private LayoutControlItem layoutItemCategory;
        private GARRERIAButton buttonSelect;
        #endregion

        #region Contructors
        /// <summary>
        /// Builds only the designer controls. TranId, the Name suffix and the manager stay unset
        /// and no data is loaded.
        /// </summary>
        public FrmHr_Recruitment_New_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for a transaction id without a specific record; the starting position
        /// comes from system settings.
        /// </summary>
        public FrmHr_Recruitment_New_EditDetail(GARRERIAMain ftsmain, string tranid) : base(ftsmain)
        {
            InitializeComponent();

            // TranId must be set before Name, because it forms the end of the Name suffix.
            TranId = tranid;
            // For example, a Name of FrmA, a class-name constant of ED and a TranId of T1 give
            // FrmAEDT1, so each transaction gets its own form name.
            Name = string.Concat(Name, BussinessLibraryUtility.UIConfigurations.ClassID_Name.ClassName_EditDetail,
                            TranId);

            // The setup steps run in this order in every data constructor. The grid is bound
            // before it is configured, and the saved layout is loaded before the items are
            // arranged.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();

            // Both branches set the request-number box as the control that gets first focus.
            if (GARRERIAMain.IsMultiOrganization)
                FocusControl = textBoxRequestNo;
            else
                FocusControl = textBoxRequestNo;

            // The new-record setting is checked first. Only when it does not convert to true is
            // the last-record setting checked, and that setting calls NextRecord. If neither is
            // true, the form keeps whatever LoadData produced.
            if (Utility.UIUtils.String2Bool(GARRERIAMain.SystemVars[Enum_UIConfigurations.RecordOnNew_ConfigName]) == true)
            {
                NewRecord();
            }
            else if (Utility.UIUtils.String2Bool(GARRERIAMain.SystemVars[Enum_UIConfigurations.RecordOnLast_ConfigName]) == true)
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Opens the form on one existing record identified by pr_key.
        /// </summary>
        public FrmHr_Recruitment_New_EditDetail(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            TranId = tran_id;
            InitializeComponent();

            Name = string.Concat(Name, BussinessLibraryUtility.UIConfigurations.ClassID_Name.ClassName_EditDetail,
                            TranId );

            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            // Fetches the keyed record only after binding and layout, so the bound controls pick
            // it up.
            mHr_Recruitment_New_Manager.LoadRecordWithPrkey(pr_key);

            // Edit mode is set after the record is loaded and before the items are arranged.
            Mode = DataMode.EDIT;
            LayoutItems();

            if (GARRERIAMain.IsMultiOrganization)
                FocusControl = textBoxRequestNo;
            else
                FocusControl = textBoxRequestNo;
        }

        /// <summary>
        /// Reuses a manager the caller already holds, so no LoadData call is made.
        /// </summary>
        public FrmHr_Recruitment_New_EditDetail(GARRERIAMain ftsmain, Hr_Recruitment_New_Manager hr_recruitment_new_manager)
            : base(ftsmain)
        {
            // Reads TranId from the manager first, so a null manager throws NullReferenceException
            // before any control is built.
            TranId = hr_recruitment_new_manager.TranId ;
            InitializeComponent();
            Name = string.Concat(Name, BussinessLibraryUtility.UIConfigurations.ClassID_Name.ClassName_EditDetail,
                            TranId);

            // The base ObjectManager is assigned first, and the typed field is then cast from it,
            // so both refer to the same manager object.
            ObjectManager = hr_recruitment_new_manager;
            mHr_Recruitment_New_Manager = (Hr_Recruitment_New_Manager)ObjectManager;

            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            // Edit mode is fixed here with no key lookup; the form shows whatever record the
            // passed manager currently holds.
            Mode = DataMode.EDIT;
            LayoutItems();

            if (GARRERIAMain.IsMultiOrganization)
                FocusControl = textBoxRequestNo;
            else
                FocusControl = textBoxRequestNo;
        }
        #endregion

    }
}
