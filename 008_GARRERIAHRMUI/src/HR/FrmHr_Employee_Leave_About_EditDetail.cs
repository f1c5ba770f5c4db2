/*
 * Edits one employee leave record in a detail form bound to an Hr_Employee_Leave_About business
 * object. Each of the three constructors follows the same order: set the new/edit flag, record id
 * and parent form, call InitializeComponent, apply the layout, bind and configure the controls,
 * then either start a new record or load the existing one by id, and finally call LoadLotStatus.
 * The LoadData overloads create the business object, either with a flag or from a supplied
 * DataSet, and keep a typed reference to it in mHr_Employee_Leave_About. LoadLayout switches
 * individual controls and toolbar buttons on or off from integer constants.
 */
using Resources;
using DevExpress.XtraGrid;
using GARRERIA.Base.Business;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR.ReportView;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Typed view of DataObject, assigned only in the LoadData overloads. The constructors
        /// write employee, organization and filter values through it, so it must be non-null before
        /// they do.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_About mHr_Employee_Leave_About;
        #region  declare

        private Dm_Timesheet_Year_Sabbatical sabbatical;
        private System.ComponentModel.IContainer components;
        private GARRERIATextCom leaveReasonText;
        private GARRERIANameIDCom employeeLookup;
        private GARRERIAComboCom comboCom;
        private GARRERIAComboCom comboCom2;
        private GARRERIADateCom startDate;
        private GARRERIADateCom endDate;
        private GARRERIANumericCom daysNumeric;
        private GARRERIADateCom returnDate;
        private GARRERIATextCom remarkText;
        private GARRERIANameIDCom approverLookup2;
        private GARRERIATextCom documentText;
        private GARRERIADateCom approvalDate;
        private GARRERIADateCom dateCom5;
        private GARRERIAMemoCom commentMemo;
        private GARRERIACheckCom checkCom;
        private GARRERIAButton browseButton;
        private GARRERIATextCom attachmentText;
        private GARRERIACheckCom enableCheck;
        private GARRERIAGroupBox detailGroup;
        private GARRERIACheckCom checkCom2;
        private GARRERIATextCom noteText;
        private GARRERIATextCom codeText;
        private GARRERIATextCom nameText;
        private GARRERIAComboCom lotCombo;
        private GARRERIAComboCom lotStatusCombo;
        private GARRERIANameIDCom approverLookup;
        private GARRERIAButton printButton;
        private GARRERIAMemoCom descriptionMemo;
        private GARRERIAComboCom categoryCombo;
        private GARRERIAComboCom comboCom5;
        private GARRERIANameIDCom managerLookup;
        private GARRERIANumericCom hoursNumeric;
        private GARRERIADateCom dateCom6;
        private GARRERIADateCom dateCom7;
        private GARRERIADateCom dateCom8;
        private GARRERIANumericCom balanceNumeric;
        private GARRERIANumericCom numericCom4;
        private GARRERIANumericCom numericCom5;

        #endregion

        #region "New, Load event"

        /// <summary>
        /// Khởi tạo Form trống
        /// </summary>
        public FrmHr_Employee_Leave_About_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Organization passed to the first constructor; only that constructor assigns it.
        /// </summary>
        private string prOrgValue = string.Empty;
        /// <summary>
        /// Child-organization list resolved from the list form's organization filter. It stays
        /// empty when the filter is not longer than the threshold constant.
        /// </summary>
        private string filterValue = string.Empty;
        /// <summary>
        /// Employee id passed to the first constructor, which also copies it onto the business
        /// object.
        /// </summary>
        private string employeeCode = string.Empty;
        private string detailText = string.Empty;
        /// <summary>
        /// Khởi tạo Form
        /// </summary>
        /// <param name="isnew">true - new; false - edit</param>
        /// <param name="SaveandClose">true - tự tắt form khi save</param>
        public FrmHr_Employee_Leave_About_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isnew, bool SaveandClose,
            object id, string condition, string _employee_id, string _pr_org)
            : base(ftsmain, SaveandClose, condition)
        {
            prOrgValue = string.Empty;
            filterValue = string.Empty;
            employeeCode = string.Empty;
            detailText = string.Empty;
            FlagNew = isnew;
            IdValue = id;
            // Unlike the list-form constructors, this one takes its parent from BaseFormHolder
            // rather than from a parameter.
            FrmParent = BaseFormHolder.Form;
            prOrgValue = _pr_org;
            employeeCode = _employee_id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // Employee and organization are pushed onto the business object after binding and
            // before NewRecord or LoadDataByID runs.
            mHr_Employee_Leave_About.Employee_id = _employee_id;
            mHr_Employee_Leave_About.Pr_org_name = _pr_org;
            // When FlagNew is false the existing record is loaded by IdValue.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
            // Only this constructor changes whether the lookup's ID box can be edited. The setting
            // comes from a constant, and a nonzero value enables it.
            employeeLookup.txtID.Enabled = IntConstants.Get(593096) != 0;
            LoadLotStatus();
        }






        /// <summary>
        /// Khởi tạo Form từ form danh sách
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="id"></param>
        public FrmHr_Employee_Leave_About_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string _pr_org_filter)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            // _pr_org_filter must not be null, since its Length is read. Only a filter longer than
            // the constant threshold is expanded; shorter or empty filters leave
            // mOrganizationFilter untouched.
            if (_pr_org_filter.Length > IntConstants.Get(593100))
            {
                filterValue = Dm_HR_Organization.GetChildOrganization_HR(ftsmain, _pr_org_filter);
                // The child list is wrapped between two table strings to form the filter the
                // business object uses. This runs before InitializeComponent, so it depends on
                // mHr_Employee_Leave_About already existing.
                mHr_Employee_Leave_About.mOrganizationFilter = StringTable.Get(762154) + filterValue + StringTable.Get(32813);
            }
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
            // LoadLotStatus runs last in every constructor, after the record has been created or
            // loaded.
            LoadLotStatus();
        }


        /// <summary>
        /// Khởi tạo Form từ form danh sách với DataSet
        /// </summary>
        /// <param name="ftsmain">HRMMain</param>
        /// <param name="isnew">true: new, false: edit</param>
        /// <param name="SaveandClose">false: save new</param>
        public FrmHr_Employee_Leave_About_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, DataSet ds, bool isnew, bool SaveandClose, object id, string condition, string _pr_org_filter)
            : base(ftsmain, ds, SaveandClose, condition)
        {
            // Same sequence as the previous constructor. The only difference is that the base
            // receives the DataSet, which pairs with the LoadData(DataSet) overload.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            if (_pr_org_filter.Length > IntConstants.Get(593104))
            {
                filterValue = Dm_HR_Organization.GetChildOrganization_HR(ftsmain, _pr_org_filter);
                mHr_Employee_Leave_About.mOrganizationFilter = StringTable.Get(762154) + filterValue + StringTable.Get(32813);
            }
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
            LoadLotStatus();
        }

        /// <summary>
        /// Load layout
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // Runs first, so the assignments below have the last word on these controls and
            // toolbar items.
            base.LoadLayout(ftsmain);
            // Each flag reads a constant and enables its control when the value is nonzero.
            daysNumeric.Enabled = IntConstants.Get(591316) != 0;
            dateCom5.Enabled = IntConstants.Get(591320) != 0;
            approvalDate.Enabled = IntConstants.Get(591324) != 0;
            documentText.Enabled = IntConstants.Get(591328) != 0;
            attachmentText.Enabled = IntConstants.Get(591332) != 0;
            // The constant is cast directly to BarItemVisibility, so it must hold a valid value of
            // that enum.
            ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(591336);
            ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(591340);
            ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(591344);
            ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(591348);
            ToolBar.PrintEnable = IntConstants.Get(591352) != 0;
            ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(591356);
            detailGroup.Enabled = IntConstants.Get(591360) != 0;
        }

        /// <summary>
        /// Delegates wholly to the base. The constructors call it when FlagNew is true.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
        }

        public override void LoadData()
        {
            // The business object's second argument is a boolean taken from a constant.
            // mHr_Employee_Leave_About then refers to the same instance as DataObject.
            DataObject = new Hr_Employee_Leave_About(GARRERIAMain, IntConstants.Get(591364) != 0);
            mHr_Employee_Leave_About = (Hr_Employee_Leave_About)DataObject;
        }

        public override void LoadData(DataSet ds)
        {
            // Built from the supplied DataSet, with a table name taken from StringTable.
            DataObject = new Hr_Employee_Leave_About(GARRERIAMain, ds, StringTable.Get(143370));
            mHr_Employee_Leave_About = (Hr_Employee_Leave_About)DataObject;
        }

        /// <summary>
        /// xóa
        /// </summary>
        public override void DeleteRecord()
        {
            // Delegates wholly to the base form's deletion.
            base.DeleteRecord();
        }
        #endregion
    }
}
