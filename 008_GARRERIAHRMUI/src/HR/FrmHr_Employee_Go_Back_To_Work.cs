/*
 * Lets a user edit the return-to-work records (the Hr_Employee_Go_Back_To_Work business object) of
 * one employee, in a DevExpress layout form derived from FrmBase2. The full constructor stores the
 * employee id, name and company date. LoadData then builds the business object from them, and the
 * constructor goes on to bind controls and grid, apply layout and toolbar settings, set the MDI
 * parent and open a new record. ObjectManager and businessObject hold the same instance, so
 * EndEdit commits binding edits and then the object's own edits on one object. Loading and saving
 * the layout each run the base behavior first and then LoadLayout2 or SaveLayout2.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Data form of Hr_Employee_Go_Back_To_Work
    /// </summary>
    public partial class FrmHr_Employee_Go_Back_To_Work : GARRERIA.Base.Forms.FrmBase2
    {

        #region Declare Variables
        /// <summary>
        /// Typed reference to the same instance as ObjectManager; both are assigned together in
        /// LoadData. It stays null after the parameterless constructor, and EndEdit and NewRecord
        /// dereference it.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_Go_Back_To_Work businessObject;

        private bool isLayoutLoaded = false;
        private bool isDataBinding = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl formLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRootGroup;


        private GARRERIA.Base.Controls.GARRERIADateCom dateField1;
        private GARRERIA.Base.Controls.FTSMRUEditCom mruEmployeeField;
        private GARRERIA.Base.Controls.GARRERIATextCom textField1;
        private GARRERIA.Base.Controls.GARRERIADateCom dateField2;
        private GARRERIA.Base.Controls.GARRERIADateCom dateField3;
        private GARRERIA.Base.Controls.GARRERIATextCom textField2;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkField1;
        private GARRERIA.Base.Controls.GARRERIATextCom textField3;
        private GARRERIA.Base.Controls.GARRERIADateCom dateField4;
        private GARRERIA.Base.Controls.GARRERIADateCom dateField5;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboField1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom nameIdField1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom nameIdField2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem13;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboField2;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboField3;
        /// <summary>
        /// Filled by the full constructor and passed to the business object in LoadData together
        /// with companyDate; otherwise these keep their defaults of empty text and today's date.
        /// </summary>
        private string employeeId = string.Empty;
        private string employeeName = string.Empty;
        private System.DateTime companyDate = DateTime.Today;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem15;
        private GARRERIA.Base.Controls.GARRERIATextCom textField4;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem16;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboField4;
        private GARRERIA.Base.Controls.GARRERIATextCom textField5;
        private GARRERIA.Base.Controls.GARRERIATextCom textField6;
        private GARRERIA.Base.Controls.GARRERIATextCom textField7;
        private GARRERIA.Base.Controls.GARRERIATextCom textField8;
        private GARRERIA.Base.Controls.GARRERIATextCom textField9;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem22;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboField5;
        private GARRERIA.Base.Controls.GARRERIADateCom dateField6;
        private GARRERIA.Base.Controls.GARRERIADateCom dateField7;
        private GARRERIA.Base.Controls.GARRERIATextCom textField10;
        private GARRERIA.Base.Controls.GARRERIATextCom textField11;
        private GARRERIA.Base.Controls.GARRERIADateCom dateField8;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericEditor;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField2;
        private GARRERIA.Base.Controls.GARRERIATextCom textField12;
        private GARRERIA.Base.Controls.GARRERIATextCom textField13;
        private GARRERIA.Base.Controls.GARRERIATextCom textField14;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkField2;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem35;
        private GARRERIA.Base.Controls.GARRERIADateCom dateField9;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField4;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField5;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField6;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField7;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField8;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField9;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField10;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField11;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField12;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField13;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField14;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField15;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField16;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField17;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField18;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField19;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField20;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericField21;
        private GARRERIA.Base.Controls.GARRERIATextCom textField15;
        private GARRERIA.Base.Controls.GARRERIATextCom textField16;
        private GARRERIA.Base.Controls.GARRERIATextCom textField17;
        private GARRERIA.Base.Controls.GARRERIATextCom textField18;
        private GARRERIA.Base.Controls.GARRERIATextCom textField19;
        private GARRERIA.Base.Controls.GARRERIATextCom textField20;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboField6;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboField7;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkField3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem51;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem53;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem54;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem57;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem58;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem59;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem60;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem61;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem62;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem63;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboField8;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem64;
        private GARRERIA.Base.Controls.GARRERIANameIDCom nameIdField3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem65;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboField9;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem66;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs only InitializeComponent. No business object is created, ObjectManager is never
        /// set, and no record is opened.
        /// </summary>
        public FrmHr_Employee_Go_Back_To_Work()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. Fields first, then controls, then data, binding and layout,
        /// and finally the MDI parent and a new record.
        /// </summary>
        public FrmHr_Employee_Go_Back_To_Work(GARRERIAMain ftsmain, string tranid, string employee_id, string employee_name, System.DateTime date_company) : base(ftsmain)
        {
            // These defaults are overwritten a few lines below with the caller's values.
            employeeId = string.Empty;
            employeeName = string.Empty;
            companyDate = DateTime.Today;

            this.GARRERIAMain = ftsmain;
            // Must be set before LoadData runs, because LoadData reads employeeId and companyDate
            // to construct the business object; employeeName is only read back through
            // Employee_name.
            employeeId = employee_id;
            employeeName = employee_name;
            companyDate = date_company;

            InitializeComponent();

            // Whether the form is top-level follows the IsShowMenu setting.
            this.TopLevel = SystemProperty.IsShowMenu;
            // TranId must be assigned here because LoadData passes this.TranId to the business
            // object constructor.
            this.TranId = tranid;

            // LoadData comes first, so the business object already exists when the binding,
            // context menu, grid and layout steps below run.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            SetControls();
            LayoutItems();

            // The detail grid is shown or hidden by the ShowDetail setting, applied after the
            // layout has loaded.
            grid.Visible = SystemProperty.ShowDetail;

            this.MdiParent = MainFormHolder.SharedForm;
            // Opens the form on a fresh record; if toolbar.NewEnable is false, NewRecord returns
            // at once and no record is added.
            NewRecord();

        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only; returns the employee id given to the full constructor, or an empty string
        /// after the parameterless one.
        /// </summary>
        public string Employee_id
        {
            get
            {
                return employeeId;
            }
        }

        /// <summary>
        /// Read-only; returns the employee name given to the full constructor, or an empty string
        /// after the parameterless one.
        /// </summary>
        public string Employee_name
        {
            get
            {
                return employeeName;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Applies the base layout, then LoadLayout2, then the property-grid option of the
        /// customization form and the visibility of each toolbar button.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            LoadLayout2();

            //Customize LayoutControl
            formLayout.OptionsCustomizationForm.ShowPropertyGrid = SystemProperty.ShowPropertyGrid;

            //Switch Button visibility 
            toolbar.NextVisible = (BarItemVisibility)SystemProperty.NextVisible;
            // Each cast converts a SystemProperty setting to BarItemVisibility; C# does not
            // range-check enum conversions, so the stored value passes through unchanged.
            toolbar.OpenVisible = (BarItemVisibility)SystemProperty.OpenVisible;
            toolbar.NewVisible = (BarItemVisibility)SystemProperty.NewVisible;
            toolbar.PreviousVisible = (BarItemVisibility)SystemProperty.PreviousVisible;
            toolbar.CopyVisible = (BarItemVisibility)SystemProperty.CopyVisible;
            toolbar.RefreshVisible = (BarItemVisibility)SystemProperty.RefreshVisible;
            toolbar.EditVisible = (BarItemVisibility)SystemProperty.EditVisible;
            toolbar.PrintVisible = (BarItemVisibility)SystemProperty.PrintVisible;
        }

        /// <summary>
        /// Mirrors LoadLayout: the base layout is saved first, then SaveLayout2 with the
        /// ShowPropertyGrid flag.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            SaveLayout2(SystemProperty.ShowPropertyGrid);
        }

        /// <summary>
        /// Creates a new business object from the current TranId, employeeId and companyDate on
        /// every call, replacing any earlier instance in both ObjectManager and businessObject.
        /// </summary>
        public override void LoadData()
        {
            this.ObjectManager = new GARRERIA.HRMBusiness.HR.Hr_Employee_Go_Back_To_Work(this.GARRERIAMain, this.TranId, employeeId, companyDate);
            // The cast cannot fail, because ObjectManager was constructed as this type on the line
            // above.
            this.businessObject = (GARRERIA.HRMBusiness.HR.Hr_Employee_Go_Back_To_Work)this.ObjectManager;
        }



        /// <summary>
        /// Commits pending edits in three steps, and each later step depends on the earlier ones
        /// having pushed values down.
        /// </summary>
        public override void EndEdit()
        {
            //Force End Edit
            if (FocusControl != null)
                FocusControl.Focus();
            // Each object in ObjectList has its own binding source, keyed by DataSet and
            // TableName, and each one's current row is committed separately.
            foreach (ObjectBase Obj in businessObject.ObjectList)
            {
                this.BindingContext[Obj.DataSet, Obj.TableName].EndCurrentEdit();
            }
            // Runs last, so the business object sees values already committed from every binding.
            businessObject.EndEdit();
        }

        /// <summary>
        /// Adds a new record only when the New button is enabled and the user does not cancel the
        /// unsaved-changes prompt.
        /// </summary>
        public override void NewRecord()
        {
            if (!toolbar.NewEnable) return;
            // The add-permission check runs before any prompt about changes that are still
            // pending.
            CheckSecurityBussiess(DataAction.AddAction);

            // The two enums are compared as integers because they are different types. A Cancel
            // answer leaves the current data and mode untouched.
            if ((int)CheckChanged() != (int)MessageDialogResult.Cancel)
            {
                // Once the new data is added, the form switches to EDIT mode and UpdateInfo
                // refreshes the displayed state.
                businessObject.AddNewData();
                this.Mode = DataMode.EDIT;
                UpdateInfo();
            }
        }

        #endregion

    }
}
