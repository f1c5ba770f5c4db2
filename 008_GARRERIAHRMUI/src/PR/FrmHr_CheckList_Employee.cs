/*
 * Lets the user pick employees by ticking a check column in an employee grid, with an organization
 * tree alongside, either by hand or by loading employee codes from an .xlsx sheet. All data comes
 * from one Hr_Employee_View_Quick object, whose DataSet feeds both the tree and the grid's lookup
 * combos. Importing takes three steps in order: LoadDataBtn opens a file dialog, Od_FileOk stores
 * the path and fills the sheet combo, and btnKetNoi reads the chosen sheet and ticks the matching
 * rows. btnSave then joins the ticked codes into list_checked and sets the dialog result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

using GARRERIAUtilities = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions;

using GARRERIA.ShareBusiness.Common;


using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;


using GARRERIA.ShareBusiness.HR;

using GARRERIA.Tools;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmHr_CheckList_Employee : FrmDataList
    {

        #region Members
        /// <summary>
        /// The view object behind DataObject; null until the first LoadData call creates it, and
        /// every bind method reads its DataSet and field info.
        /// </summary>
        private Hr_Employee_View_Quick mHr_Employee_QuickMaster = null;
        private bool mIsCellSelect = false;
        /// <summary>
        /// Kept as a field so Od_FileOk can read the chosen FileName from the same dialog instance.
        /// </summary>
        private OpenFileDialog od;

        public int sheetindex;
        /// <summary>
        /// Rows of the last sheet read by btnKetNoi_Click; it is kept when no sheet is selected, so
        /// an earlier import can be reused.
        /// </summary>
        public DataTable tblExcelColumn;
        private DateTime reportOptionTwo = DateTime.Today;
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Separator-joined employee codes: it starts as the caller's selection, is handed to the
        /// view object on reload, and btnSave_Click rebuilds it from the ticked rows.
        /// </summary>
        public string list_checked = String.Empty;
        #endregion

        #region Constructors
        public FrmHr_CheckList_Employee()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the full setup in a fixed order: tree relation fields, designer controls, data,
        /// grid, layout and tree config. It then focuses the first root node when the tree has any.
        /// </summary>
        public FrmHr_CheckList_Employee(GARRERIAMain ftsmain, string list_check)
            : base(ftsmain, GARRERIAConstant.Popup_Hr_Employee_Check, true)
        {
            this.RelTreeListIdField = GARRERIAConstant.ORGANIZATION_STRUCTURE_ID;
            this.RelGridIdField = GARRERIAConstant.ORGANIZATION_STRUCTURE_ID;
            this.ParentRelGridIdField = GARRERIAConstant.ORGANIZATION_PARENTSTRUCTURE_ID;

            InitializeComponent();
            list_checked = list_check;
            this.ShowTreeList = true;
            this.BindTreeList();
            this.LoadData();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
            ConfigTreeList();
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }

        }
        #endregion



        #region Methods
        /// <summary>
        /// On the first call it only creates the view object and assigns it to DataObject. Later
        /// calls pass list_checked to that object and reload it, so the current selection reaches
        /// the query.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (mHr_Employee_QuickMaster == null)
                {

                    DataObject = new Hr_Employee_View_Quick(this.GARRERIAMain);
                    mHr_Employee_QuickMaster = (Hr_Employee_View_Quick)this.DataObject;


                }
                else
                {
                    mHr_Employee_QuickMaster.list_checked = list_checked;
                    this.mHr_Employee_QuickMaster.LoadData();
                }

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.mHr_Employee_QuickMaster.Error + ":" + ex.ToString());
            }
        }

        /// <summary>
        /// The whole grid is made editable here, and LayoutGrid then limits editing to the check
        /// column. The toolbar's new, edit, delete and choice items are hidden so the form acts
        /// only as a picker.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            IsCellSelect = true;
            base.LoadLayout(ftsmain);
            grid.ViewGrid.OptionsBehavior.Editable = true;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        public override void BindTreeList()
        {
            try
            {


                // Builds the tree from the organization structure table, linking each node to its
                // parent by id. The id and name columns are shown and the parent id is hidden. Any
                // exception here is swallowed, leaving the tree empty.
                treeList.CreateTreeList(mHr_Employee_QuickMaster.DataSet.Tables[GARRERIAConstant.ORGANIZATION_STRUCTURE_TABLENAME], GARRERIAConstant.ORGANIZATION_STRUCTURE_ID, GARRERIAConstant.ORGANIZATION_PARENTSTRUCTURE_ID);
                treeList.SetTextColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.ORGANIZATION_STRUCTURE_ID), true);
                treeList.SetTextColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.ORGANIZATION_PARENTSTRUCTURE_ID), false);
                treeList.SetTextColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.ORGANIZATION_STRUCTURE_NAME), true);
                treeList.BindData();
            }
            catch (Exception)
            {

            }
        }

        public override void BindGrid()
        {
            try
            {
                // Each combo column below shows a name from a lookup table in the same DataSet
                // while keeping the id as the stored value. For example, a company id cell shows
                // the company's name.
                grid.CreateGrid(mHr_Employee_QuickMaster.DataSet, mHr_Employee_QuickMaster.DataTable, mHr_Employee_QuickMaster.TableName);
                // The check column gets a header checkbox, so all visible rows can be ticked at
                // once.
                grid.SetCheckHeaderColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.ISCHOOSE));
                grid.SetTextColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.EMPLOYEE_CODE_FIELD), true, false);
                grid.SetTextColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.EMPLOYEE_NAME_FIELD), true, false);
                grid.SetComboMultiColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.SEX_FIELD), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));

                grid.SetTextColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.EMPLOYEE_ENAME_FIELD), true, false);
                grid.SetTextColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.EMPLOYEE_LNAME_FIELD), true, false);

                grid.SetComboMultiColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.COMPANY_FIELD), mHr_Employee_QuickMaster.DataSet.Tables[GARRERIAConstant.COMPANY_TABLENAME], GARRERIAConstant.COMPANY_NAME_FIELD, GARRERIAConstant.COMPANY_FIELD, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.ORGANIZATION_STRUCTURE_ID), mHr_Employee_QuickMaster.DataSet.Tables[GARRERIAConstant.ORGANIZATION_STRUCTURE_TABLENAME], GARRERIAConstant.ORGANIZATION_STRUCTURE_NAME, GARRERIAConstant.ORGANIZATION_STRUCTURE_ID, ComboComType.NameOnly, true);
                grid.SetTextColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.ORGANIZATION_PARENTSTRUCTURE_ID), false, false);
                grid.SetComboMultiColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.PROVINCE_FIELD), mHr_Employee_QuickMaster.DataSet.Tables[GARRERIAConstant.PROVINCE_TABLENAME], GARRERIAConstant.PROVINCE_CODE, GARRERIAConstant.PROVINCE_FIELD, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.POSI_FIELD), mHr_Employee_QuickMaster.DataSet.Tables[GARRERIAConstant.POSI_TABLENAME], GARRERIAConstant.POSI_CODE, GARRERIAConstant.POSI_FIELD, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.FINGERPRINT_MACHINE), mHr_Employee_QuickMaster.DataSet.Tables[GARRERIAConstant.FINGERPRINT_MACHINE_TABLENAME], GARRERIAConstant.FINGERPRINT_MACHINE_NAME_FIELD, GARRERIAConstant.FINGERPRINT_MACHINE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.DATE_WORK_FIELD), mHr_Employee_QuickMaster.DataSet.Tables[GARRERIAConstant.CALENDAR_TABLENAME], GARRERIAConstant.CALENDAR_NAME_FIELD, GARRERIAConstant.DATE_WORK_FIELD, ComboComType.NameOnly, true);
                grid.SetDateColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.DOB_FIELD), "", "");
                grid.SetDateColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.STARTING_DATE_FIELD), "", "");
                grid.SetComboMultiColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.EMPLOYEE_STATUS_FIELD), mHr_Employee_QuickMaster.DataSet.Tables[GARRERIAConstant.EMPLOYEE_STATUS_TABLENAME], GARRERIAConstant.EMPLOYEE_STATUSNAME_FIELD, GARRERIAConstant.EMPLOYEE_STATUS_FIELD, ComboComType.NameOnly, true);



                grid.SetDateColumn(mHr_Employee_QuickMaster.GetFieldInfo(GARRERIAConstant.PosttondateceChange_FIELD), "", "");

                grid.BindData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Header text wraps so long captions fit into the 40-pixel header row set in LayoutGrid.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
            }
            catch
            {
            }
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grid.ViewGrid.ColumnPanelRowHeight = 40;
            // The field list holds only the check column, so the loop below makes it the single
            // editable column and makes every other column read-only.
            string allow_edit_code = GARRERIAConstant.ISCHOOSE;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
            {
                if (GARRERIAUtilities.InList(col.FieldName, allow_edit_code))
                {
                    col.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    col.OptionsColumn.AllowEdit = false;
                }
            }
            // Starts the grid filtered on the status-name column to the default employee status,
            // written as an auto-filter expression like [name]='value'. Rows with other statuses
            // stay hidden until the user clears the filter.
            string defaultVal = Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
            grid.ViewGrid.Columns[GARRERIAConstant.EMPLOYEE_STATUS_FIELD].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(DevExpress.XtraGrid.Columns.ColumnFilterType.AutoFilter, "", "[" + GARRERIAConstant.EMPLOYEE_STATUSNAME_FIELD + "]='" + defaultVal + "'");

            grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Left empty, so a request to open an edit detail form does nothing on this list.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {

        }

        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
        }

        /// <summary>
        /// Returns null, so no dictionary edit form type is given for any table.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return null;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }


        #endregion

        #region Events


        /// <summary>
        /// Only rows that are not deleted and whose check cell converts to true are collected, in
        /// table order. For example, ticked codes A and C give "A", then the separator, then "C".
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (mHr_Employee_QuickMaster.DataTable.Rows.Count > 0)
            {
                // The list is cleared only when the table has rows; with an empty table the
                // incoming list_checked is kept and decides the result below.
                list_checked = String.Empty;
                foreach (DataRow row in mHr_Employee_QuickMaster.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToBoolean(row[GARRERIAConstant.ISCHOOSE]))
                        {
                            if (list_checked.Length == 0)
                            {
                                list_checked = row[GARRERIAConstant.EMPLOYEE_CODE_FIELD].ToString();
                            }
                            else
                            {
                                list_checked = list_checked + GARRERIAConstant.StringSeparator + row[GARRERIAConstant.EMPLOYEE_CODE_FIELD].ToString();
                            }
                        }
                    }
                }
            } 
               
            // Setting DialogResult ends a modal display of the form. It returns OK when at least
            // one code is listed and Cancel otherwise.
            if(list_checked.Length > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void LoadDataBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog shows only .xlsx files, and the FileOk handler does the work when the
                // user confirms.
                od = new OpenFileDialog();
                od.Filter = "Excel File2007|*.xlsx";
                od.FileOk += Od_FileOk;
                od.Title = this.GARRERIAMain.ResourceManager.GetLocalizedText("LabelOpenExcel", "Open Excel");
            
                DialogResult dr = od.ShowDialog();
                
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Full path of the chosen workbook; it stays empty until a file is accepted, and
        /// btnKetNoi_Click refuses to run while it is empty.
        /// </summary>
        public string mPathFile = String.Empty;
        /// <summary>
        /// Extension including the dot, e.g. ".xlsx", taken from the last '.' in the path.
        /// </summary>
        string extFile = String.Empty;
        private void Od_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                
                if (System.IO.File.Exists(od.FileName) == false)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("AlertFilePathNotExists"));
                }
                else
                {
                    mPathFile = od.FileName;
                    var lastIndex = od.FileName.LastIndexOf('.');
                    extFile = od.FileName.Substring(lastIndex, od.FileName.Length - lastIndex);
                    DataTable table = new DataTable();
                    // Sheet names are read only for xlsx files; any other extension leaves an
                    // empty table and an empty combo.
                    if (extFile.Contains("xlsx"))
                    {
                         table = ImportBase.GetExcelSheetNames2007(mPathFile);
                    }              
                    table.TableName =  "Sheet";
                    // The sheet combo uses the TableName column for both display and value. It
                    // selects the first sheet and resets sheetindex to 0.
                    SheetFileCbx.Set(GARRERIAMain, table, "TableName", "TableName");
                    SheetFileCbx.ComboBox.ItemIndex = 0;
                    sheetindex = 0;
                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void btnKetNoi_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.WaitDialogForm waitForm = null;
            // The wait dialog is hidden and disposed separately on every exit path below, because
            // each branch shows its own message box.
            waitForm = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("LabelLoading", "Loading..."), new Size(250, 40));
            try
            {
                if (mPathFile.Length == 0)
                {
                    waitForm.Hide();
                    waitForm.Dispose();
                    Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("AlertFilePathNotExists"));
                    return;
                }
                // Sheets are picked by their position in the combo, which matches the order the
                // sheet names were read in Od_FileOk.
                if (SheetFileCbx.ComboBox.ItemIndex >= 0)
                {
                    DataTable table = new DataTable();
                    if (extFile.Contains("xlsx"))
                    {
                        table = ImportBase.GetSheetData2007(mPathFile, SheetFileCbx.ComboBox.ItemIndex);

                    }
              
                    if (tblExcelColumn != null) { tblExcelColumn = null; }
                    tblExcelColumn = table;
                    tblExcelColumn.TableName = table.TableName;
                }

                // Matching only starts when the sheet has rows and a column named like the
                // employee code field. Otherwise the import-is-empty message is shown.
                if (tblExcelColumn != null && tblExcelColumn.Rows.Count > 0 && tblExcelColumn.Columns.Contains(GARRERIAConstant.EMPLOYEE_CODE_FIELD))
                {
                    try
                    {


                        // Gets the file name without folder or extension. For "C:\d\list.xlsx"
                        // (length 14, last backslash at 4, ".xlsx" length 5), the length is 14 - 5
                        // - 4 - 1 = 4, giving "list".
                        int indexEndList = mPathFile.LastIndexOf('\\');
                        string sheetName = mPathFile.Substring(indexEndList + 1, mPathFile.Length - extFile.Length - indexEndList - 1);
                        waitForm.SetCaption(sheetName);

                        try
                        {
                            // mTemp_DataTable is the same table object, so setting its PrimaryKey
                            // lets Rows.Find below look employees up by code. ADO.NET refuses the
                            // key if codes are duplicated or null, and that error lands in the
                            // inner catch.
                            var mTemp_DataTable = mHr_Employee_QuickMaster.DataTable;
                            DataColumn[] key = new DataColumn[1];
                            key[0] = mHr_Employee_QuickMaster.DataTable.Columns[GARRERIAConstant.EMPLOYEE_CODE_FIELD];
                            mTemp_DataTable.PrimaryKey = key;
                            int total = 0;

                            // Find searches all rows, including those hidden by the grid filter,
                            // and sets the check column to 1 for each match. A code listed twice
                            // in the sheet is counted twice in total, and codes not in the table
                            // are skipped silently.
                            foreach (DataRow row in tblExcelColumn.Rows)
                            {
                                DataRow rowTable = mHr_Employee_QuickMaster.DataTable.Rows.Find(row[GARRERIAConstant.EMPLOYEE_CODE_FIELD].ToString());
                                if (rowTable != null)
                                {
                                    rowTable[GARRERIAConstant.ISCHOOSE] = 1;
                                    rowTable.EndEdit();
                                    total = total + 1;
                                }
                            }

                            waitForm.Hide();
                            waitForm.Dispose();
                            Cursor = Cursors.Default;
                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("AlertImportExcelSuccess") + GARRERIAConstant.Record + total.ToString() + GARRERIAConstant.Line);

                        }
                        catch (Exception ex)
                        {
                            waitForm.Hide();
                            waitForm.Dispose();
                            Cursor = Cursors.Default;

                            // The message joins the localized import text, the record label, the
                            // file name, the line label and the exception text. The sixth slot is
                            // left null, which string.Concat treats as empty.
                            string[] param = new string[6];
                            param[0] = this.GARRERIAMain.MsgManager.Localize("AlertImportExcelSuccess");

                            param[1] = GARRERIAConstant.Record;
                            param[2] = sheetName;
                            param[3] = GARRERIAConstant.Line;
                            param[4] = ex.ToString();
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(param));
                        }

                    }
                    catch (Exception ex)
                    {
                        waitForm.Hide();
                        waitForm.Dispose();
                        Cursor = Cursors.Default;
                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                    }
                }
                else
                {
                    waitForm.Hide();
                    waitForm.Dispose();
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("AlertImportExcelIsNull") + GARRERIAConstant.Line);

                }

            }
            catch (Exception ex)
            {
                // waitForm is created before the try block, so it is set here unless its
                // constructor failed.
                if (waitForm != null)
                {
                    waitForm.Hide();
                    waitForm.Dispose();
                }
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }

        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer's component container and then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

    }

}
