/*
 * Lists employees in a grid, filtered by an organization tree, and lets the user mark rows through
 * the "Choice" column, bulk-set a column's value on the selected rows, or tick employees whose
 * Employee_ID appears in an Excel sheet. The training-course constructor stores the course number
 * and start date, then binds the tree, creates the data object, binds and lays out the grid, and
 * configures the toolbar, in that order. Excel import takes two clicks: Upload's file dialog
 * records the path and extension and fills the sheet combo, then Open reads the chosen sheet and
 * matches its rows by Employee_ID. The check box passes the popGroup values to the data object's
 * Select_Change. The Delete button hands the employee table and the split popGroup values back to
 * the caller through public fields and DialogResult.OK.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Training;
using GARRERIA.HRMUI.HR;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareUI.HRM;
using DevExpress.XtraGrid.Helpers;
using GARRERIA.Base.Utilities;

#endregion

namespace GARRERIA.HRMUI.Training
{
    /// <summary>
    /// Members such as grid, treeList, toolbar, DataObject and GARRERIAMain are inherited from
    /// FrmDataList rather than declared here.
    /// </summary>
    public class FrmList_Employee : FrmDataList
    {
        #region "Enum"

        #endregion

        #region "Constans"

        #endregion

        #region "Member Variables"

        public DataTable tblList_Employee;
        /// <summary>
        /// Set in bt_Cancel_Click to the data object's table itself (a reference, not a copy), so
        /// the caller sees every Choice change made in this form.
        /// </summary>
        public DataTable tblEmployee;
        /// <summary>
        /// The popGroup edit value split on ";", filled just before the form returns
        /// DialogResult.OK.
        /// </summary>
        public string[] list_content;

        /// <summary>
        /// Typed alias of DataObject, assigned on the first LoadData call; it stays null until
        /// then, and the handlers below dereference it without checking.
        /// </summary>
        private List_Employee _list_Employee = null;

        private bool mFlag;

        /// <summary>
        /// Date_Start
        /// </summary>
        private DateTime mDay_Start = DateTime.Today;

        /// <summary>
        /// Organization_ID
        /// </summary>
        public string mOrganization_ID = string.Empty;

        /// <summary>
        /// Tran_No_Training_Course
        /// </summary>
        private string mTran_No_Training_Course = string.Empty;

        /// <summary>
        /// OpenDialog
        /// </summary>
        private OpenFileDialog OpenDialog;

        /// <summary>
        /// mPathFile
        /// </summary>
        public string mPathFile = string.Empty;
        
        /// <summary>
        /// mExc
        /// </summary>
        private string mExc = string.Empty;

        /// <summary>
        /// sheetindex
        /// </summary>
        public int sheetindex;

        /// <summary>
        /// tblExcelColumn
        /// </summary>
        public DataTable tblExcelColumn;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Construtors"

        
        /// <summary>
        /// Only builds the controls; no data object is created and no tree, grid or toolbar setup
        /// runs.
        /// </summary>
        public FrmList_Employee()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FrmList_Employee
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="tran_no_training_course"></param>
        /// <param name="date_training_course"></param>
        public FrmList_Employee(GARRERIAMain ftsmain, string tran_no_training_course, DateTime date_training_course)
            : base(ftsmain, Resource.List_Employee, true)
        {
            // These two values reach the data object only when LoadData runs again after the
            // object exists; the first LoadData call only creates it.
            mDay_Start = date_training_course;
            mTran_No_Training_Course = tran_no_training_course;

            // Tell the base form which fields relate tree nodes to grid rows and to parent nodes;
            // they are set before any binding call below.
            RelTreeListIdField = "Organization_ID";
            RelGridIdField = "Organization_ID";
            ParentRelGridIdField = "Organization_Parent_ID";
            
            InitializeComponent();

            // The tree panel's visibility comes from a resource flag converted with ToBool.
            ShowTreeList = GARRERIA.Base.Utilities.Functions.ToBool(Resource.SHOW_TREE_LIST_EMPL);

            BindTreeList();

            // LoadData must come before BindGrid, because BindGrid reads DataObject's DataSet,
            // table and field info, which the first LoadData call creates.
            LoadData();
            BindGrid();
            ConfigGrid(); //Config info in grid            
            LoadLayout();
            ConfigTreeList();

            // Needs at least one tree node; with an empty Organization table Nodes[0] throws and
            // construction fails.
            int i = treeList.SetFocusedNode(treeList.Nodes[0]);

            ((ColumnViewOptionsBehavior)grid.ViewGrid.OptionsBehavior).Editable = GARRERIA.Base.Utilities.Functions.ToBool(Resource.OPTIONS_BEHAVIOR_EMPL);

            // Each resource value is cast straight to BarItemVisibility, so it must be a valid
            // member of that enum.
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)Resource.NEW_TOOLBAR_EMPL;
            toolbar.EditListVisible = (DevExpress.XtraBars.BarItemVisibility)Resource.EDITLIST_TOOLBAR_EMPL;
            toolbar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)Resource.EDIT_TOOLBAR_EMPL;
            toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)Resource.DELETE_TOOLBAR_EMPL;
            toolbar.ChoiceVisible = (DevExpress.XtraBars.BarItemVisibility)Resource.CHOICE_TOOLBAR_EMPL;
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)Resource.NEWLIST_TOOLRBAR_EMPL;
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)Resource.DELETELIST_TOOLRBAR_EMPL;

            // IndexOf returns -1 when the dataset has no such table; popGroup is filled only when
            // the returned index is greater than Resource.VALUE_ONE, and otherwise it is left
            // unfilled.
            if (_list_Employee.DataSet.Tables.IndexOf(Resource.TB_TrainingResultStatus) > Resource.VALUE_ONE)
            {
                popGroup.Set(GARRERIAMain, _list_Employee.DataSet, Resource.TB_TrainingResultStatus);
            }
        }

        #endregion

        #region "Overrides Functions"

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // On the first call it creates the data object; on later calls it pushes the course
            // number and start date into it and reloads.
            try
            {
                if (_list_Employee == null)
                {
                    // The second argument is true only when POPULATERECORDS_LIST_EMPLOYEE equals
                    // Resource.VALUE_ONE; the same instance is then stored in both DataObject and
                    // _list_Employee.
                    DataObject = new List_Employee(GARRERIAMain, Resource.POPULATERECORDS_LIST_EMPLOYEE.Equals(Resource.VALUE_ONE));
                    _list_Employee = (List_Employee)DataObject;
                }
                else
                {
                    _list_Employee.Tran_No_Training_Course = mTran_No_Training_Course;
                    _list_Employee.Day_Start = mDay_Start;
                    _list_Employee.LoadData();
                }
            }
            catch (Exception ex)
            {
                // The message is the data object's error text, then "LoadData", then the full
                // exception text.
                GARRERIAMessageBox.ShowErrorMessage(this._list_Employee.error + "LoadData" + ex.ToString());
            }
        }

        /// <summary>
        /// BindTreeList
        /// </summary>
        public override void BindTreeList()
        {
            try
            {
                // The tree is built from the Organization table using Organization_ID as the key
                // and Organization_Parent_ID as the parent link; any exception in this method is
                // swallowed, which leaves the tree unbound with no message.
                treeList.CreateTreeList(DataObject.DataSet.Tables["Organization"], "Organization_ID", "Organization_Parent_ID");
                treeList.SetTextColumn(DataObject.GetFieldInfo("Organization_ID"), Resource.FIXED_TREELIST_EMPL);
                treeList.SetTextColumn(DataObject.GetFieldInfo("Organization_Parent_ID"), Resource.FIXED_PARENT_TREELIST_EMPL);
                treeList.SetTextColumn(DataObject.GetFieldInfo("Organization_Name"), Resource.SHOW_ORGANIZATION_TREELIST_EMPL);
                treeList.BindData();
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// BindGrid
        /// </summary>
        public override void BindGrid()
        {
            try
            {

                // Creates the grid over the data object's table; each call after it sets up one
                // field's editor, and every lookup table named here must exist in the same
                // DataSet, or the call throws into the catch below.
                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                // Choice is the per-row selection flag that the Excel import sets to 1.
                grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Choice"));
                grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID"), Resource.FIXED_COLUMN_EMPL, Resource.SHOW_COLUMN_EMPL);
                grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name"), Resource.FIXED_COLUMN_EMPL, Resource.SHOW_COLUMN_EMPL);
                // Sex values are shown through a combo filled from the list that Hr_Employee_Sex
                // returns.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("IsSex"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
                grid.SetDateColumn(DataObject.GetFieldInfo("Date_BirthDay"), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo("Date_Start_Work"), "", "");
                grid.SetTextColumn(DataObject.GetFieldInfo("Tran_No_Training_Course"), Resource.FIXED_COLUMN_EMPL, Resource.SHOW_COLUMN_EMPL);
                grid.SetTextColumn(DataObject.GetFieldInfo("Tran_No_Bonus_Salary"), Resource.FIXED_COLUMN_EMPL, Resource.SHOW_COLUMN_EMPL);
                // Points and GrantedLC are numeric columns configured with Resource.GROUP_TOTAL.
                grid.SetNumberColumn(DataObject.GetFieldInfo("Points"), Resource.GROUP_TOTAL);
                grid.SetNumberColumn(DataObject.GetFieldInfo("GrantedLC"), Resource.GROUP_TOTAL);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Status_Training"), Status_Training.GetResultStatus(GARRERIAMain));
                grid.SetDateColumn(DataObject.GetFieldInfo("Day_Exam"), "", "");
                grid.SetCheckColumn(DataObject.GetFieldInfo("Re_Exam"));
                grid.SetTextColumn(DataObject.GetFieldInfo("Note_Training"), Resource.FIXED_COLUMN_EMPL, Resource.SHOW_COLUMN_EMPL);
                // The ComboComType.NameOnly combos display the name column but keep the ID column
                // as the cell value, for example Organization_Name shown for Organization_ID.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Organization_ID"), DataObject.DataSet.Tables["Organization"], "Organization_Name", "Organization_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, Resource.FIXED_COLUMN_VISIBLE);                
                grid.SetTextColumn(DataObject.GetFieldInfo("Organization_Parent_ID"), Resource.FIXED_COLUMN_EMPL, Resource.SHOW_COLUMN_EMPL);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Type_Course"), DataObject.DataSet.Tables["TS_Type_Course"], "Type_Course_Name", "Type_Course", GARRERIA.Base.Controls.ComboComType.NameOnly, Resource.FIXED_COLUMN_VISIBLE);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Form_Course"), DataObject.DataSet.Tables["TS_Form_Course"], "Form_Course_Name", "Form_Course", GARRERIA.Base.Controls.ComboComType.NameOnly, Resource.FIXED_COLUMN_VISIBLE);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Place_Expense_Course"), DataObject.DataSet.Tables["TS_Place_Expense_Course"], "Place_Expense_Course_Name", "Place_Expense_Course", GARRERIA.Base.Controls.ComboComType.NameOnly, Resource.FIXED_COLUMN_VISIBLE);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Objective_Training"), DataObject.DataSet.Tables["TS_Objective_Course"], "Objective_Name", "Objective_Training", GARRERIA.Base.Controls.ComboComType.NameOnly, Resource.FIXED_COLUMN_VISIBLE);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Identify_Procedure_Course"), DataObject.DataSet.Tables["TS_Identify_Procedure_Course"], "Identify_Procedure_Course_Name", "Identify_Procedure_Course", GARRERIA.Base.Controls.ComboComType.NameOnly, Resource.FIXED_COLUMN_VISIBLE);
                grid.SetDateColumn(DataObject.GetFieldInfo("Date_Start"), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo("Date_End"), "", "");
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Training_Point"), DataObject.DataSet.Tables["Training_Point"], "Training_Point_Name", "Training_Point", GARRERIA.Base.Controls.ComboComType.NameOnly, Resource.FIXED_COLUMN_VISIBLE);                
                // Binds only after every column is configured.
                grid.BindData();
            }
            catch (Exception ex)
            {
                // Any setup failure shows the full exception text, and the grid may be left partly
                // configured.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// GetfrmDataEditDetail
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }

        /// <summary>
        /// GetfrmDataEditDetail
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="groupid"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
        }

        /// <summary>
        /// GetFrmDicEditList
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // No dictionary edit form exists for any table name.
            return null;
        }

        #endregion

        #region "Others Functions"

        #endregion

        #region "Overrides Events"

        #region "Grid/TreeList Event"

        /// <summary>
        /// LayoutGrid
        /// </summary>
        protected override void LayoutGrid()
        {
            // The context menu is attached before the base layout runs, and the settings below
            // come after it.
            grid.ContextMenuStrip = contextMenuBaseGrid; 
            base.LayoutGrid();
            // Multi-select lets the bulk-edit menu act on several rows at once.
            grid.ViewGrid.OptionsSelection.MultiSelect = Resource.OPTIONS_SELECTION_EMPL;
            grid.ViewGrid.Columns[Resource.CHOICE_FIELD].VisibleIndex = Resource.CHOICE_FIELD_VISIBLE;
            foreach (GridColumn item in grid.ViewGrid.Columns)
            {
                // Every column, Choice included, first gets ALLOWEDIT_LIST_EMPLOYEE1.
                item.OptionsColumn.AllowEdit = Resource.ALLOWEDIT_LIST_EMPLOYEE1;
            }
            // Choice is overridden after the loop; reversing these steps would let the loop
            // overwrite Choice's setting.
            grid.ViewGrid.Columns[Resource.CHOICE_FIELD].OptionsColumn.AllowEdit = Resource.ALLOWEDIT_LIST_EMPLOYEE2;
        }

        /// <summary>
        /// miPopupEdit_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miPopupEdit_Click(object sender, EventArgs e)
        {
            // This single handler serves both context-menu items and tells them apart by the
            // sender's Name.
            try
            {
                //Get the value to be set as values for selected rows
                int rindex = grid.ViewGrid.FocusedRowHandle;
                // Selected row handles are captured before any dialog opens, so later changes to
                // the selection do not affect which rows get edited.
                int[] i = grid.ViewGrid.GetSelectedRows();
                string Employee_ID = "";
                string Employee_Name = "";
                string focusedColumnName = grid.CurrentColumnName;
                bool AllowEditFocusdColumn = grid.ViewGrid.Columns[focusedColumnName].OptionsColumn.AllowEdit;
                // A negative handle means no data row has focus (for example, a group row), so the
                // ID stays empty and the method returns.
                if (grid.ViewGrid.FocusedRowHandle < 0)
                {
                    Employee_ID = string.Empty;
                    Employee_Name = string.Empty;
                }
                else
                {
                    // A null cell makes ToString throw, and the outer catch handles it.
                    Employee_ID = grid.ViewGrid.GetFocusedRowCellValue("Employee_ID").ToString();
                    Employee_Name = grid.ViewGrid.GetFocusedRowCellValue("Employee_Name").ToString();
                }
                if (Employee_ID.Equals(string.Empty)) return;

                // The designer names miPopupEdit "miEditList", so that item takes the first
                // branch.
                string s = ((ToolStripMenuItem)sender).Name;
                if (s.Equals("miEditList"))
                {
                    if (!Employee_ID.Equals(string.Empty))
                    {
                        // Opens the employee's training form for the focused employee only,
                        // whatever rows are selected.
                        FrmHr_Employee_Training frm = new FrmHr_Employee_Training(GARRERIAMain, Employee_ID, false, true);
                        string originalTitle = ((Form)frm).Text;
                        FrmHr_Employee_Training frm_add = frm;
                        // The title joins the original title, OWNERFORM, the ID,
                        // TRAN_NO_EMPLOYEE_TRAINING_COURSE and the name; with title "Training", ID
                        // "E01" and name "Name", it reads "Training" + OWNERFORM + "E01" +
                        // TRAN_NO_EMPLOYEE_TRAINING_COURSE + "Name".
                        string[] titleParts = new string[5];
                        titleParts[0] = originalTitle;
                        titleParts[1] = Resource.OWNERFORM;
                        titleParts[2] = Employee_ID;
                        titleParts[3] = Resource.TRAN_NO_EMPLOYEE_TRAINING_COURSE;
                        titleParts[4] = Employee_Name;
                        ((Form)frm_add).Text = string.Concat(titleParts);
                        // The dialog result is ignored, and the title is set back once the modal
                        // form closes.
                        DialogResult dlr1 = ((Form)frm).ShowDialog();
                        ((Form)frm).Text = originalTitle;
                    }
                    return;
                }
                // Any sender other than the two menu items does nothing.
                if (!s.Equals("miEditResult")) return;

                //Thay doi popup chon gia tri cot                    
                if (!AllowEditFocusdColumn)
                {
                    // Bulk edit is refused when the focused column is read-only, as set up in
                    // LayoutGrid.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Column_Not_Allow_Edit", "GARRERIAMessage"));
                    return;
                }
                // Columns whose editor is a PopupContainerEdit are handled only in this branch.
                if (grid.ViewGrid.Columns[focusedColumnName].ColumnEdit.EditorTypeName.ToString().Equals("PopupContainerEdit"))
                {
                    try
                    {
                        //Get the table display data                     
                        DataSet ds = _list_Employee.DataSet;
                        string popText = string.Empty;
                        string FindField = string.Empty;
                        string FindField_1 = string.Empty;
                        ListType type = ListType.GRID;
                        if (!popText.Equals(string.Empty))
                        {
                            if (i.Length > 0)
                            {
                                ArrayList r_arrayAdd = new ArrayList();
                                for (int j = 0; j < grid.ViewGrid.SelectedRowsCount; j++)
                                {
                                    if (i[j] >= 0)
                                    {
                                        int index = r_arrayAdd.Add(grid.ViewGrid.GetDataRow(i[j]));
                                    }
                                }
                                
                                FrmAdd_Value_Column FrmAdd_Value_Column = new FrmAdd_Value_Column(this.GARRERIAMain, ds, popText, type, FindField);

                                DialogResult dlr = FrmAdd_Value_Column.ShowDialog();
                                if (FrmAdd_Value_Column.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    string r_value = FrmAdd_Value_Column.value.ToString();
                                    string[] r_arrayValue_Employee_Result = r_value.Split(new char[] { (char)(9) });
                                    if (r_arrayValue_Employee_Result.Length == 2)
                                    {
                                        //Lan luot thay doi gia tri cac dong da chon
                                        try
                                        {
                                            grid.ViewGrid.BeginUpdate();
                                            for (int j = 0; j < r_arrayAdd.Count; j++)
                                            {
                                                DataRow dr = (DataRow)r_arrayAdd[j];
                                                dr[focusedColumnName] = r_arrayValue_Employee_Result[0].ToString();
                                                if (!FindField_1.Equals(string.Empty))
                                                {
                                                    dr[FindField_1] = r_arrayValue_Employee_Result[1].ToString();
                                                }
                                                dr.EndEdit();
                                            }
                                        }
                                        finally
                                        {
                                            grid.ViewGrid.EndUpdate();
                                        }
                                    }
                                }
                            }
                        }

                        // Popup-editor columns return here and never reach the plain value path
                        // below.
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Errors in the popup branch go to the exception manager, and the method
                        // returns.
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                        return;
                    }
                }
                

                //Set Text value with a value without popup object
                if (i.Length > 0)
                {
                    ArrayList r_arrayAdd = new ArrayList();
                    for (int j = 0; j < grid.ViewGrid.SelectedRowsCount; j++)
                    {
                        if (i[j] >= 0)
                        {
                            int index = r_arrayAdd.Add(grid.ViewGrid.GetDataRow(i[j]));
                        }
                    }
                    GridColumn col = grid.ViewGrid.Columns[focusedColumnName];
                    // The value dialog is built from the focused column itself.
                    FrmAdd_Value_Column frmAdd = new FrmAdd_Value_Column(this.GARRERIAMain, col);
                    DialogResult dlr = frmAdd.ShowDialog();
                    // The value is written only when the dialog ends with OK; Cancel leaves every
                    // row unchanged.
                    if (frmAdd.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {
                            // BeginUpdate batches the redraw for all rows, and the finally block
                            // makes sure EndUpdate runs even if one assignment throws.
                            grid.ViewGrid.BeginUpdate();
                            for (int j = 0; j < r_arrayAdd.Count; j++)
                            {
                                DataRow dr = (DataRow)r_arrayAdd[j];
                                // Every collected row gets the same value; a value the column's
                                // type rejects throws, and the outer catch handles it.
                                dr[focusedColumnName] = frmAdd.value;
                                dr.EndEdit();
                            }
                        }
                        finally
                        {
                            grid.ViewGrid.EndUpdate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing cell or editor, is passed to the exception
                // manager rather than shown inline.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// OnBrowserOpenCloseTranfer_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBrowserOpenCloseTranfer_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is created on each click, and it is kept in the field so that
                // OpenDialog_FileOk can read FileName.
                OpenDialog = new OpenFileDialog();
                // Only the xls and xlsx filters are offered, but the user can still type any file
                // name.
                OpenDialog.Filter = "Excel 2003 (*.xls)|*.xls|Excel 2007 (*.xlsx)|*.xlsx";
                OpenDialog.FileOk += new System.ComponentModel.CancelEventHandler(OpenDialog_FileOk);
                OpenDialog.Title = GARRERIAMain.ResourceManager.GetLocalizedText("Open_Excel_Title", Localization.Label);
                // The dialog's own result is ignored; all the work happens in the FileOk handler.
                DialogResult dlr = OpenDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// OpenDialog_FileOk
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A missing file only shows an error; e.Cancel is not set, so the dialog still
                // closes and mPathFile keeps its earlier value.
                if (!File.Exists(OpenDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Open_Excel_Error"));
                }
                else
                {
                    // The stored path is what OnButtonOpenFile_Click later reads.
                    mPathFile = OpenDialog.FileName;
                    int r_index = OpenDialog.FileName.LastIndexOf('.');
                    // The extension keeps its dot and its case: "C:\a\Staff.XLSX" gives ".XLSX",
                    // which fails the lowercase comparison below. A name with no dot makes
                    // LastIndexOf return -1, so Substring throws and the catch handles it.
                    mExc = OpenDialog.FileName.Substring(r_index, OpenDialog.FileName.Length - r_index);
                    DataTable tblExcelSheetName = new DataTable();
                    if (mExc.Equals(".xls") || mExc.Equals(".xlsx"))
                    {
                        // Sheet names are loaded only for the ".xls" and ".xlsx" extensions. For any
                        // other extension the sheet combo is bound to an empty table.
                        tblExcelSheetName = ImportBase.GetExcelSheetNames2007(mPathFile);
                    }
                    // The sheet table is named "NameTAB" and is used as the combo's table, display
                    // field and value field.
                    tblExcelSheetName.TableName = "NameTAB";
                    popSerrect.Set(this.GARRERIAMain, tblExcelSheetName, "NameTAB", "NameTAB", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
                    // The first sheet is preselected so that Open can run without the user picking
                    // one.
                    popSerrect.ComboBox.ItemIndex = 0;
                    sheetindex = 0;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// OnButtonOpenFile_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonOpenFile_Click(object sender, EventArgs e)
        {
            // The wait dialog appears as soon as Open is clicked, and each path below hides and
            // disposes it on its own.
            DevExpress.Utils.WaitDialogForm WaitDialog = new DevExpress.Utils.WaitDialogForm("Please wait", this.GARRERIAMain.ResourceManager.GetLocalizedText("Wait_Caption", "GARRERIAMessage"), new System.Drawing.Size(150, 30));            
            try
            {
                // Needs a file chosen through Upload first.
                if (mPathFile.Length == 0)
                {
                    WaitDialog.Hide();
                    WaitDialog.Dispose();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Not_Choose_File_Excel"));
                    return;
                }
                // A sheet is read only when the combo has a selection; the combo's ItemIndex is
                // used as the sheet index.
                if (popSerrect.ComboBox.ItemIndex >= 0)
                {
                    DataTable tblExcelColumn = new DataTable();

                    // With any other extension the local table stays empty, and the import ends at
                    // the generic error below.
                    if (mExc.Equals(".xls") || mExc.Equals(".xlsx"))
                    {
                        tblExcelColumn = ImportBase.GetSheetData2007(mPathFile, popSerrect.ComboBox.ItemIndex);
                    }
                    
                    if (this.tblExcelColumn != null) this.tblExcelColumn = null;
                    this.tblExcelColumn = tblExcelColumn;
                    this.tblExcelColumn.TableName = tblExcelColumn.TableName;                                          
                }
                
                // The import runs only when the sheet has rows and an Employee_ID column; every
                // other case falls through to the error message at the end.
                if (this.tblExcelColumn != null)
                {
                    if (this.tblExcelColumn.Rows.Count > 0)
                    {
                        if (this.tblExcelColumn.Columns.Contains("Employee_ID"))
                        {
                            try
                            {                                    
                                // Takes the file name without its folder and extension for the
                                // wait caption: for "C:\data\Staff.xlsx", r_index is 7, the length
                                // is 18 and mExc is 5 long, so Substring(8, 5) gives "Staff".
                                int r_index = mPathFile.LastIndexOf('\\');
                                string Exctension = mPathFile.Substring(r_index+1,mPathFile.Length - mExc.Length- r_index-1);
                                WaitDialog.SetCaption(Exctension);
                                try
                                {
                                    DataTable dt = this._list_Employee.DataTable;
                                    // Find needs a primary key, so Employee_ID becomes the key of
                                    // the shared data table. Duplicate IDs in the list make this
                                    // throw, and the inner catch handles it; the key stays in
                                    // place after the import.
                                    dt.PrimaryKey = new DataColumn[] { this._list_Employee.DataTable.Columns["Employee_ID"] };
                                    int intCountRow = 0;
                                    foreach (DataRow row in this.tblExcelColumn.Rows)
                                    {
                                        // Excel IDs are compared as strings, and IDs not in the
                                        // list are skipped without a message.
                                        DataRow drEmp = this._list_Employee.DataTable.Rows.Find(row["Employee_ID"].ToString());
                                        if (drEmp != null)
                                        {
                                            // Only Choice changes, and nothing is cleared, so rows
                                            // ticked earlier stay ticked. An ID listed twice in
                                            // the sheet is counted twice.
                                            drEmp["Choice"] = 1;
                                            drEmp.EndEdit();                                            
                                            intCountRow = intCountRow + 1;
                                        }
                                    }
                                    WaitDialog.Hide();
                                    WaitDialog.Dispose();
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                    // The count is the number of matched sheet rows, not the
                                    // number of distinct employees.
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Import_Excel_Sucess") + Environment.NewLine + intCountRow + " Row import successfull!");
                                }
                                catch (Exception ex) 
                                {
                                    WaitDialog.Hide();
                                    WaitDialog.Dispose();
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                    // A failure during matching is shown as an info message with
                                    // the file name; rows marked before the error stay marked.
                                    GARRERIAMessageBox.ShowInfoMessage( GARRERIAMain.MsgManager.Localize("Import_Excel_Error") + Environment.NewLine + Exctension + " - "+ ex.ToString());                                    
                                }                                
                            }
                            catch (System.Exception ex)
                            {
                                WaitDialog.Hide();
                                WaitDialog.Dispose();
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                GARRERIAMessageBox.ShowErrorMessage( ex.ToString());
                            }
                            // Returns after any import attempt, so the generic error below is
                            // skipped.
                            return;
                        }
                    }                    
                }
                // Reached when no sheet table exists, the sheet is empty, or it has no Employee_ID
                // column.
                WaitDialog.Hide();
                WaitDialog.Dispose();
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Import_Excel_Error") + "Not value Excel! - Choose another file Excel!");                
            }
            catch (Exception ex)
            {
                // The outer catch resets the cursor and shows the error but does not touch the
                // wait dialog.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage( ex.ToString());
            }
        }                

        /// <summary>
        /// OnClosing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is left entirely to the base form.
            base.OnClosing(e);            
        }

        #endregion

        /// <summary>
        /// bt_Cancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Wired to btnDelete's Click; with an empty list nothing happens and the form stays
            // open.
            if (_list_Employee.DataTable.Rows.Count > 0)
            {
                tblEmployee = this._list_Employee.DataTable;
                if (popGroup.PopupEdit.EditValue != null)
                {
                    // The popGroup value is trimmed and split on ";", and setting DialogResult
                    // closes the modal form with OK.
                    list_content = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(popGroup.PopupEdit.EditValue.ToString().Trim(), ";");
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Without a popGroup value the form stays open and shows the Popup_Value
                    // message.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Popup_Value", "GARRERIAMessage"));
                }
            }            
        }

        #endregion

        #region "Others Events"
        /// <summary>
        /// chkGrant_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkGrant_CheckedChanged(object sender, EventArgs e)
        {
            // Both states need a popGroup value; without one, only checking the box shows an
            // error, and unchecking does nothing.
            if (popGroup.PopupEdit.EditValue != null)
            {
                string[] strAssgin_Change = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(popGroup.PopupEdit.EditValue.ToString().Trim(), ";");
                // The trimmed value has its ";" separators replaced with "," before
                // PopulateString, so "A;B" becomes "A,B" first.
                string strResultChange = popGroup.PopupEdit.EditValue.ToString().Trim();
                strResultChange = strResultChange.Replace(";", ",");
                strResultChange = GARRERIA.Base.Utilities.Functions.PopulateString(strResultChange);
                // Checking passes VALUE_ONE to Select_Change and unchecking passes
                // VALUE_MINES_ONE; the label text comes from the control name plus "_Check" or
                // "_UnCheck".
                if (chkGrant.CheckBox.Checked == true)
                {
                    chkGrant.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(chkGrant.Name + "_Check", "GARRERIALabel");
                    _list_Employee.Select_Change(strResultChange, Resource.VALUE_ONE, (short)Resource.VALUE_ONE);                    
                }
                else
                {
                    chkGrant.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(chkGrant.Name + "_UnCheck", "GARRERIALabel");
                    _list_Employee.Select_Change(strResultChange, Resource.VALUE_MINES_ONE, (short)Resource.VALUE_MINES_ONE);
                }
            }
            else
            {
                if (chkGrant.CheckBox.Checked)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Popup_Value", "GARRERIAMessage"));
                }
            }
        }
        #endregion

        #region "Not Use"


        #endregion        

        /// <summary>
        /// Designer components are released first, then the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmList_Employee));
            this.btnDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkGrant = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.popGroup = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.contextMenuBaseGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miPopupEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.miEditResult = new System.Windows.Forms.ToolStripMenuItem();
            this.popSerrect = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnAddExcel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOpen = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.contextMenuBaseGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(968, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 28);
            this.palMain.Size = new System.Drawing.Size(0, 0);            
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(0, 0);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.popSerrect);
            this.palBottom.Controls.Add(this.btnAddExcel);
            this.palBottom.Controls.Add(this.btnOpen);
            this.palBottom.Controls.Add(this.popGroup);
            this.palBottom.Controls.Add(this.chkGrant);
            this.palBottom.Controls.Add(this.btnAdd);
            this.palBottom.Controls.Add(this.btnDelete);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 155);
            this.palBottom.Size = new System.Drawing.Size(967, 127);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(767, 28);
            this.palRight.Size = new System.Drawing.Size(200, 127);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(760, 28);
            this.splitRight.Size = new System.Drawing.Size(7, 127);
            // 
            // btnDelete
            // 
            this.btnDelete.HelpText = "";
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(154, 99);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 25);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToolTip = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.HelpText = "";
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(68, 99);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.TabIndex = 16;
            this.btnAdd.Text = "Add";
            this.btnAdd.ToolTip = "Add";
            // 
            // chkGrant
            // 
            this.chkGrant.BackColor = System.Drawing.Color.Transparent;
            this.chkGrant.HelpText = "";
            this.chkGrant.LabelLenght = 60;
            this.chkGrant.LabelText = "";
            this.chkGrant.Location = new System.Drawing.Point(790, 100);
            this.chkGrant.Name = "chkGrant";
            this.chkGrant.Size = new System.Drawing.Size(170, 25);
            this.chkGrant.TabIndex = 18;
            this.chkGrant.Text = "";
            this.chkGrant.CheckedChanged += new System.EventHandler(this.chkGrant_CheckedChanged);
            // 
            // popGroup
            // 
            this.popGroup.LabelLength = 80;
            this.popGroup.LabelText = "";
            this.popGroup.Location = new System.Drawing.Point(563, 100);
            this.popGroup.Name = "popGroup";
            this.popGroup.Size = new System.Drawing.Size(200, 25);
            this.popGroup.TabIndex = 19;
            this.popGroup.Text = "";
            // 
            // contextMenuBaseGrid
            // 
            this.contextMenuBaseGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.miPopupEdit,
            this.menuItem7,
            this.miEditResult});
            this.contextMenuBaseGrid.Name = "contextMenuBaseGrid";
            this.contextMenuBaseGrid.Size = new System.Drawing.Size(204, 80);
            // 
            // menuItem1
            // 
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(200, 6);
            // 
            // miPopupEdit
            // 
            this.miPopupEdit.Image = ((System.Drawing.Image)(resources.GetObject("miPopupEdit.Image")));
            this.miPopupEdit.Name = "miEditList";
            this.miPopupEdit.Size = new System.Drawing.Size(203, 22);
            this.miPopupEdit.Text = "Edit Many Columns";
            this.miPopupEdit.Click += new System.EventHandler(this.miPopupEdit_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Name = "menuItem7";
            this.menuItem7.Size = new System.Drawing.Size(200, 6);
            // 
            // miEditResult
            // 
            this.miEditResult.Image = ((System.Drawing.Image)(resources.GetObject("miEditResult.Image")));
            this.miEditResult.Name = "miEditResult";
            this.miEditResult.Size = new System.Drawing.Size(203, 22);
            this.miEditResult.Text = "Edit Result";
            this.miEditResult.Click += new System.EventHandler(this.miPopupEdit_Click);
            // 
            // popSerrect
            // 
            this.popSerrect.BackColor = System.Drawing.Color.Transparent;
            this.popSerrect.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.popSerrect.HelpText = "";
            this.popSerrect.IsChanged = false;
            this.popSerrect.LabelLength = 8;
            this.popSerrect.LabelText = "Sheet";
            this.popSerrect.Location = new System.Drawing.Point(563, 63);
            this.popSerrect.Name = "popSerrect";
            this.popSerrect.Size = new System.Drawing.Size(270, 25);
            this.popSerrect.TabIndex = 23;
            this.popSerrect.Text = "Sheet";
            // 
            // btnAddExcel
            // 
            this.btnAddExcel.HelpText = "";
            this.btnAddExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnAddExcel.Image")));
            this.btnAddExcel.Location = new System.Drawing.Point(850, 63);
            this.btnAddExcel.Name = "btnAddExcel";
            this.btnAddExcel.Size = new System.Drawing.Size(80, 25);
            this.btnAddExcel.TabIndex = 22;
            this.btnAddExcel.Text = "Upload";
            this.btnAddExcel.ToolTip = "Save file Excel";
            this.btnAddExcel.Click += new System.EventHandler(this.OnBrowserOpenCloseTranfer_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.HelpText = "";
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.Location = new System.Drawing.Point(763, 63);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 25);
            this.btnOpen.TabIndex = 21;
            this.btnOpen.Text = "Open";
            this.btnOpen.ToolTip = "Open file Excel";
            this.btnOpen.Click += new System.EventHandler(this.OnButtonOpenFile_Click);
            // 
            // FrmList_Employee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(967, 282);
            this.Name = "FrmList_Employee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Class Information";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.contextMenuBaseGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIAButton btnDelete;
        private GARRERIAButton btnAdd;
        private GARRERIACheckCom chkGrant;
        /// <summary>
        /// Its edit value is read as a ";"-separated string by both bt_Cancel_Click and
        /// chkGrant_CheckedChanged.
        /// </summary>
        private GARRERIACheckListCom popGroup;
        private ContextMenuStrip contextMenuBaseGrid;
        private ToolStripSeparator menuItem1;
        /// <summary>
        /// Its Name is "miEditList" rather than the field name, and that Name is the string
        /// miPopupEdit_Click compares.
        /// </summary>
        private ToolStripMenuItem miPopupEdit;
        private ToolStripSeparator menuItem7;
        private ToolStripMenuItem miEditResult;
        private GARRERIAButton btnOpen;
        /// <summary>
        /// Sheet combo whose ItemIndex selects the sheet that OnButtonOpenFile_Click reads.
        /// </summary>
        private GARRERIAComboCom popSerrect;
        private GARRERIAButton btnAddExcel;
    }
}
