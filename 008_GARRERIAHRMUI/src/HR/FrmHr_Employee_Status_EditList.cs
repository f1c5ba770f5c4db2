/*
 * Shows and edits one employee's status rows in a grid, backed by an Hr_Employee_Status object
 * held both as the base DataObject and as pHr_Status. One constructor serves the normal or dialog
 * window and sets toolbar items from configuration. The other takes a JSON data key and step id,
 * so LoadData can fill the object from a Json_Data record instead of a plain load. BindGrid sets
 * each column's editor and hooks a per-column permission check that runs before any cell editor
 * opens. Grid buttons open the attachment form or the back-to-work form for the focused row, and
 * UpdateRecord saves through the base class in dialog mode or directly through pHr_Status
 * otherwise.
 */
#region Using Directives
using System;
using System.Collections;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareUI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Resources;

#endregion

namespace GARRERIA.HRMUI.HR
{
    #region Class FrmHr_Employee_Status_EditList
    /// <summary>
    /// Edit-list form for employee status rows; the grid, toolbar, DataObject and save/delete
    /// plumbing come from FrmDataEditList.
    /// </summary>
    public class FrmHr_Employee_Status_EditList : FrmDataEditList
    {
        #region Private Member Variables

        /// <summary>
        /// Typed reference to the same object as DataObject, created on the first LoadData call; it
        /// stays null until then.
        /// </summary>
        public Hr_Employee_Status pHr_Status;
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Chooses the save path in UpdateRecord: base save when true, direct
        /// EndEdit/check/UpdateData when false.
        /// </summary>
        private bool _isFormDialog = false;
        private string m_employee_id = string.Empty;
        /// <summary>
        /// Null means no column restrictions in ViewGrid_ShowingEditor and a plain load in
        /// LoadData; when set, it also switches LoadData onto the JSON-aware path.
        /// </summary>
        private List<UserPermission> mPermissions = null;
        /// <summary>
        /// Key of the Json_Data master record; when empty, LoadData falls back to a plain load even
        /// if permissions are set.
        /// </summary>
        private string m_fr_Key_JsonData_Selected = string.Empty;
        /// <summary>
        /// Step id sent to the business object and to Json_Data.LoadDataByMasterFrKey together with
        /// the JSON key.
        /// </summary>
        private int mStepID = 0;
        #endregion

        #region Contructor

        /// <summary>
        /// Hàm khởi tạo mặc định khi thêm mới hoàn toàn
        /// </summary>
        public FrmHr_Employee_Status_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hàm khởi tạo dùng cho sửa
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="employee_id"></param>
        /// <param name="isshowtoolbar"></param>
        /// <param name="isdlg"></param>
        public FrmHr_Employee_Status_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, List<UserPermission> permissions = null)
            : base(ftsmain, isdlg)
        {
            m_employee_id = string.Empty;
            m_fr_Key_JsonData_Selected = string.Empty;
            // Fields are set before InitializeComponent and the load calls below, because LoadData
            // reads them.
            this.m_employee_id = employee_id;
            this._isFormDialog = isdlg;
            this.mPermissions = permissions;
            InitializeComponent();

            // Footer and group panel flags are set before ConfigGrid and LoadData so the grid is
            // built with them.
            ShowTextFooter = IntConstants.Get(669936) != 0;
            ShowGroupPanel = IntConstants.Get(669940) != 0;
            // The full set of toolbar items is configured only for a non-dialog window; a dialog
            // only gets its print button set.
            if (!isdlg)
            {
                ToolBar.CloseVisible = (BarItemVisibility)IntConstants.Get(669944);
                ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(669948);
                ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(669952);
                ToolBar.FilterVisible = (BarItemVisibility)IntConstants.Get(669956);
                ToolBar.PreviousVisible = (BarItemVisibility)IntConstants.Get(669960);
                ToolBar.NextVisible = (BarItemVisibility)IntConstants.Get(669964);
                ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(669968);
                ToolBar.UndoVisible = (BarItemVisibility)IntConstants.Get(669972);
                ToolBar.HelpVisible = (BarItemVisibility)IntConstants.Get(669976);
                ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(669980);
                ToolBar.SaveVisible = (BarItemVisibility)IntConstants.Get(669984);
                ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(669988);
                ToolBar.SaveEnable = IntConstants.Get(669992) != 0;
            }
            else
            {
                ToolBar.PrintVisible = (BarItemVisibility)IntConstants.Get(669996);
            }
            // This constructor loads data before the layout, while the JSON constructor below
            // builds the layout before loading data.
            ConfigGrid();
            LoadData();
            LoadLayout();
        }
        /// <summary>
        /// Hàm khởi tạo dùng cho JSONData
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="fr_key_Json"></param>
        /// <param name="employeeID"></param>
        /// <param name="permissions"></param>
        /// <param name="step_id"></param>
        public FrmHr_Employee_Status_EditList(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, List<UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain)
        {
            m_employee_id = string.Empty;
            m_fr_Key_JsonData_Selected = string.Empty;
            this.m_employee_id = employeeID;
            // Stored so LoadData can pass it to the business object and to Json_Data.
            this.m_fr_Key_JsonData_Selected = fr_key_Json;
            this.mPermissions = permissions;
            this.mStepID = step_id;
            InitializeComponent();

            ShowTextFooter = IntConstants.Get(670000) != 0;
            ShowGroupPanel = IntConstants.Get(670004) != 0;
            ConfigGrid();
            LoadLayout();
            // The JSON key, step and permissions must already be assigned here, since LoadData
            // branches on them.
            LoadData();
        }
        #endregion

