/*
 * Hosts a detail editor for one employee position record. Setup runs in a fixed order:
 * InitializeComponent, then LoadLayout and LayoutItems, then (in two constructors) stamping the
 * employee id and detail options onto the business object, then creating or loading the record,
 * and finally binding the controls and running SetControls. LoadData builds the
 * Hr_Employee_Position object that both DataObject and pHr_Position point to. BinControls then
 * binds every editor control to a column of that object's DataSet table.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Position_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Despite its name, this holds the employee id passed by the caller. LoadData passes it to
        /// Hr_Employee_Position, and two constructors copy it onto EMPLOYEE_ID.
        /// </summary>
        string SelectedPositionCode = string.Empty;
        string PositionNameText = string.Empty;
        /// <summary>
        /// Typed alias of DataObject. LoadData assigns it, so it stays null until LoadData has run.
        /// </summary>
        public Hr_Employee_Position pHr_Position = null; 
        /// <summary>
        /// LoadData fills this with the SYSTEM_DATE_FORMAT system variable converted to a string,
        /// not an organization code.
        /// </summary>
        string SelectedOrgCode = string.Empty;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This overload sets FlagNew to false and never calls NewRecord or LoadDataByID. The
        /// controls are bound to whatever row the setup calls leave in the table, and isshowtoolbar
        /// decides whether the toolbar is visible.
        /// </summary>
        public FrmHr_Employee_Position_EditDetail(GARRERIAMain ftsmain, Form frm, bool SaveandClose, string employee_id,string employee_name, bool isshowtoolbar): base(ftsmain, SaveandClose)
        {
            FlagNew = false;
            SelectedPositionCode = employee_id;
            PositionNameText = employee_name;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            toolbar.Visible = isshowtoolbar;
        }

        /// <summary>
        /// Used from FrmDataList. Here employee_id fills the employee field, and dateNew is handed
        /// to the business object before the record is created or loaded.
        /// </summary>
        public FrmHr_Employee_Position_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string employee_id, string employee_name, DateTime dateNew) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            IdValue = id;
            SelectedPositionCode = employee_id;
            PositionNameText = employee_name;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            // This dereferences pHr_Position right after LoadLayout and LayoutItems. It therefore
            // relies on LoadData having run during those calls; otherwise it throws a
            // NullReferenceException.
            pHr_Position.EMPLOYEE_ID = SelectedPositionCode;
            // TextUtils.Cint converts system config entry 215 to an integer. Only a value of 1
            // gives true: a "1" sets is_detail, while "0" or any other number clears it.
            pHr_Position.is_detail = TextUtils.Cint(GARRERIAMain.SystemConfig[215]) == 1;
            pHr_Position.DateNew_Detail = dateNew;
            // The record must exist before BinControls, so the bindings attach to a table that
            // already holds the new or loaded row.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
            BinControls();
            SetControls();
        }


        /// <summary>
        /// Used from FrmDataList_Layout. Here the condition argument, not a separate id, becomes
        /// the employee id. Config entry 219 is read instead of 215, and no DateNew_Detail is set.
        /// </summary>
        public FrmHr_Employee_Position_EditDetail(GARRERIAMain ftsmain, FrmDataList_Layout frm, bool isnew, bool SaveandClose, object id, string condition, string EmployeeName) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            IdValue = id;
            SelectedPositionCode = condition;
            PositionNameText = EmployeeName;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            pHr_Position.EMPLOYEE_ID = SelectedPositionCode;
            // Same rule as the other overload: only a config value of 1 makes is_detail true.
            pHr_Position.is_detail = TextUtils.Cint(GARRERIAMain.SystemConfig[219]) == 1;
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
            BinControls();
            SetControls();
        }

        #region Methods
        public override void LoadData()
        {
            // Each call replaces the business object, built for the employee id in
            // SelectedPositionCode. The cast on the next line makes pHr_Position the same
            // instance.
            DataObject = new Hr_Employee_Position(this.GARRERIAMain, true, SelectedPositionCode);
            pHr_Position = (Hr_Employee_Position)DataObject;
            SelectedOrgCode = this.GARRERIAMain.SystemVars["SYSTEM_DATE_FORMAT"].ToString();
        }
        public override void BinControls()
        {
            // Each line binds one control property, named by StringTable.Get(535), to the DataSet.
            // The data member is the table name joined with a StringTable column entry, which is
            // the Table.Column path WinForms data binding uses to reach a column.
            Binding bindCode = this.CodeTextBox.Textbox.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(7425)));
            Binding bindOrganization = this.OrganizationSelect.txtID.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(3240)));
            // DataObject and pHr_Position are the same object, so bindings made through either
            // name share one table and one current row.
            Binding bindType = this.TypeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(960565)));
            Binding bindStatus = this.StatusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(24762)));
            // Uses the same column entry as StatusCombo on the line above, so both controls are
            // bound to one column.
            Binding bindPost = this.PostSelect.txtID.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(24762)));
            Binding bindDepartment = this.DepartmentSelect.txtID.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(1482794)));
            Binding bindPosition = this.PositionSelect.txtID.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(184046)));
            Binding bindManager = this.ManagerSelect.txtID.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(986198)));
            Binding bindJob = this.JobSelect.txtID.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(986173)));
            Binding bindLevel = this.LevelCombo.ComboBox.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(1632973)));
            Binding bindTable = this.TableMruEdit.MruEdit.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1632668)));
            Binding bindPositionText2 = this.positionText2.Textbox.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(7710)));
            // The date editors bind through their DateTime inner control, while text and select
            // fields bind through Textbox or txtID.
            Binding bindPositionDate2 = this.positionDate2.DateTime.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(639)));
            Binding bindPositionText3 = this.positionText3.Textbox.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(1632598)));
            Binding bindPositionDate3 = this.positionDate3.DateTime.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(1632631)));
            Binding bindPositionDate1 = this.positionDate1.DateTime.DataBindings.Add(StringTable.Get(535), pHr_Position.DataSet, StringJoiner.Concat(pHr_Position.TableName, StringTable.Get(662)));
            // The checkbox binds its inner CheckBox to the column, so that column has to convert
            // to the bound property's type.
            Binding bindCheck1 = this.checkBox1.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1632575)));
            Binding bindRank = this.RankCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(912240)));
            Binding bindTextField4 = this.textField4.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1632695)));
            Binding bindDateField5 = this.dateField5.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1632750)));
            Binding bindTextField5 = this.textField5.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1632809)));
            Binding bindDateField4 = this.dateField4.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1632858)));
            // Text fields 6 to 10 are bound in no numeric order. Each field's column comes only
            // from its own StringTable entry, so reordering these lines changes nothing.
            Binding bindTextField10 = this.textField10.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1616002)));
            Binding bindTextField8 = this.textField8.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1616033)));
            Binding bindTextField7 = this.textField7.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1616064)));
            Binding bindTextField6 = this.textField6.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1632911)));
            // The last binding. SetControls runs after this method in both editing constructors,
            // so it sees every binding already in place.
            Binding bindTextField9 = this.textField9.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1632942)));
        }

        #endregion
    }
}
