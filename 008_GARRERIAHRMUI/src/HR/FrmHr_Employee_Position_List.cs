/*
 * Shows one employee's position records in a grid. It does not edit them in place: it returns the
 * chosen row to its caller through ResultRowUpdate and DialogResult. The constructors load the
 * data object, bind and configure the grid columns, and then restore the layout. LoadData chooses
 * how the Hr_Employee_Position data object is built, based on the form Mode, and keeps it in
 * mHr_Employee_Position. ShowFormEditor, UpdateDeletedRecord and PrintRecord all read that field
 * and the focused grid row. Add and edit end with DialogResult.OK, and delete ends with
 * DialogResult.Yes, each after a security check for that action.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using System.Data.OleDb;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using System.IO;
using System.Security.Cryptography;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Position_List : FrmDataList_Layout
    {
        /// <summary>
        /// Set by LoadData only when Mode is not DataOneTable. ShowFormEditor, UpdateDeletedRecord
        /// and PrintRecord dereference it, so in DataOneTable mode it stays null unless a caller
        /// assigns this public field.
        /// </summary>
        public Hr_Employee_Position mHr_Employee_Position;

        /// <summary>
        /// Set only by the four-argument constructor and empty otherwise. LoadData uses it to pick
        /// the employee's rows, and PrintRecord passes it to the print form.
        /// </summary>
        String _employeeID = String.Empty;
        /// <summary>
        /// The row handed back to the caller: a row from AddNew when adding, the focused row when
        /// editing, or the row matched by ROW_GUID when deleting.
        /// </summary>
        public DataRow ResultRowUpdate;
        string _employeeName = String.Empty;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds only the controls; no data object is loaded or bound.
        /// </summary>
        public FrmHr_Employee_Position_List()
        {
           InitializeComponent();
        }

        /// <summary>
        /// Unlike the four-argument constructor, this one calls neither LoadData nor ConfigAction,
        /// and it leaves _employeeID empty.
        /// </summary>
        public FrmHr_Employee_Position_List(GARRERIAMain ftsmain): base(ftsmain, Lookups.StringLookup.Get(783909))
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// The employee ID and name are stored before LoadData, because LoadData reads _employeeID.
        /// LoadData must also run before BindGrid, which builds columns from DataObject's tables.
        /// </summary>
        public FrmHr_Employee_Position_List(GARRERIAMain ftsmain, String tablename, String employeeId, String employeeName)  : base(ftsmain, tablename)
        {
            _employeeID = employeeId;
            Employee_Name = employeeName;
            this.MdiParent = Lookups.MdiParentHolder.MainForm;
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            this.ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Passed to the detail edit form in GetfrmDataEditDetail.
        /// </summary>
        public string Employee_Name
        {
            get { return _employeeName; }
            set { _employeeName = value; }
        }


        /// <summary>
        /// Only forwards to the base layout loading.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        /// <summary>
        /// In DataOneTable mode every call creates a new data object over the form's DataSet,
        /// filtered by _employeeID and Condition. In other modes the first call creates the object
        /// without the employee ID and keeps it in mHr_Employee_Position. Its sub-table flag is
        /// true only in DataSubTable mode. Later calls reuse that object, set its EMPLOYEE_ID to
        /// the current _employeeID and reload it.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == FormMode.DataOneTable)
            {
                DataObject = new Hr_Employee_Position(GARRERIAMain, DataSet, _employeeID, Condition);
            }
            else
            {

                if (mHr_Employee_Position == null)
                {
                    DataObject = new Hr_Employee_Position(GARRERIAMain, Mode == FormMode.DataSubTable);
                    mHr_Employee_Position = (Hr_Employee_Position) DataObject;
                }
                else
                {
                    mHr_Employee_Position.EMPLOYEE_ID = _employeeID;
                    mHr_Employee_Position.LoadData();

                }

            }
        }

        /// <summary>
        /// Opens no editor; it only prepares ResultRowUpdate for the caller and sets DialogResult.
        /// For a new record it checks add rights and appends a fresh row. For an edit it needs a
        /// focused row, checks edit rights and takes that row. If no row is focused it shows an
        /// error and returns, leaving DialogResult untouched.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            if(flgnew)
            {
                GARRERIAMain.SecurityManager.CheckSecurity(mHr_Employee_Position.GARRERIAFunction, mHr_Employee_Position.mMIRORIAFunction, DataAction.AddAction, "");
                ResultRowUpdate = mHr_Employee_Position.AddNew();

            }
            else
            {
                if (grid.ViewGrid.FocusedRowHandle < 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(30949), "BselectRow"));
                    return;
                }
                GARRERIAMain.SecurityManager.CheckSecurity(mHr_Employee_Position.GARRERIAFunction, mHr_Employee_Position.mMIRORIAFunction, DataAction.EditAction, "");
                ResultRowUpdate = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                // DataRow.SetModified only accepts rows whose state is Unchanged, so the guard
                // avoids that exception. Rows already Added or Modified keep their state, while an
                // untouched row is flagged so the caller treats it as changed.
                if (ResultRowUpdate.RowState == DataRowState.Unchanged) ResultRowUpdate.SetModified();
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// id is a ROW_GUID value. If no row is focused the method returns with only an error
        /// message. If no row matches id, ResultRowUpdate keeps whatever it held before, yet
        /// DialogResult is still set to Yes.
        /// </summary>
        public override void UpdateDeletedRecord(Object id)
        {
            if (grid.ViewGrid.FocusedRowHandle < 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(30949), "BselectRow"));
                return;
            }

            GARRERIAMain.SecurityManager.CheckSecurity(mHr_Employee_Position.GARRERIAFunction, mHr_Employee_Position.mMIRORIAFunction, DataAction.DeleteAction, "");

            // Rows.Find searches by the table's primary key. The key is switched to ROW_GUID just
            // for the lookup and then put back, so other code that relies on the original key is
            // unaffected.
            DataColumn[] tmppk = DataObject.DataTable.PrimaryKey;
            DataObject.DataTable.PrimaryKey = new DataColumn[1] { DataObject.DataTable.Columns["ROW_GUID"] };

            DataRow find = DataObject.DataTable.Rows.Find(id);

            DataObject.DataTable.PrimaryKey = tmppk;

            if (find != null)
            {
                ResultRowUpdate = find;
            }
            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Creates the grid over the data object's DataSet and table, then gives each field its
        /// editor type from its field info. Combo columns draw their items from other tables in the
        /// same DataSet (fw_sys_user, app_param_temp, HR_CER_TITLE, HR_CONTRACT_TYPE,
        /// hr_payroll_level, hr_lkpayroll_rank_alias), so those tables must already be loaded.
        /// BindData comes last, after every column is set up.
        /// </summary>
        public override void BindGrid()
        {
            short fractionalController = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("FractionalController"));

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("ROW_GUID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("FULL_NAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORG_CODE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("DOCUMENT_NO"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("DOCUMENT_DATE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("EFFECTIVE_START_DATE"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("EFFECTIVE_END_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DETERMING_DECISION_NO"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("DETERMING_DECISION_DATE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("EFFECTIVE_DATE_BEFORE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), true, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("IS_WORK_PCT"));

            grid.SetTextColumn(DataObject.GetFieldInfo("POSITION_ID"), true, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("CER_CLASS_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("OLD_CLASS_NAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORG_ID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS"), true, true);
            // The three user columns store an ID and display the matching username from
            // fw_sys_user.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CREATE_BY"), DataObject.DataSet.Tables["fw_sys_user"], "username", "CREATE_BY", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("UPDATE_BY"), DataObject.DataSet.Tables["fw_sys_user"], "username", "UPDATE_BY", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("USER_ID"), DataObject.DataSet.Tables["fw_sys_user"], "username", "USER_ID", ComboComType.NameOnly, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("CREATE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("UPDATE_DATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_USE"));
            grid.SetFreeComboColumn(DataObject.GetFieldInfo("ACTIVE"), DataObject.DataSet.Tables["app_param_temp"], "ACTIVE");
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ATTRIBUTE1"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("STAFFING_PLANNING_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("COMPANY_NAME"), true, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("JOB_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_NAME"), true, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("POSITION_TITLE_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("POSITION_TITLE_NAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("MANAGER"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("POSITION_PLANNING"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME_REPLACE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("DECISION_NO"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("DECISION_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("BASIC_SALARY_RATE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PERSONAL_EFFORT_ID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("DIFF_SALARY_ID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORG_ID_PARENT"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID_REPLACE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_CODE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMPANY_FULL_NAME"), true, true);
            // ROW_TIME is shown with date and time, and the system's not-valid-date value is
            // passed to mark unusable dates.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ROW_TIME"), this.GARRERIAMain.SystemVars.cGARRERIANotValidDate);
            grid.SetTextColumn(DataObject.GetFieldInfo("GUID_ROW"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMPANY_FULL_NAME"), true, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CER_TITLE_ID"), DataObject.DataSet.Tables["HR_CER_TITLE"], "CER_TITLE_NAME", "CER_TITLE_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CONTRACT_TYPE_ID"), DataObject.DataSet.Tables["HR_CONTRACT_TYPE"], "CONTRACT_TYPE_ID", "CONTRACT_TYPE_ID", ComboComType.NameOnly, true);
            // The payroll level and rank columns show the BNG_BAC_LUONG and ALIAS_RML columns of
            // their lookup tables, keyed by PAYROLL_LEVEL_ID and PAYROLL_RANK_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PAYROLL_LEVEL_ID"), DataObject.DataSet.Tables["hr_payroll_level"], "BNG_BAC_LUONG", "PAYROLL_LEVEL_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PAYROLL_RANK_ID"), DataObject.DataSet.Tables["hr_lkpayroll_rank_alias"], "ALIAS_RML", "PAYROLL_RANK_ID", ComboComType.NameOnly, true);
            grid.SetButton(DataObject.GetFieldInfo("VIEW_FILE_SCAN"), "VIEW_FILE_SCAN");
            grid.SetButton(DataObject.GetFieldInfo("VIEW_FILE_DECISION_TEMPLAT"), "VIEW_FILE_SCAN");
            grid.BindData();
        }
        /// <summary>
        /// Does nothing when no row is focused. Otherwise it passes the focused row's ROW_GUID, the
        /// employee ID and the row's effective start date to the print dialog, along with the
        /// shared data object.
        /// </summary>
        public override void PrintRecord()
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    object employee_position_id = grid.ViewGrid.GetFocusedRowCellValue("ROW_GUID");
                    object effective_start_date = grid.ViewGrid.GetFocusedRowCellValue("EFFECTIVE_START_DATE");
                    // A database null becomes DateTime.MinValue. Any other value goes through
                    // Convert.ToDateTime, which throws if the value cannot be read as a date.
                    DateTime effective_date_before = effective_start_date is DBNull ? DateTime.MinValue : Convert.ToDateTime(effective_start_date);
                    DialogResult rs = new FrmHr_Employee_Position_Print(GARRERIAMain, mHr_Employee_Position, employee_position_id,
                        _employeeID, true, effective_date_before).ShowDialog();
                }
            }
            catch (GARRERIAException f)
            {
                // Only GARRERIAException is shown as a message. Any other exception from reading
                // the row or opening the print form propagates.
                GARRERIAMessageBox.ShowErrorMessage(f.ExceptionID);
            }
        }
        /// <summary>
        /// The form type for a table name comes from the shared GetTypeDic lookup.
        /// </summary>
        public override Type GetFrmDicEditList(String tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Only constructs the detail form and stores it in the base field
        /// frmDataEditDetail_Layout; it is not shown here. The form receives this list, the
        /// new-or-edit flag, the record id, the current Condition and the employee name.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, Object id)
        {
            frmDataEditDetail_Layout = new FrmHr_Employee_Position_EditDetail(GARRERIAMain, this, isnew, true, id, Condition, Employee_Name);
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent before the base form releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container, then sets the scale mode, client size and caption from
        /// lookup values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = (AutoScaleMode)Lookups.IntLookup.Get(656172);
            this.ClientSize = new Size(Lookups.IntLookup.Get(656176), Lookups.IntLookup.Get(656180));
            this.Text = Lookups.StringLookup.Get(1708698);
        }
    }
}
