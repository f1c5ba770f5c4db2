/*
 * Shows employee priority records in a DevExpress grid, filtered by a date range that the user
 * picks as a preset period in the combo or types into the two date pickers. The constructors set
 * the tree and grid relation fields, bind and configure both views, then load the layout and data;
 * the full constructor also preselects a period that matches today. Picking a period only copies
 * its dates into the shared dayStart/dayEnd fields and the pickers. The reload button reads the
 * pickers again and calls LoadData, which passes those dates to the cached data object and reloads
 * it.
 */
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMUI.JobOfferManagement;
using GARRERIA.HRMUI.Systems;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// List form for the "Hr_Employee_Priority" table, built on FrmDataList, which supplies the
    /// grid, tree list, toolbar, panels and the DataObject that the overrides below read.
    /// </summary>
    public class FrmHr_Employee_Priority_List : FrmDataList
    {
        /// <summary>
        /// Scratch row reused by ViewGrid_RowCellStyle on every leave-code cell, so it holds only
        /// the last lookup and carries no meaning between calls.
        /// </summary>
        private DataRow muuAppReader;
        /// <summary>
        /// Cached data object, set by the first LoadData call outside View mode; later reloads
        /// change its dates and reload it instead of building a new one.
        /// </summary>
        private Hr_Employee_Priority muuMappingData;
        private IContainer components = null;
        private GARRERIAButton btnNext;
        private GARRERIADateCom dtpDayEnd;
        private GARRERIADateCom dtpDayStart;
        private GARRERIASingleComboCom muuPeriod;
        private ContextMenuStrip DgvContextMenu;
        private ToolStripMenuItem JobProfile;

        /// <summary>
        /// Date range used by LoadData; both start as today and are overwritten by a period pick or
        /// by the reload button.
        /// </summary>
        DateTime dayStart = DateTime.Today;
        DateTime dayEnd = DateTime.Today;
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public FrmHr_Employee_Priority_List()
        {
            // Builds only the controls; no relation fields, bindings or data are set up here.
            InitializeComponent();
        }

        public FrmHr_Employee_Priority_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Priority")
        {
            InitializeComponent();
            RelTreeListIdField = "HrID";
            RelGridIdField = "HrID";
            ParentRelGridIdField = "HrID_Link";
            // Convert.ToInt16("0") != 0 is false, so the tree list is hidden and the grid is the
            // only visible view.
            ShowTreeList = Convert.ToInt16("0") != 0;
            // Binding reads DataObject.DataSet, so DataObject must already exist when these calls
            // run; LoadData comes after them here.
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            this.LoadLayout();
            this.LoadData();
            // Only when there are at least three root nodes is focus moved to the second node
            // (index 1); with two or fewer the default focus is kept.
            if (treeList.Nodes.Count > Convert.ToInt16("2"))
            {
                int focusedIndex = treeList.SetFocusedNode(treeList.Nodes[Convert.ToInt16("1")]);
            }
            // Passing today twice selects a period only if its start and end are both today;
            // otherwise the combo is left with nothing selected.
            ReportPeriod_Combo(DateTime.Today, DateTime.Today);
        }

        /// <summary>
        /// Same setup as the main constructor, but it works on the passed DataSet, condition and
        /// value, and it does not fill the period combo, so muuPeriod stays empty.
        /// </summary>
        public FrmHr_Employee_Priority_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, Boolean allowempty)
            : base(ftsmain, ds, "Hr_Employee_Priority", condition, val, allowempty)
        {
            InitializeComponent();
            RelTreeListIdField = "HrID";
            RelGridIdField = "HrID";
            ParentRelGridIdField = "HrID_Link";
            ShowTreeList = Convert.ToInt16("0") != 0;
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            this.LoadLayout();
            this.LoadData();
            if (treeList.Nodes.Count > Convert.ToInt16("2"))
            {
                int focusedIndex = treeList.SetFocusedNode(treeList.Nodes[Convert.ToInt16("1")]);
            }
        }

        /// <summary>
        /// Khởi tạo lại bố cục của form từ xml
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Both expressions are false, so the auto-filter row and the group panel are hidden.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = Convert.ToInt16("0") != 0;
            grid.ViewGrid.OptionsView.ShowGroupPanel = Convert.ToInt16("0") != 0;
            // Taller header row, 55 pixels, so that the word-wrapped headers from
            // GridColumnHeaderCustomDraw fit on several lines.
            grid.ViewGrid.ColumnPanelRowHeight = Convert.ToInt16("55");
        }

        public override void LoadData()
        {
            // In View mode the data object wraps the DataSet and TableName the form was given, and
            // the date range is not used.
            if (Mode == GARRERIAFormState.View)
            {
                DataObject = new Hr_Employee_Priority(this.GARRERIAMain, this.DataSet, this.TableName);
            }
            else
            {
                // The first call builds the object with (GARRERIAMain, true) and does not apply
                // dayStart/dayEnd; only later calls set the range and reload.
                if (muuMappingData == null)
                {
                    DataObject = new Hr_Employee_Priority(this.GARRERIAMain, true);
                    muuMappingData = (Hr_Employee_Priority)DataObject;
                }
                else
                {
                    muuMappingData.Day_Start = dayStart;
                    muuMappingData.Day_End = dayEnd;
                    muuMappingData.LoadData();
                }
            }
        }
        /// <summary>
        /// Thiết lập cây hiển thị
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the "ListGroup" table, with HrID as the node key and
            // HrID_Link as the parent key; only HrName is shown.
            treeList.CreateTreeList(this.DataObject.DataSet.Tables["ListGroup"], "HrID", "HrID_Link");
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("HrID"), false);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("HrID_Link"), false);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("HrName"), true);
            treeList.BindData();
        }
        /// <summary>
        /// Thiết lập bản ghi hiển thị
        /// </summary>
        public override void BindGrid()
        {
            // The boolean pair on SetTextColumn is passed to the shared grid control as given, and
            // HrID, HrID_Link and AccountID get false for both.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            // Create columns for the view.
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeID"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeName"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DepartmentID"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ShiftID"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DateWork"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Status"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TotalCost"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("AddDate"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ModifiedDate"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HrID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HrID_Link"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HrName"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("AccountID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Description"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Remark"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CreatedBy"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ModifiedBy"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PhoneNumberCompany"), true, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("CreatedDate"));
            // Leave codes show the LeaveCodeName from the "ListLeaveCode" table; the same table
            // supplies the cell colours in ViewGrid_RowCellStyle.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EmployeeLeaveCode"), DataObject.DataSet.Tables["ListLeaveCode"], "LeaveCodeName", "EmployeeLeaveCode", ComboComType.NameOnly);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TimeSave"), true, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("FirstAllowanceDate"));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("SecondAllowanceDate"));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("ThirdAllowanceDate"));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("HrLevel"), DecimalPlaces.Zero);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IsSelected"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IsCeo"));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TotalLeaveAllocated"), DecimalPlaces.Two);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TotalLeaveAvailable"), DecimalPlaces.Two);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("StatusLeave"), Hr_Employee_Leave_Status.GetEmployeeLeaveStatus(GARRERIAMain));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MgrEmailAddress"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmailAddress"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HeadofsectionEmail"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DepartmentEmail"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmailAddressEmployee"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmailAddress_HoliDepart"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HRID_Leader"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ID_BookName"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ID_Interal"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Birthday"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PhoneNumber"), true, false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TotalLateIn"), DecimalPlaces.Two);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TotalOverTime"), DecimalPlaces.Two);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TotalCompensationDays"), DecimalPlaces.Two);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("FirstAllowanceDate_Old"));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("SecondAllowanceDate_Old"));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("ThirdAllowanceDate_Old"));
            grid.BindData();

            // The handler is attached after BindData and is never detached in this class, so each
            // further BindGrid call adds one more subscription.
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
        }

        /// <summary>
        /// Turns on word wrap for every column header and draws five columns in bold with their own
        /// colour; any exception during drawing is swallowed, so a header keeps its default look.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    if (e.Column.FieldName == "FirstAllowanceDate")
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "TimeSave")
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "EmployeeLeaveCode")
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "SecondAllowanceDate")
                    {
                        e.Appearance.ForeColor = Color.YellowGreen;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "ThirdAllowanceDate")
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lưu lại bố cục
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // The base layout is saved first; the context-menu items are then stored as extra rows
            // under the "BARCONTEXTM" key.
            base.SaveLayout(ftsmain);
            if (DgvContextMenu != null)
            {
                ToolStripItem item = new ToolStripMenuItem();
                for (int i = Convert.ToInt16("0"); i < DgvContextMenu.Items.Count; i++)
                {
                    // Separator checks read grid.ContextMenuStrip at the same index i, so the loop
                    // only saves anything while the grid has a context menu strip.
                    if (grid.ContextMenuStrip != null)
                    {
                        if (!(grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                        {
                            item = DgvContextMenu.Items[i];
                            // The upper-cased item name, its Available flag and Width are saved
                            // with order 10 + i; for example, the first item, JobProfile, is saved
                            // with order 10.
                            GARRERIAMain.GridManager.SaveColumnSettings(Name, "BARCONTEXTM", item.Name.ToUpper(), (bool)(true), item.Available, item.Width, (Convert.ToInt16("10") + i), (int)(0), (bool)(false), (bool)(true), (bool)(false), "BARCONTEXTM");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colours data cells by column; on any failure the exception goes to the exception manager
        /// and the cell keeps its default style.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles are DevExpress group rows and the new-item row, which have
                // no data row to colour.
                if (e.RowHandle >= Convert.ToInt16("0"))
                {
                    switch (e.Column.FieldName)
                    {
                        case "EmployeeLeaveCode":
                            // DataRowCollection.Find needs a primary key on "ListLeaveCode"; the
                            // matching row's ShiftName text is turned into a back colour by
                            // Functions.String2Color, and an empty ShiftName leaves the cell
                            // unchanged.
                            muuAppReader = DataObject.DataSet.Tables["ListLeaveCode"].Rows.Find(e.CellValue.ToString());
                            if (muuAppReader != null)
                            {
                                if (muuAppReader["ShiftName"].ToString() != "")
                                {
                                    e.Appearance.BackColor = Functions.String2Color((string)muuAppReader["ShiftName"]);
                                }
                            }

                            break;
                        case "StatusLeave":
                            // Wait turns the cell yellow and NotOK turns it red; any other status
                            // keeps the default colour.
                            if (grid.ViewGrid.GetRowCellValue(e.RowHandle, "StatusLeave").ToString() == Hr_Employee_Leave_Status.Wait)
                            {
                                e.Appearance.BackColor = Color.Yellow;
                            }
                            if (grid.ViewGrid.GetRowCellValue(e.RowHandle, "StatusLeave").ToString() == Hr_Employee_Leave_Status.NotOK)
                            {
                                e.Appearance.BackColor = Color.Red;
                            }
                            break;
                        case "TotalLeaveAllocated":
                            // The value is rounded to Int16 before the test, so 0.5 becomes 0 and
                            // stays uncoloured, while 1.5 becomes 2 and turns red; a null value
                            // throws, which is caught below.
                            if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, "TotalLeaveAllocated")) > Convert.ToInt16("0"))
                            {
                                e.Appearance.BackColor = Color.Red;
                            }
                            break;
                        case "TotalLeaveAvailable":
                            if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, "TotalLeaveAvailable")) > Convert.ToInt16("0"))
                            {
                                e.Appearance.BackColor = Color.Red;
                            }
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Thiết lập danh sách kỳ báo trong combo
        /// </summary>
        private void ReportPeriod_Combo(DateTime dayStart, DateTime dayEnd)
        {
            // Clears the selection, then selects the first period whose DayStart and DayEnd both
            // equal the arguments and stops. The parameters hide the fields of the same name, so
            // the form's own range is not changed here.
            ArrayList periods = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, true);
            muuPeriod.Set(periods);
            muuPeriod.ComboBox.SelectedIndex = Convert.ToInt16("-1");
            for (int i = Convert.ToInt16("0"); i < muuPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)muuPeriod.ComboBox.Properties.Items[i];
                if (period.DayStart == dayStart)
                {
                    if (period.DayEnd == dayEnd)
                    {
                        muuPeriod.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        private void muuPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Copies the chosen period into the range fields and both pickers; no data is
                // reloaded until the reload button is pressed.
                ReportPeriod daFrame = (ReportPeriod)muuPeriod.ComboBox.SelectedItem;
                dayStart = daFrame.DayStart;
                dayEnd = daFrame.DayEnd;
                dtpDayStart.DateTime.EditValue = daFrame.DayStart;
                dtpDayEnd.DateTime.EditValue = daFrame.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Khởi tạo form chi tiết để cập nhật dữ liệu
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Opens the detail editor with false as its fourth argument.
            frmDataEditDetail = new FrmHr_Employee_Priority_EditDetail(this.GARRERIAMain, this, isnew, false, id, Condition);
        }

        /// <summary>
        /// Khởi tạo form chi tiết để cập nhật dữ liệu
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
            // Same as above, but with true (2 != 0) as the fourth argument; groupid is not passed
            // on.
            frmDataEditDetail = new FrmHr_Employee_Priority_EditDetail(this.GARRERIAMain, this, isnew, 2 != 0, id, Condition);
        }

        /// <summary>
        /// Khởi tạo form chi tiết từ điển
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            // Looks up the dictionary edit-list form type for the table name through
            // GetTypeHRMDic.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // The pickers are read again here, so dates typed by hand override the last period
                // choice.
                dayStart = Convert.ToDateTime(dtpDayStart.DateTime.EditValue);
                dayEnd = Convert.ToDateTime(dtpDayEnd.DateTime.EditValue);
                this.GARRERIAMain.WaitDialogShow("", "", 0, 0);
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // The wait dialog is hidden in finally, so it also closes when loading fails and
                // the error message is shown.
                this.GARRERIAMain.WaitDialogHide();
            }
        }

        private void JobProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // A focused row with a null or empty EmployeeID opens nothing.
                object fieldValue = grid.ViewGrid.GetFocusedRowCellValue("EmployeeID");
                string key = (fieldValue == null) ? string.Empty : fieldValue.ToString();
                if (key == string.Empty)
                {
                    return;
                }

                // The job-transaction list is filtered by this table's name and the employee ID
                // before it is shown modally over this form.
                FrmJob_Transaction_List which = new FrmJob_Transaction_List(GARRERIAMain, true)
                {
                    TableLoad = DataObject.TableName,
                    TableKey = key
                };
                which.FilterData();
                DialogResult xem = which.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns DgvContextMenu, before the base
        /// form is disposed.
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

        /// <summary>
        /// Designer-built layout: palBottom is docked at the top and holds the two date pickers,
        /// the period combo and the reload button. btnNext's click goes to btnReload_Click, a
        /// period change goes to muuPeriod_ComboChange, and the JobProfile menu item goes to
        /// JobProfile_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Priority_List));
            this.btnNext = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dtpDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.muuPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.DgvContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.JobProfile = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.DgvContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1280, 40);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 44);
            this.palMain.Size = new System.Drawing.Size(1003, 555);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1005, 602);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnNext);
            this.palBottom.Controls.Add(this.dtpDayEnd);
            this.palBottom.Controls.Add(this.dtpDayStart);
            this.palBottom.Controls.Add(this.muuPeriod);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 0);
            this.palBottom.Size = new System.Drawing.Size(1280, 44);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1008, 44);
            this.palRight.Size = new System.Drawing.Size(272, 555);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1003, 44);
            this.splitRight.Size = new System.Drawing.Size(5, 555);
            // 
            // btnNext
            // 
            this.btnNext.HelpText = "";
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(1175, 11);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 24);
            this.btnNext.TabIndex = 0;
            this.btnNext.ToolTip = "Tải lại";
            this.btnNext.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // dtpDayEnd
            // 
            this.dtpDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.dtpDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDayEnd.HelpText = "";
            this.dtpDayEnd.IsChanged = true;
            this.dtpDayEnd.LabelLength = 85;
            this.dtpDayEnd.LabelText = "Đến ngày";
            this.dtpDayEnd.Location = new System.Drawing.Point(175, 11);
            this.dtpDayEnd.Name = "dtpDayEnd";
            this.dtpDayEnd.Size = new System.Drawing.Size(148, 22);
            this.dtpDayEnd.TabIndex = 0;
            this.dtpDayEnd.Text = "Đến ngày";
            // 
            // dtpDayStart
            // 
            this.dtpDayStart.BackColor = System.Drawing.Color.Transparent;
            this.dtpDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDayStart.HelpText = "";
            this.dtpDayStart.IsChanged = true;
            this.dtpDayStart.LabelLength = 85;
            this.dtpDayStart.LabelText = "Từ ngày";
            this.dtpDayStart.Location = new System.Drawing.Point(21, 11);
            this.dtpDayStart.Name = "dtpDayStart";
            this.dtpDayStart.Size = new System.Drawing.Size(148, 22);
            this.dtpDayStart.TabIndex = 0;
            this.dtpDayStart.Text = "Từ ngày";
            // 
            // muuPeriod
            // 
            this.muuPeriod.BackColor = System.Drawing.Color.Transparent;
            this.muuPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.muuPeriod.HelpText = "";
            this.muuPeriod.LabelLength = 95;
            this.muuPeriod.LabelText = "Kỳ lương";
            this.muuPeriod.Location = new System.Drawing.Point(534, 11);
            this.muuPeriod.Name = "muuPeriod";
            this.muuPeriod.Size = new System.Drawing.Size(285, 22);
            this.muuPeriod.TabIndex = 0;
            this.muuPeriod.Text = "Kỳ lương";
            this.muuPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.muuPeriod_ComboChange);
            // 
            // DgvContextMenu
            // 
            this.DgvContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.JobProfile});
            this.DgvContextMenu.Name = "DgvContextMenu";
            this.DgvContextMenu.Size = new System.Drawing.Size(157, 26);
            // 
            // JobProfile
            // 
            this.JobProfile.Name = "JobProfile";
            this.JobProfile.Size = new System.Drawing.Size(156, 22);
            this.JobProfile.Text = "Thông tin công việc";
            this.JobProfile.Click += new System.EventHandler(this.JobProfile_Click);
            // 
            // FrmHr_Employee_Priority_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 645);
            this.Name = "FrmHr_Employee_Priority_List";
            this.Text = "FrmHr_Employee_Priority_List";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.DgvContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
