/*
 * Edits a list of employee group assignments for a chosen date range, with the grid filtered by a
 * department tree. The range comes from the period combo or the two date editors and is written
 * into the business object's Start_day, End_day and ParaSQL before its LoadData runs. A selection
 * dialog fills a read-only memo with employee ids, and the add button turns each listed id into a
 * new row with the chosen group and start date. The constructor fixes the order: relation fields,
 * controls, period range, tree, data object, grid layout, tree focus and then combos that read the
 * loaded dataset.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.HRMUI.Common;

namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Base code for List
    /// </summary>
    public class FrmPr_Employees_Group_Sap_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of the inherited DataObject, assigned on the first LoadData call; every
        /// reload, period change and add goes through it, so those paths need it non-null.
        /// </summary>
        private GARRERIA.HRMBusiness.PR_ITEM.Pr_Employees_Group_Sap objDataObject = null;
        /// <summary>
        /// Employee ids split from the memo by AddListNew.
        /// </summary>
        private string[] arr_list;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton simpleButton1;
        private GARRERIA.Base.Controls.GARRERIADateCom deDateTo;
        private GARRERIA.Base.Controls.GARRERIADateCom deDateFrom;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbPeriod;
        private GARRERIA.Base.Controls.GARRERIAButton btnGetData;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memoName;
        private GARRERIA.Base.Controls.GARRERIADateCom cbDateFrom;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbStartHour;
        private GARRERIA.Base.Controls.GARRERIAButton btnAdd;
        /// <summary>
        /// Start and end of the active range; seeded with today and replaced by the period combo
        /// or, on the data button, by the date editors.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Employee ids joined by FixedValue.Comma, mirrored in the memo.
        /// </summary>
        public string list_check = string.Empty;
        /// <summary>
        /// Start date and group value stamped on every row AddListNew creates.
        /// </summary>
        private DateTime dayStart = DateTime.Today;
        private string periodID = string.Empty;
        /// <summary>
        /// Department id of the focused tree node.
        /// </summary>
        private string list_ID = string.Empty;

        /// <summary>
        /// Builds the controls only; no data object or bindings are created, so data methods cannot
        /// run on this instance.
        /// </summary>
        public FrmPr_Employees_Group_Sap_EditList()
        {
            InitializeComponent();
        }

        public FrmPr_Employees_Group_Sap_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // Set before InitializeComponent and binding so tree and grid are linked on
            // DEPARTMENT_ID, with PARENT_DEPARTMENT_ID giving the department hierarchy.
            RelTreeListIdField = SystemTables.DataTable_Information.DEPARTMENT_ID;
            RelGridIdField = SystemTables.DataTable_Information.DEPARTMENT_ID;
            ParentRelGridIdField = SystemTables.DataTable_Information.PARENT_DEPARTMENT_ID;
            InitializeComponent();
            // Editors get today first; loading the period combo then selects its first period.
            deDateFrom.DateTime.EditValue = reportOptionTwo;
            deDateTo.DateTime.EditValue = reportPeriodDate;
            _setupReportingPeriodCombo(reportOptionTwo, reportPeriodDate);
            ShowTreeList = true;
            BindTreeList();
            ShowTextFooter = true;
            LoadData();
            base.ConfigGrid();
            base.LoadLayout();
            ConfigTreeList();
            // Needs at least one department row; with an empty HRM_DEPARTMENTS table Nodes[0]
            // fails here.
            treeList.SetFocusedNode(treeList.Nodes[0]);
            // Runs last because cbStartHour is filled from DataObject.DataSet.
            SetControls();
        }

        public override void LoadData()
        {
            // The first call only constructs the business object without loading it; later calls
            // load. Example: call one creates the object; call two, with FormName still empty,
            // stores this form's name, builds ParaSQL from today's range, then loads using the
            // editor dates.
            if (objDataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Pr_Employees_Group_Sap(GARRERIAMain, false);
                objDataObject = (GARRERIA.HRMBusiness.PR_ITEM.Pr_Employees_Group_Sap)DataObject;
            }
            else
            {
                // An empty FormName acts as the guard, so ParaSQL is built once; later range
                // changes overwrite its two entries in the handlers below.
                if (objDataObject.FormName == string.Empty)
                {
                    objDataObject.FormName = this.Name;
                    objDataObject.ParaSQL = new Hashtable();
                    objDataObject.ParaSQL.Add(KeywordTable.PARA_START_DATE, SystemProperty.DateTimePattern + reportOptionTwo.ToString(DateFormat.Date) + SystemProperty.DateTimePattern);
                    objDataObject.ParaSQL.Add(KeywordTable.PARA_END_DATE, SystemProperty.DateTimePattern + reportPeriodDate.ToString(DateFormat.Date) + SystemProperty.DateTimePattern);
                }
                // Convert.ToDateTime turns a null EditValue into DateTime.MinValue rather than
                // failing.
                objDataObject.Start_day = Convert.ToDateTime(deDateFrom.DateTime.EditValue);
                objDataObject.End_day = Convert.ToDateTime(deDateTo.DateTime.EditValue);
                objDataObject.LoadData();
            }
        }

        public override void BindGrid()
        {
            // Columns are configured between CreateGrid and BindData so the bound view picks them
            // up.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.EMPLOYEE_CODE), true, false);
            // Edited through GridTextBoxLookup, which fills ID_NO and FULL_NAME from the chosen
            // employee.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.EMPLOYEE_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.ID_NO), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.FULL_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.EMPLOYEE_GROUP_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.POSITION_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.DEPARTMENT_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.DEPARTMENT_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.PARENT_DEPARTMENT_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.COMPANY_NAME), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.IN_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.CONTRACT_NO), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.CONTRACT_TYPE), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.FROM_DATE));
            // Both combo columns take their choices from tables inside the same DataSet, so those
            // tables must be loaded before binding; GROUP_ID shares its source table with
            // cbStartHour.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.GROUP_ID), DataObject.DataSet.Tables[SystemTables.DataTable_Information.PR_EMPLOYEES_GROUP_SAP], SystemTables.DataTable_Information.EMPLOYEE_GROUP_ID, SystemTables.DataTable_Information.GROUP_ID, ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.POSITION_GROUP_ID), DataObject.DataSet.Tables[SystemTables.DataTable_Information.POSITION_BG_GROUP], SystemTables.DataTable_Information.POSITION_BG_GROUP_ID, SystemTables.DataTable_Information.POSITION_GROUP_ID, ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.AUTOIN_SHOP), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.TOTAL_AMOUNT));
            grid.SetNumberColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.RESULT_VALUE));
            grid.SetNumberColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.POINT));
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.ASSIGNMENT_WORK), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.PERSONAL_DOCUMENTS), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.LAW_AGREEMENT), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.EXCLUDE));
            grid.SetCheckColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.SHOW_PAYMENT));
            grid.SetCheckColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.CLOSE_PAYMENT));
            grid.SetDateColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.CLOSE_PAYMENT_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.CASH_PAYMENT_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.TO_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.TBLDATE));

            grid.BindData();
        }

        public override void BindTreeList()
        {
            // Rows come from HRM_DEPARTMENTS in the business object's DataSet, nested by
            // PARENT_DEPARTMENT_ID.
            treeList.CreateTreeList(DataObject.DataSet.Tables[SystemTables.DataTable_Information.HRM_DEPARTMENTS], SystemTables.DataTable_Information.DEPARTMENT_ID, SystemTables.DataTable_Information.PARENT_DEPARTMENT_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.DEPARTMENT_ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.PARENT_DEPARTMENT_ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(SystemTables.DataTable_Information.DEPARTMENT_NAME), true);
            treeList.BindData();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Cleared first so a failure in the base handling or the cast leaves it empty
                // instead of holding the previous department.
                list_ID = string.Empty;
                base.FocusedNodeChanged(node);
                // Reads the node's bound row by RelTreeListIdField, which the constructor set to
                // DEPARTMENT_ID.
                list_ID = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                // Resizes the row indicator to the grid's row count after the base handling for
                // the new node.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; any other exception type propagates to
                // the caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void SetControls()
        {
            // Read-only so the list changes only through the selection dialog, which keeps its
            // format as the one AddListNew expects.
            memoName.Memo.Properties.ReadOnly = true;
            // The combo lists PR_EMPLOYEES_GROUP_SAP rows; its EditValue becomes GROUP_ID on rows
            // added by AddListNew.
            cbStartHour.Set(GARRERIAMain, SystemTables.DataTable_Information.PR_EMPLOYEES_GROUP_SAP, DataObject.DataSet, SystemTables.DataTable_Information.GROUP_ID, SystemTables.DataTable_Information.EMPLOYEE_GROUP_ID, ComboComType.NameOnly, false);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Base layout is restored first so the settings below override it.
            base.LoadLayout(ftsmain);
            // ID_NO and FULL_NAME are made editable after the saved layout is applied.
            grid.ViewGrid.Columns[SystemTables.DataTable_Information.ID_NO].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[SystemTables.DataTable_Information.FULL_NAME].OptionsColumn.AllowEdit = true;

            // Every column header gets centered, wrapped, top-aligned text.
            foreach (GridColumn item in grid.ViewGrid.Columns)
            {
                item.AppearanceHeader.Options.UseFont = true;
                item.AppearanceHeader.Options.UseTextOptions = true;
                item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                item.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                item.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            }
        }


        private void btnGetData_Click(object sender, System.EventArgs e)
        {
            try
            {

                // The current memo is sent as preselection, with separators switched to
                // FixedValue.Semicolon for the dialog.
                if (memoName.Memo.EditValue != null) list_check = memoName.Memo.EditValue.ToString();
                else list_check = string.Empty;
                // Both dialog dates are today, independent of the report range.
                FrmSelectEmployeeTax frm = new FrmSelectEmployeeTax(GARRERIAMain, DateTime.Today, DateTime.Today, list_check.Replace(FixedValue.Comma, FixedValue.Semicolon), true, SystemTables.DataTable_Information.HRM_EMPLOYEES, SystemTables.DataTable_Information.EMPLOYEE_ID, SystemTables.DataTable_Information.FULL_NAME);
                frm.MdiParent = SystemProperty.MainWindow;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (frm.TblResult != null)
                    {
                        // Cancel, a null table or an empty table leaves the memo unchanged.
                        if (frm.TblResult.Rows.Count > 0)
                        {
                            list_check = string.Empty;
                            foreach (System.Data.DataRow row in frm.TblResult.Rows)
                            {
                                // Deleted result rows are skipped; if all are deleted the memo
                                // becomes an empty string.
                                if (row.RowState != DataRowState.Deleted)
                                {
                                    if (list_check.Length == 0)
                                    {
                                        // Example: results 12 and 15 give "12", then "12" +
                                        // FixedValue.Comma + "15". AddListNew splits on the ','
                                        // character, so ids only separate there when
                                        // FixedValue.Comma is that character.
                                        list_check = row[SystemTables.DataTable_Information.EMPLOYEE_ID].ToString();
                                    }
                                    else
                                    {
                                        list_check = list_check + FixedValue.Comma + row[SystemTables.DataTable_Information.EMPLOYEE_ID].ToString();
                                    }
                                }
                            }
                            memoName.Memo.EditValue = list_check;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including from the dialog, is shown as an error message instead of
                // propagating.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is uppercased before comparing, so the match relies on the
                // constant being uppercase.
                if (ncol.FieldName.ToUpper().Equals(SystemTables.DataTable_Information.EMPLOYEE_ID))
                {

                    // ID_NO and FULL_NAME are passed in both field lists, so those grid columns
                    // are filled from the HRM_EMPLOYEES record chosen.
                    ProcessLookupColumn(sendgrid, textbox, SystemTables.DataTable_Information.HRM_EMPLOYEES, string.Empty, nrow, ncol, new string[] { SystemTables.DataTable_Information.ID_NO, SystemTables.DataTable_Information.FULL_NAME }, new string[] { SystemTables.DataTable_Information.ID_NO, SystemTables.DataTable_Information.FULL_NAME });

                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void ConfigGridOther()
        {
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            // Allows several rows to be selected together.
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = false;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = false;
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = false;
        }

        /// <summary>
        /// Resolves the form type used to list a dictionary table by its name.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the detail form type for a dictionary table through the HRM lookup.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void _setupReportingPeriodCombo(DateTime dayFrom, DateTime dayTo)
        {
            // Loads the available periods and selects the first so a range is active from the
            // start.
            ArrayList datasr = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cbPeriod.Set(datasr);
            cbPeriod.ComboBox.SelectedIndex = 0;
        }

        private void cbPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            // Both the inner and outer handlers catch only GARRERIAException; other types
            // propagate.
            try
            {
                try
                {
                    // Only the range and editors change here; nothing reloads until the data
                    // button is pressed.
                    ReportPeriod Period = (ReportPeriod)cbPeriod.ComboBox.SelectedItem;
                    reportOptionTwo = Period.DayStart;
                    reportPeriodDate = Period.DayEnd;
                    deDateFrom.DateTime.EditValue = reportOptionTwo;
                    deDateTo.DateTime.EditValue = reportPeriodDate;
                    // ParaSQL stays null until LoadData builds it; after that its existing start
                    // and end entries are overwritten.
                    if (objDataObject.ParaSQL != null)
                    {
                        objDataObject.ParaSQL[KeywordTable.PARA_START_DATE] = SystemProperty.DateTimePattern + reportOptionTwo.ToString(DateFormat.Date) + SystemProperty.DateTimePattern;
                        objDataObject.ParaSQL[KeywordTable.PARA_END_DATE] = SystemProperty.DateTimePattern + reportPeriodDate.ToString(DateFormat.Date) + SystemProperty.DateTimePattern;
                    }
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void GetDataReportPeriod()
        {
            try
            {
                // Same load step as LoadData's second branch, but errors go to the background
                // handler instead of interrupting the user.
                objDataObject.Start_day = Convert.ToDateTime(deDateFrom.DateTime.EditValue);
                objDataObject.End_day = Convert.ToDateTime(deDateTo.DateTime.EditValue);
                objDataObject.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // Wired to the button named "btnGetDataReportPeriod"; dates typed after choosing a
            // period override the period's range.
            reportOptionTwo = Convert.ToDateTime(deDateFrom.DateTime.EditValue);
            reportPeriodDate = Convert.ToDateTime(deDateTo.DateTime.EditValue);
            if (objDataObject.ParaSQL != null)
            {
                objDataObject.ParaSQL[KeywordTable.PARA_START_DATE] = SystemProperty.DateTimePattern + reportOptionTwo.ToString(DateFormat.Date) + SystemProperty.DateTimePattern;
                objDataObject.ParaSQL[KeywordTable.PARA_END_DATE] = SystemProperty.DateTimePattern + reportPeriodDate.ToString(DateFormat.Date) + SystemProperty.DateTimePattern;
            }
            // Reload happens after ParaSQL is updated so both hold the same range.
            GetDataReportPeriod();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Only a null memo is rejected; an empty string still reaches AddListNew. The
            // exception is not caught in this handler.
            if (memoName.Memo.EditValue == null)
            {
                throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("ReportConfigByDay", "Alert"));
            }
            AddListNew();
        }

        public override void NewRecord()
        {
            // Appends one blank row and commits its edit at once.
            objDataObject.AddNew().EndEdit();
        }

        public void AddListNew()
        {
            try
            {
                // Split on ',' with no trimming, so a space after a comma stays part of the
                // following id.
                arr_list = memoName.Memo.EditValue.ToString().Split(',');
                // Example: an empty date editor gives today, so every new row gets FROM_DATE of
                // today.
                dayStart = cbDateFrom.DateTime.EditValue != null ? Convert.ToDateTime(cbDateFrom.DateTime.EditValue) : DateTime.Today;
                // With no group chosen EditValue is null, this throws, and the catch below passes
                // it on before any row is added.
                periodID = cbStartHour.ComboBox.EditValue.ToString();
                DataTable dtb = objDataObject.DataTable;
                // Setting this key makes the table reject two rows sharing employee, group and
                // from-date; setting it fails at once if current rows already break that.
                dtb.PrimaryKey = new DataColumn[] { objDataObject.DataTable.Columns[SystemTables.DataTable_Information.EMPLOYEE_ID], objDataObject.DataTable.Columns[SystemTables.DataTable_Information.GROUP_ID], objDataObject.DataTable.Columns[SystemTables.DataTable_Information.FROM_DATE] };
                for (int i = 0; i < arr_list.Length; i = i + 1)
                {
                    // Rows.Find needs a primary key on the HRM_EMPLOYEES table. When the id is not
                    // found, tempRow is null and the id is skipped before AddNew runs.
                    DataRow tempRow = objDataObject.DataSet.Tables[SystemTables.DataTable_Information.HRM_EMPLOYEES].Rows.Find(arr_list[i]);
                    if (tempRow == null) continue;
                    // Example: memo "12,15", group G1 gives two rows, both G1 with the same start
                    // date, for employees 12 and 15.
                    DataRow nrow = objDataObject.AddNew();
                    nrow[SystemTables.DataTable_Information.FROM_DATE] = dayStart;
                    nrow[SystemTables.DataTable_Information.GROUP_ID] = periodID;
                    nrow[SystemTables.DataTable_Information.EMPLOYEE_ID] = arr_list[i];
                    // Copied from the employee record so the new row shows these values before
                    // saving.
                    nrow[SystemTables.DataTable_Information.ID_NO] = tempRow[SystemTables.DataTable_Information.ID_NO];
                    nrow[SystemTables.DataTable_Information.FULL_NAME] = tempRow[SystemTables.DataTable_Information.FULL_NAME];
                    nrow.EndEdit();
                }
            }
            catch (Exception ex)
            {
                // Failures propagate to the caller; rows added before the failing id stay in the
                // table.
                throw ex;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ComponentResourceManager resources = new System.Resources.ComponentResourceManager(typeof(FrmPr_Employees_Group_Sap_EditList));
            this.simpleButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deDateTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.deDateFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cbPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnGetData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.memoName = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.cbDateFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cbStartHour = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(0);
            this.groupGrid.Size = new System.Drawing.Size(840, 180);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox.Size = new System.Drawing.Size(1043, 541);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0);
            this.split.Size = new System.Drawing.Size(1043, 541);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnAdd);
            this.groupTop.Controls.Add(this.cbStartHour);
            this.groupTop.Controls.Add(this.cbDateFrom);
            this.groupTop.Controls.Add(this.btnGetData);
            this.groupTop.Controls.Add(this.memoName);
            this.groupTop.Controls.Add(this.simpleButton1);
            this.groupTop.Controls.Add(this.deDateTo);
            this.groupTop.Controls.Add(this.deDateFrom);
            this.groupTop.Controls.Add(this.cbPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(0);
            this.groupTop.Size = new System.Drawing.Size(1043, 52);
            // 
            // simpleButton1
            // 
            this.simpleButton1.HelpText = "";
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(706, 9);
            this.simpleButton1.Name = "btnGetDataReportPeriod";
            this.simpleButton1.ShowToolTips = false;
            this.simpleButton1.Size = new System.Drawing.Size(94, 35);
            this.simpleButton1.TabIndex = 9;
            this.simpleButton1.Text = "Lấy dữ liệu";
            this.simpleButton1.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // deDateTo
            // 
            this.deDateTo.BackColor = System.Drawing.Color.Transparent;
            this.deDateTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.deDateTo.HelpText = "";
            this.deDateTo.IsChanged = false;
            this.deDateTo.LabelLength = 100;
            this.deDateTo.LabelText = "TxtDate";
            this.deDateTo.Location = new System.Drawing.Point(171, 26);
            this.deDateTo.Name = "deDateTo";
            this.deDateTo.Size = new System.Drawing.Size(105, 17);
            this.deDateTo.TabIndex = 30;
            this.deDateTo.Text = "TxtDate";
            // 
            // deDateFrom
            // 
            this.deDateFrom.BackColor = System.Drawing.Color.Transparent;
            this.deDateFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.deDateFrom.HelpText = "";
            this.deDateFrom.IsChanged = false;
            this.deDateFrom.LabelLength = 100;
            this.deDateFrom.LabelText = "TxtDate";
            this.deDateFrom.Location = new System.Drawing.Point(171, 3);
            this.deDateFrom.Name = "deDateFrom";
            this.deDateFrom.Size = new System.Drawing.Size(105, 17);
            this.deDateFrom.TabIndex = 29;
            this.deDateFrom.Text = "TxtDate";
            // 
            // cbPeriod
            // 
            this.cbPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbPeriod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPeriod.HelpText = "";
            this.cbPeriod.LabelLength = 100;
            this.cbPeriod.LabelText = "TxtPeriod";
            this.cbPeriod.Location = new System.Drawing.Point(7, 3);
            this.cbPeriod.Name = "cbPeriod";
            this.cbPeriod.Size = new System.Drawing.Size(166, 17);
            this.cbPeriod.TabIndex = 28;
            this.cbPeriod.Text = "TxtPeriod";
            this.cbPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbPeriod_ComboChange);
            // 
            // btnGetData
            // 
            this.btnGetData.Appearance.Options.UseTextOptions = true;
            this.btnGetData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGetData.HelpText = "";
            this.btnGetData.Location = new System.Drawing.Point(4, 8);
            this.btnGetData.Margin = new System.Windows.Forms.Padding(0);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(95, 37);
            this.btnGetData.TabIndex = 31;
            this.btnGetData.Text = "TxtSelectList";
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // memoName
            // 
            this.memoName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memoName.HelpText = "";
            this.memoName.LabelLength = 100;
            this.memoName.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.memoName.LabelText = "TxtList";
            this.memoName.Location = new System.Drawing.Point(278, 3);
            this.memoName.Margin = new System.Windows.Forms.Padding(0);
            this.memoName.Name = "memoName";
            this.memoName.Size = new System.Drawing.Size(21, 42);
            this.memoName.TabIndex = 32;
            this.memoName.Text = "TxtList";
            // 
            // cbDateFrom
            // 
            this.cbDateFrom.BackColor = System.Drawing.Color.Transparent;
            this.cbDateFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbDateFrom.HelpText = "";
            this.cbDateFrom.IsChanged = false;
            this.cbDateFrom.LabelLength = 100;
            this.cbDateFrom.LabelText = "TxtDateOfDay";
            this.cbDateFrom.Location = new System.Drawing.Point(302, 1);
            this.cbDateFrom.Name = "cbDateFrom";
            this.cbDateFrom.Size = new System.Drawing.Size(105, 17);
            this.cbDateFrom.TabIndex = 33;
            this.cbDateFrom.Text = "TxtDateOfDay";
            // 
            // cbStartHour
            // 
            this.cbStartHour.BackColor = System.Drawing.Color.Transparent;
            this.cbStartHour.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbStartHour.HelpText = "";
            this.cbStartHour.IsChanged = false;
            this.cbStartHour.LabelLength = 100;
            this.cbStartHour.LabelText = "TxtEnterTime";
            this.cbStartHour.Location = new System.Drawing.Point(414, 1);
            this.cbStartHour.Name = "cbStartHour";
            this.cbStartHour.Size = new System.Drawing.Size(158, 17);
            this.cbStartHour.TabIndex = 34;
            this.cbStartHour.Text = "TxtEnterTime";
            // 
            // btnAdd
            // 
            this.btnAdd.HelpText = "";
            this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new System.Drawing.Point(573, 1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(117, 37);
            this.btnAdd.TabIndex = 35;
            this.btnAdd.Text = "TxtAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FrmPr_Employees_Group_Sap_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1043, 661);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmPr_Employees_Group_Sap_EditList";
            this.Text = "FrmPr_Employees_Group_Sap_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
