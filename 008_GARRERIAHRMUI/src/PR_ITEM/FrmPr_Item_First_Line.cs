/*
 * Runs a Windows Forms editor for per-item, per-organization line records shown in a grid, backed
 * by a Pr_Item_First_Line data object. The constructor stores the start and end dates, then builds
 * the data object, binds its table to the grid, binds the combos to its DataSet and fills the
 * generate fields, and that order has to hold. Picking an item looks up its unit price and reloads
 * rows for the chosen item and organization, while picking an organization clears the rows. The
 * search button reloads and writes the filter values into the data. The generate button works only
 * when the check box is ticked; it computes rows from the date range and saves them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Resources;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Item_First_Line : FrmDataEditList
    {
        /// <summary>
        /// Same instance as the base DataObject, held with its concrete type; null until the first
        /// LoadData call creates it.
        /// </summary>
        private Pr_Item_First_Line dataobj;
        private System.ComponentModel.IContainer components;
        private GARRERIAComboCom cb_org;
        private GARRERIAComboCom cb_item;
        private GARRERIAButton btn_search;
        private GARRERIAGroupBox groupGenerate;
        private GARRERIAGroupBox groupFilter;
        private GARRERIADateCom dt_day_end;
        private GARRERIADateCom dt_sta;
        private GARRERIANumericCom txt_detai;
        private GARRERIACheckCom ckmax;
        private GARRERIAButton btngen;
        private GARRERIANumericCom txt_STEP_WRK1;
        private GARRERIANumericCom txt_weifoed1;
        private GARRERIANumericCom txt_unit_price;
        /// <summary>
        /// End of the date range, taken from the constructor's day_end and passed to the data
        /// object as Day_End.
        /// </summary>
        DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Start of the date range, taken from the constructor's day_start and passed to the data
        /// object as Day_Start.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;

        public FrmPr_Item_First_Line()
        {
            InitializeComponent();
        }

        public FrmPr_Item_First_Line(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isdlg)
            : base(ftsmain, isdlg)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;

            // The dates must be stored before LoadData, which builds the data object from them.
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;

            InitializeComponent();

            // LoadData must run first, because BindGrid reads DataObject and SetControls binds the
            // combos to dataobj.DataSet, and both are null before it.
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();

            // The initial enabled state, the check state and the toolbar button visibility all
            // come from configuration values.
            groupGenerate.Enabled = IntConstants.Get(81080) != 0;

            load_first();
            ckmax.CheckBox.Checked = IntConstants.Get(81084) != 0;

            ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(81088);
            ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(81092);
            ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(81096);

            groupBox.BringToFront();
            groupGrid.BringToFront();

            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(81100) != 0;
        }

        /// <summary>
        /// Copies the stored dates into the generate panel's date pickers and loads default values
        /// for its three numeric fields.
        /// </summary>
        private void load_first()
        {
            dt_sta.DateTime.EditValue = reportOptionTwo;
            dt_day_end.DateTime.EditValue = reportPeriodDate;
            txt_detai.NumericTextBox.EditValue = IntConstants.Get(80504);
            txt_weifoed1.NumericTextBox.EditValue = IntConstants.GetValue(80508);
            txt_STEP_WRK1.NumericTextBox.EditValue = IntConstants.GetValue(80516);
        }

        public override void SetControls()
        {
            // Both combos take their lists through the data object's DataSet, so LoadData must
            // already have run; decimal places for the two generate fields are set here too.
            cb_org.Set(GARRERIAMain, "lx12", dataobj.DataSet, "ORGANIZATION_ID", "name_org", ComboComType.NameOnly, IntConstants.Get(80528) != 0);
            cb_item.Set(GARRERIAMain, "cb_item", dataobj.DataSet, "ITEM_ID", "item_name", ComboComType.NameOnly, IntConstants.Get(80536) != 0);
            txt_weifoed1.SetDecimalPlace(IntConstants.Get(80540));
            txt_STEP_WRK1.SetDecimalPlace(IntConstants.Get(80544));
        }

        /// <summary>
        /// The first call creates the data object with the stored range. Later calls push the
        /// current range into the existing object and reload it, so DataObject keeps the same
        /// instance.
        /// </summary>
        public override void LoadData()
        {
            if (dataobj == null)
            {
                this.DataObject = new Pr_Item_First_Line(GARRERIAMain, reportOptionTwo, reportPeriodDate);
                dataobj = (Pr_Item_First_Line)this.DataObject;
            }
            else
            {
                dataobj.Day_Start = reportOptionTwo;
                dataobj.Day_End = reportPeriodDate;
                dataobj.LoadData();
            }
        }

        public void BindGrid()
        {
            // Builds the grid columns from the data object's table and formats each number and
            // date field before BindData attaches the rows.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("line_no"), IntConstants.Get(80548));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_START"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_END"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_CREATE"), "", "");
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("STEP"), IntConstants.Get(80552));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("LIMIT"), IntConstants.Get(80556));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("RATE"), IntConstants.Get(80560));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("UNIT_PRICE"), IntConstants.Get(80564));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT"), IntConstants.Get(80568));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ACTIVE"), IntConstants.Get(80572) != 0, IntConstants.Get(80576) != 0);
            grid.BindData();
        }

        public override void NewRecord()
        {
            // A row is added only when both the item and the organization combo hold values longer
            // than the configured lengths; Convert.ToString turns null into an empty string, so an
            // empty combo gives length 0.
            if (System.Convert.ToString(cb_item.ComboBox.EditValue).Length > IntConstants.Get(80580))
            {
                if (System.Convert.ToString(cb_org.ComboBox.EditValue).Length > IntConstants.Get(80584))
                {
                    base.NewRecord();
                }
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string fname = ncol.FieldName.ToUpper();
                // UNIT_PRICE is recalculated only when RATE or STEP is edited.
                if (fname == "RATE" || fname == "STEP")
                {
                    // An empty or non-numeric cell makes decimal.Parse throw, which lands in the
                    // catch below and leaves UNIT_PRICE unchanged.
                    decimal tsp = decimal.Parse(grid.ViewGrid.GetFocusedDataRow()["RATE"].ToString());
                    decimal price = decimal.Parse(grid.ViewGrid.GetFocusedDataRow()["LIMIT"].ToString());
                    decimal ro = decimal.Parse(grid.ViewGrid.GetFocusedDataRow()["STEP"].ToString());

                    // Equals RATE × (STEP − 1) × LIMIT; for example, RATE 2, STEP 3 and LIMIT 10
                    // give (6 − 2) × 10 = 40.
                    decimal money = (tsp * ro - tsp) * price;

                    base.Grid.ViewGrid.GetFocusedDataRow()["UNIT_PRICE"] = money;
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception e)
            {
                GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }

        /// <summary>
        /// Ticking sets the generate panel's enabled state and makes the start date read-only, both
        /// from configuration. Unticking only sets the enabled state and leaves the start date's
        /// read-only setting as it was.
        /// </summary>
        private void ckmax_CheckedChanged(object sender, EventArgs e)
        {
            if (ckmax.CheckBox.Checked)
            {
                groupGenerate.Enabled = IntConstants.Get(80600) != 0;
                dt_sta.DateTime.Properties.ReadOnly = IntConstants.Get(80604) != 0;
            }
            else
            {
                groupGenerate.Enabled = IntConstants.Get(80608) != 0;
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            if (System.Convert.ToString(cb_item.ComboBox.EditValue).Length > IntConstants.Get(80612))
            {
                if (System.Convert.ToString(cb_org.ComboBox.EditValue).Length > IntConstants.Get(80616))
                {
                    // The filters are set before LoadData so the reload uses the chosen item and
                    // organization; the three values are then written into the loaded data.
                    dataobj.ITEM_ID = this.cb_item.ComboBox.EditValue.ToString();
                    dataobj.ORGANIZATION_ID = this.cb_org.ComboBox.EditValue.ToString();
                    dataobj.LoadData();

                    dataobj.SetValue("LIMIT", this.txt_unit_price.NumericTextBox.EditValue);
                    dataobj.SetValue("ITEM_ID", this.cb_item.ComboBox.EditValue.ToString());
                    dataobj.SetValue("ORGANIZATION_ID", this.cb_org.ComboBox.EditValue.ToString());
                }
            }
        }

        private void btngen_Click(object sender, EventArgs e)
        {
            // Without the tick, nothing is computed or saved.
            if (ckmax.CheckBox.Checked)
            {
                // Cal_Data takes the start and end dates, the two numeric generate fields and the
                // unit price; the filter values are then written in and UpdateData saves the
                // result.
                dataobj.Cal_Data(System.Convert.ToDateTime(dt_sta.DateTime.EditValue), System.Convert.ToDateTime(dt_day_end.DateTime.EditValue), System.Convert.ToDecimal(txt_weifoed1.NumericTextBox.EditValue), System.Convert.ToDecimal(txt_STEP_WRK1.NumericTextBox.EditValue), System.Convert.ToDecimal(txt_unit_price.NumericTextBox.EditValue));
                dataobj.SetValue("LIMIT", this.txt_unit_price.NumericTextBox.EditValue);
                dataobj.SetValue("ITEM_ID", this.cb_item.ComboBox.EditValue.ToString());
                dataobj.SetValue("ORGANIZATION_ID", this.cb_org.ComboBox.EditValue.ToString());
                dataobj.UpdateData();
            }

        }

        /// <summary>
        /// Wired to the item combo's change event, despite its name. A null or empty item skips all
        /// work. Otherwise the unit price is looked up with the stored range and shown in the price
        /// field, and the rows reload for the item and organization. Failures go to background
        /// exception handling instead of interrupting the user.
        /// </summary>
        private void cb_org_ComboChange_1(object sender, EventArgs e)
        {
            try
            {
                if (cb_item.ComboBox.EditValue != null)
                {
                    if (this.cb_item.ComboBox.EditValue.ToString() != "")
                    {

                        dataobj.Day_Start = reportOptionTwo;
                        dataobj.Day_End = reportPeriodDate;
                        decimal giatien = dataobj.GetUnitPriceItemByStep(this.cb_item.ComboBox.EditValue.ToString());
                        this.txt_unit_price.NumericTextBox.EditValue = giatien;

                        dataobj.ITEM_ID = this.cb_item.ComboBox.EditValue.ToString();
                        dataobj.ORGANIZATION_ID = this.cb_org.ComboBox.EditValue.ToString();
                        dataobj.LoadData();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Wired to the organization combo; changing the organization empties the loaded rows until
        /// an item change or a search reloads them.
        /// </summary>
        private void cb_org_ComboChange_2(object sender, EventArgs e)
        {
            try
            {
                dataobj.ClearData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Wired to the end-date picker's Leave event. When the end-to-start comparison falls below
        /// the configured threshold, the end date is reset to the stored start date and read again.
        /// The day count is the whole days between the dates, with fractions dropped by the int
        /// cast, plus a configured offset; for example, a start on the 1st and an end on the 10th
        /// give 9 plus that offset.
        /// </summary>
        private void dt_sta_Leave(object sender, EventArgs e)
        {
            DateTime end = System.Convert.ToDateTime(dt_day_end.DateTime.EditValue);
            DateTime start = System.Convert.ToDateTime(dt_sta.DateTime.EditValue);

            if (end.CompareTo(start) < IntConstants.Get(80620))
            {
                dt_day_end.DateTime.EditValue = reportOptionTwo;
                end = System.Convert.ToDateTime(dt_day_end.DateTime.EditValue);
            }

            TimeSpan ts = end.Subtract(start);


            int numday = (int)ts.TotalDays + IntConstants.Get(80624);


            txt_detai.NumericTextBox.EditValue = numday;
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
        /// Creates the filter and generate controls and nests both groups inside groupBox; every
        /// position, size, tab index and flag comes from IntConstants, and every text comes from
        /// StringTable. It also wires the combo, check box, button and end-date Leave handlers, so
        /// renaming a handler means updating the wiring here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager ResourceLookup = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_First_Line));
            this.cb_org = new GARRERIAComboCom();
            this.cb_item = new GARRERIAComboCom();
            this.btn_search = new GARRERIAButton();
            this.groupFilter = new GARRERIAGroupBox();
            this.txt_unit_price = new GARRERIANumericCom();
            this.ckmax = new GARRERIACheckCom();
            this.groupGenerate = new GARRERIAGroupBox();
            this.dt_sta = new GARRERIADateCom();
            this.dt_day_end = new GARRERIADateCom();
            this.txt_detai = new GARRERIANumericCom();
            this.txt_weifoed1 = new GARRERIANumericCom();
            this.txt_STEP_WRK1 = new GARRERIANumericCom();
            this.btngen = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).BeginInit();
            this.groupFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGenerate)).BeginInit();
            this.groupGenerate.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(80628), IntConstants.Get(80632));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(80636), IntConstants.Get(80640));
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.groupGenerate);
            this.groupBox.Controls.Add(this.groupFilter);
            this.groupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(80644);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(80648), IntConstants.Get(80652));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(80656), IntConstants.Get(80660));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(80664), IntConstants.Get(80668));
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(80672), IntConstants.Get(80676));
            // 
            // cb_org
            // 
            this.cb_org.BackColor = System.Drawing.Color.Transparent;
            this.cb_org.HelpText = "";
            this.cb_org.IsChanged = IntConstants.Get(80680) != 0;
            this.cb_org.LabelLength = IntConstants.Get(80684);
            this.cb_org.LabelText = StringTable.Get(295137);
            this.cb_org.Location = new System.Drawing.Point(IntConstants.Get(80688), IntConstants.Get(80692));
            this.cb_org.Name = StringTable.Get(295160);
            this.cb_org.Size = new System.Drawing.Size(IntConstants.Get(80696), IntConstants.Get(80700));
            this.cb_org.TabIndex = IntConstants.Get(80704);
            this.cb_org.Text = StringTable.Get(295137);
            this.cb_org.ComboChange += new System.EventHandler(this.cb_org_ComboChange_2);
            // 
            // cb_item
            // 
            this.cb_item.BackColor = System.Drawing.Color.Transparent;
            this.cb_item.HelpText = "";
            this.cb_item.IsChanged = IntConstants.Get(80708) != 0;
            this.cb_item.LabelLength = IntConstants.Get(80712);
            this.cb_item.LabelText = StringTable.Get(284285);
            this.cb_item.Location = new System.Drawing.Point(IntConstants.Get(80716), IntConstants.Get(80720));
            this.cb_item.Name = StringTable.Get(290013);
            this.cb_item.Size = new System.Drawing.Size(IntConstants.Get(80724), IntConstants.Get(80728));
            this.cb_item.TabIndex = IntConstants.Get(80732);
            this.cb_item.Text = StringTable.Get(284285);
            this.cb_item.ComboChange += new System.EventHandler(this.cb_org_ComboChange_1);
            // 
            // btn_search
            // 
            this.btn_search.HelpText = "";
            this.btn_search.Image = ((System.Drawing.Image)(ResourceLookup.GetObject(StringTable.Get(56449))));
            this.btn_search.Location = new System.Drawing.Point(IntConstants.Get(80736), IntConstants.Get(80740));
            this.btn_search.Name = StringTable.Get(56484);
            this.btn_search.Size = new System.Drawing.Size(IntConstants.Get(80744), IntConstants.Get(80748));
            this.btn_search.TabIndex = IntConstants.Get(80752);
            this.btn_search.Text = StringTable.Get(30460);
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // groupFilter
            // 
            this.groupFilter.Controls.Add(this.cb_org);
            this.groupFilter.Controls.Add(this.cb_item);
            this.groupFilter.Controls.Add(this.txt_unit_price);
            this.groupFilter.Controls.Add(this.ckmax);
            this.groupFilter.Controls.Add(this.btn_search);
            this.groupFilter.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(80756);
            this.groupFilter.Location = new System.Drawing.Point(IntConstants.Get(80760), IntConstants.Get(80764));
            this.groupFilter.Name = StringTable.Get(292653);
            this.groupFilter.Size = new System.Drawing.Size(IntConstants.Get(80768), IntConstants.Get(80772));
            this.groupFilter.TabIndex = IntConstants.Get(80776);
            this.groupFilter.Text = StringTable.Get(295191);
            // 
            // txt_unit_price
            // 
            this.txt_unit_price.BackColor = System.Drawing.Color.Transparent;
            this.txt_unit_price.HelpText = "";
            this.txt_unit_price.IsChanged = IntConstants.Get(80780) != 0;
            this.txt_unit_price.LabelLength = IntConstants.Get(80784);
            this.txt_unit_price.LabelText = StringTable.Get(295222);
            this.txt_unit_price.Location = new System.Drawing.Point(IntConstants.Get(80788), IntConstants.Get(80792));
            this.txt_unit_price.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(80796)));
            this.txt_unit_price.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(80800)));
            this.txt_unit_price.Name = StringTable.Get(22560);
            this.txt_unit_price.Size = new System.Drawing.Size(IntConstants.Get(80804), IntConstants.Get(80808));
            this.txt_unit_price.TabIndex = IntConstants.Get(80812);
            this.txt_unit_price.Text = StringTable.Get(295222);
            // 
            // ckmax
            // 
            this.ckmax.BackColor = System.Drawing.Color.Transparent;
            this.ckmax.HelpText = "";
            this.ckmax.LabelLenght = IntConstants.Get(80816);
            this.ckmax.LabelText = StringTable.Get(295255);
            this.ckmax.Location = new System.Drawing.Point(IntConstants.Get(80820), IntConstants.Get(80824));
            this.ckmax.Name = StringTable.Get(295304);
            this.ckmax.Size = new System.Drawing.Size(IntConstants.Get(80828), IntConstants.Get(80832));
            this.ckmax.TabIndex = IntConstants.Get(80836);
            this.ckmax.Text = StringTable.Get(295255);
            this.ckmax.CheckedChanged += new System.EventHandler(this.ckmax_CheckedChanged);
            // 
            // groupGenerate
            // 
            this.groupGenerate.Controls.Add(this.dt_sta);
            this.groupGenerate.Controls.Add(this.dt_day_end);
            this.groupGenerate.Controls.Add(this.txt_detai);
            this.groupGenerate.Controls.Add(this.txt_weifoed1);
            this.groupGenerate.Controls.Add(this.txt_STEP_WRK1);
            this.groupGenerate.Controls.Add(this.btngen);
            this.groupGenerate.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(80840);
            this.groupGenerate.Location = new System.Drawing.Point(IntConstants.Get(80844), IntConstants.Get(80848));
            this.groupGenerate.Name = StringTable.Get(295333);
            this.groupGenerate.Size = new System.Drawing.Size(IntConstants.Get(80852), IntConstants.Get(80856));
            this.groupGenerate.TabIndex = IntConstants.Get(80860);
            this.groupGenerate.Text = StringTable.Get(295356);
            // 
            // dt_sta
            // 
            this.dt_sta.BackColor = System.Drawing.Color.Transparent;
            this.dt_sta.HelpText = "";
            this.dt_sta.IsChanged = IntConstants.Get(80864) != 0;
            this.dt_sta.LabelText = StringTable.Get(188169);
            this.dt_sta.Location = new System.Drawing.Point(IntConstants.Get(80868), IntConstants.Get(80872));
            this.dt_sta.Name = StringTable.Get(11244);
            this.dt_sta.Size = new System.Drawing.Size(IntConstants.Get(80876), IntConstants.Get(80880));
            this.dt_sta.TabIndex = IntConstants.Get(80884);
            this.dt_sta.Text = StringTable.Get(188169);
            // 
            // dt_day_end
            // 
            this.dt_day_end.BackColor = System.Drawing.Color.Transparent;
            this.dt_day_end.HelpText = "";
            this.dt_day_end.IsChanged = IntConstants.Get(80888) != 0;
            this.dt_day_end.LabelText = StringTable.Get(188184);
            this.dt_day_end.Location = new System.Drawing.Point(IntConstants.Get(80892), IntConstants.Get(80896));
            this.dt_day_end.Name = StringTable.Get(11204);
            this.dt_day_end.Size = new System.Drawing.Size(IntConstants.Get(80900), IntConstants.Get(80904));
            this.dt_day_end.TabIndex = IntConstants.Get(80908);
            this.dt_day_end.Text = StringTable.Get(188184);
            this.dt_day_end.Leave += new System.EventHandler(this.dt_sta_Leave);
            // 
            // txt_detai
            // 
            this.txt_detai.BackColor = System.Drawing.Color.Transparent;
            this.txt_detai.HelpText = "";
            this.txt_detai.IsChanged = IntConstants.Get(80912) != 0;
            this.txt_detai.LabelLength = IntConstants.Get(80916);
            this.txt_detai.LabelText = StringTable.Get(295407);
            this.txt_detai.Location = new System.Drawing.Point(IntConstants.Get(80920), IntConstants.Get(80924));
            this.txt_detai.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(80928)));
            this.txt_detai.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(80932)));
            this.txt_detai.Name = StringTable.Get(295466);
            this.txt_detai.Size = new System.Drawing.Size(IntConstants.Get(80936), IntConstants.Get(80940));
            this.txt_detai.TabIndex = IntConstants.Get(80944);
            this.txt_detai.Text = StringTable.Get(295407);
            // 
            // txt_weifoed1
            // 
            this.txt_weifoed1.BackColor = System.Drawing.Color.Transparent;
            this.txt_weifoed1.HelpText = "";
            this.txt_weifoed1.IsChanged = IntConstants.Get(80948) != 0;
            this.txt_weifoed1.LabelLength = IntConstants.Get(80952);
            this.txt_weifoed1.LabelText = StringTable.Get(295485);
            this.txt_weifoed1.Location = new System.Drawing.Point(IntConstants.Get(80956), IntConstants.Get(80960));
            this.txt_weifoed1.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(80964)));
            this.txt_weifoed1.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(80968)));
            this.txt_weifoed1.Name = StringTable.Get(295514);
            this.txt_weifoed1.Size = new System.Drawing.Size(IntConstants.Get(80972), IntConstants.Get(80976));
            this.txt_weifoed1.TabIndex = IntConstants.Get(80980);
            this.txt_weifoed1.Text = StringTable.Get(295485);
            // 
            // txt_STEP_WRK1
            // 
            this.txt_STEP_WRK1.BackColor = System.Drawing.Color.Transparent;
            this.txt_STEP_WRK1.HelpText = "";
            this.txt_STEP_WRK1.IsChanged = IntConstants.Get(80984) != 0;
            this.txt_STEP_WRK1.LabelLength = IntConstants.Get(80988);
            this.txt_STEP_WRK1.LabelText = StringTable.Get(295545);
            this.txt_STEP_WRK1.Location = new System.Drawing.Point(IntConstants.Get(80992), IntConstants.Get(80996));
            this.txt_STEP_WRK1.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(81000)));
            this.txt_STEP_WRK1.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(81004)));
            this.txt_STEP_WRK1.Name = StringTable.Get(295586);
            this.txt_STEP_WRK1.Size = new System.Drawing.Size(IntConstants.Get(81008), IntConstants.Get(81012));
            this.txt_STEP_WRK1.TabIndex = IntConstants.Get(81016);
            this.txt_STEP_WRK1.Text = StringTable.Get(295545);
            // 
            // btngen
            // 
            this.btngen.HelpText = "";
            this.btngen.Image = ((System.Drawing.Image)(ResourceLookup.GetObject(StringTable.Get(295611))));
            this.btngen.Location = new System.Drawing.Point(IntConstants.Get(81020), IntConstants.Get(81024));
            this.btngen.Name = StringTable.Get(295642);
            this.btngen.Size = new System.Drawing.Size(IntConstants.Get(81028), IntConstants.Get(81032));
            this.btngen.TabIndex = IntConstants.Get(81036);
            this.btngen.Text = StringTable.Get(28544);
            this.btngen.Click += new System.EventHandler(this.btngen_Click);
            // 
            // FrmPr_Item_First_Line
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(81040), IntConstants.FloatResources(81044));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(81048);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(81052), IntConstants.Get(81056));
            this.Name = StringTable.Get(295661);
            this.Text = StringTable.Get(295661);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(81060) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(81064) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).EndInit();
            this.groupFilter.ResumeLayout(IntConstants.Get(81068) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGenerate)).EndInit();
            this.groupGenerate.ResumeLayout(IntConstants.Get(81072) != 0);
            this.ResumeLayout(IntConstants.Get(81076) != 0);
        }
    }
}
