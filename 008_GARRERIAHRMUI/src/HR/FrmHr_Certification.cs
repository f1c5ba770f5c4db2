/*
 * Shows and edits an employee's certification records in a grid, backed by a
 * Hr_Employee_Cerfitication object held both as DataObject and as pHr_Cerfitication. Either
 * constructor stores the employee, permissions and keys, then runs ConfigGrid, LoadLayout and
 * LoadData. The first LoadData call only creates the data object; later calls fill it from the
 * database or, when a JSON key is set, from stored JSON for a workflow step. BindGrid builds the
 * columns and hooks an editor check that blocks columns the caller's permissions do not list. A
 * grid button opens the employee's attached documents, and saving goes either through the base
 * form or straight to the data object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Utilities;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Inherits the list-editing form; grid, ToolBar, DataObject, EndEdit and CheckGridRequire are
    /// not declared here and come from FrmDataEditList.
    /// </summary>
    public class FrmHr_Certification : FrmDataEditList
    {
        /// <summary>
        /// Employee whose certifications are shown; passed to the data object and used to find the
        /// organization for attached documents.
        /// </summary>
        private string _employee_id = string.Empty;
        /// <summary>
        /// Key handed to the data object when it is created; only the first constructor sets it, so
        /// the second leaves it Guid.Empty.
        /// </summary>
        private Guid _fr_key;
        /// <summary>
        /// When true, UpdateRecord hands saving to the base form instead of committing here.
        /// </summary>
        private bool _isdlg;
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned when LoadData creates it.
        /// </summary>
        public Hr_Employee_Cerfitication pHr_Cerfitication;
        /// <summary>
        /// When non-null, LoadData takes the JSON-aware path and ViewGrid_ShowingEditor limits
        /// editable columns to the entry for this table.
        /// </summary>
        private List<UserPermission> _permissions;
        /// <summary>
        /// When true, also routes LoadData to the JSON-aware path.
        /// </summary>
        private bool iseditnotsave;
        /// <summary>
        /// Empty means load from the database; otherwise the master key whose stored JSON fills the
        /// data object.
        /// </summary>
        private string _fr_key_json = string.Empty;
        /// <summary>
        /// Workflow step passed to the data object and to the JSON loader.
        /// </summary>
        private int _step_id;
        private IContainer components = null;

        /// <summary>
        /// Embedded or dialog variant: toolbar buttons are configured only when not a dialog, and
        /// the employee and key are copied onto the data object before LoadData runs.
        /// </summary>
        public FrmHr_Certification(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, Guid _fr_key, List<UserPermission> permissions = null)
            : base(ftsmain, isdlg)
        {
            _employee_id = employee_id;
            _permissions = permissions;
            this._fr_key = _fr_key;
            this._isdlg = isdlg;
            InitializeComponent();
            ShowTextFooter = Lookups.IntLookup.Get(518016) != 0;
            ShowGroupPanel = Lookups.IntLookup.Get(518020) != 0;

            // Dialog instances keep the base toolbar; each visibility value is cast from a
            // configured integer.
            if (!isdlg)
            {
                ToolBar.CloseVisible = (BarItemVisibility)Lookups.IntLookup.Get(518024);
                ToolBar.CopyVisible = (BarItemVisibility)Lookups.IntLookup.Get(518028);
                ToolBar.SaveCloseVisible = (BarItemVisibility)Lookups.IntLookup.Get(518032);
                ToolBar.SaveVisible = (BarItemVisibility)Lookups.IntLookup.Get(518036);
                ToolBar.SaveNewVisible = (BarItemVisibility)Lookups.IntLookup.Get(518040);
                ToolBar.SaveEnable = Lookups.IntLookup.Get(518044) != 0;
                ToolBar.FilterVisible = (BarItemVisibility)Lookups.IntLookup.Get(518048);
                ToolBar.PreviousVisible = (BarItemVisibility)Lookups.IntLookup.Get(518052);
                ToolBar.NextVisible = (BarItemVisibility)Lookups.IntLookup.Get(518056);
                ToolBar.RefreshVisible = (BarItemVisibility)Lookups.IntLookup.Get(518060);
                ToolBar.UndoVisible = (BarItemVisibility)Lookups.IntLookup.Get(518064);
                ToolBar.HelpVisible = (BarItemVisibility)Lookups.IntLookup.Get(518068);
            }

            ConfigGrid();
            LoadLayout();

            // Set before LoadData so the values are already on the data object when it loads.
            pHr_Cerfitication.EMPLOYEE_ID = _employee_id;
            pHr_Cerfitication.Fr_key = this._fr_key;

            LoadData();
        }

        /// <summary>
        /// Workflow variant: takes a JSON master key and step instead of a GUID key and never sets
        /// _isdlg, so UpdateRecord uses its direct save path.
        /// </summary>
        public FrmHr_Certification(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, List<UserPermission> listPermission = null, int step_id = 0) : base(ftsmain)
        {
            _fr_key_json = fr_key_Json;
            _employee_id = employeeID;
            _permissions = listPermission;
            _step_id = step_id;
            InitializeComponent();
            ShowTextFooter = Lookups.IntLookup.Get(518072) != 0;
            ShowGroupPanel = Lookups.IntLookup.Get(518076) != 0;
            ConfigGrid();
            LoadLayout();

            LoadData();
        }

        /// <summary>
        /// The first call only creates the data object and returns. Example: with permissions set
        /// and _fr_key_json empty, a later call loads from the database; with a non-empty key,
        /// Json_Data reads the entries for that key and step and copies them into the object.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Cerfitication(GARRERIAMain, _employee_id, _fr_key);
                pHr_Cerfitication = (Hr_Employee_Cerfitication)DataObject;
                return;
            }
            // Permissions or an unsaved-edit state switch to loading that applies the JSON flag
            // and the step.
            if(_permissions != null || iseditnotsave)
            {
                pHr_Cerfitication.IsloadFromJsonData = Lookups.IntLookup.Get(517840) != 0;
                pHr_Cerfitication.Step_ID = _step_id;
                // With no JSON key there is nothing to read from stored JSON, so the normal load
                // is used.
                if (_fr_key_json == string.Empty)
                {
                    pHr_Cerfitication.LoadData();
                    return;
                }

                // Reads the stored JSON by master key and step, then writes it into the existing
                // data object.
                Json_Data _jsondata = new Json_Data(GARRERIAMain, Lookups.IntLookup.Get(517844) != 0);
                _jsondata.LoadDataByMasterFrKey(_fr_key_json, _step_id);
                _jsondata.LoadJsonDataToObjectBase(pHr_Cerfitication);

            }else
            {
                pHr_Cerfitication.LoadData();
            }  

        }
        /// <summary>
        /// Builds each column from the data object's field info; combo columns take their lists
        /// from other tables in the same DataSet, with one display field and one value field.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(4761)), Lookups.IntLookup.Get(517848) != 0, Lookups.IntLookup.Get(517852) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(4996)), Lookups.IntLookup.Get(517856) != 0, Lookups.IntLookup.Get(517860) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(44672)),
               DataObject.DataSet.Tables[Lookups.StringLookup.Get(44639)], Lookups.StringLookup.Get(44705), Lookups.StringLookup.Get(44672),
               (ComboComType)Lookups.IntLookup.Get(517864), Lookups.IntLookup.Get(517868) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980678)), Lookups.IntLookup.Get(517872) != 0, Lookups.IntLookup.Get(517876) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(915632)),
               DataObject.DataSet.Tables[Lookups.StringLookup.Get(136706)], Lookups.StringLookup.Get(915661), Lookups.StringLookup.Get(915632),
               (ComboComType)Lookups.IntLookup.Get(517880), Lookups.IntLookup.Get(517884) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(982029)),
               DataObject.DataSet.Tables[Lookups.StringLookup.Get(136620)], Lookups.StringLookup.Get(982058),
               Lookups.StringLookup.Get(982097), (ComboComType)Lookups.IntLookup.Get(517888), Lookups.IntLookup.Get(517892) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980705)), Lookups.IntLookup.Get(517896) != 0, Lookups.IntLookup.Get(517900) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980728)), GARRERIAConstant.DateFomat, DateMaskType.DateTime);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980751)), GARRERIAConstant.DateFomat, DateMaskType.DateTime);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980774)), GARRERIAConstant.DateFomat, DateMaskType.DateTime);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980813)), GARRERIAConstant.DateFomat, DateMaskType.DateTime);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(10931)), Lookups.IntLookup.Get(517904) != 0, Lookups.IntLookup.Get(517908) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980848)), Lookups.IntLookup.Get(517912) != 0, Lookups.IntLookup.Get(517916) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980877)), Lookups.IntLookup.Get(517920) != 0, Lookups.IntLookup.Get(517924) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980918)),
               DataObject.DataSet.Tables[Lookups.StringLookup.Get(143924)], Lookups.StringLookup.Get(980943), Lookups.StringLookup.Get(980918),
               (ComboComType)Lookups.IntLookup.Get(517928), Lookups.IntLookup.Get(517932) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(45140)),
               DataObject.DataSet.Tables[Lookups.StringLookup.Get(45111)], Lookups.StringLookup.Get(45169),
               Lookups.StringLookup.Get(45140), (ComboComType)Lookups.IntLookup.Get(517936), Lookups.IntLookup.Get(517940) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(980972)), Lookups.IntLookup.Get(517944));
            // Same field name that ViewGrid_ShowingEditor exempts from the permission check.
            grid.SetButton(DataObject.GetFieldInfo(Lookups.StringLookup.Get(57600)), Lookups.StringLookup.Get(57613));
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1520298)), GARRERIAConstant.DateFomat, DateMaskType.DateTime);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1520317)),
                Lookups.IntLookup.Get(517948) != 0, Lookups.IntLookup.Get(517952) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1520340)),
                Lookups.IntLookup.Get(517956) != 0, Lookups.IntLookup.Get(517960) != 0);
          
            // The editor check is attached after binding, so it applies to the view just created.
            grid.BindData();
            grid.ViewGrid.ShowingEditor += new System.ComponentModel.CancelEventHandler(ViewGrid_ShowingEditor);
        }

        /// <summary>
        /// Runs before a cell editor opens. Only when permissions were given and an entry matches
        /// this table, a column missing from ListColumnEdit (other than the button column) shows an
        /// error naming table and column and sets Cancel from a configured flag. No matching entry
        /// means no restriction.
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView gridview = (GridView)sender;
            GridColumn column = gridview.FocusedColumn;
            if (_permissions != null)
            {
                // If several entries share the table name, only the first is used.
                UserPermission _per = _permissions.Where(x => x.TableName == DataObject.TableName).FirstOrDefault();
                if (_per != null)
                {
                    if (!_per.ListColumnEdit.Contains(column.FieldName))
                    {
                        if (column.FieldName != Lookups.StringLookup.Get(57600))
                        {
                            GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(403210), Lookups.StringLookup.Get(403305)),
                                DataObject.TableName, column.FieldName));
                            e.Cancel = Lookups.IntLookup.Get(517964) != 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens the document editor for the focused row as a modal dialog owned by the shared MDI
        /// parent. The organization is resolved for the employee at server time, and two cells of
        /// the focused row become the reference key and the foreign key.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            // Does nothing when the focused row handle is below a configured threshold.
            if (grid.ViewGrid.FocusedRowHandle >= Lookups.IntLookup.Get(517968))
            {
                // fieldkey is passed to the document form still empty.
                string fieldkey = string.Empty;
                string fieldkey_ref = string.Empty;
                string table_name = HR_Table_Name.HR_CERTIFICATION;
                // Server time, not the local clock, decides which position's organization applies.
                DateTime dt = Functions.GetDateTimeServer(GARRERIAMain);
                string pr_organization_id = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, _employee_id, dt);
                fieldkey_ref = (grid.ViewGrid.GetFocusedRowCellValue(Lookups.StringLookup.Get(44672))).ToString();
                string fieldfk = (grid.ViewGrid.GetFocusedRowCellValue(Lookups.StringLookup.Get(4761))).ToString();

                Form frm = new FrmHr_Document_Filestream_EditList(GARRERIAMain, _employee_id, fieldkey, fieldkey_ref, string.Empty, table_name, fieldfk, pr_organization_id);
                frm.Owner = Lookups.MdiParentHolder.SharedForm;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Marks every certification row deleted and saves in the same call.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Cerfitication.DeleteAll();
            pHr_Cerfitication.UpdateData();
        }
        /// <summary>
        /// In dialog mode the base form saves. Otherwise pending grid edits are committed first so
        /// CheckGridRequire sees them, then the data object saves; any exception goes back to the
        /// caller.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (_isdlg)
                {
                    base.UpdateRecord();
                    return;
                }

                EndEdit();
                CheckGridRequire(grid);
                pHr_Cerfitication.UpdateData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Maps a table name to its dictionary detail form type through GetTypeHRMDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Commits pending edits before HasChanged is asked, so a cell still being edited counts;
        /// returns one of two configured values depending on whether data changed.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            if (DataObject.HasChanged())
                return Lookups.IntLookup.Get(517972) != 0;
            else
                return Lookups.IntLookup.Get(517976) != 0;
        }

        /// <summary>
        /// Disposes designer components, then lets the base form release its own.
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
        /// Sizes the inherited grid group and the form between BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout, so layout is recalculated once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            this.groupGrid.Size = new Size(Lookups.IntLookup.Get(517980), Lookups.IntLookup.Get(517984));
            this.AutoScaleDimensions = new SizeF(Lookups.IntLookup.FloatResources(517988), Lookups.IntLookup.FloatResources(517992));
            this.AutoScaleMode = (AutoScaleMode)Lookups.IntLookup.Get(517996);
            this.ClientSize = new Size(Lookups.IntLookup.Get(518000), Lookups.IntLookup.Get(518004));
            this.Name = Lookups.StringLookup.Get(1520363);
            this.Text = Lookups.StringLookup.Get(937590);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(Lookups.IntLookup.Get(518008) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(Lookups.IntLookup.Get(518012) != 0);
        }
    }
}
