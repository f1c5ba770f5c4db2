/*
 * Shows employees' check-in and check-out records in a grid beside an employee tree, filtered by a
 * date range chosen in a bottom panel. The constructor builds the grid and tree from the data
 * object, focuses a tree node, fills the report-period combo, and sorts the grid by working day
 * and then by name. Picking a report period copies its start and end into DayStart, DayEnd and the
 * two date pickers. The Load button reads the pickers back into DayStart and DayEnd and calls
 * LoadData, which hands that range to the business object before reloading it.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Time_CheckInOut_List : FrmDataList
    {
        #region --- ATTRIBUTE ---
        /// <summary>
        /// Typed reference to the same object held in DataObject; it is null until LoadData first
        /// runs, and LoadData uses that null check to choose between creating the object and
        /// reloading it.
        /// </summary>
        private GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_CheckInOut mHr_Time_CheckInOut;
        private System.ComponentModel.IContainer components = null;

        private GARRERIADateCom dateToDate;
        private GARRERIADateCom dateFromDate;
        private GARRERIASingleComboCom cboRangeDate;
        private GARRERIAComboCom cboGrid;
        private GARRERIA.Base.Controls.GARRERIAButton btnLoad;
        /// <summary>
        /// DayStart and DayEnd both start as today's date at midnight; the combo handler and the
        /// Load button overwrite them, and LoadData copies them onto the business object.
        /// </summary>
        public DateTime DayStart = DateTime.Today;
        public DateTime DayEnd = DateTime.Today;
        #endregion

        #region --- CONSTRUCT ---
        public FrmHr_Time_CheckInOut_List()
        {
            InitializeComponent();
        }

        public FrmHr_Time_CheckInOut_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "FrmHr_Time_CheckInOut_List")
        {
            InitializeComponent();

            // The tree relation field and the grid relation field both use Hr_Employee_ID, the
            // same column BindTreeList passes as the tree's first field name.
            this.RelTreeListIdField = "Hr_Employee_ID";
            this.RelGridIdField = "Hr_Employee_ID";
            this.ParentRelGridIdField = "Employeecode";
            this.ShowTreeList = true;

            // BindGrid and BindTreeList both read DataObject, so it must already exist here; the
            // grid columns they create must also exist before the sort orders at the end of this
            // constructor look them up by name.
            BindGrid();
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();

            // Focuses Nodes[1], the second top-level node, only when there are at least two; with
            // zero or one node the focus is left as it is.
            if (this.treeList.Nodes.Count > 1)
            {
                int position = this.treeList.SetFocusedNode(this.treeList.Nodes[1]);
            }

            // Both dates are today here, so the combo gets a selection only if some report period
            // both starts and ends today; the date pickers show today in either case.
            GetReportPeriod(DayStart, DayEnd);

            ((GridView)this.grid.ViewGrid).Columns["Workingday"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            ((GridView)this.grid.ViewGrid).Columns["Fullname"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }
        #endregion

        #region --- METHOD ---
        #region --- BIND TREELIST ---
        public override void BindTreeList()
        {
            // Builds the tree from the tree-list table, passing Hr_Employee_ID and Employeecode as
            // the two field names it is built on, and then adds three text columns before binding.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[this.TableNameTreeList], "Hr_Employee_ID", "Employeecode");

            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Employee_ID"), true);

            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("Employeecode"), true);

            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("Departmentname"), true);
            this.treeList.BindData();
        }

        //Focused node changed
        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            // After the base handler runs, sizes the grid's row indicator from the current row
            // count, so the row numbers fit the rows now shown.
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // Hides Delete, New and Edit, so the toolbar offers no way to create or change records
            // from this screen.
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion

        #region --- LOAD DATA ---
        public override void LoadData()
        {
            // On the first call this only creates the business object and does not push a date
            // range; every later call takes the else branch and reloads.
            if (this.mHr_Time_CheckInOut == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_CheckInOut(this.GARRERIAMain);
                this.mHr_Time_CheckInOut = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_CheckInOut)this.DataObject;
            }
            else
            {
                // The range is copied onto the business object before its LoadData call, so the
                // reload uses the current DayStart and DayEnd.
                this.mHr_Time_CheckInOut.DayStart = DayStart;
                this.mHr_Time_CheckInOut.DayEnd = DayEnd;
                this.DataObject.LoadData();
            }
        }
        #endregion

        #region --- BIND GRID ---
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employeecode"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Fullname"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Departmentname"), true, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("SortIn"), 0);
            // Workingday is shown as day/month/year, while Timeout further down uses a time-only
            // format.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("Workingday"), "dd/MM/yyyy");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Timein"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Timein_txt"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Timein_attendance"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Timein_status"), true, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("Holiday"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Holiday_txt"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HolidayNote"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Note"), true, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("Forgottencheckin"));
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("Timeout"), "HH:mm:ss");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Timeout_txt"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Timeout_attendance"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Timeout_status"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Latein"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Earlyout"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Workinghours"), true, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("datein"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("dateout"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("dayname"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Employee_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employeecode"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Departmentname"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Department_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Department_Code"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Department_Name"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("cover_part_time1"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("rcover_part_time2"), true, false);


            this.grid.BindData();
        }
        #endregion

        #region --- EVENT ---
        private void CboRangeDate_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The selected item is cast straight to ReportPeriod; a null selection or another
                // item type throws outside the GARRERIAException handler.
                ReportPeriod item = (ReportPeriod)cboRangeDate.ComboBox.SelectedItem;
                this.DayStart = item.DayStart;
                this.DayEnd = item.DayEnd;
                // Only the fields and the date pickers change here; no data is reloaded until the
                // Load button is clicked.
                this.dateFromDate.DateTime.EditValue = item.DayStart;
                this.dateToDate.DateTime.EditValue = item.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void GetReportPeriod(DateTime Date_From, DateTime Date_To)
        {
            // Refills the combo with the report periods, then selects the first item whose
            // DayStart and DayEnd both equal the given dates; DateTime equality includes the time
            // of day. For example, with both arguments set to today, a period running from today
            // to today matches, but one running from today to tomorrow does not.
            ArrayList collection = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, true);
            cboRangeDate.Set(collection);
            for (int i = 0; i < cboRangeDate.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod item = (ReportPeriod)cboRangeDate.ComboBox.Properties.Items[i];
                if (item.DayStart == Date_From)
                {
                    if (item.DayEnd == Date_To)
                    {
                        cboRangeDate.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The pickers are set whether or not a matching period was found, so the shown range
            // can differ from the combo's selection.
            this.dateFromDate.DateTime.EditValue = Date_From;
            this.dateToDate.DateTime.EditValue = Date_To;
        }

        private void BtnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // A null EditValue converts to DateTime.MinValue, while a value that cannot be
                // converted throws; the general Exception handler below catches that.
                DayStart = Convert.ToDateTime(this.dateFromDate.DateTime.EditValue);
                DayEnd = Convert.ToDateTime(this.dateToDate.DateTime.EditValue);
                // Calls this form's LoadData override, which hands the new range to the business
                // object before reloading it.
                this.LoadData();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region --- Designer ---
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: adds the report-period combo, the two date pickers and the Load button
        /// to the bottom panel, and connects ComboChange and Click to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateToDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateFromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboRangeDate = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cboGrid = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.cboRangeDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolbar.Size = new System.Drawing.Size(1442, 22);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 58);
            this.palMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palMain.Size = new System.Drawing.Size(849, 690);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.split.Size = new System.Drawing.Size(849, 4);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnLoad);
            this.palBottom.Controls.Add(this.dateToDate);
            this.palBottom.Controls.Add(this.dateFromDate);
            this.palBottom.Controls.Add(this.cboRangeDate);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 748);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palBottom.Size = new System.Drawing.Size(1442, 34);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(853, 58);
            this.palRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palRight.Size = new System.Drawing.Size(589, 690);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(849, 58);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitRight.Size = new System.Drawing.Size(4, 690);
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.Location = new System.Drawing.Point(647, 4);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(91, 26);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "Nạp";
            this.btnLoad.ToolTip = "Nạp";
            this.btnLoad.Click += new System.EventHandler(this.BtnLoad_Click);
            // 
            // dateToDate
            // 
            this.dateToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateToDate.HelpText = "";
            this.dateToDate.IsChanged = false;
            this.dateToDate.LabelText = "Đến ngày:";
            this.dateToDate.Location = new System.Drawing.Point(448, 4);
            this.dateToDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateToDate.Name = "dateToDate";
            this.dateToDate.Size = new System.Drawing.Size(181, 26);
            this.dateToDate.TabIndex = 5;
            this.dateToDate.Text = "Đến ngày:";
            // 
            // dateFromDate
            // 
            this.dateFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateFromDate.HelpText = "";
            this.dateFromDate.IsChanged = false;
            this.dateFromDate.LabelText = "Từ ngày:";
            this.dateFromDate.Location = new System.Drawing.Point(252, 4);
            this.dateFromDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateFromDate.Name = "dateFromDate";
            this.dateFromDate.Size = new System.Drawing.Size(181, 26);
            this.dateFromDate.TabIndex = 4;
            this.dateFromDate.Text = "Từ ngày:";
            // 
            // cboRangeDate
            // 
            this.cboRangeDate.BackColor = System.Drawing.Color.Transparent;
            this.cboRangeDate.Controls.Add(this.cboGrid);
            this.cboRangeDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.cboRangeDate.HelpText = "";
            this.cboRangeDate.LabelText = "Kỳ báo cáo:";
            this.cboRangeDate.Location = new System.Drawing.Point(9, 4);
            this.cboRangeDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboRangeDate.Name = "cboRangeDate";
            this.cboRangeDate.Size = new System.Drawing.Size(238, 26);
            this.cboRangeDate.TabIndex = 3;
            this.cboRangeDate.Text = "Kỳ báo cáo:";
            this.cboRangeDate.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.CboRangeDate_ComboChange);
            // 
            // cboGrid
            // 
            this.cboGrid.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboGrid.HelpText = "";
            this.cboGrid.IsChanged = false;
            this.cboGrid.LabelLength = 0;
            this.cboGrid.LabelText = "";
            this.cboGrid.Location = new System.Drawing.Point(844, 17);
            this.cboGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboGrid.Name = "cboGrid";
            this.cboGrid.Size = new System.Drawing.Size(136, 24);
            this.cboGrid.TabIndex = 0;
            // 
            // FrmHr_Time_CheckInOut_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1442, 782);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Time_CheckInOut_List";
            this.Text = "FrmHr_Time_CheckInOut_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.cboRangeDate.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
