/*
 * Lists uniform exchange records in a grid, in one of two modes chosen by whether an employee id
 * is passed: an overview mode with an employee tree beside the grid, or a per-employee detail mode
 * that this form opens for itself as a modal dialog. The exchange type given at construction picks
 * the tree key field, the type list in the grid, and which editors open on double-click and New.
 * The filters (type, period dates, employee id) live in fields and are copied into the data object
 * on every LoadData call after the first; the report-period combo changes the dates and Refresh
 * applies them. A nested detail form reports back through its DialogResult, set on close from
 * isreload, so the parent reloads only when the nested form flagged a change.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.HRMUI.Common;
using GARRERIA.HRMUI;
using GARRERIA.Base.Controls;
using GARRERIA.Base;
using GARRERIA.Base.Forms;


namespace GARRERIA.HRMUI.Uniform
{
    public partial class FrmHr_Uniform_Exchange_List : FrmDataList
    {

        #region Init form
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Period bounds that LoadData copies into dataObject; the report-period combo changes
        /// them, and the new period takes effect on the next Refresh or reload.
        /// </summary>
        private DateTime start_date;
        private DateTime end_date;
        /// <summary>
        /// Exchange type this instance shows. It is compared against Uniform_Exchange_Type.IMPORT
        /// and EXPORT to choose the tree keys, the grid's type list, the editors opened, and
        /// whether btnRegister is visible.
        /// </summary>
        private string uniform_exchange_type = string.Empty;
        private DataRow drvStatus;
        /// <summary>
        /// Typed reference to the base DataObject. It stays null until the first LoadData call,
        /// which creates it instead of loading with the filter fields.
        /// </summary>
        private Hr_Uniform_Exchange dataObject = null;
        /// <summary>
        /// Set when this form's actions may have changed data. FrmData_FormClosed turns it into
        /// DialogResult.OK, so a parent instance that opened this form with ShowDialog reloads.
        /// </summary>
        private bool isreload = false;
        /// <summary>
        /// Empty selects the overview mode with the employee tree. A non-empty value selects
        /// single-employee detail mode, which also enables the row context menu and the eviction
        /// and cancel actions.
        /// </summary>
        private string employee_id = string.Empty;
        /// <summary>
        /// Organization handed on to the detail editor and to the eviction and cancel form.
        /// </summary>
        private string pr_organization_id = string.Empty;
        /// <summary>
        /// Name read from the focused tree node and appended to the import editor's title in
        /// NewRecord.
        /// </summary>
        private string employee_name = string.Empty;
        private string pr_organization_name = string.Empty;
        private string employee_organization_name = string.Empty;

        #region FrmHr_Uniform_Exchange_List
        /// <summary>
        /// Only builds the designer controls; no data object, grid binding or mode setup happens
        /// here.
        /// </summary>
        public FrmHr_Uniform_Exchange_List()
        {
            InitializeComponent();
        }
        #endregion

        #region FrmHr_Uniform_Exchange_List
        public FrmHr_Uniform_Exchange_List(GARRERIAMain ftsmain, string _uniform_exchange_type, string _employee_id, string _pr_organization_id, DateTime _start_date, DateTime _end_date)
            : base(ftsmain, Tablenames.Hr_Uniform_Exchange_tbl)
        {
            #region Init
            start_date = _start_date;
            end_date = _end_date;
            uniform_exchange_type = _uniform_exchange_type;
            pr_organization_id = _pr_organization_id;
            employee_id = _employee_id;

            InitializeComponent();
            #endregion

            // Overview mode. The form name gets the type as a suffix, so each exchange type gets a
            // distinct form name.
            if (employee_id == string.Empty)
            {
                this.Name += "_" + uniform_exchange_type;
                // IMPORT keys the tree and grid relation on FieldNames.Code, and other types key
                // it on the TELTANEX employee code. The parent key is the employee code in both
                // cases, matching the keys BindTreeList builds the tree with.
                if (uniform_exchange_type == Uniform_Exchange_Type.IMPORT)
                {
                    this.RelTreeListIdField = GARRERIA.ShareBusiness.FieldNames.Code;
                    this.RelGridIdField = GARRERIA.ShareBusiness.FieldNames.Code;
                    this.ParentRelGridIdField = GARRERIA.ShareBusiness.HR.Employee.Employee_Code;
                }
                else
                {
                    this.RelTreeListIdField = GARRERIA.ShareBusiness.HR.Employee.Employee_Code_TELTANEX;
                    this.RelGridIdField = GARRERIA.ShareBusiness.HR.Employee.Employee_Code_TELTANEX;
                    this.ParentRelGridIdField = GARRERIA.ShareBusiness.HR.Employee.Employee_Code;
                }

                this.ShowTreeList = true;

                BindTreeList();
                BindGrid();
                LoadData();
                ConfigGrid();
                ConfigTreeList();
                LoadLayout();
                // Focusing the first node, when the tree has any, gives the form a starting
                // employee selection.
                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }
                // Selects the combo entry that matches the passed dates, or the first period if
                // none matches.
                FillReportPeriod(start_date, end_date);
            }
            else
            {
                // Detail mode. MdiParent is cleared because WinForms cannot show an MDI child with
                // ShowDialog, which is how grid_DoubleClick and NewRecord open this instance. No
                // tree is bound, and the name gets a _NOEMPLOYEE suffix.
                MdiParent = null;
                this.Name += "_" + uniform_exchange_type+ "_NOEMPLOYEE";
                BindGrid();
                LoadData();
                ConfigGrid();
                LoadLayout();
                FillReportPeriod(start_date, end_date);
            }
            // The uniform registration button appears only for EXPORT, in both modes.
            if (uniform_exchange_type == Uniform_Exchange_Type.EXPORT)
            {
                btnRegister.Visible = true;
            }
            else
            {
                btnRegister.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// The base receives the supplied dataset, condition and value. Unlike the main
        /// constructor, this one neither calls LoadData nor fills the report period, and it always
        /// keys the tree on the TELTANEX employee code.
        /// </summary>
        public FrmHr_Uniform_Exchange_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, Tablenames.Hr_Uniform_Exchange_tbl, condition, val, allowempty)
        {
            #region Init
            InitializeComponent();
            #endregion

            this.RelTreeListIdField = GARRERIA.ShareBusiness.HR.Employee.Employee_Code_TELTANEX;
            this.RelGridIdField = GARRERIA.ShareBusiness.HR.Employee.Employee_Code_TELTANEX;
            this.ParentRelGridIdField = GARRERIA.ShareBusiness.HR.Employee.Employee_Code;
            this.ShowTreeList = true;
            

            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }

        /// <summary>
        /// Key of the focused tree node (Code for IMPORT, the TELTANEX employee code otherwise).
        /// NewRecord uses it as the import editor's key, or as the root organization for the
        /// employee picker.
        /// </summary>
        private string lastComboID = string.Empty;

        /// <summary>
        /// Plain accessors; a new value reaches the data object only on the next LoadData.
        /// </summary>
        public DateTime Start_date
        {
            get { return start_date; }
            set { start_date = value; }
        }

        public DateTime End_date
        {
            get { return end_date; }
            set { end_date = value; }
        }

        /// <summary>
        /// Clears the cached node values, runs the base handling, then reads the name, key and
        /// parent key from the node's DataRowView. If a read throws a GARRERIAException,
        /// lastComboID and employee_organization_name keep the empty values set here. Finally the
        /// row indicator is sized for the current grid row count.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                lastComboID = string.Empty;
                employee_organization_name = string.Empty;

                base.FocusedNodeChanged(node);
                employee_name = ((DataRowView)TreeList.GetDataRecordByNode(node))[GARRERIA.ShareBusiness.HR.Employee.Employee_Name].ToString();

                lastComboID = ((DataRowView)TreeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                employee_organization_name = ((DataRowView)TreeList.GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs after the base layout so these settings override it: the auto-filter row, the group
        /// panel, the column header row and the toolbar's EditList item are all hidden.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.ColumnPanelRowHeight = 0;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Multi-select is required by PrintRecord and by the eviction and cancel menu, which
            // both work on GetSelectedRows.
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            grid.ViewGrid.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(ViewGrid_ShowGridMenu);
        }

        /// <summary>
        /// The context menu appears only in detail mode, and only when the right-clicked point lies
        /// inside a data row; in overview mode this handler shows nothing.
        /// </summary>
        private void ViewGrid_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            try
            {
                if (employee_id != string.Empty)
                {
                    if (((DevExpress.XtraGrid.Views.Grid.GridView)sender).CalcHitInfo(e.Point).InRow)
                    {
                        contextMenuStrip1.Show(Cursor.Position);
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region LoadData & BindData

        /// <summary>
        /// Load data
        /// </summary>
        #region LoadData
        public override void LoadData()
        {
            #region Populate DataObject with Adapter.

            // Filter mode wraps the dataset handed to the constructor and returns without loading.
            if (this.Mode == FormMode.Filter)
            {
                DataObject = new Hr_Uniform_Exchange(GARRERIAMain, this.DataSet, this.TableName);
                dataObject = (Hr_Uniform_Exchange)DataObject;
                return;
            }

            // The first call only creates the data object. The filter fields are copied and
            // applied from the second call on, for example on Refresh or on a reload after a
            // dialog.
            if (dataObject == null)
            {
                DataObject = new Hr_Uniform_Exchange(GARRERIAMain, true);
                dataObject = (Hr_Uniform_Exchange)DataObject;
                return;
            }
            else
            {
                // The type, period and employee are copied in before every reload; the employee is
                // an empty string in overview mode.
                dataObject.Uniform_exchange_type = uniform_exchange_type;
                dataObject.Start_date = start_date;
                dataObject.End_date = end_date;
                dataObject.Employee_id = employee_id;

                dataObject.LoadData();
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Bind data to treelist
        /// </summary>
        #region BindTreeList
        public override void BindTreeList()
        {
            // Tree keys must match the RelTreeListIdField set in the constructor: IMPORT uses Code
            // and other types use the TELTANEX employee code, with Employee_Code as the parent key
            // in both cases. The nodes come from the employee table in the data object's dataset.
            if (uniform_exchange_type == Uniform_Exchange_Type.IMPORT)
            {
                treeList.CreateTreeList(DataObject.DataSet.Tables[Employee.TableName], GARRERIA.ShareBusiness.FieldNames.Code,
                Employee.Employee_Code);
                treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.FieldNames.Code), false);
                treeList.SetTextColumn(DataObject.GetFieldInfo(Employee.Employee_Code), false);
                treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Employee.Employee_Name), false);
                treeList.BindData();
            }
            else
            {
                treeList.CreateTreeList(DataObject.DataSet.Tables[Employee.TableName], GARRERIA.ShareBusiness.HR.Employee.Employee_Code_TELTANEX,
                Employee.Employee_Code);
                treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Employee.Employee_Code_TELTANEX), false);
                treeList.SetTextColumn(DataObject.GetFieldInfo(Employee.Employee_Code), false);
                treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Employee.Employee_Name), false);
                treeList.BindData();
            }
        }
        #endregion

        #region grid_OnColumnCreated
        public override void BindGrid()
        {            
            // Lookup columns resolve ids through the organization, employee, job and currency
            // tables of the same dataset, so those tables have to be present alongside the main
            // table.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Hr_Uniform_Exchange_id_ColumnNamel), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Employee.Employee_Name), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Hr_Organization.Pr_organization_id_ColumnName), DataObject.DataSet.Tables[Dm_Hr_Organization.TableName],
                Dm_Hr_Organization.Organization_Name_Column, Dm_Hr_Organization.Pr_organization_id_Column, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Employee.Employee_Organization_Name_Column), DataObject.DataSet.Tables[Employee.TableName],
                GARRERIA.ShareBusiness.HR.Employee.Employee_Name_Column, GARRERIA.ShareBusiness.HR.Employee.Employee_Organization_Name_Column, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Contracttype.Pr_Job_ID_Column), DataObject.DataSet.Tables[Pr_Job.TableName],
                Pr_Job.Pr_Job_Name_Column, GARRERIA.ShareBusiness.HR.Contracttype.Pr_Job_ID_Column, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Uniform_exchange_date_ColumnName), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Uniform_Exchange_code_ColumnName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.FieldNames.Code), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Employee.Employee_Code_TELTANEX), false, false);
            // The type column's value list narrows to the import types for IMPORT or to the export
            // types for EXPORT; any other type gets the full list.
            if (uniform_exchange_type == Uniform_Exchange_Type.IMPORT)
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Uniform_exchange_type_ColumnName), Uniform_Exchange_Type.GetUniformExchangeType_Import(GARRERIAMain));
            }
            else if (uniform_exchange_type == Uniform_Exchange_Type.EXPORT)
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Uniform_exchange_type_ColumnName), Uniform_Exchange_Type.GetUniformExchangeType_Export(GARRERIAMain));
            }
            else
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Uniform_exchange_type_ColumnName), Uniform_Exchange_Type.GetUniformExchangeType(GARRERIAMain));
            }
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Quantity_ColumnName), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Coats_ColumnName), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Shoes_ColumnName), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Cap_ColumnName), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Unit_price_ColumnName), 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Cur_id_ColumnName), DataObject.DataSet.Tables[Dm_Cur.TableName],
                Dm_Cur.Cur_id_Column, Dm_Cur.Cur_id_Column, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Exchange_rate_ColumnName), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.FieldNames.Note), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Order.Report.IsUpdated_ColumnName));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Manufacture.Factory.IsApproved_ColumnName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Employee.Employee_Name_Column), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Employee.Employee_Code), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.ShareBusiness.HR.Employee.Employee_Name), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Nametype_ColumnName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Description_ColumnName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Namesize_ColumnName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Nameposition_ColumnName), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Uniform_exchange_chargedate_ColumnName), "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Uniform_Exchange.Uniform_exchange_status_ColumnName), Uniform_Exchange_Status.GetUniformExchangeStatus(GARRERIAMain));
            grid.BindData();

            #region Event
            // Handlers are attached on each BindGrid call, and every constructor calls it once.
            grid.DoubleClick += new EventHandler(grid_DoubleClick);
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(ViewGrid_RowCellStyle);
            #endregion
        }
        #endregion

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Set before the row check, so any double-click marks this form to return OK when
                // it closes.
                isreload = true;
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // IMPORT opens the list editor for the row's Code and reloads whatever the
                    // dialog returns, then puts focus back on the same row handle.
                    if (uniform_exchange_type == Uniform_Exchange_Type.IMPORT)
                    {
                        string code = grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.ShareBusiness.FieldNames.Code).ToString();
                        string name = grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.ShareBusiness.HR.Employee.Employee_Name).ToString();
                        int row = grid.ViewGrid.FocusedRowHandle;
                        FrmHr_Uniform_Exchange_EditList frm = new FrmHr_Uniform_Exchange_EditList(GARRERIAMain, uniform_exchange_type, string.Empty, code);
                        string oldText = frm.Text;
                        frm.Text = oldText + "_" + code + "_" + name;
                        DialogResult result = frm.ShowDialog();
                        LoadData();
                        frm.Text = oldText;
                        grid.ViewGrid.FocusedRowHandle = row;
                    }
                    else if (employee_id != string.Empty)
                    {
                        // In detail mode an editor opens only for EXPORT, because ShowFormEditor
                        // ignores the other types.
                        ShowFormEditor(false);
                    }
                    else
                    {
                        // Overview mode for non-import types opens a nested detail instance of
                        // this form for the row's employee. The employee id is taken from the
                        // exchange code column, the organization from Code, and the period from
                        // the date controls; a null EditValue converts to DateTime.MinValue. This
                        // form reloads only if the nested one closes with OK, which happens when
                        // its isreload was set.
                        string employeeid = grid.ViewGrid.GetFocusedRowCellValue(Hr_Uniform_Exchange.Uniform_Exchange_code_ColumnName).ToString();
                        string fullname = grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.ShareBusiness.HR.Employee.Employee_Name_Column).ToString();
                        string pr_org = grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.ShareBusiness.FieldNames.Code).ToString();
                        int row = grid.ViewGrid.FocusedRowHandle;
                        FrmHr_Uniform_Exchange_List frmDetail = new FrmHr_Uniform_Exchange_List(GARRERIAMain, uniform_exchange_type, employeeid, pr_org, Convert.ToDateTime(FromDateCom.DateTime.EditValue), Convert.ToDateTime(ToDateCom.DateTime.EditValue));
                        string oldText = frmDetail.Text;
                        frmDetail.Text = oldText + "_" + employeeid + "_" + fullname;
                        if (frmDetail.ShowDialog() == DialogResult.OK)
                        {
                            LoadData();
                        }
                        frmDetail.Text = oldText;
                        grid.ViewGrid.FocusedRowHandle = row;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Load data employee id to edit detail
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        #region GetfrmDataEditDetail
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail editor gets this form, the current employee, the type, the organization
            // and the list Condition. The employee is an empty string in overview mode.
            frmDataEditDetail = new FrmHr_Uniform_Exchange_EditDetail(GARRERIAMain, this, isnew, true, id, employee_id, uniform_exchange_type, pr_organization_id, Condition);

        }

        #endregion

        public override void ShowFormEditor(bool flgnew)
        {
            // Only EXPORT reaches the base editor; for every other type this override does
            // nothing.
            if (uniform_exchange_type == Uniform_Exchange_Type.EXPORT)
            {
                base.ShowFormEditor(flgnew);

            }

        }

        /// <summary>
        /// Load edit form
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="groupid"></param>
        /// <param name="id"></param>
        /// 
        #region GetfrmDataEditDetail
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {


        }
        #endregion

        public override System.Type GetFrmDicEditList(string tablename)
        {
            // Dictionary edit-list forms are resolved by table name through GetTypeHRMDic.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #endregion

        #region PrintRecord
        public override void PrintRecord()
        {
            if (grid.ViewGrid.GetSelectedRows() != null)
            {
                // Builds a comma-separated list of the selected rows' exchange ids, passed with
                // dataObject to the print dialog; for example, selected ids 12 and 15 give "12,
                // 15". An empty selection leaves wheres empty, so MSG27 is shown instead.
                string wheres = string.Empty;
                DataRow row = null;
                int[] selections = grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < selections.Length; i++)
                {
                    int rowGetSelectedRow = selections[i];
                    row = grid.ViewGrid.GetDataRow(rowGetSelectedRow);
                    wheres += ((wheres == string.Empty) ? row[Hr_Uniform_Exchange.Hr_Uniform_Exchange_id_ColumnNamel].ToString() :
                        (", " + row[Hr_Uniform_Exchange.Hr_Uniform_Exchange_id_ColumnNamel].ToString()));
                }

                if (wheres != string.Empty)
                {
                    DialogResult print = new FrmHr_Uniform_Exchange_Print(GARRERIAMain, dataObject, wheres).ShowDialog();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(Resources.MSG27);
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(Resources.MSG27);
            }
        }
        #endregion

        #region New,Delete, Preview,Print,Export,Sendmail
        public override void NewRecord()
        {
            try
            {
                // IMPORT opens the list editor keyed by the focused node's lastComboID and always
                // reloads afterwards. In this branch isreload is cleared, not set.
                if (uniform_exchange_type == Uniform_Exchange_Type.IMPORT)
                {
                    FrmHr_Uniform_Exchange_EditList frm = new FrmHr_Uniform_Exchange_EditList(GARRERIAMain, uniform_exchange_type, string.Empty, lastComboID);
                    string oldText = frm.Text;
                    frm.Text = oldText + "_" + lastComboID + "_" + employee_name;
                    DialogResult result = frm.ShowDialog();
                    frm.Text = oldText;
                    LoadData();
                    isreload = false;
                }
                else
                {
                    // Detail mode opens a blank detail editor for this employee, reloads, and
                    // marks the form to return OK.
                    if (employee_id != string.Empty)
                    {
                        FrmHr_Uniform_Exchange_EditDetail frm = new FrmHr_Uniform_Exchange_EditDetail(GARRERIAMain, this, true, true, string.Empty, employee_id, uniform_exchange_type, pr_organization_id, Condition);
                        DialogResult result = frm.ShowDialog();
                        LoadData();
                        isreload = true;
                    }
                    else
                    {
                        // Overview mode for other types first asks for an employee. The picker
                        // condition limits the choice to organizations under the focused node, as
                        // listed by GetChildOrganization_HR, and to active employees, giving the
                        // shape <org table>.<Code> IN <list> AND <status column> = '<ACTIVE
                        // value>'.
                        string new_condition = Tablenames.Hr_Organization_tbl + "." + FieldNames.Code
                            + " IN " + Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, lastComboID) + " AND " + Employee.Status_Name_Column
                            + " = '" + Status.ACTIVE + "'";
                        FrmHr_ListOrg_Employee f = new FrmHr_ListOrg_Employee(GARRERIAMain, new_condition);
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            // The picked employee then gets a nested detail instance of this form,
                            // as on double-click. A cancelled picker does nothing.
                            string employeeid = f.Employee_ID;
                            string fullname = f.Employee_Name;
                            string pr_org = f.Pr_organization_id;
                            int row = grid.ViewGrid.FocusedRowHandle;
                            FrmHr_Uniform_Exchange_List frmDetail = new FrmHr_Uniform_Exchange_List(GARRERIAMain, uniform_exchange_type, employeeid, pr_org, Convert.ToDateTime(FromDateCom.DateTime.EditValue), Convert.ToDateTime(ToDateCom.DateTime.EditValue));
                            string oldText = frmDetail.Text;
                            frmDetail.Text = oldText + "_" + employeeid + "_" + fullname;
                            if (frmDetail.ShowDialog() == DialogResult.OK)
                            {
                                LoadData();
                                isreload = true;
                            }
                            frmDetail.Text = oldText;
                            grid.ViewGrid.FocusedRowHandle = row;
                        }
                    }
                }
            }
            catch (Exception up)
            {
                GARRERIAMessageBox.ShowErrorMessage(up.Message);
            }
        }

        public override void DeleteRecord()
        {
            // For the duration of the base delete the table's primary key is switched to the
            // exchange id, so rows are matched by that id; the previous key columns are put back
            // afterwards. ADO.NET accepts the new key only if the id values in the table are
            // unique and non-null.
            DataColumn[] oldvalue = dataObject.DataTable.PrimaryKey;
            DataTable oldtbl = dataObject.DataTable;          

            DataColumn[] newvalue = new DataColumn[1];
            newvalue[0] = dataObject.DataTable.Columns[Hr_Uniform_Exchange.Hr_Uniform_Exchange_id_ColumnNamel];
            oldtbl.PrimaryKey = newvalue;
            base.DeleteRecord();


            dataObject.DataTable.PrimaryKey = oldvalue;

        }
        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads with the current fields, including any period picked in the combo since the
            // last load.
            LoadData();
        }

        private void tsmitemediteList_Click(object sender, EventArgs e)
        {
            try
            {
                // Both context menu items share this handler, and the clicked item's Name picks
                // EVICTION (tsmitemediteList) or CANCEL (tsmieditList). It acts only in detail
                // mode with a focused data row.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    if (employee_id != string.Empty)
                    {
                        int[] rows = grid.ViewGrid.GetSelectedRows();
                        DataTable updt = new DataTable("UpDate");
                        // Clone copies only the schema. Only selected data rows of EXPORT type are
                        // then imported, so selecting one EXPORT row and one EVICTION row passes a
                        // single row; negative handles such as group rows are skipped.
                        updt = dataObject.DataTable.Clone();
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            if (rows[i] >= 0)
                            {
                                if (grid.ViewGrid.GetRowCellValue(rows[i], Hr_Uniform_Exchange.Uniform_exchange_type_ColumnName).ToString() == Uniform_Exchange_Type.EXPORT)
                                {
                                    updt.ImportRow(grid.ViewGrid.GetDataRow(rows[i]));
                                }
                            }
                        }
                        // When no row qualifies nothing opens. statusID holds the focused row's
                        // employee name column and only decorates the title, and the local Name
                        // hides the form's Name property inside this method.
                        if (updt.Rows.Count > 0)
                        {
                            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                            string statusID = grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.ShareBusiness.HR.Employee.Employee_Name_Column).ToString();
                            string Name = string.Empty;

                            FrmHr_Uniform_Exchange_Eviction_Cancel frm = null;
                            switch (tsmi.Name)
                            {
                                case "tsmitemediteList":
                                    frm = new FrmHr_Uniform_Exchange_Eviction_Cancel(GARRERIAMain, updt, Uniform_Exchange_Type.EVICTION, employee_id, pr_organization_id);
                                    Name = frm.Text;
                                    frm.Text = Name + "_" + employee_id + "_" + statusID;
                                    DialogResult r = frm.ShowDialog();
                                    // The data reloads after the dialog whatever it returns.
                                    LoadData();
                                    frm.Text = Name;
                                    break;
                                case "tsmieditList":
                                    frm = new FrmHr_Uniform_Exchange_Eviction_Cancel(GARRERIAMain, updt, Uniform_Exchange_Type.CANCEL, employee_id, pr_organization_id);
                                    Name = frm.Text;
                                    frm.Text = Name + "_" + employee_id + "_" + statusID;
                                    DialogResult c = frm.ShowDialog();
                                    LoadData();
                                    frm.Text = Name;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the registration list for this employee as a modal dialog owned by this
                // form, with MdiParent cleared so that ShowDialog is allowed. On OK the form is
                // marked to return OK, and the data object reloads directly, without the filter
                // fields being copied in again as LoadData does.
                FrmHr_Uniform_Employee_Register_List frm = new FrmHr_Uniform_Employee_Register_List(GARRERIAMain, employee_id) { MdiParent = null };
                DialogResult result = frm.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    isreload = true;
                    dataObject.LoadData();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void FrmData_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Converts isreload into the dialog result, which tells a parent instance that used
            // ShowDialog whether to reload.
            if (isreload)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        #region Default Event raising
        /// <summary>
        /// Empty override that does not call base, so no header drawing from the base runs for this
        /// form.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// Colors the exchange type cell by its value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Only the exchange type cell of data rows is colored: IMPORT_EVICTION gets cyan,
                // EVICTION cornsilk and CANCEL light pink. IMPORT, EXPORT and any other value keep
                // the default look.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == Hr_Uniform_Exchange.Uniform_exchange_type_ColumnName)
                    {
                        if (e.CellValue.ToString() == Uniform_Exchange_Type.IMPORT_EVICTION)
                        {
                            e.Appearance.BackColor = Color.Cyan;
                        }
                        else if (e.CellValue.ToString() == Uniform_Exchange_Type.IMPORT)
                        {

                        }
                        else if (e.CellValue.ToString() == Uniform_Exchange_Type.EVICTION)
                        {
                            e.Appearance.BackColor = Color.Cornsilk;
                        }
                        else if (e.CellValue.ToString() == Uniform_Exchange_Type.CANCEL)
                        {
                            e.Appearance.BackColor = Color.LightPink;
                        }
                        else if (e.CellValue.ToString() == Uniform_Exchange_Type.EXPORT)
                        {

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Load report period
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        private void FillReportPeriod(DateTime fromDate, DateTime toDate)
        {
            // Selects the first period by default, then the first period whose DayStart and DayEnd
            // both exactly equal the passed dates; DateTime equality includes the time of day. For
            // example, dates that match no listed period leave index 0 selected, while start_date
            // and end_date keep the passed values.
            ArrayList listPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            comboReportPeriod.Set(listPeriod);
            comboReportPeriod.ComboBox.SelectedIndex = 0;

            for (int i = 0; i < comboReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod reportPeriod = (ReportPeriod)comboReportPeriod.ComboBox.Properties.Items[i];
                if (reportPeriod.DayStart == fromDate)
                {
                    if (reportPeriod.DayEnd == toDate)
                    {
                        comboReportPeriod.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
        private void comboReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Copies the chosen period into the filter fields and into both date controls,
                // which double-click and New hand to nested forms. Nothing reloads until Refresh
                // or another action calls LoadData.
                ReportPeriod reportPeriod = (ReportPeriod)(comboReportPeriod.ComboBox.SelectedItem);
                start_date = reportPeriod.DayStart;
                end_date = reportPeriod.DayEnd;

                FromDateCom.DateTime.EditValue = reportPeriod.DayStart;
                ToDateCom.DateTime.EditValue = reportPeriod.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
