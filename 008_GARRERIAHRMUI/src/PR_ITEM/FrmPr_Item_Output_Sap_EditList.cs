/*
 * Edits a grid of per-employee work-time rows for a chosen date range, with a tree of sections
 * beside it and a formula name shown at the top. The constructor builds the business object
 * through a first LoadData call, binds the tree and grid, and restores the saved layout. Picking a
 * report period copies its start and end dates into the fields and date pickers and rewrites the
 * SQL parameters, but it does not reload. The View and Load data buttons push the picker dates
 * into the business object and reload it, and Load data also runs the business object's two update
 * steps. Calculate validates the loaded table through CheckSysFormCalculation. The m* fields and
 * the business object's ParaSQL hashtable are the state shared by these paths.
 */
using System; 
using System.Collections;
using System.ComponentModel; 
using System.Data; 
using System.Drawing;
using System.Linq; 
using System.Text; 
using System.Windows.Forms; 
using GARRERIA.Base.Classes; 
using GARRERIA.Base.Systems; 
using GARRERIA.Base.Controls; 
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities; 
using BS = GARRERIA.HRMBusiness;
using RP = GARRERIA.HRMReport;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Item_Output_Sap_EditList : FrmDataEditList
    {
        /// <summary>
        /// Holds the same instance as DataObject, typed as the business class so its specific
        /// members can be called. It stays null until the first LoadData call.
        /// </summary>
        private BS.PR_ITEM.Pr_Item_Output_Sap objManager;
        /// <summary>
        /// Set to the start date whenever data is loaded. It is sent as the DATE_BEGIN parameter
        /// and as DateWork, and it is passed to the shift dialog.
        /// </summary>
        private DateTime mDate_begin = DateTime.Today;
        /// <summary>
        /// In this form's code this stays empty. It is still sent as REPORT_PERIOD, as
        /// TimeKeepingType and to the shift dialog, so those receive an empty period.
        /// </summary>
        private string mReportPeriod = string.Empty;
        /// <summary>
        /// Computed once in the constructor and shown read-only in the Formula box. Later period or
        /// date changes do not refresh it.
        /// </summary>
        private string mFormCalculationName = string.Empty;
         //thuộc tính khi sủa hoặc xóa chấm công
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;
        /// <summary>
        /// Filled from the focused tree node's RelTreeListIdField column, which the constructor
        /// sets to SECTION_ID, so it holds a section id rather than an employee code.
        /// </summary>
        private string mEmployeeId = string.Empty;     
        /// <summary>
        /// Builds the controls only. No business object is created here, so data loading and
        /// binding happen only through the constructor that takes the main form.
        /// </summary>
        public FrmPr_Item_Output_Sap_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the form in a fixed order. The business object must exist before the tree is
        /// bound, and the grid and tree must be configured before the layout is restored and the
        /// first node is focused.
        /// </summary>
        public FrmPr_Item_Output_Sap_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // These assignments repeat the field initializers, so every field starts from today or
            // an empty string.
            mDate_begin = DateTime.Today;
            mReportPeriod = string.Empty;
            mFormCalculationName = string.Empty;
            mDay_Start = DateTime.Today;
            mDay_End = DateTime.Today;
            mEmployeeId = string.Empty;

            // Looks up the formula name before the controls exist, using an empty report period
            // and today's date.
            mFormCalculationName = BS.PR_ITEM.Pr_Item_Output_Sap.GetFormNameCalculation(ftsmain, mReportPeriod, mDate_begin);    

            InitializeComponent();
             
            // The tree and grid are related through SECTION_ID, and the grid's parent relation
            // uses SECT_NAME.
            this.RelTreeListIdField = PRConstants.SECTION_ID;
            this.RelGridIdField = PRConstants.SECTION_ID;
            this.ParentRelGridIdField = PRConstants.SECT_NAME;

            // These first values are overwritten with today again at the end of the constructor,
            // after the layout has loaded.
            dtpDay_Start.DateTime.EditValue = mDay_Start;
            dtpDay_End.DateTime.EditValue = mDay_End;
            //load cbo kỳ lương
            this.cboReportPeriodFill(mDay_Start, mDay_End);
            // Must be set before BindTreeList and ConfigTreeList below so the tree panel is shown.
            this.ShowTreeList = true;
            //Load dữ liệu
            this.LoadData();
            // Binds the tree from the section table before any objManager.LoadData call has run,
            // so that table must already be in the DataSet once the business object is
            // constructed.
            this.BindTreeList();

            //hiện tóm tắt bảng dữ liệu.
            this.ShowTextFooter = true;
            //Config grid
            this.ConfigGrid();
            this.ConfigTreeList();
            // Needs the tree to have at least one node; with none, Nodes[0] fails and the
            // constructor throws.
            this.TreeList.SetFocusedNode(this.TreeList.Nodes[0]);

            //Load Layout
            this.LoadLayout();

            // Loads the auto-lookup data for the attribute option. It runs after the layout has
            // been restored.
            objManager.LoadDataDM_Auto(HRMConstants.OPT_ATTRIBUTE_ID);

            //hiển thị ngay hiện tại lên dateEdit
            dtpDay_Start.DateTime.EditValue = DateTime.Today;
            dtpDay_End.DateTime.EditValue = DateTime.Today;
            //hiển thị công thức tính
            txtForm_Calculation.Textbox.EditValue = mFormCalculationName;
            //ReadOnly textbox ngày tính công
            txtForm_Calculation.Textbox.Properties.ReadOnly = true;
        }
        // Khởi tạo grid
        public override void BindGrid()
        {
            // Creates the grid from the business object's DataSet and table. Each column call
            // below uses the field information for that column.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            //Bố trí các cột vào trong lưới

            grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.PERSONAL_CODE), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.STATUS_ACESSPINPROCESSING), false, false);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo(PRConstants.EMPLOYEE_ID), false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.FULLNAME), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.FINGERACCESSID), false, false);
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.DAY_WORK));
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.START_TIME_STANDARE1), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.END_TIME_STANDARE1), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.SECTION_ID), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.SECT_NAME), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.POSITIONNAME), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.START_TIME1), false, false);
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.DATE_CACULATION));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.DATE_UPDATE));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.DATE_LOGMISSING));
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.SHIFTCALID), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.NOTE), false, false);
			// Each combo column takes its item list from a named table in the same DataSet, using
			// VALUEMEMBER as the value and DISPLAYMEMBER as the shown text. These lists must be
			// loaded before BindGrid runs.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(PRConstants.DATETIMECONFIG_NORMALDAYS), DataObject.DataSet.Tables[PRConstants.TABLE_LIST_DATETIMECONFIG_NORMALDAYS], HRMConstants.VALUEMEMBER, HRMConstants.DISPLAYMEMBER, ComboComType.NameOnly,false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(PRConstants.HOURCONFIG_NORMAL), DataObject.DataSet.Tables[PRConstants.TABLE_LIST_HOURCONFIG_NORMAL], HRMConstants.VALUEMEMBER, HRMConstants.DISPLAYMEMBER, ComboComType.NameOnly,false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(PRConstants.DATETIMECONFIG_ATTLOG_MISSING), DataObject.DataSet.Tables[PRConstants.TABLE_LIST_DATETIMECONFIG_ATTLOG_MISSING], HRMConstants.VALUEMEMBER, HRMConstants.DISPLAYMEMBER, ComboComType.NameOnly,false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(PRConstants.PR_WORKPROCESS_ID), DataObject.DataSet.Tables[PRConstants.TABLE_LIST_PR_WORKPROCESS_ID], HRMConstants.VALUEMEMBER, HRMConstants.DISPLAYMEMBER, ComboComType.NameOnly,false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(PRConstants.DATETIMECONFIG_OT), DataObject.DataSet.Tables[PRConstants.TABLE_LIST_DATETIMECONFIG_OT], HRMConstants.VALUEMEMBER, HRMConstants.DISPLAYMEMBER, ComboComType.NameOnly,false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(PRConstants.HOURCONFIG_OT), DataObject.DataSet.Tables[PRConstants.TABLE_LIST_HOURCONFIG_OT], HRMConstants.VALUEMEMBER, HRMConstants.DISPLAYMEMBER, ComboComType.NameOnly,false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(PRConstants.ATTENDCONFIG_SUNDAYWORKING), DataObject.DataSet.Tables[PRConstants.TABLE_LIST_ATTENDCONFIG_SUNDAYWORKING], HRMConstants.VALUEMEMBER, HRMConstants.DISPLAYMEMBER, ComboComType.NameOnly,false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(PRConstants.HOURCONFIG_SUNDAYWORKING), DataObject.DataSet.Tables[PRConstants.TABLE_LIST_HOURCONFIG_SUNDAYWORKING], HRMConstants.VALUEMEMBER, HRMConstants.DISPLAYMEMBER, ComboComType.NameOnly,false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(PRConstants.ATTENCONFIG_SATURDAYWORKING), DataObject.DataSet.Tables[PRConstants.TABLE_LIST_ATTENCONFIG_SATURDAYWORKING], HRMConstants.VALUEMEMBER, HRMConstants.DISPLAYMEMBER, ComboComType.NameOnly,false);
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOURCONFIG_NORMAL_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOURCONFIG_OT_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.ATTENDCONFIG_SUNDAYWORKING_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOURCONFIG_SUNDAYWORKING_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.ATTENCONFIG_SATURDAYWORKING_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOURCONFIG_SATURDAYWORKING_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.INTOLERANCEVALUE1));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.INTOLERANCEVALUE2));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.INTOLERANCEVALUE3));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.INTOLERANCEVALUE4));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.INTOLERANCEVALUE5));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.START_CORE_TIME1_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.START_CORE_TIME2_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.START_CORE_TIME3_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.END_CORE_TIME1_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.END_CORE_TIME2_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.END_CORE_TIME3_VALUE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HEC_WORK));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_OT_REGISTER));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_OT_WORK));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_FIRST_WORK));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_LAST_WORK));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_NATABTIONAL));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_FOREIGN_OFFICE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_INSPECTATION));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNT_FIRST_WORK));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNT_LAST_WORK));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.NATABTIONAL));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.FOREIGN_OFFICE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.INSPECTATION));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNTING_LATE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNTING_LEFTEARLY));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.LATETOLERANCE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.EARLYTOLERANCE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.TOLERANCE_MIN));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.INTOLERANCE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNT_NATABTIONAL));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNT_FOREIGN_OFFICE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNT_INSPECTATION));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_LATE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_LEFTEARLY));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.HOUR_LOGMISSING));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNT_LATE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNT_LEFTEARLY));
			grid.SetNumberColumn(DataObject.GetFieldInfo(PRConstants.COUNT_LOGMISSING));
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.USERPROCESS), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.TIME_PROCESS), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.FULLNAME_TIMEKEEPER), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.LOGADMIN), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.LOGPROCESS), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.MACHEN), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.END_TIME1), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.START_TIME2), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.END_TIME2), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.START_TIME3), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.END_TIME3), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.START_TIME4), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.END_TIME4), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.START_TIME5), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.END_TIME5), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.START_TIME6), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.END_TIME6), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(PRConstants.SHIFT_NAME), false, false);
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.TYPESUNDAY_WORKING), CheckStyles.Standard);
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.TYPESATURDAY_WORKING), CheckStyles.Standard);
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.IS_CAL_CHECKIN_CHECKOUT), CheckStyles.Standard);
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.ISIMPORTEXCEL), CheckStyles.Standard);
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.ISLATE), CheckStyles.Standard);
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.ISLEFTEARLY), CheckStyles.Standard);
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.ISLOGMISSING), CheckStyles.Standard);
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.ISOT), CheckStyles.Standard);
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.ISHOLIDAY), CheckStyles.Standard);
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.START_CORE_TIME1));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.START_CORE_TIME2));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.START_CORE_TIME3));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.END_CORE_TIME1));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.END_CORE_TIME2));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.END_CORE_TIME3));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.STARTINGTIMEPROCESS));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.DATETOCOUNTFROM));
			grid.SetDateColumn(DataObject.GetFieldInfo(PRConstants.DATECOUNTTO));
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.ISNEWSHIFT));
			grid.SetCheckColumn(DataObject.GetFieldInfo(PRConstants.MOVEABELSHIFT));
			grid.SetCheckColumn(DataObject.GetFieldInfo(HRMConstants.RECORD_STATUS));


            //Điền dữ liệu
            grid.BindData();

            //Change background grid
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
            // The row style handler colors flag cells. The CellValueChanged handler is attached to
            // the form's ViewGrid, not through grid.ViewGrid.
            this.ViewGrid.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ViewGrid_CellValueChanged);
        }

        /// <summary>
        /// Handles clicks on both context menu items, so sender is always a ToolStripMenuItem. Only
        /// Quick add triggers an action.
        /// </summary>
        private void ViewGrid_KeyUp(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, so nothing happens.
                if (this.ViewGrid.FocusedRowHandle < 0) return;

                int rowHandle = this.ViewGrid.FocusedRowHandle;
                string fieldName = grid.CurrentColumnName;
                bool isEdit = this.ViewGrid.Columns[fieldName].OptionsColumn.AllowEdit;
                // A null PERSONAL_CODE cell makes ToString throw, which stops the handler before
                // any menu action. The catch blocks below then show the message.
                string employee_id = this.ViewGrid.GetFocusedRowCellValue(PRConstants.PERSONAL_CODE).ToString();
                //Display detail form
                if (((ToolStripMenuItem)sender).Name.Equals(this.mnuAddFast.Name))
                {
                    // The View item gets only the checks above; this branch runs just for Quick
                    // add.
                    ShowAdd_Fast();
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMessageBox.ShowErrorMessage(fex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        // Kham chiếu tới dữ liệu trong TextBox
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Runs when a textbox lookup is triggered in a grid cell, and acts only for the
                // EMPLOYEE_ID column.
                DataRow dr = sendgrid.ViewGrid.GetDataRow(nrow);
                // The column name is upper-cased before the comparison, so PRConstants.EMPLOYEE_ID
                // must be written in upper case to ever match.
                if (ncol.FieldName.ToUpper() == PRConstants.EMPLOYEE_ID)
                {
                    // Looks up employees from TABLE_EMPLOYEE_ID, limited by a join clause plus the
                    // user's organization ids from PopulateString. It fills FULLNAME and
                    // SECTION_ID from the chosen employee.
                    this.ProcessLookupColumn(sendgrid, textbox, PRConstants.TABLE_EMPLOYEE_ID, ConString.LEFTJOIN_EMPLOYEEID + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID),
                        nrow, ncol, new string[] { PRConstants.FULLNAME, PRConstants.SECTION_ID}, new string[]   {PRConstants.FULLNAME, PRConstants.SECTION_ID } );
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        //Load dữ liệu ban đầu
        public override void LoadData()
        {
            // The first call only creates the business object and returns. Data is actually
            // queried from the second call on, for example after SwicthToGridShowData.
            if (objManager == null)
            {
                this.DataObject = new BS.PR_ITEM.Pr_Item_Output_Sap(GARRERIAMain, false);
                objManager = (BS.PR_ITEM.Pr_Item_Output_Sap)DataObject;

                return;
            }

            // ParaSQL is a Hashtable, and Add throws on a duplicate key. The four parameters are
            // therefore added only once, while FormName is still empty. Later calls update them
            // through the indexer in DateReportPeriodChanged.
            if (objManager.FormName == string.Empty) 
            {
                objManager.FormName = this.Name;
                objManager.ParaSQL = new System.Collections.Hashtable();

                // Each date is formatted with FORMAT_DATE and wrapped in QUOTE on both sides, so
                // it can go into the SQL text as a literal.
                objManager.ParaSQL.Add(HRMConstants.DATE_BEGIN, HRMConstants.QUOTE + mDate_begin.ToString(HRMConstants.FORMAT_DATE) + HRMConstants.QUOTE);
                objManager.ParaSQL.Add(HRMConstants.DAY_START, HRMConstants.QUOTE + mDay_Start.ToString(HRMConstants.FORMAT_DATE) + HRMConstants.QUOTE);
                objManager.ParaSQL.Add(HRMConstants.DAY_END, HRMConstants.QUOTE + mDay_End.ToString(HRMConstants.FORMAT_DATE) + HRMConstants.QUOTE);
                objManager.ParaSQL.Add(HRMConstants.REPORT_PERIOD, HRMConstants.QUOTE + mReportPeriod + HRMConstants.QUOTE);
            }
            // Writes the current field values over the parameters on every call, so a date changed
            // after the first fill still reaches the query.
            DateReportPeriodChanged();
            

            objManager.DateWork = mDate_begin;
            objManager.TimeKeepingType = mReportPeriod;
            // Sends an empty id when the employee box has no value; otherwise it sends the trimmed
            // text.
            objManager.EmployeeId = this.txtEmployee.txtID.EditValue == null ? string.Empty : this.txtEmployee.txtID.EditValue.ToString().Trim();

            objManager.LoadData();
        }       

        public override void BindTreeList()
        {
            // Builds the tree from the section table, using SECTION_ID and SECT_NAME as its key
            // fields. These match the relation fields set in the constructor.
            treeList.CreateTreeList(this.DataObject.DataSet.Tables[PRConstants.TABLE_SECTION], PRConstants.SECTION_ID, PRConstants.SECT_NAME);
            treeList.SetTextColumn(DataObject.GetFieldInfo(PRConstants.SECTION_ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(PRConstants.SECT_NAME), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(PRConstants.POSITIONNAME), false);
            treeList.BindData();
        }

        /// <summary>
        /// Runs after the base restores the saved layout. Locks editing on the lookup-derived and
        /// reference columns, so a saved layout cannot make them editable again.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            //Tắt nhập liệu những cột chứa giá trị tra cứu
            this.ViewGrid.Columns[PRConstants.FULLNAME].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.FINGERACCESSID].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.DAY_WORK].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.START_TIME_STANDARE1].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.END_TIME_STANDARE1].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.SECTION_ID].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.POSITIONNAME].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.SECT_NAME].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.START_TIME1].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.DATE_UPDATE].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.DATE_LOGMISSING].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.SHIFTCALID].OptionsColumn.AllowEdit = false;
            this.ViewGrid.Columns[PRConstants.NOTE].OptionsColumn.AllowEdit = false;
            // The employee box takes its input length from the EMPLOYEE_ID field and its lookup
            // list from TABLE_EMPLOYEE_ID in the business object's DataSet.
            txtEmployee.SetTextLength(DataObject.GetFieldInfo(PRConstants.EMPLOYEE_ID));
            txtEmployee.Set(GARRERIAMain, objManager.DataSet, PRConstants.TABLE_EMPLOYEE_ID, ListType.GRID, false);
        }

        private void ViewGrid_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }
        
        /// <summary>
        /// Colors flag cells in data rows and records each color with the grid through
        /// AddListItemCellColor, keyed by field and display text.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are not data rows, so they are never colored.
                if (e.RowHandle >= 0)
                {
                    if ((e.Column.FieldName.Equals((PRConstants.ISNEWSHIFT)) || (e.Column.FieldName.Equals(PRConstants.MOVEABELSHIFT))))
                    {
                        // Convert.ToInt32 turns true into 1, so a checked ISNEWSHIFT or
                        // MOVEABELSHIFT cell turns green.
                        if (Convert.ToInt32(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = Color.Green;
                            grid.AddListItemCellColor(e.Column.FieldName, this.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Green);
                        }
                    }
                    else if (e.Column.FieldName.Equals(HRMConstants.RECORD_STATUS) || e.Column.FieldName.StartsWith("TYPESUNDAY_PART"))
                    {
                        // Convert.ToInt32 on a null cell gives 0, so a null RECORD_STATUS or
                        // TYPESUNDAY_PART* cell turns red just like 0. A DBNull value throws
                        // instead, and the catch below handles it.
                        if ( Convert.ToInt32(e.CellValue) == 0)
                        {
                           
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, this.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        
        //Lưu layout cho màn hình
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);

        }

        //khi click treenode event xẩy ra
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Cleared first, so if the base call throws, the field stays empty instead of
                // keeping the previous node's value.
                mEmployeeId = string.Empty;
                base.FocusedNodeChanged(node);
                // Reads the node's row through RelTreeListIdField, so the node's data record must
                // be a DataRow. Otherwise the cast throws, and only a GARRERIAException is caught
                // here.
                mEmployeeId = ((DataRow)this.TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                // Resizes the row indicator to fit the row count after the base call has changed
                // the grid's contents.
                grid.SetIndicatorWidth(this.ViewGrid.RowCount);
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        //Tức là connect vào class  hiển thị giao diện ở phần treelist( danh sách phòng ban)
        public override Type GetFrmDicEditList(string tablename)
        {
            // Maps a lookup table name to its edit-list form type for the tree's dictionary
            // actions; the next two methods do the same for the detail and plain list forms.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        private void btHistory_Click(object sender, EventArgs e)
        {
        }

        private void btnShift_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the shift dialog with this form's name, period, date, table name and the
                // shared business object. ShowDialog blocks, so the reload below runs only after
                // the dialog closes.
                FrmPr_Item_Output_Sap_System frmWorkProcessPerson = new FrmPr_Item_Output_Sap_System(GARRERIAMain, this.Name, mReportPeriod, mDate_begin, DataObject.TableName,this.objManager);
                frmWorkProcessPerson.ShowDialog();
                // Reloads the calculation check on the same business object, so changes made in
                // the dialog apply to the next Calculate.
                this.objManager.LoadSysFormCalculationCheck();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region THỰC HIỆN TÍNH CÔNG

        /// <summary>
        /// PHƯƠNG THỨC GỌI METHOD EXPRESSION TÍNH CÔNG
        /// </summary>
        public override void ExpressionCalculation()
        {
            try
            {
                // In this form's code, FormName is set only in LoadData's second branch.
                // Calculation therefore does nothing until data has been loaded with the View or
                // Load data button.
                if (DataObject == null || (DataObject != null && DataObject.FormName == string.Empty)) return;

                // Checks the edit right before anything is validated or calculated.
                CheckSecurityBussiess(DataAction.EditAction);

                bool isFocus = this.btnExpressionCalculation.Focus();

                string message = string.Empty;
                GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, 35, 100);
                // Validates the whole loaded table and returns a flag plus a message through the
                // ref parameter. The wait dialog stays shown for the length of this call.
                bool mIsCheck = DataObject.CheckSysFormCalculation(this.DataObject.DataTable, ref message, true, true);
                GARRERIAMain.WaitDialogHide();
               

                // Reduces to: not OK, or a non-empty message. A passing check that still returns a
                // message is shown as an error, not as a success.
                if(!mIsCheck  || ( (mIsCheck) && (message != string.Empty)))
                {
                    GARRERIAMessageBox.ShowErrorMessage(message);
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage( GARRERIAMain.ResourceManager.GetLocalizedText(AppSystemString.AppSystemString.Calculation, Calculation.Successful));
                } 
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
                this.OnError(fex);
            }
            catch (Exception ex)
            {
                // This path hides the wait dialog before showing the error. The GARRERIAException
                // path instead hands the exception to ProcessException and OnError.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
    
        /// <summary>
        /// Reloads for the picker dates, then runs the business object's two update steps in order,
        /// changing the wait caption before each one.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText(AppSystemString.AppSystemString.Take, AppSystemString.AppSystemString.Data), 
                                       string.Empty, 5, 10);
                // SwicthToGridShowData catches its own exceptions, so the update steps below still
                // run even if the reload failed.
                SwicthToGridShowData();

                GARRERIAMain.WaitDialogSetCaption(AppSystemString.AppSystemString.UpdateDataWorkProcess);
                objManager.UpdateDataIntoTable();

                GARRERIAMain.WaitDialogSetCaption(AppSystemString.AppSystemString.LoadResult);
                objManager.UpdateData();

                GARRERIAMain.WaitDialogHide();

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                // The dialog is hidden here as well, so it also closes when an update step throws.
                GARRERIAMain.WaitDialogHide();
            }
        }
        // load dữ liệu theo ngày bắt đầu, kết thúc.
        private void SwicthToGridShowData()
        {
            try
            {
                // Convert.ToDateTime returns DateTime.MinValue for a null editor value, so an
                // empty picker loads from that date.
                objManager.DayStart = Convert.ToDateTime(dtpDay_Start.DateTime.EditValue);
                objManager.DayEnd = Convert.ToDateTime(dtpDay_End.DateTime.EditValue);
                mDay_Start = objManager.DayStart;
                mDay_End = objManager.DayEnd;
                // The start date also becomes mDate_begin, which LoadData sends as DATE_BEGIN and
                // DateWork.
                mDate_begin = objManager.DayStart;
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The View button only reloads for the picker dates. It skips the update steps that Load
        /// data runs.
        /// </summary>
        private void btnLoadData_Click_1(object sender, EventArgs e)
        {
            SwicthToGridShowData();
        }

        private void cboReportPeriodFill(DateTime dayStart, DateTime dayEnd)
        {
            // Fills the period combo from ReportPeriod.LoadReportPeriod and selects its first
            // entry.
            ArrayList arrReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cboReportPeriod.Set(arrReportPeriod);
            cboReportPeriod.ComboBox.SelectedIndex = 0;
        }
        
        /// <summary>
        /// Copies the four fields into ParaSQL using the same quoting as LoadData. Before the first
        /// full LoadData, ParaSQL is null and nothing is written.
        /// </summary>
        private void DateReportPeriodChanged()
        {
            try
            {
                if (this.objManager.ParaSQL != null)
                {
                    // Assigning through the Hashtable indexer adds or replaces a key, so this step
                    // cannot fail on a duplicate the way Add can.
                    objManager.ParaSQL[HRMConstants.DATE_BEGIN] = HRMConstants.QUOTE + mDate_begin.ToString(HRMConstants.FORMAT_DATE) + HRMConstants.QUOTE;
                    objManager.ParaSQL[HRMConstants.DAY_START] = HRMConstants.QUOTE + mDay_Start.ToString(HRMConstants.FORMAT_DATE) + HRMConstants.QUOTE; 
                    objManager.ParaSQL[HRMConstants.DAY_END] = HRMConstants.QUOTE + mDay_End.ToString(HRMConstants.FORMAT_DATE) + HRMConstants.QUOTE; 
                    objManager.ParaSQL[HRMConstants.REPORT_PERIOD] = HRMConstants.QUOTE + mReportPeriod + HRMConstants.QUOTE;
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// A period change updates the dates and the SQL parameters but does not reload the grid.
        /// The user still has to press View or Load data.
        /// </summary>
        private void cboReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The selected item must be a ReportPeriod. Any other object, or no selection,
                // throws an exception that is not a GARRERIAException and so is not caught here.
                ReportPeriod reportPeriod = (ReportPeriod)cboReportPeriod.ComboBox.SelectedItem;
                mDay_Start = reportPeriod.DayStart;
                mDay_End = reportPeriod.DayEnd;
                // Shows the period's dates in the pickers, which is where SwicthToGridShowData
                // reads them from.
                dtpDay_Start.DateTime.EditValue = mDay_Start;
                dtpDay_End.DateTime.EditValue = mDay_End;
                DateReportPeriodChanged();
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        private void ucLookup_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Commits any pending edit on the current record once the lookup has changed
                    // the employee box, so the value reaches the bound data table.
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The Calculate button runs the same path as the ExpressionCalculation override.
        /// </summary>
        private void btnCal_Click(object sender, EventArgs e)
        {
            //Thực hiện công
            ExpressionCalculation();
        }
    }
}
