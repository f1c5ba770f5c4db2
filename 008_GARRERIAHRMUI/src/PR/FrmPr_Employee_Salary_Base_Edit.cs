/*
 * Shows a grid of employees in which each configured salary field appears twice: once as the
 * current value and once under the same name with _NS as the new value. Users edit the new values
 * one cell at a time or in bulk, then the form saves them and offers to print the selected
 * employees. The parameterised constructors check data permission through CheckSecUser and then
 * build the form in order: LoadData creates or refreshes the Pr_Employee_Salary_Base_Edit object,
 * BindGrid defines the columns from the salary column configuration, and LayoutGrid applies the
 * stored layout and the permitted column list held in Rows. Edits from GridValidatingCell,
 * GridTextBoxLookup and the context menu land in DataRows, and most of them are followed by
 * PR_EMP.Check_Change. IsPermit and Var_SP are set by BindGrid, and Default_Status is set by
 * LoadLayout; later layout and filter code reads all three.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Global.Core;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Summary description for FrmPr_Employee_Salary_Base_Edit.
    /// </summary>   
    public partial class FrmPr_Employee_Salary_Base_Edit : GARRERIA.Base.Forms.FrmDataEditList
    {

        #region Member
        /// <summary>
        /// Typed reference to the same business object that DataObject holds. It is null until the
        /// first LoadData call creates both, and every later LoadData call reuses it.
        /// </summary>
        private Pr_Employee_Salary_Base_Edit PR_EMP;
        /// <summary>
        /// Both flags start false and only BindGrid sets them, when the salary column configuration
        /// lists the switch type and switch reason fields. The switch columns and their lookup
        /// lists are set up only when both flags are true.
        /// </summary>
        private bool IsPermit, Var_SP;
        /// <summary>
        /// Permission row returned by CheckSecUser. LayoutGrid reads its column-name list to decide
        /// which salary columns count as permitted, so this row must be set before the grid is laid
        /// out.
        /// </summary>
        private DataRow Rows;
        /// <summary>
        /// Copied to PR_EMP.IS_NS on every reload after the first. Only the third constructor sets
        /// it.
        /// </summary>
        private bool _is_ns;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton GARRERIAButton5;
        private GARRERIADateCom GARRERIADateCom1;
        private GARRERIADateCom GARRERIADateCom3;
        private GARRERIATextCom GARRERIATextCom1;
        private GARRERIAButton GARRERIAButton6;
        private ContextMenuStrip ContextMenuStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnu_select;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnu_remove;
        private GARRERIAComboCom cmbMode;
        private ToolStripMenuItem mnu_add;
        private ToolStripMenuItem mnu_convert;
        /// <summary>
        /// Filter condition copied to PR_EMP.Condittion before each reload. Only the third
        /// constructor gives it a value other than empty.
        /// </summary>
        private string _condittion = string.Empty;
        /// <summary>
        /// Stays empty throughout this class. Every QuyenTruyCapCot call in BindGrid receives it as
        /// its first argument.
        /// </summary>
        private string codePermit = string.Empty;
        /// <summary>
        /// Server date, fetched in the constructors. It seeds both date pickers and is the earliest
        /// expiry date that LoadData and GARRERIADateCom3_DateChanged allow.
        /// </summary>
        private DateTime selectDate = DateTime.Today;
        /// <summary>
        /// Filled by LoadLayout from Hr_Default_Values. It becomes the quoted value of the
        /// COMPANY_CODE IN-list filters in LayoutGrid and cmbMode_ComboChange, and of the
        /// GROUP_CODE lookup filter in mnu_select_Click.
        /// </summary>
        private string Default_Status = string.Empty;
        /// <summary>
        /// Data type key given to the third constructor. CheckSecUser passes it to Check_Sec_User
        /// and LoadData passes it as TypeData. It is also appended to the form Name, so
        /// GridManager, which stores layouts under this.Name, keeps a separate layout for each data
        /// type.
        /// </summary>
        private string reportOptionOne = string.Empty;
        #endregion

        #region Construction
        /// <summary>
        /// Only builds the controls. It skips the permission check, so Rows stays null and no data
        /// is loaded.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Edit()
        {
            // Creates the designer controls and wires their events, including both date pickers
            // and the mode combo.
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form without a data type, so CheckSecUser runs with an empty reportOptionOne.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Edit(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            codePermit = string.Empty;
            _condittion = string.Empty;
            selectDate = DateTime.Today;
            Default_Status = string.Empty;
            reportOptionOne = string.Empty;
            // The permission check runs before InitializeComponent. On failure the constructor
            // returns with no controls created and DialogResult set to Cancel.
            if (!CheckSecUser())
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            InitializeComponent();

            // The footer text is shown unless the user has only read permission on the salary
            // information menu.
            ShowTextFooter = (this.GARRERIAMain.Permission.GetPermission(Base_Menu.FRM_EMP_SALARY_INFORMATION) != PermissionType.READ);

            // Replaces the local DateTime.Today default with the server date.
            selectDate = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Same start-up as the constructor above, plus SetControls. Neither constructor calls
        /// LoadData or BindGrid, so IsPermit and Var_SP are still false when LoadLayout runs.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Edit(GARRERIAMain ftsmain, bool showdialog)
            : base(ftsmain, showdialog)
        {

            codePermit = string.Empty;
            _condittion = string.Empty;
            selectDate = DateTime.Today;
            Default_Status = string.Empty;
            reportOptionOne = string.Empty;
            if (!CheckSecUser())
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            InitializeComponent();

            ShowTextFooter = (this.GARRERIAMain.Permission.GetPermission(Base_Menu.FRM_EMP_SALARY_INFORMATION) != PermissionType.READ);

            ConfigGrid();
            selectDate = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
            LoadLayout();
            SetControls();
        }

        /// <summary>
        /// Opens a filtered list for one data type. condittion and typeData are stored before
        /// CheckSecUser because that check reads reportOptionOne, and LoadData later reads both
        /// values.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Edit(GARRERIAMain ftsmain, bool showdialog, string typeData, string condittion, bool is_ns = false)
        : base(ftsmain, showdialog)
        {

            codePermit = string.Empty;
            _condittion = string.Empty;
            selectDate = DateTime.Today;
            Default_Status = string.Empty;
            reportOptionOne = string.Empty;
            // These overwrite the defaults set just above. is_ns is false when the caller leaves
            // it out.
            _condittion = condittion;
            reportOptionOne = typeData;
            _is_ns = is_ns;
            if (!CheckSecUser())
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            InitializeComponent();

            // The suffix is added after InitializeComponent because the designer code assigns
            // Name; a suffix added earlier would be overwritten. With the designer name, typeData
            // is appended to LABEL_LIST_INCREMENT_SAL.
            this.Name = this.Name + reportOptionOne;
            // Relation key names are handed to the base form before any loading. BindTreeList keys
            // the tree by the same SYS_COMPANY name.
            RelTreeListIdField = Base_TableName.SYS_COMPANY;
            RelGridIdField = Base_TableName.SYS_COMPANY;
            ParentRelGridIdField = Base_TableName.HR_EMPLOYEE;

            ShowTextFooter = (this.GARRERIAMain.Permission.GetPermission(Base_Menu.FRM_EMP_SALARY_INFORMATION) != PermissionType.READ);
            ConfigGrid();
            // Fetched before LoadData and SetControls, because both read selectDate.
            selectDate = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
            // On this first call PR_EMP is still null, so LoadData only creates the business
            // object and sets DataObject. BindGrid then reads that object, and LoadLayout runs
            // last so the switch flags from BindGrid are already set.
            LoadData();
            BindGrid();
            SetControls();

            LoadLayout();
        }

        #endregion

        #region Methods

        #region Get Data From Business

        /// <summary>
        /// Getdata from database.
        /// </summary>
        /// <see cref="GARRERIA.Base.Classes.ObjectBase"> />
        public override void LoadData()
        {
            // First call: creates the business object in the current EditMode and keeps it both as
            // DataObject and as the typed PR_EMP. No settings are pushed to it and it is not
            // reloaded on this path.
            if (this.PR_EMP == null)
            {
                DataObject = new Pr_Employee_Salary_Base_Edit(this.GARRERIAMain, this.EditMode);
                this.PR_EMP = (Pr_Employee_Salary_Base_Edit)DataObject;
            }
            else
            {
                // Later calls copy the current condition, data type and _NS flag into the business
                // object before reloading.
                this.PR_EMP.Condittion = this._condittion;
                this.PR_EMP.TypeData = this.reportOptionOne;
                this.PR_EMP.IS_NS=this._is_ns;
                // Date_exp becomes the later of the expiry picker and the server date. An empty
                // picker, or a picker day before selectDate, yields selectDate; an equal or later
                // picker value is used as it is.
                if (GARRERIADateCom3.DateTime.EditValue != null)
                {
                    if (Convert.ToDateTime(GARRERIADateCom3.DateTime.EditValue).CompareTo(selectDate) >= 0)
                    {
                        this.PR_EMP.Date_exp = Convert.ToDateTime(GARRERIADateCom3.DateTime.EditValue);
                    }
                    else
                    {
                        this.PR_EMP.Date_exp = selectDate;
                    }
                }
                else
                {
                    this.PR_EMP.Date_exp = selectDate;
                }
                // Reloads with the settings just assigned. DataSet and DataTable then come from
                // this object, and BindGrid reads both.
                this.PR_EMP.LoadData();
            }
        }
        #endregion

        #region OverRides Methods
        /// <summary>
        /// Sets the default dates and the filter mode combo.
        /// </summary>
        public override void SetControls()
        {
            // Both pickers start at the server date. GARRERIADateCom3_DateChanged then keeps the
            // expiry picker from moving below it.
            this.GARRERIADateCom1.DateTime.EditValue = selectDate;
            this.GARRERIADateCom3.DateTime.EditValue = selectDate;

            // Three filter modes, each keyed by a table name constant. cmbMode_ComboChange
            // compares the selected key with the same constants to choose a grid filter.
            var items = new List<ItemCombobox>
                            {
                                 new ItemCombobox(Base_TableName.SYS_ORGANIZATION , GARRERIAMain.ResourceManager.GetString("LABEL_ORGANIZATION"))
                                , new ItemCombobox(Base_TableName.HR_EMPLOYEE, GARRERIAMain.ResourceManager.GetString("LABEL_EMPLOYEE"))
                                , new ItemCombobox(Base_TableName.SYS_COMPANY, GARRERIAMain.ResourceManager.GetString("LABEL_COMPANY_NAME"))
                                
                            };
            // The combo starts in the HR_EMPLOYEE mode.
            cmbMode.Set(items, Base_TableName.HR_EMPLOYEE, Base_Message.MSG_DEFAULT_INDEX_COMBO, Base_Message.MSG_DEFAULT_VALUE_COMBO);


        }

        /// <summary>
        /// Only delegates to the base form.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
        }

        #endregion

        #region Process
        /// <summary>
        /// Builds every grid column from DataObject, which must already be loaded. The switch-type
        /// setup in the middle depends on flags that the configuration loop just before it sets,
        /// and the row colouring handler is attached only after BindData.
        /// </summary>
        public void BindGrid()
        {
            try
            {
                // The grid is created over the business object's DataSet, main table and table
                // name, so every column below refers to fields of that table.
                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

                // The results of QuyenTruyCapCot are passed as the extra per-column arguments of
                // the text and combo setters. The same pattern is used for most columns below.
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_CODE), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_CODE));
                grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_SELECTED));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_NAME), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_NAME), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_NAME));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_GENDER), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_GENDER), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_GENDER));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_ID_CARD), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_ID_CARD), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_ID_CARD));
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_BIRTH_DAY));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_EMPLOYEE_HISTORY_CODE), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_EMPLOYEE_HISTORY_CODE), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_EMPLOYEE_HISTORY_CODE));
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_TAKE_DATE));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_SIGN_CONTRACT), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_SIGN_CONTRACT), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_SIGN_CONTRACT));
                // Combo columns take their items from the lookup tables of the same DataSet, here
                // SYS_DEPARTMENT, HR_JOB, HR_POSITION and HR_GROUP, and show names only.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_DEPARTMENT_CODE), DataObject.DataSet.Tables[Base_TableName.SYS_DEPARTMENT], Sys_Department.COLUMN_DEPARTMENT_CODE, Hr_Employee.COLUMN_DEPARTMENT_CODE, ComboComType.NameOnly, QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_DEPARTMENT_CODE));
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_JOB_CODE), DataObject.DataSet.Tables[Base_TableName.HR_JOB], Hr_Job.COLUMN_JOB_CODE, Hr_Employee.COLUMN_JOB_CODE, ComboComType.NameOnly, QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_JOB_CODE));
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_POSITION_CODE), DataObject.DataSet.Tables[Base_TableName.HR_POSITION], Hr_Position.COLUMN_CODE, Hr_Employee.COLUMN_POSITION_CODE, ComboComType.NameOnly, QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_POSITION_CODE));
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_DATE_OFF));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_ROOM), QuyenTruyCapCot(codePermit,Hr_Employee.COLUMN_ROOM), QuyenTruyCapCot(codePermit,Hr_Employee.COLUMN_ROOM));
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_GROUP_CODE), DataObject.DataSet.Tables[Base_TableName.HR_GROUP], Hr_Group.COLUMN_GROUP_CODE, Hr_Employee.COLUMN_GROUP_CODE, ComboComType.NameOnly, QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_GROUP_CODE));

                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_TIME_DELETE));
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_DATE_HIRE));
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_DATE_OFF));
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_DATE_EFFECTIVE));
                // The expiration date is a date-time column. GridValidatingCell recalculates it
                // when the effective date or the month interval changes.
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_EXPIRATION_DATE), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_EXPIRATION_DATE), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_EXPIRATION_DATE));

                // Precision passed to SetNumberColumn. It is reset to 1 for every numeric
                // configuration row, so a field without a matching key row gets 1.
                int ct = 1;
                // Each configured salary field yields two columns of the same editor type: the
                // field itself and the field name with _NS appended.
                foreach (DataRow row in DataObject.DataSet.Tables[Base_TableName.HR_SALARY_COLUMN_CONFIG].Rows)
                {
                    // Bool and int field types both become check columns.
                    if (row[Pr_Salary_Column_Config.COLUMN_FIELD_TYPE].ToString().Equals(Base_DefineValue.DATATYPE_BOOL) ||
                        row[Pr_Salary_Column_Config.COLUMN_FIELD_TYPE].ToString().Equals(Base_DefineValue.DATATYPE_INT))
                    {
                        grid.SetCheckColumn(DataObject.GetFieldInfo(row[Pr_Salary_Column_Config.COLUMN_FIELD_NAME].ToString()));
                        grid.SetCheckColumn(DataObject.GetFieldInfo(row[Pr_Salary_Column_Config.COLUMN_FIELD_NAME].ToString() + "_NS"));
                    }
                    else
                    {
                        // Looks the field up by the table's two-part key, 0 plus the field name.
                        // When no row matches, ct stays 1; otherwise ct takes that row's rounding
                        // value.
                        DataRow rows = DataObject.DataSet.Tables[Base_TableName.HR_SALARY_COLUMN_CONFIG].Rows.Find(new object[] { 0, row[Pr_Salary_Column_Config.COLUMN_FIELD_NAME].ToString() });
                        ct = 1;
                        if (rows != null)
                        {
                            ct = Convert.ToInt32(rows[Pr_Salary_Column_Config.COLUMN_ROUND]);
                        }
                        // The current column and the _NS column share one precision, so both
                        // values are shown alike.
                        grid.SetNumberColumn(DataObject.GetFieldInfo(row[Pr_Salary_Column_Config.COLUMN_FIELD_NAME].ToString()), ct);
                        grid.SetNumberColumn(DataObject.GetFieldInfo(row[Pr_Salary_Column_Config.COLUMN_FIELD_NAME].ToString() + "_NS"), ct);
                        // Only numeric fields can set these flags; a switch field typed as bool or
                        // int leaves them false.
                        if (row[Pr_Salary_Column_Config.COLUMN_FIELD_NAME].ToString().Equals(Pr_Employee_Salary_Group.COLUMN_SWITCH_TYPE))
                        {
                            IsPermit = true;
                        }
                        if (row[Pr_Salary_Column_Config.COLUMN_FIELD_NAME].ToString().Equals(Pr_Employee_Salary_Group.COLUMN_SWITCH_REASON))
                        {
                            Var_SP = true;
                        }
                    }

                }

                // The switch lookup lists are loaded into the DataSet only when both switch fields
                // are configured, and before the combo columns read them.
                if (IsPermit && Var_SP)
                {
                    this.DataObject.LoadOtherDm(Base_TableName.HR_SWITCH_TYPE);
                    this.DataObject.LoadOtherDm(Base_TableName.HR_SWITCH_REASON);


                    // The switch type code column is first set up as a combo over HR_SWITCH_TYPE
                    // and then as a text column, using the same field info both times.
                    grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Switch_Type.COLUMN_SWITCH_TYPE_CODE), DataObject.DataSet.Tables[Base_TableName.HR_SWITCH_TYPE], Hr_Switch_Type.COLUMN_SWITCH_TYPE_CODE, Hr_Switch_Type.COLUMN_SWITCH_TYPE_CODE, ComboComType.NameOnly, QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_SWITCH_TYPE));
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Switch_Type.COLUMN_SWITCH_TYPE_CODE), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCH_TYPE_CODE), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCH_TYPE_CODE));
                    grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_SWITCH_TYPE));
                    grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_SWITCH_TYPE), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_SWITCH_TYPE), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_SWITCH_TYPE));
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NAME), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NAME), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NAME));
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NAME_2), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NAME_2), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NAME_2));
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NAME_3), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NAME_3), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NAME_3));
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NOTE), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NOTE), QuyenTruyCapCot(codePermit, Hr_Switch_Type.COLUMN_SWITCHH_TYPE_NOTE));
                    // The switch reason field is set up as a lookup text column, like the switch
                    // type field above it.
                    grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_SWITCH_REASON));
                }

                // Step, rank and the year and month intervals are numeric. GridValidatingCell uses
                // MONTH_BETWEEN_INCREMENT to move the expiration date.
                grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_STEP));
                grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_RANK));
                grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_YEAR_BETWWEEN_INCREMENT));
                grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_MONTH_BETWEEN_INCREMENT));

                // Group salary codes use a combo over HR_GROUP_SALARY. GridTextBoxLookup and
                // GridValidatingCell fill the name, order and lever columns below from the same
                // table.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_CODE), DataObject.DataSet.Tables[Base_TableName.HR_GROUP_SALARY], Hr_Group_Salary.COLUMN_GROUP_SALARY_CODE, Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_CODE, ComboComType.NameOnly, QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_CODE));
                grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_NAME), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_NAME), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_NAME));
                grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_SALARY_GROUP_ORDER_NUMBER), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_SALARY_GROUP_ORDER_NUMBER), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_SALARY_GROUP_ORDER_NUMBER));
                grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_SALARY_LEVER), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_SALARY_LEVER), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_SALARY_LEVER));
                grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_SALARY_LEVER_ORDER_NUMBER), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_SALARY_LEVER_ORDER_NUMBER), QuyenTruyCapCot(codePermit, Pr_Employee_Salary_Group.COLUMN_SALARY_LEVER_ORDER_NUMBER));

                // Begin, limit and contract dates are shown as plain date columns.
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_BEGIN_DATE));
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_LIMIT_DATE));
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_CONTRACT_EXP));
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_CONTRACT_REN));

                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_EMPLOYEE_ID), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_EMPLOYEE_ID), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_EMPLOYEE_ID));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_COMPANY_CODE), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_COMPANY_CODE), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_COMPANY_CODE));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.COLUMN_ORGANIZATION_CODE), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_ORGANIZATION_CODE), QuyenTruyCapCot(codePermit, Hr_Employee.COLUMN_ORGANIZATION_CODE));
                grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_DATE_WORK_OF_HOURLY_WAGE));
                grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_DATE_CHAGED_SENIORITY_ALLOWANCE));
                // The update salary date is shown as day/month/year.
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Group.COLUMN_UPDATE_SALARY_DATE),"dd/MM/yyyy");

                // BindData runs only after every column has its editor.
                grid.BindData();
                grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
            }
            catch (Exception ex)
            {
                // A failure while building the columns is shown as a message and stops the
                // remaining setup, including the row colouring handler.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds the company tree from the SYS_COMPANY table, with SYS_COMPANY as the node key and
        /// SYS_COMPANY_UPPER as the parent key. The tree is bound even though LoadLayout hides it.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[Base_TableName.SYS_COMPANY],
                Base_TableName.SYS_COMPANY,
                Base_TableName.SYS_COMPANY_UPPER);

            treeList.SetTextColumn(DataObject.GetFieldInfo(Base_TableName.SYS_COMPANY), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Base_TableName.SYS_COMPANY_UPPER), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Base_TableName.SYS_COMPANY_NAME), true);
            treeList.BindData();
        }
        /// <summary>
        /// Loads the layout.
        /// </summary>
        /// <see cref="GARRERIA.Base.Controls.DataGrid"> />   
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            try
            {
                // Read before anything else in the layout. The mode filters and LayoutGrid later
                // read Default_Status.
                Default_Status = Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
                // The tree panel is hidden but the tree is still built, and its first node is
                // focused when it has any nodes.
                this.ShowTreeList = false;

                BindTreeList();
                ConfigTreeList();

                if (this.treeList.Nodes.Count > 0)
                {
                    this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
                }

                // The auto filter row and the group panel are switched off; LayoutGrid switches
                // the auto filter row off again.
                grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
                grid.ViewGrid.OptionsView.ShowGroupPanel = false;

                // Attaching the strip here is what lets SaveLayout index grid.ContextMenuStrip and
                // ContextMenuStrip1 as one and the same menu.
                grid.ContextMenuStrip = this.ContextMenuStrip1;

                base.LoadLayout(ftsmain);
                // Set after base.LoadLayout returns, and so are the toolbar visibilities below.
                this.ShowContextMenu = false;

                // Save, new, copy and delete toolbar buttons are hidden. In this class, saving
                // happens through InsertUpdateData in mnu_add_Click_1.
                this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // IsPermit and Var_SP are set only in BindGrid, so the switch columns appear here
                // only when BindGrid has already run.
                if (IsPermit && Var_SP)
                {
                    this.grid.ViewGrid.Columns["SWITCH_TYPE"].Visible = true;
                    this.grid.ViewGrid.Columns["SWITCH_TYPE"].OptionsColumn.AllowEdit = true;
                    this.grid.ViewGrid.Columns["SWITCH_REASON"].Visible = true;
                    this.grid.ViewGrid.Columns["SWITCH_REASON"].OptionsColumn.AllowEdit = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Arranges the grid layout.
        /// </summary>
        /// <see cref="GARRERIA.Base.Controls.DataGrid"> />
        protected override void LayoutGrid()
        {
            // Marker appended to the captions of current-value salary columns that are not in the
            // permitted list. The same value is used for every language.
            string caption_org = "<color=0,128,0><b>Org</b></color>";
            if (this.GARRERIAMain.Language == Language.EN)
            {
                caption_org = "<color=0,128,0><b>Org</b></color>";
            }
            // The base layout runs first. The loops below then set order, width, captions and
            // editability for every column.
            base.LayoutGrid();
            // List of column names taken from the permission row. Rows must be set, which the
            // parameterised constructors do through CheckSecUser.
            string permitColumns = Rows[Sys_Group_Data_Column.COLUMN_COLUMNNAME].ToString();
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            // Reads a stored visible index for each column, with AbsoluteIndex as the default
            // argument. The next loop sets it again from LoadColumnInfo.
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                column.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, Base_TableName.SYS_INFOR_COLUMN, column.FieldName, column.AbsoluteIndex);
            }

            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                // The stored column info, loaded under this.Name, supplies order, width,
                // filtering, fixing, summary and required state.
                var info = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, Base_TableName.SYS_INFOR_COLUMN, column.FieldName);
                column.VisibleIndex = info.VisibleIndex;
                column.Width = info.Width;
                // Every column starts read-only; only the _NS branches below turn editing back on.
                column.OptionsColumn.AllowEdit = false;
                column.OptionsFilter.AllowFilter = info.Filtered;

                // Taller header row, room for the wrapped captions drawn in
                // GridColumnHeaderCustomDraw.
                this.grid.ViewGrid.ColumnPanelRowHeight = 40;

                // Salary, selection and TIME_DELETE columns can take captions from the salary
                // configuration; every other column takes its stored DisplayName.
                if ((column.FieldName.StartsWith("COL_SAL")) || (column.FieldName.Equals(Pr_Employee_Salary_Group.COLUMN_SELECTED)) || (column.FieldName.Equals(Pr_Employee_Salary_Group.COLUMN_TIME_DELETE)))
                {
                    // New-value column, such as a COL_SAL field with _NS: the _NS is removed
                    // before the permission lookup. A base name that is listed only makes the
                    // column visible and read-only. Otherwise the column gets the configured
                    // caption, its field name as tooltip, visibility and editing.
                    if (column.FieldName.IndexOf("_NS") > 0)
                    {
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.Name.Replace("_NS", ""), permitColumns))
                        {
                            column.Visible = true;
                        }
                        else
                        {
                            column.Caption =Pr_Salary_Column_Config.GetSalaryColumnName(this.DataObject.DataSet.Tables[Base_TableName.HR_SALARY_COLUMN_CONFIG], column.FieldName.Replace("_NS", ""));
                            column.ToolTip = column.FieldName;
                            column.Visible = true;
                            column.OptionsColumn.AllowEdit = true;
                        }

                    }
                    else
                    {
                        // Current-value column: a listed column is only made visible. Any other
                        // gets the configured caption with the Org marker and its field name as
                        // tooltip, and stays read-only.
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.Name, permitColumns))
                        {
                            column.Visible = true;
                        }
                        else
                        {
                            column.Caption = Pr_Salary_Column_Config.GetSalaryColumnName(this.DataObject.DataSet.Tables[Base_TableName.HR_SALARY_COLUMN_CONFIG], column.FieldName) + caption_org;
                            column.ToolTip = column.FieldName;
                            column.Visible = true;
                        }
                    }
                }
                else
                {
                    // Non-salary _NS columns are editable only when their base name is absent from
                    // permitColumns.
                    if (column.FieldName.EndsWith("_NS"))
                    {
                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.Name.Replace("_NS", ""), permitColumns))
                        {
                            column.OptionsColumn.AllowEdit = true;
                        }
                    }
                    column.Caption = info.DisplayName;
                }
                // Fixing, summaries and required highlighting come from the stored info for every
                // column.
                column.Fixed = info.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (info.IsSum)
                {
                    this.grid.SetSummary(column, info.SumType);
                }
                // Required columns get the Info system colour as their cell background.
                if (column is IRequire)
                {
                    ((IRequire)column).Require = info.Require;
                    if (((IRequire)column).Require)
                    {
                        column.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // Language-specific grid fonts for JP and LAOS.
            if (this.GARRERIAMain.Language == Language.JP)
                this.grid.SetFont(".VnTimeH");

            if (this.GARRERIAMain.Language == Language.LAOS)
                this.grid.SetFont(".VnTimeL");
            ((GridView)this.grid.ViewGrid).Columns[Pr_Employee_Salary_Group.COLUMN_COMPANY_CODE].FilterInfo = new ColumnFilterInfo(Pr_Employee_Salary_Group.COLUMN_COMPANY_CODE + " " + Base_Clause.CLAUSE_IN_LIST + " ('" + Default_Status + "')", string.Empty, Default_Status, ColumnFilterType.AutoFilter);
        }
        /// <summary>
        /// Handles the lookup on GROUP_SALARY_CODE only. The allowed codes come from
        /// GetList_Salary_Point for the focused row's employee and effective date, and an empty
        /// result shows an error naming the employee instead of opening the lookup.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals(Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_CODE))
                {
                    // Value before the lookup, kept to detect whether the user picked a different
                    // code.
                    string current_value = grid.ViewGrid.GetFocusedRowCellValue(Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_CODE).ToString();
                    string employee_value = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.COLUMN_EMPLOYEE_ID).ToString();
                    // The effective date decides which salary points are offered, so the list can
                    // differ from row to row.
                    DateTime date_value = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(Pr_Employee_Salary_Group.COLUMN_DATE_EFFECTIVE));

                    string list_salary = string.Empty;
                    list_salary = Dm_Hr_Group_Salary.GetList_Salary_Point(GARRERIAMain, employee_value, date_value);

                    if (list_salary != string.Empty)
                    {
                        // The list is used as an IN clause. Two column arrays of three entries
                        // each are passed in matching order, so the chosen entry fills the row's
                        // code and name fields.
                        this.ProcessLookupColumn(gr, textbox, Base_TableName.HR_GROUP_SALARY, Base_Clause.CLAUSE_IN + " " + list_salary + " ", nrow, ncol, new string[] { Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_CODE, Base_TableName.HR_GROUP_SALARY, Base_TableName.HR_GROUP_SALARY }, new string[] { Hr_Group_Salary.COLUMN_GROUP_SALARY_CODE, Hr_Group_Salary.COLUMN_GROUP_SALARY_NAME, Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_NAME });
                        // The expiration date is recomputed for the row after every lookup, even
                        // when the code did not change.
                        this.PR_EMP.UpdateDate_Expiration((grid.ViewGrid.GetDataRow(nrow)));
                        if (!current_value.Equals(grid.ViewGrid.GetFocusedRowCellValue(Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_CODE).ToString()))
                        {
                            // Check_Change runs only when the code differs from the value before
                            // the lookup.
                            this.PR_EMP.Check_Change(grid.ViewGrid.GetDataRow(nrow));
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("LABEL_EMPLOYEE"), GARRERIAMain.ResourceManager.GetString("MSG_EMP_SAL_2") + " `" + employee_value + "`");
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; any other exception leaves this method.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Writes the edited value straight into the row and then derives dependent values: the
        /// expiration date from EXPIRE or MONTH_BETWEEN_INCREMENT, the change check for _NS salary
        /// columns, and the group salary details for a new group code.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;
                // Date editors that carry a Tag are committed early, and only for a focused data
                // row.
                if (!(gridview.ActiveEditor is LookUpEdit))
                {
                    if (gridview.ActiveEditor is DateEdit && edit != null)
                    {
                        if (edit.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    var focusedColumn = gridview.FocusedColumn;
                                    var focusedHandle = gridview.FocusedRowHandle;
                                    this.grid.SetValue(focusedHandle, focusedColumn.FieldName, e.Value);
                                    // Ending the binding edit and calling DataObject.EndEdit
                                    // commits the value before the expiration date is computed
                                    // from it.
                                    this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                                    this.DataObject.EndEdit();
                                    if (focusedColumn.FieldName.ToUpper().Equals(Pr_Employee_Salary_Group.COLUMN_DATE_EFFECTIVE))
                                    {
                                        // For DATE_EFFECTIVE, the expiration date becomes the
                                        // effective date plus EXPIRE months. AddMonths clamps the
                                        // day, so a 31st plus 1 month lands on the 30th of a
                                        // 30-day month.
                                        int expire = Convert.ToInt32(grid.GetValue(focusedHandle, Pr_Employee_Salary_Group.COLUMN_EXPIRE));
                                        DateTime startTime = Convert.ToDateTime(grid.GetValue(focusedHandle, Pr_Employee_Salary_Group.COLUMN_DATE_EFFECTIVE));

                                        grid.SetValue(focusedHandle, Pr_Employee_Salary_Group.COLUMN_EXPIRATION_DATE, startTime.AddMonths(expire));
                                    }
                                }
                            }
                        }
                    }

                }
                // Every edit, including the date case above, is written and committed again here.
                var focusedColumn1 = gridview.FocusedColumn;
                var focusedHandle1 = gridview.FocusedRowHandle;
                grid.SetValue(focusedHandle1, focusedColumn1.FieldName, e.Value);
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                this.DataObject.EndEdit();

                // 6 is only a starting value: TryParse overwrites it, and the branch runs only
                // when parsing succeeds. Entering 6 sets the expiration date to the effective date
                // plus 6 months.
                int iExpired = 6;
                if (focusedColumn1.FieldName.Equals(Pr_Employee_Salary_Group.COLUMN_MONTH_BETWEEN_INCREMENT))
                {
                    if (int.TryParse(e.Value.ToString(), out iExpired))
                    {
                        DateTime startTime = Convert.ToDateTime(grid.GetValue(focusedHandle1, Pr_Employee_Salary_Group.COLUMN_DATE_EFFECTIVE));

                        grid.SetValue(focusedHandle1, Pr_Employee_Salary_Group.COLUMN_EXPIRATION_DATE, startTime.AddMonths(iExpired));

                    }
                }

                // Changes to a configured _NS column make PR_EMP check the row again.
                if (IsCheckChange(focusedColumn1.FieldName.ToUpper()))
                {
                    this.PR_EMP.Check_Change(grid.ViewGrid.GetDataRow(focusedHandle1));
                }

                // A new group salary code fills the name, group order number, lever and lever
                // order number from the HR_GROUP_SALARY table in the DataSet.
                if (focusedColumn1.FieldName.ToUpper().Equals(Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_CODE))
                {
                    string GroupSalaryCode = string.Empty;
                    string GroupSalaryOrderNumber = string.Empty;
                    string GroupSalaryLever = string.Empty;
                    string GroupSalaryLeverOrderNumber = string.Empty;

                    // The name is the return value; the three other details come back through out
                    // parameters.
                    GroupSalaryCode = Dm_Group_Salary.Get_Group_Salary_Name(this.DataObject.DataSet.Tables[Base_TableName.HR_GROUP_SALARY], e.Value.ToString(),
                                        out GroupSalaryOrderNumber, out GroupSalaryLever, out GroupSalaryLeverOrderNumber);

                    grid.SetValue(focusedHandle1, Pr_Employee_Salary_Group.COLUMN_GROUP_SALARY_NAME, GroupSalaryCode);
                    grid.SetValue(focusedHandle1, Pr_Employee_Salary_Group.COLUMN_SALARY_GROUP_ORDER_NUMBER, GroupSalaryOrderNumber);
                    grid.SetValue(focusedHandle1, Pr_Employee_Salary_Group.COLUMN_SALARY_LEVER, GroupSalaryLever);
                    grid.SetValue(focusedHandle1, Pr_Employee_Salary_Group.COLUMN_SALARY_LEVER_ORDER_NUMBER, GroupSalaryLeverOrderNumber);
                }

            }
            catch (GARRERIAException ex)
            {
                // As in GridTextBoxLookup, only GARRERIAException is handled here.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Paints cells row by row. _NS salary columns are coloured by comparing them with their
        /// base column, and the selection column is shaded when checked; other columns keep their
        /// default look.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    // The colour compares the proposed value with the current one. Green means a
                    // nonzero current value changed, for example 5,000 to 5,500. Red means a new
                    // value where the current one is 0, for example 0 to 3,000. A row with an
                    // empty cell is left uncoloured.
                    if (IsCheckChange(e.Column.FieldName))
                    {
                        // The current value is read from the same field name without _NS.
                        string oldText = Convert.ToString(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName.Replace("_NS", "")));
                        string newText = Convert.ToString(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                        if (oldText.Length > 0 && newText.Length > 0)
                        {
                            // The text is parsed with the current culture. Text that does not
                            // parse throws, and the exception goes to the ExceptionManager below.
                            decimal salaryOld = Convert.ToDecimal(oldText);
                            decimal salaryNew = Convert.ToDecimal(newText);
                            // Equal values, and a zero current value with a zero or negative new
                            // value, leave the cell uncoloured.
                            if (salaryOld > decimal.Zero && (salaryOld - salaryNew) != decimal.Zero)
                            {
                                e.Appearance.BackColor = Functions.String2Color("#B4FBB0"); //Xanh
                            }
                            else if (salaryOld == decimal.Zero && salaryNew > decimal.Zero)
                            {
                                e.Appearance.BackColor = Functions.String2Color("#FF8A7A"); //Đỏ
                            }
                        }
                    }
                    else if (e.Column.FieldName.Equals(Pr_Employee_Salary_Group.COLUMN_SELECTED))
                    {
                        // The flag read here is the one that PrintRecord and mnu_add_Click_1
                        // compare with -1 when they collect employees.
                        if (Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)))
                        {
                            e.Appearance.BackColor = Functions.String2Color("#FBF3D9"); //Vàng
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Painting errors go to the ExceptionManager instead of stopping the grid from
                // drawing.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Wraps every header and draws _NS headers in blue italics so new-value columns stand
        /// apart from current ones. Errors while drawing are ignored.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    if (e.Column.FieldName.EndsWith("_NS"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #region Definition

        #region show Form LIST
        /// <summary>
        /// One click handler serves all four menu items and branches on the sender's Name.
        /// mnu_remove writes a value into the focused column of the selected rows. mnu_add copies
        /// TIME_DELETE into DATE_EFFECTIVE and mnu_convert copies DATE_HIRE into DATE_EFFECTIVE.
        /// mnu_select matches no case and does nothing.
        /// </summary>
        private void mnu_select_Click(object sender, System.EventArgs e)
        {
            try
            {
                int[] rows = this.grid.ViewGrid.GetSelectedRows();
                string employee = "";
                string column_name = this.grid.CurrentColumnName;
                // The focused column's editability decides whether mnu_remove may write to it.
                bool AllEdit = this.grid.ViewGrid.Columns[column_name].OptionsColumn.AllowEdit;

                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    employee = this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.COLUMN_CODE).ToString();
                }

                // Nothing happens unless a focused data row has an employee code.
                if (employee.Equals(string.Empty))
                {
                    return;
                }
                string ctl_name = ((ToolStripMenuItem)sender).Name;
                switch (ctl_name)
                {
                    case "mnu_remove":

                        #region Edit
                        if (AllEdit)
                        {
                            // Columns with a ButtonEdit editor take a code chosen from a lookup
                            // table; other columns take a typed value or a percentage.
                            if (this.grid.ViewGrid.Columns[column_name].ColumnEdit.EditorTypeName.ToString().Equals("ButtonEdit"))
                            {
                                #region Search
                                try
                                {
                                    DataSet dt = this.PR_EMP.DataSet;
                                    string tableName = string.Empty;
                                    string fieldName = string.Empty;
                                    string find_Name = string.Empty;
                                    ListType list = ListType.GRID;
                                    string colNameUpper = column_name.ToUpper();


                                    // The lookup table depends on the column. EMPLOYEE_ID uses
                                    // companies and writes a company name as well only in
                                    // multi-organization mode. JOB_CODE uses HR_JOB with a second
                                    // target field. GROUP_CODE passes a company filter as
                                    // fieldName. Any other column leaves tableName empty and
                                    // nothing changes.
                                    if (colNameUpper.Equals(Hr_Employee.COLUMN_EMPLOYEE_ID))
                                    {
                                        if (this.GARRERIAMain.IsMultiOrganization)
                                        {
                                            tableName = (Base_TableName.SYS_COMPANY);
                                            fieldName = Base_Career_Path.COLUMN_COMPANY_CODE;
                                            find_Name = Sys_Company.COLUMN_COMPANY_NAME;
                                            list = ListType.GRID;
                                        }
                                        else
                                        {
                                            tableName = (Base_TableName.SYS_COMPANY);
                                            fieldName = Base_Career_Path.COLUMN_COMPANY_CODE;
                                            list = ListType.GRID;
                                        }
                                    }
                                    else if (colNameUpper.Equals(Hr_Employee.COLUMN_JOB_CODE))
                                    {
                                        tableName = (Base_TableName.HR_JOB);
                                        find_Name = Hr_Job.COLUMN_JOB_CODE;
                                        fieldName = Base_Career_Path.COLUMN_COMPANY_CODE;
                                        list = ListType.GRID;
                                    }
                                    else if (colNameUpper.Equals(Hr_Employee.COLUMN_GROUP_CODE))
                                    {
                                        tableName = (Base_TableName.HR_GROUP);
                                        fieldName = Pr_Employee_Salary_Group.COLUMN_COMPANY_CODE + " " + Base_Clause.CLAUSE_IN_LIST + " ('" + Default_Status + "')";
                                    }

                                    if (!tableName.Equals(string.Empty))
                                    {
                                        if (rows.Length != 0)
                                        {
                                            // Selected rows are gathered as DataRow objects,
                                            // skipping negative handles such as group rows, before
                                            // the dialog opens.
                                            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
                                            for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                                            {
                                                if (rows[i] >= 0)
                                                {
                                                    arrayList.Add(grid.ViewGrid.GetDataRow(rows[i]));
                                                }
                                            }

                                            // The dialog receives the whole DataSet, the lookup
                                            // table name, the list type and the field or filter
                                            // chosen above.
                                            FrmAdd_Value_Column_Pr dlg = new FrmAdd_Value_Column_Pr(this.GARRERIAMain, dt, tableName, list, fieldName);
                                            dlg.ShowDialog();
                                            if (dlg.DialogResult == DialogResult.OK)
                                            {
                                                // The result is split on ';', and anything other
                                                // than exactly two parts is ignored. The first part
                                                // goes into the focused column, the second into
                                                // find_Name when that is set.
                                                string[] values = dlg.value.ToString().Split(new char[] { ';' });
                                                if (values.Length == 2)
                                                {
                                                    try
                                                    {
                                                        // BeginUpdate holds back repainting while the rows
                                                        // change, and the finally block always ends it, even
                                                        // when a write throws.
                                                        this.grid.ViewGrid.BeginUpdate();
                                                        for (int i = 0; i < arrayList.Count; i++)
                                                        {
                                                            DataRow r = (DataRow)arrayList[i];
                                                            r[column_name] = values[0].ToString();
                                                            if (!find_Name.Equals(string.Empty))
                                                            {
                                                                r[find_Name] = values[1].ToString();
                                                            }
                                                            r.EndEdit();
                                                            // Every changed row is checked again by PR_EMP.
                                                            this.PR_EMP.Check_Change(r);
                                                        }
                                                    }
                                                    finally
                                                    {
                                                        this.grid.ViewGrid.EndUpdate();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                                }
                                #endregion
                            }
                            else
                            {
                                #region Mutil
                                // Without selected rows the menu does nothing.
                                if (rows.Length == 0)
                                {
                                    break;
                                }
                                System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
                                for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (rows[i] >= 0)
                                    {
                                        arrayList.Add(grid.ViewGrid.GetDataRow(rows[i]));
                                    }
                                }

                                GridColumn column = this.grid.ViewGrid.Columns[column_name];

                                // For other editors the dialog is built from the column itself and
                                // returns either a value or a percentage.
                                FrmAdd_Value_Column_Pr dlg = new FrmAdd_Value_Column_Pr(this.GARRERIAMain, column);
                                dlg.ShowDialog();
                                if (dlg.DialogResult == DialogResult.OK)
                                {
                                    try
                                    {
                                        this.grid.ViewGrid.BeginUpdate();
                                        for (int i = 0; i < arrayList.Count; i++)
                                        {
                                            DataRow r = (DataRow)arrayList[i];
                                            // A positive value_percent raises each row's own
                                            // value: 1,000 with 0.1 becomes 1,000 + 100 = 1,100.
                                            // Otherwise the dialog's value replaces the cell in
                                            // every selected row.
                                            if (dlg.value_percent > 0)
                                            {
                                                r[column_name] = Convert.ToDecimal(r[column_name]) + (Convert.ToDecimal(r[column_name]) * dlg.value_percent);
                                            }
                                            else
                                            {
                                                r[column_name] = dlg.value;
                                            }
                                            r.EndEdit();
                                            this.PR_EMP.Check_Change(r);
                                        }
                                    }
                                    finally
                                    {
                                        this.grid.ViewGrid.EndUpdate();
                                    }
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // Read-only columns only get an error message.
                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetString("MSG_EMP_SAL_1"), this.GARRERIAMain.ResourceManager.GetString("MSG_EMP_SAL_3"));
                        }
                        #endregion Edit
                        break;

                    // Copies TIME_DELETE into DATE_EFFECTIVE for each selected data row. Unlike
                    // mnu_remove, this branch does not call PR_EMP.Check_Change.
                    case "mnu_add":
                        if (rows.Length != 0)
                        {
                            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
                            for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (rows[i] >= 0)
                                {
                                    arrayList.Add(grid.ViewGrid.GetDataRow(rows[i]));
                                }
                            }
                            try
                            {
                                this.grid.ViewGrid.BeginUpdate();
                                for (int i = 0; i < arrayList.Count; i++)
                                {
                                    DataRow r = (DataRow)arrayList[i];
                                    r[Pr_Employee_Salary_Group.COLUMN_DATE_EFFECTIVE] = r[Pr_Employee_Salary_Group.COLUMN_TIME_DELETE];
                                    r.EndEdit();
                                }
                            }
                            finally
                            {
                                this.grid.ViewGrid.EndUpdate();
                            }
                        }
                        break;

                    // Works like mnu_add but copies DATE_HIRE into DATE_EFFECTIVE.
                    case "mnu_convert":
                        if (rows.Length != 0)
                        {
                            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
                            for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (rows[i] >= 0)
                                {
                                    arrayList.Add(grid.ViewGrid.GetDataRow(rows[i]));
                                }
                            }
                            try
                            {
                                this.grid.ViewGrid.BeginUpdate();
                                for (int i = 0; i < arrayList.Count; i++)
                                {
                                    DataRow r = (DataRow)arrayList[i];
                                    r[Pr_Employee_Salary_Group.COLUMN_DATE_EFFECTIVE] = r[Pr_Employee_Salary_Group.COLUMN_DATE_HIRE];
                                    r.EndEdit();
                                }
                            }
                            finally
                            {
                                this.grid.ViewGrid.EndUpdate();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// Check user nhan vien
        /// </summary>
        /// <returns></returns>
        private bool CheckSecUser()
        {
            // Check_Sec_User receives reportOptionOne, so the data type must be stored before this
            // runs. The returned row is kept in Rows for LayoutGrid.
            Rows = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(this.GARRERIAMain, this.reportOptionOne);
            // A missing row or a false PERMIT value shows an error and returns false, and the
            // constructors then cancel.
            if (Rows == null || !Convert.ToBoolean(Rows[Sys_Group_Data_Column.COLUMN_PERMIT]))
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetString("LABEL_EMPLOYEE_CODE"), this.GARRERIAMain.ResourceManager.GetString("MESSAGE_NOT_USER_DATA"));
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Checks whether the column is the new-salary column of a configured salary field.
        /// </summary>
        /// <param name="Column"></param>
        /// <returns></returns>
        private bool IsCheckChange(string Column)
        {
            // Scans the salary configuration, skipping deleted rows. With a configured field X,
            // the name X_NS returns true and X itself returns false. The comparison is exact and
            // case-sensitive, and RowCellStyle runs it for each painted cell.
            foreach (DataRow row in DataObject.DataSet.Tables[Base_TableName.HR_SALARY_COLUMN_CONFIG].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Column.Equals(row[Pr_Salary_Column_Config.COLUMN_FIELD_NAME].ToString() + "_NS"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override ChangedStatus CheckChanged()
        {
            // Always tells the base form there is no change, whatever was edited in the grid.
            return ChangedStatus.NotChanged;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through the shared dictionary helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-detail form type through the HRM dictionary helper.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Prints the employees whose SELECTED flag is -1 and passes their codes as a quoted,
        /// comma-separated list: selected codes A and B give 'A','B' once the trailing comma is
        /// cut. With no selection nothing opens, and the method does nothing while printing is
        /// disabled.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            {
                string employeeCode = string.Empty;
                try
                {

                    foreach (DataRow row in this.DataObject.DataTable.Rows)
                    {
                        // Deleted rows are skipped because their current field values cannot be
                        // read.
                        if ((int)row.RowState != (int)DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(row[Pr_Employee_Salary_Group.COLUMN_SELECTED]) == Convert.ToInt16("-1"))
                            {
                                employeeCode = employeeCode + "'" + row[Hr_Employee.COLUMN_CODE].ToString().Trim() + "',";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If reading a row throws, the error is shown and the codes gathered before
                    // that row are still printed.
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }
                if (employeeCode.Length > 0)
                {
                    // Removes the trailing comma left by the loop.
                    employeeCode = employeeCode.Substring(0, employeeCode.Length - 1);
                    DialogResult dres = new FrmPr_Employee_Salary_Base_Print(GARRERIAMain, string.Empty, string.Empty, employeeCode).ShowDialog();
                }
            }
        }


        /// <summary>
        /// Runs when GARRERIAButton5 is clicked. It filters the grid and asks for confirmation,
        /// then saves all rows through PR_EMP.InsertUpdateData. It reports how many employees are
        /// selected, offers to print them and sets DialogResult to OK. Only a Yes answer passes the
        /// confirmation; No or Cancel leaves the filters in place and saves nothing.
        /// </summary>
        private void mnu_add_Click_1(object sender, EventArgs e)
        {
            ((GridView)this.grid.ViewGrid).Columns[Pr_Employee_Salary_Group.COLUMN_SELECTED].FilterInfo = new ColumnFilterInfo(Pr_Employee_Salary_Group.COLUMN_GROUP_DEPARTMENT_CODE + " " + Base_Clause.CLAUSE_IS_NULL);
            ((GridView)this.grid.ViewGrid).Columns[Pr_Employee_Salary_Group.COLUMN_DATE_EFFECTIVE].FilterInfo = new ColumnFilterInfo(Pr_Employee_Salary_Group.COLUMN_DATE_EFFECTIVE + " IS NOT NULL");

            // Summaries are recalculated for the new filters before the question is shown.
            this.grid.ViewGrid.UpdateSummary();

            if (GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.ResourceManager.GetString("MSG_AFTER_CONFIG"), Base_Message.MSG_APP_TITLE_01) == DialogResult.Yes)
            {
                string empCodeArrange = string.Empty;
                // Counts the selected employees for the print question.
                int cnt = 0;

                try
                {
                    foreach (DataRow row in this.DataObject.DataTable.Rows)
                    {
                        if ((int)row.RowState != (int)DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(row[Pr_Employee_Salary_Group.COLUMN_SELECTED]) == Convert.ToInt16("-1"))
                            {
                                empCodeArrange = empCodeArrange + "'" + row[Hr_Employee.COLUMN_CODE].ToString().Trim() + "',";
                                cnt += 1;
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }

                // The save runs whether or not any row is selected; only the messages below depend
                // on the selection.
                this.PR_EMP.InsertUpdateData();

                if (empCodeArrange.Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("MSG_PHIEUIN_FINISH"), GARRERIAMain.ResourceManager.GetString("MSG_PHIEUIN_FINISH2"));
                    // The trailing comma is removed before the list is shown and passed to the
                    // print form.
                    empCodeArrange = empCodeArrange.Remove(empCodeArrange.Length - 1);

                    if (GARRERIAMessageBox.ShowYesNoMessage(
                        this.GARRERIAMain.ResourceManager.GetString("MSG_PHIEUIN_FINISH6") + " " + cnt.ToString() + " " + this.GARRERIAMain.ResourceManager.GetString("MSG_PHIEUIN_FINISH3") + " " + empCodeArrange) == DialogResult.Yes
                        )
                    {
                        DialogResult dres = new FrmPr_Employee_Salary_Base_Print(GARRERIAMain, string.Empty, string.Empty, empCodeArrange).ShowDialog();
                    }
                }
                else
                {
                    // With no selected rows, the error message replaces the print question.
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetString("MSG_PHIEUIN_FINISH4"), this.GARRERIAMain.ResourceManager.GetString("MSG_PHIEUIN_FINISH5"));
                }
                // Setting DialogResult closes the form when it was opened as a modal dialog.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Passes the new effective date to PR_EMP, which must already exist. Convert.ToDateTime
        /// turns a null picker value into DateTime.MinValue.
        /// </summary>
        private void GARRERIADateCom1_DateChanged(object sender, EventArgs e)
        {
            DateTime val = Convert.ToDateTime(this.GARRERIADateCom1.DateTime.EditValue);
            this.PR_EMP.UpdateDate_Effective(val);
        }

        /// <summary>
        /// Keeps the expiry picker on or after the server date: a day before selectDate snaps back
        /// to selectDate, and an empty picker is left alone.
        /// </summary>
        private void GARRERIADateCom3_DateChanged(object sender, EventArgs e)
        {
            if (GARRERIADateCom3.DateTime.EditValue != null)
            {
                if (Convert.ToDateTime(GARRERIADateCom3.DateTime.EditValue).CompareTo(selectDate) < 0)
                {
                    this.GARRERIADateCom3.DateTime.EditValue = selectDate;
                }
            }
        }

        /// <summary>
        /// Handles the OK button. When the EMPLOYEE_ID column is visible and the employee code box
        /// holds a value, it writes the trimmed text into EMPLOYEE_ID for every row handle from 0
        /// to RowCount - 1. Any error is swallowed.
        /// </summary>
        private void Cmb_Item_ChangeEditValue(object sender, EventArgs e)
        {
            try
            {
                if(this.grid.ViewGrid.Columns["EMPLOYEE_ID"].Visible == true)
                {
                    if (this.GARRERIATextCom1.Textbox.EditValue != null && this.GARRERIATextCom1.Textbox.EditValue != DBNull.Value)
                    {
                        string val = this.GARRERIATextCom1.Textbox.EditValue.ToString().Trim();
                        for (int i = 0, cnt = this.Grid.ViewGrid.RowCount; i < cnt; i += 1)
                        {
                            this.Grid.ViewGrid.SetRowCellValue(i, "EMPLOYEE_ID", val);
                        }
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Sets the grid filter for the chosen mode. SYS_ORGANIZATION shows all rows, HR_EMPLOYEE
        /// keeps rows whose COMPANY_CODE is in Default_Status, and SYS_COMPANY also requires
        /// TIME_DELETE to be empty. Each branch first clears earlier column filters so the modes do
        /// not stack, then recalculates the summaries.
        /// </summary>
        private void cmbMode_ComboChange(object sender, EventArgs e)
        {
            string mode = cmbMode.ComboBox.EditValue.ToString();
            if (mode.Equals(Base_TableName.SYS_ORGANIZATION))
            {
                ((GridView)this.grid.ViewGrid).ClearColumnsFilter();
                this.grid.ViewGrid.UpdateSummary();
                return;
            }

            if (mode.Equals(Base_TableName.HR_EMPLOYEE))
            {
                ((GridView)this.grid.ViewGrid).ClearColumnsFilter();
                ((GridView)this.grid.ViewGrid).ActiveFilterString = Pr_Employee_Salary_Group.COLUMN_COMPANY_CODE + " " + Base_Clause.CLAUSE_IN_LIST + " ('" + Default_Status + "')";
                this.grid.ViewGrid.UpdateSummary();
                return;
            }

            if (mode.Equals(Base_TableName.SYS_COMPANY))
            {
                ((GridView)this.grid.ViewGrid).ClearColumnsFilter();
                ((GridView)this.grid.ViewGrid).ActiveFilterString = Pr_Employee_Salary_Group.COLUMN_TIME_DELETE + " " + Base_Clause.CLAUSE_IS_NULL
                    + " " + Base_Clause.CLAUSE_AND + " " + Pr_Employee_Salary_Group.COLUMN_COMPANY_CODE + " " + Base_Clause.CLAUSE_IN_LIST + " ('" + Default_Status + "')";
                this.grid.ViewGrid.UpdateSummary();
            }
        }

        /// <summary>
        /// After the base layout save, stores each non-separator item of ContextMenuStrip1 under
        /// CONTEXT_MENU with its name, Available state, width and image index. With the designer
        /// menu that is four items, because the two separators are skipped.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (this.ContextMenuStrip1 != null)
            {
                ToolStripItem item = null;
                for (int i = 0; i < this.ContextMenuStrip1.Items.Count; i++)
                {
                    // grid.ContextMenuStrip is the same strip once LoadLayout has run, so the
                    // index matches ContextMenuStrip1.
                    if (!(this.grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        item = this.ContextMenuStrip1.Items[i];
                        this.GARRERIAMain.GridManager.SaveColumnInfo(this.Name, "CONTEXT_MENU", item.Name, false, item.Available, item.Width, item.ImageIndex, 0, false, false, false, "MENU", "");
                    }
                }
            }
        }
    }
}
