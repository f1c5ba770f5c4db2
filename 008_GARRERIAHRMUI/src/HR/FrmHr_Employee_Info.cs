/*
 * Holds the editor for one employee's HR record, in two modes. The list-driven constructor uses
 * the base class's data object: it loads the record by id, or starts a new record when the new
 * flag is set. The standalone constructor works through pHr_Info. It adds a row when no id is
 * given, rejects a generated id that already exists, and shows either a full or a reduced toolbar.
 * Both constructors run InitializeComponent before LoadLayout, LayoutItems, BinControls and
 * SetControls, because those steps work on the created controls. Both read the employee-code mask
 * name from system variables and run ValidateEmployeeId when the id editor loses focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using System.Web;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Security function handle for the form; it is not assigned in either constructor.
        /// </summary>
        GARRERIAFunction FunctionSecurity;
        /// <summary>
        /// Business object behind the standalone constructor; it supplies the new row, the
        /// duplicate-id check and the table the generated id is read from.
        /// </summary>
        public Hr_Employee_Infor pHr_Info;
        /// <summary>
        /// Backing value for EMPLOYEE_ID; it stays empty for a new record until its generated id
        /// passes the duplicate check.
        /// </summary>
        string employeeId = string.Empty;
        /// <summary>
        /// Mask name taken from the "EmployeeCodeMaskName" system variable; it stays empty if that
        /// lookup throws.
        /// </summary>
        string maskName = string.Empty;
        /// <summary>
        /// Permission list passed to the standalone constructor; it is null when the caller omits
        /// it.
        /// </summary>
        List<UserPermission> UserPermissions;
        IContainer Components;
        /// <summary>
        /// Editors and their layout items follow; the constructors touch EmployeeIdText,
        /// MaskedCodeText and DateField01 only after InitializeComponent has run.
        /// </summary>
        GARRERIATextCom EmployeeIdText;
        GARRERIATextCom MaskedCodeText;
        GARRERIAComboCom ComboField01;
        GARRERIATextCom TextField01;
        GARRERIADateCom DateField01;
        GARRERIATextCom TextField02;
        GARRERIATextCom TextField03;
        GARRERIADateCom DateField02;
        GARRERIATextCom TextField04;
        GARRERIATextCom TextField05;
        GARRERIADateCom DateField03;
        GARRERIATextCom TextField06;
        GARRERIADateCom DateField04;
        GARRERIATextCom TextField07;
        GARRERIATextCom TextField08;
        GARRERIAComboCom ComboField02;
        GARRERIAComboCom ComboField03;
        GARRERIAComboCom ComboField04;
        GARRERIAComboCom ComboField05;
        GARRERIATextCom TextField09;
        GARRERIATextCom TextField10;
        GARRERIATextCom TextField11;
        FTSMRUEditCom MruField01;
        FTSMRUEditCom MruField02;
        FTSMRUEditCom MruField03;
        GARRERIATextCom TextField12;
        GARRERIADateCom DateField05;
        FTSMRUEditCom MruField04;
        FTSMRUEdit MruEdit01;
        GARRERIADateCom DateField06;
        GARRERIADateCom DateField07;
        GARRERIADateCom DateField08;
        GARRERIADateCom DateField09;
        GARRERIATextCom TextField13;
        GARRERIATextCom TextField14;
        GARRERIATextCom TextField15;
        GARRERIATextCom TextField16;
        GARRERIATextCom TextField17;
        GARRERIAComboCom ComboField06;
        GARRERIATextCom TextField18;
        GARRERIATextCom TextField19;
        GARRERIAComboCom ComboField07;
        GARRERIADateCom DateField10;
        GARRERIADateCom DateField11;
        GARRERIANameIDCom NameIdField01;
        GARRERIATextCom TextField20;
        GARRERIATextCom TextField21;
        GARRERIADateCom DateField12;
        GARRERIADateCom DateField13;
        GARRERIANumericCom NumericField01;
        LayoutControlItem LayoutItem01;
        LayoutControlItem LayoutItem02;
        LayoutControlItem LayoutItem03;
        LayoutControlItem LayoutItem04;
        LayoutControlItem LayoutItem05;
        LayoutControlItem LayoutItem06;
        LayoutControlItem LayoutItem07;
        LayoutControlItem LayoutItem08;
        LayoutControlItem LayoutItem09;
        LayoutControlItem LayoutItem10;
        LayoutControlItem LayoutItem11;
        LayoutControlItem LayoutItem12;
        LayoutControlItem LayoutItem13;
        LayoutControlItem LayoutItem14;
        LayoutControlItem LayoutItem15;
        LayoutControlItem LayoutItem16;
        LayoutControlItem LayoutItem17;
        LayoutControlItem LayoutItem18;
        LayoutControlItem LayoutItem19;
        LayoutControlItem LayoutItem20;
        LayoutControlItem LayoutItem21;
        LayoutControlItem LayoutItem22;
        LayoutControlItem LayoutItem23;
        LayoutControlItem LayoutItem24;
        LayoutControlItem LayoutItem25;
        LayoutControlItem LayoutItem26;
        LayoutControlItem LayoutItem27;
        LayoutControlItem LayoutItem28;
        LayoutControlItem LayoutItem29;
        LayoutControlItem LayoutItem30;
        LayoutControlItem LayoutItem31;
        LayoutControlItem LayoutItem32;
        LayoutControlItem LayoutItem33;
        LayoutControlItem LayoutItem34;
        LayoutControlItem LayoutItem35;
        LayoutControlItem LayoutItem36;
        LayoutControlItem LayoutItem37;
        LayoutControlItem LayoutItem38;
        LayoutControlItem LayoutItem39;
        LayoutControlItem LayoutItem40;
        LayoutControlItem LayoutItem41;
        LayoutControlItem LayoutItem42;
        LayoutControlItem LayoutItem43;
        LayoutControlItem LayoutItem44;
        LayoutControlItem LayoutItem45;
        LayoutControlItem LayoutItem46;
        LayoutControlItem LayoutItem47;
        LayoutControlItem LayoutItem48;
        LayoutControlItem LayoutItem49;
        GARRERIAComboCom ComboField08;
        LayoutControlItem LayoutItem50;
        LayoutControlGroup LayoutGroup01;
        LayoutControlItem LayoutItem51;
        LayoutControlItem LayoutItem52;
        LayoutControlItem LayoutItem53;
        LayoutControlItem LayoutItem54;
        LayoutControlItem LayoutItem55;
        GARRERIAComboCom CityCombo;
        GARRERIAComboCom ComboField10;
        GARRERIAComboCom ComboField11;
        GARRERIATextCom TextField22;
        GARRERIATextCom TextField23;
        LayoutControlItem LayoutItem56;
        LayoutControlItem LayoutItem57;
        LayoutControlItem LayoutItem58;
        LayoutControlItem LayoutItem59;
        LayoutControlItem LayoutItem60;
        GARRERIAComboCom ComboField12;
        GARRERIAComboCom ComboField13;
        GARRERIAComboCom ComboField14;
        GARRERIATextCom TextField24;
        GARRERIATextCom TextField25;
        LayoutControlItem LayoutItem61;
        LayoutControlItem LayoutItem62;
        LayoutControlItem LayoutItem63;
        LayoutControlItem LayoutItem64;
        LayoutControlItem LayoutItem65;
        GARRERIADateCom DateField14;
        GARRERIADateCom DateField15;
        GARRERIADateCom DateField16;
        GARRERIADateCom DateField17;
        LayoutControlItem LayoutItem66;
        LayoutControlItem LayoutItem67;
        LayoutControlItem LayoutItem68;
        LayoutControlItem LayoutItem69;
        GARRERIATextCom TextField26;
        GARRERIATextCom TextField27;
        GARRERIATextCom TextField28;
        LayoutControlItem LayoutItem70;
        LayoutControlItem LayoutItem71;
        LayoutControlItem LayoutItem72;
        GARRERIAComboCom ComboField15;
        GARRERIAComboCom ComboField16;
        GARRERIATextCom TextField29;
        GARRERIATextCom TextField30;
        LayoutControlItem LayoutItem73;
        LayoutControlItem LayoutItem74;
        LayoutControlItem LayoutItem75;
        LayoutControlItem LayoutItem76;
        GARRERIATextCom TextField31;
        GARRERIATextCom TextField32;
        GARRERIATextCom TextField33;
        LayoutControlItem LayoutItem77;
        LayoutControlItem LayoutItem78;
        LayoutControlItem LayoutItem79;
        GARRERIATextCom TextField34;
        GARRERIATextCom TextField35;
        GARRERIATextCom TextField36;
        GARRERIATextCom TextField37;
        LayoutControlItem LayoutItem80;
        LayoutControlItem LayoutItem81;
        LayoutControlItem LayoutItem82;
        LayoutControlItem LayoutItem83;
        GARRERIALookUpEdit EmployeeLookup;
        LayoutControlItem LayoutItem84;
        GARRERIALookUpEdit BranchLookup;
        LayoutControlItem LayoutItem85;
        LayoutControlItem LayoutItem86;
        GARRERIATextCom TextField38;
        LayoutControlItem LayoutItem87;
        GARRERIATextCom TextField39;
        GARRERIATextCom TextField40;
        GARRERIATextCom TextField41;
        LayoutControlItem LayoutItem88;
        LayoutControlItem LayoutItem89;
        LayoutControlItem LayoutItem90;
        GARRERIAComboCom ComboField17;
        LayoutControlItem LayoutItem91;
        GARRERIAComboCom ComboField18;
        GARRERIATextCom TextField42;
        GARRERIATextCom TextField43;
        GARRERIAComboCom ComboField19;
        GARRERIALookUpEdit LookUpField03;
        LayoutControlItem LayoutItem92;
        LayoutControlItem LayoutItem93;
        LayoutControlItem LayoutItem94;
        LayoutControlItem LayoutItem95;
        LayoutControlItem LayoutItem96;
        GARRERIAComboCom ComboField20;
        GARRERIATextCom TextField44;
        GARRERIATextCom TextField45;
        GARRERIAComboCom ComboField21;
        GARRERIALookUpEdit LookUpField04;
        LayoutControlItem LayoutItem97;
        LayoutControlItem LayoutItem98;
        LayoutControlItem LayoutItem99;
        LayoutControlItem LayoutItem100;
        LayoutControlItem LayoutItem101;
        /// <summary>
        /// Opens the form from a data list: isnew chooses between a blank record and loading the
        /// record identified by id, and SaveandClose and condition go straight to the base
        /// constructor.
        /// </summary>
        public FrmHr_Employee_Info(GARRERIAMain ftsmain, FrmDataList frm, bool isnew
            , bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These three values are set before InitializeComponent and the layout steps, so
            // anything those steps read from them already reflects this call.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // If the system variable is missing or null, the exception is swallowed and maskName
            // keeps its empty value.
            try
            {
                maskName = GARRERIAMain.SystemVars["EmployeeCodeMaskName"].ToString();
            }
            catch { }
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // Loading comes after the controls are bound, so the new or loaded values reach the
            // editors through those bindings.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
            FocusControl = EmployeeIdText;

            // Attached last, so that focus changes during setup and loading happen before
            // validation is hooked.
            EmployeeIdText.Textbox.Leave += ValidateEmployeeId;
        }

        /// <summary>
        /// Opens the form for one employee id, either standalone or as an embedded control
        /// (iscontrol true); an empty id means a new employee, and employee_id must not be null
        /// because its Length is read below.
        /// </summary>
        public FrmHr_Employee_Info(GARRERIAMain ftsmain, string employee_id, bool iscontrol, List<UserPermission> userPermission = null)
        {
            // Both fields are cleared first; employeeId is then overwritten with the argument, and
            // maskName is filled further down.
            employeeId = string.Empty;
            maskName = string.Empty;

            employeeId = employee_id;
            UserPermissions = userPermission;
            GARRERIAMain = ftsmain;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            // LoadData runs here before the employee id is copied into pHr_Info, and runs again in
            // the existing-record branch after that copy.
            LoadData();
            LoadDefaultValue();
            BinControls();
            SetControls();
            // pHr_Info is dereferenced here, so it must be non-null once the preceding loading
            // steps have run.
            pHr_Info.Employee_Id = employeeId;
            if (employeeId.Length == 0)//new
            {
                // For a new employee a row is added first; the generated id shown in the editor is
                // then read from a fixed row index of the same table.
                DataRow data = pHr_Info.AddNew();
                DateField01.DateTime.Enabled = Resources.IntConstants.Get(568024) != 0;
                EmployeeIdText.Enabled = Resources.IntConstants.Get(568028) != 0;
                //gán mã nhân viên theo dữ liệu.
                EmployeeIdText.Textbox.EditValue = pHr_Info.DataTable.Rows[Resources.IntConstants.Get(568032)]["Employee_ID"].ToString();

                // A true result means the generated id is already taken: the user is warned and
                // focus goes back to the id editor, and employeeId stays empty.
                if (pHr_Info.Check_Employee_ID(EmployeeIdText.Textbox.EditValue.ToString().Trim()))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(1649910)));
                    FocusControl = EmployeeIdText;
                }
                else
                {
                    // Only an id that passed the check becomes the form's employee id.
                    employeeId = EmployeeIdText.Textbox.EditValue.ToString();
                }
            }
            else
            {
                // This second load runs after pHr_Info.Employee_Id holds the requested id, and the
                // id editor's enabled state is then set from a configured constant.
                LoadData();
                EmployeeIdText.Enabled = Resources.IntConstants.Get(568036) != 0;
            }
            // The mask name is read only after loading, and is applied to MaskedCodeText at the
            // end of the constructor.
            try
            {
                maskName = GARRERIAMain.SystemVars["EmployeeCodeMaskName"].ToString();
            }
            catch { }
            // As a standalone form the toolbar loads its layout, and each button's visibility
            // comes from a configured integer cast to BarItemVisibility. When embedded, only the
            // toolbar's overall visibility is set.
            if (iscontrol == false)
            {
                toolbar.LoadLayout(GARRERIAMain);
                toolbar.Visible = Resources.IntConstants.Get(568040) != 0;
                toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568044);
                toolbar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568048);
                toolbar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568052);
                toolbar.GoItemVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568056);
                toolbar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568060);
                toolbar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568064);
                toolbar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568068);
                toolbar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568072);
                toolbar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568076);
                toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568080);
                toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568084);
                toolbar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(568088);
            }
            else
            {
                toolbar.Visible = Resources.IntConstants.Get(568092) != 0;
            }
            // This mode attaches the handler to the composite control's Leave event, whereas the
            // list-driven constructor attaches it to the inner Textbox.
            EmployeeIdText.Leave += ValidateEmployeeId;
            // Keeps the control's current font size and takes the style from a configured
            // constant.
            MaskedCodeText.Textbox.Font = new Font("Segoe UI", MaskedCodeText.Font.Size, (FontStyle)Resources.IntConstants.Get(568096));
            // Applied after maskName has been read, so an empty name is passed when the system
            // variable could not be read.
            MaskedCodeText.SetMaskName(maskName);
            FocusControl = EmployeeIdText;
        }
        /// <summary>
        /// Exposes the employee id as held by the form, which is empty for a new record until its
        /// generated id has passed the duplicate check.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get
            {
                return employeeId;
            }
            set { employeeId = value; }
        }
    }

}
