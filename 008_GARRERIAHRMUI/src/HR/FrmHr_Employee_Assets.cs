/*
 * Edits an employee asset record: one header row bound to the header controls, plus a detail grid
 * of asset lines, both kept in the DataSet of a Hr_Employee_Assets_Manager that is built per
 * transaction id. Every working constructor runs the same sequence. It sets TranId, creates the
 * manager in LoadData, binds the header and the grid, configures the lookups, then applies the
 * layout. LoadData has to run before the binding steps because they all read the manager it
 * creates. Lookup handlers link the employee and department fields. Choosing an employee fills in
 * the department, and choosing a department clears the employee.
 */
namespace GARRERIA.HRMUI.HR
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    // Using GARRERIA
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Forms;
    using GARRERIA.HRMBusiness.HR;

    /// <summary>
    /// Form for employee asset records. FrmBase2 drives the record cycle (new, edit, update, find,
    /// print) and calls the overrides below.
    /// </summary>
    public class FrmHr_Employee_Assets : FrmBase2
    {
        /// <summary>
        /// Created in LoadData; null until then, so any method that reads it fails when called
        /// earlier.
        /// </summary>
        public Hr_Employee_Assets_Manager hr_employee_assets_manager;
        private System.ComponentModel.IContainer components = null;

        private GARRERIANameIDCom ucHr_Employee;
        private GARRERIADateCom ucAcxDate;
        private GARRERIATextCom ucAdcNo;
        private GARRERIAGroupBox groupHeaderStatus;
        private GARRERIATextCom ucDescription;
        private GARRERIANameIDCom ucHr_Department_Asset;
        private GARRERIAGroupBox groupHeaderRepay;
        private GARRERIANameIDCom ucPrDepartment;
        private GARRERIADateCom ucRepaymentDate;
        private GARRERIAMemoCom ucMemo;
        private GARRERIATextCom ucBalAmt;
        private GARRERIATextCom ucAdcRef;
        private GARRERIADateCom ucWOFDate;
        private GARRERIATextCom ucWOFRef;
        private GARRERIAMemoCom ucWOFRemark;
        private GARRERIACheckCom ucIsWOF;
        private GARRERIACheckCom ucDedActive;
        private GARRERIAGroupBox groupHeaderTax;
        /// <summary>
        /// Organization id taken from the most recent employee or department lookup.
        /// </summary>
        private string p_pr_organizationid = string.Empty;
        private GARRERIAComboCom ucRepay_Type;
        private GARRERIACheckCom ucCertificateYN;
        private GARRERIADateCom ucCertificateDate;
        private GARRERIADateCom ucDateSign;
        private GARRERIANumericCom ucTotalAmt;

        /// <summary>
        /// Backing store for Employee_id. The employee lookup sets it and a department change
        /// clears it.
        /// </summary>
        private string recipientFilter = string.Empty;

        /// <summary>
        /// Row filter passed to the department lookup in SetControls; LoadData sets it.
        /// </summary>
        public string mCondition = string.Empty;

        /// <summary>
        /// Transaction group handed to the transaction selector; every constructor assigns the same
        /// Defs value again.
        /// </summary>
        private readonly string ftscTransaction = Defs.Hr_Employee_AssetsGARRERIATransactions;

        #region ทั่วไป
        /// <summary>
        /// Builds only the controls, with no manager and no bindings.
        /// </summary>
        public FrmHr_Employee_Assets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks the user which transaction to use, then loads and binds the data for it.
        /// </summary>
        public FrmHr_Employee_Assets(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.recipientFilter = string.Empty;
            this.p_pr_organizationid = string.Empty;
            this.mCondition = string.Empty;

            this.ftscTransaction = Defs.Hr_Employee_AssetsGARRERIATransactions;
            InitializeComponent();

            // Select Transaction
            {
                // If the selector already holds a transaction, its TranId is taken without showing
                // the dialog. Otherwise the user must pick one. Cancelling throws a
                // GARRERIAException with an empty message, which aborts the constructor, so the
                // form is never shown.
                FrmSelectTransaction frmselecttran = new FrmSelectTransaction(this.GARRERIAMain, ftscTransaction);
                if (frmselecttran.OK)
                {
                    this.TranId = frmselecttran.TranId;
                }
                else
                {
                    System.Windows.Forms.DialogResult dl1 = frmselecttran.ShowDialog();
                    if (frmselecttran.OK)
                    {
                        this.TranId = frmselecttran.TranId;
                    }
                    else
                    {
                        throw new GARRERIAException(string.Empty);
                    }
                }
                frmselecttran.Close();
            }

            // Appends the transaction id, so each transaction gives the form a different Name.
            Name = Name + this.TranId;

            // Order matters: LoadData creates the manager that BindHeaderControls, BindGrid and
            // SetControls all read.
            LoadData();
            BindHeaderControls();

            BindGrid();
            LoadContextMenu();
            ConfigGrid();

            SetControls();

            // Load Layout
            LoadLayout();
            LayoutItems();

            // ucAdcNo starts enabled; NewRecord and EditRecord disable it.
            this.FocusControl = ucAdcNo;
            ucAdcNo.Enabled = true;

            // AUTO_NEW takes priority. NextRecord runs only when AUTO_NEW is not "Y" and AUTO_NEXT
            // is "Y"; with neither set, the form opens without moving.
            if (GARRERIAMain.SystemVars["AUTO_NEW"].Equals("Y"))
            {
                NewRecord();
            }
            else if (GARRERIAMain.SystemVars["AUTO_NEXT"].Equals("Y"))
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Same as the selector constructor, but uses the given tranid directly with no dialog;
        /// transubclass is not used.
        /// </summary>
        public FrmHr_Employee_Assets(GARRERIAMain ftsmain, string transubclass, string tranid) : base(ftsmain)
        {
            this.recipientFilter = string.Empty;
            this.p_pr_organizationid = string.Empty;
            this.mCondition = string.Empty;

            this.ftscTransaction = Defs.Hr_Employee_AssetsGARRERIATransactions;

            InitializeComponent();

            TranId = tranid;

            Name = Name + this.TranId;

            LoadData();
            BindHeaderControls();

            BindGrid();
            LoadContextMenu();
            ConfigGrid();

            SetControls();

            // Load Layout
            LoadLayout();
            LayoutItems();

            this.FocusControl = ucAdcNo;
            ucAdcNo.Enabled = true;

            if (GARRERIAMain.SystemVars["AUTO_NEW"].Equals("Y"))
            {
                NewRecord();
            }
            else if (GARRERIAMain.SystemVars["AUTO_NEXT"].Equals("Y"))
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Opens directly on the given transaction id and skips the selector, like the
        /// three-argument constructor.
        /// </summary>
        public FrmHr_Employee_Assets(GARRERIAMain ftsmain, string tranid) : base(ftsmain)
        {
            this.recipientFilter = string.Empty;
            this.p_pr_organizationid = string.Empty;
            this.mCondition = string.Empty;

            this.ftscTransaction = Defs.Hr_Employee_AssetsGARRERIATransactions;

            InitializeComponent();

            TranId = tranid;

            Name = Name + this.TranId;

            LoadData();
            BindHeaderControls();

            BindGrid();
            LoadContextMenu();
            ConfigGrid();

            SetControls();

            // Load Layout
            LoadLayout();
            LayoutItems();

            this.FocusControl = ucAdcNo;
            ucAdcNo.Enabled = true;

            if (GARRERIAMain.SystemVars["AUTO_NEW"].Equals("Y"))
            {
                NewRecord();
            }
            else if (GARRERIAMain.SystemVars["AUTO_NEXT"].Equals("Y"))
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Opens one existing record by primary key in read mode; AUTO_NEW and AUTO_NEXT are not
        /// checked here.
        /// </summary>
        public FrmHr_Employee_Assets(GARRERIAMain ftsmain, string tran_id, Guid pr_key) : base(ftsmain)
        {
            this.recipientFilter = string.Empty;
            this.p_pr_organizationid = string.Empty;
            this.mCondition = string.Empty;

            this.ftscTransaction = Defs.Hr_Employee_AssetsGARRERIATransactions;

            // TranId is set before InitializeComponent here, unlike the other constructors;
            // LoadData still reads it afterwards.
            this.TranId = tran_id;
            InitializeComponent();

            Name = Name + this.TranId;

            LoadData();
            BindHeaderControls();

            BindGrid();
            LoadContextMenu();
            ConfigGrid();

            // LoadLayout runs before SetControls here, the reverse of the other constructors.
            LoadLayout();
            SetControls();

            // Loads the record only after the bindings exist, so the loaded row shows in the
            // header controls and the grid.
            hr_employee_assets_manager.LoadRecordWithPrkey(pr_key);

            // Mode View
            Mode = DataMode.READ;
            LayoutItems();

            this.FocusControl = ucAdcNo;
            ucAdcNo.Enabled = true;
        }
        #endregion

        #region "Property"
        /// <summary>
        /// Exposes recipientFilter so a caller can read or preset the employee id.
        /// </summary>
        public string Employee_id
        {
            set { this.recipientFilter = value; }
            get { return recipientFilter; }
        }
        #endregion

        /// <summary>
        /// Creates the manager for the current TranId and publishes it both as the base
        /// ObjectManager and as the typed field. With several organizations the department filter
        /// comes from the manager; otherwise it is "1 = 1", a condition every row meets.
        /// </summary>
        public override void LoadData()
        {
            ObjectManager = new Hr_Employee_Assets_Manager(GARRERIAMain, TranId);
            hr_employee_assets_manager = (Hr_Employee_Assets_Manager)ObjectManager;

            if (GARRERIAMain.IsMultiOrganization)
            {
                this.mCondition = hr_employee_assets_manager.mOrganizationFilter;
            }
            else
            {
                this.mCondition = "1 = 1";
            }
        }

        /// <summary>
        /// Builds an employee filter from the first header row and opens the asset print form with
        /// it. Single quotes are doubled so the value stays inside the quoted literal: an id AB'C
        /// becomes Employee_id = 'AB''C'. A DBNull id gives Employee_id = ''.
        /// </summary>
        public override void PrintRecord()
        {
            // show frmPrint
            object cemployeeid = hr_employee_assets_manager.hr_employee_assets.DataTable.Rows[0]["pr_employee_id"];
            string cID = "Employee_id = '" + (cemployeeid == null ? null : cemployeeid.ToString().Replace("'", "''")) + "'";

            DialogResult dl = new FrmHr_Employee_Asset_Print(GARRERIAMain, hr_employee_assets_manager.hr_employee_assets, cID).ShowDialog();
        }

        /// <summary>
        /// Creates the grid over the detail table, sets up its columns, then binds it. BindData
        /// comes last, after every column is configured.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(hr_employee_assets_manager.hr_employee_assets_detail.DataSet,
                                hr_employee_assets_manager.hr_employee_assets_detail.DataTable,
                                hr_employee_assets_manager.hr_employee_assets_detail.TableName);

            grid.SetTextColumn(hr_employee_assets_manager.hr_employee_assets_detail.GetFieldInfo("pr_employee_positionid"),
                               false, true);

            grid.SetLookupTextColumn(hr_employee_assets_manager.hr_employee_assets_detail.GetFieldInfo("hr_department_asset_id")
                , true);

            grid.SetTextColumn(hr_employee_assets_manager.hr_employee_assets_detail.GetFieldInfo("hr_department_asset_name"),
                               true, false);

            grid.SetTextColumn(hr_employee_assets_manager.hr_employee_assets_detail.GetFieldInfo("asset_model"),
                               true, false);

            grid.SetTextColumn(hr_employee_assets_manager.hr_employee_assets_detail.GetFieldInfo("asset_serial"),
                               true, false);

            // ded_period gets 0 as its second argument; the two amount columns get 2.
            grid.SetNumberColumn(hr_employee_assets_manager.hr_employee_assets_detail.GetFieldInfo("ded_period"), 0);
            grid.SetNumberColumn(hr_employee_assets_manager.hr_employee_assets_detail.GetFieldInfo("ded_amt"), 2);
            grid.SetNumberColumn(hr_employee_assets_manager.hr_employee_assets_detail.GetFieldInfo("accum_amt"), 2);

            grid.BindData();
        }

        /// <summary>
        /// Binds each header control to a column of the header table through the DataSet and a
        /// "table.column" path. All of them therefore share one currency manager, the one
        /// EndScreenEdit commits. Check boxes bind Checked; the other controls bind Text.
        /// DataBindings.Add throws if a property is already bound, so this runs once per form.
        /// </summary>
        public override void BindHeaderControls()
        {
            string sTableName = hr_employee_assets_manager.hr_employee_assets.TableName;
            ucIsWOF.CheckBox.DataBindings.Add("Checked", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".is_wof");
            ucAdcNo.Textbox.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".adc_no");
            ucDedActive.CheckBox.DataBindings.Add("Checked", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".ded_active");
            ucBalAmt.Textbox.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".bal_amt");
            ucHr_Employee.txtID.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".pr_employee_id");
            ucRepaymentDate.DateTime.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".ded_startdate");
            ucRepay_Type.ComboBox.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".ded_type");
            ucDescription.Textbox.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".description");
            ucHr_Department_Asset.txtID.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".hr_department_asset_id");
            ucMemo.Memo.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".remark");
            ucPrDepartment.txtID.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".pr_department_id");
            ucAcxDate.DateTime.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".adc_date");
            ucAdcRef.Textbox.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".adc_ref");
            ucWOFDate.DateTime.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".wof_date");
            ucWOFRef.Textbox.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".wof_ref");
            ucWOFRemark.Memo.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".wof_remark");
            ucCertificateYN.CheckBox.DataBindings.Add("Checked", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".certificantyn");
            ucCertificateDate.DateTime.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".certificantdate");
            ucDateSign.DateTime.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".date_sign");
            ucTotalAmt.NumericTextBox.DataBindings.Add("Text", hr_employee_assets_manager.hr_employee_assets.DataSet, sTableName + ".total_amt");
        }

        /// <summary>
        /// Points the lookup controls at their source tables and sets text lengths from the header
        /// field info. The department lookup uses mCondition, so LoadData must run first.
        /// </summary>
        public override void SetControls()
        {
            ucHr_Employee.Set(GARRERIAMain, hr_employee_assets_manager.DataSet, "Hr_Employee", ListType.GRID, false);
            ucHr_Employee.SetTextLength(hr_employee_assets_manager.hr_employee_assets.GetFieldInfo("pr_employee_id"));

            ucPrDepartment.Set(GARRERIAMain, hr_employee_assets_manager.DataSet, "Pr_Department_Asset", ListType.GRID, mCondition, false);

            ucDescription.SetTextLength(hr_employee_assets_manager.hr_employee_assets.GetFieldInfo("description"));

            ucHr_Department_Asset.Set(GARRERIAMain, hr_employee_assets_manager.DataSet, "Hr_Department_Asset", ListType.GRID, false);
            ucHr_Department_Asset.SetTextLength(hr_employee_assets_manager.hr_employee_assets.GetFieldInfo("hr_department_asset_id"));

            ucWOFRef.SetTextLength(hr_employee_assets_manager.hr_employee_assets.GetFieldInfo("wof_ref"));

            // Fills the repayment type combo from Hr_Repay_Type.
            ucRepay_Type.Set(HRMBusiness.HR.Hr_Repay_Type.GetRepayType(GARRERIAMain));
        }

        /// <summary>
        /// A new record is started only when TranId is exactly "Hr_Employee_Assets"
        /// (case-sensitive); for any other transaction the call does nothing.
        /// </summary>
        public override void NewRecord()
        {
            if (this.TranId.Equals("Hr_Employee_Assets"))
            {
                ucAdcNo.Enabled = false;
                base.NewRecord();
            }
        }

        /// <summary>
        /// Locks ucAdcNo before handing over to the base edit mode.
        /// </summary>
        public override void EditRecord()
        {
            ucAdcNo.Enabled = false;
            base.EditRecord();
        }

        /// <summary>
        /// After the base refresh, each lookup control is refreshed so it shows the name that
        /// matches its bound id.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            ucPrDepartment.UpdateInfo();
            ucHr_Department_Asset.UpdateInfo();
            ucHr_Employee.UpdateInfo();
        }

        /// <summary>
        /// Sets DialogResult to OK after the base update. When the form was opened with ShowDialog,
        /// this closes it and tells the caller OK.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
            this.DialogResult = DialogResult.OK;
        }

        public override void CopyRecord()
        {
            base.CopyRecord();
        }

        /// <summary>
        /// Makes the position and asset-name columns read-only after the base layout.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns["pr_employee_positionid"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["hr_department_asset_name"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Enables the repayment start date only when periodic deduction is checked, the same rule
        /// cbDedActive_CheckedChanged applies.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (ucDedActive.CheckBox.Checked)
            {
                ucRepaymentDate.DateTime.Enabled = true;
            }
            else
            {
                ucRepaymentDate.DateTime.Enabled = false;
            }
        }

        /// <summary>
        /// Employee lookup. When the id changes, it commits the pending detail-grid edit and stores
        /// the employee id. It then takes the employee's organization with the latest date up to
        /// the header date and writes it into the department lookup. A null header date becomes
        /// DateTime.MinValue in Convert.ToDateTime.
        /// </summary>
        private void ucPrEmployee_Lookup(object sender, EventArgs e)
        {
            try
            {
                // Enter End_edit
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[hr_employee_assets_manager.hr_employee_assets.DataSet, hr_employee_assets_manager.hr_employee_assets_detail.TableName].EndCurrentEdit();
                    recipientFilter = ucHr_Employee.txtID.EditValue.ToString();
                    p_pr_organizationid = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, recipientFilter, Convert.ToDateTime(ucAcxDate.DateTime.EditValue, GARRERIAMain.GARRERIACultureInfo));
                    ucPrDepartment.txtID.EditValue = p_pr_organizationid;

                    // EndEdit pushes the value into the bound column, and UpdateInfo then
                    // refreshes the department name shown.
                    ucPrDepartment.EndEdit();
                    ucPrDepartment.UpdateInfo();
                }
            }
            catch (GARRERIAException ftsexception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ftsexception);
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Wired to the asset lookup in InitializeComponent. On change it only commits the pending
        /// detail-grid edit.
        /// </summary>
        private void ucPrOrganization_Lookup(object sender, EventArgs e)
        {
            try
            {
                // Enter End_edit
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[hr_employee_assets_manager.hr_employee_assets.DataSet, hr_employee_assets_manager.hr_employee_assets_detail.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ftsexception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ftsexception);
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Department lookup. A changed department keeps its id and clears the employee id, name
        /// and filter, so no employee from the previous department stays selected.
        /// </summary>
        private void ucPrDepartment_Lookup(object sender, EventArgs e)
        {
            try
            {
                // Enter End_edit
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[hr_employee_assets_manager.hr_employee_assets.DataSet, hr_employee_assets_manager.hr_employee_assets_detail.TableName].EndCurrentEdit();
                    p_pr_organizationid = ucPrDepartment.txtID.EditValue.ToString();
                    recipientFilter = string.Empty;
                    ucHr_Employee.txtID.EditValue = String.Empty;
                    ucHr_Employee.txtName.Text = String.Empty;
                }
            }
            catch (GARRERIAException ftsexception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ftsexception);
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Handles lookups in grid cells. Only the asset id column is matched (case-insensitive
        /// through ToUpper). It searches Hr_Department_Asset with no filter ("1 = 1") and passes
        /// the name and id field lists to ProcessLookupColumn. Other columns are ignored, and any
        /// error goes to the exception manager.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow,  DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals("HR_DEPARTMENT_ASSET_ID"))
                {
                    this.ProcessLookupColumn(sendgrid, textbox, "Hr_Department_Asset", "1 = 1", nrow, ncol, new string[] {
                        "HR_DEPARTMENT_ASSET_NAME",
                        "HR_DEPARTMENT_ASSET_ID"
                    }, new string[] {
                        "HR_DEPARTMENT_ASSET_NAME",
                        "HR_DEPARTMENT_ASSET_ID"
                    });
                }
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Whatever cell is current, the footer text is always set to empty.
        /// </summary>
        public override void SetTextFooter()
        {
            string docolumnname = grid.CurrentColumnName.ToUpper();
            string dotext = grid.CurrentCellValue.ToString();

            grid.SetTextFooter(string.Empty);
        }

        /// <summary>
        /// Commits the pending edit on the header row; the lookup handlers commit the detail table
        /// instead.
        /// </summary>
        public override void EndScreenEdit()
        {
            BindingContext[hr_employee_assets_manager.DataSet, hr_employee_assets_manager.hr_employee_assets.TableName].EndCurrentEdit();
        }

        /// <summary>
        /// Shows the listing dialog. When it reports Ok, RetValue is cast to Guid and that record
        /// is loaded; cancelling leaves the current record in place.
        /// </summary>
        public override void LoadFormFind()
        {
            FrmBase2Listing formfind = FormFind;
            DialogResult dl = formfind.ShowDialog();
            if (FormFind.Ok)
            {
                hr_employee_assets_manager.LoadRecordWithPrkey((Guid)FormFind.RetValue);
            }
        }

        /// <summary>
        /// Maps a table name to its list form type through the shared dictionary helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to its edit-detail form type through the HRM dictionary helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Keeps the repayment start date editable only while periodic deduction is checked, each
        /// time the check box changes.
        /// </summary>
        private void cbDedActive_CheckedChanged(object sender, EventArgs e)
        {
            if (ucDedActive.CheckBox.Checked)
            {
                ucRepaymentDate.DateTime.Enabled = true;
            }
            else
            {
                ucRepaymentDate.DateTime.Enabled = false;
            }
        }

        /// <summary>
        /// Releases designer components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls, and wires the three lookup handlers and the deduction
        /// CheckedChanged handler. Layout is suspended and BeginInit is called on the groups first;
        /// EndInit and ResumeLayout run only after every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucAdcNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ucHr_Employee = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ucAcxDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.groupHeaderTax = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ucBalAmt = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ucDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ucHr_Department_Asset = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.groupHeaderStatus = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ucMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ucPrDepartment = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ucRepaymentDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ucWOFRef = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ucAdcRef = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ucWOFDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ucWOFRemark = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ucIsWOF = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ucDedActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.groupHeaderRepay = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ucTotalAmt = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ucDateSign = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ucRepay_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ucCertificateYN = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ucCertificateDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeaderTax)).BeginInit();
            this.groupHeaderTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeaderStatus)).BeginInit();
            this.groupHeaderStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeaderRepay)).BeginInit();
            this.groupHeaderRepay.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(795, 28);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 397);
            this.groupBottom.Size = new System.Drawing.Size(798, 36);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Location = new System.Drawing.Point(0, 433);
            this.groupBottom0.Size = new System.Drawing.Size(798, 8);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupHeaderRepay);
            this.groupHeader.Controls.Add(this.groupHeaderTax);
            this.groupHeader.Controls.Add(this.groupHeaderStatus);
            this.groupHeader.Size = new System.Drawing.Size(798, 217);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 225);
            this.groupGrid.Size = new System.Drawing.Size(798, 172);
            // 
            // palExtTop
            // 
            this.palExtTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.palExtTop.Size = new System.Drawing.Size(804, 31);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(798, 0);
            this.palRight.Size = new System.Drawing.Size(6, 441);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(797, 440);
            // 
            // ucAdcNo
            // 
            this.ucAdcNo.BackColor = System.Drawing.Color.Transparent;
            this.ucAdcNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ucAdcNo.HelpText = "";
            this.ucAdcNo.LabelText = "ยอดจัดสรร";
            this.ucAdcNo.Location = new System.Drawing.Point(115, 60);
            this.ucAdcNo.Name = "ucAdcNo";
            this.ucAdcNo.Size = new System.Drawing.Size(398, 23);
            this.ucAdcNo.TabIndex = 3;
            this.ucAdcNo.Text = "ยอดจัดสรร";
            // 
            // ucHr_Employee
            // 
            this.ucHr_Employee.BackColor = System.Drawing.Color.Transparent;
            this.ucHr_Employee.DisplayName = "";
            this.ucHr_Employee.HelpText = "";
            this.ucHr_Employee.IsChanged = false;
            this.ucHr_Employee.LabelText = "พนักงาน";
            this.ucHr_Employee.Location = new System.Drawing.Point(115, 30);
            this.ucHr_Employee.Name = "ucHr_Employee";
            this.ucHr_Employee.Size = new System.Drawing.Size(399, 23);
            this.ucHr_Employee.TabIndex = 1;
            this.ucHr_Employee.Text = "พนักงาน";
            this.ucHr_Employee.TextIDLength = 20;
            this.ucHr_Employee.TextNameLength = 100;
            this.ucHr_Employee.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ucPrEmployee_Lookup);
            // 
            // ucAcxDate
            // 
            this.ucAcxDate.BackColor = System.Drawing.Color.Transparent;
            this.ucAcxDate.HelpText = "";
            this.ucAcxDate.IsChanged = false;
            this.ucAcxDate.LabelLength = 60;
            this.ucAcxDate.LabelText = "วันที่";
            this.ucAcxDate.Location = new System.Drawing.Point(580, 90);
            this.ucAcxDate.Name = "ucAcxDate";
            this.ucAcxDate.Size = new System.Drawing.Size(179, 23);
            this.ucAcxDate.TabIndex = 7;
            this.ucAcxDate.Text = "วันที่";
            // 
            // groupHeaderTax
            // 
            this.groupHeaderTax.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupHeaderTax.Appearance.Options.UseBackColor = true;
            this.groupHeaderTax.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupHeaderTax.AppearanceCaption.Options.UseBackColor = true;
            this.groupHeaderTax.Controls.Add(this.ucHr_Employee);
            this.groupHeaderTax.Controls.Add(this.ucBalAmt);
            this.groupHeaderTax.Controls.Add(this.ucCertificateDate);
            this.groupHeaderTax.Controls.Add(this.ucDescription);
            this.groupHeaderTax.Controls.Add(this.ucMemo);
            this.groupHeaderTax.Controls.Add(this.ucPrDepartment);
            this.groupHeaderTax.Location = new System.Drawing.Point(5, 3);
            this.groupHeaderTax.Name = "groupHeaderTax";
            this.groupHeaderTax.Size = new System.Drawing.Size(789, 235);
            this.groupHeaderTax.TabIndex = 6;
            this.groupHeaderTax.Text = "ชื่อกลุ่ม";
            // 
            // ucBalAmt
            // 
            this.ucBalAmt.BackColor = System.Drawing.Color.Transparent;
            this.ucBalAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ucBalAmt.HelpText = "";
            this.ucBalAmt.LabelText = "ยอดคงเหลือ";
            this.ucBalAmt.Location = new System.Drawing.Point(574, 30);
            this.ucBalAmt.Name = "ucBalAmt";
            this.ucBalAmt.Size = new System.Drawing.Size(185, 23);
            this.ucBalAmt.TabIndex = 58;
            this.ucBalAmt.Text = "ยอดคงเหลือ";
            // 
            // ucDescription
            // 
            this.ucDescription.BackColor = System.Drawing.Color.Transparent;
            this.ucDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ucDescription.HelpText = "";
            this.ucDescription.LabelText = "รายละเอียด";
            this.ucDescription.Location = new System.Drawing.Point(115, 53);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Size = new System.Drawing.Size(399, 23);
            this.ucDescription.TabIndex = 4;
            this.ucDescription.Text = "รายละเอียด";
            // 
            // ucHr_Department_Asset
            // 
            this.ucHr_Department_Asset.BackColor = System.Drawing.Color.Transparent;
            this.ucHr_Department_Asset.DisplayName = "";
            this.ucHr_Department_Asset.HelpText = "";
            this.ucHr_Department_Asset.IsChanged = false;
            this.ucHr_Department_Asset.LabelText = "สิ่งของ";
            this.ucHr_Department_Asset.Location = new System.Drawing.Point(115, 76);
            this.ucHr_Department_Asset.Name = "ucHr_Department_Asset";
            this.ucHr_Department_Asset.Size = new System.Drawing.Size(398, 23);
            this.ucHr_Department_Asset.TabIndex = 7;
            this.ucHr_Department_Asset.Text = "สิ่งของ";
            this.ucHr_Department_Asset.TextIDLength = 20;
            this.ucHr_Department_Asset.TextNameLength = 100;
            this.ucHr_Department_Asset.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ucPrOrganization_Lookup);
            // 
            // groupHeaderStatus
            // 
            this.groupHeaderStatus.Appearance.BackColor = System.Drawing.Color.Lime;
            this.groupHeaderStatus.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.groupHeaderStatus.Appearance.Options.UseBackColor = true;
            this.groupHeaderStatus.Appearance.Options.UseFont = true;
            this.groupHeaderStatus.AppearanceCaption.BackColor = System.Drawing.Color.Lime;
            this.groupHeaderStatus.AppearanceCaption.Options.UseBackColor = true;
            this.groupHeaderStatus.Controls.Add(this.ucHr_Department_Asset);
            this.groupHeaderStatus.Controls.Add(this.ucAdcRef);
            this.groupHeaderStatus.Controls.Add(this.ucWOFDate);
            this.groupHeaderStatus.Controls.Add(this.ucWOFRef);
            this.groupHeaderStatus.Controls.Add(this.ucWOFRemark);
            this.groupHeaderStatus.Location = new System.Drawing.Point(5, 14);
            this.groupHeaderStatus.Name = "groupHeaderStatus";
            this.groupHeaderStatus.Size = new System.Drawing.Size(789, 37);
            this.groupHeaderStatus.TabIndex = 8;
            this.groupHeaderStatus.Text = "สถานะภาพ";
            // 
            // ucMemo
            // 
            this.ucMemo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ucMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ucMemo.HelpText = "";
            this.ucMemo.LabelLength = 110;
            this.ucMemo.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.ucMemo.LabelText = "หมายเหตุ ::";
            this.ucMemo.Location = new System.Drawing.Point(5, 158);
            this.ucMemo.Name = "ucMemo";
            this.ucMemo.Size = new System.Drawing.Size(774, 34);
            this.ucMemo.TabIndex = 11;
            this.ucMemo.Text = "หมายเหตุ ::";
            // 
            // ucPrDepartment
            // 
            this.ucPrDepartment.BackColor = System.Drawing.Color.Transparent;
            this.ucPrDepartment.DisplayName = "";
            this.ucPrDepartment.HelpText = "";
            this.ucPrDepartment.IsChanged = false;
            this.ucPrDepartment.LabelText = "แผนก";
            this.ucPrDepartment.Location = new System.Drawing.Point(115, 6);
            this.ucPrDepartment.Name = "ucPrDepartment";
            this.ucPrDepartment.Size = new System.Drawing.Size(400, 22);
            this.ucPrDepartment.TabIndex = 0;
            this.ucPrDepartment.Text = "แผนก";
            this.ucPrDepartment.TextIDLength = 13;
            this.ucPrDepartment.TextNameLength = 100;
            this.ucPrDepartment.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ucPrDepartment_Lookup);
            // 
            // ucRepaymentDate
            // 
            this.ucRepaymentDate.BackColor = System.Drawing.Color.Transparent;
            this.ucRepaymentDate.HelpText = "";
            this.ucRepaymentDate.IsChanged = false;
            this.ucRepaymentDate.LabelLength = 109;
            this.ucRepaymentDate.LabelText = "เริ่มหักเงิน";
            this.ucRepaymentDate.Location = new System.Drawing.Point(310, 90);
            this.ucRepaymentDate.Name = "ucRepaymentDate";
            this.ucRepaymentDate.Size = new System.Drawing.Size(203, 23);
            this.ucRepaymentDate.TabIndex = 11;
            this.ucRepaymentDate.Text = "เริ่มหักเงิน";
            // 
            // ucWOFRef
            // 
            this.ucWOFRef.BackColor = System.Drawing.Color.Transparent;
            this.ucWOFRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ucWOFRef.HelpText = "";
            this.ucWOFRef.LabelText = "ใบ WOF";
            this.ucWOFRef.Location = new System.Drawing.Point(365, 11);
            this.ucWOFRef.Name = "ucWOFRef";
            this.ucWOFRef.Size = new System.Drawing.Size(194, 23);
            this.ucWOFRef.TabIndex = 60;
            this.ucWOFRef.Text = "ใบ WOF";
            // 
            // ucAdcRef
            // 
            this.ucAdcRef.BackColor = System.Drawing.Color.Transparent;
            this.ucAdcRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ucAdcRef.HelpText = "";
            this.ucAdcRef.LabelText = "หมายเลขอ้างอิง";
            this.ucAdcRef.Location = new System.Drawing.Point(115, 90);
            this.ucAdcRef.Name = "ucAdcRef";
            this.ucAdcRef.Size = new System.Drawing.Size(399, 23);
            this.ucAdcRef.TabIndex = 5;
            this.ucAdcRef.Text = "หมายเลขอ้างอิง";
            // 
            // ucWOFDate
            // 
            this.ucWOFDate.BackColor = System.Drawing.Color.Transparent;
            this.ucWOFDate.HelpText = "";
            this.ucWOFDate.IsChanged = false;
            this.ucWOFDate.LabelLength = 60;
            this.ucWOFDate.LabelText = "วันที่";
            this.ucWOFDate.Location = new System.Drawing.Point(565, 11);
            this.ucWOFDate.Name = "ucWOFDate";
            this.ucWOFDate.Size = new System.Drawing.Size(194, 23);
            this.ucWOFDate.TabIndex = 58;
            this.ucWOFDate.Text = "วันที่";
            // 
            // ucWOFRemark
            // 
            this.ucWOFRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ucWOFRemark.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ucWOFRemark.HelpText = "";
            this.ucWOFRemark.LabelLength = 60;
            this.ucWOFRemark.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.ucWOFRemark.LabelText = "ใบ WOF :";
            this.ucWOFRemark.Location = new System.Drawing.Point(118, 70);
            this.ucWOFRemark.Name = "ucWOFRemark";
            this.ucWOFRemark.Size = new System.Drawing.Size(441, 26);
            this.ucWOFRemark.TabIndex = 62;
            this.ucWOFRemark.Text = "ใบ WOF :";
            // 
            // ucIsWOF
            // 
            this.ucIsWOF.BackColor = System.Drawing.Color.Transparent;
            this.ucIsWOF.HelpText = "";
            this.ucIsWOF.LabelLenght = 100;
            this.ucIsWOF.LabelText = "";
            this.ucIsWOF.Location = new System.Drawing.Point(14, 14);
            this.ucIsWOF.Name = "ucIsWOF";
            this.ucIsWOF.Size = new System.Drawing.Size(100, 19);
            this.ucIsWOF.TabIndex = 61;
            this.ucIsWOF.Text = "";
            // 
            // ucDedActive
            // 
            this.ucDedActive.BackColor = System.Drawing.Color.Transparent;
            this.ucDedActive.HelpText = "";
            this.ucDedActive.LabelLenght = 130;
            this.ucDedActive.LabelText = "หักเงินเป็นงวด";
            this.ucDedActive.Location = new System.Drawing.Point(118, 93);
            this.ucDedActive.Name = "ucDedActive";
            this.ucDedActive.Size = new System.Drawing.Size(158, 19);
            this.ucDedActive.TabIndex = 62;
            this.ucDedActive.Text = "หักเงินเป็นงวด";
            this.ucDedActive.CheckedChanged += new System.EventHandler(this.cbDedActive_CheckedChanged);
            // 
            // groupHeaderRepay
            // 
            this.groupHeaderRepay.Controls.Add(this.ucTotalAmt);
            this.groupHeaderRepay.Controls.Add(this.ucDateSign);
            this.groupHeaderRepay.Controls.Add(this.ucRepay_Type);
            this.groupHeaderRepay.Controls.Add(this.ucDedActive);
            this.groupHeaderRepay.Controls.Add(this.ucRepaymentDate);
            this.groupHeaderRepay.Controls.Add(this.ucIsWOF);
            this.groupHeaderRepay.Controls.Add(this.ucCertificateYN);
            this.groupHeaderRepay.Controls.Add(this.ucAdcNo);
            this.groupHeaderRepay.Controls.Add(this.ucAcxDate);
            this.groupHeaderRepay.Location = new System.Drawing.Point(5, 147);
            this.groupHeaderRepay.Name = "groupHeaderRepay";
            this.groupHeaderRepay.ShowCaption = false;
            this.groupHeaderRepay.Size = new System.Drawing.Size(789, 68);
            this.groupHeaderRepay.TabIndex = 9;
            // 
            // ucTotalAmt
            // 
            this.ucTotalAmt.BackColor = System.Drawing.Color.Transparent;
            this.ucTotalAmt.HelpText = "";
            this.ucTotalAmt.IsChanged = false;
            this.ucTotalAmt.LabelText = "จำนวนเงิน";
            this.ucTotalAmt.Location = new System.Drawing.Point(565, 7);
            this.ucTotalAmt.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucTotalAmt.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucTotalAmt.Name = "ucTotalAmt";
            this.ucTotalAmt.Size = new System.Drawing.Size(194, 23);
            this.ucTotalAmt.TabIndex = 65;
            this.ucTotalAmt.Text = "จำนวนเงิน";
            // 
            // ucDateSign
            // 
            this.ucDateSign.BackColor = System.Drawing.Color.Transparent;
            this.ucDateSign.HelpText = "";
            this.ucDateSign.IsChanged = false;
            this.ucDateSign.LabelLength = 70;
            this.ucDateSign.LabelText = "วันที่เซ็น";
            this.ucDateSign.Location = new System.Drawing.Point(565, 30);
            this.ucDateSign.Name = "ucDateSign";
            this.ucDateSign.Size = new System.Drawing.Size(194, 23);
            this.ucDateSign.TabIndex = 64;
            this.ucDateSign.Text = "วันที่เซ็น";
            // 
            // ucRepay_Type
            // 
            this.ucRepay_Type.BackColor = System.Drawing.Color.Transparent;
            this.ucRepay_Type.HelpText = "";
            this.ucRepay_Type.IsChanged = false;
            this.ucRepay_Type.LabelLength = 70;
            this.ucRepay_Type.LabelText = "ประเภท";
            this.ucRepay_Type.Location = new System.Drawing.Point(565, 53);
            this.ucRepay_Type.Name = "ucRepay_Type";
            this.ucRepay_Type.Size = new System.Drawing.Size(194, 23);
            this.ucRepay_Type.TabIndex = 12;
            this.ucRepay_Type.Text = "ประเภท";
            // 
            // ucCertificateYN
            // 
            this.ucCertificateYN.BackColor = System.Drawing.Color.Transparent;
            this.ucCertificateYN.HelpText = "";
            this.ucCertificateYN.LabelLenght = 80;
            this.ucCertificateYN.LabelText = "ใบ Certificate";
            this.ucCertificateYN.Location = new System.Drawing.Point(11, 8);
            this.ucCertificateYN.Name = "ucCertificateYN";
            this.ucCertificateYN.Size = new System.Drawing.Size(108, 23);
            this.ucCertificateYN.TabIndex = 63;
            this.ucCertificateYN.Text = "ใบ Certificate";
            // 
            // ucCertificateDate
            // 
            this.ucCertificateDate.BackColor = System.Drawing.Color.Transparent;
            this.ucCertificateDate.HelpText = "";
            this.ucCertificateDate.IsChanged = false;
            this.ucCertificateDate.LabelLength = 34;
            this.ucCertificateDate.LabelText = "วันที่";
            this.ucCertificateDate.Location = new System.Drawing.Point(118, 11);
            this.ucCertificateDate.Name = "ucCertificateDate";
            this.ucCertificateDate.Size = new System.Drawing.Size(185, 23);
            this.ucCertificateDate.TabIndex = 84;
            this.ucCertificateDate.Text = "วันที่";
            // 
            // FrmHr_Employee_Assets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(798, 466);
            this.Name = "FrmHr_Employee_Assets";
            this.Text = "เครื่องใช้ในออฟฟิต";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeaderTax)).EndInit();
            this.groupHeaderTax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeaderStatus)).EndInit();
            this.groupHeaderStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeaderRepay)).EndInit();
            this.groupHeaderRepay.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
