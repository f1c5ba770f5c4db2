/*
 * Shows production step salary rows for one pay period in an editable grid and lets the user
 * reload or regenerate them. The constructor builds the controls, configures the grid and toolbar,
 * and fills the period combo, selecting the entry that matches the passed dates. It then calls
 * LoadData and LoadLayout. The data object's DayStart and DayEnd are shared state: LoadData, the
 * combo handler and both buttons set them before each load. The first LoadData call only creates
 * that object, and the event handlers dereference it, so it must exist before they run.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMUI.PR_ITEM
{
	public class FrmPr_Production_Step_Salary_EditList : FrmDataEditList
    {
		/// <summary>
		/// Typed reference to the same object as DataObject, assigned on the first LoadData call.
		/// The handlers below use it to set dates and reload.
		/// </summary>
		private Pr_Production_Step_Salary PrProduction_Step_Salary;

		#region fields for period

		/// <summary>
		/// Period passed to the constructor. LoadData copies these into the data object on every
		/// call. The combo and button handlers never change them, so a later LoadData call resets
		/// the object's dates to this pair.
		/// </summary>
		public DateTime DayStart;
		public DateTime DayEnd;
		#endregion

		#region Control fields

		private System.ComponentModel.IContainer components;
        private GARRERIAButton butDelete;
		private GARRERIADateCom cboDateTo;
		private GARRERIADateCom cboDateFrom;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIAButton cmdLoadData;
		#endregion

		#region old code

		/// <summary>
		/// Builds the controls only. No period, grid setup or data object is created.
		/// </summary>
		public FrmPr_Production_Step_Salary_EditList()
		{
			InitializeComponent();			
		}
	
		/// <summary>
		/// Construction order: InitializeComponent must run before anything touches the controls.
		/// DayStart and DayEnd are stored before LoadData because LoadData reads them.
		/// </summary>
		public FrmPr_Production_Step_Salary_EditList(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
			: base(ftsmain)
		{
			InitializeComponent();
			ShowTextFooter = Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0;

			ConfigGrid();
			SetControls();

            DayStart = dayStart;
            DayEnd = dayEnd;
            LoadPeriod(dayStart, dayEnd);
			LoadData();
			LoadLayout();
		}

		/// <summary>
		/// Two-phase load. The first call creates the data object and returns without loading. Each
		/// later call prepares parameters once, pushes the current dates into the object, then lets
		/// the object load its data.
		/// </summary>
		public override void LoadData()
		{
			if (DataObject == null)
			{
                DataObject = new Pr_Production_Step_Salary(GARRERIAMain, Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0);

                this.PrProduction_Step_Salary = (Pr_Production_Step_Salary)this.DataObject;
				return;
            }

            // An empty FormName marks an object whose SQL parameters were never built, so the
            // parameter table is filled only once. Later date changes reach the object only
            // through its DayStart and DayEnd, not through ParaSQL.
            if (this.PrProduction_Step_Salary.FormName == string.Empty)
            {
                this.PrProduction_Step_Salary.FormName = base.Name;

                this.PrProduction_Step_Salary.ParaSQL = new Hashtable();
                // Dates are passed as text wrapped in single quotes: two-digit day, two-digit
                // month, four-digit year, separated by slashes.
                this.PrProduction_Step_Salary.ParaSQL.Add(DBParam.DATE_FROM, "'" + DayStart.ToString("dd/MM/yyyy") + "'");
                this.PrProduction_Step_Salary.ParaSQL.Add(DBParam.DATE_TO, "'" + DayEnd.ToString("dd/MM/yyyy") + "'");
            }

			this.PrProduction_Step_Salary.DayStart = this.DayStart;
			this.PrProduction_Step_Salary.DayEnd = this.DayEnd;

			this.DataObject.LoadData();
		}

		/// <summary>
		/// Creates the grid over the data object's table and chooses an editor per field. BindData
		/// runs only after every column is configured.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
						
			grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.EMPLOYEE_ID),
				Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);

			// Job column is a lookup into the DM_JOB table of the same DataSet. It shows JOB_NAME
			// and stores JOB_ID, so that table must already be in the DataSet.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(DBFieldName.JOB_ID), 
				this.DataObject.DataSet.Tables[DBTableName.DM_JOB], DBFieldName.JOB_NAME, DBFieldName.JOB_ID, 
						ComboComType.NameOnly, Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0);

			grid.SetDateColumn(this.DataObject.GetFieldInfo(DBFieldName.DAY_START), "", "");
			grid.SetDateColumn(this.DataObject.GetFieldInfo(DBFieldName.DAY_END), "", "");

			// Every money and quantity column below uses the same number-column setting, so a
			// format change here must be repeated for each one.
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.QUANTITY_TOTAL), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.PRODUCT_COM), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_COM), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));

			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_ALLOWANCE_PRO), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));

		
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_SPEED_UP), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_SALARY), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));

            grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_WELFARE), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
        
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_REQUIRE), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_REWARD), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_PUNISH), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_COMPANY), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_CASH_MEAL), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));

            grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_CONSUMABLES), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_USED), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_DEDUCT_B4), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_DEDUCT_RECDG), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_INSURANCE), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_LEADER), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_PREPAID), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));

            grid.SetNumberColumn(this.DataObject.GetFieldInfo(DBFieldName.MONEY_REMAIN), Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));

            
			// Account code columns for each salary component, set up as text with the same two
			// flags as the employee column.
			grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.ACCOUNT_COM), 
                        Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);
			grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.ACCOUNT_ALLOWANCE_PRO), 
                        Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);
			grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.ACCOUNT_SPEED_UP), 
                        Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);
			grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.ACCOUNT_SALARY), 
                        Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);
			grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.ACCOUNT_WELFARE), 
                        Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);

			// BIN_USED is shown as a checkbox column.
			grid.SetCheckColumn(this.DataObject.GetFieldInfo(DBFieldName.BIN_USED));
            
            
            // Session and update audit columns; LoadLayout makes them read-only.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.SESSION_USER_ID), 
					Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.SESSION_COMPANY_ID), 
					Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);

            grid.SetDateColumn(this.DataObject.GetFieldInfo(DBFieldName.SESSION_DATE), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(DBFieldName.SESSION_TIME), "", "");

            grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.UPDATE_USER), 
					Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(DBFieldName.UPDATE_COM), 
					Convert.ToInt32(GARRERIANumbers.NUMBER_ONE) != 0, Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0);

			grid.BindData();
		}

		/// <summary>
		/// Runs the base layout first, then blocks editing of the key, period and audit columns.
		/// Each name must match a column created in BindGrid.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);

            grid.ViewGrid.Columns[DBFieldName.EMPLOYEE_ID].OptionsColumn.AllowEdit = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;
            grid.ViewGrid.Columns[DBFieldName.DAY_START].OptionsColumn.AllowEdit = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;
            grid.ViewGrid.Columns[DBFieldName.DAY_END].OptionsColumn.AllowEdit = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;
            grid.ViewGrid.Columns[DBFieldName.SESSION_DATE].OptionsColumn.AllowEdit = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;
            grid.ViewGrid.Columns[DBFieldName.SESSION_TIME].OptionsColumn.AllowEdit = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;
            grid.ViewGrid.Columns[DBFieldName.UPDATE_USER].OptionsColumn.AllowEdit = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;
            grid.ViewGrid.Columns[DBFieldName.UPDATE_COM].OptionsColumn.AllowEdit = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;
			grid.ViewGrid.Columns[DBFieldName.SESSION_USER_ID].OptionsColumn.AllowEdit = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;
			grid.ViewGrid.Columns[DBFieldName.SESSION_COMPANY_ID].OptionsColumn.AllowEdit = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;

		}

		#endregion old code

		#region event handler

		/// <summary>
		/// Regenerates salary rows for the dates shown in the date boxes through
		/// CreateNewProductionStepSalary_SP. A non-empty message is treated as failure and shown as
		/// an error. Otherwise a refresh notice appears and the data reloads.
		/// </summary>
		private void butDelete_Click(object sender, EventArgs e)
		{
			try
			{
                GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, GARRERIAMessageCons.MSG_Wait_LoadingData, Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));

                // Convert.ToDateTime returns DateTime.MinValue when EditValue is null, so empty
                // date boxes send that value to the procedure.
                PrProduction_Step_Salary.DayStart = Convert.ToDateTime(cboDateFrom.DateTime.EditValue);
                PrProduction_Step_Salary.DayEnd = Convert.ToDateTime(cboDateTo.DateTime.EditValue);

                string strMessage;
                PrProduction_Step_Salary.CreateNewProductionStepSalary_SP(out strMessage);
                if (!string.IsNullOrEmpty(strMessage))
                {
                    // The wait dialog is hidden before the error box is shown. The finally block
                    // hides it again on every path, including exceptions.
                    GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowErrorMessage(strMessage);
                }
                else
                {
                    base.ShowToolBarMSG(GARRERIAMain.MsgManager.Localize(GARRERIAMessageCons.MSG_REFRESH));

                    PrProduction_Step_Salary.LoadData();
                }

			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			finally
			{
				GARRERIAMain.WaitDialogHide();
			}
        }

        /// <summary>
        /// Fills the period combo and selects the first period whose start and end dates both equal
        /// the passed dates. Only the date part is compared, so times of day are ignored.
        /// </summary>
        private void LoadPeriod(DateTime dayStart, DateTime dayEnd)
        {
            ArrayList arrPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain,
                Convert.ToInt32(GARRERIAFunction.EXCLUDE_PERIOD_NOT_RUN_YES) != 0);
            cboPeriod.Set(arrPeriod);

            // Stops at the first match. If no period matches, the combo selection is left as it
            // is, but the date boxes still receive the passed dates below.
            for (int i = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO); i < this.cboPeriod.ComboBox.Properties.Items.Count; i = i + Convert.ToInt32(GARRERIANumbers.NUMBER_ONE))
            {
                ReportPeriod reportPeriod = (ReportPeriod)this.cboPeriod.ComboBox.Properties.Items[i];
                if (reportPeriod.DayStart.Date == dayStart.Date)
                {
                    if (reportPeriod.DayEnd.Date == dayEnd.Date)
                    {
                        this.cboPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }

            this.cboDateFrom.DateTime.EditValue = dayStart;
            this.cboDateTo.DateTime.EditValue = dayEnd;
        }

        /// <summary>
        /// When the user picks another period, its dates go into both date boxes and the data
        /// object, then the data reloads. The form's own DayStart and DayEnd fields stay unchanged.
        /// </summary>
        private void cboPeriod_RefreshComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // SelectedItem is cast to ReportPeriod with no null check. Only GARRERIAException
                // is caught here, so other exceptions pass on to the caller.
                ReportPeriod reportPeriod = (ReportPeriod)this.cboPeriod.ComboBox.SelectedItem;

                this.cboDateFrom.DateTime.EditValue = reportPeriod.DayStart;
                this.cboDateTo.DateTime.EditValue = reportPeriod.DayEnd;

                PrProduction_Step_Salary.DayStart = reportPeriod.DayStart;
                PrProduction_Step_Salary.DayEnd = reportPeriod.DayEnd;

                PrProduction_Step_Salary.LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reloads data for the dates in the date boxes. The designer disables those boxes, so
        /// their values come only from LoadPeriod or the period combo handler.
        /// </summary>
        private void cmdLoadData_Click(object sender, EventArgs e)
        {
            try
            {

                GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, GARRERIAMessageCons.MSG_Wait_LoadingData, Convert.ToInt32(GARRERIANumbers.NUMBER_ONE));

                PrProduction_Step_Salary.DayStart = Convert.ToDateTime(cboDateFrom.DateTime.EditValue);
                PrProduction_Step_Salary.DayEnd = Convert.ToDateTime(cboDateTo.DateTime.EditValue);
                PrProduction_Step_Salary.LoadData();

                // There is no finally block, so the wait dialog is hidden separately on the
                // success path and in the catch.
                GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disables the toolbar's New command and hides its button.
        /// </summary>
        public override void SetControls()
        {
            base.ToolBar.NewEnable = Convert.ToInt32(GARRERIANumbers.NUMBER_ZEZO) != 0;
            base.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

		#endregion

		#region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer component container, then lets the base form release its own
        /// resources.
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
		/// Creates the two buttons, the period combo and the two date boxes, and places all five in
		/// groupTop. It wires the Click and ComboChange handlers and leaves both date boxes
		/// disabled. The begin and end calls around the inherited groups bracket their layout
		/// changes.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Production_Step_Salary_EditList));
            this.butDelete = new GARRERIAButton();
            this.cboPeriod = new GARRERIASingleComboCom();
            this.cboDateFrom = new GARRERIADateCom();
            this.cboDateTo = new GARRERIADateCom();
            this.cmdLoadData = new GARRERIAButton();
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            ((ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 40);
            this.groupGrid.Size = new System.Drawing.Size(824, 356);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(8, 8);
            this.groupBox.Size = new System.Drawing.Size(840, 419);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(824, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdLoadData);
            this.groupTop.Controls.Add(this.cboDateTo);
            this.groupTop.Controls.Add(this.cboDateFrom);
            this.groupTop.Controls.Add(this.cboPeriod);
            this.groupTop.Controls.Add(this.butDelete);
            this.groupTop.Size = new System.Drawing.Size(824, 41);
            // 
            // butDelete
            // 
            this.butDelete.Appearance.Options.UseTextOptions = true;
            this.butDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.butDelete.HelpText = "";
            this.butDelete.Image = ((System.Drawing.Image)(resources.GetObject("butDelete.Image")));
            this.butDelete.Location = new System.Drawing.Point(584, 12);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(20, 20);
            this.butDelete.TabIndex = 4;
            this.butDelete.Text = "garreRiaButton1";
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // cboPeriod
            // 
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ lương";
            this.cboPeriod.Location = new System.Drawing.Point(7, 12);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(408, 20);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.Text = "Kỳ lương";
            this.cboPeriod.ComboChange += new ComboChangedEventHandler(this.cboPeriod_RefreshComboChange);
            // 
            // cboDateFrom
            // 
            this.cboDateFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDateFrom.Enabled = false;
            this.cboDateFrom.HelpText = "";
            this.cboDateFrom.IsChanged = false;
            this.cboDateFrom.LabelText = "Ngày";
            this.cboDateFrom.Location = new System.Drawing.Point(423, 12);
            this.cboDateFrom.Name = "cboDateFrom";
            this.cboDateFrom.Size = new System.Drawing.Size(90, 20);
            this.cboDateFrom.TabIndex = 2;
            this.cboDateFrom.Text = "Ngày";
            // 
            // cboDateTo
            // 
            this.cboDateTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDateTo.Enabled = false;
            this.cboDateTo.HelpText = "";
            this.cboDateTo.IsChanged = false;
            this.cboDateTo.LabelText = "Đến";
            this.cboDateTo.Location = new System.Drawing.Point(493, 12);
            this.cboDateTo.Name = "cboDateTo";
            this.cboDateTo.Size = new System.Drawing.Size(90, 20);
            this.cboDateTo.TabIndex = 3;
            this.cboDateTo.Text = "Đến";
            // 
            // cmdLoadData
            // 
            this.cmdLoadData.Appearance.Options.UseTextOptions = true;
            this.cmdLoadData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdLoadData.HelpText = "";
            this.cmdLoadData.Image = ((System.Drawing.Image)(resources.GetObject("cmdLoadData.Image")));
            this.cmdLoadData.Location = new System.Drawing.Point(608, 12);
            this.cmdLoadData.Name = "cmdLoadData";
            this.cmdLoadData.Size = new System.Drawing.Size(172, 20);
            this.cmdLoadData.TabIndex = 5;
            this.cmdLoadData.Text = "Cập nhật lương mới";
            this.cmdLoadData.Click += new System.EventHandler(this.cmdLoadData_Click);
            //
            //FrmPr_Production_Step_Salary_EditList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 435);
            this.Name = "FrmPr_Production_Step_Salary_EditList";
            this.Text = "FrmPr_Production_Step_Salary_EditList";
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            ((ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion 
    }
}
