/*
 * An editable grid of item output plan rows for one report period, optionally narrowed to one
 * item, organization and shift. The constructors store the filters and an optional step price
 * table, build the controls, then call Month_Load to choose the period before BindGrid,
 * ConfigGrid, LoadData and LoadLayout run. The period bounds dayStart and dayEnd are shared by
 * every later step: LoadData passes them to the business object, and the copy button compares
 * against them. Choosing a new period in the combo only updates these bounds and the query
 * parameters; the grid is refilled only when the refresh button calls LoadData.
 */
namespace GARRERIA.HRMUI.PR_ITEM {
    public class FrmPr_Item_Output_Plan_EditList : global::GARRERIA.Base.Forms.FrmDataEditList {
        /// <summary>
        /// Business object behind the grid, created on the first LoadData call and reused after
        /// that; the combo and copy handlers read it directly.
        /// </summary>
        private global::GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_Plan prItemOutputPlan;
        /// <summary>
        /// Step price rows given only through the five-argument constructor; when null, BindGrid
        /// adds no STEP_NAME combo column.
        /// </summary>
        private global::System.Data.DataTable tblStepItemPrice;
        private global::System.ComponentModel.IContainer components;
        private global::GARRERIA.Base.Controls.GARRERIASingleComboCom comboPeriod;
        private global::GARRERIA.Base.Controls.GARRERIAButton btn_copy;
        private global::GARRERIA.Base.Controls.GARRERIAButton btn_calculate;
        private global::GARRERIA.Base.Controls.GARRERIAButton btnrefresh;
        /// <summary>
        /// Starts as today and is replaced by the bounds of the period that Month_Load selects, if
        /// any period matches.
        /// </summary>
        private global::System.DateTime _dayStart = global::System.DateTime.Today;
        private global::System.DateTime _dayEnd = global::System.DateTime.Today;
        private string _itemId = string.Empty;
        private string _shiftId = string.Empty;
        private string _prOrgId = string.Empty;
        /// <summary>
        /// Builds the controls only; no period is selected and no grid or data is loaded.
        /// </summary>
        public FrmPr_Item_Output_Plan_EditList() {
            InitializeComponent();
        }
        /// <summary>
        /// The order matters: InitializeComponent must create comboPeriod before Month_Load fills
        /// it, and the period must be chosen before LoadData passes dayStart and dayEnd to the
        /// business object.
        /// </summary>
        public FrmPr_Item_Output_Plan_EditList(global::GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain) {
            _dayStart = global::System.DateTime.Today;
            _dayEnd = global::System.DateTime.Today;
            _itemId = string.Empty;
            _shiftId = string.Empty;
            _prOrgId = string.Empty;
            InitializeComponent();
            Month_Load(dayStart, dayEnd);
            ShowTextFooter = false;
            BindGrid();
            ConfigGrid();
            LoadData();
            LoadLayout();
        }
        /// <summary>
        /// Same sequence as the other full constructor, but it first stores the item, organization
        /// and shift filters and the step price table so BindGrid and LoadData can use them. The
        /// shift goes straight into the field because there is no property for it.
        /// </summary>
        public FrmPr_Item_Output_Plan_EditList(global::GARRERIA.Base.Systems.GARRERIAMain ftsmain, string itemId, string prOrgId, string shiftId, global::System.Data.DataTable tblPR_STEP_ITEM_PRICE) : base(ftsmain) {
            _dayStart = global::System.DateTime.Today;
            _dayEnd = global::System.DateTime.Today;
            _itemId = string.Empty;
            _shiftId = string.Empty;
            _prOrgId = string.Empty;
            this.itemId = itemId;
            this.prOrgId = prOrgId;
            _shiftId = shiftId;
            tblStepItemPrice = tblPR_STEP_ITEM_PRICE;
            InitializeComponent();
            Month_Load(dayStart, dayEnd);
            ShowTextFooter = false;
            BindGrid();
            ConfigGrid();
            LoadData();
            LoadLayout();
        }
        private global::System.DateTime dayStart {
            get {
                return _dayStart;
            }
            set {
                _dayStart = value;
            }
        }
        private global::System.DateTime dayEnd {
            get {
                return _dayEnd;
            }
            set {
                _dayEnd = value;
            }
        }
        private string itemId {
            get {
                return _itemId;
            }
            set {
                _itemId = value;
            }
        }
        private string prOrgId {
            get {
                return _prOrgId;
            }
            set {
                _prOrgId = value;
            }
        }
        /// <summary>
        /// The parameters shadow the properties of the same name, so the assignments below use
        /// this. to write the fields. Only the month of dayEnd is compared, not the year. The loop
        /// starts at index 1, so the first combo item is never matched. Example: if today is 15
        /// March, the first item from index 1 whose DayEnd falls in March is selected, and its
        /// DayStart and DayEnd become the form's bounds. If nothing matches, both bounds stay at
        /// today.
        /// </summary>
        private void Month_Load(global::System.DateTime dayStart, global::System.DateTime dayEnd) {
            global::System.Collections.ArrayList tblArrPeriod = global::GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, false);
            comboPeriod.Set(tblArrPeriod);
            for (int nRow = 1; nRow < comboPeriod.ComboBox.Properties.Items.Count; nRow++) {
                global::GARRERIA.Base.Systems.ReportPeriod period = (global::GARRERIA.Base.Systems.ReportPeriod)comboPeriod.ComboBox.Properties.Items[nRow];
                if (period.DayEnd.Month == dayEnd.Month) {
                    comboPeriod.ComboBox.SelectedIndex = nRow;
                    this.dayStart = period.DayStart;
                    this.dayEnd = period.DayEnd;
                    break;
                }
            }
        }
        /// <summary>
        /// On the first call it only creates the business object, and the else branch is skipped.
        /// On a later call, if the object has no FormName yet, it sets FormName to this form's Name
        /// and builds ParaSQL with the current bounds. Every call then copies the period and
        /// filters onto the object and reloads it.
        /// </summary>
        public override void LoadData() {
            if (prItemOutputPlan == null) {
                base.DataObject = new global::GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_Plan(GARRERIAMain, false);
                prItemOutputPlan = (global::GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_Plan)base.DataObject;
            } else {
                if (string.IsNullOrEmpty(prItemOutputPlan.FormName)) {
                    prItemOutputPlan.FormName = Name;
                    prItemOutputPlan.ParaSQL = new global::System.Collections.Hashtable();
                    // Dates are passed as dd/MM/yyyy strings; comboPeriod_SelectedIndexChanged
                    // overwrites these same two keys in the same format.
                    prItemOutputPlan.ParaSQL.Add("DAY_START" , dayStart.ToString("dd/MM/yyyy"));
                    prItemOutputPlan.ParaSQL.Add("DAY_END" , dayEnd.ToString("dd/MM/yyyy"));
                } }
            prItemOutputPlan.Day_Start = dayStart;
            prItemOutputPlan.Day_End = dayEnd;
            prItemOutputPlan.PrOrgId = prOrgId;
            prItemOutputPlan.ShiftId = _shiftId;
            prItemOutputPlan.ItemId = itemId;
            prItemOutputPlan.LoadData();
        }
        /// <summary>
        /// 填充列
        /// </summary>
        public void BindGrid() {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("DESCRIPTION"), false, false);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("PR_ITEM_ID"));
            grid.SetTextColumn(base.DataObject.GetFieldInfo("PR_ITEM_CODE"), false, false);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("PR_STEP_ID"), false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("STEP_NO"), false, false);
            if (tblStepItemPrice != null) {
                // Shows STEP_NAME as a name-only combo whose values come from the step price
                // table, keyed by PR_STEP_ID.
                grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("STEP_NAME") , tblStepItemPrice ,"PR_STEP_ID","STEP_NAME" ,GARRERIA.Base.Controls.ComboComType.NameOnly ,false );
            }
            grid.SetTextColumn(base.DataObject.GetFieldInfo("MACHINE_NAME"), false, false);
            // Dates are shown as dd/MM/yyyy and edited as dd/MM/yyyy HH:mm; the same pair is used
            // for DATE_RUN_START and DATE_RUN_END below.
            grid.SetDateColumn(base.DataObject.GetFieldInfo("TIME_START") , "dd/MM/yyyy" ,"dd/MM/yyyy HH:mm" );
            grid.SetDateColumn(base.DataObject.GetFieldInfo("TIME_END") , "dd/MM/yyyy" ,"dd/MM/yyyy HH:mm" );
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("MACHINE_HOUR"), 0);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("SHIFT_ID") , false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("HOUR_STANDARD"), false, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("VGROUP1"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("VGROUP2"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("VGROUP3"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("VGROUP4"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("VGROUP5"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("VGROUP6"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("VGROUP7"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("VGROUP8"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("VGROUP9"), 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TONNAGE1"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TONNAGE2"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TONNAGE3"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TONNAGE4"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TONNAGE5"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TONNAGE6"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TONNAGE7"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TONNAGE8"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TONNAGE9"), false, false);
            grid.SetDateColumn(base.DataObject.GetFieldInfo("DATE_RUN_START") , "dd/MM/yyyy" ,"dd/MM/yyyy HH:mm" );
            grid.SetDateColumn(base.DataObject.GetFieldInfo("DATE_RUN_END") , "dd/MM/yyyy" ,"dd/MM/yyyy HH:mm" );
            grid.BindData();
        }
        /// <summary>
        /// Runs the lookup for the column being edited: PR_ITEM_ID, PR_STEP_ID and SHIFT_ID each
        /// open a lookup on their own source, and any other column is ignored. Each case sends the
        /// source, the columns shown and the columns written back to the base lookup helper.
        /// Exceptions are passed to the application's exception manager rather than raised.
        /// </summary>
        public override void GridTextBoxLookup(global::GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, global::DevExpress.XtraEditors.TextEdit textbox, int nrow ,global::DevExpress.XtraGrid.Columns.GridColumn  ncol) {
            try {
                object ol = sendgrid.GetValue(nrow, ncol);
                string columnName = ncol.FieldName.ToUpper();
                
                switch (columnName) {
                    case "PR_ITEM_ID":
                    {
                        global::GARRERIA.Base.Controls.GARRERIADataGrid ssendgrid = sendgrid;
                        global::DevExpress.XtraEditors.TextEdit stextbox = textbox;
                        string sax = "Pr_Item";
                        string sTableJoin = string.Empty ;
                        int snRow = nrow;
                        global::DevExpress.XtraGrid.Columns.GridColumn sCol = ncol;
                                
                        var vColLook = new string[] {"PR_ITEM_ID" , "PR_ITEM_CODE"};
                        // Makes the first shown and written entry "PR_ITEM_ID PR_ITEM_ID", so this
                        // lookup does not use the plain column name.
                        vColLook[0]=vColLook[0]+" PR_ITEM_ID"; 
                        var vColupd = new string[] {"PR_ITEM_ID" , "PR_ITEM_CODE"};
                         vColupd[0]=vColupd[0]+" PR_ITEM_ID" ; 
                        
                        // Item lookup uses the tree variant of the base helper, unlike the step
                        // and shift cases.
                        bool bResult = base.ProcessLookupColumnTree(ssendgrid, stextbox, sax, sTableJoin, snRow, sCol, vColLook, vColupd);
                         break;
                    }
                    case "PR_STEP_ID":
                    {
                        global::GARRERIA.Base.Controls.GARRERIADataGrid ssendgrid = sendgrid;
                        global::DevExpress.XtraEditors.TextEdit stextbox = textbox;
                        // Appends a WHERE clause to the source text, so only steps whose PR_ORG_ID
                        // is in the current user's organization list can be chosen.
                        string sax = "PR_STEP" + " WHERE PR_ORG_ID IN(" + global::GARRERIA.Base.Utilities.Functions.PopulateString(((global::GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).UserInfo.ListPrOrganizationID) + ")";
                        string sTableJoin = string.Empty ;
                        int snRow = nrow;
                        global::DevExpress.XtraGrid.Columns.GridColumn sCol = ncol;
                                
                        var vColLook = new string[] {"PR_STEP_ID" , "STEP_NO" , "STEP_NAME"};
                        
                        var vColupd = new string[] {"PR_STEP_ID" , "STEP_NO" , "STEP_NAME"};
                        
                        
                        bool bResult = base.ProcessLookupColumn(ssendgrid, stextbox, sax, sTableJoin, snRow, sCol, vColLook, vColupd);
                         break;
                    }
                    case "SHIFT_ID":
                    {
                        global::GARRERIA.Base.Controls.GARRERIADataGrid ssendgrid = sendgrid;
                        global::DevExpress.XtraEditors.TextEdit stextbox = textbox;
                        string sax = "Fw_Shift";
                        string sTableJoin = string.Empty ;
                        int snRow = nrow;
                        global::DevExpress.XtraGrid.Columns.GridColumn sCol = ncol;
                                
                        var vColLook = new string[] {"SHIFT_ID"};
                        
                        var vColupd = new string[] {"SHIFT_ID"};
                        
                        
                        bool bResult = base.ProcessLookupColumn(ssendgrid, stextbox, sax, sTableJoin, snRow, sCol, vColLook, vColupd);
                         break;
                    }
                    default:
                        break;
                }
            } catch (global::System.Exception ex) {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Intentionally empty override; this form adds no control state handling of its own.
        /// </summary>
        public override void SetControls() {
        }
        /// <summary>
        /// Calls base.LoadLayout first, then makes the listed columns read-only so these settings
        /// are applied after the base layout. Editable columns are the ones not listed here, such
        /// as PR_ITEM_ID, PR_ITEM_CODE, PR_STEP_ID and SHIFT_ID.
        /// </summary>
        public override void LoadLayout(global::GARRERIA.Base.Systems.GARRERIAMain ftsmain) {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns[("HOUR_STANDARD")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("VGROUP1")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("VGROUP2")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("VGROUP3")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("VGROUP4")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("VGROUP5")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("VGROUP6")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("VGROUP7")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("VGROUP8")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("VGROUP9")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TONNAGE1")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TONNAGE2")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TONNAGE3")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TONNAGE4")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TONNAGE5")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TONNAGE6")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TONNAGE7")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TONNAGE8")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TONNAGE9")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TIME_START")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("TIME_END")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("MACHINE_HOUR")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("DATE_RUN_START")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("DATE_RUN_END")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("DESCRIPTION")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("STEP_NO")].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[("MACHINE_NAME")].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// Resolves the list form type for a table name through the shared dictionary helper.
        /// </summary>
        public override global::System.Type GetFrmDicList(string tablename) {
            return global::GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Resolves the detail edit form type for a table name through the HRM dictionary helper,
        /// not the shared one used by GetFrmDicList.
        /// </summary>
        public override global::System.Type GetFrmDicEditDetail(string tablename) {
            return global::GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// cap nhat du lieu
        /// </summary>
        private void btnrefresh_Click(object sender ,global::System.EventArgs e) {
            LoadData();
        }
        /// <summary>
        /// Updates the bounds from the selected period and keeps ParaSQL in step when it exists,
        /// but does not reload the grid. ParaSQL stays null until LoadData has run twice with an
        /// empty FormName, so in that case only the bounds change.
        /// </summary>
        private void comboPeriod_SelectedIndexChanged(object sender ,global::GARRERIA.Base.Controls.ComboChangedEventArgs e) {
            global::GARRERIA.Base.Systems.ReportPeriod period = ((global::GARRERIA.Base.Systems.ReportPeriod)comboPeriod.ComboBox.SelectedItem);
            dayStart = period.DayStart;
            dayEnd = period.DayEnd;
            if (prItemOutputPlan.ParaSQL != null) {
                prItemOutputPlan.ParaSQL["DAY_START"] = dayStart.ToString("dd/MM/yyyy");
                prItemOutputPlan.ParaSQL["DAY_END"] = dayEnd.ToString("dd/MM/yyyy");
            }
        }
        /// <summary>
        /// Opens a period picker that starts at the current month. If the chosen period differs
        /// from the current one in its start or end, the business object copies data using the
        /// chosen bounds. If the picker returns the same period, it shows the localized error
        /// ERR__00005 instead. The CopyData result is not checked and the grid is not reloaded
        /// here. Any exception is shown as a message box.
        /// </summary>
        private void btn_copy_Click(object sender ,global::System.EventArgs e) {
            try {
                global::GARRERIA.Base.Forms.FrmGetPeriod frmGetPeriod = new global::GARRERIA.Base.Forms.FrmGetPeriod(GARRERIAMain, true, dayStart.Month, false, string.Empty, false, "");
                if (frmGetPeriod.ShowDialog() == global::System.Windows.Forms.DialogResult.OK) {
                    if ((frmGetPeriod.Period.DayStart != dayStart) || (frmGetPeriod.Period.DayEnd != dayEnd)) {
                        var bReval = prItemOutputPlan.CopyData(frmGetPeriod.Period.DayStart ,frmGetPeriod.Period.DayEnd );
                    } else {
                        global::GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(((global::GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).MsgManager.Localize("ERR__00005"));
                    }
                }
            }catch(global::System.Exception ex) {
                global::GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Runs ExpressionCalculation and shows any exception as a message box, so a failed
        /// calculation does not propagate out of the click handler.
        /// </summary>
        private void btn_calculate_Click(object sender ,global::System.EventArgs e) {
            try {
                ExpressionCalculation();
            }catch(global::System.Exception ex) {
                global::GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Disposes the designer container when disposing is true, then always calls the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the period combo and the copy, refresh and calculate buttons, places them in
        /// groupTop, and wires ComboChange and the Click events to the handlers above. Layout is
        /// suspended while the controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::GARRERIA.HRMUI.PR_ITEM.FrmPr_Item_Output_Plan_EditList));
            comboPeriod = new global::GARRERIA.Base.Controls.GARRERIASingleComboCom();
            btnrefresh = new global::GARRERIA.Base.Controls.GARRERIAButton();
            btn_calculate = new global::GARRERIA.Base.Controls.GARRERIAButton();
            btn_copy = new global::GARRERIA.Base.Controls.GARRERIAButton();
            ((global::System.ComponentModel.ISupportInitialize)(groupGrid)).BeginInit();
            groupGrid.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(groupBox)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(groupTop)).BeginInit();
            groupTop.SuspendLayout();
            SuspendLayout();
            groupGrid.Location = new global::System.Drawing.Point(0 , 71);
            groupGrid.Margin = new global::System.Windows.Forms.Padding(2 );
            groupGrid.Size = new global::System.Drawing.Size(489 , 268);
            groupBox.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupBox.Location = new global::System.Drawing.Point(0 , 0);
            groupBox.Margin = new global::System.Windows.Forms.Padding(2 );
            groupBox.Size = new global::System.Drawing.Size(689 , 72);
            split.Margin = new global::System.Windows.Forms.Padding(2 );
            split.Size = new global::System.Drawing.Size(489 , 2);
            groupTop.Controls.Add(btn_copy);
            groupTop.Controls.Add(btn_calculate);
            groupTop.Controls.Add(btnrefresh);
            groupTop.Controls.Add( comboPeriod );
            groupTop.Margin = new global::System.Windows.Forms.Padding(2 );
            groupTop.Size = new global::System.Drawing.Size(489 , 70);
            comboPeriod.BackColor = global::System.Drawing.Color.Transparent;
            comboPeriod.Font = new global::System.Drawing.Font("Tahoma" , 8.25F , global::System.Drawing.FontStyle.Regular , global::System.Drawing.GraphicsUnit.Point , ((byte)(0)));
            comboPeriod.HelpText = "";
            comboPeriod.LabelLength = 30;
            comboPeriod.LabelText = "DAB";
            comboPeriod.Location = new global::System.Drawing.Point(0 , 5);
            comboPeriod.Margin = new global::System.Windows.Forms.Padding(2 );
            comboPeriod.Name = "comboPeriod";
            comboPeriod.Size = new global::System.Drawing.Size(199 , 28);
            comboPeriod.TabIndex = 0;
            comboPeriod.Text = "DAB";
            comboPeriod.ComboChange +=new global::GARRERIA.Base.Controls.ComboChangedEventHandler (comboPeriod_SelectedIndexChanged);
            btnrefresh.HelpText = "";
            btnrefresh.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnrefresh.ImageOptions.Image")));
            btnrefresh.Location = new global::System.Drawing.Point(64 , 35);
            btnrefresh.Margin = new global::System.Windows.Forms.Padding(2 );
            btnrefresh.Name = "btnrefresh";
            btnrefresh.Size = new global::System.Drawing.Size(38 , 27);
            btnrefresh.TabIndex = 4;
            btnrefresh.Text = "";
            btnrefresh.ToolTip = "Refresh_Grid";
            btnrefresh.Click +=new global::System.EventHandler (btnrefresh_Click);
            btn_calculate.HelpText = "";
            btn_calculate.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_calculate.ImageOptions.Image")));
            btn_calculate.Location = new global::System.Drawing.Point(104 , 35);
            btn_calculate.Margin = new global::System.Windows.Forms.Padding(2 );
            btn_calculate.Name = "btn_calculate";
            btn_calculate.Size = new global::System.Drawing.Size(38 , 27);
            btn_calculate.TabIndex = 5;
            btn_calculate.Text = "";
            btn_calculate.ToolTip = "Calc_Row";
            btn_calculate.Click +=new global::System.EventHandler (btn_calculate_Click);
            btn_copy.HelpText = "";
            btn_copy.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_copy.ImageOptions.Image")));
            btn_copy.Location = new global::System.Drawing.Point(0 , 35);
            btn_copy.Margin = new global::System.Windows.Forms.Padding(2 );
            btn_copy.Name = "btn_copy";
            btn_copy.Size = new global::System.Drawing.Size(61 , 27);
            btn_copy.TabIndex = 6;
            btn_copy.Text = "Copy";
            btn_copy.ToolTip = "Copy_Month";
            btn_copy.Click +=new global::System.EventHandler (btn_copy_Click);
            AutoScaleDimensions = new global::System.Drawing.SizeF(6F , 13F);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(804 , 339);
            Margin = new global::System.Windows.Forms.Padding(2 , 2 , 2 , 2);
            Name = "frmPr_Item_Output_Plan_EditList";
            Text = "frmPr_Item_Output_Plan_EditList";
            ((global::System.ComponentModel.ISupportInitialize)(groupGrid)).EndInit();
            groupGrid.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(groupBox)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(groupTop)).EndInit();
            groupTop.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
