/*
 * Shows an editable grid of asset maintenance log records for a date range and lets the user lock
 * that range. The constructor works out a default range from the server date, selects the matching
 * report period and fills the from/to pickers, then calls LoadData. On its first call LoadData
 * creates the As_Assets_Maintenance_Log business object behind the grid; on later calls it pushes
 * the picker dates into that object and reloads. Choosing a report period only copies its dates
 * into the pickers, and the load button does the reload. Before a cell editor opens,
 * gridView1_ShowingEditor may cancel the edit, and the approve button adds a lock for the picker
 * range through Dm_Assets_Lock.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using GARRERIA.HRMBusiness.ASM;
using DevExpress.XtraGrid;
using Resources;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// The members marked override are hooks of FrmDataEditList, which owns the grid, DataObject
    /// and layout plumbing used throughout.
    /// </summary>
    public class FrmAs_Assets_Maintenance_Log_EditList : FrmDataEditList
    {
        #region Khai báo biến cục bộ

        /// <summary>
        /// Typed reference to the same object as DataObject, assigned only in the first branch of
        /// LoadData; the load button handler reads it, so LoadData must have created it first.
        /// </summary>
        private As_Assets_Maintenance_Log _as_Assets_Maintenance_Log;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnApprove;
        private GARRERIAButton btnLoad;
        private GARRERIADateCom dtpToDate;
        private GARRERIADateCom dtpFromDate;
        /// <summary>
        /// Holds ReportPeriod items; its selection decides which asset type the approve button
        /// locks.
        /// </summary>
        private GARRERIASingleComboCom cboReportPeriod;
        #endregion

        #region Khởi tạo
        public FrmAs_Assets_Maintenance_Log_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.ShowTextFooter = IntConstants.ReadInt(728376) != 0;
            ConfigGrid();

            LoadLayout();


            DateTime st = Functions.GetDateTimeServer(GARRERIAMain);
            // Built from the server's year and month with a configured day, so the default range
            // follows the server clock, not the client's; the DateTime constructor throws
            // ArgumentOutOfRangeException if that day does not exist in the current month.
            DateTime start = new DateTime(st.Year, st.Month, IntConstants.ReadInt(728380));
            // The end is shifted by a configured number of months and then by a configured number
            // of days, giving the range that LoadReportPeriod tries to match against a period.
            DateTime endP = start.AddMonths(IntConstants.ReadInt(728384));
            DateTime endD = endP.AddDays(IntConstants.ReadDouble(728388));

            LoadReportPeriod(start, endD);
            // Runs after the pickers are filled; if DataObject is still null here, this call only
            // creates the business object and does not read the pickers.
            LoadData();
        }

        #endregion

        #region Load chu kỳ báo cáo
        //Load chu kì b/c
        private void LoadReportPeriod(DateTime fd, DateTime td)
        {
            //lấy danh sách chu kì b/c
            System.Collections.ArrayList m_reportPeriodList = ReportPeriod.LoadReportPeriod(GARRERIAMain, IntConstants.ReadInt(727952) != 0);

            //set dữ liệu cho combo chu kì
            cboReportPeriod.Set(m_reportPeriodList);

            //gán giá trị mặc định cho combo chu kì là chu kì đầu tiên trong list
            cboReportPeriod.ComboBox.SelectedIndex = 0;

            // Index 0 stays selected unless a period matches both the start and the end exactly. A
            // period that shares only the start date is passed over.
            for (int i = 0; i < cboReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod p = (ReportPeriod)cboReportPeriod.ComboBox.Properties.Items[i];

                if (p.DayStart == fd)
                {
                    if (p.DayEnd == td)
                    {
                        cboReportPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            //Cập nhật ngày bắt đầu và ngày kết thúc
            dtpFromDate.DateTime.EditValue = fd;
            // The pickers get the passed range whether or not a period matched, so the combo and
            // the pickers can show different ranges.
            dtpToDate.DateTime.EditValue = td;
        }
        #endregion

        #region LoadData
        /// <summary>
        /// load data cho grid
        /// </summary>
        public override void LoadData()
        {
            // The null check separates creation from reload: the first call only builds the
            // business object, and every later call refreshes it with the current picker dates.
            if (this.DataObject == null)
            {
                this.DataObject = new As_Assets_Maintenance_Log(GARRERIAMain, true);
                _as_Assets_Maintenance_Log = (As_Assets_Maintenance_Log)this.DataObject;
            }
            else
            {
                //Cập nhật tham số cho lớp business
                _as_Assets_Maintenance_Log.StartDate = Convert.ToDateTime(dtpFromDate.DateTime.EditValue);
                // Both dates are read through Convert.ToDateTime, so an empty picker value throws
                // here instead of loading an unbounded range.
                _as_Assets_Maintenance_Log.EndDate = Convert.ToDateTime(dtpToDate.DateTime.EditValue);

                ((ObjectBase)_as_Assets_Maintenance_Log).LoadData();
                // Runs after LoadData so the lookup tables are refreshed along with the records.
                _as_Assets_Maintenance_Log.RefreshDm();
            }
        }

        /// <summary>
        /// Khởi tạo và bind dữ liệu cho grid
        /// </summary>
        public override void BindGrid()
        {
            // The grid must be created on the DataSet before any column setter runs, because every
            // setter looks up field info on the same DataObject.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.ID), IntConstants.ReadInt(727972) != 0, IntConstants.ReadInt(727976) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.ASM_CODE), IntConstants.ReadInt(727980) != 0, IntConstants.ReadInt(727984) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.ASSETS_NAME), IntConstants.ReadInt(727988) != 0, IntConstants.ReadInt(727992) != 0);
            // The lookup rows come from another table in the same DataSet, so the business
            // object's load must have filled that table or the combo has no source.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.ASM_KIND), DataObject.DataSet.Tables[StringTable.Get(2297987)], As_Assets_Maintenance_Log.ASM_NAME, As_Assets_Maintenance_Log.ASM_KIND, ComboComType.NameOnly, IntConstants.ReadInt(728000) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.ASM_START_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.ASM_END_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.ASM_REAL_END_DATE), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.IS_LOCKED));
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.RATING_POINT), IntConstants.ReadInt(728004) != 0, IntConstants.ReadInt(728008) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.ASM_NUMBER), IntConstants.ReadInt(728012) != 0, IntConstants.ReadInt(728016) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.RANKING_DATE), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.QUANTITY), IntConstants.ReadInt(728020) != 0, IntConstants.ReadInt(728024) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.UNIT_PRICE), IntConstants.ReadInt(728028) != 0, IntConstants.ReadInt(728032) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.TOTAL_AMOUNT), IntConstants.ReadInt(728036) != 0, IntConstants.ReadInt(728040) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.EMPLOYEE_DONE), IntConstants.ReadInt(728044) != 0, IntConstants.ReadInt(728048) != 0);
            // Like the kind column, this combo reads a shared common table from
            // DataObject.DataSet, showing one column and storing MAINTENANCE_COMPANY.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.MAINTENANCE_COMPANY), DataObject.DataSet.Tables[Dm_CommonTable.TABLE_NAME_HRM_COMMON_SALARY_ORDER], StringTable.Get(2290927), As_Assets_Maintenance_Log.MAINTENANCE_COMPANY, ComboComType.NameOnly, IntConstants.ReadInt(728056) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.PERCENT_ASM), IntConstants.ReadInt(728060));
            // Status choices come from Hr_Maintenance_Status, not from the DataSet; the same
            // status values drive the edit check in gridView1_ShowingEditor.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.MAINTENANCE_STATUS), Hr_Maintenance_Status.GetMaintenanceStatus(this.GARRERIAMain));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.CREATED_DATE), SystemConst.FormatDate);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.APPROVED_DATE), SystemConst.FormatDate);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.REMINDER_DATE), SystemConst.FormatDate);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.CREATED_BY), SystemConst.FormatDate);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.APPROVED_BY), SystemConst.FormatDate);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.CREATED_USER_ID), IntConstants.ReadInt(728064) != 0, IntConstants.ReadInt(728068) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.APPROVED_USER_ID), IntConstants.ReadInt(728072) != 0, IntConstants.ReadInt(728076) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(277263)), IntConstants.ReadInt(728080) != 0, IntConstants.ReadInt(728084) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.BRANCH_CODE), IntConstants.ReadInt(728088) != 0, IntConstants.ReadInt(728092) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(As_Assets_Maintenance_Log.DEPARTMENT_CODE), IntConstants.ReadInt(728096) != 0, IntConstants.ReadInt(728100) != 0);
            // Binding happens last, after all column editors are configured.
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Edit permission for these four columns is set after the base layout is applied, so
            // it takes precedence over whatever the saved layout held.
            grid.ViewGrid.Columns[As_Assets_Maintenance_Log.ASM_REAL_END_DATE].OptionsColumn.AllowEdit = IntConstants.ReadInt(728104) != 0;
            grid.ViewGrid.Columns[As_Assets_Maintenance_Log.RATING_POINT].OptionsColumn.AllowEdit = IntConstants.ReadInt(728108) != 0;
            grid.ViewGrid.Columns[As_Assets_Maintenance_Log.ASM_NUMBER].OptionsColumn.AllowEdit = IntConstants.ReadInt(728112) != 0;
            grid.ViewGrid.Columns[As_Assets_Maintenance_Log.RANKING_DATE].OptionsColumn.AllowEdit = IntConstants.ReadInt(728116) != 0;
            // Every editor opening on this view passes through gridView1_ShowingEditor, which can
            // cancel it.
            grid.ViewGrid.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridView1_ShowingEditor);
        }

        private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Kiểm tra kế hoạch bảo trì trước đó đã hoàn thành hay chưa.
            object oStart = ((GridView)grid.ViewGrid).GetRowCellValue(((GridView)grid.ViewGrid).FocusedRowHandle, As_Assets_Maintenance_Log.ASM_START_DATE);
            // A row with no start date has nothing to compare against, so editing is allowed
            // without any further checks.
            if (oStart == null || oStart == DBNull.Value)
            {
                e.Cancel = false;
                return;
            }
            DateTime sE = Convert.ToDateTime(oStart);
            // Rows still in the Wait status skip the conflict check and are always editable; any
            // other status triggers the search below.
            if (((GridView)grid.ViewGrid).GetRowCellValue(((GridView)grid.ViewGrid).FocusedRowHandle, As_Assets_Maintenance_Log.MAINTENANCE_STATUS).ToString() != Hr_Maintenance_Status.Wait)
            {
                DataTable tblReportShift = this.DataObject.DataSet.Tables[As_Assets_Maintenance_Log.TABLE_NAME];
                // The filter expression is built around the row's start date, formatted twice with
                // the same pattern, and runs against the maintenance log table already loaded in
                // memory; no database query is made.
                System.Data.DataRow[] dr = tblReportShift.Select(StringTable.Get(454894) + sE.ToString(StringTable.Get(93627)) + StringTable.Get(2300479) + sE.ToString(StringTable.Get(93627)) + StringTable.Get(2300530));
                if (dr != null)
                {
                    if (dr.Length > 0)
                    {
                        // Any matching row blocks the edit; only the first match supplies the
                        // dates shown in the message.
                        e.Cancel = true;
                        string sMsg = GARRERIAMain.ResourceManager.GetLocalizedText("Sửa kế hoạch bảo trì bị hạn chế . Kế hoạch này cần phải bắt đầu sau ngày '{0}'",
                            "Thời gian bắt đầu kế hoạch trước đó là: {1} Thời gian kết thúc kế hoạch trước đó là: {2}. Vui lòng liên hệ quản trị viên để được hỗ trợ");
                        DateTime date = Convert.ToDateTime(dr[0][StringTable.Get(2300727)]);
                        string sDate = String.Format(date.ToString(SystemConst.DateTimeDisplayFormat));
                        date = Convert.ToDateTime(dr[0][StringTable.Get(2300756)]);
                        // The format arguments are placed as follows: the second field of the
                        // match fills {0} and {2}, and the first field fills {1}.
                        GARRERIAMessageBox.ShowInfoMessage(String.Format(sMsg, date.ToString(SystemConst.DateTimeDisplayFormat), sDate, date.ToString(SystemConst.DateTimeDisplayFormat)));
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }
        #endregion

        public override Type GetFrmDicList(string tablename)
        {
            // Both dictionary hooks hand the table name to GetTypeDic and return whatever form
            // type it maps to.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Ngày kết thúc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbolShiftHirecy_SelectedIndexChanged(object sender, ComboChangedEventArgs e)
        {
            // Only the pickers change here; the grid keeps its old rows until the load button is
            // pressed.
            ReportPeriod obj = (ReportPeriod)cboReportPeriod.ComboBox.SelectedItem;

            dtpFromDate.DateTime.EditValue = obj.DayStart;
            dtpToDate.DateTime.EditValue = obj.DayEnd;
        }

        /// <summary>
        /// Wired to the load button's Click, despite its name. Unlike the reload branch of
        /// LoadData, it does not call RefreshDm, and any failure goes to the exception manager
        /// instead of propagating.
        /// </summary>
        private void dateFromDate_DateTimeTextChange(object sender, EventArgs e)
        {
            try
            {
                _as_Assets_Maintenance_Log.StartDate = Convert.ToDateTime(dtpFromDate.DateTime.EditValue);
                _as_Assets_Maintenance_Log.EndDate = Convert.ToDateTime(dtpToDate.DateTime.EditValue);
                ((ObjectBase)_as_Assets_Maintenance_Log).LoadData();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region hoàn tất dữ liệu tài sản
        /// <summary>
        /// Locks the range shown in the pickers, not the selected period's own dates; the period
        /// only chooses which asset type is locked.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            try
            {
                string message = GARRERIAMain.ResourceManager.GetLocalizedText("h03170156", StringTable.Get(2300822));
                DateTime date = Convert.ToDateTime(dtpFromDate.DateTime.EditValue);
                string sDate = String.Format(date.ToString(SystemConst.DateTimeDisplayFormat));
                date = Convert.ToDateTime(dtpToDate.DateTime.EditValue);
                // Nothing is written unless the user answers Yes to a prompt showing the from and
                // to dates.
                if (GARRERIAMessageBox.ShowYesNoMessage(String.Format(message, sDate, date.ToString(SystemConst.DateTimeDisplayFormat))) == System.Windows.Forms.DialogResult.Yes)
                {
                    Dm_Assets_Lock obj = new Dm_Assets_Lock(this.GARRERIAMain);
                    ReportPeriod p = (ReportPeriod)cboReportPeriod.ComboBox.SelectedItem;
                    // A period whose name contains either localized text locks Asset_All_Type, and
                    // every other period locks Asset_TSLD. Both paths use the same
                    // Hrm_assets_type_sc kind.
                    if (p.ReportPeriodName.Contains(GARRERIAMain.MsgManager.Localize("EPH05500151")) || p.ReportPeriodName.Contains(GARRERIAMain.MsgManager.Localize("EPH05500644")))
                    {
                        if (obj.AddNewLock(Convert.ToDateTime(dtpFromDate.DateTime.EditValue), Convert.ToDateTime(dtpToDate.DateTime.EditValue), SystemDictionary.Hrm_assets_type_sc, DatabaseCommon.Asset_All_Type))
                        {
                            // The success message appears only when AddNewLock returns true; a
                            // false result is silent.
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("180317_05", "b180317_04"));
                        }
                    }
                    else
                    {
                        if (obj.AddNewLock(Convert.ToDateTime(dtpFromDate.DateTime.EditValue), Convert.ToDateTime(dtpToDate.DateTime.EditValue), SystemDictionary.Hrm_assets_type_sc, DatabaseCommon.Asset_TSLD))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("180317_05", "b180317_04"));
                        }
                    }
                    // Runs after the lock attempt whether or not it succeeded, as long as the user
                    // confirmed.
                    DataObject.RefreshDm();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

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
        /// Besides layout, it wires the period combo's ComboChange to
        /// cbolShiftHirecy_SelectedIndexChanged, the load button to dateFromDate_DateTimeTextChange
        /// and the approve button to btnApprove_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAs_Assets_Maintenance_Log_EditList));
            this.cboReportPeriod = new GARRERIASingleComboCom();
            this.dtpFromDate = new GARRERIADateCom();
            this.dtpToDate = new GARRERIADateCom();
            this.btnLoad = new GARRERIAButton();
            this.btnApprove = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(728172) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(728176), IntConstants.ReadInt(728180));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(728184), IntConstants.ReadInt(728188));
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(728192);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(728196), IntConstants.ReadInt(728200));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(728204), IntConstants.ReadInt(728208));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnApprove);
            this.groupTop.Controls.Add(this.btnLoad);
            this.groupTop.Controls.Add(this.dtpToDate);
            this.groupTop.Controls.Add(this.dtpFromDate);
            this.groupTop.Controls.Add(this.cboReportPeriod);
            this.groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(728212), IntConstants.ReadInt(728216));
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelText = StringTable.Get(303698);
            this.cboReportPeriod.Location = new System.Drawing.Point(IntConstants.ReadInt(728220), IntConstants.ReadInt(728224));
            this.cboReportPeriod.Name = StringTable.Get(11292);
            this.cboReportPeriod.Size = new System.Drawing.Size(IntConstants.ReadInt(728228), IntConstants.ReadInt(728232));
            this.cboReportPeriod.TabIndex = IntConstants.ReadInt(728236);
            this.cboReportPeriod.Text = StringTable.Get(303698);
            this.cboReportPeriod.ComboChange += new ComboChangedEventHandler(this.cbolShiftHirecy_SelectedIndexChanged);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpFromDate.HelpText = "";
            this.dtpFromDate.IsChanged = IntConstants.ReadInt(728240) != 0;
            this.dtpFromDate.LabelText = StringTable.Get(281053);
            this.dtpFromDate.Location = new System.Drawing.Point(IntConstants.ReadInt(728244), IntConstants.ReadInt(728248));
            this.dtpFromDate.Name = StringTable.Get(312571);
            this.dtpFromDate.Size = new System.Drawing.Size(IntConstants.ReadInt(728252), IntConstants.ReadInt(728256));
            this.dtpFromDate.TabIndex = IntConstants.ReadInt(728260);
            this.dtpFromDate.Text = StringTable.Get(281053);
            // 
            // dtpToDate
            // 
            this.dtpToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpToDate.HelpText = "";
            this.dtpToDate.IsChanged = IntConstants.ReadInt(728264) != 0;
            this.dtpToDate.LabelText = StringTable.Get(281121);
            this.dtpToDate.Location = new System.Drawing.Point(IntConstants.ReadInt(728268), IntConstants.ReadInt(728272));
            this.dtpToDate.Name = StringTable.Get(301129);
            this.dtpToDate.Size = new System.Drawing.Size(IntConstants.ReadInt(728276), IntConstants.ReadInt(728280));
            this.dtpToDate.TabIndex = IntConstants.ReadInt(728284);
            this.dtpToDate.Text = StringTable.Get(281121);
            // 
            // btnLoad
            // 
            this.btnLoad.Appearance.Options.UseTextOptions = IntConstants.ReadInt(728288) != 0;
            this.btnLoad.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(728292);
            this.btnLoad.HelpText = "";
            this.btnLoad.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(318872));
            this.btnLoad.Location = new System.Drawing.Point(IntConstants.ReadInt(728296), IntConstants.ReadInt(728300));
            this.btnLoad.Name = StringTable.Get(31214);
            this.btnLoad.Size = new System.Drawing.Size(IntConstants.ReadInt(728304), IntConstants.ReadInt(728308));
            this.btnLoad.TabIndex = IntConstants.ReadInt(728312);
            this.btnLoad.Text = StringTable.Get(301028);
            this.btnLoad.Click += new System.EventHandler(this.dateFromDate_DateTimeTextChange);
            // 
            // btnApprove
            // 
            this.btnApprove.Appearance.Options.UseTextOptions = IntConstants.ReadInt(728316) != 0;
            this.btnApprove.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(728320);
            this.btnApprove.HelpText = "";
            this.btnApprove.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(2301069));
            this.btnApprove.Location = new System.Drawing.Point(IntConstants.ReadInt(728324), IntConstants.ReadInt(728328));
            this.btnApprove.Name = StringTable.Get(2301102);
            this.btnApprove.Size = new System.Drawing.Size(IntConstants.ReadInt(728332), IntConstants.ReadInt(728336));
            this.btnApprove.TabIndex = IntConstants.ReadInt(728340);
            this.btnApprove.Text = StringTable.Get(2301123);
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // FrmAs_Assets_Maintenance_Log_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(728344), IntConstants.ReadFloat(728348));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(728352);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(728356), IntConstants.ReadInt(728360));
            this.Name = StringTable.Get(2301148);
            this.Text = StringTable.Get(2301148);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(728364) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.ReadInt(728368) != 0);
            this.ResumeLayout(IntConstants.ReadInt(728372) != 0);
        }
    }
}
