/*
 * Lists asset maintenance plan rows for a date range in an editable grid and drives plan actions
 * on them: creating year or month plans, locking and closing ranges, creating work logs and
 * per-asset plan updates. The range lives in two date editors, filled from the report period combo
 * or, at start, from view settings, and every action reads it there together with the ftp_year
 * checkbox. Data flows through one As_Assets_Maintenance_Plan object, created on the first
 * LoadData call and reused afterward, whose DataSet also holds the lock, contract, asset and
 * location tables that the grid and the checks look up. Lock rows in that DataSet gate both plan
 * creation and editing of approved rows. Plan creation calls RefreshDm before checking them, and
 * locking calls it afterward.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ReportBase;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
    
namespace GARRERIA.HRMUI.ASM
{
	public partial class FrmAs_Assets_Maintenance_Plan_EditList : FrmDataEditList
	{
        /// <summary>
        /// Typed view of base.DataObject, assigned only in LoadData's first call. Every button
        /// handler and every later LoadData call goes through it, so it must be set before any of
        /// them runs.
        /// </summary>
        public As_Assets_Maintenance_Plan pAs_Assets_Maintenance_Plan;
        /// <summary>
        /// Asset number given to the two asset constructors; the other constructor resets it to
        /// empty.
        /// </summary>
        public string pAssetNo = string.Empty;
        /// <summary>
        /// Copy of the isdlg flag from the four-argument constructor.
        /// </summary>
        bool _isDlg = false;

		#region Constructors
        /// <summary>
        /// Only builds the controls; no grid, toolbar or data setup runs, so
        /// pAs_Assets_Maintenance_Plan stays unassigned.
        /// </summary>
        public FrmAs_Assets_Maintenance_Plan_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the form for one asset. Grid and layout are configured first. LoadData then
        /// creates the business object when none exists yet, returning before it copies the date
        /// editors. The object's own LoadData fills it afterward.
        /// </summary>
        public FrmAs_Assets_Maintenance_Plan_EditList(GARRERIAMain ftsmain, string assetNO, bool isshowtoolbar, bool isdlg) : base(ftsmain, isdlg)
		{
            pAssetNo = string.Empty;
            pAssetNo = assetNO;
            _isDlg = isdlg;
            InitializeComponent();
			// Footer text and group panel show only when the matching ViewSetting value is 1.
			base.ShowTextFooter = (GARRERIAMain.ViewSetting.ShowTextFooter == 1);
			base.ShowGroupPanel = (GARRERIAMain.ViewSetting.ShowGroupPanel == 1);
            // Outside dialog mode each small-toolbar button's visibility and the save enablement
            // come from ViewSetting; in dialog mode only the print button is configured.
            if (!isdlg)
            {
                base.ToolBar.CloseVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallCloseVisible;
                base.ToolBar.CopyVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallCopyVisible;
                base.ToolBar.SaveCloseVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallSaveCloseVisible;
                base.ToolBar.FilterVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallFilterVisible;
                base.ToolBar.PreviousVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallPreviousVisible;
                base.ToolBar.NextVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallNextVisible;
                base.ToolBar.RefreshVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallRefreshVisible;
                base.ToolBar.UndoVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallUndoVisible;
                base.ToolBar.HelpVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallHelpVisible;
                base.ToolBar.SaveCloseVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallSaveCloseVisible;
                base.ToolBar.SaveVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallSaveVisible;
                base.ToolBar.SaveNewVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarSmallSaveNewVisible;
                base.ToolBar.SaveEnable = GARRERIAMain.ViewSetting.ToolbarSmallSaveEnable == 1;
            }
            else
            {
                base.ToolBar.PrintVisible = (BarItemVisibility)GARRERIAMain.ViewSetting.ToolbarPrintEditVisible;
            }
			base.ConfigGrid();
			base.LoadLayout();
            LoadData();
            pAs_Assets_Maintenance_Plan.LoadData();
        }

		/// <summary>
		/// Builds the form for one asset without toolbar changes. It does not call the form's
		/// LoadData itself, so pAs_Assets_Maintenance_Plan must already be assigned when its
		/// LoadData runs at the end.
		/// </summary>
		public FrmAs_Assets_Maintenance_Plan_EditList(GARRERIAMain ftsmain, string assetNO) : base(ftsmain)
		{
            pAssetNo = string.Empty;
			InitializeComponent();
			base.ShowTextFooter = (GARRERIAMain.ViewSetting.ShowTextFooter == 1);

			base.ConfigGrid();
			base.LoadLayout();
			pAssetNo = assetNO;
			pAs_Assets_Maintenance_Plan.LoadData();
		}
		#endregion
		#region Init Form
		/// <summary>
		/// Default entry point. After grid setup it derives a starting range from the server date
		/// and view settings, shows that range through LoadPeriodTool, then loads the business
		/// object.
		/// </summary>
		public FrmAs_Assets_Maintenance_Plan_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			pAssetNo = string.Empty;
			InitializeComponent();
			base.ShowTextFooter = (GARRERIAMain.ViewSetting.ShowTextFooter == 1);

			base.ConfigGrid();
			base.LoadLayout();
            // The range starts on day SmallStartDay of the server's current month and ends
            // SmallAddMonthNum months plus SmallAddDay days later. For example, a start day of 1
            // with one month and -1 days spans the whole current month. A start day past the
            // month's length makes the DateTime constructor throw ArgumentOutOfRangeException.
            DateTime date = Functions.GetDateTimeServer(GARRERIAMain);
            DateTime startDate = new DateTime(date.Year, date.Month, GARRERIAMain.ViewSetting.SmallStartDay);
            DateTime endDate = startDate.AddMonths(GARRERIAMain.ViewSetting.SmallAddMonthNum);
            endDate = endDate.AddDays(GARRERIAMain.ViewSetting.SmallAddDay);
            LoadPeriodTool(startDate, endDate);
            pAs_Assets_Maintenance_Plan.LoadData();
		}
        /// <summary>
        /// Fills the period combo and preselects the period whose bounds equal the given range
        /// exactly, time of day included. When none matches, the default index stays: 1 when
        /// IsYearPlan is 0, otherwise 0.
        /// </summary>
        private void LoadPeriodTool(DateTime sDate, DateTime eDate)
        {
            ArrayList lsReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, GARRERIAMain.PlanSetting.IsYearPlan == 0);

            fcbo_reportperiod.Set(lsReportPeriod);
            fcbo_reportperiod.ComboBox.SelectedIndex = GARRERIAMain.PlanSetting.IsYearPlan == 0 ? 1 : 0;

            for (int i = 0; i < fcbo_reportperiod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)fcbo_reportperiod.ComboBox.Properties.Items[i];

                if (period.DayStart == sDate && period.DayEnd == eDate)
                {
                    fcbo_reportperiod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            // Assigned after the selection so the editors end holding sDate and eDate, whichever
            // period the combo shows.
            fdt_daystart.DateTime.EditValue = sDate;
            fdt_dayend.DateTime.EditValue = eDate;
        }
        #endregion
		#region Methods
        /// <summary>
        /// Reloads grid data for the range in the editors. On the first call, when the base has no
        /// data object yet, it only creates the business object and returns without loading. Later
        /// calls push the start date, end date and checkbox state into the object, then run its
        /// LoadData and RefreshDm.
        /// </summary>
        public override void LoadData()
        {
            if (base.DataObject == null)
            {
                base.DataObject = new As_Assets_Maintenance_Plan(GARRERIAMain, true);
                pAs_Assets_Maintenance_Plan = (As_Assets_Maintenance_Plan)base.DataObject as As_Assets_Maintenance_Plan;
                return;
            }
            // An empty editor value of null converts to DateTime.MinValue, since
            // Convert.ToDateTime maps null to that value.
            pAs_Assets_Maintenance_Plan.StartDate = Convert.ToDateTime(fdt_daystart.DateTime.EditValue);
            pAs_Assets_Maintenance_Plan.EndDate = Convert.ToDateTime(fdt_dayend.DateTime.EditValue);
            pAs_Assets_Maintenance_Plan.is_month = ftp_year.CheckBox.Checked;
            pAs_Assets_Maintenance_Plan.LoadData();
            pAs_Assets_Maintenance_Plan.RefreshDm();

        }

		/// <summary>
		/// Defines the grid columns from the data object's field info and then binds; CreateGrid
		/// must come first and BindData last. Every text column gets the same two flags, both true
		/// when FontTableView is non-zero. Combo columns draw their items from tables in the same
		/// DataSet (assets, location categories, contracts), from a copy of the organization table,
		/// or from the ASM status list.
		/// </summary>
		public override void BindGrid()
		{
			////Create Field in Grid --- Name, isChange, isshow,
			grid.CreateGrid(base.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.assetid), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.assetno), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.assetname), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.assetcat), DataObject.DataSet.Tables[TableName.ASMldAssets.table], TableName.ASMldAssets.assetid, TableName.ASMldPlan.assetcat, ComboComType.NameOnly, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.loccat), DataObject.DataSet.Tables[TableName.ASMldPlan.loccat], "loccatid", "loccatid", ComboComType.NameOnly, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.lev));
			grid.SetDateColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.datestart), ConstantGARRERIA.DateFormatClient, ConstantGARRERIA.DateEditFormat);
			grid.SetDateColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.dateend), ConstantGARRERIA.DateFormatClient, ConstantGARRERIA.DateEditFormat);
			grid.SetDateColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.lastest_update), ConstantGARRERIA.DateFormatClient, ConstantGARRERIA.DateEditFormat);
			grid.SetDateColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.createdate), ConstantGARRERIA.DateFormatClient, ConstantGARRERIA.DateEditFormat);
			grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.createby), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.updateby), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.class_num), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.class_param9), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
            // Status items come from the ASM status list, not from a DataSet table;
            // ViewGrid_ShowingEditor compares this column against Job_Tran_Status.APPROVED.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.rec_status), Job_Tran_Status.LoadStatusASM(GARRERIAMain));
			grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.plan_year), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
			// DataTable.Copy gives the combo its own table instead of the shared organization
			// table.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.orgstructureid), GARRERIAMain.TableDm_Organization.Copy(), TableName.DmOrganization.name, TableName.ASMldPlan.orgstructureid, ComboComType.NameOnly, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetDateColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.working_date), ConstantGARRERIA.DateFormatClient, ConstantGARRERIA.DateEditFormat);
			grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.old_asset_name), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.modelcode), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.serialno), this.GARRERIAMain.FontManager.FontTableView != 0, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(TableName.ASMldPlan.contractid), DataObject.DataSet.Tables[TableName.ASMldContract.table], "contractid", TableName.ASMldPlan.contractid, ComboComType.NameOnly, this.GARRERIAMain.FontManager.FontTableView != 0);
			grid.BindData();
		}


		/// <summary>
		/// Opens a tree lookup over the ASMldCons table when the edited column is the asset id,
		/// with names matched case-insensitively; the two arrays name the lookup's columns. Other
		/// columns get no lookup, and any exception ends the method without a message.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
                if (ncol.FieldName.ToUpper().Equals(TableName.ASMldCons.assetid.ToUpper()))
                {
                    ProcessLookupColumnTree(sendgrid, textbox, TableName.ASMldCons.table, TableName.ASMldCons.assetid, nrow, ncol, new string[] { TableName.ASMldCons.assetid, TableName.ASMldCons.consnothavinginfor }, new string[] { TableName.ASMldCons.assetid, TableName.ASMldCons.name });
                }
			}
			catch (Exception)
			{
			}
		}




		/// <summary>
		/// Runs the base layout first. It then hides the New, Copy and Print toolbar items and
		/// attaches the two grid handlers: one keeps end dates in step with start dates, the other
		/// blocks edits to approved rows inside a locked range.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
            this.ToolBar.NewVisible = BarItemVisibility.Never;
            this.ToolBar.CopyVisible = BarItemVisibility.Never;
            this.ToolBar.PrintVisible = BarItemVisibility.Never;
            grid.ViewGrid.ShowingEditor += ViewGrid_ShowingEditor;
            grid.ViewGrid.CellValueChanged += ViewGrid_CellValueChanged;
        }

        /// <summary>
        /// When a row's start date changes, recomputes its end date from the transaction contract
        /// whose contractno equals the row's assetno, using that contract's frequency and unit.
        /// </summary>
        private void ViewGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                ////Ngày bắt đầu     
                if(e.Column.FieldName.Equals(TableName.ASMldPlan.datestart))
                {
                    // Negative handles are not data rows, so they have no asset to match.
                    if (e.RowHandle >= 0)
                    {
                        // A missing row or cell gives an empty asset number, which matches only a
                        // contract with an empty number.
                        string assetno = grid.ViewGrid.GetDataRow(e.RowHandle)?[TableName.ASMldPlan.assetno]?.ToString() ?? string.Empty;
                        // Single quotes in the asset number are doubled so the value stays one
                        // literal in the Select expression; only the first matching contract row
                        // is used.
                        DataRow[] drs = DataObject.DataSet.Tables[TableName.ASMldTranContract.table].Select(TableName.ASMldTranContract.contractno + " = '" + assetno.Replace("'", "''") + "'");
                        if(drs!=null && drs.Length>0)
                        {
                            DataRow drContractNo = drs[0];
                            DateTime dateBegin = Convert.ToDateTime(grid.ViewGrid.GetDataRow(e.RowHandle)?[TableName.ASMldPlan.datestart]);
                            DateTime fDate = Convert.ToDateTime(grid.ViewGrid.GetDataRow(e.RowHandle)?[TableName.ASMldPlan.dateend]);
                            int frequency = Convert.ToInt32(drContractNo[TableName.ASMldTranContract.frequency]);
                            string strUnitContract = drContractNo[TableName.ASMldTranContract.unit].ToString().Trim();
                            // Worked case: frequency 3 with unit ASM_MONTH gives the start date
                            // plus three months, while ASM_DAY and ASM_YEAR add days or years
                            // instead. An unknown unit leaves fDate as the row's current end date,
                            // which is written back unchanged.
                            if (strUnitContract.Equals(ConstantGARRERIA.ASM_MONTH))
                            {
                                fDate = dateBegin.AddMonths(frequency);
                            } 
                            else if (strUnitContract.Equals(ConstantGARRERIA.ASM_DAY))
                            {
                                fDate = dateBegin.AddDays(frequency);
                            }
                            else if (strUnitContract.Equals(ConstantGARRERIA.ASM_YEAR))
                            {
                                fDate = dateBegin.AddYears(frequency);
                            }
                            // Writing dateend raises this handler again, but for the dateend
                            // column, so the datestart branch does not repeat.
                            grid.ViewGrid.SetRowCellValue(e.RowHandle, TableName.ASMldPlan.dateend, fDate);
                        }                        
                    }
                }

            }
            catch (Exception)
            {
            }

            
        }

        /// <summary>
        /// Opens the print form for the selected assets, and only when a data row has focus.
        /// </summary>
        public override void PrintRecord()
        {
            if(grid.ViewGrid.FocusedRowHandle >=0)
            {
                int[] selectedHandles = grid.ViewGrid.GetSelectedRows();
                List<string> lst = new List<string>();
                // Non-data rows have negative handles and are skipped; duplicate asset ids are
                // kept.
                for (int i=0;i< grid.ViewGrid.SelectedRowsCount;i++)
                {
                    if (selectedHandles[i] >= 0)
                    {
                        lst.Add(grid.ViewGrid.GetDataRow(selectedHandles[i])[TableName.ASMldPlan.assetid].ToString());
                    }                    
                }
                // With two or more collected ids the whole list is printed. With one or none, the
                // focused row's asset id is used instead, so selecting only group rows still
                // prints the focused asset.
                if(lst.Count > 1)
                {
                    DialogResult dlgKPI = new FrmAs_Assets_Maintenance_Plan_Print(GARRERIAMain, lst).ShowDialog();

                } 
                else
                {
                    string assetID = grid.ViewGrid.GetFocusedRowCellValue(TableName.ASMldPlan.assetid).ToString();
                    DialogResult dlgKPI = new FrmAs_Assets_Maintenance_Plan_Print(GARRERIAMain, new List<string> { assetID }).ShowDialog();
                }                
            }
        }

        /// <summary>
        /// Blocks editing of an approved row whose start date falls inside any lock row's range,
        /// both ends inclusive, and shows the first such lock's start and end. All other rows stay
        /// editable. Status and start date are read from the focused row.
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DateTime dateBegin = Convert.ToDateTime(this.grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, TableName.ASMldPlan.datestart));
            // nếu đã duyệt 
            if (grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, TableName.ASMldPlan.rec_status).ToString().Equals(Job_Tran_Status.APPROVED))
            {
                DataTable dtLock = DataObject.DataSet.Tables[TableName.ASMldLock.table];
                // Example: a lock from day 10 to day 20 blocks an approved row starting on day 10,
                // 15 or 20, but not one starting on day 21.
                string filter = TableName.ASMldLock.datestart + " <= '" + dateBegin.ToString(ConstantGARRERIA.DateTimeFormatQuery) + "' AND " + TableName.ASMldLock.dateend + " >= '" + dateBegin.ToString(ConstantGARRERIA.DateTimeFormatQuery) + "'";
                DataRow[] drISs = dtLock.Select(filter);
                if (drISs != null)
                {
                    if (drISs.Length != 0)
                    {
                        e.Cancel = true;
                        string strMess = GARRERIAMain.ResourceManager.GetLocalizedText("CannotCreatePlan", "CannotCreatePlan");
                        DateTime planDate = Convert.ToDateTime(drISs[0][TableName.ASMldLock.datestart]);
                        string fdate = planDate.ToString(ConstantGARRERIA.DateFormatClient);
                        planDate = Convert.ToDateTime(drISs[0][TableName.ASMldLock.dateend]);
                        GARRERIAMessageBox.ShowInfoMessage(string.Format(strMess, fdate, planDate.ToString(ConstantGARRERIA.DateFormatClient)));
                        return;
                    }
                    else
                    {
                        e.Cancel = false;  //Cho thay đổi dữ liệu
                        return;
                    }
                }
                else
                {
                    e.Cancel = false;  //Cho thay đổi dữ liệu
                    return;
                }
            }
            else
            {
                e.Cancel = false;  //Cho thay đổi dữ liệu
                return;
            }
        }
        #endregion

        #region Overide
        /// <summary>
        /// Both overrides map a table name to the form type the base opens for dictionary list and
        /// detail views, delegating to GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);

        }
        #endregion

        /// <summary>
        /// Reloads the grid for the current editors and checkbox, the same steps as LoadData after
        /// its first call, and passes any exception to ExceptionManager.
        /// </summary>
        private void fbt_UpdatePolicy_Click(object sender, EventArgs e)
        {
            try
            {
                pAs_Assets_Maintenance_Plan.StartDate = Convert.ToDateTime(fdt_daystart.DateTime.EditValue);
                pAs_Assets_Maintenance_Plan.EndDate = Convert.ToDateTime(fdt_dayend.DateTime.EditValue);
                pAs_Assets_Maintenance_Plan.is_month = ftp_year.CheckBox.Checked;
                pAs_Assets_Maintenance_Plan.LoadData();
                pAs_Assets_Maintenance_Plan.RefreshDm();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Creates plan rows for the chosen range unless a lock overlaps it. RefreshDm runs first
        /// so the lock table read below reflects the latest locks.
        /// </summary>
        private void fbt_Createplan_Click(object sender, EventArgs e)
        {
            try
            {
                base.DataObject.RefreshDm();
                DateTime fromdate = Convert.ToDateTime(fdt_daystart.DateTime.EditValue);
                DateTime todate = Convert.ToDateTime(fdt_dayend.DateTime.EditValue);
                DataTable dt = base.DataObject.DataSet.Tables[TableName.ASMldLock.table];
                // A plan is refused when any lock row overlaps the chosen range, that is, lock
                // start is not after todate and lock end is not before fromdate.
                string filter = TableName.ASMldLock.datestart + " <= '" + todate.ToString(ConstantGARRERIA.DateTimeFormatQuery) + "' AND " + TableName.ASMldLock.dateend + " >= '" + fromdate.ToString(ConstantGARRERIA.DateTimeFormatQuery) + "'";
                DataRow[] drs = dt.Select(filter);
                if (drs != null)
                {
                    // Example: a lock from day 10 to day 20 and a range from day 15 to day 25 give
                    // 10 <= 25 and 20 >= 15, so creation stops and the message shows the first
                    // matching lock's bounds.
                    if ((drs.Length != 0))
                    {
                        string msg = GARRERIAMain.ResourceManager.GetLocalizedText("CannotCreatePlan", "CannotCreatePlan");
                        fromdate = Convert.ToDateTime(drs[0][TableName.ASMldLock.datestart]);
                        string fdate = fromdate.ToString(ConstantGARRERIA.DateFormatClient);
                        fromdate = Convert.ToDateTime(drs[0][TableName.ASMldLock.dateend]);
                        GARRERIAMessageBox.ShowInfoMessage(string.Format(msg, fdate, fromdate.ToString(ConstantGARRERIA.DateFormatClient)));
                        return;
                    }

                }
                // The wait dialog is hidden both on success and in the catch, so a failure does
                // not leave it open.
                base.GARRERIAMain.WaitDialogShow("", "", 0, 9000000);
                // An unchecked box builds the plan for the whole year of the start date and
                // ignores the end date; a checked box builds it for the exact range. LoadData then
                // reloads the grid.
                if (ftp_year.CheckBox.Checked == false)
                {
                    pAs_Assets_Maintenance_Plan.CreateNewPlanYear(Convert.ToDateTime(fdt_daystart.DateTime.EditValue).Year);
                }
                else
                {
                    pAs_Assets_Maintenance_Plan.CreateNewPlanMonth(Convert.ToDateTime(fdt_daystart.DateTime.EditValue), Convert.ToDateTime(fdt_dayend.DateTime.EditValue));
                }
                LoadData();
                base.GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Copies the chosen period's bounds into the date editors. The user may still edit them
        /// afterward, and every action reads the editors, not the period.
        /// </summary>
        private void fcbo_reportperiod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            ReportPeriod period = (ReportPeriod)fcbo_reportperiod.ComboBox.SelectedItem;
            fdt_daystart.DateTime.EditValue = period.DayStart;
            fdt_dayend.DateTime.EditValue = period.DayEnd;
        }

        /// <summary>
        /// Locks the range in the editors after confirmation, and only when the checkbox is
        /// unchecked; when it is checked nothing happens and no message is shown.
        /// </summary>
        private void fbt_LockPlan_Click(object sender, EventArgs e)
        {
            if (ftp_year.CheckBox.Checked == false)
            {
                string msg = GARRERIAMain.ResourceManager.GetLocalizedText("MsgConfirmLockPlan", "MsgConfirmLockPlan");
                DateTime fromdate = Convert.ToDateTime(fdt_daystart.DateTime.EditValue);
                string fdate = fromdate.ToString(ConstantGARRERIA.DateFormatClient);
                fromdate = Convert.ToDateTime(fdt_dayend.DateTime.EditValue);
                if (GARRERIAMessageBox.ShowYesNoMessage(string.Format(msg, fdate, fromdate.ToString(ConstantGARRERIA.DateFormatClient))) == System.Windows.Forms.DialogResult.Yes)
                {
                    Dm_Assets_Lock dmAsset = new Dm_Assets_Lock(GARRERIAMain, true);
                    ReportPeriod period = (ReportPeriod)fcbo_reportperiod.ComboBox.SelectedItem;
                    // The lock unit comes from the selected period's name. A name containing the
                    // localized quarter or period text gets ASM_MONTH; any other name gets
                    // ASM_YEAR. The dates still come from the editors, which may differ from the
                    // period's bounds.
                    if (period.ReportPeriodName.Contains(GARRERIAMain.MsgManager.Localize("QuarterText")) || period.ReportPeriodName.Contains(GARRERIAMain.MsgManager.Localize("PeriodText")))
                    {
                        if (dmAsset.AddNewLock(Convert.ToDateTime(fdt_daystart.DateTime.EditValue), Convert.ToDateTime(fdt_dayend.DateTime.EditValue), ConstantGARRERIA.SmallPlan, ConstantGARRERIA.ASM_MONTH))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgPlanIsLocked", "MsgPlanIsLocked"));
                        }
                    }
                    else if (dmAsset.AddNewLock(Convert.ToDateTime(fdt_daystart.DateTime.EditValue), Convert.ToDateTime(fdt_dayend.DateTime.EditValue), ConstantGARRERIA.SmallPlan, ConstantGARRERIA.ASM_YEAR))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgPlanIsLocked", "MsgPlanIsLocked"));
                    }
                    // RefreshDm runs whether or not AddNewLock succeeded.
                    base.DataObject.RefreshDm();
                }
            }
        }

        /// <summary>
        /// Creates work logs for the editor range under a wait dialog; the grid is not reloaded
        /// afterward.
        /// </summary>
        private void fbt_createnewlog_Click(object sender, EventArgs e)
        {
            try
            {
                base.GARRERIAMain.WaitDialogShow("", "", 0, 9000000);
                pAs_Assets_Maintenance_Plan.CreateNewLog(Convert.ToDateTime(fdt_daystart.DateTime.EditValue), Convert.ToDateTime(fdt_dayend.DateTime.EditValue));
                base.GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs UpdatePlanYear for each distinct asset number among the selected data rows, after a
        /// confirmation that lists them joined by SPLIT.
        /// </summary>
        private void ftp_checkevent_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    int[] selectedHandles = grid.ViewGrid.GetSelectedRows();
                    List<string> lst = new List<string>();
                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (selectedHandles[i] >= 0)
                        {
                            lst.Add(grid.ViewGrid.GetDataRow(selectedHandles[i])[TableName.ASMldPlan.assetno].ToString());
                        }
                    }
                    // Only more than one collected entry proceeds, with duplicates counted. Two
                    // selected rows with the same asset number pass and yield one update, while a
                    // single selected row does nothing.
                    if (lst.Count > 1)
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("MsgCheckEventSelectRow", "MsgCheckEventSelectRow"), string.Join(ConstantGARRERIA.SPLIT, lst.Distinct()))) == System.Windows.Forms.DialogResult.Yes)
                        {

                            foreach (string assetid in lst.Distinct())
                            {
                                // The loop variable holds asset numbers, and the year comes from
                                // the start date editor.
                                pAs_Assets_Maintenance_Plan.UpdatePlanYear(Convert.ToDateTime(fdt_daystart.DateTime.EditValue).Year, assetid);
                            }

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Closes the plan for the editor range when the checkbox is unchecked and reports success
        /// or failure; when it is checked, only a message is shown.
        /// </summary>
        private void fbt_PlanMonth_Click(object sender, EventArgs e)
        {
            if (ftp_year.CheckBox.Checked == false)
            {
                GARRERIA.HRMBusiness.ASM.Dm_Assets_Lock dmAsset = new Dm_Assets_Lock(GARRERIAMain);
                DateTime dster = Convert.ToDateTime(fdt_daystart.DateTime.EditValue);
                DateTime dend = Convert.ToDateTime(fdt_dayend.DateTime.EditValue);
                ReportPeriod period = (ReportPeriod)fcbo_reportperiod.ComboBox.SelectedItem;
                // Uses the same name-based unit choice as fbt_LockPlan_Click, but asks for no
                // confirmation and calls no RefreshDm afterward.
                if (period.ReportPeriodName.Contains(GARRERIAMain.MsgManager.Localize("QuarterText")) || period.ReportPeriodName.Contains(GARRERIAMain.MsgManager.Localize("PeriodText")))
                {
                    if (dmAsset.DisableLock(Convert.ToDateTime(fdt_daystart.DateTime.EditValue), Convert.ToDateTime(fdt_dayend.DateTime.EditValue), ConstantGARRERIA.SmallPlan, ConstantGARRERIA.ASM_MONTH))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgPlanIsClosedSmall", "MsgPlanIsClosedSmall"));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgCannotClosedPlan", "MsgCannotClosedPlan"));
                    }
                }
                else
                {
                    if (dmAsset.DisableLock(Convert.ToDateTime(fdt_daystart.DateTime.EditValue), Convert.ToDateTime(fdt_dayend.DateTime.EditValue), ConstantGARRERIA.SmallPlan, ConstantGARRERIA.ASM_YEAR))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgPlanIsClosedSmall", "MsgPlanIsClosedSmall"));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgCannotClosedPlan", "MsgCannotClosedPlan"));
                    }
                }
            }
            else
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgCannotClosePlanMonth", "MsgCannotClosePlanMonth"));
            }
        }
    }
}
