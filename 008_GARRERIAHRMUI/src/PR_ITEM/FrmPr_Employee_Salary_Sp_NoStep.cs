/*
 * Shows and edits salary lines of a Pr_Employee_Salary_Sp data object in a grid for a date period.
 * The form creates that object on its first LoadData and reloads it on later calls. Column
 * editability and visibility, the toolbar's New button and the filter controls all follow non-zero
 * flags in GARRERIAMain.CConfigSalary. The filter strip (work date, shift, group, item code) feeds
 * the quick-view button, which sets the object's month range and keys, reloads it and shows its
 * Unit_Price. Editing a QUANTITY cell looks up a price for the row's group and writes quantity
 * times price into UNIT_PRICE.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareUI;

namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Overrides the FrmDataEditList hooks LoadData, BindGrid, GridTextBoxLookup, LoadLayout and
    /// SetControls; the second constructor calls several of them itself in a fixed order.
    /// </summary>
    public class FrmPr_Employee_Salary_Sp_NoStep : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned only when LoadData creates
        /// it; SetControls and the handlers use it, so it stays null until that first LoadData.
        /// </summary>
        private Pr_Employee_Salary_Sp _pr_Employee_Salary_Sp;
        /// <summary>
        /// Decimal places for the QUANTITY and UNIT_PRICE columns, refreshed from system variables
        /// each time BindGrid runs.
        /// </summary>
        private short _ndecimalquantity = 0;
        private short _ndecimalprice = 0;
        /// <summary>
        /// Period handed to the data object on reload; the quick-view button replaces it with the
        /// month of the chosen work date, and SetControls puts DayStart into the date picker.
        /// </summary>
        public DateTime DayStart = DateTime.Today;
        public DateTime DayEnd = DateTime.Today;

        /// <summary>
        /// Khởi tạo
        /// </summary>
        public FrmPr_Employee_Salary_Sp_NoStep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: SetControls reads _pr_Employee_Salary_Sp, which LoadData assigns when it
        /// creates the data object, so LoadData must run first. ConfigGrid runs while DayStart and
        /// DayEnd still hold today, before the passed dates are stored.
        /// </summary>
        public FrmPr_Employee_Salary_Sp_NoStep(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd) : base(ftsmain)
        {
            DayStart = DateTime.Today;
            DayEnd = DateTime.Today;
            InitializeComponent();
            ShowTextFooter = GARRERIAMain.CConfigSalary.Use_Text_Footer != 0;
            this.ConfigGrid();
            DayStart = dayStart;
            DayEnd = dayEnd;
            // If DataObject is still null this only creates it; otherwise it reloads for dayStart
            // to dayEnd.
            LoadData();

            SetControls();
            LoadLayout();
        }

        /// <summary>
        /// Nạp dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // The first call only constructs the object, passing Create_Empty as a flag, and
            // copies no dates into it; later calls push the current DayStart and DayEnd and
            // reload.
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_Sp((GARRERIAMain)GARRERIAMain, (GARRERIAMain.CConfigSalary.Create_Empty != 0));

                _pr_Employee_Salary_Sp = (Pr_Employee_Salary_Sp)DataObject;
            }
            else
            {
                _pr_Employee_Salary_Sp.Day_Start = DayStart;
                _pr_Employee_Salary_Sp.Day_End = DayEnd;
                _pr_Employee_Salary_Sp.LoadData();
            }
            // Re-applied on every call, so a changed Use_Step setting takes effect at the next
            // load.
            _pr_Employee_Salary_Sp.Is_Step = GARRERIAMain.CConfigSalary.Use_Step != 0;                                
        }

        /// <summary>
        /// GridControl do data
        /// </summary>
        public override void BindGrid()
        {
            this._ndecimalquantity = Convert.ToInt16(GARRERIAMain.SystemVars[VARIABLE.QUANTITY_DECIMAL]);
            this._ndecimalprice = Convert.ToInt16(GARRERIAMain.SystemVars[VARIABLE.PRICE_COMMON_DECIMAL]);                 
                
                Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                // Each text column takes its editability and visibility from a pair of
                // CConfigSalary flags, non-zero meaning true; GROUP_ID, SHIFT_ID, TIME_START and
                // TIME_COMPLETE below follow the same pattern.
                Grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_ID"), (GARRERIAMain.CConfigSalary.Allow_Edit_Item_ID != 0), (GARRERIAMain.CConfigSalary.Visible_Item_ID != 0));
                Grid.SetDateColumn(DataObject.GetFieldInfo("SP_DATE"), "", "");
			    Grid.SetDateColumn(DataObject.GetFieldInfo("DATE_WORK"),"","");
                Grid.SetDateColumn(DataObject.GetFieldInfo("DATE_COMPLETE"), "", "");
                // EMPLOYEE_ID becomes a multi-column combo whose rows come from the
                // Pr_Employee_Salary_Sp table of the same DataSet, showing NAME and storing
                // EMPLOYEE_ID; Display_Type_Employee chooses the combo layout.
                Grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), DataObject.DataSet.Tables["Pr_Employee_Salary_Sp"], "NAME", "EMPLOYEE_ID", (ComboComType)(GARRERIAMain.CConfigSalary.Display_Type_Employee), (GARRERIAMain.CConfigSalary.Allow_Edit_Employee_ID != 0));
                Grid.SetTextColumn(DataObject.GetFieldInfo("GROUP_ID"), (GARRERIAMain.CConfigSalary.Allow_Edit_Group_ID != 0),(GARRERIAMain.CConfigSalary.Visible_Group_ID != 0));
                Grid.SetTextColumn(DataObject.GetFieldInfo("SHIFT_ID"), (GARRERIAMain.CConfigSalary.Allow_Edit_Shift_ID != 0),(GARRERIAMain.CConfigSalary.Visible_Shift_ID != 0));
                Grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), this._ndecimalprice);               
                Grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), this._ndecimalquantity);               
                Grid.SetCheckColumn(DataObject.GetFieldInfo("ISDONE"));
                Grid.SetTextColumn(DataObject.GetFieldInfo("TIME_START"), (GARRERIAMain.CConfigSalary.Allow_Edit_Time_Start!=0), (GARRERIAMain.CConfigSalary.Visible_Time_Start != 0));
                Grid.SetTextColumn(DataObject.GetFieldInfo("TIME_COMPLETE"), (GARRERIAMain.CConfigSalary.Allow_Edit_Time_Complete!=0), (GARRERIAMain.CConfigSalary.Visible_Time_Complete != 0));                
                Grid.BindData();

        }

        /// <summary>
        /// Acts only when the edited column is QUANTITY, compared case-insensitively; other columns
        /// are left untouched.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper() == "QUANTITY")
                {
                    decimal nQuantity;
                    // Parses the focused row's QUANTITY from its text; a value that does not parse
                    // throws into the general catch and UNIT_PRICE is left as it was.
                    nQuantity = decimal.Parse(grid.ViewGrid.GetFocusedDataRow()["QUANTITY"].ToString());

                    Decimal nAmount=0, nUnitPrice=0;
                    // The key read here is the row's GROUP_ID, and it is what GetPriceNoStepItem
                    // receives.
                    String aItemID =  grid.ViewGrid.GetFocusedRowCellValue("GROUP_ID").ToString();

                    nUnitPrice = _pr_Employee_Salary_Sp.GetPriceNoStepItem(aItemID);
                  
                    // Quantity zero or below leaves nAmount at 0. Example: quantity 3 with a
                    // looked-up price of 1500 gives 4500.
                    if (nQuantity > 0)
                    {
                        nAmount = nQuantity * nUnitPrice;
                    }
                    // The product, not the per-unit price, is stored in the focused row's
                    // UNIT_PRICE.
                    base.Grid.ViewGrid.GetFocusedDataRow()["UNIT_PRICE"] = nAmount;                   
                   
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Khởi tạo layout grid
        /// </summary>
        /// <param name="ftsmain">Main</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout loads first, and the AllowEdit values below then overwrite what it
            // set for these six columns, so the config flags decide.
            base.LoadLayout(ftsmain);

            // Các trường không cho phép sửa đổi.
            this.grid.ViewGrid.Columns["ITEM_ID"].OptionsColumn.AllowEdit = (GARRERIAMain.CConfigSalary.Allow_Edit_Item_ID != 0);
            // BindGrid passes no edit flag for the date columns or ISDONE, so their editability
            // comes from these lines alone.
            this.grid.ViewGrid.Columns["DATE_WORK"].OptionsColumn.AllowEdit = (GARRERIAMain.CConfigSalary.Allow_Edit_Date_Work != 0);
            this.grid.ViewGrid.Columns["DATE_COMPLETE"].OptionsColumn.AllowEdit = (GARRERIAMain.CConfigSalary.Allow_Edit_Date_Complete != 0);
            this.grid.ViewGrid.Columns["SP_DATE"].OptionsColumn.AllowEdit = (GARRERIAMain.CConfigSalary.Allow_Edit_SP_Date != 0);
            this.grid.ViewGrid.Columns["TIME_START"].OptionsColumn.AllowEdit = (GARRERIAMain.CConfigSalary.Allow_Edit_Time_Start != 0);
            this.grid.ViewGrid.Columns["ISDONE"].OptionsColumn.AllowEdit = (GARRERIAMain.CConfigSalary.Allow_Edit_Isdone != 0);           
        }

        /// <summary>
        /// Các con trỏ tới các module khác
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a table name to its list form type through the shared dictionary lookup.
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Các con trỏ tới các module khác
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a table name to its HRM edit-detail form type.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void SetControls()
        {
            // Visible_Btn_New is cast straight to BarItemVisibility, so the stored number must be
            // a value of that enum.
            ToolBar.NewEnable = GARRERIAMain.CConfigSalary.Allow_Add_New != 0;
            ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)GARRERIAMain.CConfigSalary.Visible_Btn_New;
            // The item code box binds to Item_ID in the data object's DataSet and shows only when
            // Visible_Text_Id is non-zero.
            this.txtCode.Set(this.GARRERIAMain, this._pr_Employee_Salary_Sp.DataSet, "Item_ID",
                (GARRERIAMain.CConfigSalary.Visible_Text_Id != 0));
            this.dtpDate_Work.DateTime.EditValue = DayStart;
            // Shift and group combos take their rows from the Pr_Shift and Pr_Item_Group tables of
            // that DataSet and display NAME; layout and visibility come from config.
            this.cboShift.Set(this.GARRERIAMain, "SHIFT_ID", _pr_Employee_Salary_Sp.DataSet, "Pr_Shift", "NAME",
                (ComboComType)GARRERIAMain.CConfigSalary.Display_Type_Shift, GARRERIAMain.CConfigSalary.Visible_Cbo_Shift != 0);
            this.cboGroup.Set(this.GARRERIAMain, "GROUP_ID", _pr_Employee_Salary_Sp.DataSet, "Pr_Item_Group", "NAME",
                (ComboComType)GARRERIAMain.CConfigSalary.Display_Type_Org, GARRERIAMain.CConfigSalary.Visible_Cbo_Org != 0);
            // Starts at 0; the quick-view button fills it with the loaded Unit_Price.
            this.numQuantity.NumericTextBox.EditValue = 0;
        }

        /// <summary>
        /// Click handler of btnSearch; its try block is empty, so a click only hides the wait
        /// dialog.
        /// </summary>
        private void grid_BeginLookup(object sender, EventArgs e)
        {
            try
            {
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }

        private void cboShift_Changed(object sender, ComboChangedEventArgs e)
        {

        }

        /// <summary>
        /// Click handler of btnViewReport. Checks shift, group and item code in that order,
        /// stopping at the first empty one with a localized message and focus on that control; only
        /// then does it show the wait dialog and reload.
        /// </summary>
        private void grid_BeginLookup_1(object sender, EventArgs e)
        {
            try
            {
                if (this.cboShift.ComboBox.EditValue.ToString().Length == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("msg_Input_Data_That_I",
                        "org_Fogot_Input_Data_Shift"));
                    this.cboShift.Focus();
                    return;
                }
                if (this.cboGroup.ComboBox.EditValue.ToString().Length == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("msg_Input_Data_That_I",
                        "org_Fogot_Input_Data"));
                    this.cboGroup.Focus();
                    return;
                }
                if (this.txtCode.txtID.EditValue.ToString().Length == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("msg_Input_Data_That_I",
                        "org_Fogot_Input_Data_ID"));
                    this.txtCode.Focus();
                    return;
                }               

               this.GARRERIAMain.WaitDialogShow("", "", (int)GARRERIABargraphType.DotsLoading, (int)GARRERIABargraphPosition.Middle);
              
                _pr_Employee_Salary_Sp.Date_Work = Convert.ToDateTime(this.dtpDate_Work.DateTime.EditValue);
                // The work date's month and year set the period: a date in March passes (3, year)
                // to the month start and month end helpers, and both results go to DayStart and
                // DayEnd and then to the data object.
                this.DayStart = Functions.DayStartOfMonth(_pr_Employee_Salary_Sp.Date_Work.Month, _pr_Employee_Salary_Sp.Date_Work.Year);
                this.DayEnd = Functions.DayEndOfMonth(_pr_Employee_Salary_Sp.Date_Work.Month, _pr_Employee_Salary_Sp.Date_Work.Year);
                _pr_Employee_Salary_Sp.Day_Start = Convert.ToDateTime(this.DayStart);
                _pr_Employee_Salary_Sp.Day_End = Convert.ToDateTime(this.DayEnd);
                _pr_Employee_Salary_Sp.Item_ID = txtCode.txtID.EditValue.ToString();
                _pr_Employee_Salary_Sp.Shift_ID = cboShift.ComboBox.EditValue.ToString();
                // The group combo's value goes to Pr_Organization_ID, while the item code and
                // shift fill Item_ID and Shift_ID, all before LoadData reads them.
                _pr_Employee_Salary_Sp.Pr_Organization_ID = cboGroup.ComboBox.EditValue.ToString();               
                this._pr_Employee_Salary_Sp.LoadData();              
                // The reloaded object's Unit_Price is shown in numQuantity, which is labelled as a
                // unit price.
                numQuantity.NumericTextBox.EditValue = this._pr_Employee_Salary_Sp.Unit_Price;
                this.GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                // Hides the wait dialog first so it does not stay open after a failed load.
                this.GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);

            }

        }

        /// <summary>
        /// Runs when txtCode loses focus. ProcessMa runs first; only if the control then reports
        /// IsChanged is the pending edit on the bound table committed with EndCurrentEdit.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[this._pr_Employee_Salary_Sp.DataSet, this._pr_Employee_Salary_Sp.TableName].EndCurrentEdit();
                    // Item_ID is copied from txtCode only when the sender's name matches
                    // TXTPACKING_CODE, ignoring case.
                    if (((Control)((GARRERIANameIDCom)sender)).Name.ToUpper() == "TXTPACKING_CODE")
                    {
                        this._pr_Employee_Salary_Sp.Item_ID = this.txtCode.txtID.EditValue.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Raised by txtCode's Lookup event; same commit rule as Text_TextChanged but after
        /// ProcessLookup and without touching Item_ID.
        /// </summary>
        private void Look_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[this._pr_Employee_Salary_Sp.DataSet, this._pr_Employee_Salary_Sp.TableName].EndCurrentEdit();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Huy va giai phong tat ca cac tai nguyen
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base form is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code tu sinh

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// btnSearch and btnViewReport are wired to grid_BeginLookup and grid_BeginLookup_1 in
        /// InitializeComponent.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
        private GARRERIA.Base.Controls.GARRERIAButton btnViewReport;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtCode;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpDate_Work;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboShift;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboGroup;
        /// <summary>
        /// Despite its name, numQuantity holds the unit price returned by the quick-view load, not
        /// a quantity.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom numQuantity;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Sp_NoStep));
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnViewReport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtCode = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.dtpDate_Work = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboShift = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboGroup = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.numQuantity = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 108);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1443, 644);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 33);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1443, 752);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1443, 32);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.numQuantity);
            this.groupTop.Controls.Add(this.cboGroup);
            this.groupTop.Controls.Add(this.cboShift);
            this.groupTop.Controls.Add(this.txtCode);
            this.groupTop.Controls.Add(this.dtpDate_Work);
            this.groupTop.Controls.Add(this.btnViewReport);
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1443, 72);
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.Options.UseTextOptions = true;
            this.btnSearch.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = global::GARRERIA.HRMUI.Properties.Resources.report_btn;
            this.btnSearch.Location = new System.Drawing.Point(816, 32);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(68, 35);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Xem";
            this.btnSearch.Click += new System.EventHandler(this.grid_BeginLookup);
            // 
            // btnViewReport
            // 
            this.btnViewReport.Appearance.Options.UseTextOptions = true;
            this.btnViewReport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnViewReport.HelpText = "";
            this.btnViewReport.Image = global::GARRERIA.HRMUI.Properties.Resources.search;
            this.btnViewReport.Location = new System.Drawing.Point(18, 32);
            this.btnViewReport.Margin = new System.Windows.Forms.Padding(4);
            this.btnViewReport.Name = "btnViewReport";
            this.btnViewReport.Size = new System.Drawing.Size(68, 35);
            this.btnViewReport.TabIndex = 4;
            this.btnViewReport.Text = "Xem nhanh";
            this.btnViewReport.Click += new System.EventHandler(this.grid_BeginLookup_1);
            // 
            // txtCode
            // 
            this.txtCode.DisplayName = "";
            this.txtCode.HelpText = "";
            this.txtCode.IsChanged = false;
            this.txtCode.LabelLength = 60;
            this.txtCode.LabelText = "Mã vật tư";
            this.txtCode.Location = new System.Drawing.Point(550, 2);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(443, 34);
            this.txtCode.TabIndex = 3;
            this.txtCode.Text = "Mã vật tư";
            this.txtCode.TextIDLength = 200;
            this.txtCode.TextNameLength = 300;
            this.txtCode.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Look_TextChanged);
            this.txtCode.Leave += new System.EventHandler(this.Text_TextChanged);
            // 
            // dtpDate_Work
            // 
            this.dtpDate_Work.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDate_Work.HelpText = "";
            this.dtpDate_Work.IsChanged = false;
            this.dtpDate_Work.LabelLength = 40;
            this.dtpDate_Work.LabelText = "Ngày";
            this.dtpDate_Work.Location = new System.Drawing.Point(2, 2);
            this.dtpDate_Work.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDate_Work.Name = "dtpDate_Work";
            this.dtpDate_Work.Size = new System.Drawing.Size(291, 26);
            this.dtpDate_Work.TabIndex = 0;
            this.dtpDate_Work.Text = "Ngày";
            // 
            // cboShift
            // 
            this.cboShift.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboShift.HelpText = "";
            this.cboShift.IsChanged = false;
            this.cboShift.LabelText = "Ca";
            this.cboShift.Location = new System.Drawing.Point(2, 36);
            this.cboShift.Margin = new System.Windows.Forms.Padding(4);
            this.cboShift.Name = "cboShift";
            this.cboShift.Size = new System.Drawing.Size(291, 26);
            this.cboShift.TabIndex = 1;
            this.cboShift.Text = "Ca";
            // 
            // cboGroup
            // 
            this.cboGroup.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboGroup.HelpText = "";
            this.cboGroup.IsChanged = false;
            this.cboGroup.LabelLength = 60;
            this.cboGroup.LabelText = "Tổ nhóm";
            this.cboGroup.Location = new System.Drawing.Point(299, 2);
            this.cboGroup.Margin = new System.Windows.Forms.Padding(4);
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new System.Drawing.Size(243, 26);
            this.cboGroup.TabIndex = 2;
            this.cboGroup.Text = "Tổ nhóm";
            // 
            // numQuantity
            // 
            this.numQuantity.HelpText = "";
            this.numQuantity.IsChanged = false;
            this.numQuantity.LabelText = "Đ.Giá";
            this.numQuantity.Location = new System.Drawing.Point(299, 36);
            this.numQuantity.Max = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numQuantity.Min = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(243, 26);
            this.numQuantity.TabIndex = 6;
            this.numQuantity.Text = "Đ.Giá";
            // 
            // FrmPr_Employee_Salary_Sp_NoStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1443, 785);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmPr_Employee_Salary_Sp_NoStep";
            this.Text = "FrmPr_Employee_Salary_Sp_NoStep";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