        #region KhoiTao

        /// <summary>
        /// Khởi tạo dữ liệu tại lớp
        /// </summary>
        public override void LoadData()
        {
            // On the first call the business object is only created and the method returns without
            // loading any rows; a later call does the actual fill.
            if (pHr_Status == null)
            {
                DataObject = new Hr_Employee_Status(GARRERIAMain, IntConstants.Get(669684) != 0);
                pHr_Status = (Hr_Employee_Status)DataObject;
                return;
            }
            // FormName and a fresh ParaSQL table are set once; later calls keep the existing
            // parameters. FormName takes this.Name, which InitializeComponent sets from the string
            // table.
            if (pHr_Status.FormName == string.Empty)
            {
                pHr_Status.FormName = this.Name;
                pHr_Status.ParaSQL = new Hashtable();
            }
            // The employee filter is reapplied on every load, so changing m_employee_id and
            // calling LoadData again reloads for the new employee.
            pHr_Status.EMPLOYEE_ID = m_employee_id;
            if (mPermissions == null)//hàm thực hiện chức năng load data
            {
                pHr_Status.LoadData();
                return;
            }
            // These three settings are made only when permissions were passed, so a
            // permission-free form never loads in JSON mode.
            pHr_Status.IsLoadFromJsonData = IntConstants.Get(669688) != 0;
            pHr_Status.Fr_Key_JsonData = m_fr_Key_JsonData_Selected;
            pHr_Status.step_ID = mStepID;
            if (m_fr_Key_JsonData_Selected == string.Empty)
            {
                pHr_Status.LoadData();
                return;
            }
            // A separate Json_Data object reads the saved record for this key and step, then
            // copies its contents into base.DataObject, which is the same object as pHr_Status.
            Json_Data mJson_Data = new Json_Data(GARRERIAMain, IntConstants.Get(669692) != 0);
            mJson_Data.LoadDataByMasterFrKey(m_fr_Key_JsonData_Selected, mStepID);
            mJson_Data.LoadJsonDataToObjectBase(base.DataObject);
        }

