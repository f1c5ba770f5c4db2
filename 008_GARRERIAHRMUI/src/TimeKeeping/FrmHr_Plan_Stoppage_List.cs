/*
 * Lists stoppage records in a read-only grid. The records are filtered by an employee code and a
 * start/end date pair that callers pass in and that the user can change through a period combo and
 * two date pickers. The constructors build the grid columns, load the data object and load the
 * layout; the first constructor also preselects the period matching the given dates. The two date
 * fields are the shared state: the period combo and the date pickers write into them, and LoadData
 * copies them, with the employee code, into the Hr_Plan_Stoppage object before reloading. New or
 * edited rows open in FrmHr_Plan_Stoppage_EditDetail.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Plan_Stoppage_List : FrmDataList
    {
        #region private declare variable
        /// <summary>
        /// Set by the first LoadData call and kept afterwards; once it is non-null, LoadData
        /// reloads it with the current filters instead of creating it.
        /// </summary>
        private Hr_Plan_Stoppage mHr_Plan_Stoppage = null;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnRefresh;
        private GARRERIADateCom ctl_End_day;
        private GARRERIADateCom ctl_Start_day;
        private GARRERIASingleComboCom ctl_Period;

        #endregion

        public FrmHr_Plan_Stoppage_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the filter values before InitializeComponent so that LoadData and InitDefalt see
        /// them. InitDefalt runs last because it needs the period combo that InitializeComponent
        /// creates; it then selects the period whose bounds equal the given dates.
        /// </summary>
        public FrmHr_Plan_Stoppage_List(GARRERIAMain ftsmain, string _employee_id, string _employee_name, DateTime _start_date, DateTime _end_date)
            : base(ftsmain, "Quản lý dừng máy")
        {
            reportOptionTwo = _start_date;
            reportPeriodDate = _end_date;
            employeeCode = _employee_id;
            mEmployee_name = _employee_name;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.LoadData();
            base.LoadLayout();
            this.InitDefalt(_start_date, _end_date);
        }
        /// <summary>
        /// Takes a DataTable instead of a title and an employee name, so mEmployee_name stays empty
        /// and is passed empty to the edit form. InitDefalt is not called, so the period combo is
        /// not filled here. The Delete, New and Choice toolbar items are set to always visible
        /// after LoadLayout.
        /// </summary>
        public FrmHr_Plan_Stoppage_List(GARRERIAMain ftsmain, string _employee_id, DataTable datatable, DateTime _start_date, DateTime _end_date)
            : base(ftsmain, datatable)
        {
            reportOptionTwo = _start_date;
            reportPeriodDate = _end_date;
            employeeCode = _employee_id;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.LoadData();
            base.LoadLayout(ftsmain);
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Always;

        }
        #region Constructors

        private string employeeCode = String.Empty;
        private string mEmployee_name = String.Empty;
        /// <summary>
        /// Start of the date filter, exposed as Start_day; defaults to today at midnight.
        /// </summary>
        private DateTime reportOptionTwo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        /// <summary>
        /// End of the date filter, exposed as End_day; defaults to today at midnight.
        /// </summary>
        private DateTime reportPeriodDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

        /// <summary>
        /// Setting this only changes the stored filter; the grid reloads on the next LoadData, such
        /// as a Refresh click.
        /// </summary>
        public DateTime Start_day
        {
            get { return reportOptionTwo; }
            set { reportOptionTwo = value; }
        }

        public DateTime End_day
        {
            get { return reportPeriodDate; }
            set { reportPeriodDate = value; }
        }
        #endregion
        #region private declare function
        /// <summary>
        /// The first call only creates the data object and hands it to the base form as DataObject,
        /// without applying the employee or date filters. Every later call pushes employeeCode and
        /// the two dates into it and reloads.
        /// </summary>
        public override void LoadData()
        {
            if (this.mHr_Plan_Stoppage == null)
            {
                this.DataObject = new Hr_Plan_Stoppage(this.GARRERIAMain, true);
                this.mHr_Plan_Stoppage = (Hr_Plan_Stoppage)this.DataObject;
            }
            else
            {
                this.mHr_Plan_Stoppage.Employee_ID = employeeCode;
                this.mHr_Plan_Stoppage.Start_day = reportOptionTwo;
                this.mHr_Plan_Stoppage.End_day = reportPeriodDate;
                this.mHr_Plan_Stoppage.LoadData();
            }
        }

        /// <summary>
        /// Fills the period combo and picks the period whose DayStart and DayEnd both equal the
        /// given dates; DateTime equality also compares the time of day. Example: with three
        /// periods and the match at index 2, the loop selects 2 and returns; with no match, the
        /// selection stays on index 0.
        /// </summary>
        private void InitDefalt(DateTime date_start, DateTime date_end)
        {
            // hiển thị những kỳ có trong hệ thống
            ArrayList ar = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            this.ctl_Period.Set(ar);
            this.ctl_Period.ComboBox.SelectedIndex = 0;//Hien thi item dau renbevan

            for (int i = 0; i < this.ctl_Period.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)this.ctl_Period.ComboBox.Properties.Items[i];
                if (rp.DayStart == date_start)
                {
                    if (rp.DayEnd == date_end)
                    {
                        this.ctl_Period.ComboBox.SelectedIndex = i;
                        return;

                    }
                }
            }
        }
        /// <summary>
        /// Copies the chosen period's bounds into the filter fields and both date pickers but does
        /// not reload, so the user still has to press Refresh. Only GARRERIAException is passed to
        /// the exception manager; other exceptions propagate.
        /// </summary>
        private void ctl_Period_Change(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod value = (ReportPeriod)this.ctl_Period.ComboBox.SelectedItem;
                reportOptionTwo = value.DayStart;
                reportPeriodDate = value.DayEnd;
                this.ctl_Start_day.DateTime.EditValue = value.DayStart;
                this.ctl_End_day.DateTime.EditValue = value.DayEnd;
            }
            catch (GARRERIAException ftsexcep)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ftsexcep);
            }
        }
       #endregion

        #region refresh
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        /// <summary>
        /// Columns are bound to field info from DataObject, so the data object must exist before
        /// this runs. The lookup combos read their rows from tables held in the same DataSet.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Transaction_id"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Transaction_type_id"), true);

            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_id"), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Employee_name"));

            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Depart_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pay_Group_id"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Position_id"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Group_id"), true, false);

            grid.SetComboMultiColumn(
               DataObject.GetFieldInfo("Hr_Reason_Stoppage_ID"),
               DataObject.DataSet.Tables[Hr_Reason_Stoppage.TableName],
               Hr_Reason_Stoppage.Hr_Reason_Stoppage_ID_FLD,
               Hr_Reason_Stoppage.Hr_Reason_Stoppage_Name_FLD,
               ComboComType.NameOnly,
               true
               );

            grid.SetDateColumn(this.DataObject.GetFieldInfo("Date_data"), "", "");
            // hh:mm tt shows the stoppage start and end as 12-hour clock times with an AM/PM
            // marker.
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("Stoppage_from_date"), "hh:mm tt");
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("Stoppage_to_date"), "hh:mm tt");
            grid.SetNumberColumn(DataObject.GetFieldInfo("Stoppage_time"), 2);
            grid.SetTextColumn(DataObject.GetFieldInfo("GC_Product_Plan_id"));
            // Unit production uses its id field both as the value and as the displayed text.
            grid.SetComboMultiColumn(
            DataObject.GetFieldInfo("Hr_Unit_Pj_ID"),
            DataObject.DataSet.Tables[GC_Unit_Production.TableName],
            GC_Unit_Production.GC_Unit_Production_id_FLD,
            GC_Unit_Production.GC_Unit_Production_id_FLD,
            ComboComType.NameOnly,
            true
                );
            grid.SetComboMultiColumn(
        DataObject.GetFieldInfo("Hr_Unit_Reason_type"),
        Hr_Unit_Reason_Type.GetHrUnitReasonType_Hours(GARRERIAMain));

            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Working_value_stopping"));

            grid.SetTextColumn(DataObject.GetFieldInfo("Description"));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Created_Date"), "MM/dd/yyyy hh:mm:ss tt ");
            //Set color cho từng rowcell trong Gridview

            this.grid.BindData();
            // Each cell of the reason column is coloured in ViewGrid_RowCellStyle.
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ViewGrid_RowCellStyle);
        }
        #endregion

        #region Event
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Any exception, such as a bad colour string or a null colour field, is swallowed so
            // painting continues with the default appearance.
            try
            {
                // Negative handles belong to non-data rows such as the auto filter row, which have
                // no reason value to look up.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == Hr_Reason_Stoppage.Hr_Reason_Stoppage_ID_FLD)
                    {
                        // Rows.Find looks the reason up by the reason table's primary key; if
                        // there is no matching row, the cell keeps its default back colour.
                        DataRow drv = this.DataObject.DataSet.Tables[Hr_Reason_Stoppage.TableName].Rows.Find(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Reason_Stoppage.Hr_Reason_Stoppage_ID_FLD));
                        if (drv != null)
                        {
                            e.Appearance.BackColor = Functions.String2Color((string)drv[Hr_Reason_Stoppage.Color_name_FLD]);
                        }
                    }
                    
                   
                }
            }
            catch { }
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // The grid is read-only, so rows are changed only through the edit detail form; the
            // auto filter row adds per-column filtering.
            grid.ViewGrid.OptionsBehavior.Editable = false;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grid.ViewGrid.ColumnPanelRowHeight = 40;

        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // Only columns whose editor is a plain RepositoryItemTextEdit get custom
                    // headers; other editor types fall through and the grid draws them normally. A
                    // column without an editor throws here, the catch swallows it and Handled
                    // stays false, so the default header is drawn.
                    switch (e.Column.ColumnEdit.GetType().Name)
                    {
                        case "RepositoryItemTextEdit" :
                            // Clearing the inner elements and blanking the caption makes the
                            // painter draw just the header background, and the caption is then
                            // drawn over it by hand.
                            e.Info.InnerElements.Clear();
                            Rectangle r = e.Info.CaptionRect;
                            e.Info.Caption = "";
                            e.Painter.DrawObject(e.Info);

                            // Saving and restoring the graphics state keeps this drawing from
                            // leaving changes on the Graphics object the grid keeps using.
                            GraphicsState state = e.Graphics.Save();
                            StringFormat strformat = new StringFormat();
                            strformat.Trimming = StringTrimming.EllipsisCharacter;
                            // LineLimit and NoWrap keep the caption on a single line.
                            strformat.FormatFlags = strformat.FormatFlags | StringFormatFlags.LineLimit;
                            strformat.FormatFlags = strformat.FormatFlags | StringFormatFlags.NoWrap;
                            e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), r.Location, strformat);
                            e.Graphics.Restore(state);
                            // Handled tells the grid not to draw its own header over the custom
                            // drawing.
                            e.Handled = true;
                            break;
                    }
                }
            }
            catch
            {
            }
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes this form, the current Condition, and the employee code and name to the edit
            // form; mEmployee_name is empty when the DataTable constructor was used.
            frmDataEditDetail = new FrmHr_Plan_Stoppage_EditDetail(GARRERIAMain, this, isnew, true, id, Condition, employeeCode, mEmployee_name);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            // Maps a lookup table name to its dictionary edit form type through GetTypeHRMDic.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #endregion
        #region
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // A picker whose value is not a DateTime, for example a cleared one, leaves the
            // previous filter date in place.
            if (this.ctl_Start_day.DateTime.EditValue is DateTime)
                reportOptionTwo = (DateTime)this.ctl_Start_day.DateTime.EditValue;
            if (this.ctl_End_day.DateTime.EditValue is DateTime)
                reportPeriodDate = (DateTime)this.ctl_End_day.DateTime.EditValue;
            // After construction mHr_Plan_Stoppage is already set, so this reload uses the current
            // employee and date filters.
            LoadData();
        }
        #endregion

        #region Reset Code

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
        /// Builds the filter bar in palBottom, docked under the toolbar, with the start and end
        /// date pickers, the period combo and the Refresh button, and wires the combo's ComboChange
        /// and the button's Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ctl_End_day = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctl_Start_day = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctl_Period = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(988, 78);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 103);
            this.palMain.Size = new System.Drawing.Size(988, 478);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(998, 603);
            // 
            // palBottom
            // 
            this.palBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palBottom.Controls.Add(this.btnRefresh);
            this.palBottom.Controls.Add(this.ctl_End_day);
            this.palBottom.Controls.Add(this.ctl_Start_day);
            this.palBottom.Controls.Add(this.ctl_Period);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 78);
            this.palBottom.Size = new System.Drawing.Size(988, 25);
            // 
            // palRight
            // 
            this.palRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palRight.Location = new System.Drawing.Point(997, 0);
            this.palRight.Size = new System.Drawing.Size(1, 603);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(992, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 603);
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Location = new System.Drawing.Point(565, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(94, 20);
            this.btnRefresh.TabIndex = 14;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ctl_End_day
            // 
            this.ctl_End_day.BackColor = System.Drawing.Color.Transparent;
            this.ctl_End_day.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctl_End_day.HelpText = "";
            this.ctl_End_day.IsChanged = false;
            this.ctl_End_day.LabelLength = 150;
            this.ctl_End_day.LabelText = "Denngày";
            this.ctl_End_day.Location = new System.Drawing.Point(232, 1);
            this.ctl_End_day.Name = "ctl_End_day";
            this.ctl_End_day.Size = new System.Drawing.Size(153, 22);
            this.ctl_End_day.TabIndex = 4;
            this.ctl_End_day.Text = "Denngày";
            // 
            // ctl_Start_day
            // 
            this.ctl_Start_day.BackColor = System.Drawing.Color.Transparent;
            this.ctl_Start_day.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctl_Start_day.HelpText = "";
            this.ctl_Start_day.IsChanged = false;
            this.ctl_Start_day.LabelLength = 150;
            this.ctl_Start_day.LabelText = "Từngày";
            this.ctl_Start_day.Location = new System.Drawing.Point(29, 1);
            this.ctl_Start_day.Name = "ctl_Start_day";
            this.ctl_Start_day.Size = new System.Drawing.Size(153, 22);
            this.ctl_Start_day.TabIndex = 3;
            this.ctl_Start_day.Text = "Từngày";
            // 
            // ctl_Period
            // 
            this.ctl_Period.BackColor = System.Drawing.Color.Transparent;
            this.ctl_Period.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctl_Period.HelpText = "";
            this.ctl_Period.LabelLength = 80;
            this.ctl_Period.LabelText = "Kỳ";
            this.ctl_Period.Location = new System.Drawing.Point(390, 1);
            this.ctl_Period.Name = "ctl_Period";
            this.ctl_Period.Size = new System.Drawing.Size(167, 22);
            this.ctl_Period.TabIndex = 1;
            this.ctl_Period.Text = "Kỳ";
            this.ctl_Period.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.ctl_Period_Change);
            // 
            // FrmHr_Plan_Stoppage_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 603);
            this.Name = "Quản lý dừng máy";
            this.Text = "Quản lý dừng máy";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
