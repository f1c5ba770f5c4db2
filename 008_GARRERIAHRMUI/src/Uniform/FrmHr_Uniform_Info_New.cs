/*
 * A grid form for viewing and editing uniform issue records, with a "Round" period combo that sets
 * the date range to load. The constructor that takes an employee id and a row reads the server
 * date, fills the period combo, loads the data, binds the grid columns and then applies the
 * layout. Loaded data is kept in an Hr_Uniform_Info object, which is also the form's DataObject.
 * Grid edits go through lookup and validation handlers that fill in uniform details and money
 * amounts from that object. They also check, through it, that the same uniform is not used twice
 * on one day for the row's id.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.Uniform
{
    public class FrmHr_Uniform_Info_New : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject. It is null until the first LoadData
        /// call creates it, and later LoadData calls reuse it.
        /// </summary>
        private Hr_Uniform_Info info;

        /// <summary>
        /// Row handed in by the caller; each reload after the first passes it to info as
        /// Row_uni_info.
        /// </summary>
        private DataRow rowUniInfo;

        private System.ComponentModel.IContainer components;

		private GARRERIASingleComboCom cbPeriod;
        /// <summary>
        /// Must be non-empty for NewRecord to add a row.
        /// </summary>
        private string _employee_id = string.Empty;
        /// <summary>
        /// Start and end of the loaded date range, passed to info on each reload. The constructors
        /// reset them, and a period change in the combo replaces them.
        /// </summary>
        private DateTime _day_start = DateTime.Now;
        private DateTime _day_end = DateTime.Now;
		public FrmHr_Uniform_Info_New()
		{
			InitializeComponent();
		}

		public FrmHr_Uniform_Info_New(GARRERIAMain ftsmain) : base (ftsmain)
        {
            _employee_id = string.Empty;
            _day_start = DateTime.Now;
            _day_end = DateTime.Now;
            InitializeComponent();
            // The text footer is shown only when CanChange is zero; the same check appears in the
            // other two constructors.
            ShowTextFooter = (this.CanChange == 0);
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Same steps as the constructor above, with SetControls called at the end.
        /// </summary>
        public FrmHr_Uniform_Info_New(GARRERIAMain ftsmain, bool showdialog) : base (ftsmain, showdialog)
        {
            _employee_id = string.Empty;
            _day_start = DateTime.Now;
            _day_end = DateTime.Now;
            InitializeComponent();
            ShowTextFooter = (this.CanChange == 0);
            ConfigGrid();
            LoadLayout();
            this.SetControls();
        }
        public FrmHr_Uniform_Info_New(GARRERIAMain ftsmain, bool showdialog, String _employee_id, DataRow _row_uni_info)
            : base(ftsmain, showdialog)
        {
            _employee_id = string.Empty;
            _day_start = DateTime.Now;
            _day_end = DateTime.Now;
            InitializeComponent();
            this._employee_id = _employee_id;
            this.rowUniInfo = _row_uni_info;
            ShowTextFooter = (this.CanChange == 0);
           // The range starts from the server clock rather than the local one, and begins as a
           // single day (start equals end).
           _day_start = Base.Utilities.Functions.GetDateTimeServer(ftsmain); 
           _day_end = _day_start;
            // The order matters: LoadData must create DataObject before BindGrid reads its DataSet
            // and tables, and the grid exists before ConfigGrid and LoadLayout adjust its columns.
            loadPeriod(_day_start, _day_end);
            LoadData();
            BindGrid();
            ConfigGrid();
            this.SetControls();
            LoadLayout();
        }
        private void loadPeriod(DateTime d1, DateTime d2)
        {
            // Fills the combo with the report periods from the main object and selects the first
            // entry.
            ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cbPeriod.Set(periods);
            cbPeriod.ComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles a period change by copying the selected period's start and end days into the
        /// range fields and reloading through LoadData.
        /// </summary>
        private void cbPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
               // Only GARRERIAException is caught below; any other exception from the cast or the
               // reload propagates to the caller.
               ReportPeriod period = (ReportPeriod)cbPeriod.ComboBox.SelectedItem;
               _day_start = period.DayStart;
               _day_end = period.DayEnd;
                LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Methods

		/// <summary>
		/// Creates the data object on the first call, using the employee id and whether CanChange
		/// is non-zero. On later calls it pushes the current employee id, row and date range into
		/// the existing object and asks it to reload.
		/// </summary>
		public override void LoadData()
		{
            if((Hr_Uniform_Info)this.info == null)
            {
                this.DataObject = new Hr_Uniform_Info(GARRERIAMain,_employee_id, this.CanChange != 0);
                info = (Hr_Uniform_Info)this.DataObject;
            }
            else
            {
                this.info.Employee_id = _employee_id;
                this.info.Row_uni_info = rowUniInfo;
                this.info.Day_start = _day_start;
                this.info.Day_end = _day_end;
                this.info.LoadData();
            }

		}

		/// <summary>
		/// Left empty on purpose as a form-level override; the constructors still call it.
		/// </summary>
		public override void SetControls()
		{
		}
        /// <summary>
        /// Builds the grid from DataObject's dataset and table, then sets up each column's editor
        /// type from the field info. Most text columns take the CanEdit and CanChange flags; the
        /// number columns receive CanEdit itself. BindData is called last, once every column is set
        /// up.
        /// </summary>
        public void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_ID), this.CanEdit != 0, this.CanChange != 0);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(Hr_Employee.C_EMPLOYEE_ID), this.CanChange != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee.C_EMPLOYEE_NAME), this.CanEdit != 0, this.CanChange != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_REASON), this.CanEdit != 0, this.CanChange != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_SIZE), this.CanEdit != 0, this.CanChange != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_SIZE_UNIFORM), this.CanEdit != 0, this.CanChange != 0);
            // The giver column is a combo filled from the employee info table in the same dataset,
            // so info must have loaded that table before this runs.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_GIVER_ID), this.DataObject.DataSet.Tables[HrEmployeeInfo.TABLE_NAME],
                                    HrEmployeeInfo.C_EMPLOYEE_ID, Hr_Uniform_Info.C_GIVER_ID, ComboComType.NameOnly, this.CanEdit != 0);
            // The sex column's choices come from a separate list built from the main object, not
            // from this dataset.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_SEX), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_LAST_DATE_USED),"","");
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_UNIFORM_ID),this.CanChange != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_KIND),this.CanEdit != 0, this.CanChange != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_DAY_UNIFORM),"","");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_LAST_DEPLOY),this.CanEdit != 0,this.CanChange != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_PRICE_QUANTITY),this.CanEdit);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_UNIFORM_QUANTITY),this.CanEdit);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_PRICE_MONEY),this.CanEdit);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_DEDUCT_MONEY),this.CanEdit);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_TOTAL_MONEY),this.CanEdit);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_DEPOSIT_MONEY),this.CanEdit);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_REMARK),this.CanEdit != 0,this.CanChange != 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_DEDUCT_MONTH));     
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_DEDUCT_DATE_START),"","");
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_ORIGINAL));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_ORIGINAL_BACK));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Uniform_Info.C_NOTE), this.CanEdit != 0, this.CanChange != 0);
            this.grid.BindData();
        }

		/// <summary>
		/// Runs the base layout first, then sets per-column editing for the listed columns from the
		/// same CanEdit == 0 test. The uniform id column gets ReadOnly rather than AllowEdit, so
		/// its editor can still open for the lookup.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
            base.LoadLayout(ftsmain);
            this.grid.ViewGrid.Columns[Hr_Employee.C_EMPLOYEE_ID].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Uniform_Info.C_GIVER_ID].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Employee.C_EMPLOYEE_NAME].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Uniform_Info.C_PRICE_QUANTITY].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Uniform_Info.C_PRICE_MONEY].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Uniform_Info.C_DEDUCT_MONEY].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Uniform_Info.C_TOTAL_MONEY].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Uniform_Info.C_NOTE].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Uniform_Info.C_DEPOSIT_MONEY].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Uniform_Info.C_ORIGINAL].OptionsColumn.AllowEdit = (this.CanEdit == 0);
            this.grid.ViewGrid.Columns[Hr_Uniform_Info.C_UNIFORM_ID].OptionsColumn.ReadOnly = (this.CanEdit == 0);
		}

		/// <summary>
		/// Runs when a text lookup is used on a grid cell, and only acts on the uniform id column.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{
                if (ncol.FieldName.ToUpper() == Hr_Uniform_Info.C_UNIFORM_ID)
                {
                    // The current uniform id, quantity, total and day are read before the lookup
                    // because the lookup may overwrite the row. These copies are what get restored
                    // if the new choice is refused.
                    string uniform_id = this.grid.GetValue(nrow, Hr_Uniform_Info.C_UNIFORM_ID).ToString();
                    decimal uniform_quantity = Convert.ToDecimal(grid.GetValue(nrow, Hr_Uniform_Info.C_UNIFORM_QUANTITY));
                    decimal total_money = Convert.ToDecimal(grid.GetValue(nrow, Hr_Uniform_Info.C_TOTAL_MONEY));
                    DateTime day_uniform = Convert.ToDateTime(grid.GetValue(nrow, Hr_Uniform_Info.C_DAY_UNIFORM));
                    string key_record_type = this.grid.GetValue(nrow, Hr_Uniform_Info.C_ID).ToString();
                    // Fills the row from the uniform table by name. The first array lists the row
                    // fields to set, and the second gives the source fields at the same positions,
                    // so C_PRICE_QUANTITY is taken from the uniform's C_PRICE.
                    bool x = this.ProcessLookupColumn(gr, textbox, Hr_Uniform.TABLE_NAME, Hr_Uniform.C_NAME, nrow, ncol,
                                    new string[] { Hr_Uniform_Info.C_KIND, Hr_Uniform_Info.C_PRICE_QUANTITY, Hr_Uniform_Info.C_PRICE_MONEY },
                                    new string[] { Hr_Uniform_Info.C_KIND, Hr_Uniform.C_PRICE, Hr_Uniform_Info.C_PRICE_MONEY });
                    // Nothing more happens when the lookup leaves the uniform id unchanged, for
                    // example if it was cancelled or the same uniform was picked.
                    if (uniform_id != this.grid.GetValue(nrow, Hr_Uniform_Info.C_UNIFORM_ID).ToString())
                    {
                        string id = this.grid.GetValue(nrow, Hr_Uniform_Info.C_UNIFORM_ID).ToString();
                        // Check_Add_Edit returns true when the chosen id clashes on this row's
                        // day, with the record's own id passed so it can be told apart. In that
                        // case the old id, quantity and total are put back; otherwise quantity,
                        // total and the original flag are reset to zero for re-entry.
                        if (info.Check_Add_Edit(id, key_record_type, day_uniform))
                        {
                            GARRERIAMessageBox.ShowErrorMessage(string.Format("Employee {0} only use one {1} type in one day", id,"Uniform ID"));
                            this.grid.SetValue(nrow, Hr_Uniform_Info.C_UNIFORM_ID, uniform_id);
                            this.grid.SetValue(nrow, Hr_Uniform_Info.C_UNIFORM_QUANTITY, uniform_quantity);
                            this.grid.SetValue(nrow, Hr_Uniform_Info.C_TOTAL_MONEY, total_money);
                        }
                        else
                        {
                            this.grid.SetValue(nrow, Hr_Uniform_Info.C_UNIFORM_QUANTITY, 0);
                            this.grid.SetValue(nrow, Hr_Uniform_Info.C_TOTAL_MONEY, 0);
                            this.grid.SetValue(nrow, Hr_Uniform_Info.C_ORIGINAL, 0);
                        }     
                    }	                                                        
                }
			}
			catch (GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

        /// <summary>
        /// Validates the cell being edited in the focused row. The value is first committed through
        /// the grid, the binding manager and info.EndEdit, so the calculations below read the new
        /// value. The quantity and day-uniform columns then get extra handling.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            decimal deposit_money, price_money, quantity_often;
            // These three are filled by reference in Calculator_Money_Deposit and stay zero if it
            // is never reached.
            deposit_money = price_money = quantity_often = 0;
            try
            {
                BaseEdit c = gridview.ActiveEditor;
                string key_record_type = string.Empty;
                if (c != null)
                {
                    if (gridview.FocusedColumn != null)
                    {
                        // Negative row handles, such as group or new-item rows, are skipped.
                        if (gridview.FocusedRowHandle >= 0)
                        {
                            GridColumn currect_col = gridview.FocusedColumn;
                            int nrow = gridview.FocusedRowHandle;
                            this.grid.SetValue(nrow, currect_col.FieldName, e.Value);
                            this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                            this.info.EndEdit();
                            string field_name = currect_col.FieldName.ToUpper();
                            if (field_name == Hr_Uniform_Info.C_UNIFORM_QUANTITY)
                            {
                                // A day uniform holding the 1900-01-01 midnight value counts as
                                // missing. The quantity edit is then undone with RejectChanges,
                                // which returns the row to its last accepted values, and the
                                // summary is refreshed.
                                if (this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Uniform_Info.C_DAY_UNIFORM).ToString() == "01/01/1900 12:00:00 AM")
                                {
                                    GARRERIAMessageBox.ShowErrorMessage("Day Uniform is null");
                                    this.grid.ViewGrid.GetFocusedDataRow().RejectChanges();
                                    this.grid.ViewGrid.UpdateSummary();
                                }
                                else
                                {
                                    string employee_id = this.grid.GetValue(nrow, Hr_Employee.C_EMPLOYEE_ID).ToString();
                                    string id = this.grid.GetValue(nrow, Hr_Uniform_Info.C_UNIFORM_ID).ToString();
                                    // Rows.Find searches the uniform table by primary key, so that
                                    // table needs one. If the uniform id is not found, the row is
                                    // reverted and a localized "not exist" message is shown.
                                    if (info.DataSet.Tables[Hr_Uniform.TABLE_NAME].Rows.Find(id) != null)
                                    {
                                        DateTime day_start = Convert.ToDateTime(this.grid.GetValue(nrow, Hr_Uniform_Info.C_DAY_UNIFORM));
                                        DateTime day_low_limit = Convert.ToDateTime(this.grid.GetValue(nrow, Hr_Uniform_Info.C_LAST_DATE_USED));
                                        key_record_type = this.grid.GetValue(nrow, Hr_Uniform_Info.C_ID).ToString();
                                        // Works out the total from the employee, the uniform, the
                                        // new quantity and the window from last date used to day
                                        // uniform, and returns price, price quantity and deposit
                                        // through the ref parameters. All four results are then
                                        // written back to the row.
                                        decimal totel_money = this.info.Calculator_Money_Deposit(employee_id, id, Convert.ToDecimal(e.Value), day_low_limit, day_start, key_record_type, ref quantity_often, ref price_money, ref deposit_money);
                
                                        this.grid.SetValue(nrow, Hr_Uniform_Info.C_PRICE_MONEY, price_money);
                                        this.grid.SetValue(nrow, Hr_Uniform_Info.C_PRICE_QUANTITY, quantity_often);
                                        this.grid.SetValue(nrow, Hr_Uniform_Info.C_TOTAL_MONEY, totel_money);
                                        this.grid.SetValue(nrow, Hr_Uniform_Info.C_DEPOSIT_MONEY, deposit_money);
                                    }
                                    else
                                    {
                                        this.grid.ViewGrid.GetDataRow(nrow).RejectChanges();
                                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Employee_Sex.ID_NOT_EXIST_FORMAT, String.Concat("Uniform ", id)));
                                    }
                                }
                            }
                            else if (field_name == Hr_Uniform_Info.C_DAY_UNIFORM)
                            {
                                // After a day change, a row without a uniform is accepted with no
                                // further checks.
                                string id = this.grid.GetValue(nrow, Hr_Uniform_Info.C_UNIFORM_ID).ToString();
                                DateTime day_uniform = Convert.ToDateTime(this.grid.GetValue(nrow, Hr_Uniform_Info.C_DAY_UNIFORM));
                                if (id != string.Empty)
                                {
                                    key_record_type = this.grid.GetValue(nrow, Hr_Uniform_Info.C_ID).ToString();
                                    // If the new day clashes with another use of the same uniform,
                                    // the row is reverted. Otherwise the user must confirm
                                    // clearing the uniform and its amounts; answering No also
                                    // reverts the row.
                                    if (info.Check_Add_Edit(id, key_record_type, day_uniform))
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(string.Format("Employee {0} only use one {1} type in one day", id, "Uniform ID"));
                                        this.grid.ViewGrid.GetFocusedDataRow().RejectChanges();
                                        this.grid.ViewGrid.UpdateSummary();
                                    }
                                    else if (GARRERIAMessageBox.ShowYesNoMessage("The uniform of this record will be cleared. Continue?") == DialogResult.Yes)
                                    {
                                        this.grid.SetValue(nrow, Hr_Uniform_Info.C_UNIFORM_ID, 0);
                                        this.grid.SetValue(nrow, Hr_Uniform_Info.C_DEPOSIT_MONEY, 0);
                                        this.grid.SetValue(nrow, Hr_Uniform_Info.C_PRICE_QUANTITY, 0);
                                        this.grid.SetValue(nrow, Hr_Uniform_Info.C_TOTAL_MONEY, 0);
                                        this.grid.SetValue(nrow, Hr_Uniform_Info.C_UNIFORM_QUANTITY, 0);
                                    }
                                    else
                                    {
                                        this.grid.ViewGrid.GetFocusedDataRow().RejectChanges();
                                        this.grid.ViewGrid.UpdateSummary();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		
		public override void NewRecord()
		{
            // A new row is added only when an employee id is set; otherwise an error message is
            // shown and no row is created.
            if (_employee_id != string.Empty)
            {
                base.NewRecord();
            }
            else
            {	
                GARRERIAMessageBox.ShowErrorMessage("Please select employee !!!");
            }
		}

        /// <summary>
        /// Saves through the base class, then sets DialogResult to Yes; when the form was opened
        /// with ShowDialog, this closes it and reports Yes to the caller.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
            DialogResult = DialogResult.Yes;
        }

        public override void CloseForm()
        {
            base.CloseForm();
        }
        #endregion

        #region - Deside table information
        /// <summary>
        /// Gives the form type used to list a dictionary table, looked up in the shared UI helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Gives the form type used to edit a dictionary table's detail, looked up in the HRM
        /// helper instead of the shared one.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

		/// <summary>
		/// Managed components are released only on an explicit dispose; the base class always runs
		/// last.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cbPeriod = new GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(3, 39);
            this.groupGrid.Size = new System.Drawing.Size(959, 250);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cbPeriod);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox.Location = new System.Drawing.Point(3, 289);
            this.groupBox.Size = new System.Drawing.Size(959, 134);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(959, 12);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Size = new System.Drawing.Size(959, 36);
            // 
            // cbPeriod
            // 
            this.cbPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbPeriod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPeriod.HelpText = "";
            this.cbPeriod.LabelLength = 99;
            this.cbPeriod.LabelText = "Round";
            this.cbPeriod.Location = new System.Drawing.Point(6, 20);
            this.cbPeriod.Name = "cbPeriod";
            this.cbPeriod.Size = new System.Drawing.Size(234, 25);
            this.cbPeriod.TabIndex = 0;
            this.cbPeriod.Text = "Round";
            this.cbPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbPeriod_ComboChange);
            // 
            // FrmHr_Uniform_Info_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 301);
            this.Name = "FrmHr_Uniform_Info_New";
            this.Text = "Uniform_Info_New";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
