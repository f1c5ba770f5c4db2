/*
 * A grid form for listing and editing one employee's contract rows, backed by a single
 * Hr_Employee_Contract object that serves as both DataObject and pHr_Contract. Both constructors
 * store the employee ID and the optional permissions, build the form, apply grid settings, and
 * then call ConfigGrid, LoadLayout and LoadData in that order. If permissions are supplied, the
 * rows can come from JSON data keyed by fr_key_Json and step_id instead of the plain employee
 * query. The same permissions decide which columns may be edited when a cell editor opens. Saving,
 * deleting and printing work on the shared contract object.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Contract_EditList : FrmDataEditList
    {
        /// <summary>
        /// Copied into pHr_Contract.EMPLOYEE_ID on every load that reaches the data branch, so it
        /// selects which employee's contracts are shown.
        /// </summary>
        private string employee_ID = string.Empty;
        private string employee_Name = string.Empty;
        public Hr_Employee_Contract pHr_Contract;
        /// <summary>
        /// Master key for JSON-backed loading; the first constructor never sets it, so in that mode
        /// it stays empty and loading falls back to the plain query.
        /// </summary>
        private string fr_key_Json = string.Empty;
        /// <summary>
        /// Null means no column restrictions and plain loading; non-null switches LoadData to the
        /// JSON path and enables the per-column edit check.
        /// </summary>
        private List<UserPermission> permissions;
        private int step_id;
        /// <summary>
        /// Chooses the save path in UpdateRecord: the base implementation when true, a direct
        /// UpdateData when false.
        /// </summary>
        private bool isDlg;
        private System.ComponentModel.IContainer components = null;

        public FrmHr_Employee_Contract_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructor for use embedded or as a dialog. When not a dialog, the editing and
        /// navigation toolbar items are hidden; when it is a dialog, only Print is hidden.
        /// </summary>
        public FrmHr_Employee_Contract_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, List<UserPermission> permissions = null)
            : base(ftsmain, isdlg)
        {
            fr_key_Json = string.Empty;
            employee_ID = string.Empty;
            employee_Name = string.Empty;

            this.employee_ID = employee_id;
            isDlg = isdlg;
            this.permissions = permissions;

            InitializeComponent();
            ShowTextFooter = grid_setting.HRM_CONTRACT_ISSHOWTextFooter;
            ShowGroupPanel = grid_setting.HRM_CONTRACT_ISSHOWGroupPanel;
            if (!isdlg)
            {
                ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Save stays hidden, but its enabled state still follows the
                // HRM_CONTRACT_EDIT_ISSAVE grid setting.
                ToolBar.SaveEnable = grid_setting.HRM_CONTRACT_EDIT_ISSAVE;
            }
            else
            {
                ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            ConfigGrid();
            LoadLayout();

            LoadData();
        }
        /// <summary>
        /// Constructor for JSON-backed loading: fr_key_Json and step_id are passed on to the
        /// contract object in LoadData, together with the permissions.
        /// </summary>
        public FrmHr_Employee_Contract_EditList(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, List<UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain)
        {
            this.fr_key_Json = string.Empty;
            employee_ID = string.Empty;
            employee_Name = string.Empty;

            this.fr_key_Json = fr_key_Json;
            this.employee_ID = employeeID;
            this.step_id = step_id;
            this.permissions = permissions;

            InitializeComponent();
            ShowTextFooter = grid_setting.HRM_CONTRACT_ISSHOWTextFooter;
            ShowGroupPanel = grid_setting.HRM_CONTRACT_ISSHOWGroupPanel;

            ConfigGrid();
            LoadLayout();

            LoadData();
        }
        /// <summary>
        /// Employee Name của đối tượng load lên.
        /// </summary>
        public string Employee_Name
        {
            get { return employee_Name; }
            set { employee_Name = value; }
        }

        public override void LoadData()
        {
            // When no contract object exists yet, this branch only creates it and points
            // DataObject and pHr_Contract at the same instance. No rows are loaded here; loading
            // happens only in a call made after the object exists.
            if ((object)pHr_Contract == null)
            {
                DataObject = new Hr_Employee_Contract(GARRERIAMain, false);
                pHr_Contract = (Hr_Employee_Contract)DataObject;
            }
            else
            {
                pHr_Contract.EMPLOYEE_ID = employee_ID;
                // Without permissions, the contract object loads the rows for EMPLOYEE_ID itself.
                if (permissions == null)
                {
                    pHr_Contract.LoadData();
                }
                else
                {
                    // These flags are set before the empty-key check, so the fallback LoadData
                    // below also runs with IsLoadFromJsonData true and the current step.
                    pHr_Contract.IsLoadFromJsonData = true;
                    pHr_Contract.Fr_Key_JsonData = this.fr_key_Json;
                    pHr_Contract.Step_ID = step_id;

                    Json_Data jsondata = new Json_Data(GARRERIAMain, false);

                    // An empty key has no JSON master to read, so the rows are loaded by the
                    // normal query and the method returns.
                    if (this.fr_key_Json == string.Empty)
                    {
                        pHr_Contract.LoadData();
                        return;
                    }
                    // Reads the JSON record for this key and step, then copies its contents into
                    // DataObject, which is the same instance as pHr_Contract.
                    jsondata.LoadDataByMasterFrKey(this.fr_key_Json, step_id);
                    jsondata.LoadJsonDataToObjectBase(DataObject);
                }
            }
        }

        public override void BindGrid()
        {
            short l_nHidden = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar(GlobalVars.gsELEVEL_NODISPLAY));
            // The grid is built on the object's own DataSet, so the combo columns below can take
            // their lookup lists from other tables in that DataSet.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.CONTRACT_NO), false, false);/*Số hợp đồng*/
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.REGISTRATION_BOOK), false, false);/*Số sổ*/
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.REFERENCE_ID), false, false);/*Tham chiếu*/
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.CONTRACT_SIGNING_DATE), "", "");/*Ngày ký hợp đồng*/
            // Shows the contract type name in Vietnamese for the stored ID. This needs the
            // Hr_Contract_Type table to be present in DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.CONTRACT_TYPE_ID), DataObject.DataSet.Tables[Hr_Contract_Type.TableName], Hr_Contract_Type.CONTRACT_TYPE_NAME_VN, Hr_Contract_Type.CONTRACT_TYPE_ID, ComboComType.NameOnly, false);/*Loại HĐ*/
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.SAL_GROUP_ID), DataObject.DataSet.Tables[Hr_Sal_Group.TableName], Hr_Sal_Group.SAL_GROUP_NAME, Hr_Sal_Group.SAL_GROUP_ID, ComboComType.NameOnly, false);/*Nhóm lương*/
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.START_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.END_DATE), "", "");

            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.TERM_MONTH), 0);//Thời hạn (tính theo tháng)
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.WORK_SHIFT_NAME), false, false);//Ca làm việc
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.STANDARD_EFFORT), 2);//Công chuẩn
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.CONTRACT_TYPE), GARRERIA.ShareBusiness.HR.HR_Type.GetComBoList(GARRERIAMain), false);//Hình thức hợp đồng
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.STATUS_ID), Hr_Candidates_Position_Status.GetStatuApprove_Contract(GARRERIAMain), false);//Trạng thái hợp đồng
            grid.SetPercentColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.EXTRA_BONUS_RATE), 2);//Thưởng vượt thu nhập
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.FILE_COPY_AVAILABLE));/*Bản sao hợp đồng (có/không)*/
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.INPUT_TYPE_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.RECEIVE_TYPE_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.MONTHOT_ID_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.MONTHOT_TYPE_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.CAUSE_EVICTION_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.POSITION_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.DESCRIPTION), false, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.PLAN_START_DATE), Hr_Employee_Contract.PLAN_START_DATE);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract.VOUCHER_NO4), false, false);
            // All four button columns pass MENU2 as their second argument, so they share the same
            // button handling.
            grid.SetButton(DataObject.GetFieldInfo(Hr_Employee_Contract.MENU2), Hr_Employee_Contract.MENU2);
            grid.SetButton(DataObject.GetFieldInfo(Hr_Employee_Contract.OPERATION_NAME), Hr_Employee_Contract.MENU2);
            grid.SetButton(DataObject.GetFieldInfo(Hr_Employee_Contract.OPERATION_TYPE_NAME), Hr_Employee_Contract.MENU2);
            grid.SetButton(DataObject.GetFieldInfo(Hr_Employee_Contract.ORGANIZATION_STRUCTURE_NAME), Hr_Employee_Contract.MENU2);
            grid.BindData();
            // Attaches the handler only after BindData, so the column-permission check applies to
            // the bound view.
            this.grid.ViewGrid.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.ViewGrid_ShowEditor);
        }

        /// <summary>
        /// Cancels opening an editor when the permission entry for this table does not list the
        /// focused column. If permissions is null, or no entry matches DataObject.TableName,
        /// editing is allowed.
        /// </summary>
        private void ViewGrid_ShowEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (sender as DevExpress.XtraGrid.Views.Grid.GridView);
            DevExpress.XtraGrid.Columns.GridColumn column = view.FocusedColumn;
            int row = view.FocusedRowHandle;
            if (permissions != null)
            {
                // FirstOrDefault takes the first entry for the table; any later entries with the
                // same TableName are ignored.
                UserPermission p = permissions.Where(q => q.TableName == DataObject.TableName).FirstOrDefault();
                if (p != null)
                {
                    if (!p.ListColumnEdit.Contains(column.FieldName))
                    {
                        // Shows the table name and field name through the ERR_EDIT_FIELDNAME
                        // resource format, then cancels the editor.
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetString("ERR_EDIT_FIELDNAME"), DataObject.TableName, column.FieldName));
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a lookup table name to the list form type by using the shared dictionary mapping.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to its edit-detail form type by using the HRM dictionary mapping.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                string fldname = ncol.FieldName.ToUpper();
            }
            catch (Exception e)
            {
                GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }

        /// <summary>
        /// Marks every contract row for deletion and then writes the change at once through
        /// UpdateData.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Contract.DeleteAll();
            pHr_Contract.UpdateData();
        }
        /// <summary>
        /// Exceptions are passed to ExceptionManager and not rethrown, so a failed save does not
        /// propagate to the caller.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (isDlg)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // EndEdit commits the cell being edited before the required-field check and
                    // the save, so a pending value is neither missed nor left unsaved.
                    EndEdit();
                    CheckGridRequire(grid);
                    pHr_Contract.UpdateData();
                }
            }
            catch (Exception e)
            {
                GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }
        /// <summary>
        /// Prints only when a real row is focused, because negative row handles do not refer to
        /// data rows. It passes the contract number, the employee ID and the start date to the
        /// print dialog.
        /// </summary>
        public override void PrintRecord()
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                object val = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Contract.CONTRACT_NO);
                object startval = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Contract.START_DATE);
                // A database null start date is sent as DateTime.MinValue instead of failing the
                // conversion.
                DateTime startdate = startval == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(startval);
                FrmHr_Contract_Print frm = new FrmHr_Contract_Print(GARRERIAMain, pHr_Contract, val.ToString(), employee_ID, startdate, true);
                System.Windows.Forms.DialogResult dlg = frm.ShowDialog();
            }
        }

        /// <summary>
        /// Xóa bỏ dòng đang chọn
        /// </summary>
        public override void DeleteRecord()
        {
            int deletenew = 0;
            // Rows marked Deleted stay in the table until the changes are saved, so they are
            // skipped in this count.
            foreach (System.Data.DataRow objrow in pHr_Contract.DataTable.Rows)
            {
                if (objrow.RowState != System.Data.DataRowState.Deleted)
                {
                    deletenew += 1;
                }
            }
            if (deletenew == 0)
            {
                return;
            }
            base.DeleteRecord();
        }
        /// <summary>
        /// Returns whether the contract data has unsaved changes. EndEdit runs first, so a value
        /// still being typed in a cell counts as a change.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            if ((DataObject.HasChanged()))
            {
                return true;
            }
            return false; ;
        }
        /// <summary>
        /// Only delegates to the base layout loading with the given main object.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        protected override void LayoutGrid()
        {
            // The base layout runs first. The two read-only settings below are then applied after
            // whatever it sets.
            base.LayoutGrid();
            // Trường [PLAN_START_DATE]. Cấm sửa
            grid.ViewGrid.Columns[Hr_Employee_Contract.PLAN_START_DATE].OptionsColumn.AllowEdit = false;
            // Trường [VOUCHER_NO4]. Cấm sửa
            grid.ViewGrid.Columns[Hr_Employee_Contract.VOUCHER_NO4].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form cleanup.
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
        /// Designer setup: font-based scaling and an 800 by 450 client area. No child controls are
        /// added here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "FrmHr_Employee_Contract_EditList";
            this.Text = "FrmHr_Employee_Contract_EditList";
            this.ResumeLayout(false);
        }
    }
}
