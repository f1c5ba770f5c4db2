/*
 * Lists employee leave records from the HR_EMPLOYEE_LEAVE_ABOUT_V2 table in a grid. Along the
 * bottom, a period picker and two date editors drive a date filter on that grid. Each constructor
 * binds the tree and grid from the base form's DataObject, loads the saved layout, then seeds the
 * period combo and date editors from the dates passed in; the first constructor also applies the
 * filter at once. Picking a period only copies its dates into the fields and editors, and the grid
 * filter changes when the filter button calls changefilter. Cell styling reads colors from the
 * function table and the pending status, deletion is allowed only for records still in the Wait
 * status, and a batch button reloads each selected record through a separate business object to
 * recompute its duration.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.JobOfferManagement;
using GARRERIA.ShareUI;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Leave_About_List : FrmDataList_Layout
    {
        /// <summary>
        /// Scratch row reused by ViewGrid_RowCellStyle for the function lookup of the cell being
        /// painted; it carries nothing from one call to the next.
        /// </summary>
        private DataRow drperiod;
        /// <summary>
        /// Period bounds, set by the constructors and by a pick in the period combo and read back
        /// through Start_date and End_date; the grid filter itself reads the date editors, not
        /// these fields.
        /// </summary>
        private DateTime start_date;
        private DateTime end_date;
        /// <summary>
        /// Typed view of DataObject, set in LoadData; PrintRecord hands it to the print form, so it
        /// stays null until LoadData has run.
        /// </summary>
        private Hr_Employee_Leave_About HrEmployeeLeaveAbout;
        /// <summary>
        /// Separate business object, created on the first batch update and reused for later ones,
        /// so loading records one by one never replaces the list's DataObject.
        /// </summary>
        private Hr_Employee_Leave_About obj;
        private IContainer components = null;
        private GARRERIAButton btnPrint;
        private GARRERIA.Base.Controls.GARRERIADateCom starttime;
        private GARRERIA.Base.Controls.GARRERIADateCom endtime;
        private GARRERIASingleComboCom comboChonThangLamViec;
        private GARRERIAButton btnNotFilter;
        private GARRERIAButton btndelete;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnu_Job_Application;
        /// <summary>
        /// Builds only the controls; no grid binding, layout loading or date setup happens here.
        /// </summary>
        public FrmHr_Employee_Leave_About_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Order matters here. The dates are stored first, InitializeComponent must create the
        /// combo and date editors before Bind_Datetime fills them, and the grid must exist before
        /// changefilter can set a filter on its STARTTIME column.
        /// </summary>
        public FrmHr_Employee_Leave_About_List(GARRERIAMain ftsmain, DateTime _start_date, DateTime _end_date) : base(ftsmain, "HR_EMPLOYEE_LEAVE_ABOUT_V2")
        {
            start_date = _start_date;
            end_date = _end_date;
            InitializeComponent();
            RelTreeListIdField = "CLASSIFICATION";
            RelGridIdField = "CLASSIFICATION";
            ParentRelGridIdField = "PARENTID";
            ShowTreeList = false;
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            if (treeList.Nodes.Count > 0)
            {
                int result = treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            // Seeds the combo and the editors; changefilter then filters the grid at once from
            // those editors.
            Bind_Datetime(start_date, end_date);
            changefilter();
        }

        /// <summary>
        /// Same setup as the other constructor, but over a supplied DataSet with a condition and
        /// value. It seeds the period and dates without calling changefilter, so the grid opens
        /// without the date filter.
        /// </summary>
        public FrmHr_Employee_Leave_About_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty, DateTime _start_date, DateTime _end_date) : base(ftsmain, ds, "HR_EMPLOYEE_LEAVE_ABOUT_V2", condition, val, allowempty)
        {
            start_date = _start_date;
            end_date = _end_date;
            InitializeComponent();
            RelTreeListIdField = "CLASSIFICATION";
            RelGridIdField = "CLASSIFICATION";
            ParentRelGridIdField = "PARENTID";
            ShowTreeList = false;
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            if (treeList.Nodes.Count > 0)
            {
                int result = treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            Bind_Datetime(start_date, end_date);
        }
        /// <summary>
        /// Plain accessors; setting them does not update the date editors or the grid filter.
        /// </summary>
        public DateTime Start_date
        {
            get
            {
                return start_date;
            }
            set
            {
                start_date = value;
            }
        }
        public DateTime End_date
        {
            get
            {
                return end_date;
            }
            set
            {
                end_date = value;
            }
        }
        /// <summary>
        /// MultiSelect is what lets btndelete_Click act on several rows through GetSelectedRows,
        /// and the 40-pixel header height leaves room for the wrapped header text set in
        /// GridColumnHeaderCustomDraw.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.ColumnPanelRowHeight = 40;
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
        }
        /// <summary>
        /// In EDIT mode the business object wraps the DataSet and table the form was given.
        /// Otherwise it creates its own and tries the date filter, which changes nothing while the
        /// date editors do not yet exist.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == FormActionType.EDIT)
            {
                DataObject = new Hr_Employee_Leave_About(GARRERIAMain, DataSet, TableName);
                HrEmployeeLeaveAbout = (Hr_Employee_Leave_About)DataObject;
            }
            else
            {
                DataObject = new Hr_Employee_Leave_About(GARRERIAMain);
                HrEmployeeLeaveAbout = (Hr_Employee_Leave_About)DataObject;
                changefilter();
            }
        }
        /// <summary>
        /// Builds the tree from the CLASSIFICATION table as a parent-child hierarchy keyed by
        /// CLASSIFICATION and PARENTID, showing the classification and description but not the
        /// parent id.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["CLASSIFICATION"], "CLASSIFICATION", "PARENTID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("CLASSIFICATION"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("PARENTID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), true);
            treeList.BindData();
        }
        /// <summary>
        /// EMPLOYEELEAVEFUNCTION shows the DESCRIPTION of the matching row in
        /// HR_EMPLOYEE_LEAVE_ABOUT_FUNCTIONS, and HRPENDINGSTATUS uses the status list from
        /// Hr_Employee_Leave_Status; the other columns are plain text, date, number or check
        /// columns.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEELEAVEABOUT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("STAFFCODE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("STAFFNAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FIRSTNAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LASTNAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DEPARTMENTCODE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PERSONALNO"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PROFILECOMPANYID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("STAFFPOSITION"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEELEAVEABOUTMASTERID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDITIONALPARAMETER"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDGROUP"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDGRADE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REFID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CLASSIFICATION"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PARENTID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), true, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMPLOYEELEAVEFUNCTION"), DataObject.DataSet.Tables["HR_EMPLOYEE_LEAVE_ABOUT_FUNCTIONS"], "DESCRIPTION", "EMPLOYEELEAVEFUNCTION", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADVANCEDAYSNUMBER"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEEOPINION"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEEPERFORMANCER"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATEDUSER"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MODIFIEDUSER"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("CREATEDTIME"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("MODIFIEDTIME"), "", "");
            // SEQ is shown with no decimals; ViewGrid_RowCellStyle paints it red when it is above
            // 1.
            grid.SetNumberColumn(DataObject.GetFieldInfo("SEQ"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATEFILTERMASTER"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("COMPANYTXT"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("STARTTIME"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("ENDTIME"), "", "");
            // Durations are shown with two decimals; DURATION is the value the batch update in
            // btndelete_Click writes back.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DURATION"), 2);
            grid.SetDateColumn(DataObject.GetFieldInfo("STARTDATERESULT"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("ENDDATERESULT"), "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("HRPENDINGSTATUS"), Hr_Employee_Leave_Status.GetEmployeeLeaveStatus(GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo("COMPANYLOSSFACTOR"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("REPLACEMENTREQUISITION"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("PAIDSALARY"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("BOOKTICKETSINCOMPANY"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CHECKASSETALLOCATION"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CHECKITEMNEEDTOBECOLLECTED"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CHECKAPPROVALFROMSCANEVENT"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVEMASTER"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("POSITION"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OVERTIMENOTE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("HANDOVERUSER"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("HANDOVERNOTE"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("HANDOVERDATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("APPROVEDUSER"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("APPROVEDNOTE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REJECTEDNOTE"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("STARTTIMERESULT"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("ENDTIMERESULT"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("APPROVEDDATE"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("DURATIONREASON"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DURATIONRESULT"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DURATIONREMAIN"), 2);
            grid.SetTextColumn(DataObject.GetFieldInfo("ATTACHMENTFILE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CUSTOMFIELD1"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CUSTOMFIELD2"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CUSTOMFIELD3"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("RETURNDATE"), "", "");
            grid.BindData();
            // Cell colors come from ViewGrid_RowCellStyle, and the context menu gives the
            // transaction history entry for the focused row.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
            grid.ContextMenuStrip = contextMenuStrip1;
        }
        /// <summary>
        /// Stores each context menu item as a column setting under this form's name and the table
        /// name. The setting uses the item's upper-cased name, its Available flag, its width and an
        /// order of 1000 plus its index, so the single history item gets order 1000. Separators are
        /// skipped.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (contextMenuStrip1 != null)
            {
                ToolStripItem toolStripItem = null;
                for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                {
                    if (grid.ContextMenuStrip.Items[i] is ToolStripSeparator)
                        continue;

                    toolStripItem = contextMenuStrip1.Items[i];
                    GARRERIAMain.GridManager.SaveColumnSettings(Name, "HR_EMPLOYEE_LEAVE_ABOUT_V2", toolStripItem.Name.ToUpper(), true, toolStripItem.Available, toolStripItem.Width, 1000 + i, 0, false, false, true, "", "");
                }
            }
        }

        /// <summary>
        /// After the base handles the new node, the row indicator width is recomputed from the
        /// current row count so the row numbers fit.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Every header wraps its text, and five columns get a bold colored caption: blue for
        /// DATEFILTERMASTER and ADVANCEDAYSNUMBER, orange for EMPLOYEELEAVEFUNCTION, green for
        /// STARTTIME and ENDTIME. Any error is swallowed so header drawing goes on.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    if (e.Column.FieldName == "DATEFILTERMASTER")
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "ADVANCEDAYSNUMBER")
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "EMPLOYEELEAVEFUNCTION")
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "STARTTIME")
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "ENDTIME")
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch
            { }
        }

        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Only data rows are styled; the auto filter row and group rows have negative
                // handles and keep their default look.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "EMPLOYEELEAVEFUNCTION")
                    {
                        // Rows.Find looks the function up by the table's primary key; when there
                        // is no match the cell is left unstyled.
                        drperiod = DataObject.DataSet.Tables["HR_EMPLOYEE_LEAVE_ABOUT_FUNCTIONS"].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, "EMPLOYEELEAVEFUNCTION"));
                        if (drperiod != null)
                        {
                            // A LABELCOLOR of "0" means no color; any other value is turned into a
                            // color by Functions.String2Color.
                            if (drperiod["LABELCOLOR"].ToString() != "0")
                                e.Appearance.BackColor = Functions.String2Color((string)drperiod["LABELCOLOR"]);
                        }
                    }
                    else if (e.Column.FieldName == "HRPENDINGSTATUS")
                    {
                        // The Wait status paints the cell yellow and NotOK paints it red; other
                        // statuses keep the default background.
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, "HRPENDINGSTATUS").ToString() == Hr_Employee_Leave_Status.Wait)
                        {
                            e.Appearance.BackColor = Color.Yellow;
                        }
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, "HRPENDINGSTATUS").ToString() == Hr_Employee_Leave_Status.NotOK)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                    else if (e.Column.FieldName == "SEQ")
                    {
                        // A value above 1, such as 2, turns red. Convert.ToInt16 throws on a null
                        // or non-numeric cell, and that error goes to the exception manager;
                        // SEQCONDITION follows the same rule.
                        if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, "SEQ")) > 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                    else if (e.Column.FieldName == "SEQCONDITION")
                    {
                        if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, "SEQCONDITION")) > 1)
                        {
                            e.Appearance.BackColor = Color.Red;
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
        /// Reads both date editors and sets a custom filter string on the STARTTIME column that
        /// compares CREATEDTIME with the two dates as formatted by Functions.ParseDateAccess, then
        /// refreshes the summaries.
        /// </summary>
        private void changefilter()
        {
            try
            {
                // The null check lets this run before InitializeComponent has created the editors;
                // if either date is empty, the filter is left unchanged.
                if (starttime != null)
                {
                    if (starttime.DateTime.EditValue != null)
                    {
                        if (endtime.DateTime.EditValue != null)
                        {
                            DateTime _start_date = Convert.ToDateTime(starttime.DateTime.EditValue);
                            DateTime _end_date = Convert.ToDateTime(endtime.DateTime.EditValue);
                            String _date1 = Functions.ParseDateAccess(_start_date);
                            String _date2 = Functions.ParseDateAccess(_end_date);
                            String filter = string.Empty;
                            // The last clause matches dates entered in reverse order. With the
                            // start on day 20 and the end on day 10 of a month, a record created
                            // on day 15 passes CREATEDTIME <= start and CREATEDTIME >= end.
                            String[] arrfilter = new String[] { "[CREATEDTIME] >= ", _date1, " AND [CREATEDTIME] <= " , _date2 , " OR ([CREATEDTIME] >= ", _date1 , " AND [CREATEDTIME] <= ", _date2, ") OR ([CREATEDTIME] <= ", _date1, " AND [CREATEDTIME] >= ", _date2, ")" };
                            filter = String.Concat(arrfilter);
                            grid.ViewGrid.Columns["STARTTIME"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", filter);
                            grid.ViewGrid.UpdateSummary();
                        }
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod and selects the first period
        /// whose DayStart and DayEnd both equal the given dates exactly, time part included; if
        /// none matches, the combo keeps its selection. The date editors get the given dates either
        /// way, so they hold the range even when no period fits.
        /// </summary>
        private void Bind_Datetime(System.DateTime _start_date, System.DateTime _end_date)
        {

            ArrayList arrData = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            comboChonThangLamViec.Set(arrData);
            int i = 0;
            for (i = 0; i < comboChonThangLamViec.ComboBox.Properties.Items.Count; i++)
            {

                ReportPeriod _reportperiod = (ReportPeriod)comboChonThangLamViec.ComboBox.Properties.Items[i];
                if (_reportperiod.DayStart == _start_date)
                {
                    if (_reportperiod.DayEnd == _end_date)
                    {
                        comboChonThangLamViec.ComboBox.SelectedIndex = i;
                        break;
                    }

                }
            }
            starttime.DateTime.EditValue = _start_date;
            endtime.DateTime.EditValue = _end_date;
        }
        /// <summary>
        /// Copies the chosen period into the fields and editors; the grid filter does not change
        /// until changefilter runs, for example from btnPrint.
        /// </summary>
        private void comboChonThangLamViec_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod _reportperiod = (ReportPeriod)comboChonThangLamViec.ComboBox.SelectedItem;
                start_date = _reportperiod.DayStart;
                end_date = _reportperiod.DayEnd;
                starttime.DateTime.EditValue = _reportperiod.DayStart;
                endtime.DateTime.EditValue = _reportperiod.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The edit form works on a copy of the whole DataSet, so its changes stay off the list's
        /// data. This overload passes false and no group id.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            DataSet ds = DataObject.DataSet.Copy();
            frmDataEditDetail_Layout = new FrmHr_Employee_Leave_About_V2_EditDetail     (GARRERIAMain, this, ds, isnew, false, id, Condition, string.Empty);
        }
        /// <summary>
        /// Group overload: it passes true and the group id as text, and groupid must not be null
        /// because ToString is called on it.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
            DataSet ds = DataObject.DataSet.Copy();
            frmDataEditDetail_Layout = new FrmHr_Employee_Leave_About_V2_EditDetail     (GARRERIAMain, this, ds, isnew, true, id, Condition, groupid.ToString());
        }
        /// <summary>
        /// With no focused row there is nothing to do. Deletion is refused with a localized message
        /// unless the record's HRPENDINGSTATUS equals Hr_Employee_Leave_Status.Wait, and only then
        /// does the base delete run.
        /// </summary>
        public override void DeleteRecord()
        {
            if (grid.ViewGrid.FocusedRowHandle < 0)
            {
                return;
            }
            if (grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["HRPENDINGSTATUS"].ToString() != Hr_Employee_Leave_Status.Wait)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Leave_About_List_View", "Đơn xin phép đã được duyệt không được xóa"));
                return;
            }
            base.DeleteRecord();
        }
        /// <summary>
        /// Edit-list form types for dictionary tables are resolved by table name through
        /// Systems.GetTypeHRMDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// This button reapplies the date filter from the two editors.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            changefilter();
        }
        /// <summary>
        /// Opens the print dialog modally for the focused row's EMPLOYEELEAVEABOUT key, using the
        /// business object set in LoadData; with no focused row it does nothing.
        /// </summary>
        public override void PrintRecord()
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string guid = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEELEAVEABOUT").ToString();
                FrmHr_Employee_Leave_About_Print editlist = new FrmHr_Employee_Leave_About_Print(GARRERIAMain, HrEmployeeLeaveAbout, guid, string.Empty);
                DialogResult resultlist = editlist.ShowDialog();
            }
        }
        /// <summary>
        /// Removes every column filter, the date filter included, then refreshes the summaries.
        /// </summary>
        private void btnNotFilter_Click(object sender, EventArgs e)
        {
            grid.ViewGrid.ClearColumnsFilter();
            grid.ViewGrid.UpdateSummary();
        }
        /// <summary>
        /// After a confirmation, each selected row's record is reloaded into obj and UpdateImport
        /// is called on it. The returned duration is written back to the row's DURATION only when
        /// it differs from the current value.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle < 0)
            {
                return;
            }
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Leave_About_List", "Bạn có muốn cập nhật lại các dòng đã chọn không?")) != DialogResult.Yes)
            {
                return;
            }
            WaitDialogForm wait = new WaitDialogForm("Vui lòng chờ...", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Leave_About_List", "Đang cập nhật dữ liệu"), new Size(300, 50));
            try
            {
                if (obj == null)
                {
                    obj = new Hr_Employee_Leave_About(GARRERIAMain, true);
                }
                // Rows are captured as DataRow objects before anything changes, because grid row
                // handles are positions in the current view and writing DURATION can reorder a
                // sorted view.
                int[] selectrows = grid.ViewGrid.GetSelectedRows();
                DataRow[] rows = new DataRow[selectrows.Length];
                for (int i = 0; i < selectrows.Length; i++)
                {
                    rows[i] = grid.ViewGrid.GetDataRow(selectrows[i]);
                }
                for (int index = 0; index < rows.Length; index++)
                {
                    // For example, the third of ten rows shows "3/10: " followed by STAFFNAME,
                    // ADDGRADE, CHECKAPPROVALFROMSCANEVENT and EMPLOYEELEAVEFUNCTION joined by " -
                    // ".
                    wait.Caption = String.Concat(new String[] { (index + 1).ToString(), "/", selectrows.Length.ToString(), ": ", rows[index]["STAFFNAME"].ToString(), " - ", rows[index]["ADDGRADE"].ToString(), " - ", rows[index]["CHECKAPPROVALFROMSCANEVENT"].ToString(), " - ", rows[index]["EMPLOYEELEAVEFUNCTION"].ToString() });
                    // The row's EMPLOYEELEAVEABOUT text must parse as a Guid; otherwise the
                    // constructor throws, and the outer catch shows the message and ends the loop.
                    Guid id = new Guid(rows[index]["EMPLOYEELEAVEABOUT"].ToString());
                    obj.LoadDataByID(id);
                    try
                    {
                        // A failure on one record asks whether to go on; any answer but Yes stops
                        // the loop, and the finally block still closes the wait dialog.
                        decimal duration = obj.UpdateImport();
                        // Convert.ToDecimal throws on a null DURATION, and that error lands in the
                        // inner catch like any other failure.
                        if (duration != Convert.ToDecimal(rows[index]["DURATION"]))
                        {
                            rows[index]["DURATION"] = duration;
                        }
                    }
                    catch (GARRERIAException ex)
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(String.Concat("Có lỗi, tiếp tục cập nhật? ", ex.Message)) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(String.Concat("Có lỗi, tiếp tục cập nhật? ", ex.Message)) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early returns inside the loop.
                wait.Hide();
                wait.Dispose();
            }
        }
        /// <summary>
        /// Opens the transaction history list for the focused record, keyed by this form's table
        /// name and the record's EMPLOYEELEAVEABOUT value; a missing or empty key does nothing.
        /// </summary>
        private void mnu_Job_Application_Click(object sender, EventArgs e)
        {
            try
            {
                object leaveAboutKey = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEELEAVEABOUT");
                string key = (leaveAboutKey == null ? null : leaveAboutKey.ToString()) ?? string.Empty;
                if (key == string.Empty)
                {
                    return;
                }
                FrmJob_Transaction_List frm = new FrmJob_Transaction_List(GARRERIAMain, true) { TableLoad = DataObject.TableName, TableKey = key };
                frm.FilterData();
                // MdiParent is cleared because a form that has an MDI parent cannot be shown with
                // ShowDialog.
                frm.MdiParent = null;
                DialogResult result = frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Disposes the designer container, which owns contextMenuStrip1, before the base dispose
        /// runs.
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
        /// Creates the bottom-panel controls: the period combo, the start and end date editors, and
        /// three buttons wired to the filter, clear-filter and batch-update handlers. It also
        /// builds the context menu with its single history item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Leave_About_List));
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.endtime = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.starttime = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboChonThangLamViec = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnNotFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btndelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Job_Application = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolbar.Size = new System.Drawing.Size(1184, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 28);
            this.palMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palMain.Size = new System.Drawing.Size(1184, 533);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.split.Size = new System.Drawing.Size(6, 533);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btndelete);
            this.palBottom.Controls.Add(this.btnNotFilter);
            this.palBottom.Controls.Add(this.btnPrint);
            this.palBottom.Controls.Add(this.endtime);
            this.palBottom.Controls.Add(this.starttime);
            this.palBottom.Controls.Add(this.comboChonThangLamViec);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 561);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palBottom.Size = new System.Drawing.Size(1184, 40);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(238, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palRight.Size = new System.Drawing.Size(946, 533);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(0, 527);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitRight.Size = new System.Drawing.Size(946, 6);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(660, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(30, 28);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.ToolTip = "Lọc dữ liệu";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // endtime
            // 
            this.endtime.BackColor = System.Drawing.Color.Transparent;
            this.endtime.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.endtime.HelpText = "";
            this.endtime.IsChanged = false;
            this.endtime.LabelLength = 60;
            this.endtime.LabelText = "Đến ngày";
            this.endtime.Location = new System.Drawing.Point(460, 8);
            this.endtime.Name = "endtime";
            this.endtime.Size = new System.Drawing.Size(190, 24);
            this.endtime.TabIndex = 2;
            this.endtime.Text = "Đến ngày";
            // 
            // starttime
            // 
            this.starttime.BackColor = System.Drawing.Color.Transparent;
            this.starttime.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.starttime.HelpText = "";
            this.starttime.IsChanged = false;
            this.starttime.LabelLength = 60;
            this.starttime.LabelText = "Từ ngày";
            this.starttime.Location = new System.Drawing.Point(260, 8);
            this.starttime.Name = "starttime";
            this.starttime.Size = new System.Drawing.Size(190, 24);
            this.starttime.TabIndex = 1;
            this.starttime.Text = "Từ ngày";
            // 
            // comboChonThangLamViec
            // 
            this.comboChonThangLamViec.BackColor = System.Drawing.Color.Transparent;
            this.comboChonThangLamViec.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboChonThangLamViec.HelpText = "";
            this.comboChonThangLamViec.LabelLength = 80;
            this.comboChonThangLamViec.LabelText = "Chọn kỳ";
            this.comboChonThangLamViec.Location = new System.Drawing.Point(8, 8);
            this.comboChonThangLamViec.Name = "comboChonThangLamViec";
            this.comboChonThangLamViec.Size = new System.Drawing.Size(240, 24);
            this.comboChonThangLamViec.TabIndex = 0;
            this.comboChonThangLamViec.Text = "Chọn kỳ";
            this.comboChonThangLamViec.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.comboChonThangLamViec_ComboChange);
            // 
            // btnNotFilter
            // 
            this.btnNotFilter.HelpText = "";
            this.btnNotFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnNotFilter.Image")));
            this.btnNotFilter.Location = new System.Drawing.Point(696, 6);
            this.btnNotFilter.Name = "btnNotFilter";
            this.btnNotFilter.Size = new System.Drawing.Size(30, 28);
            this.btnNotFilter.TabIndex = 4;
            this.btnNotFilter.ToolTip = "Bỏ lọc";
            this.btnNotFilter.Click += new System.EventHandler(this.btnNotFilter_Click);
            // 
            // btndelete
            // 
            this.btndelete.HelpText = "";
            this.btndelete.Image = ((System.Drawing.Image)(resources.GetObject("btndelete.Image")));
            this.btndelete.Location = new System.Drawing.Point(732, 6);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(30, 28);
            this.btndelete.TabIndex = 5;
            this.btndelete.ToolTip = "Cập nhật dữ liệu";
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Job_Application});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 26);
            // 
            // mnu_Job_Application
            // 
            this.mnu_Job_Application.Name = "mnu_Job_Application";
            this.mnu_Job_Application.Size = new System.Drawing.Size(180, 22);
            this.mnu_Job_Application.Text = "Lịch sử giao dịch";
            this.mnu_Job_Application.Click += new System.EventHandler(this.mnu_Job_Application_Click);
            // 
            // FrmHr_Employee_Leave_About_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 601);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Employee_Leave_About_List";
            this.Text = "FrmHr_Employee_Leave_About_List";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
