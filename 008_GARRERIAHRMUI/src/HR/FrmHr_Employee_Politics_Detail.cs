/*
 * Edit form for an employee's politics records, built on FrmDataEditDetail_Layout, with three
 * constructors for three ways of opening it. Each constructor stores its arguments, then runs
 * InitializeComponent, LoadLayout, LayoutItems, BinControls and SetControls in that order before
 * any data is touched. The two employee constructors finish in LoadData, which filters by employee
 * id and loads rows either from the table or from JSON data stored under frKeyJson and stepId. The
 * list constructor instead starts a new record or loads one by id. When permissions are supplied,
 * ApplyPermissionColumns enables or disables the bound controls after the data is in place.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using GARRERIA.Tools;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.ReportBase;
using System.Windows;
using GARRERIA.HRMBusiness;
using DevExpress.XtraLayout.Utils;
using GARRERIA.HRMReport;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System.Web.UI.WebControls;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Politics_Detail : FrmDataEditDetail_Layout
    {
        GARRERIAMain garreriaMain;
        /// <summary>
        /// Typed reference to DataObject, set when LoadData creates the object, so later code can
        /// reach the politics-specific members without casting.
        /// </summary>
        public Hr_Employee_Politics pHr_Politics;
        
        /// <summary>
        /// Employee filter applied to pHr_Politics on each LoadData call; the name is only shown in
        /// EmployeeNameText and is never read back from the data.
        /// </summary>
        private string employeeId = string.Empty;
        private string employeeName = string.Empty;
        /// <summary>
        /// Null selects the plain load path in LoadData; any list, even an empty one, selects the
        /// JSON-aware path and the permission step.
        /// </summary>
        private List<HRMBusiness.Common.UserPermission> userPermissions;
        /// <summary>
        /// Empty means rows come from the table; any other value makes LoadData read the stored
        /// JSON for this key and stepId instead.
        /// </summary>
        private string frKeyJson = string.Empty;
        int stepId = 0;

        private System.ComponentModel.IContainer components;
        private GARRERIATextCom EmployeeNameText;
        private GARRERIATextCom PoliticsNoText;
        private GARRERIACheckCom IsActiveCheck;
        private GARRERIACheckCom IsMemberCheck;
        private GARRERIACheckCom IsLeaderCheck;
        private GARRERIACheckCom IsVerifiedCheck;
        private GARRERIADateCom StartDateEdit;
        private GARRERIATextCom OrganizationText;
        private GARRERIATextCom PositionText;
        private GARRERIADateCom EndDateEdit;
        private GARRERIATextCom RemarkText;
        private GARRERIADateCom ApprovalDateEdit;
        private GARRERIATextCom CertificateNoText;
        private GARRERIATextCom IssuerText;
        private GARRERIATextCom LocationText;
        private GARRERIADateCom JoinDateEdit;
        private GARRERIATextCom TitleText;
        private GARRERIADateCom ExpireDateEdit;
        private GARRERIATextCom ContactText;
        private GARRERIATextCom AddressText;
        private GARRERIADateCom ReportDateEdit;
        private GARRERIAMemoCom DescriptionMemo;
        private GARRERIACheckCom IsEnabledCheck;
        private GARRERIAComboCom StatusCombo;
        private GARRERIAComboCom TypeCombo;
        private GARRERIATextCom CodeText;
        private GARRERIAButton SelectButton;
        private GARRERIAButton ClearButton;
        private GARRERIACheckListCom OptionsCheckList;
        private GARRERIAMemoCom NotesMemo;
        private DevExpress.XtraLayout.LayoutControlGroup RootGroup;
        private DevExpress.XtraLayout.LayoutControlGroup PersonalGroup;
        private DevExpress.XtraLayout.LayoutControlGroup CertificateGroup;
        private DevExpress.XtraLayout.LayoutControlItem NameItem;
        private DevExpress.XtraLayout.LayoutControlItem NoItem;
        private DevExpress.XtraLayout.LayoutControlItem CodeItem;
        private DevExpress.XtraLayout.LayoutControlGroup PeriodGroup;
        private DevExpress.XtraLayout.LayoutControlItem IssuerItem;
        private DevExpress.XtraLayout.LayoutControlItem LocationItem;
        private DevExpress.XtraLayout.LayoutControlItem StartDateItem;
        private DevExpress.XtraLayout.LayoutControlItem EndDateItem;
        private DevExpress.XtraLayout.LayoutControlItem ApprovalDateItem;
        private DevExpress.XtraLayout.LayoutControlItem JoinDateItem;
        private DevExpress.XtraLayout.LayoutControlItem ExpireDateItem;
        private DevExpress.XtraLayout.LayoutControlItem ReportDateItem;
        private DevExpress.XtraLayout.LayoutControlGroup ContactGroup;
        private DevExpress.XtraLayout.LayoutControlItem OrganizationItem;
        private DevExpress.XtraLayout.LayoutControlItem PositionItem;
        private DevExpress.XtraLayout.LayoutControlItem TitleItem;
        private DevExpress.XtraLayout.LayoutControlItem StatusItem;
        private DevExpress.XtraLayout.LayoutControlGroup RemarkGroup;
        private DevExpress.XtraLayout.LayoutControlGroup ApprovalGroup;
        private DevExpress.XtraLayout.LayoutControlItem ContactItem;
        private DevExpress.XtraLayout.LayoutControlItem AddressItem;
        private DevExpress.XtraLayout.LayoutControlItem PhoneItem;
        private DevExpress.XtraLayout.LayoutControlItem EmailItem;
        private DevExpress.XtraLayout.LayoutControlItem IsActiveItem;
        private DevExpress.XtraLayout.LayoutControlItem IsMemberItem;
        private DevExpress.XtraLayout.LayoutControlGroup StatusGroup;
        private DevExpress.XtraLayout.LayoutControlItem IsLeaderItem;
        private DevExpress.XtraLayout.LayoutControlItem IsVerifiedItem;
        private DevExpress.XtraLayout.LayoutControlItem IsEnabledItem;
        private DevExpress.XtraLayout.LayoutControlItem TypeItem;
        private DevExpress.XtraLayout.LayoutControlItem RemarkItem;
        private DevExpress.XtraLayout.LayoutControlItem NotesItem;
        private DevExpress.XtraLayout.LayoutControlItem OptionsItem;
        private DevExpress.XtraLayout.LayoutControlItem SelectItem;
        private DevExpress.XtraLayout.LayoutControlItem ClearItem;
        private GARRERIATextCom ExtraNameText;
        private GARRERIATextCom ExtraCodeText;
        private GARRERIATextCom ExtraRemarkText;
        private GARRERIATextCom ExtraNoteText;
        private GARRERIADateCom ExtraDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem CertificateNoItem;
        private DevExpress.XtraLayout.LayoutControlItem ExtraNameItem;
        private DevExpress.XtraLayout.LayoutControlItem ExtraCodeItem;
        private DevExpress.XtraLayout.LayoutControlItem ExtraDateItem;
        private DevExpress.XtraLayout.LayoutControlItem ExtraNotesItem;
        private GARRERIAButton PickButton;
        private DevExpress.XtraLayout.LayoutControlItem PickButtonItem;
        private GARRERIAButton ResetButton;
        private DevExpress.XtraLayout.LayoutControlItem ResetButtonItem;

        /// <summary>
        /// When isshowtoolbar is false, the toolbar is hidden and its items are cut down to Save,
        /// Save and Close and Undo, with saving enabled. When it is true, every navigation and edit
        /// item is shown. The item settings come after SetControls, so they override whatever the
        /// setup steps chose, and LoadData runs last.
        /// </summary>
        public FrmHr_Employee_Politics_Detail(GARRERIAMain ftsmain, Form frm, bool SaveandClose, string employee_id, string employee_name, bool isshowtoolbar, List<HRMBusiness.Common.UserPermission> permissions = null)
            : base(ftsmain, SaveandClose)
        {
            this.garreriaMain = ftsmain;
            employeeId = employee_id;
            employeeName = employee_name;
            userPermissions = permissions;

            InitializeComponent();
            toolbar.Visible = isshowtoolbar;
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // The visibility flags are set even though the toolbar is hidden, so the item set
            // stays correct if the toolbar is later made visible again.
            if (!isshowtoolbar)
            {
                toolbar.Visible = isshowtoolbar;
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveEnable = true;
            }
            else
            {
                // Set for Button List
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            LoadData();
        }
        /// <summary>
        /// Used when rows may come from stored JSON. The toolbar is always shown and its items are
        /// left as the setup steps set them. stepId defaults to 0 when it is not passed.
        /// </summary>
        public FrmHr_Employee_Politics_Detail(GARRERIAMain ftsmain, Form frm, bool SaveandClose, string employee_id, string employee_name, string fr_key_json, List<HRMBusiness.Common.UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain, SaveandClose)
        {
            this.garreriaMain = ftsmain;
            employeeId = employee_id;
            employeeName = employee_name;
            userPermissions = permissions;
            frKeyJson = fr_key_json;
            stepId = step_id;
            InitializeComponent();
            toolbar.Visible = true;
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            LoadData();
        }
        /// <summary>
        /// Opened from a list form. FlagNew, FrmParent and IdValue are set before the setup steps
        /// so those steps can see them. This path skips LoadData and sets no employee filter.
        /// </summary>
        public FrmHr_Employee_Politics_Detail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // A new record starts blank through NewRecord; an existing one is fetched by IdValue,
            // for example the id of the row picked in the list.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        /// <summary>
        /// On the first call, with DataObject still null, this only creates the
        /// Hr_Employee_Politics object and caches it. Rows are loaded on a later call, when the
        /// employee filter is set first and one of the branches below fills the table.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Politics(GARRERIAMain, true);
                pHr_Politics = (Hr_Employee_Politics)DataObject;
                // Returning here means the first call never reaches the filter or the load below.
                return;
            }
            // The filter must be in place before either load branch runs, or rows for other
            // employees could be loaded.
            pHr_Politics.EMPLOYEE_ID = employeeId;
            if (userPermissions == null)
            {
                pHr_Politics.LoadData();
                EmployeeNameText.Textbox.Text = employeeName;
                if (pHr_Politics.DataTable.Rows.Count == 0)
                {
                    // With no existing rows, AddNew gives the form one blank row to bind to, so an
                    // employee without a record can still enter one. The early return is harmless
                    // because this path has no permission step.
                    var newTablerow = pHr_Politics.AddNew();
                    return;
                }
            }
            else
            {
                // The JSON settings are copied onto the object even when frKeyJson is empty and
                // the table load below is used.
                pHr_Politics.Fr_Key_Json = frKeyJson;
                pHr_Politics.IsUsingJsonData = true;
                pHr_Politics.Step_ID = stepId;
                // Same table load as the plain path, except that there is no return, so
                // permissions are still applied when the table is empty.
                if (frKeyJson == string.Empty)
                {
                    pHr_Politics.LoadData();
                    EmployeeNameText.Textbox.Text = employeeName;
                    if (pHr_Politics.DataTable.Rows.Count == 0)
                    {
                        var newTablerow = pHr_Politics.AddNew();
                    }
                }
                else
                {
                    // Reads the JSON saved for this key and step, then copies it into pHr_Politics
                    // in place of a table load.
                    Common.Json_Data pJson_Data = new Common.Json_Data(GARRERIAMain, true);
                    pJson_Data.LoadDataByMasterFrKey(frKeyJson, stepId);
                    pJson_Data.LoadJsonDataToObjectBase(pHr_Politics);
                }
                // Runs after either branch has filled the data, so the enabled state matches the
                // loaded rows.
                ApplyPermissionColumns();
            }

        }
        /// <summary>
        /// Picks the first permission entry that the MatchesDataObjectTable predicate accepts and
        /// passes its ListColumnEdit to SetEnabledForBoundControls for the controls under palMain.
        /// If no entry matches, or no permissions were given, the controls keep their current
        /// state.
        /// </summary>
        private void ApplyPermissionColumns()
        {
            if (userPermissions != null)
            {
                // FirstOrDefault means that if several entries match, only the first one counts.
                var tem1 = userPermissions.Where(MatchesDataObjectTable)
                                            .FirstOrDefault();

                if (tem1 != null)
                {
                    SetEnabledForBoundControls(palMain, tem1.ListColumnEdit);
                }
            }

        }
    }
}
