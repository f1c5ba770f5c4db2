/*
 * Shows one employee's uniform issue records in a grid grouped by exchange date. The user can pick
 * a date range or report period and reload, set one value on a column across selected rows, and
 * save flagged rows as uniform export slips. The employee constructor binds the grid, applies the
 * layout, loads data through a cached Hr_Uniform_Employee_Detail_View and then fills the period
 * combo; the data-set constructor skips loading and the combo. DayStart and DayEnd are shared
 * state: the combo handler and Refresh write them, and LoadData pushes them into the view before
 * reloading. Save walks the rows whose attachment_wall_str is 1 and writes each one as its own
 * Hr_Uniform_Exchange record.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.HRMUI.Uniform;
using GARRERIA.Tools;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.Uniform
{
    public class FrmHr_Uniform_Employee_Register_List : FrmDataList
    {
        /// <summary>
        /// Typed handle on DataObject, created on the first LoadData call and reused afterwards, so
        /// later loads only change its filters and reload.
        /// </summary>
        private Hr_Uniform_Employee_Detail_View _Hr_Uniform_Employee_Detail_View;
        /// <summary>
        /// Both range bounds start as today and stay so until the period combo or the Refresh
        /// button writes them.
        /// </summary>
        private DateTime _StartDate = DateTime.Today;
        private DateTime _EndDate = DateTime.Today;
        /// <summary>
        /// Set by Save to the detail table's DefaultView with the attachment_wall_str filter
        /// applied, so the filter is still on that view after Save returns.
        /// </summary>
        public DataView viewAddNew;
        private string _EmployeeId = string.Empty;
        public string PrKey = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnSave;
        private GARRERIAButton btnRefresh;
        private GARRERIADateCom dtDayStart;
        private GARRERIADateCom dtDayEnd;
        private GARRERIASingleComboCom cboReportPeriod;
        private ContextMenuStrip gridRowContextMenuStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem alterValueToolStripMenuItem;

        public FrmHr_Uniform_Employee_Register_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The employee id is stored before InitializeComponent so it is already set when LoadData
        /// builds the view. BindGrid reads DataObject, so it must be set before that call, and
        /// LoadData runs before InitReportCombo.
        /// </summary>
        public FrmHr_Uniform_Employee_Register_List(GARRERIAMain ftsmain, string employeeId)
            : base(ftsmain, "Thông tin phát đồng phục theo nhân viên")
        {
            _EmployeeId = employeeId;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            LoadData();
            InitReportCombo(DayStart, DayEnd);
        }
        /// <summary>
        /// Uses the data set supplied by the caller, so no LoadData or period combo setup happens
        /// here, and ConfigAction runs in addition to the other setup steps.
        /// </summary>
        public FrmHr_Uniform_Employee_Register_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        public DateTime DayStart
        {
            get { return _StartDate; }
            set
            { _StartDate = value; }
        }

        public DateTime DayEnd
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        /// <summary>
        /// Picks the period to preselect by walking the periods in list order. The walk stops at
        /// the first period whose DayStart plus one month reaches start, and that period is
        /// selected only if it also ends on or before end. For example, with start and end both
        /// March 15, a February 1–28 period is skipped (March 1 &lt; March 15). A March 1–31 period
        /// stops the walk, but it ends after March 15, so nothing is selected. The editors are
        /// filled either way.
        /// </summary>
        private void InitReportCombo(DateTime start, DateTime end)
        {
            ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain, Global.OfficeEx);
            cboReportPeriod.Set(periods);
            int periodInd = 0;
            while (periodInd < cboReportPeriod.ComboBox.Properties.Items.Count)
            {
                ReportPeriod period = ((ReportPeriod)(cboReportPeriod.ComboBox.Properties.Items[periodInd]));
                if (period.DayStart.AddMonths(1) >= start)
                {
                    if (period.DayEnd <= end)
                    {
                        cboReportPeriod.ComboBox.SelectedIndex = periodInd;
                        break;
                    }
                    break;
                }
                periodInd += 1;
            }
            // dtDayEnd is the first editor (TabIndex 1) and holds the start of the range, while
            // dtDayStart holds its end. Refresh reads them back the same way.
            dtDayEnd.DateTime.EditValue = start;
            dtDayStart.DateTime.EditValue = end;
        }

        /// <summary>
        /// Copies the chosen period into DayStart and DayEnd and into the two editors, using the
        /// same crossed mapping as InitReportCombo. The data is not reloaded until Refresh is
        /// pressed.
        /// </summary>
        private void cboReportPeriod_ComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod period = ((ReportPeriod)(cboReportPeriod.ComboBox.SelectedItem));
                DayStart = period.DayStart;
                DayEnd = period.DayEnd;
                dtDayEnd.DateTime.EditValue = period.DayStart;
                dtDayStart.DateTime.EditValue = period.DayEnd;
            }
            catch (GARRERIAException err)
            {
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }

        /// <summary>
        /// The first call creates the view for the employee and reloads nothing else. Each later
        /// call pushes the employee id and the current DayStart and DayEnd into the view and
        /// reloads it, so the dates take effect only from the second call on.
        /// </summary>
        public override void LoadData()
        {
            if (_Hr_Uniform_Employee_Detail_View == null)
            {
                DataObject = new Hr_Uniform_Employee_Detail_View(GARRERIAMain, _EmployeeId, true);
                _Hr_Uniform_Employee_Detail_View = ((Hr_Uniform_Employee_Detail_View)(DataObject));
            }
            else
            {
                _Hr_Uniform_Employee_Detail_View.EmployeeId = _EmployeeId;
                _Hr_Uniform_Employee_Detail_View.DayStart = this.DayStart;
                _Hr_Uniform_Employee_Detail_View.DayEnd = this.DayEnd;
                _Hr_Uniform_Employee_Detail_View.LoadData();
            }
        }

        /// <summary>
        /// Builds the grid over DataObject's data set and table and registers each field's editor:
        /// text, number or check-header column. The RowCellStyle handler is attached after
        /// BindData.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("expendiency"));

            grid.SetTextColumn(DataObject.GetFieldInfo("employee_code"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("uniform_exchange_date"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("department"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("departmen_group"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("arising"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("arising_code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("uniform_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("attach_reason"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("expendiency_level"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("tax_amount"));
            grid.SetTextColumn(DataObject.GetFieldInfo("distributor_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("uniform_number_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("percent_swap_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("uniform_lifetime_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("uniform_destruct_name"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("approve_share"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("uniform_budget_amount"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("employee_budget_amount"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("uniform_number"));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("attachment_wall"));
            grid.SetTextColumn(DataObject.GetFieldInfo("note"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("create_date"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("create_by"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("update_date"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("update_by"), false, false);

            grid.BindData();
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
        }

        /// <summary>
        /// Only the alter-value item is handled, and only when a data row is focused and the
        /// current column allows editing; otherwise a localized warning is shown. The selected rows
        /// are captured as DataRows before the dialog opens.
        /// </summary>
        private void GridRowContextMenuStrip_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    int[] selectedRowHandles = grid.ViewGrid.GetSelectedRows();
                    string columnName = grid.CurrentColumnName;
                    bool allowEdit = grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit;
                    if (((ToolStripMenuItem)sender).Name == "alterValueToolStripMenuItem")
                    {
                        if (allowEdit)
                        {
                            if (Convert.ToInt32(((Array)selectedRowHandles).Length) > 0)
                            {
                                ArrayList selectedRows = new ArrayList();
                                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i += 1)
                                {
                                    // Negative handles are group rows, such as the exchange-date
                                    // group headers, and carry no DataRow, so they are skipped.
                                    if (selectedRowHandles[i] >= 0)
                                    {
                                        selectedRows.Add(grid.ViewGrid.GetDataRow(selectedRowHandles[i]));
                                    }
                                }
                                GridColumn focusedGridColumn = grid.ViewGrid.Columns[columnName];
                                FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, focusedGridColumn);
                                DialogResult result = frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    try
                                    {
                                        // BeginUpdate and EndUpdate bracket the writes so the grid
                                        // redraws once after all rows change. The finally block
                                        // keeps the view from staying locked if a write throws.
                                        grid.ViewGrid.BeginUpdate();
                                        for (int i = 0; i < selectedRows.Count; i += 1)
                                        {
                                            DataRow dr = ((DataRow)(selectedRows[i]));
                                            // Each row receives the same dialog value; EndEdit
                                            // commits it into the table at once.
                                            dr[columnName] = frm.value;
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
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HRMDLWarningEdit", "HRMSM00010"));
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Paints attachment_wall cells green on data rows when the value converts to true; group
        /// rows and false cells keep their normal colour.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "attachment_wall")
                    {
                        if (Convert.ToBoolean(e.CellValue))
                        {
                            e.Appearance.BackColor = Functions.String2Color("#80FF00");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {

        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Runs the base layout first, then groups by uniform_exchange_date.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns["uniform_exchange_date"].Group();
            // thêm dòng sau để group tự động expand khi hiển thị lên
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = true;
        }

        /// <summary>
        /// The context menu is attached before the base layout loads. The grid is made read-only
        /// and the new, delete, choice, edit and edit-list toolbar items are hidden, leaving
        /// viewing, column bulk edit and Save.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            grid.ContextMenuStrip = gridRowContextMenuStrip;
            base.LoadLayout(ftsmain);
            grid.ViewGrid.OptionsBehavior.Editable = false;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;
            toolbar.ChoiceVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.EditListVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Records each context menu item with no Tag under this form's name and "GridRowCustom",
        /// with its name, whether it is an edit field, visibility, width and image index. The count
        /// comes from gridRowContextMenuStrip but the items are read from grid.ContextMenuStrip, so
        /// LoadLayout must have assigned the one to the other first.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (gridRowContextMenuStrip != null)
            {
                ToolStripItem tool = null;
                for (int i = 0; i < gridRowContextMenuStrip.Items.Count; i += 1)
                {
                    if (((ToolStripItem)(grid.ContextMenuStrip.Items[i])).Tag == null)
                    {
                        tool = gridRowContextMenuStrip.Items[i];
                        GARRERIAMain.GridManager.AddRecord(this.Name, "GridRowCustom",
                            tool.Name, DataObject.EditFields.Fields.ContainsKey(tool.Name),
                            tool.Available, tool.Width, tool.ImageIndex, 0, false, false, false, "", "");
                    }
                }
            }
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Saves the rows whose attachment_wall_str is 1 as uniform export slips, one UpdateData
        /// per row. If no row matches, an error is shown and the dialog result is left unchanged.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var saveSucces = false;
                viewAddNew = _Hr_Uniform_Employee_Detail_View.DataTable.DefaultView;
                viewAddNew.RowFilter = StringUtil.FormatString("{0} = {1}", "attachment_wall_str", 1, "Los");
                if (viewAddNew.Count <= 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("HRMSM00011"), "HRMSM00012");
                    return;
                }
                if (viewAddNew.Count > 0)
                {
                    string messErr = string.Empty;
                    var acpro = new Hr_Uniform_Exchange(GARRERIAMain, true);
                    for (int i = 0; i < viewAddNew.Count; ++i)
                    {
                        messErr = string.Empty;
                        try
                        {
                            // Clearing the exchange table first means each UpdateData sends only
                            // the one row added from the current view row.
                            acpro.DataTable.Clear();
                            acpro.AddNew(viewAddNew[i]);
                            acpro.Employee_id = viewAddNew[i]["employee_id"].ToString();
                            acpro.Uniform_exchange_type = ShareBusiness.HR.Uniform_Exchange_Type.EXPORT;
                            acpro.UpdateData();
                            saveSucces = true;
                        }
                        catch (GARRERIAException ex)
                        {
                            // A failing row only builds a message, which is shown before the next
                            // row. The loop goes on, so earlier and later rows can still save.
                            messErr = StringUtil.FormatString("Phiếu xuất đồng phục cho nhân viên {0} bị lỗi {1} ", viewAddNew[i]["employee_id"].ToString(), "[");
                            // The HRMSM00008 error carries its detail in the inner system
                            // exception. Other framework errors use Message plus ExtraInformation,
                            // and any other exception replaces the prefix with its own message.
                            if (ex.ExceptionID == "HRMSM00008")
                                messErr = string.Concat(messErr, "HRMSM00008", ex.SystemException.Message);
                            else
                                messErr = string.Concat(messErr, ex.Message, ex.ExtraInformation);
                        }
                        catch (Exception ex1)
                        {
                            messErr = ex1.Message;
                        }
                        if (messErr != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(messErr);
                        }
                    }

                }

                // The result is OK if at least one row saved, even when others failed, and Cancel
                // if none did. When the form is shown modally, setting DialogResult also closes
                // it.
                if (saveSucces)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reads the range back from the editors, with dtDayEnd as the start and dtDayStart as the
        /// end, then reloads. Convert.ToDateTime turns a null editor value into DateTime.MinValue
        /// rather than throwing.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.DayStart = Convert.ToDateTime(dtDayEnd.DateTime.EditValue);
                this.DayEnd = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bottom bar with the period combo, the two date editors, Refresh and Save, and
        /// wires their events. It also builds the grid context menu: a separator plus the
        /// alter-value item, neither with a Tag, so SaveLayout records both.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Uniform_Employee_Register_List));
            this.btnSave = new GARRERIAButton();
            this.btnRefresh = new GARRERIAButton();
            this.dtDayStart = new GARRERIADateCom();
            this.dtDayEnd = new GARRERIADateCom();
            this.cboReportPeriod = new GARRERIASingleComboCom();
            this.gridRowContextMenuStrip = new ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.alterValueToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.gridRowContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new Padding(4, 5, 4, 5);
            this.toolbar.Size = new Size(1000, 34);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new Point(0, 34);
            this.palMain.Margin = new Padding(4);
            this.palMain.Size = new Size(1000, 486);
            // 
            // split
            // 
            this.split.Margin = new Padding(4);
            this.split.Size = new Size(1000, 486);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.btnRefresh);
            this.palBottom.Controls.Add(this.dtDayStart);
            this.palBottom.Controls.Add(this.dtDayEnd);
            this.palBottom.Controls.Add(this.cboReportPeriod);
            this.palBottom.Controls.Add(this.btnSave);
            this.palBottom.Dock = DockStyle.Bottom;
            this.palBottom.Location = new Point(0, 520);
            this.palBottom.Margin = new Padding(4);
            this.palBottom.Size = new Size(1000, 40);
            // 
            // palRight
            // 
            this.palRight.Location = new Point(800, 0);
            this.palRight.Margin = new Padding(4);
            this.palRight.Size = new Size(200, 486);
            // 
            // splitRight
            // 
            this.splitRight.Location = new Point(795, 0);
            this.splitRight.Margin = new Padding(4);
            this.splitRight.Size = new Size(5, 486);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Options.UseTextOptions = true;
            this.btnSave.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSave.HelpText = "";
            this.btnSave.Location = new Point(900, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 26);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.ImageOptions.Image = ((Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.Location = new Point(660, 7);
            this.btnRefresh.Margin = new Padding(4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(26, 24);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.ToolTip = "Làm mới";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // dtDayStart
            // 
            this.dtDayStart.BackColor = Color.Transparent;
            this.dtDayStart.DisableBackColor = Color.WhiteSmoke;
            this.dtDayStart.HelpText = "";
            this.dtDayStart.IsChanged = false;
            this.dtDayStart.LabelLength = 55;
            this.dtDayStart.LabelText = "Đến ngày";
            this.dtDayStart.Location = new Point(475, 8);
            this.dtDayStart.Margin = new Padding(4);
            this.dtDayStart.Name = "dtDayStart";
            this.dtDayStart.Size = new Size(180, 22);
            this.dtDayStart.TabIndex = 2;
            this.dtDayStart.Text = "Đến ngày";
            // 
            // dtDayEnd
            // 
            this.dtDayEnd.BackColor = Color.Transparent;
            this.dtDayEnd.DisableBackColor = Color.WhiteSmoke;
            this.dtDayEnd.HelpText = "";
            this.dtDayEnd.IsChanged = false;
            this.dtDayEnd.LabelLength = 55;
            this.dtDayEnd.LabelText = "Từ ngày";
            this.dtDayEnd.Location = new Point(290, 8);
            this.dtDayEnd.Margin = new Padding(4);
            this.dtDayEnd.Name = "dtDayEnd";
            this.dtDayEnd.Size = new Size(180, 22);
            this.dtDayEnd.TabIndex = 1;
            this.dtDayEnd.Text = "Từ ngày";
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.BackColor = Color.Transparent;
            this.cboReportPeriod.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelLength = 80;
            this.cboReportPeriod.LabelText = "Kỳ báo cáo";
            this.cboReportPeriod.Location = new Point(5, 8);
            this.cboReportPeriod.Margin = new Padding(4);
            this.cboReportPeriod.Name = "cboReportPeriod";
            this.cboReportPeriod.Size = new Size(280, 22);
            this.cboReportPeriod.TabIndex = 0;
            this.cboReportPeriod.Text = "Kỳ báo cáo";
            this.cboReportPeriod.ComboChange += new ComboChangedEventHandler(this.cboReportPeriod_ComboChanged);
            // 
            // gridRowContextMenuStrip
            // 
            this.gridRowContextMenuStrip.ImageScalingSize = new Size(20, 20);
            this.gridRowContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripSeparator1,
            this.alterValueToolStripMenuItem});
            this.gridRowContextMenuStrip.Name = "gridRowContextMenuStrip";
            this.gridRowContextMenuStrip.Size = new Size(181, 36);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(177, 6);
            // 
            // alterValueToolStripMenuItem
            // 
            this.alterValueToolStripMenuItem.Image = ((Image)(resources.GetObject("alterValueToolStripMenuItem.Image")));
            this.alterValueToolStripMenuItem.Name = "alterValueToolStripMenuItem";
            this.alterValueToolStripMenuItem.Size = new Size(180, 26);
            this.alterValueToolStripMenuItem.Text = "Thay đổi giá trị";
            this.alterValueToolStripMenuItem.Click += new EventHandler(this.GridRowContextMenuStrip_Click);
            // 
            // FrmHr_Uniform_Employee_Register_List
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 560);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "FrmHr_Uniform_Employee_Register_List";
            this.Text = "Danh sách phát đồng phục nhân viên";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.gridRowContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
