/*
 * Shows and edits rows of the Pr_Step_Item_Price_V1 data object in a grid, filtered by a month
 * chosen in the period combo and a work-area value chosen in cbWork_Area. Both choices are held in
 * reportOptionTwo, reportPeriodDate and ID_Code and copied into the data object before each
 * reload. The constructor matches the given date to a month period, binds the work-area combo,
 * creates the data object, then builds the grid columns and layout. Changing either combo or
 * pressing btn2 goes through updateCC, which asks CheckChanged about pending edits and reloads
 * only once LoadData has created ParaSQL. The other two buttons add rows picked in a selection
 * dialog or copy data from another chosen period for the current work area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Linq;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.Base;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Step_Item_Price_V1_EditList : FrmDataEditList
    {
        /// <summary>
        /// Stays null until the first LoadData call, which creates it and also stores it as the
        /// base DataObject.
        /// </summary>
        private Pr_Step_Item_Price_V1 dtObj;
        /// <summary>
        /// Start and end of the period on screen: first the constructor arguments, then replaced by
        /// the period FormatPeriod matches and by every later period change.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today, reportPeriodDate = DateTime.Today;
        private System.ComponentModel.IContainer components;
        private GARRERIAComboCom cbWork_Area;
        private GARRERIAButton btn1;
        private GARRERIAButton btn2;
        /// <summary>
        /// Text of the work-area combo's current value, passed to the data object as Item_ID; it
        /// stays empty while the combo has no value.
        /// </summary>
        private string ID_Code = string.Empty;



        private GARRERIASingleComboCom period;
        private GARRERIAButton btnCopyPrice;

        public FrmPr_Step_Item_Price_V1_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The order matters: FormatPeriod fixes the dates before any load, and BindGrid reads
        /// dtObj.DataSet, so it must follow LoadData.
        /// </summary>
        public FrmPr_Step_Item_Price_V1_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            this.reportOptionTwo = day_start;
            this.reportPeriodDate = day_end;

            InitializeComponent();

            FormatPeriod(day_start, day_end);
            SetControls();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public void BindGrid()
        {
            // Every column below is looked up through dtObj.GetFieldInfo, so the data object and
            // its DataSet must exist before this runs.
            grid.CreateGrid(dtObj.DataSet, dtObj.DataTable, dtObj.TableName);
            grid.SetTextColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.WORK_AREA), false, false);

            grid.SetDateColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.DAY_START), string.Empty, string.Empty);
            grid.SetDateColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.DAY_END), string.Empty, string.Empty);

            grid.SetTextColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.ITEM_ID), false, false);
            // ITEM_ID is set up twice: first as a text column, then as a combo over the PR_ITEM
            // table, which must already be in dtObj.DataSet, using ID_CODE for both value and
            // display.
            grid.SetComboMultiColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.ITEM_ID), dtObj.DataSet.Tables[AppTables.PR_ITEM], PR_ITEMTable.ID_CODE, PR_ITEMTable.ID_CODE, GARRERIA.Base.Controls.ComboComType.NameOnly, true);

            grid.SetTextColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.NET_PERCENT), false, false);
            grid.SetTextColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.GROUP_ITEM_ID), false, false);
            grid.SetTextColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.GROUP_ITEM_NAME), false, false);

            grid.SetTextColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.ITEM_ID_DEPEND), false, false);
            grid.SetTextColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.ITEM_ID_DEPEND_NAME), false, false);

            grid.SetNumberColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.PRICE));
            grid.SetNumberColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.QTY_ITEM_NORM_DAY));

            grid.SetTextColumn(dtObj.GetFieldInfo(Pr_Step_Item_Price_V1Table.REMARK));
            grid.BindData();
        }
        /// <summary>
        /// Works in two phases: the first call only creates the data object, and each later call
        /// fills its parameters and loads rows.
        /// </summary>
        public override void LoadData()
        {
            if (dtObj == null)
            {
                this.DataObject = new Pr_Step_Item_Price_V1(GARRERIAMain);
                dtObj = this.DataObject as Pr_Step_Item_Price_V1;
            }
            else
            {
                // ParaSQL is created only while FormName is still empty, so after the first load
                // later calls reuse it; updateCC keeps its date entries current.
                if (string.Equals(dtObj.FormName, string.Empty))
                {
                    this.dtObj.FormName = this.Name;
                    dtObj.ParaSQL = new Hashtable();
                    dtObj.ParaSQL.Add("@Day_Start", Format.GetText(reportOptionTwo.ToString("yyyyMMdd"), ""));
                    dtObj.ParaSQL.Add("@Day_End", Format.GetText(this.reportPeriodDate.ToString("yyyyMMdd"), ""));
                }

                dtObj.Day_Start = this.reportOptionTwo;
                dtObj.Day_End = this.reportPeriodDate;
                dtObj.Item_ID = ID_Code;
                dtObj.LoadData();
            }
        }
        public override void SetControls()
        {
            // Fills the work-area combo from the HR_WORK_AREA table in the data object's DataSet,
            // using ID_CODE as both value and display.
            cbWork_Area.Set(GARRERIAMain, HRTable.HR_WORK_AREA, dtObj.DataSet, PR_ITEMTable.ID_CODE, PR_ITEMTable.ID_CODE, GARRERIA.Base.Controls.ComboComType.NameOnly, true);

            // With no rows the combo keeps no selection and ID_Code keeps its previous value,
            // which is empty on first use.
            if (dtObj.DataSet.Tables[HRTable.HR_WORK_AREA].Rows.Count > 0)
            {
                cbWork_Area.SetValue(dtObj.DataSet.Tables[HRTable.HR_WORK_AREA].Rows[0][PR_ITEMTable.ID_CODE]);
                ID_Code = cbWork_Area.ComboBox.EditValue.ToString();
                dtObj.Item_ID = ID_Code;
            }
        }
        /// <summary>
        /// Example: for any date in a month whose start and end equal a loaded period's DayStart
        /// and DayEnd, that period is selected and its dates replace both fields; if none matches,
        /// index 0 stays selected but the fields keep the constructor's dates.
        /// </summary>
        private void FormatPeriod(DateTime date_Value, DateTime dateEnd)
        {
            // Loads the month ReportPeriods
            // and fills the combo box with them.
            ArrayList p = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);

            period.Set(p);

            // Select the first period by default.
            period.ComboBox.SelectedIndex = 0;

            DateTime dt_start, dt_end;
            dt_start = Functions.DayStartOfMonth(date_Value.Month, date_Value.Year);
            dt_end = Functions.DayEndOfMonth(date_Value.Month, date_Value.Year);


            // Loops through all of the combo box's items,
            // setting the index and return dates
            // if the current ReportPeriod is the month of the given date.
            int i = 0;
            // Stops at the first match, so with duplicate periods the earliest one wins.
            while (i < period.ComboBox.Properties.Items.Count)
            {
                ReportPeriod currentPeriod = (ReportPeriod)period.ComboBox.Properties.Items[i];

                if (dt_start == currentPeriod.DayStart)
                    if (dt_end == currentPeriod.DayEnd)
                    {

                        period.ComboBox.SelectedIndex = i;

                        this.reportOptionTwo = currentPeriod.DayStart;
                        this.reportPeriodDate = currentPeriod.DayEnd;

                        break;
                    }
                i += 1;
            }
        }

        private void cbWork_Area_ComboChange(object sender, EventArgs e)
        {
            // A null value, such as a cleared combo, is ignored and leaves the grid and ID_Code
            // unchanged.
            if (this.cbWork_Area.ComboBox.EditValue != null)
            {
                ID_Code = this.cbWork_Area.ComboBox.EditValue.ToString();
                if (this.dtObj.DataTable != null)
                {
                    // The rows are cleared before updateCC asks about pending edits.
                    this.dtObj.DataTable.Clear();
                }
                updateCC();
            }
        }
        private void updateCC()
        {
            // A Cancel from CheckChanged stops the reload, so neither the dates nor Item_ID on the
            // data object are updated.
            if (CheckChanged() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            if (this.cbWork_Area.ComboBox.EditValue != null)
            {
                ID_Code = this.cbWork_Area.ComboBox.EditValue.ToString();
            }
            // ParaSQL is null until LoadData's second phase has run, and until then this method
            // only refreshes ID_Code.
            if (this.dtObj.ParaSQL != null)
            {
                this.dtObj.ParaSQL["@Day_Start"] = Format.GetText(reportOptionTwo.ToString("yyyyMMdd"), "");
                this.dtObj.ParaSQL["@Day_End"] = Format.GetText(this.reportPeriodDate.ToString("yyyyMMdd"), "");

                dtObj.Day_Start = this.reportOptionTwo;
                dtObj.Day_End = this.reportPeriodDate;
                dtObj.Item_ID = ID_Code;
                dtObj.LoadData();
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hides the toolbar's New button; rows are added through the dialog buttons instead.
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Bound to btn2 in InitializeComponent; it only reloads the current period and work area
        /// and shows the full exception text on failure.
        /// </summary>
        private void btnAdd2_Click(object sender, EventArgs e)
        {
            try
            {
                updateCC();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Bound to btn1 in InitializeComponent.
        /// </summary>
        private void btnCopyItem_Click(object sender, EventArgs e)
        {

            FrmGetPeriod frmPeriodDetail = new FrmGetPeriod(GARRERIAMain);

            if (frmPeriodDetail.ShowDialog() == DialogResult.OK)
            {

                // Copies only when both dates differ from the shown period. Example: a chosen
                // period with the same DayStart but a different DayEnd fails this test and shows
                // the error message instead.
                if (frmPeriodDetail.Period.DayStart != reportOptionTwo && frmPeriodDetail.Period.DayEnd != reportPeriodDate)
                {
                    dtObj.CopyData(frmPeriodDetail.Period.DayStart, frmPeriodDetail.Period.DayEnd, ID_Code);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HRMessages.PEOPLE_SELECTED_OUTSIDE_DATE));
                    return;
                }

            }
        }

        /// <summary>
        /// Only GARRERIAException is handed to the background handler. Any other exception still
        /// reaches the caller.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Bound to btnCopyPrice in InitializeComponent; the dialog is opened with the current
        /// period start.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSelectItemSep frm = new FrmSelectItemSep(GARRERIAMain, reportOptionTwo);
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    List<DataRow> lstRow = frm.RetRowList;

                    // The dialog's returned rows and its dateWork are passed on together to
                    // AddNewListRows.
                    dtObj.AddNewListRows(lstRow, frm.dateWork);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Only a GARRERIAException is handled here; any other exception still reaches the caller.
        /// </summary>
        private void period_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod currentPeriod = (ReportPeriod)period.ComboBox.SelectedItem;
                this.reportOptionTwo = currentPeriod.DayStart;
                this.reportPeriodDate = currentPeriod.DayEnd;

                // FormatPeriod sets the selection in the constructor before LoadData has created
                // dtObj, so this check keeps a change raised then from reaching updateCC.
                if (dtObj != null)
                {
                    updateCC();

                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Event wiring here does not follow the handler names: btn1 runs btnCopyItem_Click, btn2
        /// runs btnAdd2_Click, and btnCopyPrice runs btnAdd_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Step_Item_Price_V1_EditList));
            this.cbWork_Area = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btn1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.period = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnCopyPrice = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 106);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1396, 274);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 380);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1396, 2);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1396, 2);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.btnCopyPrice);
            this.groupTop.Controls.Add(this.btn1);
            this.groupTop.Controls.Add(this.btn2);
            this.groupTop.Controls.Add(this.cbWork_Area);
            this.groupTop.Controls.Add(this.period);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1396, 98);
            // 
            // cbWork_Area
            // 
            this.cbWork_Area.BackColor = System.Drawing.Color.Transparent;
            this.cbWork_Area.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbWork_Area.HelpText = "";
            this.cbWork_Area.IsChanged = false;
            this.cbWork_Area.LabelText = "A";
            this.cbWork_Area.Location = new System.Drawing.Point(447, 13);
            this.cbWork_Area.Margin = new System.Windows.Forms.Padding(8);
            this.cbWork_Area.Name = "cbWork_Area";
            this.cbWork_Area.Size = new System.Drawing.Size(616, 34);
            this.cbWork_Area.TabIndex = 4;
            this.cbWork_Area.Text = "A";
            this.cbWork_Area.ComboChange += new System.EventHandler(this.cbWork_Area_ComboChange);
            // 
            // btn1
            // 
            this.btn1.HelpText = "";
            this.btn1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn1.ImageOptions.Image")));
            this.btn1.Location = new System.Drawing.Point(1160, 13);
            this.btn1.Margin = new System.Windows.Forms.Padding(8);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(223, 42);
            this.btn1.TabIndex = 2;
            this.btn1.Text = "Thêm Item";
            this.btn1.ToolTip = "Thêm công đoạn";
            this.btn1.Click += new System.EventHandler(this.btnCopyItem_Click);
            // 
            // btn2
            // 
            this.btn2.HelpText = "";
            this.btn2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn2.ImageOptions.Image")));
            this.btn2.Location = new System.Drawing.Point(812, 55);
            this.btn2.Margin = new System.Windows.Forms.Padding(8);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(251, 42);
            this.btn2.TabIndex = 1;
            this.btn2.Text = "Thêm Item phòng kỹ thuật";
            this.btn2.ToolTip = "Thêm công đoạn phòng kỹ thuật";
            this.btn2.Click += new System.EventHandler(this.btnAdd2_Click);
            // 
            // period
            // 
            this.period.BackColor = System.Drawing.Color.Transparent;
            this.period.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.period.HelpText = "";
            this.period.LabelText = "Chọn tháng";
            this.period.Location = new System.Drawing.Point(8, 13);
            this.period.Margin = new System.Windows.Forms.Padding(8);
            this.period.Name = "period";
            this.period.Size = new System.Drawing.Size(429, 34);
            this.period.TabIndex = 15;
            this.period.Text = "Chọn tháng";
            this.period.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.period_ComboChange);
            // 
            // btnCopyPrice
            // 
            this.btnCopyPrice.HelpText = "";
            this.btnCopyPrice.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyPrice.ImageOptions.Image")));
            this.btnCopyPrice.Location = new System.Drawing.Point(1069, 55);
            this.btnCopyPrice.Margin = new System.Windows.Forms.Padding(8);
            this.btnCopyPrice.Name = "btnCopyPrice";
            this.btnCopyPrice.Size = new System.Drawing.Size(314, 42);
            this.btnCopyPrice.TabIndex = 7;
            this.btnCopyPrice.Text = "Copy kinh phí trong kế hoạch";
            this.btnCopyPrice.ToolTip = "Copy kinh phí trong kế hoạch";
            this.btnCopyPrice.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FrmPr_Step_Item_Price_V1_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1396, 577);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmPr_Step_Item_Price_V1_EditList";
            this.Text = "DANH SÁCH CÔNG ĐOẠN SẢN XUẤT";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
