/*
 * A Windows Forms grid form for listing and editing Dm_Develop_Politics records, filtered by an
 * employee ID and a type ID. Each constructor stores its arguments in fields, then configures the
 * grid, loads the layout and calls LoadData. LoadData fills the shared data object in one of two
 * ways: directly, or from stored JSON when a permission list and a JSON key are both supplied. The
 * same permission list later decides in viewGrid_ShowingEditor which columns may be edited.
 * UpdateRecord either hands the save to the base form in dialog mode or commits, checks and saves
 * the rows itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;


using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.HR;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using GARRERIA.HRMBusiness.Common;
using Resources;




namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Develop_Politics_EditList : FrmDataEditList
    {

        #region Contructors

        /// <summary>
        /// Typed alias of DataObject. It is assigned only in LoadData's creation branch, and the
        /// other branches of LoadData use it.
        /// </summary>
        public Dm_Develop_Politics pDm_Develop_Politics;

        /// <summary>
        /// Set only by the dialog constructor. When true, UpdateRecord uses the base save path.
        /// </summary>
        private bool _isdlg = false;

        /// <summary>
        /// When null, LoadData always loads directly and no column is blocked from editing.
        /// </summary>
        List<UserPermission> lstPermission = null;

        private string _EmployeeID = string.Empty;

        private string _TypeID = string.Empty;

        private int _Step_ID = 0;

        /// <summary>
        /// Only the second constructor sets this and _Step_ID. After the dialog constructor they
        /// stay empty and 0, so LoadData never takes the JSON path there.
        /// </summary>
        private string _Fr_Key_Json = string.Empty;

        private IContainer components = null;

        public FrmDm_Develop_Politics_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fields must be set before InitializeComponent and the ConfigGrid/LoadLayout/LoadData
        /// calls, because LoadData reads _EmployeeID, _TypeID and lstPermission.
        /// </summary>
        public FrmDm_Develop_Politics_EditList(GARRERIAMain ftsmain, string employee_id, string type_id, bool isshowtoolbar, bool isdlg, List<UserPermission> permissions = null)
            : base(ftsmain, isdlg)
        {
            _Fr_Key_Json = string.Empty;
            _EmployeeID = string.Empty;
            _TypeID = string.Empty;
            _EmployeeID = employee_id;
            _TypeID = type_id;
            _isdlg = isdlg;
            lstPermission = permissions;
            InitializeComponent();
            this.Name = this.Name.Replace("Name", type_id);
            ShowTextFooter = IntConstants.Get(474988) != 0;
            ShowGroupPanel = IntConstants.Get(474992) != 0;
            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        /// <summary>
        /// Same sequence as the dialog constructor, but it also records the JSON key and step ID
        /// used for the JSON load path.
        /// </summary>
        public FrmDm_Develop_Politics_EditList(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, string type, List<UserPermission> listPermission = null, int step_id = 0)
            : base(ftsmain)
        {
            _Fr_Key_Json = string.Empty;
            _EmployeeID = string.Empty;
            _TypeID = string.Empty;
            _Fr_Key_Json = fr_key_Json;
            _EmployeeID = employeeID;
            _TypeID = type;
            lstPermission = listPermission;
            _Step_ID = step_id;
            InitializeComponent();
            this.Name = this.Name.Replace("Name", _TypeID);
            ShowTextFooter = IntConstants.Get(474996) != 0;
            ShowGroupPanel = IntConstants.Get(475000) != 0;
            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        #endregion


        #region Load/Bind data

        /// <summary>
        /// When DataObject is null, this call only creates the object and keeps the typed
        /// reference; no rows are loaded. A later call loads the rows. For example, with
        /// permissions supplied and an empty _Fr_Key_Json, the call applies the employee/type
        /// filter, then runs LoadData and RefreshDm.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Dm_Develop_Politics(GARRERIAMain, IntConstants.Get(474812) != 0);
                pDm_Develop_Politics = (Dm_Develop_Politics)DataObject;

            }
            else
            {
                // Filters are copied onto the data object on every reload, so the rows follow the
                // employee and type this form was opened for.
                pDm_Develop_Politics.EMPLOYEE_ID = _EmployeeID;
                pDm_Develop_Politics.Type_id = _TypeID;

                if (lstPermission == null)
                {
                    pDm_Develop_Politics.LoadData();
                    pDm_Develop_Politics.RefreshDm();
                }
                else
                {
                    // The JSON flag, key and step are set before either load, so the data object
                    // carries them even when the direct load is used.
                    pDm_Develop_Politics.isUsingJsonData = IntConstants.Get(474816) != 0;
                    pDm_Develop_Politics.Fr_Key_Json = _Fr_Key_Json;
                    pDm_Develop_Politics.Step_ID = _Step_ID;

                    if (_Fr_Key_Json == string.Empty)
                    {
                        pDm_Develop_Politics.LoadData();
                        pDm_Develop_Politics.RefreshDm();
                    }
                    else
                    {
                        // With a non-empty key, rows come from the JSON record matched by master
                        // key and step and are copied into pDm_Develop_Politics instead of being
                        // loaded from its own source. RefreshDm still runs afterwards.
                        Json_Data bo = new Json_Data(GARRERIAMain, IntConstants.Get(474820) != 0);
                        bo.LoadDataByMasterFrKey(_Fr_Key_Json, _Step_ID);
                        bo.LoadJsonDataToObjectBase(pDm_Develop_Politics);
                        pDm_Develop_Politics.RefreshDm();
                    }
                }
            }
        }


        /// <summary>
        /// The grid is built from the data object's DataSet. The combo columns read their lookup
        /// lists from the tables "Org_Department", "Hr_School" and "Dm_School", so those tables
        /// must already be in that DataSet.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("SCHOOL_START"), IntConstants.Get(474824) != 0, IntConstants.Get(474828) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("SCHOOL_END"), IntConstants.Get(474832) != 0, IntConstants.Get(474836) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("STATUS_POLITICS_ID"), Hr_Politics_Status.GetPoliticsStatus(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_START"));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_END"));
            grid.SetTextColumn(DataObject.GetFieldInfo("MASTER_ADDRESS"), IntConstants.Get(474840) != 0, IntConstants.Get(474844) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_CODE"), IntConstants.Get(474848) != 0, IntConstants.Get(474852) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_NAME"), IntConstants.Get(474856) != 0, IntConstants.Get(474860) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_CURRENT"));
            grid.SetTextColumn(DataObject.GetFieldInfo("POSITION"), IntConstants.Get(474864) != 0, IntConstants.Get(474868) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ORG_DEPARTMENT_ID"), DataObject.DataSet.Tables["Org_Department"], "Name", "ORG_DEPARTMENT_ID", (ComboComType)IntConstants.Get(474872), IntConstants.Get(474876) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("HR_SCHOOL_ID"), DataObject.DataSet.Tables["Hr_School"], "NAME", "HR_SCHOOL_ID", (ComboComType)IntConstants.Get(474880), IntConstants.Get(474884) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DM_SCHOOL_ID"), DataObject.DataSet.Tables["Dm_School"], "NUMBER_NAME", "DM_SCHOOL_ID", (ComboComType)IntConstants.Get(474888), IntConstants.Get(474892) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("CREATED_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("MODIFIED_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_ISSUED_CARD"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_USER_ID"), IntConstants.Get(474896) != 0, IntConstants.Get(474900) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("MODIFIED_USER_ID"), IntConstants.Get(474904) != 0, IntConstants.Get(474908) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_BY_ADD"), IntConstants.Get(474912) != 0, IntConstants.Get(474916) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_CONCURRENT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_Retained"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_TERM"));
            grid.BindData();
            // The editor check is attached after BindData, so it applies to the bound view.
            grid.ViewGrid.ShowingEditor += viewGrid_ShowingEditor;
        }

        /// <summary>
        /// Uses the first permission whose TableName matches this table. If the list is null or
        /// nothing matches, every column stays editable. Otherwise a column missing from
        /// ListColumnEdit shows an error naming the table and field.
        /// </summary>
        private void viewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = (GridView)sender;
            GridColumn column = view.FocusedColumn;
            int rowHandle = view.FocusedRowHandle;
            if (lstPermission != null)
            {
                UserPermission permission = lstPermission.Where<UserPermission>(x => x.TableName == DataObject.TableName).FirstOrDefault<UserPermission>();
                if (permission != null)
                {
                    if (!permission.ListColumnEdit.Contains(column.FieldName))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetString("Can_not_edit_table_s_field_s"), DataObject.TableName, column.FieldName));
                        // Cancel takes its value from a configured constant rather than a literal.
                        e.Cancel = IntConstants.Get(474920) != 0;
                    }
                }
            }
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {

        }

        #endregion


        #region Save, delete data

        /// <summary>
        /// DeleteAll must come before UpdateData so the deletions are part of the data that gets
        /// saved.
        /// </summary>
        public void DeleteAllRecord()
        {
            pDm_Develop_Politics.DeleteAll();
            pDm_Develop_Politics.UpdateData();
        }

        /// <summary>
        /// Any exception from either path goes to ExceptionManager and is not rethrown, so callers
        /// do not see a failed save as an exception.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (_isdlg)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // Commits the cell being edited into the table first; otherwise
                    // CheckGridRequire and UpdateData would miss the latest value.
                    EndEdit();

                    CheckGridRequire(grid);

                    pDm_Develop_Politics.UpdateData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion


        #region Associated Forms

        /// <summary>
        /// Looks up the detail-editor form type by table name through GetTypeHRMDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion


        #region Check Form

        /// <summary>
        /// EndEdit runs first so an unfinished cell edit is counted by HasChanged. Each outcome
        /// returns a configured constant converted to bool.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();

            if (DataObject.HasChanged())
            {
                return IntConstants.Get(474924) != 0;
            }
            else
            {
                return IntConstants.Get(474928) != 0;
            }
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, if one exists, before the base form releases its own
        /// resources.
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
        /// Each BeginInit/SuspendLayout has a matching EndInit/ResumeLayout, so property changes
        /// are applied together. The Name set here is the value the constructors then pass to
        /// Replace.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(282, 0);
            this.groupGrid.Size = new System.Drawing.Size(952, 32);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(284, 32);
            // 
            // Dm_Develop_Politics_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 677);
            this.Name = "Dm_Develop_Politics_EditList";
            this.Text = "Dm_Develop_Politics_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
