/*
 * Shows and edits employee base-salary rows for one pay-table type and payroll period, with an
 * org-structure tree beside the grid. The six-argument constructor runs in this order: check the
 * user's right for the type, build the tree and grid, fill the period combos, load data, bind the
 * grid and apply the layout. The shorter constructors skip the security check, the tree and the
 * data load. LoadData creates the business object, which is shared as DataObject. Later LoadData
 * calls first hand it the current type, employee and period dates, then reload it. Salary-amount
 * columns come from a column-config table, and grid edits or lookups of assignment, employee or
 * org unit run a duplicate check that clears a cell on a match.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Fills in the Grid, TreeList, ToolBar, DataObject and relation fields of FrmDataEditList, and
    /// overrides its binding, layout, lookup, validation and record steps.
    /// </summary>
    public class FrmPr_Employee_Salary_Base_NS_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object that LoadData stores in DataObject. It stays null
        /// until the first LoadData call, and BindGrid, SetControls, LayoutGrid and btnCopy_Click
        /// all read through it.
        /// </summary>
        private GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS _Employee_Salary_Base_NS;
        string _Assignment_Id = string.Empty;
        /// <summary>
        /// Set by FocusedNodeChanged to the focused tree node's RelTreeListIdField value, and
        /// emptied at the start of each node change.
        /// </summary>
        string _Org_Structure_List = string.Empty;
        /// <summary>
        /// Set by FocusedNodeChanged from the focused node's ParentRelGridIdField column, and
        /// emptied on each node change like the field above.
        /// </summary>
        string _Employee_Salary_List = string.Empty;
        /// <summary>
        /// Employee passed to the six-argument constructor. When it is not empty, LoadLayout makes
        /// the EMPLOYEE_ID column read-only, and LoadData hands it to the business object on
        /// reload.
        /// </summary>
        string _Employee_Id = string.Empty;
        /// <summary>
        /// Pay-table type from the six-argument constructor. It selects the security row, is
        /// appended to the form Name, and is handed to the business object by LoadData.
        /// </summary>
        string _Type_Data = string.Empty;
        /// <summary>
        /// Ngay bat dau cua ky luong
        /// </summary>
        private DateTime _Day_Start = DateTime.Today;

        /// <summary>
        /// Ngay ket thuc cua ky luong
        /// </summary>
        private DateTime _Day_End = DateTime.Today;

        /// <summary>
        /// Dong phan quyen cua nguoi dung hien tai.
        /// </summary>
        DataRow _Sec_User = null;

        /// <summary>
        /// Forms Designer performs required design-time tasks.            
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Primitive Constructor
        /// </summary>
        public FrmPr_Employee_Salary_Base_NS_EditList()
        {
            // Builds only the designer controls. No grid, tree or data setup runs, so a form made
            // this way is left unbound.
            InitializeComponent();
        }

        /// <summary>
        /// Contructor of FrmPr_Employee_Salary_Base_NS.
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain used to control the application</param>
        public FrmPr_Employee_Salary_Base_NS_EditList(GARRERIAMain ftsmain)
            :
            base(ftsmain)
        {
            _Assignment_Id = string.Empty;
            _Org_Structure_List = string.Empty;
            _Employee_Salary_List = string.Empty;
            _Employee_Id = string.Empty;
            _Type_Data = string.Empty;
            _Day_Start = DateTime.Today;
            _Day_End = DateTime.Today;

            InitializeComponent();

            // Footer visibility comes from the integer constant table, where any non-zero value
            // means on. This constructor then configures the grid and layout, with no tree and no
            // data load.
            this.ShowTextFooter = IntConstants.Get(137272) != 0;

            // Load du lieu vao grid
            this.ConfigGrid();

            // Restore form's layout, must call before create control
            this.LoadLayout();
        }

        /// <summary>
        /// Contructor of FrmPr_Employee_Salary_Base_NS.
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain used to control the application</param>
        /// <param name="showdialog">Is show dialog</param>        
        public FrmPr_Employee_Salary_Base_NS_EditList(GARRERIAMain ftsmain, bool showdialog)
            :
            base(ftsmain, showdialog)
        {
            _Assignment_Id = string.Empty;
            _Org_Structure_List = string.Empty;
            _Employee_Salary_List = string.Empty;
            _Employee_Id = string.Empty;
            _Type_Data = string.Empty;
            _Day_Start = DateTime.Today;
            _Day_End = DateTime.Today;

            InitializeComponent();

            this.ShowTextFooter = IntConstants.Get(137276) != 0;

            // Load du lieu vao grid            
            this.ConfigGrid();


            // Restore form's layout, must call before create control
            this.LoadLayout();

            // Unlike the one-argument constructor, this one also binds the pay-table type combo,
            // which reads the business object's DataSet.
            SetControls();
        }

        /// <summary>
        /// Contructor of FrmPr_Employee_Salary_Base_NS.
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain used to control the application</param>
        /// <param name="showdialog">Is show dialog</param>       
        public FrmPr_Employee_Salary_Base_NS_EditList(GARRERIAMain ftsmain, bool showdialog, DateTime day_start, DateTime day_end, string type_data, string _employee_id)
            :
            base(ftsmain, showdialog)
        {
            // Defaults are set first and then overwritten from the parameters, so the values
            // passed in are the ones in force from here on.
            _Assignment_Id = string.Empty;
            _Org_Structure_List = string.Empty;
            _Employee_Salary_List = string.Empty;
            _Employee_Id = string.Empty;
            _Type_Data = string.Empty;
            _Day_Start = DateTime.Today;
            _Day_End = DateTime.Today;

            // The parameters are copied in before Check_Security_User, which reads _Type_Data and
            // stores the _Sec_User row that LayoutGrid later uses to decide which salary columns
            // are shown.
            _Employee_Id = _employee_id;
            _Type_Data = type_data;
            _Day_Start = day_start;
            _Day_End = day_end;


            //Check xem co phai nguoi chinh sua hay khong
            if (!Check_Security_User())
            {
                // Returning here leaves the form without InitializeComponent or any binding, and
                // the caller sees DialogResult.OK.
                base.DialogResult = DialogResult.OK;
                Close();
                return;

            }

            // Tree and grid both relate on ORG_STRUCTURE_ID, and the grid's parent relation uses
            // ORG_STRUCTURE_PARENT_ID. FocusedNodeChanged reads these fields back when a node is
            // chosen.
            base.RelTreeListIdField = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID;
            base.RelGridIdField = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID;
            base.ParentRelGridIdField = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_PARENT_ID;


            InitializeComponent();

            // Example: for a type_data of A, the name becomes
            // FrmPr_Employee_Salary_Base_NS_EditListA. LayoutGrid passes this name to GridManager,
            // so column order and column info are looked up under a separate key for each
            // pay-table type.
            this.Name = string.Concat(this.Name, _Type_Data);




            // Tree visibility comes from the constant table. BindTreeList then builds the
            // org-structure tree from DataObject's DataSet before the grid and tree are
            // configured.
            this.ShowTreeList = IntConstants.Get(137284) != 0;

            //Get dữ liệu cho tree list
            this.BindTreeList();

            this.ShowTextFooter = IntConstants.Get(137288) != 0;

            // Load du lieu vao grid            
            this.ConfigGrid();

            // Load du lieu vao tree list
            this.ConfigTreeList();
            // Fills both period combos with the payroll months and preselects the one whose end
            // month matches day_end.
            SetDefaultMonth(_Day_Start, _Day_End);

            // A node is focused only when the tree holds more nodes than a threshold from the
            // constant table, and the node's index also comes from that table.
            if (this.TreeList.Nodes.Count > IntConstants.Get(137292))
            {
                this.TreeList.SetFocusedNode(this.TreeList.Nodes[IntConstants.Get(137296)]);
            }
            // Data is loaded before BindGrid because BindGrid reads its lookup tables and the
            // salary column config table from the business object's DataSet.
            LoadData();
            BindGrid();

            // Restore form's layout, must call before create control
            this.LoadLayout();

            SetControls();
        }

        #region Override Methods

        /// <summary>
        /// Gán dữ liệu cho TreeList
        /// </summary>
        public override void BindTreeList()
        {
            // Passes the org-structure table from DataObject's DataSet, with ORG_STRUCTURE_ID as
            // the key field and ORG_STRUCTURE_PARENT_ID as the parent field.
            this.TreeList.CreateTreeList(this.DataObject.DataSet.Tables[GARRERIA.HRMBusiness.PR.Table_Org_Structure.TABLE_NAME], GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_PARENT_ID);
            // Three text columns are added, each with a flag from the constant table read as true
            // when non-zero. BindData runs last, after all the columns exist.
            this.TreeList.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID), IntConstants.Get(136492) != 0);
            this.TreeList.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_PARENT_ID), IntConstants.Get(136496) != 0);
            this.TreeList.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_NAME), IntConstants.Get(136500) != 0);
            this.TreeList.BindData();
        }

        /// <summary>
        /// Binds data to grid
        /// </summary>
        public void BindGrid()
        {
            //Banding du lieu vao Grid
            this.Grid.CreateGrid(_Employee_Salary_Base_NS.DataSet, _Employee_Salary_Base_NS.DataTable, _Employee_Salary_Base_NS.TableName);
            // Every column is declared after CreateGrid and before BindData. Each boolean pair is
            // a pair of constants, each read as true when non-zero.
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ID), IntConstants.Get(136504) != 0, IntConstants.Get(136508) != 0);
            this.Grid.SetLookupTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_ID), IntConstants.Get(136512) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_NAME), IntConstants.Get(136516) != 0, IntConstants.Get(136520) != 0);
            // The assignment combo takes its choices from the employee assignment table in the
            // same DataSet, so that table must already be loaded when this runs.
            this.Grid.SetComboMultiColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ASSIGNMENT_ID), this._Employee_Salary_Base_NS.DataSet.Tables[GARRERIA.HRMBusiness.PR.Pr_Employee_Assignment.TABLE_NAME], GARRERIA.HRMBusiness.PR.TableInfo_Employee_Assignment.ASSIGNMENT, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ASSIGNMENT_ID, ComboComType.NameOnly, IntConstants.Get(136528) != 0);
            this.Grid.SetComboMultiColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.WORK_PLACE_NAME), this._Employee_Salary_Base_NS.DataSet.Tables[GARRERIA.HRMBusiness.PR.Table_Work_Place.TABLE_NAME], GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.WORK_PLACE_ID, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.WORK_PLACE_NAME, ComboComType.NameOnly, IntConstants.Get(136536) != 0);
            // Both period date columns get empty format strings. UPDATE_DATE gets a day-first
            // format that shows seconds on a 24-hour clock.
            this.Grid.SetDateColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.DAY_START), "", "");
            this.Grid.SetDateColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.DAY_END), "", "");
            this.Grid.SetDateTimeColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.UPDATE_DATE), "dd/MM/yyyy HH:mm:ss");


            // Each row of the salary column config table names one salary field in ITEM. These
            // rows decide which extra numeric columns the grid gets.
            DataTable Salary_Column_Config = this._Employee_Salary_Base_NS.DataSet.Tables[GARRERIA.HRMBusiness.PR.Pr_Salary_Column_Config.TABLE_NAME];
            DataRow Row_Salary_Column_Config = null;
            int VisibleIndexGrid = IntConstants.Get(136540);
            foreach (DataRow Row_Column in Salary_Column_Config.Rows)
            {
                string Item = Row_Column[GARRERIA.HRMBusiness.PR.Pr_Salary_Column_Config.ITEM].ToString();
                // Two ITEM values named through the string table become check-box columns and skip
                // the ordering step below.
                if (Item == StringTable.Get(383626) || Item == StringTable.Get(383649))
                {
                    this.Grid.SetCheckColumn(_Employee_Salary_Base_NS.GetFieldInfo(Item));
                    continue;
                }
                // VisibleIndexGrid is reset to the constant default for every row, so a row with
                // no match never inherits the previous row's index. When the lookup by ITEM finds
                // a row, its SORT_INDEX is used instead; for example, a SORT_INDEX of 12 passes 12
                // to SetNumberColumn.
                Row_Salary_Column_Config = Salary_Column_Config.Rows.Find(new object[] { Item });
                VisibleIndexGrid = IntConstants.Get(136552);
                if (Row_Salary_Column_Config != null)
                {
                    VisibleIndexGrid = Convert.ToInt32(Row_Salary_Column_Config[GARRERIA.HRMBusiness.PR.Pr_Salary_Column_Config.SORT_INDEX]);
                }
                this.Grid.SetNumberColumn(_Employee_Salary_Base_NS.GetFieldInfo(Item), VisibleIndexGrid);
            }


            // This combo column's field, its source table and its fields are all named through the
            // string table. The source table has to be present in the business object's DataSet.
            this.Grid.SetComboMultiColumn(_Employee_Salary_Base_NS.GetFieldInfo(StringTable.Get(196803)), this._Employee_Salary_Base_NS.DataSet.Tables[StringTable.Get(80952)], StringTable.Get(199022), StringTable.Get(196803), ComboComType.NameOnly, IntConstants.Get(136560) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.TAX_CALENDAR), IntConstants.Get(136564) != 0, IntConstants.Get(136568) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.TYPE_DATA), IntConstants.Get(136572) != 0, IntConstants.Get(136576) != 0);
            this.Grid.SetLookupTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID), IntConstants.Get(136580) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_PARENT_ID), IntConstants.Get(136584) != 0, IntConstants.Get(136588) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_NAME), IntConstants.Get(136592) != 0, IntConstants.Get(136596) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_CODE), IntConstants.Get(136600) != 0, IntConstants.Get(136604) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(StringTable.Get(23828)), IntConstants.Get(136608) != 0, IntConstants.Get(136612) != 0);

            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.STANDARD_WORK_NUMBER), IntConstants.Get(136616) != 0, IntConstants.Get(136620) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.SALARY_LEVEL), IntConstants.Get(136624) != 0, IntConstants.Get(136628) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.SALARY_COEFFICIENT), IntConstants.Get(136632) != 0, IntConstants.Get(136636) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.NET_SALARY), IntConstants.Get(136640) != 0, IntConstants.Get(136644) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.GROSS_SALARY), IntConstants.Get(136648) != 0, IntConstants.Get(136652) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.PAYROLL_ID), IntConstants.Get(136656) != 0, IntConstants.Get(136660) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.CREATOR), IntConstants.Get(136664) != 0, IntConstants.Get(136668) != 0);
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.CREATE_DATE), IntConstants.Get(136672) != 0, IntConstants.Get(136676) != 0);
            this.Grid.SetDateColumn(_Employee_Salary_Base_NS.GetFieldInfo(StringTable.Get(396725)), "", "");
            this.Grid.SetDateColumn(_Employee_Salary_Base_NS.GetFieldInfo(StringTable.Get(396750)), "", "");
            // SELECTED is set up with SetCheckHeaderColumn, unlike the two check items in the loop
            // above, which use SetCheckColumn.
            this.Grid.SetCheckHeaderColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.SELECTED));
            this.Grid.SetTextColumn(_Employee_Salary_Base_NS.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.DESCRIPTION), IntConstants.Get(136680) != 0, IntConstants.Get(136684) != 0);

            // BindData runs once, only after every column above has been declared.
            this.Grid.BindData();
        }
        /// <summary>
        /// Xử lý  event FocusedNodeChanged
        /// </summary>
        /// <param name="node"></param>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                _Org_Structure_List = string.Empty;
                _Employee_Salary_List = string.Empty;

                // The base handler runs before the node's values are read below.
                base.FocusedNodeChanged(node);
                // Both the tree's own id and its parent id are cached as the current filter lists.
                // They are reset to empty first, so a failure while reading the node does not
                // leave the previous node's filter in place. Only GARRERIAException is caught here,
                // and any other exception propagates.
                this._Org_Structure_List = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                this._Employee_Salary_List = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                // Runs after base.FocusedNodeChanged, so it passes the grid row count as the base
                // handler left it.
                Grid.SetIndicatorWidth(Grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Xử lý  event Grid_ValidatingCell
        /// </summary>
        /// <param name="gridview"></param>
        /// <param name="e"></param>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // Only edits in the ASSIGNMENT_ID column are handled. The field name is
                // upper-cased before it is compared with the business object's constant.
                if ((gridview.FocusedColumn.FieldName.ToUpper() == GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ASSIGNMENT_ID))
                {
                    // The new value is written into the row and the edit is ended first, so the
                    // reads below see the chosen assignment rather than the value the row held
                    // before.
                    this.Grid.ViewGrid.SetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ASSIGNMENT_ID, e.Value);
                    // Kết thúc việc edit
                    this.Grid.BindingContext[this.Grid.DataSource, this.Grid.DataMember].EndCurrentEdit();

                    // A DBNull cell's ToString gives an empty string, so a row that lacks an
                    // employee, org unit or assignment skips the duplicate check.
                    string _Grid_Employee_Id = (this.Grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_ID)).ToString();
                    string _Grid_ORG_Structure_Id = (this.Grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID)).ToString();
                    string _Grid_Assignment_Id = (this.Grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ASSIGNMENT_ID)).ToString();

                    if (!string.IsNullOrEmpty(_Grid_Employee_Id))
                    {
                        if (!string.IsNullOrEmpty(_Grid_ORG_Structure_Id))
                        {
                            if (!string.IsNullOrEmpty(_Grid_Assignment_Id))
                            {

                                // Kiểm tra trùng mã
                                if (this._Employee_Salary_Base_NS.CheckDuplicationShiftOrg(_Grid_Employee_Id, _Grid_ORG_Structure_Id, _Grid_Assignment_Id))
                                {
                                    // The message wraps the employee id between two string-table
                                    // parts. Clearing the employee cell afterwards means a later
                                    // check skips this row until an employee is entered again.
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(StringTable.Get(404868), _Grid_Employee_Id, StringTable.Get(404895)));
                                    this.Grid.ViewGrid.SetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_ID, "");
                                }
                            }
                        }
                    }
                }

            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is routed to the exception manager; exceptions of other
                // types leave this method.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Xử lý  event Grid_TextBoxLookup
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="textbox"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string _Grid_Employee_Id, _Grid_ORG_Structure_Id, _Grid_Assignment_Id;
                // The upper-cased field name decides the lookup. The employee and org-unit columns
                // each open their own lookup, and any other column does nothing here.
                string _field_name = ncol.FieldName.ToUpper();
                if (_field_name == GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_ID)
                {
                    // Looks up employees in the employee assignment table, filtered by the
                    // business object's WHERE_ASSIGNMENT_ID, and copies EMPLOYEE_NAME into the
                    // row.
                    base.ProcessLookupColumn(gr, textbox, GARRERIA.HRMBusiness.PR.TableInfo_Employee_Assignment.TABLE_NAME, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.WHERE_ASSIGNMENT_ID, nrow, ncol, new string[] { GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_NAME }, new string[] { GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_NAME });

                    // The same three-field duplicate check as in GridValidatingCell runs on the
                    // values the lookup has just written, and a match clears the employee id.
                    _Grid_Employee_Id = (this.Grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_ID)).ToString();
                    _Grid_ORG_Structure_Id = (this.Grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID)).ToString();
                    _Grid_Assignment_Id = (this.Grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ASSIGNMENT_ID)).ToString();
                    if (!string.IsNullOrEmpty(_Grid_Employee_Id))
                    {
                        if (!string.IsNullOrEmpty(_Grid_ORG_Structure_Id))
                        {
                            if (!string.IsNullOrEmpty(_Grid_Assignment_Id))
                            {

                                // Kiểm tra trùng mã
                                if (this._Employee_Salary_Base_NS.CheckDuplicationShiftOrg(_Grid_Employee_Id, _Grid_ORG_Structure_Id, _Grid_Assignment_Id))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(StringTable.Get(404868), _Grid_Employee_Id, StringTable.Get(404895)));
                                    this.Grid.ViewGrid.SetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_ID, "");
                                }
                            }
                        }
                    }
                }
                else if (_field_name == GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID)
                {
                    // Org units are chosen from a tree lookup over the org-structure table, using
                    // the same WHERE_ASSIGNMENT_ID filter string, and ORG_STRUCTURE_NAME is copied
                    // into the row.
                    base.ProcessLookupColumnTree(gr, textbox, GARRERIA.HRMBusiness.PR.TableInfo_Org_Structure.TABLE_NAME, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.WHERE_ASSIGNMENT_ID, nrow, ncol, new string[] { GARRERIA.HRMBusiness.PR.TableInfo_Org_Structure.ORG_STRUCTURE_NAME }, new string[] { GARRERIA.HRMBusiness.PR.TableInfo_Org_Structure.ORG_STRUCTURE_NAME });
                    _Grid_Employee_Id = (this.Grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_ID)).ToString();
                    _Grid_ORG_Structure_Id = (this.Grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID)).ToString();
                    _Grid_Assignment_Id = (this.Grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ASSIGNMENT_ID)).ToString();

                    if (!string.IsNullOrEmpty(_Grid_Employee_Id))
                    {
                        if (!string.IsNullOrEmpty(_Grid_ORG_Structure_Id))
                        {
                            if (!string.IsNullOrEmpty(_Grid_Assignment_Id))
                            {

                                // Kiểm tra trùng mã
                                if (this._Employee_Salary_Base_NS.CheckDuplicationShiftOrg(_Grid_Employee_Id, _Grid_ORG_Structure_Id, _Grid_Assignment_Id))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(StringTable.Get(404868), _Grid_Employee_Id, StringTable.Get(404895)));
                                    // Here the org unit, the value just picked, is cleared instead
                                    // of the employee. In this method the cleared field is the one
                                    // its lookup filled.
                                    this.Grid.ViewGrid.SetFocusedRowCellValue(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_ID, "");
                                }
                            }
                        }
                    }

                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Lay kieu form danh sach danh muc
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            // Dictionary list forms are resolved from the shared UI mapping, while edit-detail
            // forms below come from the HRM-specific mapping.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Lay kieu form chi tiet danh muc
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Load layout cua form, dung ftsmain truyen tu ngoai.
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain control all application</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            try
            {
                //  Load Grid Layout
                base.LoadLayout(ftsmain);

                // Không cho sửa EMPLOYEE_ID nếu nhân viên được truyền vào
                if (this._Employee_Id != string.Empty)
                {
                    this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_ID].OptionsColumn.AllowEdit = false;
                }

                // An cac nut tren toolbar
                this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyet cho tậm nhìn cột nhap lieu
                this.Grid.ViewGrid.OptionsView.ShowAutoFilterRow = (IntConstants.Get(136736) != 0);
                // These assignments run after base.LoadLayout, so their AllowEdit values override
                // whatever the base layout set for these columns.
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_NAME].OptionsColumn.AllowEdit = (IntConstants.Get(136740) != 0);
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.TYPE_DATA].OptionsColumn.AllowEdit = (IntConstants.Get(136744) != 0);
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_PARENT_ID].OptionsColumn.AllowEdit = (IntConstants.Get(136748) != 0);
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_NAME].OptionsColumn.AllowEdit = (IntConstants.Get(136752) != 0);
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ORG_STRUCTURE_CODE].OptionsColumn.AllowEdit = (IntConstants.Get(136756) != 0);
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.WORK_PLACE_NAME].OptionsColumn.AllowEdit = (IntConstants.Get(136760) != 0);
                // This column is found through a string-table field name, by the same Columns
                // indexer as the columns around it.
                this.Grid.ViewGrid.Columns[StringTable.Get(196803)].OptionsColumn.AllowEdit = (IntConstants.Get(136764) != 0);
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.DAY_END].OptionsColumn.AllowEdit = (IntConstants.Get(136768) != 0);
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.DAY_START].OptionsColumn.AllowEdit = (IntConstants.Get(136772) != 0);
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.UPDATE_DATE].OptionsColumn.AllowEdit = (IntConstants.Get(136776) != 0);
                this.Grid.ViewGrid.Columns[GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.DESCRIPTION].OptionsColumn.AllowEdit = (IntConstants.Get(136780) != 0);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Config grid column
        /// </summary>
        protected override void LayoutGrid()
        {
            // The base layout runs first, and everything below adjusts the columns it produced.
            base.LayoutGrid();

            this.Grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(136784) != 0;

            // _Sec_User is set only by Check_Security_User, which only the six-argument
            // constructor calls. If this layout runs on a form made by another constructor, the
            // field is still null and the list is taken as empty. The value is a list
            // of column names that this user may see among the configured salary columns.
            var hiddenColumns = _Sec_User == null ? string.Empty : _Sec_User[GARRERIA.HRMBusiness.PR.Pr_Employee_SalaryList.EMPLOYEE_SALARY_COLUMN].ToString();
            //set orders for grid columns
            foreach (GridColumn col in this.Grid.ViewGrid.Columns)
            {
                // The first pass sets each column's order from GridManager, keyed by the form
                // Name, which carries the pay-table type, with the column's absolute index as the
                // last argument.
                col.VisibleIndex = GARRERIAMain.GridManager.GetOrder(this.Name, LOCAL_GRID_VIEW.LOCAL_GRID_VIEW_NAME, col.FieldName, col.AbsoluteIndex);
            }
            //end set

            foreach (GridColumn col in this.Grid.ViewGrid.Columns)
            {
                // The second pass applies the column info from GridManager: visible index, width,
                // editability, filtering, fixing, summary and required flag.
                GARRERIAGridColumnInfo gridColumnInfo = GARRERIAMain.GridManager.GetInfo(this.Name, LOCAL_GRID_VIEW.LOCAL_GRID_VIEW_NAME, col.FieldName);
                col.VisibleIndex = gridColumnInfo.VisibleIndex;
                col.Width = gridColumnInfo.Width;
                col.OptionsColumn.AllowEdit = gridColumnInfo.Enabled;
                col.OptionsFilter.AllowFilter = gridColumnInfo.Filtered;
                // Fields that start with the salary-column prefix are the configured salary
                // amounts. Their caption comes from the salary column config table, and their
                // field name goes into the tooltip.
                if (col.FieldName.StartsWith(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base.COLUMNS_NAME))
                {
                    col.Caption = GARRERIA.HRMBusiness.PR.Pr_Salary_Column_Config.GetSalaryColumnName(_Employee_Salary_Base_NS.DataSet.Tables[GARRERIA.HRMBusiness.PR.Pr_Salary_Column_Config.TABLE_NAME], col.FieldName);
                    col.ToolTip = col.FieldName; //Phải show lên Column_Name, không phải item_name
                    // Every prefixed column is hidden first and shown again only when its Name is
                    // in hiddenColumns. For example, a list naming two such columns leaves exactly
                    // those two visible.
                    col.Visible = false;

                    if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, hiddenColumns))
                    {
                        col.Visible = true;
                    }
                }
                else
                {
                    col.Caption = gridColumnInfo.DisplayName;
                }
                // FixColumn pins the column to the left; otherwise any fixing is cleared.
                col.Fixed = (gridColumnInfo.FixColumn) ? FixedStyle.Left : FixedStyle.None;

                //Add summary        
                if (gridColumnInfo.IsSum)
                {
                    this.Grid.SetSummary(col, gridColumnInfo.SumType);
                }

                //Add require
                IRequire require = col as IRequire;
                if (require != null)
                {
                    require.Require = gridColumnInfo.Require;
                    // Tô màu lên cột bắt buộc nhập
                    if (require.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Japanese and Lao each get their own print font family, and other languages keep the
            // grid's font.
            if (GARRERIAMain.Language == Language.JP)
            {
                this.Grid.SetFont(GARRERIA.HRMBusiness.Classes.FontDefine.FONT_FAMILY_PRINT_DEFAULT_JAP);
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                this.Grid.SetFont(GARRERIA.HRMBusiness.Classes.FontDefine.FONT_FAMILY_PRINT_DEFAULT_LO);
            }
        }

        /// <summary>
        /// Lấy dữ liệu cho form.
        /// </summary>
        public override void LoadData()
        {
            // On the first call, the business object is created with true as its second argument
            // and stored in both DataObject and the typed field. The type, employee and period are
            // handed over only once it already exists.
            if (this._Employee_Salary_Base_NS == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS(GARRERIAMain, true);
                this._Employee_Salary_Base_NS = (GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS)this.DataObject;
            }
            else
            {
                // All four values are set before the object's LoadData runs, so a refresh after
                // choosing a period reloads with the dates OnSelectReportPeriod wrote.
                this._Employee_Salary_Base_NS.TypeData = _Type_Data;
                this._Employee_Salary_Base_NS.Employee_Id = _Employee_Id;
                this._Employee_Salary_Base_NS.Day_Start = _Day_Start;
                this._Employee_Salary_Base_NS.Day_End = _Day_End;
                this._Employee_Salary_Base_NS.LoadData();
            }
        }

        /// <summary>
        /// Create new record
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
        }

        /// <summary>
        /// In chứng từ Employee Salary
        /// </summary>
        public override void PrintRecord()
        {
            // Printing requires the toolbar's print flag to be on and a focused row handle at or
            // above a threshold from the constant table.
            if (this.ToolBar.PrintEnable)
            {
                if ((this.Grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(136812)))
                {
                    // These locals shadow the fields of the same names, so the form's own employee
                    // and period are untouched. The print form is given the row id, the employee
                    // id and an empty string.
                    string _Id = this.Grid.ViewGrid.GetRowCellValue(this.Grid.ViewGrid.FocusedRowHandle, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.ID).ToString();
                    string _Employee_Id = this.Grid.ViewGrid.GetRowCellValue(this.Grid.ViewGrid.FocusedRowHandle, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.EMPLOYEE_ID).ToString();
                    DateTime _Day_Start = Convert.ToDateTime(this.Grid.ViewGrid.GetRowCellValue(this.Grid.ViewGrid.FocusedRowHandle, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_NS.DAY_START));

                    DialogResult result = (new FrmPr_Employee_Salary_Base_NS_Print(GARRERIAMain, _Id, _Employee_Id, "")).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Layout cac control tren form
        /// </summary>
        public override void SetControls()
        {
            //Bind du lieu cho control
            cbTypeData.Set(this.GARRERIAMain, StringTable.Get(139902), this._Employee_Salary_Base_NS.DataSet, GARRERIA.HRMBusiness.PR.Table_Pr_Adjust.TABLE_NAME, GARRERIA.HRMBusiness.PR.Pr_Adjust.ADJUST_ID, ComboComType.NameOnly, IntConstants.Get(136820) != 0);
        }

        /// <summary>
        /// Update record        
        /// </summary>
        public override void UpdateRecord()
        {
            // Setting DialogResult after the save closes the form when it is shown modally. If
            // base.UpdateRecord throws, the result is never set.
            base.UpdateRecord();
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// SetDefaultMonth
        /// </summary>        
        private void SetDefaultMonth(DateTime day_start, DateTime day_end)
        {
            // Both period combos are filled from one list of payroll months, loaded with true as
            // the second argument.
            ArrayList periods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth_PR(this.GARRERIAMain, true);
            this.cbReportPeriod.Set(periods);
            this.cbReportPeriodCopy.Set(periods);
            int i = 0;
            // Selects the first period whose end month equals day_end's month. Only the month is
            // compared, so a same-month period from another year matches if it comes first; if
            // nothing matches, the selection is left as Set made it.
            while (i < cbReportPeriod.ComboBox.Properties.Items.Count)
            {
                if (((ReportPeriod)this.cbReportPeriod.ComboBox.Properties.Items[i]).DayEnd.Month == day_end.Month)
                {
                    cbReportPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
                i += 1;
            }
        }

        /// <summary>
        /// Kiem tra quyen thao tac cua nguoi dung
        /// </summary>
        /// <returns></returns>
        private bool Check_Security_User()
        {
            // Check_Sec_User is keyed by the pay-table type, so a user can be active for one
            // salary table and blocked for another. A null row or an ACTIVE value of false throws
            // GARRERIAException rather than returning false, so this method returns true or throws.
            // The caller's false branch, which closes the form with DialogResult.OK, cannot be
            // reached from here.
            _Sec_User = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(this.GARRERIAMain, _Type_Data);

            // ACTIVE is read with Convert.ToBoolean, so a DBNull in that column throws
            // InvalidCastException rather than GARRERIAException.
            if (_Sec_User == null || (!Convert.ToBoolean(_Sec_User[GARRERIA.HRMBusiness.PR.Pr_Salary_Config_Sec_User.ACTIVE])))
            {
                throw new GARRERIAException(StringTable.Get(385905), new object[] { StringTable.Get(385956), GARRERIA.HRMBusiness.PR.Pr_Salary_Config_Sec_User.TABLE_NAME + ": " + GARRERIA.HRMBusiness.PR.Pr_Salary_Config_Sec_User.SEC_USER_ID + " - " + GARRERIA.HRMBusiness.PR.Pr_Salary_Config_Sec_User.ACTIVE + " = " + "0 -> Không được thao tác bảng phần mềm tính lương." });
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Tai lai du lieu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshData(object sender, EventArgs e)
        {
            // The refresh button only reloads the business object with the current type, employee
            // and period fields; this handler does not rebind the grid.
            LoadData();
        }

        /// <summary>
        /// OnSelectReportPeriod
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectReportPeriod(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Both period combos are wired to this handler, but it always reads
                // cbReportPeriod, so changing the copy combo recomputes the dates from the main
                // period. With nothing selected, the cast gives null, and the resulting
                // NullReferenceException goes to the exception manager.
                GARRERIA.Base.Systems.ReportPeriod item_period = (GARRERIA.Base.Systems.ReportPeriod)this.cbReportPeriod.ComboBox.SelectedItem;
                // GetPeriodDate writes the payroll start and end straight into the form's fields
                // through out parameters, and they take effect on the next LoadData.
                GARRERIA.HRMBusiness.PR.Period_Payroll.GetPeriodDate(GARRERIAMain, item_period.DayStart, item_period.DayEnd, out this._Day_Start, out this._Day_End);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Copy du lieu Lương tháng trước sang
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                ReportPeriod item_period_current = (ReportPeriod)this.cbReportPeriod.ComboBox.SelectedItem;
                ReportPeriod item_period_old = (ReportPeriod)this.cbReportPeriodCopy.ComboBox.SelectedItem;

                // By default, the source period is the current period shifted by a number of
                // months taken from the constant table.
                DateTime _Day_Start_Old = item_period_current.DayStart.AddMonths(IntConstants.Get(136856));
                DateTime _Day_End_Old = item_period_current.DayEnd.AddMonths(IntConstants.Get(136860));
                // This local shadows the field. It starts as the business object's TypeData and is
                // replaced by any non-empty cbTypeData choice, so another pay-table type can be
                // passed to the copy.
                string _Type_Data = this._Employee_Salary_Base_NS.TypeData;
                // A non-empty choice in the copy-period combo replaces the derived default with
                // that period's own start and end dates.
                if (this.cbReportPeriodCopy.ComboBox.EditValue != null)
                {
                    if (this.cbReportPeriodCopy.ComboBox.EditValue.ToString() != string.Empty)
                    {
                        _Day_Start_Old = item_period_old.DayStart;
                        _Day_End_Old = item_period_old.DayEnd;
                    }
                }

                if (this.cbTypeData.ComboBox.EditValue != null)
                {
                    if (this.cbTypeData.ComboBox.EditValue.ToString() != string.Empty)
                    {
                        _Type_Data = this.cbTypeData.ComboBox.EditValue.ToString();
                    }
                }
                // The check box limits the copy to active employees. Any exception, including one
                // from a missing main period, is shown in a message box with its text.
                this._Employee_Salary_Base_NS.CopyDataMonthOld(_Day_Start_Old, _Day_End_Old, _Type_Data, chkOnlyActive.CheckBox.Checked);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Disposed Methods

        /// <summary>
        /// Cleaning up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, and then the base form
            // releases its own resources.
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

        #region Control

        /// <summary>
        /// Main period selector; its selection feeds _Day_Start and _Day_End through
        /// OnSelectReportPeriod.
        /// </summary>
        private GARRERIASingleComboCom cbReportPeriod;
        private GARRERIAButton btnRefresh;

        /// <summary>
        /// Control Set Period
        /// </summary>
        private GARRERIAShadowPanel shadowPanelSelect;
        private GARRERIAButton btnCopy;
        /// <summary>
        /// Source period for the copy. When it is left empty, btnCopy_Click derives the source from
        /// the main period.
        /// </summary>
        private GARRERIASingleComboCom cbReportPeriodCopy;
        /// <summary>
        /// Pay-table type offered for the copy, filled by SetControls from the adjust table in the
        /// business object's DataSet.
        /// </summary>
        private GARRERIAComboCom cbTypeData;
        /// <summary>
        /// When checked, btnCopy_Click asks the business object to copy active employees only.
        /// </summary>
        private GARRERIACheckCom chkOnlyActive;

        /// <summary>
        /// Control Select
        /// </summary>
        private GARRERIAShadowPanel shadowPanelOption;
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base_NS_EditList));
            this.cbReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbReportPeriodCopy = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            this.shadowPanelSelect = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cbTypeData = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkOnlyActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.shadowPanelOption = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelSelect)).BeginInit();
            this.shadowPanelSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelOption)).BeginInit();
            this.shadowPanelOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 110);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(2);
            this.groupGrid.Size = new System.Drawing.Size(1142, 270);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupBox.Location = new System.Drawing.Point(0, 384);
            this.groupBox.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox.Size = new System.Drawing.Size(1142, 123);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(2);
            this.split.Size = new System.Drawing.Size(1142, 5);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.shadowPanelSelect);
            this.groupTop.Controls.Add(this.btnRefresh);
            this.groupTop.Controls.Add(this.cbReportPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(2);
            this.groupTop.Size = new System.Drawing.Size(1142, 103);
            // 
            // cbReportPeriod
            // 
            this.cbReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportPeriod.HelpText = "";
            this.cbReportPeriod.LabelLength = 60;
            this.cbReportPeriod.LabelText = "Tháng";
            this.cbReportPeriod.Location = new System.Drawing.Point(4, 4);
            this.cbReportPeriod.Margin = new System.Windows.Forms.Padding(2);
            this.cbReportPeriod.Name = "cbReportPeriod";
            this.cbReportPeriod.Size = new System.Drawing.Size(280, 22);
            this.cbReportPeriod.TabIndex = 0;
            this.cbReportPeriod.Text = "Tháng";
            this.cbReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnSelectReportPeriod);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Options.UseTextOptions = true;
            this.btnRefresh.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(295, 3);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(110, 24);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "Tải lại dữ liệu";
            this.btnRefresh.Click += new System.EventHandler(this.RefreshData);
            // 
            // cbReportPeriodCopy
            // 
            this.cbReportPeriodCopy.BackColor = System.Drawing.Color.Transparent;
            this.cbReportPeriodCopy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportPeriodCopy.HelpText = "";
            this.cbReportPeriodCopy.LabelLength = 60;
            this.cbReportPeriodCopy.LabelText = "Kỳ đầu";
            this.cbReportPeriodCopy.Location = new System.Drawing.Point(7, 27);
            this.cbReportPeriodCopy.Margin = new System.Windows.Forms.Padding(2);
            this.cbReportPeriodCopy.Name = "cbReportPeriodCopy";
            this.cbReportPeriodCopy.Size = new System.Drawing.Size(280, 22);
            this.cbReportPeriodCopy.TabIndex = 11;
            this.cbReportPeriodCopy.Text = "Kỳ đầu";
            this.cbReportPeriodCopy.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnSelectReportPeriod);
            // 
            // btnCopy
            // 
            this.btnCopy.Appearance.Options.UseTextOptions = true;
            this.btnCopy.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnCopy.HelpText = "";
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(297, 28);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(110, 24);
            this.btnCopy.TabIndex = 13;
            this.btnCopy.Text = "Copy dữ liệu";
            this.btnCopy.ToolTip = "Copy bảng tính lương";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // shadowPanelSelect
            // 
            this.shadowPanelSelect.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanelSelect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.shadowPanelSelect.Controls.Add(this.shadowPanelOption);
            this.shadowPanelSelect.Controls.Add(this.cbTypeData);
            this.shadowPanelSelect.Controls.Add(this.btnCopy);
            this.shadowPanelSelect.Controls.Add(this.cbReportPeriodCopy);
            this.shadowPanelSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanelSelect.Location = new System.Drawing.Point(432, 4);
            this.shadowPanelSelect.Name = "shadowPanelSelect";
            this.shadowPanelSelect.NoBorderColor = false;
            this.shadowPanelSelect.ShowCaption = false;
            this.shadowPanelSelect.Size = new System.Drawing.Size(409, 95);
            this.shadowPanelSelect.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelSelect.TabIndex = 14;
            this.shadowPanelSelect.Text = "shadowPanelOption";
            // 
            // cbTypeData
            // 
            this.cbTypeData.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbTypeData.HelpText = "";
            this.cbTypeData.IsChanged = false;
            this.cbTypeData.LabelText = "Bảng lương";
            this.cbTypeData.Location = new System.Drawing.Point(7, 3);
            this.cbTypeData.Margin = new System.Windows.Forms.Padding(2);
            this.cbTypeData.Name = "cbTypeData";
            this.cbTypeData.Size = new System.Drawing.Size(280, 22);
            this.cbTypeData.TabIndex = 9;
            this.cbTypeData.Text = "Bảng lương";
            // 
            // chkOnlyActive
            // 
            this.chkOnlyActive.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkOnlyActive.HelpText = "";
            this.chkOnlyActive.LabelLenght = 150;
            this.chkOnlyActive.LabelText = "Chỉ copy dữ liệu NV đang hoạt động";
            this.chkOnlyActive.Location = new System.Drawing.Point(5, 3);
            this.chkOnlyActive.Name = "chkOnlyActive";
            this.chkOnlyActive.Size = new System.Drawing.Size(422, 22);
            this.chkOnlyActive.TabIndex = 15;
            this.chkOnlyActive.Text = "Chỉ copy dữ liệu NV đang hoạt động";
            // 
            // shadowPanelOption
            // 
            this.shadowPanelOption.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanelOption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.shadowPanelOption.Controls.Add(this.chkOnlyActive);
            this.shadowPanelOption.Location = new System.Drawing.Point(29, 3);
            this.shadowPanelOption.Name = "shadowPanelOption";
            this.shadowPanelOption.NoBorderColor = false;
            this.shadowPanelOption.ShowCaption = false;
            this.shadowPanelOption.Size = new System.Drawing.Size(432, 30);
            this.shadowPanelOption.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelOption.TabIndex = 16;
            this.shadowPanelOption.Text = "shadowPanelOption";
            // 
            // FrmPr_Employee_Salary_Base_NS_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1142, 507);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmPr_Employee_Salary_Base_NS_EditList";
            this.Text = "FrmPr_Employee_Salary_Base_NS_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelSelect)).EndInit();
            this.shadowPanelSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelOption)).EndInit();
            this.shadowPanelOption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
