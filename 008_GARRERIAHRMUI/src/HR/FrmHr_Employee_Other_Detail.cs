/*
 * Shows and edits one employee's supplementary HR record (an Hr_Employee_Other row) on a
 * data-entry form whose inputs are bound to that row's columns. The first constructor opens it as
 * a normal detail form that either creates a record or loads one by key. The second constructor is
 * given an employee and loads that employee's row, optionally hiding the toolbar; when a
 * permission list is passed it turns editors on or off column by column. Order matters in both:
 * the data object must exist before BinControls and SetControls use DataObject and pHr_Other.
 * After binding, two check-box handlers keep the citizen, resident, passport and related boxes
 * consistent with each other.
 */
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using System.Linq;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.Tools;
namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Form detail for master table Hr_Employee_Other
    /// </summary>
    public class FrmHr_Employee_Other_Detail : FrmDataEditDetail
    {
        #region Constructor

        /// <summary>
        /// Column edit permissions from the second constructor. When null, LoadData takes the plain
        /// load path and SetPermissionColumn changes nothing.
        /// </summary>
        private List<UserPermission> _Permissions;
        /// <summary>
        /// Step id passed to the data object and to the JSON load. It stays 0 unless the second
        /// constructor is given one.
        /// </summary>
        private int myStep_ID = 0;

        /// <summary>
        /// Typed alias of DataObject, assigned in LoadData when it creates the Hr_Employee_Other.
        /// SetControls, DeleteAllRecord and the loading branches all read it.
        /// </summary>
        public Hr_Employee_Other pHr_Other;

        /// <summary>
        /// Constructor, use in the function of data editing
        /// </summary>
        /// <param name="ftsmain">The main object</param>
        /// <param name="frm">The form object that declare this</param>
        /// <param name="isnew">In the case that new data storage or edit data</param>
        /// <param name="SaveandClose">In the case that close form after save data</param>
        /// <param name="id">If it is edit data, the key value in edit</param>
        /// <param name="condition">User condition</param>
        public FrmHr_Employee_Other_Detail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // The mode, parent list and key are set before the layout and bindings are built,
            // because the steps below depend on them.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // Constructure the layout of the form and table detail
            LoadLayout();
            // The controls are bound before the record is created or loaded, so the new or loaded
            // row is what they show.
            LayoutItems();
            // Bind the controls with the fields of the master table or the layout group
           BinControls();
            SetControls();

            // Create a new data, or show detail information of the edit data
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        /// <summary>
        /// Constructor, use in the function of show data
        /// </summary>
        /// <param name="ftsmain">The main object</param>
        /// <param name="frm">The form object that declare this</param>
        /// <param name="SaveandClose">In the case that close form after save data</param>
        /// <param name="employee_id">The employee id</param>
        /// <param name="employee_name">The employee name</param>
        /// <param name="isshowtoolbar">Show the toolbar and the employee group</param>
        /// <param name="permissions">Column edit permissions</param>
        /// <param name="step_id">Step id</param>
        public FrmHr_Employee_Other_Detail(GARRERIAMain ftsmain, FrmDataList frm, bool SaveandClose, string employee_id, string employee_name,
            bool isshowtoolbar, List<UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain, SaveandClose)
        {
            // The employee fields are cleared and then set from the arguments, and _jsonKey stays
            // empty. When a permission list is given, LoadData therefore takes the table-load
            // branch unless _jsonKey is set elsewhere.
            _emp_id = string.Empty;
            _emp_name = string.Empty;
            _jsonKey = string.Empty;
            FrmParent = frm;
            _emp_id = employee_id;
            _emp_name = employee_name;
            _Permissions = permissions;
            myStep_ID = step_id;
            InitializeComponent();
            // The toolbar and the employee header group are shown or hidden together.
            toolbar.Visible = isshowtoolbar;
            palLayout.Visible = isshowtoolbar;
            // If DataObject is still null here, this call only creates the Hr_Employee_Other and
            // sets pHr_Other. BinControls and SetControls need that object, so this call must come
            // before them.
            LoadData();
            // Constructure the layout of the form and table detail
            LoadLayout();
            LayoutItems();

            // Bind the controls with the fields of the master table or the layout group
            BinControls();
            SetControls();
            if (isshowtoolbar)
            {
                // When the toolbar is shown, every navigation, copy, refresh, help, undo, delete
                // and save button listed here is hidden, and saving is disabled. The toolbar
                // therefore offers none of these actions in this mode.
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveEnable = false;
            }
            // Called again after binding. Now DataObject is set, so the else branch runs and loads
            // this employee's row into the bound DataSet.
            LoadData();
        }
        #endregion

        /// <summary>
        /// Load the mster data for the controls
        /// </summary>
        public override void LoadData()
        {
            // Creates the data object on the first call. On later calls it loads the row for
            // _emp_id by one of three paths: a plain load when there are no permissions, a plain
            // load flagged for JSON when there are permissions but no key, or a copy from stored
            // JSON when a key is set.
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Other(GARRERIAMain, false);
                pHr_Other = (Hr_Employee_Other)DataObject;
            }
            else
            {
                // The employee id is set before any load, so the load that follows works on this
                // employee.
                pHr_Other.EMPLOYEE_ID = _emp_id;
                if (_Permissions == null)
                {
                    pHr_Other.LoadData();
                    txtEmployee.Textbox.Text = _emp_name;
                    // An employee with no saved row gets a new blank row, so the bound controls
                    // always have a row to edit.
                    if (pHr_Other.DataTable.Rows.Count == 0)
                        pHr_Other.AddNew();
                }
                else
                {
                    // With permissions, the load is flagged as JSON-backed and given the key and
                    // step, even when the key is empty and the table path is used.
                    pHr_Other.IsLoadFromJsonData = true;
                    pHr_Other.Fr_Key_JsonData = _jsonKey;
                    pHr_Other.Step_ID = myStep_ID;
                    if (_jsonKey == string.Empty)
                    {
                        pHr_Other.LoadData();
                        txtEmployee.Textbox.Text = _emp_name;
                        if (pHr_Other.DataTable.Rows.Count == 0)
                            pHr_Other.AddNew();
                    }
                    else
                    {
                        // The JSON record is looked up by key and step, and its values are copied
                        // into pHr_Other instead of being read from the table.
                        Json_Data json_Data = new Json_Data(GARRERIAMain, false);
                        json_Data.LoadDataByMasterFrKey(_jsonKey, myStep_ID);
                        json_Data.LoadJsonDataToObjectBase(pHr_Other);
                    }
                    // Permissions are applied after either load path, once the row that the
                    // editors show is in place.
                    SetPermissionColumn();

                }

            }
        }

        /// <summary>
        /// Set luu muc nhap lieu
        /// </summary>
        private void SetPermissionColumn()
        {
            if (_Permissions != null)
            {
                // Uses the first permission entry whose TableName equals this data object's table.
                // If no entry matches, every editor keeps its current Enabled state.
                var wpermission = _Permissions.Where(r => r.TableName == DataObject.TableName).FirstOrDefault();
                if (wpermission != null)
                {
                    SetPermissionColumnEdit(palMain, wpermission.ListColumnEdit);
                }
            }
        }

        /// <summary>
        /// Thiết lập quyền trên user tương ứng account
        /// </summary>
        /// <param name="ctr"></param>
        /// <param name="listcolumnEdit"></param>
        private void SetPermissionColumnEdit(Control ctr, List<string> listcolumnEdit)
        {
            // Walks the direct children of ctr and recurses into shadow panels, group boxes and
            // layout controls. Starting from palMain, this reaches palLayout, palInsurrance,
            // spaShadowPanel4, spaPanelChildren and palEmployeeOther. For each known editor
            // wrapper, the inner editor is enabled only if the field of its first data binding is
            // in listcolumnEdit. Editors with no binding are left unchanged. Types with no case
            // here, such as GARRERIACheckCom and GARRERIASpinEdit, are skipped. For example, with
            // listcolumnEdit = {"DEGREE"}, txtDegree's Textbox is enabled and txtBank_Account's is
            // disabled.
            foreach (Control c in ctr.Controls)
            {
                Control wcontrol = c;

                //kiểm tra quyền nhập liệu
                //textbox
                if (wcontrol is GARRERIATextCom)
                {
                    Control txt = ((GARRERIATextCom)wcontrol).Textbox;
                    if (txt.DataBindings.Count > 0)
                    {
                        // List<string>.Contains uses exact, case-sensitive string equality, so
                        // each entry must match the column name as it was written in BinControls.
                        if (!listcolumnEdit.Contains(txt.DataBindings[0].BindingMemberInfo.BindingField))
                            txt.Enabled = false;

                        else
                            txt.Enabled = true;
                    }
                }
                else
                //combobox
                if (wcontrol is GARRERIAComboCom)
                {
                    Control cbo = ((GARRERIAComboCom)wcontrol).ComboBox;
                    
                    if (cbo.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(cbo.DataBindings[0].BindingMemberInfo.BindingField))
                            cbo.Enabled = false;
                        else
                            cbo.Enabled = true;
                    }
                }
                else
                //composite
                if (wcontrol is GARRERIACompositeCombo)
                {
                    Control cbo = ((GARRERIACompositeCombo)wcontrol).ComboBox;
                    if (cbo.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(cbo.DataBindings[0].BindingMemberInfo.BindingField))
                            cbo.Enabled = false;
                        else
                            cbo.Enabled = true;
                    }
                }
                else
                //datetime
                if (wcontrol is GARRERIADateCom)
                {
                    Control dat = ((GARRERIADateCom)wcontrol).DateTime;
                    if (dat.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(dat.DataBindings[0].BindingMemberInfo.BindingField))
                            dat.Enabled = false;
                        else
                            dat.Enabled = true;
                    }
                }
                else
                //numeric
                if (wcontrol is GARRERIANumericCom)
                {
                    Control num = ((GARRERIANumericCom)wcontrol).NumericTextBox;
                    if (num.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(num.DataBindings[0].BindingMemberInfo.BindingField))
                            num.Enabled = false;
                        else
                            num.Enabled = true;
                    }
                }
                else
                //decimal
                if (wcontrol is GARRERIADecimalCom)
                {
                    Control num = ((GARRERIADecimalCom)wcontrol).NumericTextBox;
                    if (num.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(num.DataBindings[0].BindingMemberInfo.BindingField))
                            num.Enabled = false;
                        else
                            num.Enabled = true;
                    }
                }
                else
                //calculator

                if (wcontrol is GARRERIACalculator)
                {
                    Control num = ((GARRERIACalculator)wcontrol).Calculator;
                    if (num.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(num.DataBindings[0].BindingMemberInfo.BindingField))
                            num.Enabled = false;
                        else
                            num.Enabled = true;
                    }
                }
                else

                //GARRERIASearchBox
                if (wcontrol is GARRERIASearchBox)
                {
                    Control num = ((GARRERIASearchBox)wcontrol).txtID;
                    if (num.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(num.DataBindings[0].BindingMemberInfo.BindingField))
                            num.Enabled = false;
                        else
                            num.Enabled = true;
                    }
                }
                else
                   //SelectSearchBox2
                   if (wcontrol is SelectSearchBox2)
                {
                    Control num = ((SelectSearchBox2)wcontrol).txtID;
                    if (num.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(num.DataBindings[0].BindingMemberInfo.BindingField))
                            num.Enabled = false;
                        else
                            num.Enabled = true;
                    }
                }
                else
                   //Percent
                   if (wcontrol is Percent)
                {
                    Control num = ((Percent)wcontrol).txtPercent;
                    if (num.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(num.DataBindings[0].BindingMemberInfo.BindingField))
                            num.Enabled = false;
                        else
                            num.Enabled = true;
                    }
                }
                else
                   //Memo
                   if (wcontrol is GARRERIAMemoCom)
                {
                    Control num = ((GARRERIAMemoCom)wcontrol).Memo;
                    if (num.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(num.DataBindings[0].BindingMemberInfo.BindingField))
                            num.Enabled = false;
                        else
                            num.Enabled = true;
                    }
                }
                else
                   //Picture
                   if (wcontrol is GARRERIAPictureCom)
                {
                    Control num = ((GARRERIAPictureCom)wcontrol).Picture;
                    if (num.DataBindings.Count > 0)
                    {
                        if (!listcolumnEdit.Contains(num.DataBindings[0].BindingMemberInfo.BindingField))
                            num.Enabled = false;
                        else
                            num.Enabled = true;
                    }
                }
                else
                   //ShadowPanel
                   if (wcontrol is GARRERIAShadowPanel)
                {
                    // Containers are not themselves checked. Only the editors inside them are.
                    SetPermissionColumnEdit(wcontrol, listcolumnEdit);
                }
                else
                   //GroupBox
                   if (wcontrol is GARRERIAGroupBox)
                {
                    SetPermissionColumnEdit(wcontrol, listcolumnEdit);
                }
                else
                    //LayoutControl
                    if (wcontrol is DevExpress.XtraLayout.LayoutControl)
                {
                    SetPermissionColumnEdit(wcontrol, listcolumnEdit);
                }

            }
        }

        /// <summary>
        /// Set chi tiet cac dieu khien
        /// </summary>
        public override void SetControls()
        {
            // Fills each combo's list from a category table, using pHr_Other.DataSet. pHr_Other
            // must already be set, so this runs after LoadData or another step has assigned it.
            cboGender.Set(GARRERIAMain, "Hr_Category_Gender", pHr_Other.DataSet, "V_GENDER", "GENDER", ComboComType.NameOnly, true);
            cboNationality.Set(GARRERIAMain, "Hr_Category_Nation", pHr_Other.DataSet, "V_NATIONAL", "NATIONAL_CODE", ComboComType.NameOnly, true);
            cboReligion.Set(GARRERIAMain, "Hr_Category_Nation", pHr_Other.DataSet, "V_NATIONAL", "NATIONAL_CODE", ComboComType.NameOnly, true);
        }

        /// <summary>
        /// binding du lieu pHr_Other. vao cac control
        /// </summary>
        public override void BinControls()
        {
            // Binds each editor's EditValue to the column "TableName.COLUMN" of
            // DataObject.DataSet. WinForms throws if a second binding is added for the same
            // property of the same control, so this method must run only once per form.
            txtHome_Town.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "HOME_TOWN");
            cboGender.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "GENDER");
            cboNationality.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "NATIONAL_ID");
            txtDegree.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "DEGREE");
            txtCitizen_ID.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "C_ISSUE_BY");
            txtCitizen_ID2.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "C_ISSUE_PLACE");
            txtWork_Permit_ID.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "W_ISSUE_BY");
            txtWork_Permit_Issue.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "W_ISSUE_PLACE");
            txtForeign_ID.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "P_ISSUE_BY");
            txtForeign_ID2.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "P_ISSUE_PLACE");
            txtBank_Account.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "BANK_ACCOUNT");
            chkHas_Citizen_ID.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "HAS_CITIZEN_ID");
            cboReligion.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "RELIGION_ID");
            chkTax_Exempt.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "TAX_EXEMPT");
            txtNotes.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "NOTES");
            chkCitizen_ID.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "IS_CITIZEN");
            chkStop_Work_Permit.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "NO_W_PERMIT");
            chkResident.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "IS_RESIDENT");
            chkU.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "FOREIGNER");
            chkDependence.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "DEPENDENCE");
            chkA.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "LEGALISE");
            chkPassport.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "HAS_PASSPORT");
            chkOther.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "OTHER");
            // Here the binding is on numDis_Per_Student itself, not on an inner editor.
            // SetPermissionColumnEdit has no case for GARRERIASpinEdit, so its Enabled state is not
            // changed by the permission list.
            numDis_Per_Student.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "DEP_STUDENT");
            numBook_Number.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "BOOK_NUMBER");
            txtEmployee_Biography.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "EMPLOYEE_BIOGRAPHY");
            dptWork_Permit_Begin.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + '.' + "W_ISSUE_DATE");

            // Sets the starting Enabled state from the check box's current value: when
            // chkHas_Citizen_ID is checked, chkCitizen_ID and chkResident are disabled.
            if (chkHas_Citizen_ID.CheckBox.Checked)
            {
                chkCitizen_ID.Enabled = false;
                chkResident.Enabled = false;
            }
            else
            {
                chkCitizen_ID.Enabled = true;
                chkResident.Enabled = true;
            }
            // chkPassport, chkU and chkA are given the opposite of chkCitizen_ID's value. For
            // example, citizen checked gives all three unchecked. Unlike the CheckedChanged
            // handler, this step does not change their Enabled state.
            if (chkCitizen_ID.CheckBox.Checked)
            {
                chkPassport.CheckBox.Checked = false;
                chkU.CheckBox.Checked = false;
                chkA.CheckBox.Checked = false;
            }
            else
            {
                chkPassport.CheckBox.Checked = true;
                chkU.CheckBox.Checked = true;
                chkA.CheckBox.Checked = true;
            }


        }

        /// <summary>
        /// Xoa tat ca du lieu
        /// </summary>
        public void DeleteAllRecord()
        {
            // Marks the rows as deleted, then UpdateData writes the deletion to storage. Without
            // the second call, the removal would stay only in memory.
            pHr_Other.DeleteAll();
            pHr_Other.UpdateData();
        }

        /// <summary>
        /// Xoa record
        /// </summary>
        public override void DeleteRecord()
        {
        }

        #region Event callback

        /// <summary>
        /// Su kien xay ra khi thay doi check box
        /// </summary>
        /// <param name="sender">Doi suong phat sinh su kien</param>
        /// <param name="e">Tham so giai quyet vu su kien</param>
        private void chkHas_Citizen_ID_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box disables and clears chkCitizen_ID and chkResident. Unchecking it
            // enables and checks them. If setting chkCitizen_ID this way raises its
            // CheckedChanged, that handler then updates chkU, chkA and chkPassport as well. For
            // example, checking this box clears the citizen box, which then disables and checks
            // those three.
            if (chkHas_Citizen_ID.CheckBox.Checked)
            {
                chkCitizen_ID.Enabled = false;
                chkResident.Enabled = false;
                chkCitizen_ID.CheckBox.Checked = false;
                chkResident.CheckBox.Checked = false;
            }
            else
            {
                chkCitizen_ID.Enabled = true;
                chkResident.Enabled = true;
                chkCitizen_ID.CheckBox.Checked = true;
                chkResident.CheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Su kien xay ra khi thay doi check box
        /// </summary>
        /// <param name="sender">Doi suong phat sinh su kien</param>
        /// <param name="e">Tham so giai quyet vu su kien</param>
        private void chkCitizen_ID_CheckedChanged(object sender, EventArgs e)
        {
            // Citizen checked: chkU, chkA and chkPassport become editable and cleared. Citizen
            // unchecked: they are locked and all set to checked.
            if (chkCitizen_ID.CheckBox.Checked)
            {
                chkU.Enabled = true;
                chkA.Enabled = true;
                chkPassport.Enabled = true;
                chkU.CheckBox.Checked = false;
                chkA.CheckBox.Checked = false;
                chkPassport.CheckBox.Checked = false;
            }
            else
            {
                chkU.Enabled = false;
                chkA.Enabled = false;
                chkPassport.Enabled = false;
                chkU.CheckBox.Checked = true;
                chkA.CheckBox.Checked = true;
                chkPassport.CheckBox.Checked = true;
            }
        }
        #endregion

        /// <summary>
        /// Check thong tin them hay chinh sua doi tuong Hr_Employee_Other
        /// </summary>
        /// <returns></returns>
        public bool Check_Edit_HrMain()
        {
            // EndEdit comes first, so a value still being typed in a control reaches the data
            // before HasChanged is read. Returns true only if the data object reports changes.
            EndEdit();
            if (DataObject.HasChanged())
                return true;
            else
                return false;

        }

        /// <summary>
        /// ham xu ly các hot key
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            #region Xu ly su kien phim nong
            try
            {
                // Help and Escape are handled first, and the switch below still runs afterwards.
                // Escape closes the form but does not stop the rest of this method.
                if (keyData == GARRERIAHotKey.Help)
                    ShowHelp();
                else if (keyData == Keys.Escape)
                    Close();
                // The hot keys are matched as the string form of keyData, so each GARRERIAHotKey
                // case constant must equal Keys.ToString() for its key combination.
                string tmp = keyData.ToString();
                // A key that matches no case does nothing here and goes on to
                // base.ProcessDialogKey.
                switch (tmp)
                {
                    // Thêm mới
                    case GARRERIAHotKey.New:
                        NewRecord();
                        break;
                    // Hồi phục
                    case GARRERIAHotKey.Restore:
                        RestoreRecord();
                        break;
                    case GARRERIAHotKey.Copy:
                        CopyRecord();
                        break;
                    case GARRERIAHotKey.Refesh:
                        RefreshDm();
                        break;
                    case GARRERIAHotKey.Delete:
                        DeleteRecord();
                        break;
                    case GARRERIAHotKey.SaveChange:
                        UpdateRecord();
                        break;
                }

            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException is reported and also passed to OnError. Any other exception is
                // only reported. Either way, the key still goes on to base.ProcessDialogKey.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            #endregion
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Hàm dừng lại các co che cap phat bo nho
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only when called from Dispose, not from a
            // finalizer, and then lets the base form release its own resources.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region private propertis

        /// <summary>
        /// Employee id used as the load filter in LoadData.
        /// </summary>
        private string _emp_id = string.Empty;
        /// <summary>
        /// Employee name shown in txtEmployee after a table load. It is not bound to any column.
        /// </summary>
        private string _emp_name = string.Empty;
        /// <summary>
        /// Key for the JSON record. Empty selects the table load in LoadData, and any other value
        /// selects the Json_Data load.
        /// </summary>
        private string _jsonKey = string.Empty;
        #endregion

        #region DISIGN FORM
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.

        /// <summary>
        /// Method variable.
        /// </summary>
        private void InitializeComponent()
        {
            this.palLayout = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.chkStop_Work_Permit = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkDependence = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtBank_Account = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployee = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDegree = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.palInsurrance = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.spaShadowPanel4 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtEmployee_Biography = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtForeign_ID2 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtForeign_ID = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtCitizen_ID = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtWork_Permit_ID = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtWork_Permit_Issue = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtHome_Town = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtNotes = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtCitizen_ID2 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.spaPanelChildren = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.palEmployeeOther = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboReligion = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboNationality = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboGender = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.numBook_Number = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.chkTax_Exempt = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkHas_Citizen_ID = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkCitizen_ID = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkU = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkA = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkPassport = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkOther = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkResident = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.lblPer = new GARRERIA.Base.Controls.GARRERIALabel();
            this.numDis_Per_Student = new GARRERIA.Base.Controls.GARRERIASpinEdit();
            this.dptWork_Permit_Begin = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLayout)).BeginInit();
            this.palLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palInsurrance)).BeginInit();
            this.palInsurrance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spaShadowPanel4)).BeginInit();
            this.spaShadowPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spaPanelChildren)).BeginInit();
            this.spaPanelChildren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palEmployeeOther)).BeginInit();
            this.palEmployeeOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDis_Per_Student.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.toolbar.Size = new System.Drawing.Size(1127, 47);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.palInsurrance);
            this.palMain.Controls.Add(this.palLayout);
            this.palMain.Margin = new System.Windows.Forms.Padding(6);
            this.palMain.Size = new System.Drawing.Size(1127, 660);
            // 
            // palLayout
            // 
            this.palLayout.Controls.Add(this.chkStop_Work_Permit);
            this.palLayout.Controls.Add(this.chkDependence);
            this.palLayout.Controls.Add(this.txtBank_Account);
            this.palLayout.Controls.Add(this.txtEmployee);
            this.palLayout.Controls.Add(this.txtDegree);
            this.palLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.palLayout.Location = new System.Drawing.Point(1, 50);
            this.palLayout.Margin = new System.Windows.Forms.Padding(6);
            this.palLayout.Name = "palLayout";
            this.palLayout.Size = new System.Drawing.Size(1127, 193);
            this.palLayout.TabIndex = 0;
            this.palLayout.Text = " ";
            // 
            // chkStop_Work_Permit
            // 
            this.chkStop_Work_Permit.BackColor = System.Drawing.Color.Transparent;
            this.chkStop_Work_Permit.HelpText = "";
            this.chkStop_Work_Permit.LabelLenght = 197;
            this.chkStop_Work_Permit.LabelText = "Dừng Work Permit";
            this.chkStop_Work_Permit.Location = new System.Drawing.Point(570, 83);
            this.chkStop_Work_Permit.Margin = new System.Windows.Forms.Padding(6);
            this.chkStop_Work_Permit.Name = "chkStop_Work_Permit";
            this.chkStop_Work_Permit.Size = new System.Drawing.Size(461, 43);
            this.chkStop_Work_Permit.TabIndex = 3;
            this.chkStop_Work_Permit.Text = "Dừng Work Permit";
            // 
            // chkDependence
            // 
            this.chkDependence.BackColor = System.Drawing.Color.Transparent;
            this.chkDependence.HelpText = "";
            this.chkDependence.LabelLenght = 130;
            this.chkDependence.LabelText = "Phục thuộc";
            this.chkDependence.Location = new System.Drawing.Point(570, 38);
            this.chkDependence.Margin = new System.Windows.Forms.Padding(6);
            this.chkDependence.Name = "chkDependence";
            this.chkDependence.Size = new System.Drawing.Size(237, 43);
            this.chkDependence.TabIndex = 10;
            this.chkDependence.Text = "Phục thuộc";
            // 
            // txtBank_Account
            // 
            this.txtBank_Account.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Account.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Account.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Account.HelpText = "";
            this.txtBank_Account.LabelLength = 119;
            this.txtBank_Account.LabelText = "Số tài khoản";
            this.txtBank_Account.Location = new System.Drawing.Point(280, 146);
            this.txtBank_Account.Margin = new System.Windows.Forms.Padding(7);
            this.txtBank_Account.Name = "txtBank_Account";
            this.txtBank_Account.Size = new System.Drawing.Size(282, 45);
            this.txtBank_Account.TabIndex = 6;
            this.txtBank_Account.Text = "Số tài khoản";
            // 
            // txtEmployee
            // 
            this.txtEmployee.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee.HelpText = "";
            this.txtEmployee.LabelLength = 141;
            this.txtEmployee.LabelText = "Tên nhân viên";
            this.txtEmployee.Location = new System.Drawing.Point(850, 146);
            this.txtEmployee.Margin = new System.Windows.Forms.Padding(7);
            this.txtEmployee.Name = "txtEmployee";
            this.txtEmployee.Size = new System.Drawing.Size(278, 45);
            this.txtEmployee.TabIndex = 7;
            this.txtEmployee.Text = "Tên nhân viên";
            // 
            // txtDegree
            // 
            this.txtDegree.BackColor = System.Drawing.Color.Transparent;
            this.txtDegree.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDegree.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDegree.HelpText = "";
            this.txtDegree.LabelLength = 86;
            this.txtDegree.LabelText = "Bằng cấp";
            this.txtDegree.Location = new System.Drawing.Point(7, 146);
            this.txtDegree.Margin = new System.Windows.Forms.Padding(7);
            this.txtDegree.Name = "txtDegree";
            this.txtDegree.Size = new System.Drawing.Size(233, 45);
            this.txtDegree.TabIndex = 2;
            this.txtDegree.Text = "Bằng cấp";
            // 
            // palInsurrance
            // 
            this.palInsurrance.Controls.Add(this.spaShadowPanel4);
            this.palInsurrance.Controls.Add(this.spaPanelChildren);
            this.palInsurrance.Dock = System.Windows.Forms.DockStyle.Top;
            this.palInsurrance.Location = new System.Drawing.Point(0, 0);
            this.palInsurrance.Margin = new System.Windows.Forms.Padding(6);
            this.palInsurrance.Name = "palInsurrance";
            this.palInsurrance.Size = new System.Drawing.Size(1127, 294);
            this.palInsurrance.TabIndex = 1;
            this.palInsurrance.Text = "Thông tin giấy tờ";
            // 
            // spaShadowPanel4
            // 
            this.spaShadowPanel4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.spaShadowPanel4.Appearance.Options.UseBackColor = true;
            this.spaShadowPanel4.BorderColor = System.Drawing.Color.Empty;
            this.spaShadowPanel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.spaShadowPanel4.Controls.Add(this.txtEmployee_Biography);
            this.spaShadowPanel4.Controls.Add(this.txtForeign_ID2);
            this.spaShadowPanel4.Controls.Add(this.txtForeign_ID);
            this.spaShadowPanel4.Controls.Add(this.txtCitizen_ID);
            this.spaShadowPanel4.Controls.Add(this.txtWork_Permit_ID);
            this.spaShadowPanel4.Controls.Add(this.txtWork_Permit_Issue);
            this.spaShadowPanel4.Controls.Add(this.txtHome_Town);
            this.spaShadowPanel4.Controls.Add(this.txtNotes);
            this.spaShadowPanel4.Controls.Add(this.txtCitizen_ID2);
            this.spaShadowPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spaShadowPanel4.Location = new System.Drawing.Point(0, 0);
            this.spaShadowPanel4.Margin = new System.Windows.Forms.Padding(6);
            this.spaShadowPanel4.Name = "spaShadowPanel4";
            this.spaShadowPanel4.NoBorderColor = false;
            this.spaShadowPanel4.ShowCaption = false;
            this.spaShadowPanel4.Size = new System.Drawing.Size(1127, 294);
            this.spaShadowPanel4.SkinBackColor = System.Drawing.SystemColors.Control;
            this.spaShadowPanel4.TabIndex = 0;
            // 
            // txtEmployee_Biography
            // 
            this.txtEmployee_Biography.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee_Biography.HelpText = "";
            this.txtEmployee_Biography.LabelLength = 90;
            this.txtEmployee_Biography.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtEmployee_Biography.LabelText = "Biography";
            this.txtEmployee_Biography.Location = new System.Drawing.Point(880, 142);
            this.txtEmployee_Biography.Margin = new System.Windows.Forms.Padding(6);
            this.txtEmployee_Biography.Name = "txtEmployee_Biography";
            this.txtEmployee_Biography.Size = new System.Drawing.Size(235, 145);
            this.txtEmployee_Biography.TabIndex = 0;
            this.txtEmployee_Biography.Text = "Biography";
            // 
            // txtForeign_ID2
            // 
            this.txtForeign_ID2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtForeign_ID2.HelpText = "";
            this.txtForeign_ID2.LabelLength = 155;
            this.txtForeign_ID2.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtForeign_ID2.LabelText = " Nơi cấp hộ chiếu";
            this.txtForeign_ID2.Location = new System.Drawing.Point(580, 142);
            this.txtForeign_ID2.Margin = new System.Windows.Forms.Padding(6);
            this.txtForeign_ID2.Name = "txtForeign_ID2";
            this.txtForeign_ID2.Size = new System.Drawing.Size(287, 145);
            this.txtForeign_ID2.TabIndex = 0;
            this.txtForeign_ID2.Text = " Nơi cấp hộ chiếu";
            // 
            // txtForeign_ID
            // 
            this.txtForeign_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtForeign_ID.HelpText = "";
            this.txtForeign_ID.LabelLength = 140;
            this.txtForeign_ID.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtForeign_ID.LabelText = "Số hộ chiếu";
            this.txtForeign_ID.Location = new System.Drawing.Point(280, 142);
            this.txtForeign_ID.Margin = new System.Windows.Forms.Padding(6);
            this.txtForeign_ID.Name = "txtForeign_ID";
            this.txtForeign_ID.Size = new System.Drawing.Size(287, 145);
            this.txtForeign_ID.TabIndex = 0;
            this.txtForeign_ID.Text = "Số hộ chiếu";
            // 
            // txtCitizen_ID
            // 
            this.txtCitizen_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCitizen_ID.HelpText = "";
            this.txtCitizen_ID.LabelLength = 152;
            this.txtCitizen_ID.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtCitizen_ID.LabelText = "Nơi cấp số CMTND";
            this.txtCitizen_ID.Location = new System.Drawing.Point(0, 143);
            this.txtCitizen_ID.Margin = new System.Windows.Forms.Padding(6);
            this.txtCitizen_ID.Name = "txtCitizen_ID";
            this.txtCitizen_ID.Size = new System.Drawing.Size(283, 145);
            this.txtCitizen_ID.TabIndex = 0;
            this.txtCitizen_ID.Text = "Nơi cấp số CMTND";
            // 
            // txtWork_Permit_ID
            // 
            this.txtWork_Permit_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtWork_Permit_ID.HelpText = "";
            this.txtWork_Permit_ID.LabelLength = 156;
            this.txtWork_Permit_ID.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtWork_Permit_ID.LabelText = "Số Work Permit";
            this.txtWork_Permit_ID.Location = new System.Drawing.Point(1169, 7);
            this.txtWork_Permit_ID.Margin = new System.Windows.Forms.Padding(6);
            this.txtWork_Permit_ID.Name = "txtWork_Permit_ID";
            this.txtWork_Permit_ID.Size = new System.Drawing.Size(287, 145);
            this.txtWork_Permit_ID.TabIndex = 0;
            this.txtWork_Permit_ID.Text = "Số Work Permit";
            // 
            // txtWork_Permit_Issue
            // 
            this.txtWork_Permit_Issue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtWork_Permit_Issue.HelpText = "";
            this.txtWork_Permit_Issue.LabelLength = 157;
            this.txtWork_Permit_Issue.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtWork_Permit_Issue.LabelText = "Nơi cấp Permit";
            this.txtWork_Permit_Issue.Location = new System.Drawing.Point(1465, 7);
            this.txtWork_Permit_Issue.Margin = new System.Windows.Forms.Padding(6);
            this.txtWork_Permit_Issue.Name = "txtWork_Permit_Issue";
            this.txtWork_Permit_Issue.Size = new System.Drawing.Size(288, 145);
            this.txtWork_Permit_Issue.TabIndex = 0;
            this.txtWork_Permit_Issue.Text = "Nơi cấp Permit";
            // 
            // txtHome_Town
            // 
            this.txtHome_Town.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtHome_Town.HelpText = "";
            this.txtHome_Town.LabelLength = 88;
            this.txtHome_Town.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtHome_Town.LabelText = "Quê quán";
            this.txtHome_Town.Location = new System.Drawing.Point(880, 7);
            this.txtHome_Town.Margin = new System.Windows.Forms.Padding(6);
            this.txtHome_Town.Name = "txtHome_Town";
            this.txtHome_Town.Size = new System.Drawing.Size(235, 145);
            this.txtHome_Town.TabIndex = 0;
            this.txtHome_Town.Text = "Quê quán";
            // 
            // txtNotes
            // 
            this.txtNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNotes.HelpText = "";
            this.txtNotes.LabelLength = 67;
            this.txtNotes.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtNotes.LabelText = "Ghi chú";
            this.txtNotes.Location = new System.Drawing.Point(1166, 142);
            this.txtNotes.Margin = new System.Windows.Forms.Padding(6);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(224, 145);
            this.txtNotes.TabIndex = 0;
            this.txtNotes.Text = "Ghi chú";
            // 
            // txtCitizen_ID2
            // 
            this.txtCitizen_ID2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCitizen_ID2.HelpText = "";
            this.txtCitizen_ID2.LabelLength = 144;
            this.txtCitizen_ID2.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtCitizen_ID2.LabelText = "Số CMTND";
            this.txtCitizen_ID2.Location = new System.Drawing.Point(0, 7);
            this.txtCitizen_ID2.Margin = new System.Windows.Forms.Padding(6);
            this.txtCitizen_ID2.Name = "txtCitizen_ID2";
            this.txtCitizen_ID2.Size = new System.Drawing.Size(287, 145);
            this.txtCitizen_ID2.TabIndex = 0;
            this.txtCitizen_ID2.Text = "Số CMTND";
            // 
            // spaPanelChildren
            // 
            this.spaPanelChildren.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.spaPanelChildren.Appearance.Options.UseBackColor = true;
            this.spaPanelChildren.BorderColor = System.Drawing.Color.Empty;
            this.spaPanelChildren.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.spaPanelChildren.Controls.Add(this.palEmployeeOther);
            this.spaPanelChildren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spaPanelChildren.Location = new System.Drawing.Point(1, 50);
            this.spaPanelChildren.Margin = new System.Windows.Forms.Padding(6);
            this.spaPanelChildren.Name = "spaPanelChildren";
            this.spaPanelChildren.NoBorderColor = false;
            this.spaPanelChildren.ShowCaption = false;
            this.spaPanelChildren.Size = new System.Drawing.Size(0, 0);
            this.spaPanelChildren.SkinBackColor = System.Drawing.SystemColors.Control;
            this.spaPanelChildren.TabIndex = 0;
            // 
            // palEmployeeOther
            // 
            this.palEmployeeOther.Controls.Add(this.dptWork_Permit_Begin);
            this.palEmployeeOther.Controls.Add(this.cboReligion);
            this.palEmployeeOther.Controls.Add(this.cboNationality);
            this.palEmployeeOther.Controls.Add(this.cboGender);
            this.palEmployeeOther.Controls.Add(this.numBook_Number);
            this.palEmployeeOther.Controls.Add(this.chkTax_Exempt);
            this.palEmployeeOther.Controls.Add(this.chkHas_Citizen_ID);
            this.palEmployeeOther.Controls.Add(this.chkCitizen_ID);
            this.palEmployeeOther.Controls.Add(this.chkU);
            this.palEmployeeOther.Controls.Add(this.chkA);
            this.palEmployeeOther.Controls.Add(this.chkPassport);
            this.palEmployeeOther.Controls.Add(this.chkOther);
            this.palEmployeeOther.Controls.Add(this.chkResident);
            this.palEmployeeOther.Controls.Add(this.lblPer);
            this.palEmployeeOther.Controls.Add(this.numDis_Per_Student);
            this.palEmployeeOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.palEmployeeOther.Location = new System.Drawing.Point(0, 0);
            this.palEmployeeOther.Margin = new System.Windows.Forms.Padding(6);
            this.palEmployeeOther.Name = "palEmployeeOther";
            this.palEmployeeOther.Size = new System.Drawing.Size(1127, 460);
            this.palEmployeeOther.TabIndex = 1;
            this.palEmployeeOther.Text = "Thông tin khác";
            // 
            // cboReligion
            // 
            this.cboReligion.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboReligion.HelpText = "";
            this.cboReligion.IsChanged = false;
            this.cboReligion.LabelLength = 100;
            this.cboReligion.LabelText = "Tôn giáo";
            this.cboReligion.Location = new System.Drawing.Point(1010, 280);
            this.cboReligion.Margin = new System.Windows.Forms.Padding(7);
            this.cboReligion.Name = "cboReligion";
            this.cboReligion.Size = new System.Drawing.Size(280, 45);
            this.cboReligion.TabIndex = 8;
            this.cboReligion.Text = "Tôn giáo";
            // 
            // cboNationality
            // 
            this.cboNationality.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboNationality.HelpText = "";
            this.cboNationality.IsChanged = false;
            this.cboNationality.LabelLength = 102;
            this.cboNationality.LabelText = "Quốc tịch";
            this.cboNationality.Location = new System.Drawing.Point(700, 280);
            this.cboNationality.Margin = new System.Windows.Forms.Padding(7);
            this.cboNationality.Name = "cboNationality";
            this.cboNationality.Size = new System.Drawing.Size(282, 45);
            this.cboNationality.TabIndex = 7;
            this.cboNationality.Text = "Quốc tịch";
            // 
            // cboGender
            // 
            this.cboGender.BackColor = System.Drawing.Color.Transparent;
            this.cboGender.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboGender.HelpText = "";
            this.cboGender.IsChanged = false;
            this.cboGender.LabelLength = 110;
            this.cboGender.LabelText = "Giới tính";
            this.cboGender.Location = new System.Drawing.Point(7, 57);
            this.cboGender.Margin = new System.Windows.Forms.Padding(7);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(297, 45);
            this.cboGender.TabIndex = 0;
            this.cboGender.Text = "Giới tính";
            // 
            // numBook_Number
            // 
            this.numBook_Number.BackColor = System.Drawing.Color.Transparent;
            this.numBook_Number.HelpText = "";
            this.numBook_Number.IsChanged = false;
            this.numBook_Number.LabelLength = 112;
            this.numBook_Number.LabelText = "Số cuốn sách";
            this.numBook_Number.Location = new System.Drawing.Point(1310, 497);
            this.numBook_Number.Margin = new System.Windows.Forms.Padding(7);
            this.numBook_Number.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numBook_Number.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numBook_Number.Name = "numBook_Number";
            this.numBook_Number.Size = new System.Drawing.Size(278, 45);
            this.numBook_Number.TabIndex = 26;
            this.numBook_Number.Text = "Số cuốn sách";
            // 
            // chkTax_Exempt
            // 
            this.chkTax_Exempt.BackColor = System.Drawing.Color.Transparent;
            this.chkTax_Exempt.HelpText = "";
            this.chkTax_Exempt.LabelLenght = 180;
            this.chkTax_Exempt.LabelText = "Miễn thuế TNCN";
            this.chkTax_Exempt.Location = new System.Drawing.Point(0, 411);
            this.chkTax_Exempt.Margin = new System.Windows.Forms.Padding(7);
            this.chkTax_Exempt.Name = "chkTax_Exempt";
            this.chkTax_Exempt.Size = new System.Drawing.Size(401, 43);
            this.chkTax_Exempt.TabIndex = 17;
            this.chkTax_Exempt.Text = "Miễn thuế TNCN";
            // 
            // chkHas_Citizen_ID
            // 
            this.chkHas_Citizen_ID.BackColor = System.Drawing.Color.Transparent;
            this.chkHas_Citizen_ID.HelpText = "";
            this.chkHas_Citizen_ID.LabelLenght = 130;
            this.chkHas_Citizen_ID.LabelText = "Người NN";
            this.chkHas_Citizen_ID.Location = new System.Drawing.Point(7, 103);
            this.chkHas_Citizen_ID.Margin = new System.Windows.Forms.Padding(7);
            this.chkHas_Citizen_ID.Name = "chkHas_Citizen_ID";
            this.chkHas_Citizen_ID.Size = new System.Drawing.Size(247, 43);
            this.chkHas_Citizen_ID.TabIndex = 2;
            this.chkHas_Citizen_ID.Text = "Người NN";
            this.chkHas_Citizen_ID.CheckedChanged += new System.EventHandler(this.chkHas_Citizen_ID_CheckedChanged);
            // 
            // chkCitizen_ID
            // 
            this.chkCitizen_ID.BackColor = System.Drawing.Color.Transparent;
            this.chkCitizen_ID.HelpText = "";
            this.chkCitizen_ID.LabelLenght = 290;
            this.chkCitizen_ID.LabelText = "Là công dân Việt Nam";
            this.chkCitizen_ID.Location = new System.Drawing.Point(280, 83);
            this.chkCitizen_ID.Margin = new System.Windows.Forms.Padding(7);
            this.chkCitizen_ID.Name = "chkCitizen_ID";
            this.chkCitizen_ID.Size = new System.Drawing.Size(345, 43);
            this.chkCitizen_ID.TabIndex = 5;
            this.chkCitizen_ID.Text = "Là công dân Việt Nam";
            this.chkCitizen_ID.CheckedChanged += new System.EventHandler(this.chkCitizen_ID_CheckedChanged);
            // 
            // chkU
            // 
            this.chkU.BackColor = System.Drawing.Color.Transparent;
            this.chkU.HelpText = "";
            this.chkU.LabelLenght = 89;
            this.chkU.LabelText = "Foreigner";
            this.chkU.Location = new System.Drawing.Point(280, 103);
            this.chkU.Margin = new System.Windows.Forms.Padding(7);
            this.chkU.Name = "chkU";
            this.chkU.Size = new System.Drawing.Size(247, 43);
            this.chkU.TabIndex = 4;
            this.chkU.Text = "Foreigner";
            // 
            // chkA
            // 
            this.chkA.BackColor = System.Drawing.Color.Transparent;
            this.chkA.HelpText = "";
            this.chkA.LabelLenght = 86;
            this.chkA.LabelText = "Legalise";
            this.chkA.Location = new System.Drawing.Point(300, 103);
            this.chkA.Margin = new System.Windows.Forms.Padding(7);
            this.chkA.Name = "chkA";
            this.chkA.Size = new System.Drawing.Size(236, 43);
            this.chkA.TabIndex = 0;
            this.chkA.Text = "Legalise";
            // 
            // chkPassport
            // 
            this.chkPassport.BackColor = System.Drawing.Color.Transparent;
            this.chkPassport.HelpText = "";
            this.chkPassport.LabelLenght = 120;
            this.chkPassport.LabelText = "Có hộ chiếu";
            this.chkPassport.Location = new System.Drawing.Point(560, 103);
            this.chkPassport.Margin = new System.Windows.Forms.Padding(7);
            this.chkPassport.Name = "chkPassport";
            this.chkPassport.Size = new System.Drawing.Size(247, 43);
            this.chkPassport.TabIndex = 18;
            this.chkPassport.Text = "Có hộ chiếu";
            // 
            // chkOther
            // 
            this.chkOther.BackColor = System.Drawing.Color.Transparent;
            this.chkOther.HelpText = "";
            this.chkOther.LabelLenght = 89;
            this.chkOther.LabelText = "Khác";
            this.chkOther.Location = new System.Drawing.Point(840, 103);
            this.chkOther.Margin = new System.Windows.Forms.Padding(7);
            this.chkOther.Name = "chkOther";
            this.chkOther.Size = new System.Drawing.Size(247, 43);
            this.chkOther.TabIndex = 19;
            this.chkOther.Text = "Khác";
            // 
            // chkResident
            // 
            this.chkResident.BackColor = System.Drawing.Color.Transparent;
            this.chkResident.HelpText = "";
            this.chkResident.LabelLenght = 110;
            this.chkResident.LabelText = "Cư trú";
            this.chkResident.Location = new System.Drawing.Point(640, 83);
            this.chkResident.Margin = new System.Windows.Forms.Padding(7);
            this.chkResident.Name = "chkResident";
            this.chkResident.Size = new System.Drawing.Size(247, 43);
            this.chkResident.TabIndex = 20;
            this.chkResident.Text = "Cư trú";
            // 
            // lblPer
            // 
            this.lblPer.HelpText = "";
            this.lblPer.Location = new System.Drawing.Point(1063, 657);
            this.lblPer.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblPer.Name = "lblPer";
            this.lblPer.Size = new System.Drawing.Size(107, 40);
            this.lblPer.TabIndex = 0;
            this.lblPer.Text = "Tỉ lệ";
            // 
            // numDis_Per_Student
            // 
            this.numDis_Per_Student.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDis_Per_Student.HelpText = "";
            this.numDis_Per_Student.Location = new System.Drawing.Point(1175, 624);
            this.numDis_Per_Student.Margin = new System.Windows.Forms.Padding(7);
            this.numDis_Per_Student.Name = "numDis_Per_Student";
            this.numDis_Per_Student.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16.2F);
            this.numDis_Per_Student.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.numDis_Per_Student.Properties.Appearance.Options.UseFont = true;
            this.numDis_Per_Student.Properties.Appearance.Options.UseForeColor = true;
            this.numDis_Per_Student.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numDis_Per_Student.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numDis_Per_Student.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDis_Per_Student.Size = new System.Drawing.Size(88, 48);
            this.numDis_Per_Student.TabIndex = 29;
            // 
            // dptWork_Permit_Begin
            // 
            this.dptWork_Permit_Begin.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dptWork_Permit_Begin.HelpText = "";
            this.dptWork_Permit_Begin.IsChanged = false;
            this.dptWork_Permit_Begin.LabelLength = 28;
            this.dptWork_Permit_Begin.LabelText = "Ngày cấp";
            this.dptWork_Permit_Begin.Location = new System.Drawing.Point(6, 38);
            this.dptWork_Permit_Begin.Name = "dptWork_Permit_Begin";
            this.dptWork_Permit_Begin.Size = new System.Drawing.Size(137, 45);
            this.dptWork_Permit_Begin.TabIndex = 25;
            this.dptWork_Permit_Begin.Text = "Ngày cấp";
            // 
            // FrmHr_Employee_Other_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1337, 689);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmHr_Employee_Other_Detail";
            this.Text = "Bổ sung thông tin nhân viên";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLayout)).EndInit();
            this.palLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palInsurrance)).EndInit();
            this.palInsurrance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spaShadowPanel4)).EndInit();
            this.spaShadowPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spaPanelChildren)).EndInit();
            this.spaPanelChildren.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palEmployeeOther)).EndInit();
            this.palEmployeeOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDis_Per_Student.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created in InitializeComponent. palMain and toolbar, which are used there but
        /// not declared in this class, belong to the base form.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAGroupBox palInsurrance;
        private GARRERIA.Base.Controls.GARRERIAGroupBox palLayout;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmployee;
        private GARRERIA.Base.Controls.GARRERIATextCom txtDegree;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtCitizen_ID2;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtNotes;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtHome_Town;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtWork_Permit_ID;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtWork_Permit_Issue;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtCitizen_ID;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel spaShadowPanel4;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel spaPanelChildren;
        private GARRERIA.Base.Controls.GARRERIAGroupBox palEmployeeOther;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkHas_Citizen_ID;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkCitizen_ID;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkResident;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkU;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkPassport;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkA;
        private GARRERIA.Base.Controls.GARRERIALabel lblPer;
        /// <summary>
        /// Spin editor bound directly to DEP_STUDENT. InitializeComponent limits its value to 0
        /// through 10.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASpinEdit numDis_Per_Student;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBank_Account;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtEmployee_Biography;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtForeign_ID2;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtForeign_ID;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkTax_Exempt;
        private GARRERIA.Base.Controls.GARRERIANumericCom numBook_Number;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboGender;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkDependence;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkOther;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkStop_Work_Permit;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboNationality;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboReligion;
        private GARRERIA.Base.Controls.GARRERIADateCom dptWork_Permit_Begin;


        #endregion
    }
}
