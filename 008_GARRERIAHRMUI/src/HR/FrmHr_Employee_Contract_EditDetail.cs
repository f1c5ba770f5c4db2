/*
 * Edit-detail form for an employee contract record, built on the FrmDataEditDetail_Layout base.
 * The constructors store the employee id and name, the new-or-edit flag and the record id, and set
 * up the layout and controls. They then either start a new record, together with a new salary-base
 * object for the same employee, or load the existing record by id. LoadData gives the base an
 * Hr_Employee_Contract data object built with the employee id and keeps a typed reference to it in
 * pHr_Contract, which the constructors then fill in.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Contract_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Employee id for the form. LoadData passes it to the Hr_Employee_Contract, and the
        /// constructors copy it onto the contract and salary-base objects.
        /// </summary>
        private string par_Condition = string.Empty;
        /// <summary>
        /// Employee name from the caller, stored by both parameterized constructors.
        /// </summary>
        private string par_Employee_Name = string.Empty;

        #region "Field"

        /// <summary>
        /// Typed reference to the same object as base.DataObject, set in LoadData. Writing
        /// EMPLOYEE_ID, is_detail or DateNew_Detail through it changes the data object the base
        /// form works with.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Hr_Employee_Contract pHr_Contract;
        /// <summary>
        /// Salary-base object created only when a new record is started, so it stays null in edit
        /// mode.
        /// </summary>
        public Pr_Employee_Salary_Base pPr_Employee_Salary_Base;

        #endregion "Field"

        /// <summary>
        /// Editors and DevExpress layout items placed on the form. Each constructor calls
        /// InitializeComponent before LoadLayout and LayoutItems, which work on this layout.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom1;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom2;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom1;
        private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom1;
        private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom2;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom3;
        private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom3;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom4;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom1;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom2;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom3;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom4;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom5;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom6;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom7;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom8;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom9;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom10;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom11;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom5;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom6;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom7;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom8;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom9;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom12;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom13;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom14;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom15;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom16;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom17;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom18;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom19;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private GARRERIA.Base.Controls.GARRERIACheckCom garreriaCheckCom1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom11;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom12;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComCodeBinder2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;

        /// <summary>
        /// Calls only InitializeComponent. No mode, record id, parent or employee is set, so
        /// par_Condition and par_Employee_Name keep their empty initial values.
        /// </summary>
        public FrmHr_Employee_Contract_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form from a FrmDataList_Layout list. Here condition is both the employee id
        /// and the value passed to the base constructor, so both sides receive the same string.
        /// </summary>
        public FrmHr_Employee_Contract_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList_Layout frm, bool isnew,
            bool SaveandClose
, object id, string condition, string EmployeeName)
            : base(ftsmain, SaveandClose, condition)
        {
            this.par_Condition = string.Empty;
            this.par_Employee_Name = string.Empty;
            this.par_Condition = condition;
            this.par_Employee_Name = EmployeeName;
            // Mode, parent form and record id are set first so that every later step sees them.
            base.FlagNew = isnew;
            base.FrmParent = frm;
            base.IdValue = id;

            // Relies on pHr_Contract already being non-null (it is assigned in LoadData). If it is
            // still null, this assignment throws NullReferenceException.
            pHr_Contract.EMPLOYEE_ID = this.par_Condition;
            InitializeComponent();
            base.LoadLayout();
            this.LayoutItems();
            BinControls();
            SetControls();
            // New mode: NewRecord starts a blank contract. A salary-base object is then created
            // with two flags, each read from Lookups.IntConstants and treated as true when
            // non-zero. It is tied to the same employee and given a new row through AddNew.
            if (base.FlagNew)
            {
                NewRecord();
                pPr_Employee_Salary_Base = new Pr_Employee_Salary_Base(base.GARRERIAMain, global::Lookups.IntConstants.Get(542580) != 0, global::Lookups.IntConstants.Get(542584) != 0);
                pPr_Employee_Salary_Base.Employee_id = this.par_Condition;

                var dr = pPr_Employee_Salary_Base.AddNew();
            }
            else
            {
                // Edit mode: the existing contract is loaded using the id the caller passed.
                base.DataObject.LoadDataByID(base.IdValue);
            }
        }

        /// <summary>
        /// Opens the form from a FrmDataList list, with the employee id and name passed separately
        /// from condition. Unlike the other constructor it does not set FrmParent, and it binds
        /// controls only after the record is created or loaded.
        /// </summary>
        public FrmHr_Employee_Contract_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew,
            bool SaveandClose, object id, string condition, string employee_id, string employee_name, DateTime dateNew)
            : base(ftsmain, SaveandClose, condition)
        {
            this.par_Condition = string.Empty;
            this.par_Employee_Name = string.Empty;
            base.FlagNew = isnew;
            base.IdValue = id;
            this.par_Condition = employee_id;
            this.par_Employee_Name = employee_name;
            InitializeComponent();
            base.LoadLayout();
            this.LayoutItems();
            // Set after LayoutItems in this constructor, and it needs pHr_Contract to be non-null
            // just as the other constructor does. is_detail comes from a Lookups.IntConstants
            // value compared with zero, and dateNew is handed to the contract as DateNew_Detail.
            pHr_Contract.EMPLOYEE_ID = this.par_Condition;
            pHr_Contract.is_detail = global::Lookups.IntConstants.Get(542588) != 0;
            pHr_Contract.DateNew_Detail = dateNew;
            if (base.FlagNew)
            {
                NewRecord();
                // Same salary-base setup as the other constructor, but its two flags are read from
                // different Lookups.IntConstants entries.
                pPr_Employee_Salary_Base = new Pr_Employee_Salary_Base(base.GARRERIAMain, global::Lookups.IntConstants.Get(542592) != 0, global::Lookups.IntConstants.Get(542596) != 0);
                pPr_Employee_Salary_Base.Employee_id = this.par_Condition;

                var dr = pPr_Employee_Salary_Base.AddNew();
            }
            else
            {
                base.DataObject.LoadDataByID(base.IdValue);
                // In edit mode, layoutControlGroup6 visibility is set by casting a
                // Lookups.IntConstants value to LayoutVisibility. When a new record is started,
                // the group is left as the layout defines it.
                this.layoutControlGroup6.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)global::Lookups.IntConstants.Get(542600);
            }
            // Binding and control setup run after NewRecord or LoadDataByID here, the reverse of
            // the other constructor. Values written by those calls are therefore already in place
            // when the controls are bound.
            BinControls();
            SetControls();
        }

        public override void LoadData()
        {
            // Replaces the base data object with a new Hr_Employee_Contract built from
            // GARRERIAMain, a flag read from Lookups.IntConstants, and par_Condition. If
            // par_Condition has not yet been assigned when this runs, the object receives an empty
            // string instead of the employee id.
            base.DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Contract(base.GARRERIAMain, global::Lookups.IntConstants.Get(538620) != 0, this.par_Condition);
            // The cast keeps pHr_Contract pointing at the same instance as DataObject. Each call
            // to LoadData replaces both with a fresh object, so earlier changes made through
            // pHr_Contract are not carried over.
            this.pHr_Contract = (GARRERIA.HRMBusiness.HR.Hr_Employee_Contract)base.DataObject;
        }
    }
}
