/*
 * Shows and edits one employee's salary history rows in a DevExpress grid. Each constructor stores
 * the employee id and optional column permissions, then builds the grid and loads data, though the
 * two constructors run these steps in different orders. LoadData creates the typed data object the
 * first time it runs and returns without loading rows. Later calls fill the data object either
 * from the database or from JSON data found by a master key and step. BindGrid sets up the columns
 * and hooks a check that blocks edits to columns the permission entry does not list, and
 * UpdateRecord commits pending edits and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.HR;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.Common;
using Resources;
namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// DataObject, grid, EndEdit and CheckGridRequire are used here as members inherited from
    /// FrmDataEditList.
    /// </summary>
    public class FrmHr_Employee_History_Salary_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Refers to the same object as DataObject, cast to its concrete type, and is assigned only
        /// where LoadData creates that object.
        /// </summary>
        public Hr_Employee_History_Salary pHr_Employee_History_Salary;
        /// <summary>
        /// Copied into the data object's Employee_Id on every load that gets past object creation,
        /// so only this employee's rows are loaded.
        /// </summary>
        string IdEmployee = string.Empty;
        /// <summary>
        /// Set only by the first constructor; the JSON constructor leaves it false, so UpdateRecord
        /// saves directly there.
        /// </summary>
        bool isDialog = false;
        /// <summary>
        /// When null, LoadData reads from the database and the ShowingEditor handler lets every
        /// column be edited.
        /// </summary>
        List<UserPermission> _Permissions = null;
        /// <summary>
        /// When empty, LoadData uses the database even if permissions were given; only the JSON
        /// constructor sets it.
        /// </summary>
        string fr_key_Json = string.Empty;
        #region Init
        #region Constructor 
        /// <summary>
        /// Passed to both the data object and the JSON loader; the JSON constructor leaves it at 0.
        /// </summary>
        int _step_Id = 0;
        /// <summary>
        /// LoadData runs here before ConfigGrid and LoadLayout. If DataObject is still null at this
        /// point, the call only creates the data object and loads no rows.
        /// </summary>
        public FrmHr_Employee_History_Salary_EditList(GARRERIAMain ftsmain, string employee_id, bool isdlg, List<UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain, isdlg)
        {
            this.IdEmployee = employee_id;
            this.isDialog = isdlg;
            this._Permissions = permissions;
            _step_Id = step_id;
            InitializeComponent();
            LoadData();
            this.ShowTextFooter = (IntConstants.Get(556608) != 0);
            this.ShowGroupPanel = (IntConstants.Get(556612) != 0);

            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// This overload calls LoadData last, after the grid and layout are configured, and never
        /// sets isDialog or _step_Id.
        /// </summary>
        public FrmHr_Employee_History_Salary_EditList(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, List<UserPermission> listPermission = null) : base(ftsmain)
        {
            this.fr_key_Json = fr_key_Json;
            this.IdEmployee = employeeID;
            this._Permissions = listPermission;
            InitializeComponent();
            this.ShowTextFooter = (IntConstants.Get(556616) != 0);
            this.ShowGroupPanel = (IntConstants.Get(556620) != 0);
            ConfigGrid();
            LoadLayout();
            LoadData();
        }
        #endregion
        #region LoadData
        /// <summary>
        /// A call while DataObject is null only creates it, so rows appear only on a later call.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataObject == null)
            {
                this.DataObject = new Hr_Employee_History_Salary(this.GARRERIAMain, IntConstants.Get(556304) != 0);
                this.pHr_Employee_History_Salary = (Hr_Employee_History_Salary)this.DataObject;
                return;
            }
            else
            {
                // FormName and ParaSQL are set only while FormName is empty, so parameters from an
                // earlier load are kept. FormName comes from the Name that InitializeComponent
                // assigns.
                if (Resources.StringComparer.AreEqual(this.DataObject.FormName, string.Empty))
                {
                    this.DataObject.FormName = this.Name.ToUpper();
                    this.DataObject.ParaSQL = new System.Collections.Hashtable();
                }
            }

            // The employee filter is set before the branch, so both the database path and the JSON
            // path see it.
            this.pHr_Employee_History_Salary.Employee_Id = this.IdEmployee;
            if (this._Permissions == null)
            {
                this.DataObject.LoadData();
                this.DataObject.RefreshDm();
            }
            else
            {
                // These JSON settings go onto the data object before the key is checked, so they
                // are present even when the database path runs.
                this.pHr_Employee_History_Salary.isUsingJsonData = IntConstants.Get(556308) != 0;
                this.pHr_Employee_History_Salary.Fr_Key_Json = this.fr_key_Json;
                this.pHr_Employee_History_Salary.Step_ID = this._step_Id;
                // Without a key there is nothing to look up in the JSON data, so this falls back
                // to a normal database load.
                if (Resources.StringComparer.AreEqual(fr_key_Json, string.Empty))
                {
                    this.DataObject.LoadData();
                    this.DataObject.RefreshDm();
                    return;
                }

                // Reads the stored JSON for the master key and step and copies it into the data
                // object. DataObject.LoadData is not called on this path, and only RefreshDm
                // follows.
                Json_Data js = new Json_Data(this.GARRERIAMain, IntConstants.Get(556312) != 0);
                js.LoadDataByMasterFrKey(fr_key_Json, this._step_Id);
                js.LoadJsonDataToObjectBase(this.pHr_Employee_History_Salary);
                this.DataObject.RefreshDm();
            }
        }

        /// <summary>
        /// CreateGrid must run before any Set*Column call. Text columns take two flags, number
        /// columns take one format value, and date columns get empty format strings. BindData runs
        /// only after every column is configured.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Id"), IntConstants.Get(556316) != 0, IntConstants.Get(556320) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Company_Id"), IntConstants.Get(556324) != 0, IntConstants.Get(556328) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Department_Id"), IntConstants.Get(556332) != 0, IntConstants.Get(556336) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Manage_Department"), IntConstants.Get(556340) != 0, IntConstants.Get(556344) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(556348) != 0, IntConstants.Get(556352) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Staff_Type_Id"), IntConstants.Get(556356) != 0, IntConstants.Get(556360) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Title_Id"), IntConstants.Get(556364) != 0, IntConstants.Get(556368) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Work_Status_Id"), IntConstants.Get(556372) != 0, IntConstants.Get(556376) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Monthly_Salary"), IntConstants.Get(556380));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Insurance_Salary"), IntConstants.Get(556384));
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), IntConstants.Get(556388) != 0, IntConstants.Get(556392) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("Effective_Date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Expiry_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Salary_Insurance_Code"), IntConstants.Get(556396) != 0, IntConstants.Get(556400) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Cost_Type"), IntConstants.Get(556404) != 0, IntConstants.Get(556408) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Insurance_Job_Type"), IntConstants.Get(556412) != 0, IntConstants.Get(556416) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Insurance_Work_Type"), IntConstants.Get(556420) != 0, IntConstants.Get(556424) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Allowance_For_Punctuality"), IntConstants.Get(556428) != 0, IntConstants.Get(556432) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Seniority_Compensation_Rate"), IntConstants.Get(556436));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Efficiency_A_Plus_Rate"), IntConstants.Get(556440));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Efficiency_A_Rate"), IntConstants.Get(556444));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Efficiency_B_Rate"), IntConstants.Get(556448));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Efficiency_C_Rate"), IntConstants.Get(556452));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Efficiency_D_Rate"), IntConstants.Get(556456));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Attendance_A_Rate"), IntConstants.Get(556460));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Attendance_B_Rate"), IntConstants.Get(556464));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Attendance_C_Rate"), IntConstants.Get(556468));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Effort_A_Plus_Rate"), IntConstants.Get(556472));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Effort_A_Rate"), IntConstants.Get(556476));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Effort_B_Rate"), IntConstants.Get(556480));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Effort_C_Rate"), IntConstants.Get(556484));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Effort_D_Rate"), IntConstants.Get(556488));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Salary_Hourly_Rate"), IntConstants.Get(556492));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(432031)), IntConstants.Get(556496));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(432050)), IntConstants.Get(556500));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(432069)), IntConstants.Get(556504));
            grid.SetDateColumn(DataObject.GetFieldInfo("Effective_Date_Effort"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Expiry_Date_Effort"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Effective_Date_Attend"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Expiry_Date_Attend"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Effective_Date_HourlyRate"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Salary_Unit_Type"), IntConstants.Get(556508) != 0, IntConstants.Get(556512) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("Salary_Read_In_Day"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Latest_Salary_Published_Day"), "", "");
            grid.BindData();
            grid.ViewGrid.ShowingEditor += Grid_ShowingEditor;
        }
    
        /// <summary>
        /// Uses the first permission entry whose TableName matches the data table. If the focused
        /// column is not in its ListColumnEdit, the handler shows a localized error naming the
        /// table and field, then sets Cancel from a configured flag. A null list or a table with no
        /// entry leaves the editor free to open.
        /// </summary>
        private void Grid_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView View = (GridView)sender;
            GridColumn _col = View.FocusedColumn;
            int _indexRow = View.FocusedRowHandle;
            if (this._Permissions != null)
            {
                UserPermission _up = this._Permissions.Where(r => Resources.StringComparer.AreEqual(r.TableName, this.DataObject.TableName)).FirstOrDefault();
                if (_up != null)
                {
                    if (!_up.ListColumnEdit.Contains(_col.FieldName))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(this.GARRERIAMain.ResourceManager.GetLocalizedText("ManibulationColumnNotHavePermission", StringTable.Get(403305)), this.DataObject.TableName, _col.FieldName));
                        e.Cancel = IntConstants.Get(556516) != 0;
                    }
                }
            }


        }
        /// <summary>
        /// The body is empty, so this form adds no cell checks of its own.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
        }

        /// <summary>
        /// Marks every row for deletion and saves at once through UpdateData; no confirmation is
        /// asked here.
        /// </summary>
        public void DeleteAllRecord()
        {
            this.pHr_Employee_History_Salary.DeleteAll();
            this.pHr_Employee_History_Salary.UpdateData();
        }
      
        #endregion
        #region UpdateRecord
        /// <summary>
        /// Every exception goes to ExceptionManager and is not rethrown, so callers cannot tell
        /// from this method whether the save worked.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                
                if (this.isDialog)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // Commits the cell being edited into the data table; without this the last
                    // typed value could be left out of the required check and the save.
                    this.EndEdit();
                    // If this throws, UpdateData is skipped and the catch below handles the
                    // exception.
                    this.CheckGridRequire(this.grid);
                    this.pHr_Employee_History_Salary.UpdateData();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion
        #region FrmDicEdit
        /// <summary>
        /// Returns the detail edit form type for the given table, taken from the HRM dictionary
        /// mapping.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion
        /// <summary>
        /// EndEdit runs first so that an open cell edit counts as a change. The method returns one
        /// of two configured flag values depending on HasChanged.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            this.EndEdit();
            if (this.DataObject.HasChanged())
            {
                return IntConstants.Get(556520) != 0;
            }
            else
            {
                return IntConstants.Get(556524) != 0;
            }
        }
        #endregion


        #region InitializeComponent
        /// <summary>
        /// Holds designer components; Dispose frees them when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Positions and sizes come from IntConstants rather than literals. groupGrid, groupBox,
        /// split and groupTop are inherited controls, and the Name set here is what LoadData
        /// upper-cases into FormName.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(556528), IntConstants.Get(556532));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(556536), IntConstants.Get(556540));

            this.groupBox.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(IntConstants.Get(556544)));
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(556548), IntConstants.Get(556552));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(556556), IntConstants.Get(556560));

            this.split.Size = new System.Drawing.Size(IntConstants.Get(556564), IntConstants.Get(556568));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(556572), IntConstants.Get(556576));

            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(556580), IntConstants.FloatResources(556584));
            this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(IntConstants.Get(556588)));
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(556592), IntConstants.Get(556596));
            this.Name = "FrmHr_Employee_History_Salary_EditList";
            this.Text = "FrmHr_Employee_History_Salary_EditList";

            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(556600) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(IntConstants.Get(556604) != 0);

        }
        #endregion
    }
}
