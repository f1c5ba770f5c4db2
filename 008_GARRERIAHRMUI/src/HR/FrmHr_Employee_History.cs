/*
 * Shows an employee's history records in a DevExpress grid, loaded either directly for an employee
 * ID or from JSON data found by a master key and a step. Constructors store the employee ID, JSON
 * key, permissions and step, then run ConfigGrid, LoadLayout and LoadData in that order. The first
 * LoadData call creates the Hr_Employee_History object, and later calls fill it. BindGrid builds
 * the columns and hooks ShowingEditor, which checks the permission list before a cell is edited.
 * UpdateRecord saves through either the base dialog path or the business object, and
 * DeleteAllRecord and Check_Edit_HrMain let callers clear rows or test for pending changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// DataObject, grid, ToolBar, EndEdit and CheckGridRequire are inherited from FrmDataEditList
    /// rather than declared here.
    /// </summary>
    public class FrmHr_Employee_History : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject, set only when LoadData creates it; DeleteAllRecord and
        /// UpdateRecord call it directly, so they need LoadData to have run first.
        /// </summary>
        public Hr_Employee_History pHr_History;
        /// <summary>
        /// Picks the save path in UpdateRecord; only the first parameterised constructor sets it,
        /// so it is false otherwise.
        /// </summary>
        private bool bDlg;
        /// <summary>
        /// Per-table permission list; when null, LoadData loads directly and ShowingEditor checks
        /// nothing.
        /// </summary>
        private List<UserPermission> permisions;
        private int iStep_ID;
        private IContainer components;
        private string strEmployeeID = string.Empty;
        /// <summary>
        /// Master key for JSON loading; when empty, LoadData loads through the business object
        /// instead.
        /// </summary>
        private string strKeyJson = string.Empty;

        public FrmHr_Employee_History()
        {
            InitializeComponent();
        }
        /// <summary>
        /// When isdlg is false, toolbar button visibility and save enablement are taken from
        /// Lookups.IntConstants values.
        /// </summary>
        public FrmHr_Employee_History(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, List<UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain, isdlg)
        {
            strEmployeeID = string.Empty;
            strKeyJson = string.Empty;
            strEmployeeID = employee_id;
            bDlg = isdlg;
            permisions = permissions;
            iStep_ID = step_id;
            InitializeComponent();

            // Lookup integers become flags by a nonzero test.
            ShowTextFooter = (Lookups.IntConstants.Get(555640) != 0);
            ShowGroupPanel = (Lookups.IntConstants.Get(555644) != 0);

            if (!isdlg)
            {
                // Each integer is cast straight to BarItemVisibility, so the stored value has to
                // match a member of that enum.
                ToolBar.CloseVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555648);
                ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555652);
                ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555656);
                ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555660);
                ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555664);
                ToolBar.SaveEnable = Lookups.IntConstants.Get(555668) != 0;
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555672);
                ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555676);
                ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555680);
                ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555684);
                ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555688);
                ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntConstants.Get(555692);
            }

            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        /// <summary>
        /// Sets neither bDlg nor iStep_ID, so UpdateRecord takes the direct save path and JSON
        /// loads use step 0.
        /// </summary>
        public FrmHr_Employee_History(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, List<UserPermission> listPermission = null)
            : base(ftsmain)
        {
            strEmployeeID = string.Empty;
            strKeyJson = string.Empty;
            strKeyJson = fr_key_Json;
            strEmployeeID = employeeID;
            permisions = listPermission;
            InitializeComponent();

            ShowTextFooter = (Lookups.IntConstants.Get(555696) != 0);
            ShowGroupPanel = (Lookups.IntConstants.Get(555700) != 0);

            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        public override void LoadData()
        {
            if (DataObject == null)
            {
                // The first call only creates the business object and keeps a typed alias; no rows
                // load until LoadData is called again.
                DataObject = new Hr_Employee_History(GARRERIAMain, Lookups.IntConstants.Get(555500) != 0);
                pHr_History = ((Hr_Employee_History)DataObject);
            }
            else
            {
                // The employee ID is assigned before any load path so every branch filters on it.
                pHr_History.Employee_ID = strEmployeeID;
                if (permisions == null)
                    pHr_History.LoadData();
                else
                {
                    Json_Data json = new Json_Data(GARRERIAMain, Lookups.IntConstants.Get(555504) != 0);
                    pHr_History.IsUsingJsonData = Lookups.IntConstants.Get(555508) != 0;
                    pHr_History.Fr_Key_Json = strKeyJson;
                    pHr_History.Step_ID = iStep_ID;

                    // Example: with permissions given but strKeyJson empty, the object loads
                    // directly, though IsUsingJsonData, Fr_Key_Json and Step_ID were already set
                    // on it.
                    if (Lookups.StringComparer.AreEqual(strKeyJson, string.Empty))
                        pHr_History.LoadData();
                    else
                    {
                        // Fetches the JSON rows for the key and step, then copies them into
                        // pHr_History.
                        json.LoadDataByMasterFrKey(strKeyJson, iStep_ID);
                        json.LoadJsonDataToObjectBase(pHr_History);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the grid from DataObject's dataset and table, then configures each column by
        /// field name using flags and formats from Lookups.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetNumberColumn(DataObject.GetFieldInfo("Record_Order"), (Lookups.IntConstants.Get(555512)));
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Number"), (Lookups.IntConstants.Get(555516) != 0), (Lookups.IntConstants.Get(555520) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_Start_Number"), (Lookups.IntConstants.Get(555524) != 0), (Lookups.IntConstants.Get(555528) != 0));
            // Dates display as day/month/year.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("HR_Start_Date"), "dd/MM/yyyy");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("HR_End_Date"), "dd/MM/yyyy");
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_Reason"), (Lookups.IntConstants.Get(555532) != 0), (Lookups.IntConstants.Get(555536) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_Decision_type"), (Lookups.IntConstants.Get(555540) != 0), (Lookups.IntConstants.Get(555544) != 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("HR_Catalog_ID"), (Lookups.IntConstants.Get(555548)));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Position_ID"), (Lookups.IntConstants.Get(555552)));
            grid.SetNumberColumn(DataObject.GetFieldInfo("HR_Catalog_Title"), (Lookups.IntConstants.Get(555556)));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Title_ID"), (Lookups.IntConstants.Get(555560)));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Position_Note"), (Lookups.IntConstants.Get(555564)));
            grid.SetTextColumn(DataObject.GetFieldInfo("Working_Status"), (Lookups.IntConstants.Get(555568) != 0), (Lookups.IntConstants.Get(555572) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo("Department_Code"), (Lookups.IntConstants.Get(555576) != 0), (Lookups.IntConstants.Get(555580) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo("Department_Name"), (Lookups.IntConstants.Get(555584) != 0), (Lookups.IntConstants.Get(555588) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo("Section_Code"), (Lookups.IntConstants.Get(555592) != 0), (Lookups.IntConstants.Get(555596) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo("Section_Name"), (Lookups.IntConstants.Get(555600) != 0), (Lookups.IntConstants.Get(555604) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo("Step_Code"), (Lookups.IntConstants.Get(555608) != 0), (Lookups.IntConstants.Get(555612) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo("Step_Name"), (Lookups.IntConstants.Get(555616) != 0), (Lookups.IntConstants.Get(555620) != 0));
            grid.BindData();

            // Hooked after BindData so the permission check applies to the bound view.
            grid.ViewGrid.ShowingEditor += ViewGrid_ShowingEditor;
        }

        /// <summary>
        /// Takes the first permission whose TableName matches DataObject.TableName. If its
        /// ListColumnEdit lacks the focused column's field name, it shows a localized error naming
        /// the table and field. A null list or no matching entry leaves editing alone.
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = ((GridView)sender);
            DevExpress.XtraGrid.Columns.GridColumn col = view.FocusedColumn;
            if (permisions != null)
            {
                UserPermission permision = permisions.Where(p => Lookups.StringComparer.AreEqual(p.TableName, DataObject.TableName)).FirstOrDefault();
                if (permision != null)
                {
                    if (!permision.ListColumnEdit.Contains(col.FieldName))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("Error.Permission_Edit_Field_Denied", Lookups.StringTable.Get(403305)), DataObject.TableName, col.FieldName));
                        // Cancel comes from a lookup value rather than a literal, so whether the
                        // edit is blocked depends on that value.
                        e.Cancel = Lookups.IntConstants.Get(555624) != 0;
                    }
                }
            }
        }

        /// <summary>
        /// Marks every row deleted and persists at once; relies on pHr_History set by LoadData.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_History.DeleteAll();
            pHr_History.UpdateData();
        }

        /// <summary>
        /// Errors from any step go to the exception manager instead of reaching the caller.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // Dialog mode defers to the base form's save.
                if (bDlg)
                    base.UpdateRecord();
                else
                {
                    // Commits in-progress cell values so the required-field check and save see
                    // them; CheckGridRequire runs before UpdateData.
                    EndEdit();
                    CheckGridRequire(grid);
                    pHr_History.UpdateData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Commits edits, then returns one of two lookup-derived flags depending on whether
        /// DataObject has changes; the flag's meaning rests on those lookup values.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            if (DataObject.HasChanged())
                return Lookups.IntConstants.Get(555628) != 0;
            return Lookups.IntConstants.Get(555632) != 0;
        }

        #region Disposing

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base form clean
        /// up.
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
        #endregion

        #region Windows Form Designer generated code

    
        /// <summary>
        /// Creates the container that Dispose releases; AutoScaleMode is a lookup integer cast to
        /// the enum.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Lookups.IntConstants.Get(555636);
            this.Text = "FrmHr_Employee_History";
            this.Name = "FrmHr_Employee_History";
        }

        #endregion
    }
}
