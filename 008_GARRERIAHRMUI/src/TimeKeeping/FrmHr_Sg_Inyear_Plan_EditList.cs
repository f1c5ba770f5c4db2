/*
 * Shows the shift plan for one timekeeping period as a grid of rows with day columns 1 to 31, and
 * lets the user fill those columns, import them from an Excel sheet and lock them. The period
 * combo sets the start and end dates. Those dates feed the SQL parameters and date properties of
 * the Hr_Sg_Inyear_Plan object, whose data set BindGrid shows with a shift lookup in every day
 * column. LoadLayout builds arrDate from the same range, and BtnUpdatePlan_Click maps each date to
 * a day column by its position in that list, so the list has to match the loaded range. After
 * loads, lock changes and the dated constructor, SetColumnLock decides which day columns stay
 * editable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Edit-list form for the period's shift plan. It takes the grid, toolbar, DataObject and
    /// record commands from its FrmDataEditList base and overrides loading, binding, layout and the
    /// record actions.
    /// </summary>
    public class FrmHr_Sg_Inyear_Plan_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        #region-Begin Windows Form Designer

        private GARRERIA.Base.Controls.GARRERIAComboCom tableCombo;

        /// <summary>
        /// Releases the designer's component container only on an explicit dispose, then lets the
        /// base form release everything else.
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
        /// Builds the top panel inside the base form's groupTop: period, date range, shift, Excel
        /// sheet and the action buttons. It then wires each button and combo to its handler below,
        /// with layout suspended so all controls are placed in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Sg_Inyear_Plan_EditList));
            this.tableCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaDateFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaDateTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.BtnViewData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.BtnUpdatePlan = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.CboExcelFileSheet = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.BtnPickupExcelFile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.BtnSaveData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.BtnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.BtnUnlockPlan = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.groupGrid.Location = new System.Drawing.Point(7, 117);
            this.groupGrid.Margin = new Padding(4, 4, 4, 4);
            this.groupGrid.Size = new System.Drawing.Size(1324, 587);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new Padding(2, 3, 2, 2);
            this.groupBox.Size = new System.Drawing.Size(1346, 715);
            // 
            // split
            // 
            this.split.Margin = new Padding(4, 4, 4, 4);
            this.split.Size = new System.Drawing.Size(1324, 565);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.BtnUnlockPlan);
            this.groupTop.Controls.Add(this.BtnCancel);
            this.groupTop.Controls.Add(this.BtnSaveData);
            this.groupTop.Controls.Add(this.CboExcelFileSheet);
            this.groupTop.Controls.Add(this.BtnPickupExcelFile);
            this.groupTop.Controls.Add(this.garreriaReportPeriod);
            this.groupTop.Controls.Add(this.BtnViewData);
            this.groupTop.Controls.Add(this.BtnUpdatePlan);
            this.groupTop.Controls.Add(this.garreriaDateTo);
            this.groupTop.Controls.Add(this.garreriaDateFrom);
            this.groupTop.Controls.Add(this.tableCombo);
            this.groupTop.Margin = new Padding(2);
            this.groupTop.Size = new System.Drawing.Size(1324, 109);
            // 
            // tableCombo
            // 
            this.tableCombo.BackColor = System.Drawing.Color.Transparent;
            this.tableCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.tableCombo.HelpText = "";
            this.tableCombo.IsChanged = false;
            this.tableCombo.LabelText = "Shift ID";
            this.tableCombo.Location = new System.Drawing.Point(19, 49);
            this.tableCombo.Margin = new Padding(4, 4, 4, 4);
            this.tableCombo.Name = "tableCombo";
            this.tableCombo.Size = new System.Drawing.Size(466, 20);
            this.tableCombo.TabIndex = 0;
            this.tableCombo.Text = "Shift ID";
            // 
            // garreriaDateFrom
            // 
            this.garreriaDateFrom.BackColor = System.Drawing.Color.Transparent;
            this.garreriaDateFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateFrom.HelpText = "";
            this.garreriaDateFrom.IsChanged = false;
            this.garreriaDateFrom.LabelText = "Ngày bắt đầu hiển thị";
            this.garreriaDateFrom.Location = new System.Drawing.Point(785, 12);
            this.garreriaDateFrom.Margin = new Padding(4, 4, 4, 4);
            this.garreriaDateFrom.Name = "garreriaDateFrom";
            this.garreriaDateFrom.Size = new System.Drawing.Size(118, 26);
            this.garreriaDateFrom.TabIndex = 4;
            this.garreriaDateFrom.Text = "Ngày bắt đầu hiển thị";
            // 
            // garreriaDateTo
            // 
            this.garreriaDateTo.BackColor = System.Drawing.Color.Transparent;
            this.garreriaDateTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateTo.HelpText = "";
            this.garreriaDateTo.IsChanged = false;
            this.garreriaDateTo.LabelText = "Ngày kết thúc hiển thị";
            this.garreriaDateTo.Location = new System.Drawing.Point(912, 12);
            this.garreriaDateTo.Margin = new Padding(4, 4, 4, 4);
            this.garreriaDateTo.Name = "garreriaDateTo";
            this.garreriaDateTo.Size = new System.Drawing.Size(123, 26);
            this.garreriaDateTo.TabIndex = 5;
            this.garreriaDateTo.Text = "Ngày kết thúc hiển thị";
            // 
            // BtnViewData
            // 
            this.BtnViewData.HelpText = "";
            this.BtnViewData.Image = ((System.Drawing.Image)(resources.GetObject("BtnViewData.Image")));
            this.BtnViewData.Location = new System.Drawing.Point(1043, 10);
            this.BtnViewData.Margin = new Padding(4, 4, 4, 4);
            this.BtnViewData.Name = "BtnViewData";
            this.BtnViewData.Size = new System.Drawing.Size(117, 28);
            this.BtnViewData.TabIndex = 6;
            this.BtnViewData.ToolTip = "View data";
            this.BtnViewData.Text = "Hiển thị";
            this.BtnViewData.Click += new System.EventHandler(this.BtnViewData_Click);
            // 
            // BtnUpdatePlan
            // 
            this.BtnUpdatePlan.HelpText = "";
            this.BtnUpdatePlan.Image = ((System.Drawing.Image)(resources.GetObject("BtnUpdatePlan.Image")));
            this.BtnUpdatePlan.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.BtnUpdatePlan.Location = new System.Drawing.Point(839, 75);
            this.BtnUpdatePlan.Margin = new Padding(4, 4, 4, 4);
            this.BtnUpdatePlan.Name = "BtnUpdatePlan";
            this.BtnUpdatePlan.Size = new System.Drawing.Size(84, 31);
            this.BtnUpdatePlan.TabIndex = 7;
            this.BtnUpdatePlan.Text = "Cập Nhật";
            this.BtnUpdatePlan.ToolTip = "Data update";
            this.BtnUpdatePlan.Click += new System.EventHandler(this.BtnUpdatePlan_Click);
            // 
            // garreriaReportPeriod
            // 
            this.garreriaReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.garreriaReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.garreriaReportPeriod.HelpText = "";
            this.garreriaReportPeriod.LabelText = "Kỳ chấm công";
            this.garreriaReportPeriod.Location = new System.Drawing.Point(19, 16);
            this.garreriaReportPeriod.Name = "garreriaReportPeriod";
            this.garreriaReportPeriod.Size = new System.Drawing.Size(466, 20);
            this.garreriaReportPeriod.TabIndex = 1;
            this.garreriaReportPeriod.Text = "Kỳ chấm công";
            this.garreriaReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.garreriaReportPeriod_ComboChange);
            // 
            // CboExcelFileSheet
            // 
            this.CboExcelFileSheet.BackColor = System.Drawing.Color.Transparent;
            this.CboExcelFileSheet.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.CboExcelFileSheet.HelpText = "";
            this.CboExcelFileSheet.IsChanged = false;
            this.CboExcelFileSheet.LabelLength = 10;
            this.CboExcelFileSheet.LabelText = "Sheet : ";
            this.CboExcelFileSheet.Location = new System.Drawing.Point(541, 48);
            this.CboExcelFileSheet.Margin = new Padding(4, 4, 4, 4);
            this.CboExcelFileSheet.Name = "CboExcelFileSheet";
            this.CboExcelFileSheet.Size = new System.Drawing.Size(302, 20);
            this.CboExcelFileSheet.TabIndex = 2;
            this.CboExcelFileSheet.Text = "Sheet : ";
            this.CboExcelFileSheet.ComboChange += new System.EventHandler(this.CboExcelFileSheet_Change);
            // 
            // BtnPickupExcelFile
            // 
            this.BtnPickupExcelFile.HelpText = "";
            this.BtnPickupExcelFile.Image = ((System.Drawing.Image)(resources.GetObject("BtnPickupExcelFile.Image")));
            this.BtnPickupExcelFile.Location = new System.Drawing.Point(541, 75);
            this.BtnPickupExcelFile.Margin = new Padding(4, 4, 4, 4);
            this.BtnPickupExcelFile.Name = "BtnPickupExcelFile";
            this.BtnPickupExcelFile.Size = new System.Drawing.Size(126, 31);
            this.BtnPickupExcelFile.TabIndex = 9;
            this.BtnPickupExcelFile.Text = "Tìm File Excel";
            this.BtnPickupExcelFile.Click += new System.EventHandler(this.BtnPickupExcelFile_Click);
            // 
            // BtnSaveData
            // 
            this.BtnSaveData.HelpText = "";
            this.BtnSaveData.Image = ((System.Drawing.Image)(resources.GetObject("BtnSaveData.Image")));
            this.BtnSaveData.Location = new System.Drawing.Point(675, 74);
            this.BtnSaveData.Margin = new Padding(4, 4, 4, 4);
            this.BtnSaveData.Name = "BtnSaveData";
            this.BtnSaveData.Size = new System.Drawing.Size(156, 32);
            this.BtnSaveData.TabIndex = 10;
            this.BtnSaveData.Text = "Cập Nhật Excel";
            this.BtnSaveData.Click += new System.EventHandler(this.btnBuildExcel_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.HelpText = "";
            this.BtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("BtnCancel.Image")));
            this.BtnCancel.Location = new System.Drawing.Point(1129, 11);
            this.BtnCancel.Margin = new Padding(4, 4, 4, 4);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(99, 32);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.Text = "Trở Lại";
            this.BtnCancel.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // BtnUnlockPlan
            // 
            this.BtnUnlockPlan.HelpText = "";
            this.BtnUnlockPlan.Image = ((System.Drawing.Image)(resources.GetObject("BtnUnlockPlan.Image")));
            this.BtnUnlockPlan.Location = new System.Drawing.Point(1120, 75);
            this.BtnUnlockPlan.Margin = new Padding(4, 4, 4, 4);
            this.BtnUnlockPlan.Name = "BtnUnlockPlan";
            this.BtnUnlockPlan.Size = new System.Drawing.Size(84, 31);
            this.BtnUnlockPlan.TabIndex = 14;
            this.BtnUnlockPlan.ToolTip = "Mở khóa dữ liệu chấm công";
            this.BtnUnlockPlan.Click += new System.EventHandler(this.BtnUnlockPlan_Click);
            // 
            // FrmHr_Sg_Inyear_Plan_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1350, 721);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmHr_Sg_Inyear_Plan_EditList";
            this.Text = "[MSG000001]";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion-End Windows Form Designer

        /// <summary>
        /// Start of the selected period. SQL parameters, arrDate, the day check in LoadLayout and
        /// the offsets in SetColumnLock all count from this value.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the selected period: the upper bound for the SQL parameters and arrDate, and for
        /// the span check in BtnUpdatePlan_Click.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Holds DataObject cast to Hr_Sg_Inyear_Plan. LoadData assigns both on its first call, and
        /// every other method reads it assuming that call has happened.
        /// </summary>
        private Hr_Sg_Inyear_Plan bo;
        /// <summary>
        /// Dates that GetDateList returns for the period, where position i stands for day column i
        /// + 1. If the list starts on the 26th and runs day by day, the 28th sits at index 2 and
        /// maps to column 3.
        /// </summary>
        private List<DateTime> arrDate = new List<DateTime>();
        private string mSheet = string.Empty;
        /// <summary>
        /// Wait window for loading and import. Each handler that uses it creates a new one.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm WaitFrm;
        /// <summary>
        /// Zero-based position of the sheet picked in CboExcelFileSheet. GetSheetData2007 takes it
        /// as is, while the import reader needs one added.
        /// </summary>
        public int sheetindex = 0;
        /// <summary>
        /// Table read from the chosen sheet. btnBuildExcel_Click replaces it just before handing it
        /// to Import_Hr_Shift_Plan.
        /// </summary>
        public DataTable tblExcelColumn = null;
        /// <summary>
        /// Kept after BtnPickupExcelFile_Click so FileOk, the sheet handler and the import can read
        /// FileName. It is null until a file is first picked.
        /// </summary>
        private OpenFileDialog fileDialog = null;
        private GARRERIADateCom garreriaDateFrom;
        /// <summary>
        /// Full path of the confirmed file. btnBuildExcel_Click refuses to import while it is
        /// empty.
        /// </summary>
        public string mPathFile = string.Empty;
        /// <summary>
        /// Extension including its dot, cut from the path at the last '.'. The import reads the
        /// file only when this equals MemberType.DOT_XLSX.
        /// </summary>
        private string fileEx = string.Empty;
        public int start;
        /// <summary>
        /// Set by GetDateStartEnd when it finds a period containing the start date. Period changes
        /// reload layout and data only while this is true.
        /// </summary>
        private bool m_isWindowsLogin = false;
        /// <summary>
        /// Reset at the start of SetColumnLock. LoadData reapplies the column locks only while it
        /// is false.
        /// </summary>
        private bool _isLock = false;

        private const string MsgExportOpenFailed = "Không mở được file vừa kết xuất.";
        private const string MsgExportOpenConfirm = "Bạn có muốn mở file vừa kế xuất không?";
        private const string MsgExportWaiting = "Đang kết xuất... Xin vui lòng chờ...";
        private const string MsgExportTitle = "Kết xuất ra File Excel";

        private GARRERIAButton BtnViewData;
        private GARRERIAButton BtnUpdatePlan;
        private GARRERIADateCom garreriaDateTo;
        private GARRERIASingleComboCom garreriaReportPeriod;
        private GARRERIAComboCom CboExcelFileSheet;
        private GARRERIAButton BtnPickupExcelFile;
        private GARRERIAButton BtnSaveData;
        private GARRERIAButton BtnCancel;
        private GARRERIAButton BtnUnlockPlan;
        #region-Begin Contruction


        /// <summary>
        /// Builds the controls only, with no period, data or grid setup.
        /// </summary>
        public FrmHr_Sg_Inyear_Plan_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Sg_Inyear_Plan_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // Selects the period containing today before any data object exists; both range fields
            // still hold today at this point.
            GetDateStartEnd(reportOptionTwo, reportPeriodDate);

            this.ShowTextFooter = true;

            this.ConfigGrid();

            this.SetControls();

            // LoadData's first call creates the Hr_Sg_Inyear_Plan object and returns before its
            // load step, so BindGrid below has an object to bind.
            this.LoadData();

            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();


            // Hides the toolbar delete button; the dated constructor below leaves it as the base
            // sets it.
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }


        /// <summary>
        /// Opens the form on a given range. The dates are stored before InitializeComponent so
        /// every later call uses them, the period combo is matched to dayStart, and SetColumnLock
        /// runs last, once the grid columns exist.
        /// </summary>
        public FrmHr_Sg_Inyear_Plan_EditList(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
            : base(ftsmain)
        {
            reportOptionTwo = dayStart;
            reportPeriodDate = dayEnd;
            InitializeComponent();

            this.ShowTextFooter = true;

            this.ConfigGrid();

            GetDateStartEnd(dayStart, dayEnd);

            this.SetControls();

            this.LoadData();

            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();

            SetColumnLock();
        }

        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {
            // The first call only creates the data object, stores it in the base DataObject as
            // well, and returns before loading any rows.
            if (bo == null)
            {
                DataObject = new Hr_Sg_Inyear_Plan(GARRERIAMain);
                bo = (Hr_Sg_Inyear_Plan)DataObject;
                return;
            }
            // The SQL parameters are filled only once, while FormName is still empty. Later period
            // changes update them in garreriaReportPeriod_ComboChange instead.
            if (string.Compare(bo.FormName, string.Empty) == 0)
            {
                bo.FormName = this.Name;
                bo.ParaSQL = new Hashtable();
                // Each parameter is the date formatted with Global.DateTimeFormat, with
                // Global.FormatDate added on both sides.
                bo.ParaSQL.Add("@Start_day", Global.FormatDate + reportOptionTwo.ToString(Global.DateTimeFormat) + Global.FormatDate);
                bo.ParaSQL.Add("@End_day", Global.FormatDate + reportPeriodDate.ToString(Global.DateTimeFormat) + Global.FormatDate);
            }
            // Editors and the object's date properties are set from the same stored range before
            // loading, so the shown range matches the one that was loaded.
            garreriaDateFrom.DateTime.EditValue = reportOptionTwo;
            garreriaDateTo.DateTime.EditValue = reportPeriodDate;
            bo.Start_day = reportOptionTwo;
            bo.End_day = reportPeriodDate;
            bo.LoadData();
            if (!_isLock) SetColumnLock();
        }

        /// <summary>
        /// DataBind
        /// </summary>
        public void BindGrid()
        {
            // Creates the grid columns from the object's data set and temporary table, then makes
            // the location column a name-only lookup over the location table.
            grid.CreateGrid(bo.DataSet, bo.DataTableTmp, bo.TableNameTmp);
            grid.SetComboMultiColumn(bo.GetFieldInfo(MemberType.LOCATION), bo.DataSet.Tables[MemberType.LOCATION], MemberType.LOCATION_NAME, MemberType.LOCATION, GARRERIA.Base.Controls.ComboComType.NameOnly,true);

            //Day_1 to Day_31
            for (int i = 1; i <= 31; i++)
            {
                // All 31 day columns get the same shift lookup, storing SHIFT_ID and showing
                // SHIFT_NAME, whatever the period's length. LoadLayout hides the columns it cannot
                // give a date.
                grid.SetComboMultiColumn(bo.GetFieldInfo(MemberType.DAY + "_" + i.ToString()), bo.DataSet.Tables[MemberType.HR_SHIFT], MemberType.SHIFT_NAME, MemberType.SHIFT_ID, GARRERIA.Base.Controls.ComboComType.NameOnly, true);

            }
            grid.BindData();
            // Per-cell shift colours come from ViewGrid_RowCellStyle. This subscription is added
            // once for each BindGrid call.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ViewGrid_RowCellStyle);
        }

        public void LoadDefaultValue()
        {
        }

        /// <summary>
        /// Config Control
        /// </summary>
        /// 
        public override void SetControls()
        {
            // Fills the shift combo from the HR_SHIFT table, keyed by SHIFT_ID and showing names.
            // Its value is what BtnUpdatePlan_Click writes into the grid.
            tableCombo.Set
                (
                GARRERIAMain,
                MemberType.HR_SHIFT,
                DataObject.DataSet,
                MemberType.SHIFT_ID,
                MemberType.SHIFT_NAME,
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                true
                );
        }
        #endregion-End Contruction
        /// <summary>
        /// Configure Layout
        /// </summary>
        /// <param name="ftsmain">Main</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.groupTop.Visible = true;
            this.BtnPickupExcelFile.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("MSGAAA_1130", "Cập nhật kế hoạch làm việc");
            this.CboExcelFileSheet.ComboBox.ToolTipTitle = GARRERIAMain.ResourceManager.GetLocalizedText("MSG4011", "Chọn Sheet dữ liệu");
            this.CboExcelFileSheet.ComboBox.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("MSG3100", "Chọn Sheet trong file Excel dùng để import dữ liệu");
            this.BtnSaveData.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("MSG30001", "Tạo ra file Excel với format kế hoạch làm việc");
            // Import stays disabled until a file is picked; BtnPickupExcelFile_Click enables both
            // controls.
            BtnSaveData.Enabled = false;
            CboExcelFileSheet.ComboBox.Enabled = false;
            string deFiel = MemberType.LOCATION;
            int columnIndex = 0;
            // Rebuilds arrDate from the current range; the day columns below take their captions
            // from it in grid order.
            arrDate = Hr_Sg_Inyear_Plan.GetDateList(reportOptionTwo, reportPeriodDate);
            int j = 0;
            // Every column starts read-only; only day columns that pass the date check below are
            // made editable again.
            foreach (DevExpress.XtraGrid.Columns.GridColumn dtc in grid.ViewGrid.Columns)
            {
                dtc.OptionsColumn.AllowEdit = false;
                // Counts visible columns whose Name is in the location list so the day columns are
                // placed after them. With one such column, the first day column gets VisibleIndex
                // 2.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dtc.Name, deFiel))
                {
                    if (dtc.Visible)
                    {
                        columnIndex += 1;
                    }
                }
                if (dtc.FieldName == MemberType.LOCATION)
                {
                    dtc.AppearanceHeader.Font
                        = new System.Drawing.Font
                        (MemberType.TIMES_NEW_ROMAN, 14.25F, (System.Drawing.FontStyle.Bold));
                    dtc.AppearanceHeader.Options.UseFont = true;
                    dtc.AppearanceHeader.Options.UseTextOptions = true;
                    dtc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    dtc.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    dtc.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                    dtc.AppearanceHeader.ForeColor = Color.Blue;
                    dtc.Visible = true;
                    this.grid.SetSummary(dtc, GARRERIA.HRMBusiness.TimeKeeping.FunctionBusiness.TOTAL);
                    // Pins the location column at the left with a total summary, so it stays in
                    // view while scrolling across the day columns.
                    dtc.Fixed = FixedStyle.Left;
                }
                if (dtc.FieldName.IndexOf(MemberType.DAY) == 0)
                {
                    // The day number is the text after the first four characters of the field
                    // name, so a four-character prefix followed by 15 gives 15.
                    int day = Convert.ToInt32(dtc.FieldName.Substring(4));
                    try
                    {
                        // Building a date from the start month and this day throws for days the
                        // month lacks, such as 31 in a 30-day month. That sends the column to the
                        // catch, which hides it.
                        DateTime dt = new DateTime(reportOptionTwo.Year, reportOptionTwo.Month, day);
                        dtc.AppearanceHeader.Font
                        = new System.Drawing.Font
                        (MemberType.TIMES_NEW_ROMAN, 14.25F, (System.Drawing.FontStyle.Bold));
                        dtc.AppearanceHeader.Options.UseFont = true;
                        dtc.AppearanceHeader.Options.UseTextOptions = true;
                        dtc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        dtc.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                        dtc.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                        // The caption comes from arrDate by position j, not by day number, so the
                        // jth day column shows the jth date of the period. An index past the end
                        // of arrDate also lands in the catch and hides the column.
                        dtc.Caption = Result(this.Name, arrDate[j]);
                        dtc.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                        dtc.AppearanceCell.Options.UseTextOptions = true;
                        string tooltip = dtc.FieldName + MemberType.SHORT + dtc.Caption;
                        dtc.ToolTip = tooltip;
                        dtc.Visible = true;
                        dtc.Width = 60;
                        // Headers are reset to black for non-Sundays because LoadLayout runs again
                        // on period changes, and a column may have been red before.
                        if (string.Compare(arrDate[j].DayOfWeek.ToString().ToUpper(), MemberType.SUNDAY) == 0)
                        {
                            dtc.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            dtc.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
                        }
                        columnIndex += 1;
                        dtc.VisibleIndex = columnIndex;
                        dtc.OptionsColumn.AllowEdit = true;
                    }
                    catch
                    {
                        dtc.Caption = MemberType.EMPTY;
                        dtc.Visible = false;
                    }
                    // j advances for hidden columns too, so it always equals the number of day
                    // columns seen so far.
                    j += 1;
                }
            }
        }
        /// <summary>
        /// Get Type Dictionary
        /// </summary>
        /// <returns>Type Dictionary</returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through the shared type lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Get Type Dictionary Detail
        /// </summary>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-detail form type for a table name through the HRM type lookup.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Handles the BtnCancel button. Unsaved changes are settled first (Yes saves, No restores,
        /// Cancel aborts), then FrmHr_Sg_Inyear_EditList opens modally on the same range, and rows
        /// reload when that form reports an update.
        /// </summary>
        private void NewButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (DataObject.HasChanged())
                {
                    System.Windows.Forms.DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG30003", "MSG304"));
                    // Kiem tra xem nguoi dung an nut yes, no hay cancel
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.UpdateRecord();
                    }
                    else if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        this.RestoreRecord();
                    }
                }
                FrmHr_Sg_Inyear_EditList frm
                    = new FrmHr_Sg_Inyear_EditList(GARRERIAMain, reportOptionTwo, reportPeriodDate);
                System.Windows.Forms.DialogResult ret = frm.ShowDialog(this);
                if (frm.IsUpdate)
                {
                    this.LoadData();
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds new rows through AddNews. A false result carries its reason in err, which is shown
        /// to the user.
        /// </summary>
        private void BtnAddNew_Click()
        {
            try
            {
                #region [INSERT DATA ON BOARD]
                string err = string.Empty;
                if (!bo.AddNews(ref err))
                {
                    GARRERIAMessageBox.ShowErrorMessage(err);
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void NewRecord()
        {
            BtnAddNew_Click();
            // Keeps location read-only after a row is added, matching the lock LoadLayout puts on
            // every non-day column.
            grid.ViewGrid.Columns[MemberType.LOCATION].OptionsColumn.AllowEdit = false;
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
            grid.ViewGrid.Columns[MemberType.LOCATION].OptionsColumn.AllowEdit = false;
        }

        public override void DeleteRecord()
        {
            // Ends the active cell edit first so the pending value is committed before any row is
            // removed.
            EndEdit();
            if (grid.ViewGrid.GetSelectedRows() != null)
            {
                // Rows are gathered as DataRow objects before deleting, because deleting by handle
                // would shift the handles still to be read.
                List<DataRow> rows = new List<DataRow>();
                int[] rowHandles = grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < rowHandles.Length; i++)
                {
                    int rowHandle = rowHandles[i];
                    DataRow row = grid.ViewGrid.GetDataRow(rowHandle);
                    rows.Add(row);
                }
                foreach (DataRow row in rows)
                {
                    bo.DeleteRow(row);
                }
            }
            else
            {
                // The focused row is used only when the view returns no selection array.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    System.Data.DataRow focusedRow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    bo.DeleteRow(focusedRow);
                }
            }

            // Resizes the row indicator for the new row count, then refreshes the base form's
            // info.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            UpdateInfo();
        }


        /// <summary>
        /// Writes the chosen shift into every selected row for each date of the From–To span. The
        /// span must lie inside the loaded period, and a shift must be chosen.
        /// </summary>
        private void BtnUpdatePlan_Click(object sender, EventArgs e)
        {
            try
            {

                if ((garreriaDateFrom.DateTime.EditValue == null) || (garreriaDateTo.DateTime.EditValue == null))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG2005"));
                    return;
                }

                DateTime dayStart = Convert.ToDateTime(garreriaDateFrom.DateTime.EditValue);
                DateTime dayEnd = Convert.ToDateTime(garreriaDateTo.DateTime.EditValue);
                string shiftID = Convert.ToString(tableCombo.ComboBox.EditValue);
                // Each end of the span is checked against both period bounds. For a period from
                // the 1st to the 30th, a span from the 5th to the 31st fails on dayEnd.
                if ((dayStart < reportOptionTwo) || (dayEnd < reportOptionTwo) || (dayStart > reportPeriodDate) || (dayEnd > reportPeriodDate))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG2011"));
                    return;
                }

                if (String.Compare(shiftID, string.Empty) == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG2012"));
                    return;
                }

                // A focused data row is required even though the selected rows, not the focused
                // one, are the ones updated.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    int[] IndexRow = grid.ViewGrid.GetSelectedRows();
                    ArrayList arrDR = new ArrayList();
                    List<DateTime> arrd = Hr_Sg_Inyear_Plan.GetDateList(dayStart, dayEnd);
                    for (int j = 0; j < grid.ViewGrid.SelectedRowsCount; j++)
                    {
                        // Negative handles are group rows with no DataRow, so they are skipped.
                        if (IndexRow[j] >= 0)
                        {
                            arrDR.Add(grid.ViewGrid.GetDataRow(IndexRow[j]));
                        }
                    }
                    try
                    {

                        // BeginUpdate batches the cell writes into one repaint; the finally block
                        // ends it even if a write throws.
                        grid.ViewGrid.BeginUpdate();
                        for (int i = 0; i < arrDR.Count; i++)
                        {
                            DataRow dr = (DataRow)arrDR[i];

                            foreach (DateTime item in arrd)
                            {
                                // Maps a date to its day column by its position in arrDate. Dates
                                // not found give 0 and are skipped.
                                int index = arrDate.IndexOf(item) + 1;
                                if (index > 0)
                                {
                                    dr[MemberType.DAY + "_" + index] = shiftID;
                                }
                            }
                        }
                    }
                    finally
                    {
                        grid.ViewGrid.EndUpdate();
                    }

                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG2013"));
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sự kiện click nút BtnViewData, khi click nút này sẽ load dữ liệu mới nhất.
        /// </summary>
        /// <param name="sender">Tham số sender.</param>
        /// <param name="e">Tham số System.EventArgs e.</param>
        private void BtnViewData_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows a wait window while LoadData reloads rows for the current range; the
                // finally block hides it even when the load throws.
                WaitFrm = new DevExpress.Utils.WaitDialogForm(MemberType.BtnWAITING,
                      GARRERIAMain.ResourceManager.GetString("MSG30004"), new Size(300, 60));
                WaitFrm.SetCaption("MSG30005");
                this.LoadData();
            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                WaitFrm.Hide();
            }
        }

        /// <summary>
        /// Paints each data cell of a day column with the colour of the shift stored in it and
        /// records that colour in the grid's list.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    foreach (DateTime item in arrDate)
                    {
                        // Columns are matched by day of month, not by position in arrDate. With a
                        // period from the 26th to the 25th, column 3 matches the 3rd of the
                        // following month.
                        if (string.Compare(e.Column.FieldName, MemberType.DAY + "_" + item.Day.ToString()) == 0)
                        {
                            // Find searches the HR_SHIFT table's primary key for the SHIFT_ID
                            // stored in the cell. An unknown code returns null and leaves the
                            // default colour.
                            DataRow drT = bo.DataSet.Tables[MemberType.HR_SHIFT].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                            if (drT != null)
                            {
                                if (drT[MemberType.COLOR_CODE] != null)
                                {
                                    if (!string.IsNullOrEmpty(drT[MemberType.COLOR_CODE].ToString()))
                                    {
                                        // Colour text that is empty or equal to MemberType.Empty
                                        // is skipped; any other text goes through String2Color.
                                        if (!string.Equals(drT[MemberType.COLOR_CODE].ToString(), MemberType.Empty))
                                        {
                                            e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)drT[MemberType.COLOR_CODE]);
                                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), GARRERIA.Base.Utilities.Functions.String2Color((string)drT[MemberType.COLOR_CODE]));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }



        /// <summary>
        /// Tách số ngày và thứ
        /// </summary>
        /// <param name="name"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        private string Result(string name, DateTime date)
        {
            // Builds a day-column caption from the day number followed by the weekday name, with
            // no separator. Only English looks up a localized name, keyed by form name + '_' +
            // weekday, falling back to the matching MemberType constant. Other languages keep
            // DayOfWeek's English name, so a Tuesday on the 5th shows 5 followed by Tuesday.
            string strReturn = date.DayOfWeek.ToString();
            switch (GARRERIAMain.Language)
            {
                case MemberType.ENGLISH:
                    switch (strReturn.ToUpper())
                    {
                        case MemberType.MONDAY:
                            strReturn = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + strReturn, MemberType.MONDAY);
                            break;
                        case MemberType.TUESDAY:
                            strReturn = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + strReturn, MemberType.TUESDAY);
                            break;
                        case MemberType.WEDNESDAY:
                            strReturn = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + strReturn, MemberType.WEDNESDAY);
                            break;
                        case MemberType.THURSDAY:
                            strReturn = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + strReturn, MemberType.THURSDAY);
                            break;
                        case MemberType.FRIDAY:
                            strReturn = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + strReturn, MemberType.FRIDAY);
                            break;
                        case MemberType.SATURDAY:
                            strReturn = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + strReturn, MemberType.SATURDAY);
                            break;
                        case MemberType.SUNDAY:
                            strReturn = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + strReturn, MemberType.SUNDAY);
                            break;
                    }
                    break;
            }
            return date.Day.ToString() + "" + strReturn;
        }



        private void garreriaReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Takes the new period from the combo and pushes its dates into the editors, the
                // range fields, the SQL parameters and the object's date properties. It then
                // reloads only when m_isWindowsLogin is set.
                ReportPeriod item = (ReportPeriod)garreriaReportPeriod.ComboBox.SelectedItem;
                garreriaDateFrom.DateTime.EditValue = item.DayStart;
                garreriaDateTo.DateTime.EditValue = item.DayEnd;
                reportOptionTwo = item.DayStart;
                reportPeriodDate = item.DayEnd;
                // ParaSQL stays null until LoadData first builds it. While it is null, LoadData
                // will later build it from the updated fields.
                if (bo.ParaSQL != null)
                {
                    bo.ParaSQL[MemberType.START_DAY] = Global.FormatDate + reportOptionTwo.ToString(Global.DateTimeFormat) + Global.FormatDate;
                    bo.ParaSQL[MemberType.END_DAY] = Global.FormatDate + reportPeriodDate.ToString(Global.DateTimeFormat) + Global.FormatDate;

                }
                bo.Start_day = reportOptionTwo;
                bo.End_day = reportPeriodDate;
                bo.Start_day = reportOptionTwo;
                bo.End_day = reportPeriodDate;
                if (m_isWindowsLogin)
                {
                    // LoadLayout runs before LoadData so arrDate and the captions follow the new
                    // range before rows load and the column locks are reapplied.
                    LoadLayout();

                    LoadData();

                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Loads the month periods into the combo and selects the first whose range contains
        /// dayStart, with both ends inclusive; dayEnd plays no part in the match. With no match,
        /// the first period is selected and m_isWindowsLogin stays false.
        /// </summary>
        private void GetDateStartEnd(DateTime dayStart, DateTime dayEnd)
        {
            m_isWindowsLogin = false;
            ArrayList arrRP = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            garreriaReportPeriod.Set(arrRP);
            for (int i = 0; i < garreriaReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rpT = (ReportPeriod)garreriaReportPeriod.ComboBox.Properties.Items[i];
                if (rpT.DayStart.CompareTo(dayStart) <= 0 && rpT.DayEnd.CompareTo(dayStart) >= 0)
                {
                    garreriaReportPeriod.ComboBox.SelectedIndex = i;
                    // The flag is raised only after the index is set, so a ComboChange raised by
                    // that assignment still sees false and skips the reload.
                    m_isWindowsLogin = true;
                    break;
                }
            }
            if (garreriaReportPeriod.ComboBox.SelectedIndex < 0) garreriaReportPeriod.ComboBox.SelectedIndex = 0;
        }

        private void CboExcelFileSheet_Change(object sender, EventArgs e)
        {
            try
            {
                // Passes the zero-based ItemIndex unchanged to GetSheetData2007 and reads from
                // fileDialog's FileName. The result replaces any earlier sheet table.
                sheetindex = CboExcelFileSheet.ComboBox.ItemIndex;
                DataTable tbl = ImportBase.GetSheetData2007(fileDialog.FileName, sheetindex);
                if (tblExcelColumn != null)
                {
                    tblExcelColumn = null;
                }
                tblExcelColumn = tbl;

            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void BtnPickupExcelFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates a fresh dialog each time, and FileOk does the work once the user
                // confirms. The sheet combo and import button are enabled whatever the dialog
                // returns.
                fileDialog = new OpenFileDialog();
                fileDialog.Filter = "Excel(*.xlsx)|*.xlsx";
                fileDialog.FileOk += new System.ComponentModel.CancelEventHandler(FileDialog_FileOk);
                fileDialog.Title = GARRERIAMain.ResourceManager.GetLocalizedText("MSG3000", "Chọn File Excel");
                DialogResult result = fileDialog.ShowDialog();
                CboExcelFileSheet.ComboBox.Enabled = true;
                BtnSaveData.Enabled = true;
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void FileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Checks that the file exists before recording the path. If it does not, an error
                // is shown and the earlier path and sheet list remain.
                if (!System.IO.File.Exists(fileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG000065"));
                    return;
                }
                else
                {
                    mPathFile = fileDialog.FileName;
                    int index = fileDialog.FileName.LastIndexOf('.');
                    // Takes the extension from the last dot to the end, so a file named plan.xlsx
                    // gives .xlsx.
                    fileEx = fileDialog.FileName.Substring(index, fileDialog.FileName.Length - index);
                    // Lists the workbook's sheets and selects the first, resetting sheetindex to
                    // match.
                    CboExcelFileSheet.Set(ImportBase.GetNewSheetExcel(mPathFile));
                    CboExcelFileSheet.ComboBox.ItemIndex = 0;
                    sheetindex = 0;
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Imports the chosen sheet into the shift plan by reading it into a DataTable and passing
        /// that to Import_Hr_Shift_Plan. With no finally block, each exit path hides and disposes
        /// the wait window itself.
        /// </summary>
        private void btnBuildExcel_Click(object sender, EventArgs e)
        {
            WaitFrm = new DevExpress.Utils.WaitDialogForm(MemberType.BtnWAITING,
                       GARRERIAMain.ResourceManager.GetString(MemberType.MSG000066), new Size(300, 60));
            try
            {
                // Stops before reading anything when no file has been confirmed yet.
                if (mPathFile.Length == 0)
                {
                    WaitFrm.Hide();
                    WaitFrm.Dispose();
                    this.Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG000070"));
                    return;
                }
                if (CboExcelFileSheet.ComboBox.ItemIndex >= 0)
                {
                    string message = string.Empty;

                    DataTable tbl = new DataTable();
                    // Only .xlsx is read. Any other extension leaves tbl as a new empty table,
                    // which fails the row check below and shows MSG000075.
                    if (string.Compare(fileEx, MemberType.DOT_XLSX) == 0)
                    {
                        //xlsx
                        int index_ = mPathFile.LastIndexOf('\\');
                        // The caption is '(' plus the file name without folder or extension; a
                        // path ending in \plan.xlsx gives (plan.
                        string a2 = "(" + mPathFile.Substring(index_ + 1, mPathFile.Length - fileEx.Length - index_ - 1);
                        WaitFrm.SetCaption(a2);
                        sheetindex = CboExcelFileSheet.ComboBox.ItemIndex;
                        List<string> lstexception = new List<string>();
                        Hashtable cellToCheckWithOneValue = new Hashtable();
                        // This reader takes a one-based sheet number, hence ItemIndex + 1, unlike
                        // GetSheetData2007. The true flag, the empty check table and the exception
                        // list are passed as given.
                        tbl = ImportBase.ExcelToDataTable(fileDialog.FileName, CboExcelFileSheet.ComboBox.ItemIndex + 1, true, out message, cellToCheckWithOneValue, lstexception);
                    }
                    if (tblExcelColumn != null)
                    {
                        tblExcelColumn = null;
                    }
                    tblExcelColumn = tbl;
                    tblExcelColumn.TableName = tbl.TableName;
                    // Reader messages are shown but do not stop the import; the rows that were
                    // read still go to Import_Hr_Shift_Plan.
                    if (string.Compare(message, string.Empty) != 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(message);
                    }
                }
                // Imports only when the table has rows. A false result shows MSG000066, while
                // success closes the wait window with no message.
                if (tblExcelColumn != null && tblExcelColumn.Rows.Count > 0)
                {
                    try
                    {
                        WaitFrm.SetCaption(MemberType.MSG53536);
                        try
                        {
                            if (bo.Import_Hr_Shift_Plan(tblExcelColumn))
                            {
                                WaitFrm.Hide();
                                WaitFrm.Dispose();
                                this.Cursor = Cursors.Default;
                            }
                            else
                            {
                                WaitFrm.Hide();
                                WaitFrm.Dispose();
                                this.Cursor = Cursors.Default;
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG000066"));
                            }
                        }
                        catch (Exception ex)
                        {
                            WaitFrm.Hide();
                            WaitFrm.Dispose();
                            this.Cursor = Cursors.Default;
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG000066") + ". \n - Error extra: " + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        WaitFrm.Hide();
                        WaitFrm.Dispose();
                        this.Cursor = Cursors.Default;
                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                    }
                }
                else
                {
                    WaitFrm.Hide();
                    WaitFrm.Dispose();
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG000075"));
                }
            }
            catch (System.Exception ex)
            {
                WaitFrm.Hide();
                WaitFrm.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        private void BtnUnlockPlan_Click(object sender, EventArgs e)
        {
            try
            {
                // The security check runs first; any exception it raises skips the lock dialog and
                // is shown as an error.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK,
            GARRERIA.Base.Classes.DataAction.ExecuteAction, "");

                ReportPeriod item = (ReportPeriod)garreriaReportPeriod.ComboBox.SelectedItem;
                // Opens the lock dialog for the selected period's full range with the
                // HR_SG_INYEAR_PLAN lock type.
                HRMUI.PR.FrmPr_Sa_Lock frm = new HRMUI.PR.FrmPr_Sa_Lock(GARRERIAMain, item.DayStart, item.DayEnd, HRMBusiness.PR.Pr_Sa_Lock_Type.HR_SG_INYEAR_PLAN, true);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // On OK, SetColumnLock recomputes which day columns can be edited.
                    bool islock = bo.Check_LockData(bo.Start_day);
                    SetColumnLock();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Sets each of the 31 day columns editable or read-only from Check_LockData for the date
        /// at its offset from the period start. Column i checks start + (i - 1) days, so column 1
        /// is the start date and column 3 is two days later. A true result makes the column
        /// editable.
        /// </summary>
        private void SetColumnLock()
        {
            _isLock = false;
            DateTime daytemp = reportOptionTwo;
            try
            {
                for (int i = 1; i < 32; i+=1)
                {
                    daytemp = reportOptionTwo.AddDays(i - 1);
                            if (bo.Check_LockData(daytemp))
                            {
                                grid.ViewGrid.Columns[MemberType.DAY + "_" + i].OptionsColumn.AllowEdit = true;
                            }
                            else
                            {
                                grid.ViewGrid.Columns[MemberType.DAY + "_" + i].OptionsColumn.AllowEdit = false;
                            }
                }
            }
            catch (Exception ex)
            {
                // The message names the date being checked when the exception was raised; columns
                // before that date keep their new setting.
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG000334") + daytemp.ToShortDateString() + ex.ToString());
            }
        }
    }
}
