/*
 * Loads one employee-info record and presents it in a form with tabbed layout groups, text, combo,
 * date and lookup editors, and two grids. The full constructor stores the caller's arguments, then
 * calls LoadData, which builds a manager keyed by IdValue and exposes its Hr_Info object as the
 * form's DataObject. After that it calls BinControls, LoadLayout, LayoutItems and SetControls, in
 * that order. The parameterless constructor only sets the two permission flags and builds the
 * components; it loads no data and binds nothing.
 */
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Services;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Approved_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Created in LoadData and kept for the form's lifetime. It is null until LoadData runs, so
        /// the parameterless constructor leaves it unset.
        /// </summary>
        HRMBusiness.HR.Hr_Employee_Info_Temp_Web_Manager employeeInfoManager;
        /// <summary>
        /// The flags start false, and each constructor overwrites them from an integer constant
        /// lookup, where any nonzero value means true.
        /// </summary>
        bool allowEdit = false;
        bool allowDelete = false;
        /// <summary>
        /// Employee identifier passed by the caller. It stays empty when the parameterless
        /// constructor is used.
        /// </summary>
        string employeeCode = string.Empty;

        private IContainer components;
        private GARRERIATextCom infoTextDr;
        private GARRERIATextCom infoTextCl;
        private GARRERIATextCom infoTextBv;
        private GARRERIATextCom infoTextCd;
        private LayoutControlItem layoutItem1;
        private LayoutControlItem layoutItem2;
        private LayoutControlItem layoutItem3;
        private LayoutControlItem layoutItem4;
        private TabbedControlGroup tabbedGroup1;
        private LayoutControlGroup layoutGroup1;
        private LayoutControlGroup layoutGroup2;
        private LayoutControlGroup layoutGroup3;
        private LayoutControlGroup layoutGroup4;
        private LayoutControlGroup layoutGroup5;
        private LayoutControlGroup layoutGroup6;
        private LayoutControlGroup layoutGroup7;
        private LayoutControlGroup layoutGroup8;
        private LayoutControlGroup layoutGroup9;
        private LayoutControlGroup layoutGroup10;
        private LayoutControlGroup layoutGroup11;
        private TabbedControlGroup tabbedGroup2;
        private LayoutControlGroup layoutGroup12;
        private LayoutControlGroup layoutGroup13;
        private LayoutControlGroup layoutGroup14;
        private LayoutControlGroup layoutGroup15;
        private LayoutControlGroup layoutGroup16;
        private LayoutControlGroup layoutGroup17;
        private LayoutControlGroup layoutGroup18;
        private LayoutControlGroup layoutGroup19;
        private LayoutControlGroup layoutGroup20;
        private LayoutControlGroup layoutGroup21;
        private LayoutControlGroup layoutGroup22;
        private TabbedControlGroup tabbedGroup3;
        private GARRERIAButton button1;
        private GARRERIAButton button2;
        private GARRERIAButton button3;
        private GARRERIAButton button4;
        private GARRERIADataGrid emergencyGrid;
        private GARRERIAButton button5;
        private GARRERIAButton button6;
        private TabbedControlGroup tabbedGroup4;
        private LayoutControlGroup layoutGroup23;
        private EmptySpaceItem emptySpace1;
        private LayoutControlItem layoutItem5;
        private LayoutControlItem layoutItem6;
        private LayoutControlGroup layoutGroup24;
        private LayoutControlItem layoutItem7;
        private LayoutControlItem layoutItem8;
        private LayoutControlItem layoutItem9;
        private GARRERIAComboCom comboField1;
        private GARRERIAComboCom comboField2;
        private GARRERIAComboCom comboField3;
        private LayoutControlItem layoutItem10;
        private LayoutControlItem layoutItem11;
        private LayoutControlItem layoutItem12;
        private GARRERIATextCom textField5;
        private GARRERIATextCom textField6;
        private GARRERIATextCom infoTextIx;
        private GARRERIAComboCom comboField4;
        private GARRERIAComboCom comboField5;
        private GARRERIALookUpEdit lookUpEditSecondary;
        private GARRERIAComboCom comboField6;
        private GARRERIATextCom infoTextHr;
        private GARRERIAComboCom comboField7;
        private GARRERIAComboCom comboField8;
        private GARRERIAComboCom comboField9;
        private GARRERIALookUpEdit lookUpEditPrimary;
        private GARRERIATextCom infoTextGl;
        private GARRERIADateCom dateField1;
        private GARRERIATextCom infoTextFv;
        private GARRERIADateCom dateField2;
        private GARRERIATextCom infoTextFf;
        private GARRERIADateCom dateField3;
        private GARRERIATextCom infoTextEh;
        private GARRERIADateCom dateField4;
        private LayoutControlItem layoutItem13;
        private LayoutControlItem layoutItem14;
        private LayoutControlItem layoutItem15;
        private LayoutControlItem layoutItem16;
        private LayoutControlItem layoutItem17;
        private LayoutControlItem layoutItem18;
        private LayoutControlItem layoutItem19;
        private LayoutControlItem layoutItem20;
        private LayoutControlItem layoutItem21;
        private LayoutControlItem layoutItem22;
        private LayoutControlItem layoutItem23;
        private LayoutControlItem layoutItem24;
        private LayoutControlItem layoutItem25;
        private LayoutControlItem layoutItem26;
        private LayoutControlItem layoutItem27;
        private LayoutControlItem layoutItem28;
        private LayoutControlItem layoutItem29;
        private LayoutControlItem layoutItem30;
        private LayoutControlItem layoutItem31;
        private LayoutControlItem layoutItem32;
        private LayoutControlItem layoutItem33;
        private LayoutControlItem layoutItem34;
        private LayoutControlItem layoutItem35;
        private LayoutControlItem layoutItem36;
        private GARRERIATextCom infoTextKt;
        private GARRERIATextCom infoTextKd;
        private GARRERIATextCom infoTextKl;
        private LayoutControlItem layoutItem37;
        private LayoutControlItem layoutItem38;
        private LayoutControlItem layoutItem39;
        private GARRERIATextCom infoTextLb;
        private LayoutControlItem layoutItem40;
        private GARRERIATextCom infoTextEp;
        private LayoutControlItem layoutItem41;
        private GARRERIATextCom infoTextLr;
        private GARRERIATextCom infoTextLj;
        private GARRERIAComboCom comboDenary;
        private LayoutControlItem layoutItem42;
        private LayoutControlItem layoutItem43;
        private LayoutControlItem layoutItem44;
        private GARRERIADataGrid dataGrid;
        private LayoutControlItem layoutItem45;
        private EmptySpaceItem emptySpace2;
        private EmptySpaceItem emptySpace3;
        private GARRERIAComboCom comboField11;
        private LayoutControlItem layoutItem46;
        private GARRERIATextCom infoTextBn;
        private LayoutControlItem layoutItem47;
        private GARRERIAComboCom comboDuodenary;
        private LayoutControlItem layoutItem48;

        #region Constructors
        public FrmHr_Employee_Info_Approved_EditDetail()
        {
            // This constructor reads a different pair of constant keys from the full constructor.
            // A flag set here can therefore differ from the one the full constructor would set.
            allowEdit = Resources.IntConstants.Get(572304) != 0;
            allowDelete = Resources.IntConstants.Get(572308) != 0;
            employeeCode = string.Empty;
            // Only the designer-built controls are created here. DataObject stays unassigned
            // because LoadData is not called.
            InitializeComponent();
        }

        /// <summary>
        /// The base receives ftsmain, SaveandClose and condition. The remaining arguments are
        /// stored on this form before any loading happens.
        /// </summary>
        public FrmHr_Employee_Info_Approved_EditDetail(GARRERIAMain ftsmain,
                                      GARRERIAForm frm,
                                      bool isnew,
                                      bool SaveandClose, object id, string condition, string employee_id)
          : base(ftsmain, SaveandClose, condition)
        {
            allowEdit = Resources.IntConstants.Get(572312) != 0;
            allowDelete = Resources.IntConstants.Get(572316) != 0;
            // employeeCode is reset to empty and then replaced by employee_id, which may itself be
            // null if the caller passes null.
            this.employeeCode = string.Empty;
            this.employeeCode = employee_id;
            // FlagNew, FrmParent and IdValue are set before LoadData because LoadData passes
            // IdValue to the manager. If these lines were moved below LoadData, the record would
            // be looked up with the base's default IdValue instead of id.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            // Data is loaded before binding so that DataObject already holds the record when
            // BinControls runs. Layout loading and item arrangement come after binding, and
            // SetControls runs last.
            LoadData();
            BinControls();
            this.LoadLayout();
            this.LayoutItems();
            this.SetControls();
        }

        #endregion

        /// <summary>
        /// LoadData is public, so it can be called again after construction. Each call creates a
        /// new manager and replaces DataObject, and the old manager is no longer referenced by this
        /// form.
        /// </summary>
        public void LoadData()
        {
            // The manager receives the main application object, a string taken from the string
            // table, the current IdValue and an empty string as its fourth argument. Whatever
            // IdValue holds at call time decides which record is fetched.
            employeeInfoManager = new HRMBusiness.HR.Hr_Employee_Info_Temp_Web_Manager(this.GARRERIAMain, Resources.StringTable.Get(179572), this.IdValue, "");
            // The explicit cast throws InvalidCastException if Hr_Info is not an ObjectBase. If
            // Hr_Info is null, the cast succeeds and DataObject becomes null.
            this.DataObject = (ObjectBase)employeeInfoManager.Hr_Info;
        }
    }
}
