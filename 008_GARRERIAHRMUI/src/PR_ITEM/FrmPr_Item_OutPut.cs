/*
 * Shows, for one item, one organization and one pay period, a banded grid of per-employee output
 * and lets the user edit it, save it, export it or print it. The constructor fixes the order: it
 * stores the period, item, organization and salary type, picks the matching period in the combo,
 * builds the Pr_Item_Output business object, lays out bands and columns from that object's
 * DataSet, then styles and hides columns. That business object is the single shared state: the
 * grid binds to its DataSet, and every button handler, save and cell edit works through it. After
 * any cell edit, the rate bonus box is recomputed from it.
 */
namespace GARRERIA.HRMUI.PR_ITEM
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Forms;
    using GARRERIA.HRMBusiness;
    using GARRERIA.HRMBusiness.PR_ITEM;

    /// <summary>
    /// Summary description for FrmPR_Item_OutPut.
    /// </summary>
	public partial class FrmPr_Item_OutPut : FrmBaseForm
	{
		#region Variables

        private IContainer components;
        private GARRERIAGroupBox groupBox1;
        private GARRERIAButton garreriaButton7;
        private GARRERIAButton garreriaButton1;
        private GARRERIASingleComboCom cboMonth;
        /// <summary>
        /// Start of the pay period; the full constructor sets it from day_start, and it is passed
        /// on to the business object, the detail form, the employee picker and the print form.
        /// </summary>
        private System.DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the pay period, set from day_end and passed along with reportOptionTwo wherever a
        /// date range is needed.
        /// </summary>
        private System.DateTime reportPeriodDate = DateTime.Today;
        protected GARRERIADataGridAdvance grid;
        private GARRERIAButton garreriaButton2;
        private GARRERIAButton garreriaButton5;
        private GARRERIAButton garreriaButton3;
        /// <summary>
        /// Business object holding the DataSet behind the grid; created in LoadData, so it stays
        /// null when only the parameterless constructor runs.
        /// </summary>
        private Pr_Item_Output pr_product_step;
        private GARRERIATextCom txtTotal_Amount;
        private GARRERIATextCom txtOrganization;
        /// <summary>
        /// Item key; when it is empty, LoadDataGridView builds no grid and cmdPrint_Click does
        /// nothing.
        /// </summary>
        private string item_id = string.Empty;
        /// <summary>
        /// Organization key; cmdPrint_Click also requires it to be non-empty before it prints.
        /// </summary>
        private string organization_id = string.Empty;
        private GARRERIAButton btnDelete_All;
        private GARRERIAButton btnAddAll;
        private GARRERIANumericCom numberR;
        private GARRERIANumericCom numberB;
        private bool isAction = false;
        /// <summary>
        /// Salary type handed both to the business object constructor and to NewUpdateData when
        /// saving.
        /// </summary>
        private string salarytype = string.Empty;
        private GARRERIACheckCom chk_ForCustomer;
		#endregion

		#region Constructors & Destructors

		/// <summary>
		/// Designer-only constructor: no period, item or business object is loaded, and the key
		/// fields stay empty.
		/// </summary>
		public FrmPr_Item_OutPut()
		{
			InitializeComponent();
		}

        /// <summary>
        /// day_start and day_end must match a loaded period exactly for the combo to show it;
        /// otherwise the first period stays selected.
        /// </summary>
        public FrmPr_Item_OutPut(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string item_id, string pr_organization_id, bool isdlg, string salarytype) 
			: base(ftsmain, isdlg)
		{
			InitializeComponent();
            this.reportOptionTwo = day_start;
            this.reportPeriodDate = day_end;
            this.item_id = item_id;
            this.organization_id = pr_organization_id;
            this.salarytype = salarytype;

            // groupBox is docked Fill and groupBox1 is docked Top; bringing the grid's box to the
            // front makes it dock last, so it fills the space left below the top panel.
            groupBox.BringToFront();
            LoadPeriodSalary(day_start, day_end);
            // LoadData must run before the grid calls and the name lookups below, because each of
            // them dereferences pr_product_step.
            LoadData();
            LoadDataGridView();
            // ConfigGrid runs even when item_id is empty and no columns were built; it then only
            // sets view options.
            ConfigGrid();

            // Both text boxes only display names resolved by the business object and are made
            // read-only, as is the period combo, so this form cannot change item, organization or
            // period.
            this.txtTotal_Amount.Textbox.EditValue = pr_product_step.GetItemName();
            this.txtOrganization.Textbox.EditValue = pr_product_step.GetOrganizationName();
            this.txtTotal_Amount.Textbox.Properties.ReadOnly = true;
            this.txtOrganization.Textbox.Properties.ReadOnly = true;
            this.cboMonth.ComboBox.Properties.ReadOnly = true;
            this.numberB.NumericTextBox.EditValue = this.pr_product_step.SalaryBonus;
            // The same rate bonus is recomputed in grid_ValidatingEditor after every committed
            // cell edit.
            this.numberR.NumericTextBox.EditValue = pr_product_step.GetRateBonus();
            
            // Sets the decimal places of the rate bonus box to the application-wide money rounding
            // setting, after its value is assigned.
            this.numberR.SetDecimalPlace(GARRERIAMain.RoundMoneyNumber); 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal (disposing true) releases the designer container; the base
            // class always gets the call.
            if (disposing)
                if (components != null)
                {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }

		#endregion

		#region Private Function

        /// <summary>
        /// Tải thông tin kỳ lương
        /// </summary>
        /// <param name="day_start">Ngày bắt đầu</param>
        /// <param name="day_end">Ngày kết thúc</param>
        private void LoadPeriodSalary(DateTime day_start, DateTime day_end)
        {
            //Config kỳ lương
            ArrayList lsPeriod = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
            // The combo is filled from every period the loader returns for the application, and
            // the first is selected as a fallback.
            this.cboMonth.Set(lsPeriod);
            this.cboMonth.ComboBox.SelectedIndex = 0;
            // Linear search for the period whose DayStart and DayEnd both equal the constructor
            // dates; DateTime equality includes the time of day. Example: with three periods where
            // only the third matches, the loop stops at sel 2 and selects it; with no match, index
            // 0 stays selected.
            int sel = 0;
            while (sel < this.cboMonth.ComboBox.Properties.Items.Count)
            {
                ReportPeriod period = (ReportPeriod)this.cboMonth.ComboBox.Properties.Items[sel];
                if (period.DayStart == day_start)
                {
                    if (period.DayEnd == day_end)
                    {
                        this.cboMonth.ComboBox.SelectedIndex = sel;
                        break;
                    }
                }
                sel = sel + 1;
            }
        }

        /// <summary>
        /// Tải dữ liệu
        /// </summary>
        private void LoadData()
        {
            // Builds the business object that loads the data for this period, item, organization
            // and salary type; every later grid and button step reads from it.
            this.pr_product_step = new Pr_Item_Output(base.GARRERIAMain, this.reportOptionTwo, this.reportPeriodDate, this.item_id, this.organization_id, this.salarytype);
        }

        private void cmdCloseAfter()
        {
        }

        /// <summary>
        /// Tải dữ liệu lên lưới
        /// </summary>
        private void LoadDataGridView()
        {
            // The old binding is cleared first; with an empty item_id nothing is rebound, so the
            // grid stays empty.
            this.grid.DataSource = null;
            if (this.item_id.Length > 0)
            {
                // Binds the grid to the Pr_Item_Output table inside the business object's DataSet,
                // so edits in the grid go straight into that DataSet.
                grid.CreateGrid(
                   this.pr_product_step.DataSet,
                   this.pr_product_step.DataSet.Tables[GARRERIAConstant.TableName.Pr_Item_Output],
                   GARRERIAConstant.TableName.Pr_Item_Output);

                // Band named by the Salary_Id constant, fixed on the left at width 200, with its
                // caption hidden; it holds the employee column set further down.
                GridBand tblBandInfo = grid.CreateBand(GARRERIAConstant.ColumnName.Salary_Id, base.GARRERIAMain.ResourceManager.GetString(GARRERIAConstant.FieldName.Employee), true);
                tblBandInfo.AppearanceHeader.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                tblBandInfo.AppearanceHeader.Options.UseFont = true;
                tblBandInfo.AppearanceHeader.Options.UseTextOptions = true;
                tblBandInfo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                tblBandInfo.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;

                tblBandInfo.OptionsBand.FixedWidth = false;
                tblBandInfo.RowCount = 1;
                tblBandInfo.Fixed = FixedStyle.Left;
                tblBandInfo.Width = 200;
                tblBandInfo.OptionsBand.ShowCaption = false;

                // Second left-fixed band, width 50, with its caption hidden, for the output item
                // money column.
                GridBand tblBandMoney = grid.CreateBand(GARRERIAConstant.ColumnName.Output_Item_Money, base.GARRERIAMain.ResourceManager.GetString(GARRERIAConstant.FieldName.SalaryIncome), true);
                tblBandMoney.AppearanceHeader.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                tblBandMoney.AppearanceHeader.Options.UseFont = true;
                tblBandMoney.AppearanceHeader.Options.UseTextOptions = true;
                tblBandMoney.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                tblBandMoney.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                tblBandMoney.OptionsBand.FixedWidth = false;
                tblBandMoney.Fixed = FixedStyle.Left;
                tblBandMoney.Width = 50;
                tblBandMoney.OptionsBand.ShowCaption = false;


                #region Config for field Production_Step

                // One band per production step row that is not marked Deleted, named by the
                // trimmed step id. That name is the key used to find the band in the column loop
                // below and in the step table lookup in ConfigGrid.
                foreach (DataRow row in this.pr_product_step.DataSet.Tables[GARRERIAConstant.TableName.Pr_Production_Step].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        string name = row[GARRERIAConstant.ColumnName.Production_Step_ID].ToString().Trim();

                        GridBand TBN = grid.CreateBand(name, this.pr_product_step.GetProduction_Step_Name(row[GARRERIAConstant.ColumnName.Production_Step_ID].ToString().Trim()), true);
                        TBN.AppearanceHeader.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                        TBN.AppearanceHeader.Options.UseFont = true;
                        TBN.AppearanceHeader.Options.UseTextOptions = true;
                        TBN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                        TBN.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                        TBN.AppearanceHeader.ForeColor = Color.Black;
                        TBN.Width = 200;
                    }
                }
                #endregion
                #region Config for field Total Money
                // Total band fixed on the right; it receives the Total_Amount, R2 and R1_R columns
                // added after the step columns.
                GridBand tblBandTotal = grid.CreateBand(GARRERIAConstant.TableName.Sum_Total, base.GARRERIAMain.ResourceManager.GetString(GARRERIAConstant.FieldName.Sum_Total), true);
                tblBandTotal.AppearanceHeader.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                tblBandTotal.AppearanceHeader.Options.UseFont = true;
                tblBandTotal.AppearanceHeader.Options.UseTextOptions = true;
                tblBandTotal.AppearanceHeader.ForeColor = Color.Black;
                tblBandTotal.Fixed = FixedStyle.Right;
                tblBandTotal.Width = 50;
                tblBandTotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                tblBandTotal.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                #endregion

                // Fixed text columns are placed after the bands exist, because each SetTextColumn
                // call takes its target band.
                grid.SetTextColumn(
                    this.pr_product_step.GetFieldInfo(GARRERIAConstant.ColumnName.Output_Item_Money),
                    false,
                    tblBandMoney,
                    0,
                    0);
                grid.SetTextColumn(
                    this.pr_product_step.GetFieldInfo(GARRERIAConstant.ColumnName.Salary_Id),
                    false,
                    tblBandInfo,
                    0,
                    0);

                // For each step row, the band is looked up by the trimmed step id, and the number
                // column whose field name is the PR_PRODUCTION_STEP prefix plus that id is put in
                // it. Deleted rows are skipped, matching the band loop above, so no column is
                // placed for a band that was never created.
                foreach (DataRow row in this.pr_product_step.DataSet.Tables[GARRERIAConstant.TableName.Pr_Production_Step].Rows)
                {
                    GridBand stepBand = this.grid.ViewAdv.Bands[row[GARRERIAConstant.ColumnName.Production_Step_ID].ToString().Trim()];
                    if (row.RowState != DataRowState.Deleted)
                    {
                        string name_field = GARRERIAConstant.ColumnPrefix.PR_PRODUCTION_STEP + row[GARRERIAConstant.ColumnName.Production_Step_ID].ToString().Trim();
                        grid.SetNumberColumn(
                            this.pr_product_step.GetFieldInfo(name_field),
                            0,
                            stepBand,
                            0,
                            0);
                    }
                }

                // The three total columns all go into the same right-fixed band, in the order
                // Total_Amount, R2, R1_R.
                string total1 = GARRERIAConstant.ColumnName.Total_Amount;
                grid.SetNumberColumn(
                    this.pr_product_step.GetFieldInfo(total1),
                    0,
                    tblBandTotal,
                    0,
                    0);

                string total3 = GARRERIAConstant.ColumnName.R2;
                grid.SetNumberColumn(
                    this.pr_product_step.GetFieldInfo(total3),
                    0,
                    tblBandTotal,
                    0,
                    0);

                string total4 = GARRERIAConstant.ColumnName.R1_R;
                grid.SetNumberColumn(
                    this.pr_product_step.GetFieldInfo(total4),
                    0,
                    tblBandTotal,
                    0,
                    0);
                // Binding happens after all bands and columns are defined, and the event handlers
                // are attached only after that.
                grid.BindData();
                #region Event
                // These subscriptions run once, because this method is called only from the
                // constructor; a second call would attach each handler again.
                this.grid.ViewAdv.CustomColumnDisplayText +=
                    new CustomColumnDisplayTextEventHandler(grdvTotal_CustomColumnDisplayText);

                ((GridView)grid.ViewAdv).CustomSummaryCalculate +=
                    new CustomSummaryEventHandler(Form10006_01_CustomSummaryCalculate);

                ((BaseView)grid.ViewAdv).ValidatingEditor +=
                    new BaseContainerValidateEditorEventHandler(grid_ValidatingEditor);

                ((BaseView)grid.ViewAdv).DoubleClick +=
                    new EventHandler(grid_DoubleClick);
                #endregion
            }
        }
        #region Nếu double click vào field số thì mở form chi tiết lên xem
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            // Reads Salary_Id from the focused row, whatever cell was clicked. Convert.ToString
            // turns a null cell into an empty string, so a row without an employee opens nothing.
            string Employee_ID = Convert.ToString(((ColumnView)this.grid.ViewAdv).GetFocusedRowCellValue(GARRERIAConstant.ColumnName.Salary_Id));
            if (Employee_ID.Length > 0)
            {
                // Opens the per-employee detail for this period, item and organization as a modal
                // dialog; its result is not used, and the grid is not reloaded afterwards.
                FrmPrItem_OutPutDetail frmi = new FrmPrItem_OutPutDetail(base.GARRERIAMain, this.reportOptionTwo, this.reportPeriodDate, this.item_id, this.organization_id, Employee_ID);
                DialogResult rsr = frmi.ShowDialog();
            }
        }
        #endregion
        #region Nếu nhấn cho KL Kiếm được =0 thì hiện trống
        private void grid_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // sender is cast to GridView; a view of another type throws InvalidCastException,
                // which the general catch below passes to the exception manager.
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                DevExpress.XtraEditors.BaseEdit edit = view.ActiveEditor;

                // Only plain text-style editors are handled; lookup and date editors fall through
                // untouched, even though they derive from TextEdit.
                if (!(view.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
                    && !(view.ActiveEditor is DevExpress.XtraEditors.DateEdit)
                    && view.ActiveEditor is DevExpress.XtraEditors.TextEdit
                    && edit != null)
                {
                    //Check xem con tro phai tren colum ho tro
                    if ((view.FocusedColumn != null))
                    {
                        // A negative FocusedRowHandle means a group row or the new-item row, which
                        // have no data row to write to.
                        if ((view.FocusedRowHandle >= 0))
                        {
                            DevExpress.XtraGrid.Columns.GridColumn tbg = (DevExpress.XtraGrid.Columns.GridColumn)view.FocusedColumn;
                            int rowHandle = view.FocusedRowHandle;
                            GARRERIA.Base.Controls.GARRERIADataGridAdvance lsg = (GARRERIA.Base.Controls.GARRERIADataGridAdvance)(view.GridControl);

                            // A cleared cell (null value) is stored as 0 both in the data and in
                            // the focused cell, so the row never holds null;
                            // grdvTotal_CustomColumnDisplayText then shows that 0 as blank.
                            if (e.Value == null) {
                                lsg.SetValue(rowHandle, tbg.FieldName, 0);
                                ((ColumnView)this.grid.ViewAdv).SetFocusedRowCellValue(tbg, 0);
                            }
                            else {
                                lsg.SetValue(rowHandle, tbg.FieldName, e.Value);
                            }
                            // Commits the pending edit on the bound table's current row, so that
                            // GetRateBonus on the next line reads the new value and not the
                            // previous one.
                            this.BindingContext[this.pr_product_step.DataSet, this.pr_product_step.TableName].EndCurrentEdit();
                            // Recomputes the rate bonus box from the data after each committed
                            // edit; the business object's edit is then closed.
                            numberR.NumericTextBox.EditValue = pr_product_step.GetRateBonus();
                            ((ObjectBase)this.pr_product_step).EndEdit();
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Errors are not rethrown; they go to the application exception manager, and the
                // editor value is neither cancelled nor flagged invalid.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #region Tính tổng trong 1 dòng
        private void Form10006_01_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            if (e.IsTotalSummary)
            {
                decimal total1 = 0;
                decimal total2 = 1;
                decimal total3 = 0;

                e.TotalValue = (total1 - total2) * total3;
                e.TotalValueReady = true;
            }
        }
        #endregion
        #region Tô màu band cha
        private void grdViewBandedViewdataGridView_CustomDrawBandHeader(object sender, RowObjectCustomDrawEventArgs e)
        {
            //Tô màu trên header bandHead nhận vào
            Brush brush = e.Cache.GetGradientBrush(e.Bounds, Color.Cornsilk, Color.DarkKhaki, LinearGradientMode.Horizontal);
            e.Graphics.FillRectangle(brush, e.Bounds);
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Flat);
            e.Handled = true;
        }
        #endregion
        #region Tô màu footer
        private void grdViewBandedViewdataGridView_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            Brush brush = e.Cache.GetGradientBrush(e.Bounds, Color.Wheat, Color.FloralWhite, LinearGradientMode.Horizontal);

            Rectangle r = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Flat);
            r.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, r);

            r.Inflate(-3, -1);
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText, r);
            e.Handled = true;
        }
        #endregion
        #region ẩn 0 trên field có tắt show quicksumary
        private void grdvTotal_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                // Blanks the display text of every zero cell except in the Salary_Id and
                // Output_Item_Money columns; the stored value stays 0, so sums are unchanged.
                // Example: a step column holding 0 shows blank, while 12 stays visible.
                if (e.Column.FieldName != GARRERIAConstant.ColumnName.Salary_Id)
                {
                    if (e.Column.FieldName != GARRERIAConstant.ColumnName.Output_Item_Money)
                    {
                        // A value Convert.ToDecimal cannot convert, such as DBNull or non-numeric
                        // text, throws; the empty catch swallows it and the default text is kept.
                        // A null value converts to 0 and is blanked.
                        if (Convert.ToDecimal(e.Value) == decimal.Zero)
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                }
            }
            catch
            { }
        }
        #endregion

        private void ConfigStepColumns()
        {
            // Runs from ConfigGrid and again after each save, so step captions show the latest
            // prices.
            foreach (BandedGridColumn col in this.grid.ViewAdv.Columns)
            {
                col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                // Columns whose names appear in the comma-separated list (Item_output_ID,
                // Production_Step_ID) get only the header font and alignment; all others are
                // treated as possible step columns.
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, "Item_output_ID,Production_Step_ID"))
                {
                    foreach (DataRow row in this.pr_product_step.DataSet.Tables[GARRERIAConstant.TableName.Pr_Production_Step_Money].Rows)
                    {
                        // A column matches a price row when its name is the PR_PRODUCTION_STEP
                        // prefix plus that row's trimmed step id; its caption then becomes the
                        // price name, the caption separator and the unit price total rounded to 2
                        // decimal places.
                        if (col.Name == GARRERIAConstant.ColumnPrefix.PR_PRODUCTION_STEP + row[GARRERIAConstant.ColumnName.Production_Step_ID].ToString().Trim())
                        {
                            string price_name = this.pr_product_step.GetProduction_Step_Price(row[GARRERIAConstant.ColumnName.Production_Step_ID].ToString().Trim());
                            decimal price_total = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(this.pr_product_step.GetUnit_PriceTotal(row[GARRERIAConstant.ColumnName.Production_Step_ID].ToString().Trim()), 2);
                            col.Caption = price_name + GARRERIAConstant.DisplayFormat.CAPTION_SEPARATOR + price_total.ToString();
                        }
                        // The summary format string wraps the column editor's own display format
                        // in SUMMARY_PREFIX and SUMMARY_SUFFIX, so the footer uses the same number
                        // format as the cells; it needs ColumnEdit to be set.
                        col.SummaryItem.SetSummary(SummaryItemType.Sum, GARRERIAConstant.DisplayFormat.SUMMARY_PREFIX + col.ColumnEdit.DisplayFormat.FormatString + GARRERIAConstant.DisplayFormat.SUMMARY_SUFFIX);
                        GridGroupSummaryItem itemgroup =
                            ((GridView)this.grid.ViewAdv).GroupSummary.Add(SummaryItemType.Sum, col.FieldName, col, GARRERIAConstant.DisplayFormat.SUMMARY_PREFIX + col.ColumnEdit.DisplayFormat.FormatString + GARRERIAConstant.DisplayFormat.SUMMARY_SUFFIX);
                    }
                    col.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                    col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                    // Every non-excluded column gets width 100 here; ConfigGrid later sets its own
                    // widths for the fixed columns.
                    col.Width = 100;
                }
                col.AppearanceHeader.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                col.AppearanceHeader.Options.UseFont = true;
                col.AppearanceHeader.Options.UseTextOptions = true;
                col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                col.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            }
        }

        /// <summary>
        /// Config grid view
        /// </summary>
        protected void ConfigGrid()
        {
            #region Basic configuration
            // The group panel is hidden and the footer shown, so the summaries added below appear
            // in the footer.
            this.grid.ViewAdv.OptionsView.ShowGroupPanel = false;
            this.grid.ViewAdv.OptionsView.ShowFooter = true;
            this.grid.ViewAdv.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            // Multi-select is turned on so several rows can be selected and deleted at once, as
            // the inline note says.
            this.grid.ViewAdv.OptionsSelection.MultiSelect = true; // Nếu false thì ko xòa được nhiều line
            //cho ping chẵn lẻ
            this.grid.ViewAdv.OptionsView.EnableAppearanceEvenRow = true;
            this.grid.ViewAdv.OptionsView.EnableAppearanceOddRow = true;
            ((GridView)this.grid.ViewAdv).Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            ((ColumnView)this.grid.ViewAdv).OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Default;
            this.grid.ViewAdv.OptionsView.ShowAutoFilterRow = false;
            ((ColumnView)this.grid.ViewAdv).OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Default;
            this.grid.ViewAdv.OptionsView.AllowHtmlDrawHeaders = true;
            // With no rows, any column filter is cleared; with rows, the first row gets focus
            // below.
            if ((this.grid.ViewAdv.RowCount == 0))
            {
                ((ColumnView)this.grid.ViewAdv).ClearColumnsFilter();
            }

            //config border cho grid
            this.grid.ViewAdv.BorderStyle = BorderStyles.HotFlat;
            if ((this.grid.ViewAdv.RowCount > 0))
            {
                this.grid.ViewAdv.FocusedRowHandle = 0;
            }
            #endregion
            // The row indicator width is sized from the row count, so larger counts get room for
            // more digits.
            this.grid.SetIndicatorWidth(this.grid.ViewAdv.RowCount);
            bool gridFocused = this.grid.Focus();
            // Step captions and summaries are set before the visibility pass below, which reads
            // the same column names.
            this.ConfigStepColumns();
            #region Band
            //Hide cột empty field
            foreach (GridBand band in this.grid.ViewAdv.Bands)
            {
                // Bands outside the fixed-name list are taken to be step bands and stay visible
                // only while their name is a key in the step table. Example: with step keys S1 and
                // S2, a band named S3 is hidden.
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(band.Name, GARRERIAConstant.ColumnName.Sum_Total + "," + GARRERIAConstant.ColumnName.Name_Vienamese + "," + GARRERIAConstant.ColumnName.Quantity + "," + GARRERIAConstant.ColumnName.Salary_Id + "," + GARRERIAConstant.ColumnName.Output_Item_Money))
                {
                    DataRow drow = null;
                    try
                    {
                        // Rows.Find needs a primary key on the step table; without one it throws,
                        // the catch returns null, and the band is hidden.
                        drow = this.pr_product_step.DataSet.Tables[GARRERIAConstant.TableName.Pr_Production_Step].Rows.Find(band.Name);
                    }
                    catch
                    {
                        drow = null;
                    }
                    if (drow == null)
                    {
                        band.Visible = false;

                    }
                    else
                    {
                        band.Visible = true;
                    }
                }
            }
            //config appearance for field
            foreach (BandedGridColumn col in this.grid.ViewAdv.Columns)
            {
                col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                //Ko set cho những field này
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, "Item_output_ID,Production_Step_ID," + GARRERIAConstant.ColumnName.Output_Item_Money + "," + GARRERIAConstant.ColumnName.Salary_Id + "," + GARRERIAConstant.ColumnName.R1_R + "," + GARRERIAConstant.ColumnName.R2 + "," + GARRERIAConstant.ColumnName.Total_Amount))
                {
                    // Drops the first 19 characters of the column name and looks up the rest as a
                    // step key; the column is shown only if that key exists. A name shorter than
                    // 19 characters makes Substring throw, and that call is outside the try.
                    string name_field = col.Name.Substring(19, col.Name.Length - 19);
                    DataRow drow = null;
                    try
                    {
                        drow = this.pr_product_step.DataSet.Tables[GARRERIAConstant.TableName.Pr_Production_Step].Rows.Find(name_field);
                    }
                    catch
                    {
                        drow = null;
                    }
                    if (drow == null)
                    {
                        col.Visible = false;

                    }
                    else
                    {
                        col.Visible = true;
                    }
                }
                else
                    if (col.Name == GARRERIAConstant.ColumnName.Output_Item_Money)
                    {
                        // The fixed columns are read-only: their values come from the business
                        // object, and only step columns stay open to editing.
                        col.Caption = base.GARRERIAMain.ResourceManager.GetString(GARRERIAConstant.FieldName.Output_Item_Money);
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = true;
                        col.Width = 50;
                    }
                    else
                        if (col.Name == GARRERIAConstant.ColumnName.Salary_Id)
                        {
                            col.Caption = base.GARRERIAMain.ResourceManager.GetString(GARRERIAConstant.FieldName.Name_Vienamese);
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.OptionsColumn.ReadOnly = true;
                            col.Width = 100;
                        }
                        else
                            if (col.Name == GARRERIAConstant.ColumnName.R1_R)
                            {
                                col.Caption = base.GARRERIAMain.ResourceManager.GetString(GARRERIAConstant.FieldName.R1_R);
                                // R1_R, R2 and Total_Amount each get a Sum footer and a Sum group
                                // summary in the column's own number format.
                                col.SummaryItem.SetSummary(SummaryItemType.Sum, GARRERIAConstant.DisplayFormat.SUMMARY_PREFIX + col.ColumnEdit.DisplayFormat.FormatString + GARRERIAConstant.DisplayFormat.SUMMARY_SUFFIX);
                                GridGroupSummaryItem itemgroup =
                                    ((GridView)this.grid.ViewAdv).GroupSummary.Add(SummaryItemType.Sum, col.FieldName, col, GARRERIAConstant.DisplayFormat.SUMMARY_PREFIX + col.ColumnEdit.DisplayFormat.FormatString + GARRERIAConstant.DisplayFormat.SUMMARY_SUFFIX);
                                col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                                col.OptionsColumn.ReadOnly = true;
                                col.Width = 100;
                            }
                            else
                                if (col.Name == GARRERIAConstant.ColumnName.R2)
                                {
                                    col.Caption = base.GARRERIAMain.ResourceManager.GetString(GARRERIAConstant.FieldName.R2);
                                    col.SummaryItem.SetSummary(SummaryItemType.Sum, GARRERIAConstant.DisplayFormat.SUMMARY_PREFIX + col.ColumnEdit.DisplayFormat.FormatString + GARRERIAConstant.DisplayFormat.SUMMARY_SUFFIX);
                                    GridGroupSummaryItem itemgroup =
                                        ((GridView)this.grid.ViewAdv).GroupSummary.Add(SummaryItemType.Sum, col.FieldName, col, GARRERIAConstant.DisplayFormat.SUMMARY_PREFIX + col.ColumnEdit.DisplayFormat.FormatString + GARRERIAConstant.DisplayFormat.SUMMARY_SUFFIX);
                                    col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                                    col.OptionsColumn.ReadOnly = true;
                                    col.Width = 100;
                                }
                                else
                                    if (col.Name == GARRERIAConstant.ColumnName.Total_Amount)
                                    {
                                        col.Caption = base.GARRERIAMain.ResourceManager.GetString(GARRERIAConstant.FieldName.Total_Amount);
                                        col.SummaryItem.SetSummary(SummaryItemType.Sum, GARRERIAConstant.DisplayFormat.SUMMARY_PREFIX + col.ColumnEdit.DisplayFormat.FormatString + GARRERIAConstant.DisplayFormat.SUMMARY_SUFFIX);
                                        GridGroupSummaryItem itemgroup =
                                            ((GridView)this.grid.ViewAdv).GroupSummary.Add(SummaryItemType.Sum, col.FieldName, col, GARRERIAConstant.DisplayFormat.SUMMARY_PREFIX + col.ColumnEdit.DisplayFormat.FormatString + GARRERIAConstant.DisplayFormat.SUMMARY_SUFFIX);
                                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                                        col.OptionsColumn.ReadOnly = true;
                                        col.Width = 100;
                                    }

                // Every column, step or fixed, ends with the same regular Tahoma header font,
                // centered horizontally with word wrap.
                col.AppearanceHeader.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                col.AppearanceHeader.Options.UseFont = true;
                col.AppearanceHeader.Options.UseTextOptions = true;
                col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                col.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            }
            #endregion
        }
        private void garreriaButton4_Click(object sender, EventArgs e)
        {
        }
        private void cboMonth_ComboChanged(object sender, ComboChangedEventArgs e)
        {
        }
        private bool Save()
        {
            // The wait dialog is hidden and disposed on both the success path and the failure
            // path, always before a message box appears.
            WaitDialogForm form = new WaitDialogForm("", base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.SAVING_DATA), new Size(250, 50));
            try
            {
                // Saves through the business object using the salary type; the step captions are
                // then rebuilt to match the saved prices.
                this.pr_product_step.NewUpdateData(this.salarytype);
                this.ConfigStepColumns();
                form.Hide();
                form.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.SAVE_DATA_OK));
                return true;
            }
            catch
            {
                form.Hide();
                form.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.ERROR_UPDATE_DATA));
                return false;
            }
        }
        private void garreriaButton6_Click(object sender, EventArgs e)
        {
        }
        private void Update__()
        {
            WaitDialogForm form = new WaitDialogForm("", base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.SAVING_DATA), new Size(250, 50));
            try
            {
                if (this.pr_product_step != null)
                {
                    form.Hide();
                    form.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.SAVE_DATA_OK));
                }
            }
            catch
            {               
                form.Hide();
                form.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.ERROR_UPDATE_DATA));
            }
        }
        private void DeleteAll_Temp()
        {
            // Removes the business object's temporary rows and writes the change at once, with no
            // confirmation.
            this.pr_product_step.DeleteAll_Temp();
            this.pr_product_step.UpdateData();
        }
        private void garreriaButton3_Click(object sender, EventArgs e)
        {
            // Shared handler that several buttons use, told apart by control Name. According to
            // the designer, garreriaButton2 closes the form, garreriaButton1 saves, and
            // garreriaButton3 deletes the temporary rows. Names are compared in order and each
            // match returns, so one click runs one action only.
            string tblName = ((Control)sender).Name;
            if (tblName == GARRERIAConstant.KeyCommand.COMMANDEDIT)
            {
                this.Update__();
                return;
            }
            if (tblName == "garreriaButton2")
            {
                base.Close();
                return;
            }
            if (tblName == "garreriaButton1")
            {
                if (this.Save() == false)
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.ERROR_SAVE_DATA));
                }
                return;
            }
            if (tblName == "garreriaButton3")
            {
                this.DeleteAll_Temp();
            }
        }
        private void TransferSalary()
        {
            WaitDialogForm form = new WaitDialogForm("", base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.SAVING_DATA), new Size(250, 50));
            try
            {
                if (this.pr_product_step.TransferSalary(this.reportOptionTwo, this.reportPeriodDate))
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.SAVE_DATA_OK));
                    form.Hide();
                    form.Dispose();
                }
                else
                {
                    form.Hide();
                    form.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.ERROR_UPDATE_DATA));
                }
            }
            catch
            {
                form.Hide();
                form.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.ERROR_UPDATE_DATA));
            }
        }
        private void cmdAddEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired to btnDelete_All in the designer. Employees are picked for this pay
                // period; only on OK are the chosen employee table and organization passed to the
                // business object.
                FrmSelectEmployee frm = new FrmSelectEmployee(base.GARRERIAMain, this.reportOptionTwo, this.reportPeriodDate);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.pr_product_step.AddEmployee_Nhaykhau(frm.tblList_Employee, frm.mOrganization_ID);
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // A wait dialog covers the calculation; each branch hides and disposes it before its
            // message box.
            WaitDialogForm form = new WaitDialogForm("", base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.SAVING_DATA), new Size(250, 50));
            try
            {
                // Runs the first-line amount calculation only when the output table has at least
                // one row; an empty table shows the update error message instead.
                if (this.pr_product_step != null
                    && this.pr_product_step.DataSet.Tables[GARRERIAConstant.TableName.Pr_Item_Output].Rows.Count > 0)
                {
                    this.pr_product_step.Cal_FirstLine_Amount();
                    form.Hide();
                    form.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.SAVE_DATA_OK));
                }
                else
                {
                    form.Hide();
                    form.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.ERROR_UPDATE_DATA));
                }
            }
            catch
            {
                form.Hide();
                form.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MSG.ERROR_UPDATE_DATA));
            }
        }
        #endregion
        #region ExportExcel
        private void garreriaButton7_Click(object sender, EventArgs e)
        {        
            // Wired in the designer to garreriaButton5; exports the grid as it is displayed,
            // including the blanked zeros and the hidden columns.
            this.grid.ExportToXLS();
        }
        #endregion
        #region Chọn báo cáo
        /// <summary>
        /// Wired in the designer to garreriaButton7. Both branches need a non-empty item_id and
        /// organization_id; otherwise the click does nothing.
        /// </summary>
        private void cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // With the checkbox ticked, the separate print form opens for this item,
                // organization and period; otherwise the standard output report runs.
                if (chk_ForCustomer.CheckBox.Checked == true)
                {
                    if (item_id.Length > 0)
                    {
                        if (organization_id.Length > 0)
                        {
                            FrmPrItem_Print frmi = new FrmPrItem_Print(base.GARRERIAMain, string.Empty, this.item_id, this.organization_id, string.Empty, this.reportOptionTwo, this.reportPeriodDate);

                            DialogResult f = frmi.ShowDialog();
                        }
                    }
                }
                else
                {
                    if (item_id.Length > 0)
                    {
                        if (organization_id.Length > 0)
                        {

                            GARRERIA.ReportBase.GARRERIAReport rpt = new GARRERIA.HRMReport.PR.Rpt_Sa_Item_OutPut(GARRERIAConstant.ReportName.Pr_Item_Output, base.GARRERIAMain);
                            GARRERIA.ReportBase.ReportManager rptManager = new GARRERIA.ReportBase.ReportManager(rpt, base.GARRERIAMain);
                            // The report period is the combo's selected item, which
                            // LoadPeriodSalary set from the constructor dates.
                            rptManager.Report.ReportPeriod = ((ReportPeriod)this.cboMonth.ComboBox.SelectedItem);
                            rptManager.Report = rpt;
                            // The filter limits the report to this item and organization, using
                            // the PR_ITEM_OUTPUT-prefixed item and organization column names.
                            rptManager.Report.FilterStringWithoutOrganization =
                                CommonFunction.BuildFilter(rptManager,
                                true,
                                GARRERIAConstant.ColumnPrefix.PR_ITEM_OUTPUT + GARRERIAConstant.ColumnName.Item_ID,
                                this.item_id,
                                GARRERIAConstant.ColumnPrefix.PR_ITEM_OUTPUT + GARRERIAConstant.ColumnName.Organization_ID,
                                this.organization_id);

                            // Subtitles pair each read-only text box's label with its displayed
                            // value; for example, the organization line reads as its label, a
                            // colon, then the organization name.
                            rptManager.Report.SubtitleString[0] = string.Format("{0}: {1}", this.txtOrganization.LabelText, this.txtOrganization.Textbox.EditValue.ToString());
                            rptManager.Report.SubtitleString[1] = string.Format("{0}: {1}", this.txtTotal_Amount.LabelText, this.txtTotal_Amount.Textbox.EditValue.ToString());
                            rptManager.RunReportDialog();

                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Report errors of type GARRERIAException go to the exception manager; other
                // exception types are not caught here.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion     
    }
}
