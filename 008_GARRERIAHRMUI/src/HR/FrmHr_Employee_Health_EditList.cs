/*
 * A WinForms grid form that lists one employee's health-file records, lets the user edit them and
 * saves them through the Hr_Employee_Health data object. Each parameterised constructor first
 * stores the employee id, step and permission list, then sets up the grid and layout and calls
 * LoadData. LoadData works in two phases: a call that finds no DataObject only creates it, and a
 * later call fills it. When a permission list is given, rows may come from stored JSON keyed by
 * fr_key_Json and the step, and the ShowingEditor handler blocks edits to columns the permission
 * does not list.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMUI.Systems;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System.Linq;

namespace GARRERIA.HRMUI.HR
{

    public class FrmHr_Employee_Health_EditList : FrmDataEditList
    {
        /// <summary>
        /// Refers to the same instance as DataObject and is assigned only when LoadData creates
        /// that object, so members that use it need that first LoadData call to have run.
        /// </summary>
        public Hr_Employee_Health pHr_Employee_Health;
        #region Contructors

        /// <summary>
        /// Decides both the toolbar setup in the constructor and whether UpdateRecord hands off to
        /// the base class.
        /// </summary>
        private bool isdlg = false;
        private List<UserPermission> listPermission;
        /// <summary>
        /// An empty value means rows are loaded the normal way rather than from JSON.
        /// </summary>
        private string cmdFrKeyJson = string.Empty;
        private string cmdEmployeeID = string.Empty;
        /// <summary>
        /// Sent both to the data object and to the JSON lookup, so the same step filters both
        /// routes.
        /// </summary>
        private int pStepID = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmHr_Employee_Health_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dialog-style constructor: leaves cmdFrKeyJson empty and uses isdlg for both the base
        /// class and this form.
        /// </summary>
        public FrmHr_Employee_Health_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, List<UserPermission> listPermission = null)
            : base(ftsmain, isdlg)
        {
            this.cmdFrKeyJson = string.Empty;
            this.cmdEmployeeID = string.Empty;
            this.cmdEmployeeID = employee_id;
            this.isdlg = isdlg;
            this.listPermission = listPermission;

            InitializeComponent();

            this.ShowTextFooter = false;
            this.ShowGroupPanel = true;
            if (!isdlg)
            {
                // The literal in front of each conditional fixes the result: false always gives
                // Never and true gives Always, so only Save and Save-and-close stay visible here.
                this.ToolBar.CloseVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.CopyVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveCloseVisible = true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveVisible = true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveNewVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveEnable = true;
                this.ToolBar.FilterVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.PreviousVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.NextVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.RefreshVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.UndoVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.HelpVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.ToolBar.PrintVisible = false ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // These calls come after the fields are stored because LoadData reads cmdEmployeeID,
            // pStepID and listPermission.
            ConfigGrid();
            LoadLayout();
            this.LoadData();
        }

        /// <summary>
        /// JSON-capable constructor: the toolbar is left as the base sets it, and isdlg stays
        /// false, so UpdateRecord saves directly.
        /// </summary>
        public FrmHr_Employee_Health_EditList(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, List<UserPermission> listPermission = null, int step_id = 0)
          : base(ftsmain)
        {
            this.cmdFrKeyJson = string.Empty;
            this.cmdEmployeeID = string.Empty;
            this.cmdFrKeyJson = fr_key_Json;
            cmdEmployeeID = employeeID;
            this.listPermission = listPermission;
            pStepID = step_id;

            InitializeComponent();

            this.ShowTextFooter = false;
            this.ShowGroupPanel = true;

            ConfigGrid();
            LoadLayout();
            this.LoadData();
        }
        #endregion
        #region Methods

        public override void LoadData()
        {
            // On the first call this only creates the data object and returns without loading any
            // rows.
            if (this.DataObject == null)
            {
                this.DataObject = new Hr_Employee_Health(GARRERIAMain, false);
                pHr_Employee_Health = (Hr_Employee_Health)this.DataObject;
                return;
            }

            pHr_Employee_Health.EMPLOYEE_ID = cmdEmployeeID;
            pHr_Employee_Health.Step_ID = pStepID;
            // With no permission list, the rows are always loaded the normal way, even if a JSON
            // key was passed.
            if (listPermission == null)
            {
                pHr_Employee_Health.LoadData();
                return;
            }

            // Once a permission list exists, JSON mode is switched on even when the key is empty
            // and the normal load follows.
            pHr_Employee_Health.IsUsingJsonData = true;
            pHr_Employee_Health.Fr_Key_Json = cmdFrKeyJson;
            //không truyền guid thì load dữ liệu bình thường
            if (cmdFrKeyJson == string.Empty)
            {
                pHr_Employee_Health.LoadData();
                return;
            }
            // Reads the JSON saved under the master key and step, then copies it into the health
            // object in place of a database load.
            var obj = new Json_Data(GARRERIAMain, false);
            obj.LoadDataByMasterFrKey(cmdFrKeyJson, pStepID);
            obj.LoadJsonDataToObjectBase(pHr_Employee_Health);
        }

        /// <summary>
        /// Builds the grid from the data object's field metadata. The file-type combo draws its
        /// choices from the ADM_HEALTH_FILE_TYPE table in the same DataSet, so that table must
        /// already be loaded.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_ID"), false, true);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_NAME"), false, false);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ISCHANGE"), false, false);

            this.grid.SetFreeComboColumn(this.DataObject.GetFieldInfo("HEALTH_FILE_TYPE_ID"), this.DataObject.DataSet.Tables["ADM_HEALTH_FILE_TYPE"], "HEALTH_FILE_TYPE_ID");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FILE_NO"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HEALTH_FILE_ORG"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("REF_MAIN_ID"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DETAIL_AMOUNT"), false, false);
            
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("START_DATE"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("END_DATE"), "", "");
            // The edit-permission handler is attached only after the data is bound.
            this.grid.BindData();
            ((ColumnView)this.grid.ViewGrid).ShowingEditor += gridView_ShowingEditor;
        }

        /// <summary>
        /// Allows every edit when there is no permission list, or no entry for this table.
        /// Otherwise it cancels the edit of any column missing from ListColumnEdit. For example, if
        /// ListColumnEdit holds only NOTE, focusing FILE_NO shows the ColumnCantEdit message and no
        /// editor opens.
        /// </summary>
        void gridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView view = sender as GridView;
            GridColumn focusedColumn = view.FocusedColumn;
            int rowHandle = view.FocusedRowHandle;
            if (this.listPermission != null && this.listPermission.Any())
            {
                var Permission = this.listPermission.Where(x => x.TableName == this.DataObject.TableName).FirstOrDefault();
                if (Permission != null)
                {
                    if (!Permission.ListColumnEdit.Contains(focusedColumn.FieldName))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(this.GARRERIAMain.ResourceManager.GetLocalizedText("BaseForms", "ColumnCantEdit"), this.DataObject.TableName, focusedColumn.FieldName));
                        e.Cancel = true;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Maps a table name to its dictionary list form type through the shared lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region Event

        /// <summary>
        /// Ends the pending cell edit before the required-field check so the check sees the typed
        /// value. If a step throws, the later steps are skipped and the exception goes to
        /// ProcessException instead of the caller.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (this.isdlg)
                {
                    base.UpdateRecord();
                    return;
                }
                this.EndEdit();
                this.CheckGridRequire(grid);
                this.pHr_Employee_Health.UpdateData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// An empty override, so the Print command does nothing on this form.
        /// </summary>
        public override void PrintRecord()
        {
            
        }

        /// <summary>
        /// Marks every row deleted and writes the change at once. There is no catch here, so a
        /// failed write goes back to the caller.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Employee_Health.DeleteAll();
            pHr_Employee_Health.UpdateData();
        }

        /// <summary>
        /// Commits any open cell edit first, so that an unsaved value in the grid counts as a
        /// change.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            if (this.DataObject.HasChanged())
            {
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Disposes designer components before the base form releases its own resources.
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
        /// Designer setup that sets only the form's size, scaling and name.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "FrmHr_Employee_Health_EditList";
            this.Text = "FrmHr_Employee_Health_EditList";
            this.ResumeLayout(false);
        }
    }
}