        /// <summary>
        /// Khởi tạo layout tại lớp
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Base layout is applied first; the two edit flags after it then take priority over
            // the saved layout. Both columns are created in BindGrid under the same string-table
            // keys.
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns[StringTable.Get(381448)].OptionsColumn.AllowEdit = IntConstants.Get(669696) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = IntConstants.Get(669700) != 0;
        }

        /// <summary>
        /// bind dữ liệu vào Grid
        /// </summary>
        public override void BindGrid()
        {
            // The grid is built from DataObject's DataSet and main table; every column setup below
            // looks up its field through DataObject.GetFieldInfo.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Text columns take two configured flags each; date columns are given empty strings
            // for both format arguments.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(669704) != 0, IntConstants.Get(669708) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(669712) != 0, IntConstants.Get(669716) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(181551)), IntConstants.Get(669720) != 0, IntConstants.Get(669724) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1485633)), "", "");
            // Combo column whose list comes from another table in the same DataSet, with separate
            // display and value fields. GridButtonClick reads this field's value from the focused
            // row as a table name and status code.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(25636)), DataObject.DataSet.Tables[StringTable.Get(25844)], StringTable.Get(25881), StringTable.Get(25636), (ComboComType)IntConstants.Get(669728), IntConstants.Get(669732) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(69162)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(669736) != 0, IntConstants.Get(669740) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(196730)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(669744) != 0, IntConstants.Get(669748) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(943277)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1485674)), IntConstants.Get(669752) != 0, IntConstants.Get(669756) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1485717)), IntConstants.Get(669760) != 0, IntConstants.Get(669764) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(1606425)), DataObject.DataSet.Tables[StringTable.Get(135067)], StringTable.Get(1606452), StringTable.Get(1606425), (ComboComType)IntConstants.Get(669768), IntConstants.Get(669772) != 0);
            // Date-time column with its own format string; LoadLayout later sets whether this
            // column can be edited.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(381448)), StringTable.Get(383676));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(669776) != 0, IntConstants.Get(669780) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1726087)), IntConstants.Get(669784) != 0, IntConstants.Get(669788) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1726108)), IntConstants.Get(669792) != 0, IntConstants.Get(669796) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1726129)), IntConstants.Get(669800) != 0, IntConstants.Get(669804) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1726150)), IntConstants.Get(669808) != 0, IntConstants.Get(669812) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1726171)), IntConstants.Get(669816) != 0, IntConstants.Get(669820) != 0);
            // Number columns each receive one configured integer parameter.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1726192)), IntConstants.Get(669824));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1726213)), IntConstants.Get(669828));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1726234)), IntConstants.Get(669832));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1726255)), IntConstants.Get(669836));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1726276)), IntConstants.Get(669840));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1726297)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1726316)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1726335)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1726354)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1726373)), "", "");
            // Three button columns share one caption key; GridButtonClick handles clicks by column
            // name.
            grid.SetButton(DataObject.GetFieldInfo(StringTable.Get(57600)), StringTable.Get(57613));
            grid.SetButton(DataObject.GetFieldInfo(StringTable.Get(1726392)), StringTable.Get(57613));
            grid.SetButton(DataObject.GetFieldInfo(StringTable.Get(1726403)), StringTable.Get(57613));

            // Data is bound only after every column type is set, so the editors are in place when
            // rows appear.
            grid.BindData();

            grid.ValidateColumn += new ValidateColumnEventHandler(grid_ValidateColumn);
            // Every editor open goes through the permission check below before the user can edit.
            grid.ViewGrid.ShowingEditor += new CancelEventHandler(ViewGrid_ShowingEditor);
        }
        
        /// <summary>
        /// Applies the per-table column list from mPermissions: the first entry whose TableName
        /// matches DataObject.TableName decides. If its ListColumnEdit lacks the focused column's
        /// FieldName, a localized error naming the table and field is shown and e.Cancel is set
        /// from configuration. With no permissions, or no entry for this table, the editor opens
        /// unchecked.
        /// </summary>
        void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView mGridView = (GridView)sender;
            GridColumn mFocusedColumn = mGridView.FocusedColumn;
            if (mPermissions != null)
            {
                UserPermission mActionEditPermission = mPermissions.Where(n => n.TableName == DataObject.TableName).FirstOrDefault();
                if (mActionEditPermission != null)
                {
                    if (!mActionEditPermission.ListColumnEdit.Contains(mFocusedColumn.FieldName))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(403210), StringTable.Get(403305)), DataObject.TableName, mFocusedColumn.FieldName));
                        e.Cancel = IntConstants.Get(669844) != 0;
                    }
                }
            }

        }

        /// <summary>
        /// Xử lý các sự kiện tại cột
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_ValidateColumn(object sender, ColumnInfoEventArgs e)
        {
        }

        /// <summary>
        /// Lấy danh mục DictRowcs
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Delegates to the shared GetTypeDic lookup, which maps a table name to the dictionary
            // list form type.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Overridden with an empty body, so text-box lookups in this grid take no action in this
        /// form.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
        }

        #endregion

        #region FrmData
        /// <summary>
        /// Marks every row deleted and then writes them out; UpdateData must follow DeleteAll, or
        /// the deletions stay in memory only.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Status.DeleteAll();
            pHr_Status.UpdateData();
        }

        /// <summary>
        /// Any exception from either save path goes to ExceptionManager and is not rethrown, so
        /// callers see no exception.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (_isFormDialog)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // EndEdit commits the cell being edited so it is included in the
                    // required-field check and in the save that follows.
                    EndEdit();
                    this.CheckGridRequire(grid);
                    pHr_Status.UpdateData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        /// <summary>
        /// hàm thực hiện cậu lệnh xóa
        /// </summary>
        public override void DeleteRecord()
        {
            // Counts the rows whose RowState differs from a configured state and skips the base
            // delete when that count equals a configured value.
            int mcount = IntConstants.Get(669860);
            foreach (DataRow row in pHr_Status.DataTable.Rows)
            {
                if ((int)row.RowState != IntConstants.Get(669864))
                    mcount += IntConstants.Get(669868);
            }
            if (mcount == IntConstants.Get(669872))
                return;
            base.DeleteRecord();

        }

        /// <summary>
        /// Opens the print dialog for the focused row only. It passes the date field of that row
        /// and the employee id wrapped between two copies of the same string-table text.
        /// </summary>
        public override void PrintRecord()
        {
            if (grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(669876))
            {
                DateTime mleavedate = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(69162)));
                new FrmHr_Employee_Status_Print(GARRERIAMain, null, StringTable.Get(6511) + m_employee_id + StringTable.Get(6511), mleavedate).ShowDialog();
            }
        }

        /// <summary>
        /// hàm thực hiện các sự kiện khi click lên grid button
        /// </summary>
        /// <param name="buttongrid"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            // Both button actions need a focused row; a handle below the configured bound does
            // nothing.
            if (grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(669880))
            {
                // Attachment button: gathers the row's status code as the table name, the row's
                // employee id and its date. It looks up the organization id for the form's
                // employee at that date, then opens the document form modally, owned by the main
                // window.
                if (ncol.Name == StringTable.Get(57600))
                {
                    string employeeID = string.Empty;
                    string nID = string.Empty;
                    string ntable_name = string.Empty;
                    string moduleID = GARRERIA.ShareBusiness.HR.HR_Table_Name.HR_EMPLOYEE_STATUS;
                    ntable_name = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(25636)).ToString();
                    employeeID = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4761)).ToString();
                    DateTime ncreate_date = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(69162)).ToString());
                    // The organization lookup uses m_employee_id, while employeeID from the row is
                    // passed separately to the document form.
                    string login_org_org_id = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, m_employee_id, ncreate_date);
                    //file dinh kem
                    FrmHr_Document_Filestream_EditList mFrm = new FrmHr_Document_Filestream_EditList(GARRERIAMain, m_employee_id, nID, ntable_name, string.Empty, moduleID, employeeID, login_org_org_id);
                    mFrm.Owner = MainFormHolder.MainForm;
                    mFrm.ShowDialog();
                    return;
                }
                // Back-to-work button: acts only when the row's status code equals
                // Hr_Default_Values.EMPLOYEE_STATUS and the form reports no pending changes.
                if (ncol.Name == StringTable.Get(1726403))
                {
                    try
                    {
                        if (grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(25636)).ToString() == Hr_Default_Values.EMPLOYEE_STATUS)
                        {
                            if (CheckChanged() == ChangedStatus.NotChanged || (int)CheckChanged() == IntConstants.Get(669884))
                            {
                                string mNote = string.Empty;
                                DateTime mBackDate = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(69162)));
                                // The row's date is used as the back-to-work date; mNote goes in
                                // empty and is not read back afterwards.
                                FrmHr_Employee_Go_Back_To_Work mFrmBack = new FrmHr_Employee_Go_Back_To_Work(GARRERIAMain, StringTable.Get(179572), m_employee_id, mNote, mBackDate);
                                mFrmBack.ShowDialog();
                                // After the dialog closes, the employee's info record is reloaded,
                                // and the row date is written to one field and saved only when the
                                // row count matches the configured number. This runs after the
                                // dialog closes, whatever the dialog returned.
                                Hr_Employee_Infor mEmployeeInfor = new Hr_Employee_Infor(GARRERIAMain, m_employee_id, IntConstants.Get(669888) != 0);
                                if (mEmployeeInfor.DataTable.Rows.Count == IntConstants.Get(669892))
                                {
                                    mEmployeeInfor.DataTable.Rows[IntConstants.Get(669896)][StringTable.Get(26092)] = mBackDate;
                                    mEmployeeInfor.DataTable.Rows[IntConstants.Get(669900)].EndEdit();
                                    mEmployeeInfor.UpdateData();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors in this branch, such as a null or non-date cell value, are shown
                        // in a message box instead of being passed to ExceptionManager.
                        GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// EndEdit runs first so an edit still open in the grid counts in HasChanged. The method
        /// returns one configured flag when the data has changed and another when it has not.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            if (base.DataObject.HasChanged())
            {
                return IntConstants.Get(669904) != 0;
            }
            return IntConstants.Get(669908) != 0;
        }
        #endregion
        #region COde
        /// <summary>
        /// Name and Text come from the same string-table entry; LoadData copies Name into FormName
        /// for the business object.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmHr_Employee_Status_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(669912), IntConstants.FloatResources(669916));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(669920);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(669924), IntConstants.Get(669928));
            this.Name = StringTable.Get(1726442);
            this.Text = StringTable.Get(1726442);
            this.ResumeLayout(IntConstants.Get(669932) != 0);

        }
        #endregion
        /// <summary>
        /// Disposes the designer container when present, then lets the base form release the grid
        /// and its other resources.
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
    }
    #endregion
}
