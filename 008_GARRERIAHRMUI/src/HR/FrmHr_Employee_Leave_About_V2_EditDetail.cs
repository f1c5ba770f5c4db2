/*
 * Edit form for one employee leave record, built on a layout-based edit base form. Each data
 * constructor sets the new/existing flag, the id and a parent form, then builds the controls and
 * runs LayoutItems, BinControls and SetControls. Only after that does it start a new record or
 * load one by id, and then it calls LoadLotStatusFromRows. The LoadData overloads create the
 * Hr_Employee_Leave_About business object; mHr_Employee_Leave_About holds the same object with its
 * concrete type. LoadLayout turns controls and toolbar items on or off from configured integer
 * constants.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using System.Data;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Business;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_Employee_Leave_About_V2_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
	{
		#region "Khai báo controls"

		/// <summary>
		/// Typed reference to the same object as DataObject, assigned together with it in both
		/// LoadData overloads, so the form can reach members such as Employee_id and
		/// mOrganizationFilter without casting.
		/// </summary>
		public Hr_Employee_Leave_About mHr_Employee_Leave_About;
		private Dm_Timesheet_Year_Sabbatical sabbaticalYear;
		private System.ComponentModel.IContainer components;
		private GARRERIANumericCom entitledDays;
		private GARRERIANumericCom numericInputB;
		private GARRERIADateCom dateInputA;
		private GARRERIANumericCom balanceDays;
		private GARRERIADateCom dateInputB;
		private GARRERIATextCom referenceText;
		private GARRERIADateCom approvalDate;
		private GARRERIAMemoCom commentMemo;
		private GARRERIANumericCom hoursTotal;
		private GARRERIAButton saveButton;
		private GARRERIAComboCom leaveTypeCombo;
		private GARRERIAComboCom comboInputB;
		private GARRERIADateCom dateInputD;
		private GARRERIANameIDCom approverNameId;
		private GARRERIANameIDCom employeeLookup;
		private GARRERIANameIDCom leaveTypeLookup;
		private GARRERIACheckCom activeCheck;
		private GARRERIAButton cancelButton;
		private GARRERIANumericCom dayCountNumeric;
		private GARRERIAMemoCom employeeMemo;
		private GARRERIADateCom dateInputE;
		private GARRERIACheckCom enableCheck;
		private GARRERIADateCom dateInputF;
		private GARRERIAGroupBox detailGroup;
		private GARRERIACheckCom checkInputB;
		private GARRERIATextCom codeText2;
		private GARRERIATextCom nameText;
		private GARRERIATextCom descriptionText;
		private GARRERIATextCom codeText;
		private GARRERIAComboCom comboInputC;
		private GARRERIAComboCom comboInputD;
		private GARRERIAComboCom comboInputE;
		private GARRERIATextCom firstText;
		private GARRERIATextCom attachmentText;
		private GARRERIANameIDCom employeeLookup2;
		private GARRERIAComboCom comboInputF;
		private GARRERIADateCom dateInputG;
		private GARRERIADateCom dateInputH;
		private DevExpress.XtraLayout.LayoutControlItem entitledDaysItem;
		private DevExpress.XtraLayout.LayoutControlItem usedDaysItem;
		private DevExpress.XtraLayout.LayoutControlItem startDateItem;
		private DevExpress.XtraLayout.LayoutControlItem balanceDaysItem;
		private DevExpress.XtraLayout.LayoutControlItem endDateItem;
		private DevExpress.XtraLayout.LayoutControlItem referenceItem;
		private DevExpress.XtraLayout.LayoutControlItem approvalDateItem;
		private DevExpress.XtraLayout.LayoutControlItem commentItem;
		private DevExpress.XtraLayout.LayoutControlItem hoursTotalItem;
		private DevExpress.XtraLayout.LayoutControlItem saveItem;
		private DevExpress.XtraLayout.LayoutControlItem leaveTypeItem;
		private DevExpress.XtraLayout.LayoutControlItem statusItem;
		private DevExpress.XtraLayout.LayoutControlItem recordDateItem;
		private DevExpress.XtraLayout.LayoutControlItem organizationItem;
		private DevExpress.XtraLayout.LayoutControlItem employeeItem;
		private DevExpress.XtraLayout.LayoutControlItem activeItem;
		private DevExpress.XtraLayout.LayoutControlItem cancelItem;
		private DevExpress.XtraLayout.LayoutControlItem serviceYearsItem;
		private DevExpress.XtraLayout.LayoutControlItem notesItem;
		private DevExpress.XtraLayout.LayoutControlItem expiryDateItem;
		private DevExpress.XtraLayout.LayoutControlItem paidItem;
		private DevExpress.XtraLayout.LayoutControlItem returnDateItem;
		private DevExpress.XtraLayout.LayoutControlItem sabbaticalGroupItem;
		private DevExpress.XtraLayout.LayoutControlItem sabbaticalCheckItem;
		private DevExpress.XtraLayout.LayoutControlItem codeItem;
		private DevExpress.XtraLayout.LayoutControlItem nameItem;
		private DevExpress.XtraLayout.LayoutControlItem descriptionItem;
		private DevExpress.XtraLayout.LayoutControlItem locationItem;
		private DevExpress.XtraLayout.LayoutControlItem periodItem;
		private DevExpress.XtraLayout.LayoutControlItem reasonItem;
		private DevExpress.XtraLayout.LayoutControlItem unitItem;
		private DevExpress.XtraLayout.LayoutControlItem sabbaticalTextItem;
		private DevExpress.XtraLayout.LayoutControlItem attachmentItem;
		/// <summary>
		/// prOrgName and employeeId come from the single-employee constructor;
		/// childOrganizationFilter holds the child units of the filter passed to the list-based
		/// constructors.
		/// </summary>
		private string prOrgName = string.Empty, childOrganizationFilter = string.Empty, employeeId = string.Empty, calcResult = string.Empty;
        #endregion
        #region "Khởi động Forms"
        /// <summary>
        /// Builds the controls only; no business object is bound and no record is started or loaded
        /// here.
        /// </summary>
        public FrmHr_Employee_Leave_About_V2_EditDetail() : base()
		{
			InitializeComponent();
		}
		/// <summary>
		/// This opens for a fixed employee and unit with no parent list. A new record is started
		/// when isnew is true; otherwise the record with the given id is loaded.
		/// </summary>
		public FrmHr_Employee_Leave_About_V2_EditDetail(GARRERIAMain ftsmain, bool isnew, bool SaveandClose, object id, string condition, string _employee_id, string _pr_org) : base(ftsmain, SaveandClose, condition)
		{

            // All four strings are reset first, and then prOrgName and employeeId are overwritten
            // from the arguments below.
            prOrgName = childOrganizationFilter = employeeId = calcResult = string.Empty;
			FlagNew = isnew;
			IdValue = id;
			// Without a list form, the parent is the shared base form holder, so nothing here
			// points back to a list.
			FrmParent = Resources.BaseFormHolder.Form;
            prOrgName = _pr_org;
			employeeId = _employee_id;
			InitializeComponent();
			base.LoadLayout();
			LayoutItems(); //Hiển thị lable
			BinControls(); //Binding dữ liệu vào control
			SetControls(); //Phân quyền control
			// Employee and unit are written to the business object after binding and before the
			// record is started or loaded; nothing in this constructor creates that object, so it
			// must already exist from LoadData.
			mHr_Employee_Leave_About.Employee_id = _employee_id;
			mHr_Employee_Leave_About.Pr_org_name = _pr_org;
			if (FlagNew) NewRecord(); //New Record
			else DataObject.LoadDataByID(IdValue);
			// Whether the ID box of this employee lookup accepts input depends on a configured
			// constant; this is set after loading, so it applies to both new and existing records.
			employeeLookup2.txtID.Enabled = Resources.IntConstants.Get(602136) != 0;

            // Runs last, after the FlagNew choice between NewRecord and LoadDataByID has been
            // made.
            LoadLotStatusFromRows();
        
        }
		public FrmHr_Employee_Leave_About_V2_EditDetail(GARRERIAMain ftsmain, FrmDataList_Layout frm, bool isnew, bool SaveandClose, object id, string condition, string _pr_org_filter) : base(ftsmain, SaveandClose, condition)
		{
			FlagNew = isnew;
			FrmParent = (FrmDataList_Layout)frm;
			IdValue = id;
			// The organization filter is applied only when the passed filter is longer than a
			// configured length; otherwise mOrganizationFilter is left as it was.
			if (_pr_org_filter.Length > Resources.IntConstants.Get(602140))
			{
                // The filter unit is expanded to its child organizations, and that list is wrapped
                // between two configured text pieces to form the business object's organization
                // filter.
                childOrganizationFilter = Dm_HR_Organization.GetChildOrganization_HR(ftsmain, _pr_org_filter);
                // mHr_Employee_Leave_About is used here before InitializeComponent, so the
                // business object must already exist when the base constructor returns.
                mHr_Employee_Leave_About.mOrganizationFilter = Resources.StringConcatenator2.Concatenate(Resources.StringTable.Get(762154), childOrganizationFilter, Resources.StringTable.Get(32813));
			}
			InitializeComponent();
			base.LoadLayout();
			LayoutItems(); //Hiển thị lable
			BinControls(); //Binding dữ liệu vào control
			SetControls(); //Phân quyền control
			//Hien thi du lieu
			if (FlagNew)
				NewRecord(); //New Record
			else
				DataObject.LoadDataByID(IdValue);

            LoadLotStatusFromRows();
        }
		/// <summary>
		/// Differs from the previous constructor only in passing ds to the base constructor;
		/// LoadData(ds) is the overload that builds the business object from a DataSet.
		/// </summary>
		public FrmHr_Employee_Leave_About_V2_EditDetail(GARRERIAMain ftsmain, FrmDataList_Layout frm, DataSet ds, bool isnew, bool SaveandClose, object id, string condition, string _pr_org_filter) : base(ftsmain, ds, SaveandClose, condition)
		{
			FlagNew = isnew;
			FrmParent = (FrmDataList_Layout)frm;
			IdValue = id;
			// Uses its own configured length constant for the same filter test as the list
			// constructor without a DataSet.
			if (_pr_org_filter.Length > Resources.IntConstants.Get(602144))
			{
                childOrganizationFilter = Dm_HR_Organization.GetChildOrganization_HR(ftsmain, _pr_org_filter);
                mHr_Employee_Leave_About.mOrganizationFilter = Resources.StringConcatenator2.Concatenate(Resources.StringTable.Get(762154), childOrganizationFilter, Resources.StringTable.Get(32813));
			}
			InitializeComponent();
			base.LoadLayout();
			LayoutItems(); //Hiển thị lable
			BinControls(); //Binding dữ liệu vào control
			SetControls(); //Phân quyền control
			//Hien thi du lieu
			if (FlagNew)
				NewRecord(); //New Record
			else
				DataObject.LoadDataByID(IdValue);

            LoadLotStatusFromRows();
        }
		#endregion
		#region "Xử lý sự kiện từ Toolbar"
		/// <summary>
		/// Runs the base layout first and then overrides the enabled state of several inputs and of
		/// the detail group, and the visibility of the toolbar's save-new, save-close, copy and
		/// print items.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			dayCountNumeric.Enabled = Resources.IntConstants.Get(599104) != 0;
            dateInputH.Enabled = Resources.IntConstants.Get(599108) != 0;
            dateInputG.Enabled = Resources.IntConstants.Get(599112) != 0;
			firstText.Enabled = Resources.IntConstants.Get(599116) != 0;
			attachmentText.Enabled = Resources.IntConstants.Get(599120) != 0;
			// Visibility values are configured integers cast straight to BarItemVisibility, so
			// each constant must be a valid member of that enum.
			ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(599124);
			ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(599128);
			ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(599132);
			ToolBar.PrintEnable = Resources.IntConstants.Get(599136) != 0;
			ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(599140);
			detailGroup.Enabled = Resources.IntConstants.Get(599144) != 0;
		}
		/// <summary>
		/// Only calls the base implementation; no fields specific to this form are filled for a new
		/// record.
		/// </summary>
		public override void NewRecord()
		{
			base.NewRecord();
        }
		#endregion
		#region "Load dữ liệu"
		public override void LoadData()
		{
			// Creates the business object without a DataSet; the boolean flag comes from a
			// configured constant.
			DataObject = new Hr_Employee_Leave_About(GARRERIAMain, Resources.IntConstants.Get(599148) != 0);
			mHr_Employee_Leave_About = (Hr_Employee_Leave_About)DataObject;
		}

		public override void LoadData(DataSet ds)
		{
			// Builds the business object over the given DataSet, naming the table with a
			// configured string, and then refreshes the typed reference so it matches DataObject.
			DataObject = new Hr_Employee_Leave_About(GARRERIAMain, ds, Resources.StringTable.Get(143370));
			mHr_Employee_Leave_About = (Hr_Employee_Leave_About)DataObject;
		}
        #endregion
        #region "Controls Events"

        #endregion
    }
}
