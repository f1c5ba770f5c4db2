/*
 * Lists an employee's contracts in a grid and hands a chosen row back through Current_Row and
 * DialogResult. The four-argument constructor stores the filter and employee name, then runs
 * LoadData, BindGrid, ConfigGrid, ConfigAction and LoadLayout in that order, since BindGrid reads
 * the DataObject that LoadData builds. ShowFormEditor and UpdateDeletedRecord run a security check
 * on pHr_Contract before picking a row. PrintRecord and GetfrmDataEditDetail open other forms for
 * the focused contract, passing along the stored filter or employee name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Systems;
using System.Data.SqlClient;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Contract_List : FrmDataList_Layout
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Filter value for the employee; in LIST mode it goes to the Hr_Employee_Contract
        /// constructor, otherwise it is written into pHr_Contract.EMPLOYEE_ID, and PrintRecord also
        /// passes it on.
        /// </summary>
        private string Condition_Current = String.Empty;
        string _Employee_Name = String.Empty;
        public Hr_Employee_Contract pHr_Contract;
        /// <summary>
        /// Row chosen by the last ShowFormEditor or UpdateDeletedRecord call; it is left unchanged
        /// when no row is found.
        /// </summary>
        public DataRow Current_Row;
        public string Employee_Name
        {
            set { _Employee_Name = value; }
            get { return _Employee_Name; }
        }
        #region Constructors
        public FrmHr_Employee_Contract_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Unlike the four-argument constructor, this one calls neither LoadData nor ConfigAction
        /// before binding the grid.
        /// </summary>
        public FrmHr_Employee_Contract_List(GARRERIAMain ftsmain) :
            base(ftsmain, "$this.Text")
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }
        public FrmHr_Employee_Contract_List(GARRERIAMain ftsmain, string tablename, string condition, string EmployeeName)
            : base(ftsmain, tablename, condition)
        {
            // An empty condition clears both fields, so EmployeeName is dropped; a null condition
            // takes the else branch and is stored as is.
            if (condition == "")
            {
                Condition_Current = string.Empty;
                _Employee_Name = string.Empty;
            }
            else
            {
                Condition_Current = condition;
                _Employee_Name = EmployeeName;
            }

            // Mode is only set to LIST after LoadData runs, so LoadData branches on whatever Mode
            // the base constructor left.
            InitializeComponent();
            this.LoadData();
            this.Mode = GARRERIA.Base.Classes.ListMode.LIST;
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        #endregion

        #region LoadLayout
        /// <summary>
        /// Grid-level editing follows EditEnable, each column follows ExportEnable, and then the
        /// four button columns made in BindGrid are overridden to follow PrintEnable.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.grid.ViewGrid.OptionsBehavior.Editable = this.EditEnable;

            foreach (GridColumn pColumn in this.grid.ViewGrid.Columns)
            {
                this.grid.ViewGrid.Columns[pColumn.FieldName].OptionsColumn.AllowEdit = this.ExportEnable;
            }
            this.grid.ViewGrid.Columns["amt_Contact"].OptionsColumn.AllowEdit = this.PrintEnable;
            this.grid.ViewGrid.Columns["RegisterNo"].OptionsColumn.AllowEdit = this.PrintEnable;
            this.grid.ViewGrid.Columns["MenoNumber"].OptionsColumn.AllowEdit = this.PrintEnable;
            this.grid.ViewGrid.Columns["Confirm"].OptionsColumn.AllowEdit = this.PrintEnable;
        }
        #endregion

        #region Show Form edit
        /// <summary>
        /// Throws no result of its own: the security check runs first, then Current_Row is set and
        /// DialogResult becomes OK; pHr_Contract must already exist because it is dereferenced in
        /// both branches.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            if (flgnew)
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(this.pHr_Contract.GARRERIAFunction, this.pHr_Contract.mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.AddAction, "");
                Current_Row = pHr_Contract.AddNew();
            }
            else
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(this.pHr_Contract.GARRERIAFunction, this.pHr_Contract.mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.EditAction, "");
                // With no focused data row GetDataRow yields null and the method returns before
                // DialogResult is set.
                Current_Row = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
                if (Current_Row == null) return;
                // Marking an Unchanged row as Modified makes its RowState read as changed even if
                // the user edits nothing.
                if (Current_Row.RowState == DataRowState.Unchanged) Current_Row.SetModified();
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region Update Delete Record
        /// <summary>
        /// Deletion here only locates the row; the DeleteAction check runs first and DialogResult
        /// is set to Yes even when no row matches.
        /// </summary>
        public override void UpdateDeletedRecord(object id)
        {
            base.GARRERIAMain.SecurityManager.CheckSecurity(this.pHr_Contract.GARRERIAFunction, this.pHr_Contract.mMIRORIAFunction, DataAction.DeleteAction, "");
            DataTable pDataTable = this.DataObject.DataTable;
            DataColumn[] pKeys = new DataColumn[1];
            pKeys[0] = this.DataObject.DataTable.Columns["HrContractEmpID"];
            // The primary key is set on each call because Rows.Find needs one; id must match an
            // HrContractEmpID value.
            pDataTable.PrimaryKey = pKeys;

            DataRow pDataRow = this.DataObject.DataTable.Rows.Find(id);
            if (pDataRow != null)
            {
                Current_Row = pDataRow;
            }
            this.DialogResult= DialogResult.Yes;
        }
        #endregion

        #region Load Data
        /// <summary>
        /// In LIST mode a new data object is built on every call from both conditions; otherwise
        /// one object is created once and later calls reload it for the current employee.
        /// </summary>
        public override void LoadData()
        {
            if (this.Mode == ListMode.LIST)
            {
                this.DataObject = new Hr_Employee_Contract(this.GARRERIAMain, this.DataSet, Condition_Current, this.Condition);
            }
            else
            {
                if (this.pHr_Contract == null)
                {
                    this.DataObject = new Hr_Employee_Contract(this.GARRERIAMain, true);
                    // Keeps pHr_Contract and DataObject pointing at the same instance, so later
                    // edits and security checks use the loaded data.
                    pHr_Contract = (Hr_Employee_Contract)this.DataObject;
                }
                else
                {
                    this.pHr_Contract.EMPLOYEE_ID = this.Condition_Current;
                    this.pHr_Contract.LoadData();
                }
            }
        }
        #endregion

        #region Print Record
        public override void PrintRecord()
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (this.grid.ViewGrid.FocusedRowHandle < 0) return;
            if (this.grid != null)
            {
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    object oHrContractEmpID = this.grid.ViewGrid.GetFocusedRowCellValue("HrContractEmpID");
                    // A null or DBNull value becomes DateTime.MinValue.
                    object oDateFrom = this.grid.ViewGrid.GetFocusedRowCellValue("DateFrom");
                    DateTime oApplyDate = oDateFrom == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(oDateFrom);

                    // The focused contract id, the employee filter and the start date go to the
                    // print form; false is its last argument.
                    DialogResult Rs = new FrmHr_Contract_Print(this.GARRERIAMain, this.pHr_Contract, oHrContractEmpID.ToString(), this.Condition_Current, oApplyDate, false).ShowDialog();
                }
            }
        }
        #endregion
        #region BindGrid
        /// <summary>
        /// CreateGrid must come first and BindData last; the column setup in between reads field
        /// info from DataObject.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HrContractEmpID"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_ID"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ContractnNumber"), false, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("HrContractType_Date"), "", "");

            // Lookup columns show the name column of a table in the same DataSet while storing its
            // code, e.g. PayGrCode is shown as comName from Sys_PayGroups.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PayGrCode"), this.DataObject.DataSet.Tables["Sys_PayGroups"], "comName", "PayGrCode", ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ContractTypeID"), this.DataObject.DataSet.Tables["Hr_Contracttype"], "ContracttypeName", "ContractTypeID", ComboComType.NameOnly, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DateFrom"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DateTo"), "", "");

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Annuallimit"), 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HrPositionID"), false, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("SalaryContract"), 0);
            // These two columns take their item lists from shared helpers rather than from DataSet
            // tables.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("IdentifyingPosition"), GARRERIA.ShareBusiness.HR.HR_Type.GetComBoList(base.GARRERIAMain), false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Apprrover_Status_ContractNumber"), GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatuApprove_Contract(base.GARRERIAMain), false);
            this.grid.SetPercentColumn(this.DataObject.GetFieldInfo("RateSalaryByContract"), 2);

            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IsNetSalary"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ContractNote"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ContractLines"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("IndexNo"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Updated_By"), false, false);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("Updated_Date"), "G");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ContractPos"), false, false);

            // These four "..." button columns are the ones whose editing LoadLayout ties to
            // PrintEnable.
            this.grid.SetButton(this.DataObject.GetFieldInfo("amt_Contact"), "...");
            this.grid.SetButton(this.DataObject.GetFieldInfo("RegisterNo"), "...");
            this.grid.SetButton(this.DataObject.GetFieldInfo("MenoNumber"), "...");
            this.grid.SetButton(this.DataObject.GetFieldInfo("Confirm"), "...");
            this.grid.BindData();
        }
        #endregion
        #region Systems RowNumber
        /// <summary>
        /// Row handles start at 0, so handle 0 is drawn as "1"; while Ctrl is held the default
        /// indicator text stays.
        /// </summary>
        protected override void GridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && Control.ModifierKeys != Keys.Control)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
        #endregion
        #region Liên kết vào Form nhập liệu
        public override Type GetFrmDicEditList(String tablename)
        {
            // The table name is mapped to an editor form type by the shared lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void GetfrmDataEditDetail(Boolean isnew, object id)
        {
            // This list form is passed in, along with isnew, the record id, the base Condition and
            // Employee_Name, so the detail form can show the employee.
            this.frmDataEditDetail_Layout = new FrmHr_Employee_Contract_EditDetail(this.GARRERIAMain, this, isnew, false, id, this.Condition, Employee_Name);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Frees designer components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the container, scaling, size and names; the grid comes from the base class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "FrmHr_Employee_Contract_List";
            this.Name = "FrmHr_Employee_Contract_List";
        }
        #endregion
    }
}
