/*
 * An editable list of shift-plan fund records, filtered by a date range and a work-status type,
 * with an organization tree beside the grid. The constructors store the range and type, fill the
 * month combo, load data through a Tk_Shift_Plan_Fund business object, then configure the grid and
 * tree, bind the combos and restore the layout. The fields reportOptionTwo, reportPeriodDate and
 * timeWorkTypeId are the shared filter state. The month combo, the type combo and the Show button
 * update that state and the object's ParaSQL entries, and RefreshData copies it onto the object
 * before reloading. Two buttons change data: one copies plan rows into another chosen period, and
 * the other adds a row for each permitted organization that has no row for the current key yet.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraTreeList;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using GARRERIA.HRMUI.Systems;
    using Resources;
    using IntConstants = Resources.IntConstants;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Windows.Forms;

    /// <summary>
    /// The grid shows shift-plan fund rows. The tree shows the Pr_Organization table, linked to the
    /// grid through the Id and Pr_Organization_Id fields set in the constructors.
    /// </summary>
    public class FrmTk_Shift_Plan_Fund_EditList : FrmDataEditList
    {
        // Method
        public FrmTk_Shift_Plan_Fund_EditList()
        {
            // This constructor only builds the controls. No data object, filter or layout is set
            // up here.
            this.InitializeComponent();
        }

        public FrmTk_Shift_Plan_Fund_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string time_work_type) : base(ftsmain)
        {
            // These assignments repeat the field initializers and are then replaced by the
            // arguments. Until the month combo changes, the given start and end dates are the
            // filter range.
            this.reportOptionTwo = DateTime.Today;
            this.reportPeriodDate = DateTime.Today;
            this.timeWorkTypeId = string.Empty;
            this.currentNodeId = string.Empty;
            this.reportOptionTwo = day_start;
            this.reportPeriodDate = day_end;
            this.timeWorkTypeId = time_work_type;
            // These field names must be set before ConfigGrid and BindTreeList run. They tie each
            // tree node's Id to the grid rows' Pr_Organization_Id.
            base.RelTreeListIdField = "Id";
            base.RelGridIdField = "Id";
            base.ParentRelGridIdField = "Pr_Organization_Id";
            // InitializeComponent must run before LoadMonthCombo and RefreshData, because it
            // creates cboMonth and the date controls they read.
            this.InitializeComponent();
            this.LoadMonthCombo(this.reportOptionTwo, this.reportPeriodDate);
            // The data is loaded before ConfigGrid and BindTreeList. Those calls read DataObject's
            // DataSet, including the Pr_Organization table.
            this.RefreshData();
            base.ConfigGrid();
            base.ShowTreeList = IntConstants.Get(326760) != 0;
            this.BindTreeList();
            base.ShowTextFooter = IntConstants.Get(326764) != 0;
            this.ConfigTreeList();
            ((TreeList)this.treeList).SetFocusedNode(((TreeList)this.treeList).Nodes[0]);
            // SetControls binds cboTimeWorkType to the loaded Pr_Work_Status table and selects the
            // type passed in.
            this.SetControls();
            base.LoadLayout();
        }

        /// <summary>
        /// This overload does the same as the one above. It also gives each work type its own form
        /// name.
        /// </summary>
        public FrmTk_Shift_Plan_Fund_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string time_work_type, bool isNew = true) : base(ftsmain)
        {
            this.reportOptionTwo = DateTime.Today;
            this.reportPeriodDate = DateTime.Today;
            this.timeWorkTypeId = string.Empty;
            this.currentNodeId = string.Empty;
            this.reportOptionTwo = day_start;
            this.reportPeriodDate = day_end;
            this.timeWorkTypeId = time_work_type;
            base.RelTreeListIdField = "Id";
            base.RelGridIdField = "Id";
            base.ParentRelGridIdField = "Pr_Organization_Id";
            this.InitializeComponent();
            // The suffix is added after InitializeComponent, which assigns base.Name itself and
            // would overwrite an earlier change. LoadData later copies this name into FormName, so
            // each type gets a distinct name, such as "FrmTk_Shift_Plan_Fund_EditList_X" for type
            // "X".
            base.Name = base.Name + "_" + time_work_type;
            this.LoadMonthCombo(this.reportOptionTwo, this.reportPeriodDate);
            this.RefreshData();
            base.ConfigGrid();
            base.ShowTreeList = IntConstants.Get(326772) != 0;
            this.BindTreeList();
            base.ShowTextFooter = IntConstants.Get(326776) != 0;
            this.ConfigTreeList();
            ((TreeList)this.treeList).SetFocusedNode(((TreeList)this.treeList).Nodes[0]);
            this.SetControls();
            base.LoadLayout();
        }

        /// <summary>
        /// The first call only creates the business object and makes it the base DataObject,
        /// without loading rows. Each later call loads through the same object.
        /// </summary>
        public override void LoadData()
        {
            if (this.shiftPlanFund == null)
            {
                base.DataObject = new Tk_Shift_Plan_Fund(base.GARRERIAMain);
                this.shiftPlanFund = (Tk_Shift_Plan_Fund)base.DataObject;
            }
            else
            {
                // ParaSQL is built only while FormName is still empty, so this runs once per
                // object. After that, the change handlers keep the three entries up to date.
                if (this.shiftPlanFund.FormName == string.Empty)
                {
                    this.shiftPlanFund.FormName = base.Name;
                    this.shiftPlanFund.ParaSQL = new Hashtable();
                    // Dates are written as quoted dd/MM/yyyy text. In the type id, each single
                    // quote is doubled: a type id of O'X becomes 'O''X', and a null type id
                    // becomes ''.
                    this.shiftPlanFund.ParaSQL.Add("Day_Start", "'" + this.reportOptionTwo.ToString("dd/MM/yyyy") + "'");
                    this.shiftPlanFund.ParaSQL.Add("Day_End", "'" + this.reportPeriodDate.ToString("dd/MM/yyyy") + "'");
                    this.shiftPlanFund.ParaSQL.Add("Time_Work_Type_Id", "'" + (this.timeWorkTypeId ?? string.Empty).Replace("'", "''") + "'");
                }
                this.shiftPlanFund.LoadData();
            }
        }

        /// <summary>
        /// The grid is built from DataObject's table, and then each field gets its editor.
        /// Visibility and edit flags come from IntConstants. BindData is called last, after all
        /// columns are configured.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Is_Active"), IntConstants.Get(326048) != 0, IntConstants.Get(326052) != 0);
            this.grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("Pr_Organization_Id"));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Code"), IntConstants.Get(326056) != 0, IntConstants.Get(326060) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Code_Alt"), IntConstants.Get(326064) != 0, IntConstants.Get(326068) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Name"), IntConstants.Get(326072) != 0, IntConstants.Get(326076) != 0);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Coefficient"), IntConstants.Get(326080));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Insurance_Rate"), IntConstants.Get(326084));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Id"), IntConstants.Get(326088) != 0, IntConstants.Get(326092) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Ord"), IntConstants.Get(326096) != 0, IntConstants.Get(326100) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Pr_Organization_Id"), IntConstants.Get(326104) != 0, IntConstants.Get(326108) != 0);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("Day_Start"), "", "");
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("Day_End"), "", "");
            // This lookup list for Id is filled from the Pr_Work_Status table of the same DataSet,
            // showing Name and storing Id.
            this.grid.SetComboCheckList(base.DataObject.GetFieldInfo("Id"), base.DataObject.DataSet.Tables["Pr_Work_Status"], "Name", "Id", (ComboComType)IntConstants.Get(326112), IntConstants.Get(326116) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("History_Imp_Id"), IntConstants.Get(326120) != 0, IntConstants.Get(326124) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("History_Cre_Id"), IntConstants.Get(326128) != 0, IntConstants.Get(326132) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("History_Cre_Dt"), IntConstants.Get(326136) != 0, IntConstants.Get(326140) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("History_Upd_Id"), IntConstants.Get(326144) != 0, IntConstants.Get(326148) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("History_Upd_Dt"), IntConstants.Get(326152) != 0, IntConstants.Get(326156) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("History_Pid_Id"), IntConstants.Get(326160) != 0, IntConstants.Get(326164) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("History_Pid_Dt"), IntConstants.Get(326168) != 0, IntConstants.Get(326172) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("History_Pic_Id"), IntConstants.Get(326176) != 0, IntConstants.Get(326180) != 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("History_Pic_Dt"), IntConstants.Get(326184) != 0, IntConstants.Get(326188) != 0);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("C_Normal"), IntConstants.Get(326192));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("C_Overtime"), IntConstants.Get(326196));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("C_Shift"), IntConstants.Get(326200));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("C_Month"), IntConstants.Get(326204));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("C_Year"), IntConstants.Get(326208));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("C_Fix"), IntConstants.Get(326212));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("C_DurationYear"), IntConstants.Get(326216));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("C_Sunday"), IntConstants.Get(326220));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("C_Saturday"), IntConstants.Get(326224));
            this.grid.SetCheckColumn(base.DataObject.GetFieldInfo("Is_Lock"));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Note"), IntConstants.Get(326228) != 0, IntConstants.Get(326232) != 0);
            this.grid.BindData();
        }

        /// <summary>
        /// The tree uses the Pr_Organization table as a self-referencing hierarchy, with Id as the
        /// key and Pr_Organization_Id as the parent.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(base.DataObject.DataSet.Tables["Pr_Organization"], "Id", "Pr_Organization_Id");
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("Id"), IntConstants.Get(326236) != 0);
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("Pr_Organization_Id"), IntConstants.Get(326240) != 0);
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("Ord"), IntConstants.Get(326244) != 0);
            this.treeList.BindData();
        }

        /// <summary>
        /// currentNodeId is cleared first, so it stays empty if reading the node's record fails.
        /// Only GARRERIAException is handled here, and any other exception propagates.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                this.currentNodeId = string.Empty;
                base.FocusedNodeChanged(node);
                // The node's record is read as a DataRowView, and its Id column
                // (RelTreeListIdField) is turned into a string.
                this.currentNodeId = ((DataRowView)((TreeList)base.TreeList).GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                // After the base filters the grid to the node, the row indicator width is resized
                // to fit the new row count.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// The combo is filled from the Pr_Work_Status table already in DataObject's DataSet.
        /// SetControls must therefore run after data is loaded.
        /// </summary>
        public override void SetControls()
        {
            this.cboTimeWorkType.Set(base.GARRERIAMain, "Pr_Work_Status", base.DataObject.DataSet, "Id", "Name", (ComboComType)IntConstants.Get(326248), IntConstants.Get(326252) != 0);
            this.cboTimeWorkType.ComboBox.EditValue = this.timeWorkTypeId;
        }

        /// <summary>
        /// The enable and edit flags are set after the base call, so any value the base sets for
        /// these controls or columns is replaced.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.txtDayStart.Enabled = IntConstants.Get(326256) != 0;
            this.txtDayEnd.Enabled = IntConstants.Get(326260) != 0;
            this.grid.ViewGrid.Columns["Day_Start"].OptionsColumn.AllowEdit = IntConstants.Get(326264) != 0;
            this.grid.ViewGrid.Columns["Day_End"].OptionsColumn.AllowEdit = IntConstants.Get(326268) != 0;
            this.grid.ViewGrid.Columns["Id"].OptionsColumn.AllowEdit = IntConstants.Get(326272) != 0;
        }

        /// <summary>
        /// Lookup is handled only for the organization column, compared without regard to case.
        /// Other columns are ignored, and the result of ProcessLookupColumn is not used.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals("PR_ORGANIZATION_ID"))
                {
                    bool lookupProcessed = base.ProcessLookupColumn(sendgrid, textbox, "Pr_Organization", "", nrow, ncol, new string[] { "Code", "Name", "Id", "Ord", "Pr_Organization_Id", "Code_Alt", "Name" }, new string[] { "Code", "Name", "Id", "Ord", "Pr_Organization_Id", "Code_Alt", "Name" });
                }
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Grid view options are set from IntConstants flags: group panel, multi-select, even and
        /// odd row appearance, and group expansion.
        /// </summary>
        protected override void ConfigGridOther()
        {
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(326340) != 0;
            this.grid.ViewGrid.OptionsSelection.MultiSelect = IntConstants.Get(326344) != 0;
            this.grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.Get(326348) != 0;
            this.grid.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.Get(326352) != 0;
            this.grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = IntConstants.Get(326356) != 0;
        }

        /// <summary>
        /// Maps a table name to the list form type, using the shared UI helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to the detail edit form type, using the HRM helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Fills the month combo with report periods and selects the first one whose DayStart to
        /// DayEnd range contains dayStart, inclusive at both ends. If no period contains it, the
        /// selection is left unchanged.
        /// </summary>
        private void LoadMonthCombo(DateTime dayStart, DateTime dayEnd)
        {
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth_PR(base.GARRERIAMain, IntConstants.Get(326360) != 0);
            this.cboMonth.Set(periods);
            for (int i = 0; i < this.cboMonth.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod item = (ReportPeriod)this.cboMonth.ComboBox.Properties.Items[i];
                if (item.DayStart.CompareTo(dayStart) <= 0)
                {
                    if (item.DayEnd.CompareTo(dayStart) >= 0)
                    {
                        this.cboMonth.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The range fields and the date controls are updated before RefreshData. RefreshData reads
        /// the range back from txtDayStart and txtDayEnd, so the controls must already hold the new
        /// period.
        /// </summary>
        private void cboMonth_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                try
                {
                    ReportPeriod selectedItem = (ReportPeriod)this.cboMonth.ComboBox.SelectedItem;
                    this.reportOptionTwo = selectedItem.DayStart;
                    this.reportPeriodDate = selectedItem.DayEnd;
                    this.txtDayStart.DateTime.EditValue = this.reportOptionTwo;
                    this.txtDayEnd.DateTime.EditValue = this.reportPeriodDate;
                    this.RefreshData();
                    // ParaSQL stays null until LoadData has run on an existing object. Until then,
                    // only the m-fields set in RefreshData carry the new range.
                    if (this.shiftPlanFund.ParaSQL != null)
                    {
                        this.shiftPlanFund.ParaSQL["Day_Start"] = "'" + this.reportOptionTwo.ToString("dd/MM/yyyy") + "'";
                        this.shiftPlanFund.ParaSQL["Day_End"] = "'" + this.reportPeriodDate.ToString("dd/MM/yyyy") + "'";
                        this.shiftPlanFund.ParaSQL["Time_Work_Type_Id"] = "'" + (this.timeWorkTypeId ?? string.Empty).Replace("'", "''") + "'";
                    }
                }
                catch (GARRERIAException exception)
                {
                    base.GARRERIAMain.ExceptionManager.ProcessException(exception);
                }
            }
            catch (GARRERIAException exception2)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception2);
            }
        }

        /// <summary>
        /// The date controls, not the fields, are the source of the range. Convert.ToDateTime turns
        /// a null EditValue into DateTime.MinValue. Any failure goes to the background exception
        /// handler instead of a dialog.
        /// </summary>
        private void RefreshData()
        {
            try
            {
                this.reportOptionTwo = Convert.ToDateTime(this.txtDayStart.DateTime.EditValue);
                this.reportPeriodDate = Convert.ToDateTime(this.txtDayEnd.DateTime.EditValue);
                this.shiftPlanFund.mStart_Date = this.reportOptionTwo;
                this.shiftPlanFund.mEnd_Date = this.reportPeriodDate;
                this.shiftPlanFund.mTime_Work_Type_Id = this.timeWorkTypeId;
                this.LoadData();
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
            }
        }

        /// <summary>
        /// Reloads with the current dates and type.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        /// <summary>
        /// Only the filter state and ParaSQL change here. The grid is not reloaded until
        /// RefreshData runs, for example from the Show button.
        /// </summary>
        private void cboTimeWorkType_ComboChange(object sender, EventArgs e)
        {
            // If no type is selected, EditValue is null and the type id becomes empty.
            string str = Convert.ToString(this.cboTimeWorkType.ComboBox.EditValue);
            this.timeWorkTypeId = str;
            if (this.shiftPlanFund.ParaSQL != null)
            {
                this.shiftPlanFund.ParaSQL["Day_Start"] = "'" + this.reportOptionTwo.ToString("dd/MM/yyyy") + "'";
                this.shiftPlanFund.ParaSQL["Day_End"] = "'" + this.reportPeriodDate.ToString("dd/MM/yyyy") + "'";
                this.shiftPlanFund.ParaSQL["Time_Work_Type_Id"] = "'" + (this.timeWorkTypeId ?? string.Empty).Replace("'", "''") + "'";
            }
        }

        /// <summary>
        /// Asks for a target period and copies data into it only when both its start and its end
        /// differ from the current range. If either one matches, for example the same start with a
        /// different end, an error message is shown instead.
        /// </summary>
        private void btnTimeWork_Click(object sender, EventArgs e)
        {
            try
            {
                FrmGetPeriod period = new FrmGetPeriod(base.GARRERIAMain, IntConstants.Get(326380) != 0, DateTime.Today.Month);
                if (period.ShowDialog() == (DialogResult)IntConstants.Get(326384))
                {
                    if ((period.Period.DayStart != this.reportOptionTwo) && (period.Period.DayEnd != this.reportPeriodDate))
                    {
                        this.shiftPlanFund.CopyData(period.Period.DayStart, period.Period.DayEnd);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("Bạn đã chọn sai ngày"));
                    }
                }
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// The organization column's filter is cleared before the base adds the row.
        /// </summary>
        public override void NewRecord()
        {
            this.grid.ViewGrid.Columns["Pr_Organization_Id"].ClearFilter();
            base.NewRecord();
        }

        /// <summary>
        /// Runs the stored procedure with the current end date and the user's organization id list.
        /// For each organization it returns, a new row is added only when no row exists for the key
        /// (organization, start, end, type). The success message is shown even when nothing is
        /// returned or added.
        /// </summary>
        private void btnGetOrganization_Click(object sender, EventArgs e)
        {
            try
            {
                string sqlCommand = "usp_Tk_Shift_Plan_Fund_Temp";
                DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Day_End", (DbType)IntConstants.Get(326388), this.reportPeriodDate);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Pr_Organization_Ids", (DbType)IntConstants.Get(326392), base.GARRERIAMain.UserInfo.ListPrOrganizationID);
                DataTable organizations = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "Pr_Organization");
                if (organizations != null && organizations.Rows.Count > 0)
                {
                    IEnumerator rowEnumerator = organizations.Rows.GetEnumerator();
                    try
                    {
                        while (rowEnumerator.MoveNext())
                        {
                            DataRow current = (DataRow)rowEnumerator.Current;
                            DataRowCollection rows = base.DataObject.DataTable.Rows;
                            // Rows.Find needs a primary key on these four columns, in this order,
                            // on DataObject's table. Without one, DataRowCollection.Find throws
                            // MissingPrimaryKeyException.
                            object[] keyValues = new object[] { current["Pr_Organization_Id"], this.reportOptionTwo, this.reportPeriodDate, this.timeWorkTypeId };
                            if (rows.Find(keyValues) == null)
                            {
                                DataRow row2 = base.DataObject.AddNew();
                                // Only the organization id is set on the new row.
                                row2["Pr_Organization_Id"] = current["Pr_Organization_Id"];
                            }
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed in finally, so it is released even if adding
                        // a row throws.
                        IDisposable disposable = rowEnumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                GARRERIAMessageBox.ShowInfoMessage("Lấy đơn vị vêo thành công");
            }
            catch (GARRERIAException exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
            catch (Exception exception2)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception2.Message);
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IContainer container = this.components;

                if (container != null)
                {
                    container.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the top-panel controls, adds them to groupTop, wires their events and sets sizes
        /// and positions from IntConstants. Images come from the form's resources by the keys
        /// shown. Layout is suspended during setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmTk_Shift_Plan_Fund_EditList));
            this.btnShow = new GARRERIAButton();
            this.txtDayEnd = new GARRERIADateCom();
            this.txtDayStart = new GARRERIADateCom();
            this.cboMonth = new GARRERIASingleComboCom();
            this.cboTimeWorkType = new GARRERIAComboCom();
            this.btnTimeWork = new GARRERIAButton();
            this.btnGetOrganization = new GARRERIAButton();
            ((ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)this.groupBox).BeginInit();
            ((ISupportInitialize)this.groupTop).BeginInit();
            this.groupTop.SuspendLayout();
            base.SuspendLayout();
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(326420), IntConstants.Get(326424));
            this.groupGrid.Margin = new Padding(IntConstants.Get(326428), IntConstants.Get(326432), IntConstants.Get(326436), IntConstants.Get(326440));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(326444), IntConstants.Get(326448));
            this.groupBox.Margin = new Padding(IntConstants.Get(326452), IntConstants.Get(326456), IntConstants.Get(326460), IntConstants.Get(326464));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(326468), IntConstants.Get(326472));
            this.split.Margin = new Padding(IntConstants.Get(326476), IntConstants.Get(326480), IntConstants.Get(326484), IntConstants.Get(326488));
            this.split.Size = new System.Drawing.Size(IntConstants.Get(326492), IntConstants.Get(326496));
            this.groupTop.Controls.Add(this.btnGetOrganization);
            this.groupTop.Controls.Add(this.btnTimeWork);
            this.groupTop.Controls.Add(this.cboTimeWorkType);
            this.groupTop.Controls.Add(this.btnShow);
            this.groupTop.Controls.Add(this.txtDayEnd);
            this.groupTop.Controls.Add(this.txtDayStart);
            this.groupTop.Controls.Add(this.cboMonth);
            this.groupTop.Margin = new Padding(IntConstants.Get(326500), IntConstants.Get(326504), IntConstants.Get(326508), IntConstants.Get(326512));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(326516), IntConstants.Get(326520));
            this.btnShow.HelpText = "";
            ((SimpleButton)this.btnShow).ImageOptions.Image = (System.Drawing.Image)manager.GetObject("btnEdit.Image");
            this.btnShow.Location = new System.Drawing.Point(IntConstants.Get(326524), IntConstants.Get(326528));
            this.btnShow.Name = "btnShow";
            ((BaseControl)this.btnShow).ShowToolTips = IntConstants.Get(326532) != 0;
            this.btnShow.Size = new System.Drawing.Size(IntConstants.Get(326536), IntConstants.Get(326540));
            this.btnShow.TabIndex = IntConstants.Get(326544);
            this.btnShow.Text = "Tìm";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.txtDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayEnd.HelpText = "";
            this.txtDayEnd.IsChanged = IntConstants.Get(326548) != 0;
            this.txtDayEnd.LabelLength = IntConstants.Get(326552);
            this.txtDayEnd.LabelText = "Đến ngày";
            this.txtDayEnd.Location = new System.Drawing.Point(IntConstants.Get(326556), IntConstants.Get(326560));
            this.txtDayEnd.Name = "DayEndCom";
            this.txtDayEnd.Size = new System.Drawing.Size(IntConstants.Get(326564), IntConstants.Get(326568));
            this.txtDayEnd.TabIndex = IntConstants.Get(326572);
            this.txtDayEnd.Text = "Đến ngày";
            this.txtDayStart.BackColor = System.Drawing.Color.Transparent;
            this.txtDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayStart.HelpText = "";
            this.txtDayStart.IsChanged = IntConstants.Get(326576) != 0;
            this.txtDayStart.LabelLength = IntConstants.Get(326580);
            this.txtDayStart.LabelText = "Từ ngày";
            this.txtDayStart.Location = new System.Drawing.Point(IntConstants.Get(326584), IntConstants.Get(326588));
            this.txtDayStart.Name = "DayStartCom";
            this.txtDayStart.Size = new System.Drawing.Size(IntConstants.Get(326592), IntConstants.Get(326596));
            this.txtDayStart.TabIndex = IntConstants.Get(326600);
            this.txtDayStart.Text = "Từ ngày";
            this.cboMonth.BackColor = System.Drawing.Color.Transparent;
            this.cboMonth.Font = new System.Drawing.Font("Tahoma", IntConstants.FloatResources(326604), (System.Drawing.FontStyle)IntConstants.Get(326608), (System.Drawing.GraphicsUnit)IntConstants.Get(326612), (byte)IntConstants.Get(326616));
            this.cboMonth.HelpText = "";
            this.cboMonth.LabelLength = IntConstants.Get(326620);
            this.cboMonth.LabelText = "Tháng";
            this.cboMonth.Location = new System.Drawing.Point(IntConstants.Get(326624), IntConstants.Get(326628));
            this.cboMonth.Name = "MonthYearSelectCombo";
            this.cboMonth.Size = new System.Drawing.Size(IntConstants.Get(326632), IntConstants.Get(326636));
            this.cboMonth.TabIndex = IntConstants.Get(326640);
            this.cboMonth.Text = "Tháng";
            this.cboMonth.ComboChange += new ComboChangedEventHandler(this.cboMonth_ComboChange);
            this.cboTimeWorkType.BackColor = System.Drawing.Color.Transparent;
            this.cboTimeWorkType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTimeWorkType.HelpText = "";
            this.cboTimeWorkType.IsChanged = IntConstants.Get(326644) != 0;
            this.cboTimeWorkType.LabelLength = IntConstants.Get(326648);
            this.cboTimeWorkType.LabelText = "Dạng bảng";
            this.cboTimeWorkType.Location = new System.Drawing.Point(IntConstants.Get(326652), IntConstants.Get(326656));
            this.cboTimeWorkType.Name = "TypeComCombo";
            this.cboTimeWorkType.Size = new System.Drawing.Size(IntConstants.Get(326660), IntConstants.Get(326664));
            this.cboTimeWorkType.TabIndex = IntConstants.Get(326668);
            this.cboTimeWorkType.Text = "Dạng bảng";
            this.cboTimeWorkType.ComboChange += new EventHandler(this.cboTimeWorkType_ComboChange);
            this.btnTimeWork.HelpText = "";
            ((SimpleButton)this.btnTimeWork).ImageOptions.Image = (System.Drawing.Image)manager.GetObject("btnDetail.Image");
            this.btnTimeWork.Location = new System.Drawing.Point(IntConstants.Get(326672), IntConstants.Get(326676));
            this.btnTimeWork.Name = "TimeWorkBtn";
            this.btnTimeWork.Size = new System.Drawing.Size(IntConstants.Get(326680), IntConstants.Get(326684));
            this.btnTimeWork.TabIndex = IntConstants.Get(326688);
            this.btnTimeWork.Text = "Lập bảng ca";
            ((BaseControl)this.btnTimeWork).ToolTip = "";
            this.btnTimeWork.Click += new EventHandler(this.btnTimeWork_Click);
            this.btnGetOrganization.HelpText = "";
            ((SimpleButton)this.btnGetOrganization).ImageOptions.Image = (System.Drawing.Image)manager.GetObject("btnPrint.Image");
            this.btnGetOrganization.Location = new System.Drawing.Point(IntConstants.Get(326692), IntConstants.Get(326696));
            this.btnGetOrganization.Name = "getListOrganization";
            this.btnGetOrganization.Size = new System.Drawing.Size(IntConstants.Get(326700), IntConstants.Get(326704));
            this.btnGetOrganization.TabIndex = IntConstants.Get(326708);
            this.btnGetOrganization.Text = "Lấy đơn vị vêo";
            ((BaseControl)this.btnGetOrganization).ToolTip = "Lấy đơn vị được phép quản lý theo nhân sự HRM";
            this.btnGetOrganization.Click += new EventHandler(this.btnGetOrganization_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(326712), IntConstants.FloatResources(326716));
            base.AutoScaleMode = (AutoScaleMode)IntConstants.Get(326720);
            base.ClientSize = new System.Drawing.Size(IntConstants.Get(326724), IntConstants.Get(326728));
            base.Margin = new Padding(IntConstants.Get(326732), IntConstants.Get(326736), IntConstants.Get(326740), IntConstants.Get(326744));
            base.Name = "FrmTk_Shift_Plan_Fund_EditList";
            this.Text = "FrmTk_Shift_Plan_Fund_EditList";
            ((ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(326748) != 0);
            ((ISupportInitialize)this.groupBox).EndInit();
            ((ISupportInitialize)this.groupTop).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(326752) != 0);
            base.ResumeLayout(IntConstants.Get(326756) != 0);
        }

        // Fields
        private Tk_Shift_Plan_Fund shiftPlanFund;
        /// <summary>
        /// Holds designer components. It is disposed only if not null.
        /// </summary>
        private IContainer components;
        private GARRERIAButton btnShow;
        private GARRERIADateCom txtDayEnd;
        private GARRERIADateCom txtDayStart;
        /// <summary>
        /// Lists report periods. Changing the selection updates the date range through
        /// cboMonth_ComboChange.
        /// </summary>
        private GARRERIASingleComboCom cboMonth;
        /// <summary>
        /// Selects the work-status type. Changing it updates timeWorkTypeId through
        /// cboTimeWorkType_ComboChange.
        /// </summary>
        private GARRERIAComboCom cboTimeWorkType;
        private GARRERIAButton btnTimeWork;
        private GARRERIAButton btnGetOrganization;
        /// <summary>
        /// Start of the filtered range. RefreshData and the month combo set it, and it is used in
        /// ParaSQL, in the copy check and in the row key lookup.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the filtered range. It is also passed to the stored procedure as Day_End.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// The selected work-status type id. It is quoted into ParaSQL and used as the fourth key
        /// value when adding organizations.
        /// </summary>
        private string timeWorkTypeId = string.Empty;
        /// <summary>
        /// Id of the focused tree node, or empty while a focus change is starting or has failed.
        /// </summary>
        private string currentNodeId = string.Empty;
    }
}
