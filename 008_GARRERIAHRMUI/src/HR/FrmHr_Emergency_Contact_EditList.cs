/*
 * Shows one employee's emergency contacts in an editable grid and saves them through a
 * Hr_Employee_Emergency_Contact data object. Each constructor first stores the employee id,
 * permission list, JSON key and step, then runs ConfigGrid, LoadLayout and LoadData in that order.
 * LoadData creates the data object on its first call and fills it on later calls, either directly
 * for the employee or from JSON data found by key and step. BindGrid sets each column's editor and
 * hooks a check that blocks edits to columns not listed for the table in the permission list.
 * UpdateRecord, DeleteAllRecord and Check_Edit_HrMain save or inspect that same object.
 */
namespace GARRERIA.HRMUI.HR
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.Common;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.ShareBusiness.HR;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using System.Collections.Generic;
    using DevExpress.XtraGrid.Views.Base;

    public partial class FrmHr_Emergency_Contact_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// The same instance as DataObject, cast once in LoadData so later code can reach its
        /// employee-specific members such as EMPLOYEE_ID, Step_ID and DeleteAll.
        /// </summary>
        public Hr_Employee_Emergency_Contact pHr_Emergency_Contact;
        /// <summary>
        /// Picks the save path in UpdateRecord: true uses the base save, false saves directly. Only
        /// the first constructor sets it, so forms built with the second constructor always save
        /// directly.
        /// </summary>
        private bool isObjDlg = false;
        private string EMPLOYEE_ID = string.Empty;
        // Phân quyền
        private List<UserPermission> _PermissionTable = null;
        /// <summary>
        /// Key handed to Json_Data.LoadDataByMasterFrKey; an empty value makes LoadData read from
        /// the normal employee load instead.
        /// </summary>
        private string _Json_Get_Key = string.Empty;

        /// <summary>
        /// Sent both as the object's Step_ID and to LoadDataByMasterFrKey. The second constructor
        /// never sets it, so it stays 0 there.
        /// </summary>
        private int step_id = 0;
        public FrmHr_Emergency_Contact_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fields are assigned before InitializeComponent and the grid calls because ConfigGrid and
        /// LoadData read EMPLOYEE_ID, _PermissionTable and step_id.
        /// </summary>
        public FrmHr_Emergency_Contact_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, List<UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain, isdlg)
        {
            EMPLOYEE_ID = string.Empty;
            _Json_Get_Key = string.Empty;
            EMPLOYEE_ID = employee_id;
            isObjDlg = isdlg;
            _PermissionTable = permissions;
            this.step_id = step_id;
            this.InitializeComponent();

            this.ShowTextFooter = false;
            this.ShowGroupPanel = false;

            // As an embedded (non-dialog) form, only Save, Filter and Undo are shown, and Save
            // starts disabled.
            if (isdlg == false)
            {
                this.ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveEnable = false;
                this.ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                // In dialog mode only Print is hidden, matching PrintRecord, which does nothing.
                this.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            // Grid setup and saved layout come before LoadData.
            this.ConfigGrid();
            this.LoadLayout();

            this.LoadData();
        }
        /// <summary>
        /// Used when contacts come from a JSON key. It calls base(ftsmain) without a dialog flag,
        /// so isObjDlg stays false and step_id stays 0.
        /// </summary>
        public FrmHr_Emergency_Contact_EditList(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, string _politics_level_type, List<UserPermission> listPermission = null)
            : base(ftsmain)
        {
            EMPLOYEE_ID = string.Empty;
            _Json_Get_Key = string.Empty;
            _Json_Get_Key = fr_key_Json;
            EMPLOYEE_ID = employeeID;
            _PermissionTable = listPermission;

            this.InitializeComponent();

            this.ShowTextFooter = false;
            this.ShowGroupPanel = false;

            
            this.ConfigGrid();
            this.LoadLayout();

            this.LoadData();
        }
        /// <summary>
        /// Two-phase load. The first call only creates the data object and loads no rows; each
        /// later call, with DataObject already set, fills it for EMPLOYEE_ID.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataObject == null)
            {

                this.DataObject = new Hr_Employee_Emergency_Contact(GARRERIAMain, false);
                pHr_Emergency_Contact = (Hr_Employee_Emergency_Contact)DataObject;
            }
            else
            {
                // With no permission list, the JSON path is skipped and the employee's records are
                // loaded directly.
                if (_PermissionTable == null)
                {

                    pHr_Emergency_Contact.EMPLOYEE_ID = EMPLOYEE_ID;
                    pHr_Emergency_Contact.LoadPreviousRecord();
                    pHr_Emergency_Contact.LoadData();
                }
                else
                {

                    // With a permission list, the key and step go onto the object before loading.
                    // An empty key falls back to the direct load; otherwise Json_Data loads by key
                    // and step and copies the result into pHr_Emergency_Contact.
                    pHr_Emergency_Contact.IsUsingJsonData = false;
                    pHr_Emergency_Contact.Fr_Key_Json = _Json_Get_Key;
                    pHr_Emergency_Contact.EMPLOYEE_ID = EMPLOYEE_ID;
                    pHr_Emergency_Contact.Step_ID = this.step_id;
                    Json_Data jdt = new Json_Data(this.GARRERIAMain, false);
                    if (string.Equals(_Json_Get_Key, string.Empty))
                    {
                        pHr_Emergency_Contact.LoadPreviousRecord();
                        pHr_Emergency_Contact.LoadData();
                    }
                    else
                    {
                        jdt.LoadDataByMasterFrKey(_Json_Get_Key, this.step_id);
                        jdt.LoadJsonDataToObjectBase(pHr_Emergency_Contact);
                    }
                }

            }

        }
        public override void BindGrid()
        {
            string ddmmyy = GARRERIAMain.SystemVars[SystemVarType.DATEFORMAT].ToString();
            if (string.Equals(ddmmyy, "mm/dd/yyyy"))
            {
                ddmmyy = "dd/mm/yyyy";
            }
            // The grid is built from the object's DataSet and table, so the column setup below has
            // to follow it.
            this.grid.CreateGrid(DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_ID"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_ID"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NAME"), false, false);
            // SEX is edited through a drop-down filled from the list that Hr_Employee_Sex returns.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SEX"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CP_FROM"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CP_TO"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NDT_FROM"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NDT_TO"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_RELATIONSHIP"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("YEAR_OF_BIRTH"), false, false);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("BIRTH_DATE"), GARRERIAMain.SystemVars[SystemVarType.DATEFORMAT].ToString());
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AGE"), ALIGN_TYPE.MiddleRight);
            this.grid.SetNumberColumnYear(this.DataObject.GetFieldInfo("GENERATION"), ALIGN_TYPE.MiddleCenter);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ISREF"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("WORK_PLACE"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TYPE_DOC"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ID_NUM"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ID_DATE"), false, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Lookups.StringLookup.Get(982667)));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Lookups.StringLookup.Get(982708)));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Lookups.StringLookup.Get(1594467)));
            // This combo takes its rows from another table in the same DataSet that the object
            // loaded, so that table must already be present when BindGrid runs.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Lookups.StringLookup.Get(193188)), this.DataObject.DataSet.Tables[Lookups.StringLookup.Get(137220)], Lookups.StringLookup.Get(437659), Lookups.StringLookup.Get(193188), ComboComType.NameOnly, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Lookups.StringLookup.Get(982741)));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Lookups.StringLookup.Get(982754)), ddmmyy, ddmmyy);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ID_PLACE"), false, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Lookups.StringLookup.Get(42135)), ALIGN_TYPE.MiddleRight);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Lookups.StringLookup.Get(1594488)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HOUSING_CODE"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PERMANENT_ADDRESS"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("GDGC_CODE"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PROVINCE_CODE"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DISTRICT_CODE"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("USUAL_RESIDENCE"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_TYPE"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_NOTE_1"), false, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("START_DATE"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("END_DATE"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DATE_MODIFIED"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_NOTE_2"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_NOTE_3"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HOME_PHONE"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HOME_FAX"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("BUSINESS_EMAIL"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("BUSINESS_FAX"), false, false);


            this.grid.BindData();
            // The edit guard is attached after BindData, so it applies to the bound view.
            this.grid.ViewGrid.ShowingEditor += new CancelEventHandler(ViewGrid_ShowingEditor);
        }

        /// <summary>
        /// Runs before a cell editor opens and cancels it when the permission rules forbid editing
        /// the focused column.
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = ((GridView)sender);
            GridColumn column = view.FocusedColumn;
            int row = view.FocusedRowHandle;
            // With no permission list, or no entry for this table, every column stays editable.
            // Only the first entry whose TableName matches is checked.
            if (this._PermissionTable != null)
            {
                UserPermission tableStatus = this._PermissionTable.Where(o => string.Equals(o.TableName, this.DataObject.TableName)).FirstOrDefault();
                if (tableStatus != null)
                {
                    if (!tableStatus.ListColumnEdit.Contains(column.FieldName))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("USER_NOTE_FORM_EDIT", "Bạn không được phép sửa | Bạn không được phép sửa"), this.DataObject.TableName, column.FieldName));
                        // Cancelling keeps the editor closed, so the user sees the error and the
                        // cell value stays as it was.
                        e.Cancel = true;
                    }
                   
                }
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Any exception from either save path goes to ExceptionManager instead of propagating to
        /// the caller.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (this.isObjDlg == true)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // EndEdit pushes the open cell's value into the data, then CheckGridRequire
                    // runs on the grid before UpdateData writes the changes.
                    this.EndEdit();
                    this.CheckGridRequire(grid);
                    pHr_Emergency_Contact.UpdateData();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void PrintRecord()
        {

        }

        /// <summary>
        /// Marks every loaded contact as deleted and writes that at once through UpdateData, with
        /// no separate save step.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Emergency_Contact.DeleteAll();
            pHr_Emergency_Contact.UpdateData();
        }
        /// <summary>
        /// Returns true when the contacts have unsaved changes. EndEdit runs first so a value still
        /// in an open cell editor is counted by HasChanged.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            this.EndEdit();
            if (DataObject.HasChanged())
                return true;
            return false;
        }
    }
}
