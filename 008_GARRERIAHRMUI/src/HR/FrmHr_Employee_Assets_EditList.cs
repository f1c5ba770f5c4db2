/*
 * Shows an employee's asset assignments in a read-only grid. When opened for all employees, it
 * also shows a tree of asset structures and a top bar for filtering and printing. The constructor
 * must call InitializeComponent before SetDatePeriod fills cbPeriod, and LoadData before any
 * binding, because BindTreeList and BindGrid read DataObject's DataSet. Filter builds query text
 * from field constants, the organization filter and the chosen dates, then reloads the grid's
 * table in place. Choosing a row, New and Print each open a modal form; the first two rerun Filter
 * when that form closes.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.Common;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Assets_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        DateTime mFromDate = DateTime.Today;
        DateTime mToDate = DateTime.Today;
        /// <summary>
        /// Points to the same object as DataObject, typed so Filter and the print form can reach
        /// its members; LoadData creates it once and reuses it after that.
        /// </summary>
        Hr_Employee_Assets mHr_Employee_Assets;
        /// <summary>
        /// Exactly equal to GlobalFieldName.ALL selects the all-employees layout; any other value
        /// shows a single employee.
        /// </summary>
        string mEmployee_ID = string.Empty;
        private string ID = "ID";
        public FrmHr_Employee_Assets_EditList(GARRERIAMain ftsmain, string employee_id) :
            base(ftsmain)
        {
            RelTreeListIdField = GlobalFieldName.STRUCTURE_ID;
            RelGridIdField = GlobalFieldName.STRUCTURE_ID;
            ParentRelGridIdField = GlobalFieldName.PARENT_ID;
            // The designer controls must exist here, because SetDatePeriod writes to cbPeriod on
            // the next line.
            InitializeComponent();
            SetDatePeriod(mFromDate, mToDate);
            mEmployee_ID = employee_id;
            // Runs before BindTreeList and ConfigGrid, which read DataObject.DataSet and would
            // fail on a null DataObject.
            LoadData();

            // Ordinal match on the ALL value binds and shows the structure tree and the top filter
            // bar; every other id hides both and sets up the grid only.
            if (string.Compare(mEmployee_ID, GlobalFieldName.ALL) == 0)
            {
                ShowTreeList = true;
                BindTreeList();
                ConfigTreeList();
                ConfigGrid();
                LoadLayout();
                groupTop.Visible = true;
            }
            else
            {
                ShowTreeList = false;
                ConfigGrid();
                LoadLayout();
                groupTop.Visible = false;
            }
            ShowTextFooter = true;
            // DeleteRecord is an empty override, so hiding these buttons keeps unusable actions
            // off the toolbar.
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.RefreshVisible = BarItemVisibility.Never;
            ToolBar.UndoVisible = BarItemVisibility.Never;
            WindowState = FormWindowState.Maximized;
            // Starts with the first branch of Filter, so the date range applies to the
            // INSURANCE_DATE column until the user picks another radio button.
            radioCheo80.Checked = true;
            // Rows are changed only through the detail form opened by NewRecord or a chosen row,
            // not in the grid itself.
            grid.ViewGrid.OptionsBehavior.Editable = false;
            ShowContextMenu = true;
            if (treeList.Nodes.Count > 0)
            {
                int node = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }
        /// <summary>
        /// On the first call it builds the data object for mEmployee_ID and stores it both as
        /// DataObject and as the typed field. Later calls update EMPLOYEE_ID and reload the same
        /// instance, so the grid and tree keep working with one object.
        /// </summary>
        public override void LoadData()
        {
            if (mHr_Employee_Assets == null)
            {
                DataObject = new Hr_Employee_Assets(GARRERIAMain, mEmployee_ID);
                mHr_Employee_Assets = (Hr_Employee_Assets)DataObject;
            }
            else
            {
                mHr_Employee_Assets.EMPLOYEE_ID = mEmployee_ID;
                mHr_Employee_Assets.LoadData();
            }
        }
        /// <summary>
        /// Builds the tree from the ASSET_STRUCTURE table, with STRUCTURE_ID as each node's key and
        /// PARENT_ID as the link to its parent; a row whose parent is missing cannot hang under
        /// another node.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[GlobalTableName.ASSET_STRUCTURE], GlobalFieldName.STRUCTURE_ID, GlobalFieldName.PARENT_ID);

            treeList.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.STRUCTURE_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.PARENT_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.ASSET_STRUCTURE_ID), true);
            treeList.BindData();
        }
        /// <summary>
        /// Creates the grid over DataObject's main table and assigns each field an editor type. The
        /// combo columns draw their names from reference tables in the same DataSet, so
        /// Hr_Employee_Assets must have loaded those tables first.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.ASSET_STRUCTURE_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.STRUCTURE_CODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.STRUCTURE_NAME), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(GlobalFieldName.START_DATE), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(GlobalFieldName.PRICE), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GlobalFieldName.END_DATE), "", "");
            // Repay types come from Hr_Repay_Type, not from DataObject's DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GlobalFieldName.REPAY_TYPE_ID), Hr_Repay_Type.GetRepayType(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo(GlobalFieldName.INSURANCE_DATE), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.DA_GIAO));
            grid.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.DVT), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.NGAY_THU_HOI), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.DIEN_GIAI), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.DA_LAM_XONG));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.P_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.DVCS_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.SAP_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.MA_NHAN_VIEN), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.TINHTRANG_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.RECIEVER), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.RECIEVER), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.NGAYTHU_HOI), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.MODIFIED_BY), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.MODIFIED_DATE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.STRUCTURE_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.ASSET_STRUCTURE_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GlobalFieldName.PARENT_ID), false, false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GlobalFieldName.EMPLOYEE_ID), DataObject.DataSet.Tables[GlobalTableName.GLOBAL_EMPLOYEE], GlobalFieldName.FULL_NAME, GlobalFieldName.EMPLOYEE_ID, ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GlobalFieldName.ORGANIZATION_ID), DataObject.DataSet.Tables[GlobalTableName.GLOBAL_ORGANIZATION], GlobalFieldName.ORGANIZATION_NAME, GlobalFieldName.ORGANIZATION_ID, ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GlobalFieldName.BILL_SUPPLIER_ID),
                 DataObject.DataSet.Tables[GlobalTableName.GLOBAL_PARTNER],
                 GlobalFieldName.PARTNER_NAME,
                 GlobalFieldName.PARTNER_ID,
                 ComboComType.NameOnly, false);


            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GlobalFieldName.BUYER_ID), DataObject.DataSet.Tables[GlobalTableName.GLOBAL_EMPLOYEE],
                GlobalFieldName.FULL_NAME,
                GlobalFieldName.EMPLOYEE_ID,
                  ComboComType.NameOnly, false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GlobalFieldName.MAINTENANCE_BY),
                DataObject.DataSet.Tables[GlobalTableName.GLOBAL_EMPLOYEE],
                GlobalFieldName.FULL_NAME,
                GlobalFieldName.EMPLOYEE_ID,
                ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GlobalFieldName.DEPARTMENT_USING_ID), DataObject.DataSet.Tables[GlobalTableName.GLOBAL_ORGANIZATION],
                GlobalFieldName.ORGANIZATION_NAME,
                GlobalFieldName.ORGANIZATION_ID,
                 ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GlobalFieldName.LOCATION_ID), DataObject.DataSet.Tables[Asset.Hr_Location.TABLE_NAME],
                Asset.Hr_Location.LOCATION_NAME,
                Asset.Hr_Location.LOCATION_ID,
                ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Asset.Hr_Asset_Using_Purpose_Type.ASSET_USING_PURPOSE_TYPE_ID), DataObject.DataSet.Tables[Asset.Hr_Asset_Using_Purpose_Type.TABLE_NAME],
                Asset.Hr_Asset_Using_Purpose_Type.USING_PURPOSE_CODE,
                Asset.Hr_Asset_Using_Purpose_Type.ASSET_USING_PURPOSE_TYPE_ID,
                 ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.NGAY_THANH_TOAN), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.OutOfDate), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.MAXIMUM_HOLDING_NUMBER), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.MAXIMUM_HOLDING_YEAR), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.IS_USE_PERMANENT));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.MAINTENANCE_PERIOD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.MAINTENANCE_UNIT), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.MAINTENANCE_NOTE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.REPORT_PERIOD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Assets.REPORT_UNIT), false, false);
            grid.BindData();
            // Choosing a row opens the detail form for that row's structure id.
            grid.ChooseRow += new SelectRowEventHandler(FrmGrantedGridAccess_Edit_ChooseRow);
        }
        public override void DeleteRecord()
        {
        }
        public override void CloseForm()
        {
            this.Close();
        }
        /// <summary>
        /// Hàm tạo mới bản ghi
        /// </summary>
        public override void NewRecord()
        {
            // NEW_RECORD for both ids opens the detail form empty for entry.
            FrmHr_Employee_Assets frm = new FrmHr_Employee_Assets(GARRERIAMain, MyUtil.NEW_RECORD, MyUtil.NEW_RECORD);

            // frm_RefreshList is empty, so the list is brought up to date by the Filter call after
            // the dialog closes.
            frm.RefreshList += new RefreshListHandler(frm_RefreshList);
            frm.MdiParent = null;
            frm.NewRecord();

            // Filter runs whatever the result is, so a cancelled dialog also reloads the grid.
            DialogResult rs = frm.ShowDialog();

            Filter();
        }
        /// <summary>
        /// Hàm thiết lập các control trên form
        /// </summary>
        public override void SetControls()
        {
        }
        /// <summary>
        /// Hàm load layout form
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        /// <summary>
        /// Hàm lấy form xem chi tiết danh mục
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        /// <summary>
        ///  Sự kiện FocusedNodeChanged
        /// </summary>
        /// <param name="node">Node</param>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            // Resizes the row indicator column to fit the current row count, so wider row numbers
            // still fit.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }
        #region Form Event
        private void SetDatePeriod(DateTime fromdate, DateTime todate)
        {
            // The last period in the list is selected by default; with an empty list the index
            // becomes -1.
            ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cbPeriod.Set(periods);
            cbPeriod.ComboBox.SelectedIndex = periods.Count - 1;
        }
        /// <summary>
        /// Hàm Event ComboChange
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">ComboChangedEventArgs</param>
        private void cbPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The selected item is cast to ReportPeriod directly. Only GARRERIAException is
                // handled here, so other exceptions propagate to the caller.
                ReportPeriod RPItem = (ReportPeriod)cbPeriod.ComboBox.SelectedItem;

                // Copies the period's bounds into the pickers that Filter reads; picking a period
                // does not run Filter by itself.
                dtpFromDate.DateTime.EditValue = RPItem.DayStart;
                dtpToDate.DateTime.EditValue = RPItem.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void frm_RefreshList(object sender, RefreshListEventArgs e)
        {
        }
        /// <summary>
        /// The query text is the parts joined in order: organization field, organization filter,
        /// date field, from date, EndDate, to date and OutOfDate. With Cheo ≥ 80% checked, the
        /// dates apply to INSURANCE_DATE; with Cheo ≥ 50% they apply to NGAY_BGIAO_BDUNG. With
        /// neither checked, only the organization and OutOfDate parts are used and no date range
        /// applies.
        /// </summary>
        public void Filter()
        {
            string queryfilter = string.Empty;
            if (radioCheo80.Checked)
            {
                string[] arg = new string[7];
                arg[0] = GlobalFieldName.ORGANIZATION_ID;
                arg[1] = mHr_Employee_Assets.mOrganizationFilter;
                arg[2] = GlobalFieldName.INSURANCE_DATE;
                // Unboxing needs a DateTime; an empty picker makes this cast throw, and
                // btnRefresh_Click drops the exception with no message.
                arg[3] = Functions.ParseDate((DateTime)dtpFromDate.DateTime.EditValue);
                arg[4] = GlobalFieldName.EndDate;
                arg[5] = Functions.ParseDate((DateTime)dtpToDate.DateTime.EditValue);
                arg[6] = Hr_Employee_Assets.OutOfDate;

                queryfilter = string.Concat(arg);
            }
            else if (radioCheo50.Checked)
            {
                string[] arg1 = new string[7];
                arg1[0] = GlobalFieldName.ORGANIZATION_ID;
                arg1[1] = mHr_Employee_Assets.mOrganizationFilter;
                arg1[2] = Hr_Employee_Assets.NGAY_BGIAO_BDUNG; //ngày BGBD
                arg1[3] = Functions.ParseDate((DateTime)dtpFromDate.DateTime.EditValue);
                arg1[4] = GlobalFieldName.EndDate;
                arg1[5] = Functions.ParseDate((DateTime)dtpToDate.DateTime.EditValue);
                arg1[6] = Hr_Employee_Assets.OutOfDate;
                queryfilter = string.Concat(arg1);
            }
            else
                queryfilter = string.Concat(GlobalFieldName.ORGANIZATION_ID, mHr_Employee_Assets.mOrganizationFilter, Hr_Employee_Assets.OutOfDate);

            // The joined string is sent as raw SQL text, so the constants and formatted dates
            // together must form a valid statement.
            DbCommand viewcmd = GARRERIAMain.DbMain.GetSqlStringCommand(queryfilter);
            // Removes the old rows first so the grid shows only this query's result.
            if (DataObject.DataTable.Rows.Count > 0)
            {
                DataObject.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(viewcmd, DataObject.DataSet, DataObject.DataTable.TableName);

            // Reassigns the table from the DataSet by name, so DataObject.DataTable refers to the
            // table that was just filled.
            DataObject.DataTable = DataObject.DataSet.Tables[DataObject.TableName];
            // Recomputes the footer totals for the new rows.
            grid.ViewGrid.UpdateSummary();
        }
        private void FrmGrantedGridAccess_Edit_ChooseRow(object sender, SelectRowEventArgs e)
        {
            string code = grid.ViewGrid.GetFocusedRowCellValue(GlobalFieldName.ASSET_STRUCTURE_ID).ToString();
            // Must hold a Guid: the cast below throws on null or on any other type.
            object id = grid.ViewGrid.GetFocusedRowCellValue(GlobalFieldName.STRUCTURE_ID);
            FrmHr_Employee_Assets frm = new FrmHr_Employee_Assets(GARRERIAMain, MyUtil.NEW_RECORD, (Guid)id);
            frm.RefreshList += new RefreshListHandler(frm_RefreshList);
            frm.MdiParent = null;
            // UpdateInfo, where NewRecord would be called, opens the form for the chosen structure
            // instead of a blank entry.
            frm.UpdateInfo();

            DialogResult rs = frm.ShowDialog();

            Filter();
        }
        /// <summary>
        /// Turns editing on for every grid column; the view-level Editable flag set in the
        /// constructor is separate.
        /// </summary>
        private void SetReadOnlyCell()
        {
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.OptionsColumn.AllowEdit = true;
            }
        }
        #endregion
        /// <summary>
        /// Only a sender whose Name equals BUTTON_FILTER triggers Filter; InitializeComponent names
        /// btnProcess "ButtonFilter" for this check. Any exception is discarded, and the grid may
        /// already have been cleared when it occurs.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.Compare(((Control)sender).Name.ToString(), GlobalControlName.BUTTON_FILTER) == 0)
                {
                    Filter();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Hàm xử lý sự kiện btnPrint button
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string tem = string.Empty;

                // In a DevExpress view a negative handle means no data row is focused, such as a
                // group row or none at all, so the user is warned instead.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    #region
                    int[] cs = grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < (int)cs.Length; i++)
                    {
                        int row = cs[i];
                        // Marks each selected row as checked in the grid data before the print
                        // form reads it.
                        grid.ViewGrid.SetRowCellValue(row, GlobalFieldName.CHECK, 1);

                        string selectid = grid.ViewGrid.GetRowCellValue(row, GlobalFieldName.ASSET_STRUCTURE_ID).ToString().Trim();
                        if (string.Compare(tem, string.Empty) == 0)
                        {
                            // Each id is wrapped in the ASSET_STRUCTURE_ID constant on both sides.
                            // For ids A and B with that constant written F, tem becomes FAF and
                            // then FAFFBF.
                            tem = string.Concat(GlobalFieldName.ASSET_STRUCTURE_ID, selectid, GlobalFieldName.ASSET_STRUCTURE_ID);
                        }
                        else
                        {
                            tem = string.Concat(tem, GlobalFieldName.ASSET_STRUCTURE_ID, selectid, GlobalFieldName.ASSET_STRUCTURE_ID);
                        }
                    }

                    #endregion
                    if (string.Compare(tem, "") != 0)
                    {
                        // Adds CHECK in front and one more ASSET_STRUCTURE_ID at the end; the
                        // print form gets this string together with the data object.
                        tem = string.Concat(GlobalFieldName.CHECK, tem, GlobalFieldName.ASSET_STRUCTURE_ID);
                        if (string.Compare(tem, string.Empty) != 0)
                        {
                            DialogResult result = new FrmHr_Employee_Asset_Print(GARRERIAMain, mHr_Employee_Assets, tem).ShowDialog();
                        }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GlobalResourceName.WARNING_SELECT_RECORD_INGRID_1, GlobalResourceName.WARNING_SELECT_RECORD_INGRID_2));

                }
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the print form is shown to the user as the
                // full exception text.
                GARRERIAMessageBox.ShowInfoMessage(ex.ToString());
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base form always
            // disposes its own part.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Assets_EditList));
            this.radioCheo50 = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radioCheo80 = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.dtpToDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpFromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cbPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnProcess = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 31);
            this.groupGrid.Size = new System.Drawing.Size(1412, 701);
            // 
            // GroupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 29);
            this.groupBox.Size = new System.Drawing.Size(252, 504);
            // 
            // Split
            // 
            this.split.Size = new System.Drawing.Size(8, 725);
            // 
            // GroupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.btnPrint);
            this.groupTop.Controls.Add(this.radioCheo50);
            this.groupTop.Controls.Add(this.radioCheo80);
            this.groupTop.Controls.Add(this.dtpToDate);
            this.groupTop.Controls.Add(this.dtpFromDate);
            this.groupTop.Controls.Add(this.cbPeriod);
            this.groupTop.Controls.Add(this.btnProcess);
            this.groupTop.Size = new System.Drawing.Size(1412, 31);
            // 
            // RadioCheo50
            // 
            this.radioCheo50.AutoSize = true;
            this.radioCheo50.HelpText = "";
            this.radioCheo50.Location = new System.Drawing.Point(425, 7);
            this.radioCheo50.Name = "radioCheo50";
            this.radioCheo50.Size = new System.Drawing.Size(81, 21);
            this.radioCheo50.TabIndex = 8;
            this.radioCheo50.Text = "Cheo ≥ 50%";
            this.radioCheo50.UseVisualStyleBackColor = true;
            // 
            // RadioCheo80
            // 
            this.radioCheo80.AutoSize = true;
            this.radioCheo80.HelpText = "";
            this.radioCheo80.Location = new System.Drawing.Point(525, 8);
            this.radioCheo80.Name = "radioCheo80";
            this.radioCheo80.Size = new System.Drawing.Size(81, 21);
            this.radioCheo80.TabIndex = 9;
            this.radioCheo80.Text = "Cheo ≥ 80%";
            this.radioCheo80.UseVisualStyleBackColor = true;
            // 
            // dtpToDate
            // 
            this.dtpToDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpToDate.HelpText = "";
            this.dtpToDate.IsChanged = false;
            this.dtpToDate.LabelLength = 95;
            this.dtpToDate.LabelText = "Đến ngày";
            this.dtpToDate.Location = new System.Drawing.Point(311, 8);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(159, 20);
            this.dtpToDate.TabIndex = 6;
            this.dtpToDate.Text = "Đến ngày";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpFromDate.HelpText = "";
            this.dtpFromDate.IsChanged = false;
            this.dtpFromDate.LabelLength = 85;
            this.dtpFromDate.LabelText = "Từ ngày";
            this.dtpFromDate.Location = new System.Drawing.Point(148, 9);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(157, 20);
            this.dtpFromDate.TabIndex = 5;
            this.dtpFromDate.Text = "Từ ngày";
            // 
            // cbPeriod
            // 
            this.cbPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbPeriod.HelpText = "";
            this.cbPeriod.LabelLength = 60;
            this.cbPeriod.LabelText = "Kỳ xử lý";
            this.cbPeriod.Location = new System.Drawing.Point(5, 9);
            this.cbPeriod.Name = "cbPeriod";
            this.cbPeriod.Size = new System.Drawing.Size(146, 20);
            this.cbPeriod.TabIndex = 1;
            this.cbPeriod.Text = "Kỳ xử lý";
            this.cbPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbPeriod_ComboChange);
            // 
            // btnProcess
            // 
            this.btnProcess.HelpText = "";
            this.btnProcess.Image = ((System.Drawing.Image)(resources.GetObject("btnProcess.Image")));
            this.btnProcess.Location = new System.Drawing.Point(628, 6);
            this.btnProcess.Name = "ButtonFilter";
            this.btnProcess.Size = new System.Drawing.Size(75, 23);
            this.btnProcess.TabIndex = 3;
            this.btnProcess.Text = "Lọc";
            this.btnProcess.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(732, 7);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "In";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FrmHr_Employee_Assets_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1412, 732);
            this.Name = "FrmHr_Employee_Assets_EditList";
            this.Text = "Tài sản nhân viên";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.groupTop.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Together with radioCheo80, decides which date column Filter limits; checking neither
        /// drops the date range.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIARadioButton radioCheo50;
        private GARRERIA.Base.Controls.GARRERIARadioButton radioCheo80;
        /// <summary>
        /// Read by Filter as the upper bound of the range and set by cbPeriod_ComboChange.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom dtpToDate;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpFromDate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbPeriod;
        /// <summary>
        /// Clicking runs btnRefresh_Click, which filters only because of this button's Name.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnProcess;
        private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
        #endregion
    }
}
