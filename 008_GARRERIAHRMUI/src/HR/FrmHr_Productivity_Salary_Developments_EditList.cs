/*
 * Shows one employee's productivity salary development records in an editable grid, and saves or
 * clears them. The full constructor stores the employee id and reads display and toolbar settings
 * through Lookups.IntLookup. It then builds the grid, restores the layout and loads the rows for
 * that id. LoadData creates the business object and keeps it as both DataObject and
 * pHr_Productivity_Salary_Developments, and the later steps use that shared instance. In dialog
 * mode saving goes through the base form; otherwise it goes through the business object directly.
 */
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Edit list form built on FrmDataEditList; only the full constructor passes the main form and
    /// dialog flag to the base and loads data.
    /// </summary>
    public class FrmHr_Productivity_Salary_Developments_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject, assigned only in LoadData; the methods below use it without a
        /// null check.
        /// </summary>
        public Hr_Productivity_Salary_Developments pHr_Productivity_Salary_Developments;
        /// <summary>
        /// Chooses the save path in UpdateRecord and whether the constructor applies toolbar
        /// settings.
        /// </summary>
        private bool _isdialog;

        public FrmHr_Productivity_Salary_Developments_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Employee id handed to the business object, both when LoadData creates it and before its
        /// own LoadData runs in the constructor.
        /// </summary>
        string _empid = string.Empty;
        #region Constructor
        public FrmHr_Productivity_Salary_Developments_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg) : base(ftsmain, isdlg)
        {
            this._empid = string.Empty;
            this._empid = employee_id;
            _isdialog = isdlg;
            InitializeComponent();
            // Each setting is an integer read from Lookups.IntLookup; nonzero means true, and
            // toolbar values are cast straight to BarItemVisibility.
            this.ShowTextFooter = Lookups.IntLookup.Get(686284) != 0;
            this.ShowGroupPanel = Lookups.IntLookup.Get(686288) != 0;
            // In dialog mode the toolbar keeps whatever visibility the base form gave it.
            if(!isdlg)
            {
                ToolBar.CloseVisible = (BarItemVisibility)Lookups.IntLookup.Get(686292);
                ToolBar.CopyVisible = (BarItemVisibility)Lookups.IntLookup.Get(686296);
                ToolBar.SaveCloseVisible = (BarItemVisibility)Lookups.IntLookup.Get(686300);
                ToolBar.SaveVisible = (BarItemVisibility)Lookups.IntLookup.Get(686304);
                ToolBar.SaveNewVisible = (BarItemVisibility)Lookups.IntLookup.Get(686308);
                ToolBar.SaveEnable = Lookups.IntLookup.Get(686312) != 0;
                ToolBar.FilterVisible = (BarItemVisibility)Lookups.IntLookup.Get(686316);
                ToolBar.PreviousVisible = (BarItemVisibility)Lookups.IntLookup.Get(686320);
                ToolBar.NextVisible = (BarItemVisibility)Lookups.IntLookup.Get(686324);
                ToolBar.RefreshVisible = (BarItemVisibility)Lookups.IntLookup.Get(686328);
                ToolBar.UndoVisible = (BarItemVisibility)Lookups.IntLookup.Get(686332);
                ToolBar.HelpVisible = (BarItemVisibility)Lookups.IntLookup.Get(686336);
            }
            // The next two lines use pHr_Productivity_Salary_Developments, which only this form's
            // LoadData assigns, so that override must have run by this point or they throw a
            // NullReferenceException.
            this.ConfigGrid();
            this.LoadLayout();
            pHr_Productivity_Salary_Developments.Employee_ID = _empid;
            pHr_Productivity_Salary_Developments.LoadData();
            // Column lookup by field name needs the grid columns created in BindGrid; editability
            // of these two numeric columns is set last, after the data is loaded.
            grid.ViewGrid.Columns[Hr_Productivity_Salary_Developments.N_NUMBER_DAYS_ABSENT].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(686340) != 0;
            grid.ViewGrid.Columns[Hr_Productivity_Salary_Developments.N_MONEY_MAINTENANCE].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(686344) != 0;
        }
        #endregion Constructor

        #region  Public Methods
        public override void LoadData()
        {
            // Each call builds a fresh business object for _empid, replacing any earlier
            // DataObject and its rows.
            DataObject = new Hr_Productivity_Salary_Developments(GARRERIAMain, _empid);
            pHr_Productivity_Salary_Developments = (Hr_Productivity_Salary_Developments)DataObject;
        }

        public override void BindGrid()
        {
            // All column setup happens between CreateGrid and BindData, so BindData runs only
            // after every column is configured.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_All_Employees.SC_EMPLOYEE_ID),Lookups.IntLookup.Get(686196) != 0,Lookups.IntLookup.Get(686200)!=0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_All_Employees.SC_EMPLOYEE_NAME),Lookups.IntLookup.Get(686204) != 0,Lookups.IntLookup.Get(686208)!=0);
            // Result is a combo fed by a lookup table from the same DataSet; it shows
            // C_DIC_NAME_RESULT and stores RESULT, so that table must be in DataObject.DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Development_Plan_Proposal.RESULT),DataObject.DataSet.Tables[Hr_Development_Plan_Proposal.TABLE_NAME_RESULT],Hr_Development_Plan_Proposal_Result.C_DIC_NAME_RESULT, Hr_Development_Plan_Proposal.RESULT, (ComboComType)Lookups.IntLookup.Get(686212), Lookups.IntLookup.Get(686216) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Developments_Salary_Proposal.DATE_FROM),"","");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Developments_Salary_Proposal.DATE_TO),"","");
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.N_NUMBER_DAYS_ABSENT), Lookups.IntLookup.Get(686220));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.N_MONEY_MAINTENANCE), Lookups.IntLookup.Get(686224));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.N_SUM_SENIORITY_ALLOWANCE_ESTABLISHMENT), Lookups.IntLookup.Get(686228));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.N_LABOR_SENIORITY_ALLOWANCE_DIFFERENCE), Lookups.IntLookup.Get(686232));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.N_LABOR_PLUS_POSITION_ALLOWANCE_CURRENT), Lookups.IntLookup.Get(686236));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.N_LABOR_PLUS_POSITION_ALLOWANCE_DIFFERENCE), Lookups.IntLookup.Get(686240));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.N_LABOR_PLUS_POSITION_ALLOWANCE_PROPOSAL), Lookups.IntLookup.Get(686244));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.C_ACHIEVEMENTS),Lookups.IntLookup.Get(686248) != 0,Lookups.IntLookup.Get(686252)!=0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.C_REWARD),Lookups.IntLookup.Get(686256) != 0,Lookups.IntLookup.Get(686260)!=0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.B_STATUS));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Productivity_Salary_Developments.C_NOTES),Lookups.IntLookup.Get(686264) != 0,Lookups.IntLookup.Get(686268)!=0);
            this.grid.BindData();
        }
        /// <summary>
        /// Del All
        /// </summary>
        public void DeleteAllRecord()
        {
            // UpdateData right after DeleteAll saves the deletion in the same call; nothing here
            // asks for confirmation.
            pHr_Productivity_Salary_Developments.DeleteAll();
            pHr_Productivity_Salary_Developments.UpdateData();
        }

        /// <summary>
        /// Save Row Detail
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // Dialog forms defer to the base save logic. Otherwise pending cell edits are
                // committed, required grid fields are checked, and then the object is saved.
                if (_isdialog)
                {
                    base.UpdateRecord();
                }
                else
                {
                    EndEdit();
                    // Runs after EndEdit, so the required-field check sees values that were still
                    // being edited in a cell.
                    CheckGridRequire(grid);
                    pHr_Productivity_Salary_Developments.UpdateData();
                }
            }
            catch (Exception ex)
            {
                // Errors go to the exception manager and are not rethrown, so the method returns
                // normally either way.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Kiểm tra xem có chỉnh sửa gì thay đổi
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            // EndEdit comes first so an edit still open in a cell counts in HasChanged.
            EndEdit();
            // Each branch returns its own lookup value, so the result for changed and unchanged
            // data depends on those two settings.
            if (DataObject.HasChanged())
            {
                return Lookups.IntLookup.Get(686272) != 0;
            }
            else
            {
                return Lookups.IntLookup.Get(686276) != 0;
            }
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a dictionary table name to the HRM edit-detail form type.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            // List forms come from the shared UI's type map rather than the HRM one.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion Public Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on managed disposal; base disposal runs in
            // both cases.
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
        /// Both constructors call this; the full one calls it before reading any display settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = (AutoScaleMode)Lookups.IntLookup.Get(686280);
            this.Text = "FrmHr_Productivity_Salary_Developments_EditList";
            this.Name = "FrmHr_Productivity_Salary_Developments_EditList";
        }
        #endregion
    }
}
