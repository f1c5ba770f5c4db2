/*
 * Shows a read-only list of employee alarms falling within a chosen number of days from today,
 * with a department tree beside the grid, and prints the birthday alarms among them. The
 * constructor takes or builds one Hr_Employee_Alarm object, which is the form's DataObject and the
 * single data source for both the tree and the grid. It then binds, configures and hides the edit
 * buttons. The Xem button reads the alarm type and day count from the bottom panel, resets the
 * date window to start today and reloads that same object. The In button joins the employee IDs of
 * BIRTHDAY rows into a report name and opens FrmHr_Print_AlarmInfo with it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using DevExpress.Utils;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Fills FrmDataList's tree, grid and toolbar hooks through the overrides below and runs in
    /// list mode only.
    /// </summary>
    public class FrmHr_Employee_AlarmInfo : FrmDataList
    {
        #region Contructors...
        /// <summary>
        /// Day count from the caller; it seeds the numeric box and the first load.
        /// </summary>
        private int _intDay;
        /// <summary>
        /// Same instance as DataObject once loaded. BindGrid, the Xem handler and printing all read
        /// it, so it must be non-null before any of them runs.
        /// </summary>
        private Hr_Employee_Alarm _Hr_Employee_Alarm;
        /// <summary>
        /// Alarm type from the caller. Only LoadData uses it; later loads take the type from the
        /// combo instead.
        /// </summary>
        private string _TypeAlarm = string.Empty;
        /// <summary>
        /// Progress dialog shown during the constructor and again on each Xem click, and hidden
        /// when either finishes or fails.
        /// </summary>
        private WaitDialogForm _fmWait;
        private System.ComponentModel.IContainer components = null;
        private GARRERIANumericCom numDayControl;
        private GARRERIANumericCom numCountRow;
        private GARRERIAButton btnLoad;
        private GARRERIAComboCom lookupCon_TypeAlarm;
        private GARRERIAButton btnPrint;
        /// <summary>
        /// Constructors
        /// </summary>
        public FrmHr_Employee_AlarmInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructors voi mode va doi tuong truyen vao
        /// </summary>
        /// <param name="ftsmain">GARRERIA.Base.Systems.GARRERIAMain</param>
        public FrmHr_Employee_AlarmInfo(GARRERIAMain ftsmain, string type, int num_day, Hr_Employee_Alarm pHrAlarm)
            : base(ftsmain, "HR.Hr_Employee")
        {
            try
            {
                // Tell the base list which columns link a tree node to grid rows and a department
                // to its parent. These match the key columns passed to CreateTreeList in
                // BindTreeList.
                RelTreeListIdField = "HR_DEPARTEMT_ID";
                RelGridIdField = "HR_DEPARTEMT_ID";
                ParentRelGridIdField = "PARENT_DEPARTEMT_ID";
                Mode = ListMode.LIST;
                _intDay = num_day;
                _TypeAlarm = type;
                // With no object passed in, _Hr_Employee_Alarm stays null and LoadData below
                // creates one.
                if (pHrAlarm != null)
                {
                    _Hr_Employee_Alarm = pHrAlarm;
                    DataObject = pHrAlarm;
                }
                // Must run before any of the bottom-panel controls below are touched, because it
                // is what creates them.
                InitializeComponent();
                _fmWait = new WaitDialogForm(
                    @"Vui lòng chờ trong giây lát..", GARRERIAMain.ResourceManager.GetLocalizedText("FrmMain", "mnuHelp_UserGuide")
                    , new System.Drawing.Size(100, 30)
                );
                // Shows the caller's day count. The designer limits this box to 0 through 365.
                numDayControl.NumericTextBox.EditValue = _intDay;
                lookupCon_TypeAlarm.Set(AlarmType.GetComBoList(GARRERIAMain));
                lookupCon_TypeAlarm.ComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                // The combo always starts on BIRTHDAY, whatever type was passed in. The first load
                // uses _TypeAlarm, but the next Xem click uses whatever the combo then holds.
                lookupCon_TypeAlarm.SetValue(AlarmType.BIRTHDAY);
                // Must come before BindTreeList and BindGrid, since both read tables from the
                // object's DataSet.
                LoadData();
                ShowTreeList = false;
                BindTreeList();
                BindGrid();
                ConfigGrid();
                ConfigTreeList();
                LoadLayout();
                palMain.Dock = DockStyle.Left;
                palBottom.BringToFront(); palMain.BringToFront();
                toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                WindowState = FormWindowState.Maximized;
                // Needs at least one department node. With an empty HR_DEPARTEMT table, Nodes[0]
                // throws and the catch below handles it.
                int rs = treeList.SetFocusedNode(treeList.Nodes[0]);
                // The row counter holds the grid's row count as text, e.g. "12" for twelve visible
                // alarms.
                numCountRow.NumericTextBox.EditValue = grid.ViewGrid.RowCount.ToString();
                grid.ViewGrid.OptionsBehavior.Editable = false;
                // Runs after BindGrid so that the columns it walks already exist.
                ConfigEditColumns();
                _fmWait.Hide();
            }
            catch (Exception ex)
            {
                // _fmWait is still null if the failure came before the dialog was created.
                if (_fmWait != null)
                    _fmWait.Hide();
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion

        #region Event
        public override void BindGrid()
        {
            // Builds the grid from the alarm object's own table. The column setups that follow
            // look fields up by name through GetFieldInfo.
            grid.CreateGrid(_Hr_Employee_Alarm.DataSet, _Hr_Employee_Alarm.DataTable, _Hr_Employee_Alarm.TableName);
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("HR_EMPLOYEE_ID"), false);   //Mã nhân viên
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("REGISTERED_MISSION"), false);   //Họ và tên đăng ký
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("SIGNED_MISSION"), false);   //Họ và tên theo cmnd
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("COUNTRY"), false);   //Quốc tịch
            // Sex is shown as a combo backed by the shared employee sex list rather than as the
            // raw stored value.
            grid.SetComboMultiColumn(_Hr_Employee_Alarm.GetFieldInfo("SEX"), ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));  //Giới tính
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("BIRTHDAY"), "", "");   //Ngày sinh
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("PLACE_BIRTH"), false);   //Nơi sinh

            // INGFO CONTACT
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("ADDRESS_CURRENT"), false);   //Địa chỉ hiện tại
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("TELEPHONE_NO"), false);   //Số telephone 1
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("CELLPHONE_NO"), false);   //Số telephone 2;

            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("DATE_ISSUE"), "", "");   //Cấp ngày
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("PLACE_ISSUE"), false);   //Nơi cấp
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("PASSPORT_NO"), false);

            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("ADDRESS_PERMANENT"), false);   //Địa chỉ thường trú
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("ID_PROVINCE_CITY"), false);   //Quận Tỉnh/Thành phố
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("ID_DIST_TOWN"), false);   //Huyện Quận/ Thị xã
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("ID_WARD_COMMINUE"), false);     //Phường xã

            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("BANK_ACCOUNT"), false);
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("BANK_NAME"), false);
            // Ethnic, department and category combos draw their lookup rows from tables held in
            // the same DataSet, so those tables must already be loaded.
            grid.SetComboMultiColumn(_Hr_Employee_Alarm.GetFieldInfo("HR_ETHNIC_ID"), 
                _Hr_Employee_Alarm.DataSet.Tables["HR_ETHNIC"], 
                "ETHNIC_NAME",
                "HR_ETHNIC_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly, 
                false);  //Dân tộc
            grid.SetComboMultiColumn(_Hr_Employee_Alarm.GetFieldInfo("HR_DEPARTEMT_ID"), 
                _Hr_Employee_Alarm.DataSet.Tables["HR_DEPARTEMT"], 
                "DEPARTEMT_NAME",
                "HR_DEPARTEMT_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                false);
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("PARENT_DEPARTEMT_ID"), false);
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("NOTE"), false);
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("POSITION_NAME"), false);
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("WORKING_DATE_PROB_LABOUR"), "", "");
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("HR_CTR_TYPE_ID"), false);
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("BANK_BRANCH"), false);
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("DATE_ISSEUE_PASSPORT"), "", "");
            // INFO CONTACT
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("CONTACT_NAME"), false);
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("CONTACT_ADDRESS"), false);

            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("WORK_DATE"), "", "");
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("BREAK_JOB_DATE"), "", "");
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("DATE_ALARM"), "", "");

            grid.SetNumberColumn(_Hr_Employee_Alarm.GetFieldInfo("DAY_ALARM"), 0);
            grid.SetNumberColumn(_Hr_Employee_Alarm.GetFieldInfo("MONTH_ALARM"), 0);
            grid.SetNumberColumn(_Hr_Employee_Alarm.GetFieldInfo("YEARS_ALARM"), 0);
            grid.SetNumberColumn(_Hr_Employee_Alarm.GetFieldInfo("DAYALARM_LEFT"), 0);

            grid.SetComboMultiColumn(_Hr_Employee_Alarm.GetFieldInfo("GEN_CATEGORY_ID"), 
                _Hr_Employee_Alarm.DataSet.Tables["GEN_CATEGORY"], 
                "CAT_NAME", 
                "GEN_CATEGORY_ID", 
                ComboComType.NameOnly,
                false);
            grid.SetCheckColumn(_Hr_Employee_Alarm.GetFieldInfo("ACTIVE"));                //Kích hoạt
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("SOCIAL_INSURANCE_NO"), false);   //Mã số BHXH
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("DATE_JOIN_COMPANY"), "", "");   //Ngày gia nhập công ty
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("DATE_QUIT_JOBS"), "", "");   //Ngày nghỉ việc
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("DATE_START_INSURANCE"), "", "");   //Ngày bắt đầu BH
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("DATE_END_INSURANCE"), "", "");   //Ngày kết thúc BH
            grid.SetDateColumn(_Hr_Employee_Alarm.GetFieldInfo("DATE_END_CONTRACT"), "", "");
            grid.SetTextColumn(_Hr_Employee_Alarm.GetFieldInfo("NOTES"), false);
            // Binds only after every column has been configured.
            grid.BindData();
        }

        private void GridRowClick(object sender, SelectRowEventArgs e)
        {
            try
            {
                string rowid = e.rowvalue["HR_EMPLOYEE_ID"].ToString();
                int idx = grid.ViewGrid.FocusedRowHandle;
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
        /// Empty body, so no editor form opens from this list. The constructor also hides the New
        /// and Edit buttons.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
        }

        private void ConfigEditColumns()
        {
            // Both branches set AllowEdit to false, so every column, ACTIVE included, ends up
            // locked, matching the grid-wide Editable = false.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
            {
                if (!col.FieldName.Equals("ACTIVE"))
                {
                    col.OptionsColumn.AllowEdit = false;
                }
                else
                    col.OptionsColumn.AllowEdit = false;
            }
        }
        #endregion

        #region overrides...
        /// <summary>
        /// refresh duyệt
        /// </summary>
        public override void LoadData()
        {
            // On the first call, builds the object for a window from today to today with the given
            // type and day count, then points the typed field at it.
            if (_Hr_Employee_Alarm == null)
            {
                DataObject = new Hr_Employee_Alarm(GARRERIAMain, DateTime.Today, DateTime.Today, _TypeAlarm, _intDay);
                _Hr_Employee_Alarm = (Hr_Employee_Alarm)DataObject;
            }
            else
            {
                // When reusing the object, only the type is reset before reloading. Day_Start,
                // Day_End and NUM_DAY keep whatever they held before.
                _Hr_Employee_Alarm.TYPE_ALARM = _TypeAlarm;
                _Hr_Employee_Alarm.LoadData();
            }
        }

        /// <summary>
        /// treelist click
        /// </summary>
        /// <param name="node"></param>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            // After the base handling, refreshes the row counter and widens the row indicator to
            // fit the current grid row count.
            numCountRow.NumericTextBox.EditValue = grid.ViewGrid.RowCount.ToString();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Close Form...
        /// </summary>
        public override void CloseForm()
        {
            Close();
        }

        /// <summary>
        /// Bind data TreeList 
        /// </summary>
        public override void BindTreeList()
        {
            // Binds the tree to the HR_DEPARTEMT table, keyed on HR_DEPARTEMT_ID with
            // PARENT_DEPARTEMT_ID as the parent link.
            treeList.CreateTreeList(DataObject.DataSet.Tables["HR_DEPARTEMT"], "HR_DEPARTEMT_ID", "PARENT_DEPARTEMT_ID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("HR_DEPARTEMT_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("PARENT_DEPARTEMT_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("DEPARTEMT_NAME"), false);
            treeList.BindData();
        }

        /// <summary>
        /// Both lookups delegate to ShareUI's table-name mapping to choose the dictionary list and
        /// edit form types.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Events Color
        /// <summary>
        /// Wired to btnLoad.Click ("Xem"). When the alarm object is null it does nothing.
        /// </summary>
        private void Hr_EmployeeAlarmInfo_Load(object _obj, EventArgs _event)
        {
            try
            {
                if (_Hr_Employee_Alarm != null)
                {
                    _fmWait = new WaitDialogForm(
                            @"Vui lòng chờ trong giây lát..", GARRERIAMain.ResourceManager.GetLocalizedText("FrmMain", "mnuHelp_UserGuide")
                            , new System.Drawing.Size(100, 30)
                        );
                    // If the combo has no value, EditValue is null and ToString throws. The catch
                    // then hides the dialog and reports the exception.
                    _Hr_Employee_Alarm.TYPE_ALARM = lookupCon_TypeAlarm.ComboBox.EditValue.ToString();
                    // The box's range of 0 to 365 fits Int16. For example, a value of 30 sets
                    // NUM_DAY to 30 and Day_End to today plus 30 days, giving a window from today
                    // to today + 30.
                    _Hr_Employee_Alarm.NUM_DAY = Convert.ToInt16(numDayControl.NumericTextBox.EditValue);
                    _Hr_Employee_Alarm.Day_Start = DateTime.Today;
                    _Hr_Employee_Alarm.Day_End = DateTime.Today.AddDays(Convert.ToInt16(numDayControl.NumericTextBox.EditValue));
                    _Hr_Employee_Alarm.LoadData();
                    // Recomputed after LoadData so that the counter and indicator width match the
                    // reloaded rows.
                    numCountRow.NumericTextBox.EditValue = grid.ViewGrid.RowCount.ToString();
                    grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                    if (_fmWait != null)
                        _fmWait.Hide();
                }
            }
            catch (Exception _ex)
            {
                if (_fmWait != null)
                    _fmWait.Hide();
                GARRERIAMain.ExceptionManager.BackgroundProcessException(_ex);
            }
        }
        /// <summary>
        /// Wired to btnPrint.Click ("In"). Only rows whose trimmed CAT_CODE equals BIRTHDAY
        /// contribute to the report name.
        /// </summary>
        private void PrintAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                string rptname = string.Empty;
                if (_Hr_Employee_Alarm.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in _Hr_Employee_Alarm.DataTable.Rows)
                    {
                        if (row["CAT_CODE"].ToString().Trim() == "BIRTHDAY")
                        {
                            // The first match adds the prefix, the ID and the suffix; each later
                            // match adds a comma, the ID and the suffix. With IDs E1 and E2, the
                            // result is
                            // Hr_Employee_Alarm_BirthdayE1Hr_Employee_Alarm_Birthday,E2Hr_Employee_Alarm_Birthday.
                            if (string.Empty.Equals(rptname))
                                rptname = string.Concat(@"Hr_Employee_Alarm_Birthday", row["HR_EMPLOYEE_ID"].ToString().Trim(), @"Hr_Employee_Alarm_Birthday");
                            else
                                rptname = string.Concat(rptname, ",", row["HR_EMPLOYEE_ID"].ToString().Trim(), @"Hr_Employee_Alarm_Birthday");
                        }
                    }
                }
                if (!rptname.Equals(""))
                {
                    // Wraps the joined list in parentheses before passing it, with the alarm
                    // object, to the print form, which opens as a modal dialog.
                    rptname = string.Concat("(", rptname, ")");
                    if (!rptname.Equals(string.Empty))
                    {
                        DialogResult dialogResultKetQua = new FrmHr_Print_AlarmInfo(GARRERIAMain, _Hr_Employee_Alarm, rptname).ShowDialog();
                    }
                }
                else
                {
                    // Shown when the table is empty or holds no BIRTHDAY rows.
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Treelist_notification_groupname", "Treelist_notification_mess"));
                }
            }
            catch (Exception ex)
            {
                // Failures are shown in an info box holding the localized message followed by the
                // exception text.
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(
                    GARRERIAMain.ResourceManager.GetLocalizedText(
                        "Treelist_notification_groupname", "Treelist_notification_mess"), "string", ex.ToString()));
            }
        }
        #endregion

        /// <summary>
        /// Disposes designer components first, then lets the base form release its own resources.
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
        /// Creates the bottom-panel controls: the day-count box (0 to 365), Xem wired to
        /// Hr_EmployeeAlarmInfo_Load, the alarm type combo, In wired to PrintAlarm_Click, and the
        /// row counter (0 to 1000000). All are added to palBottom, docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_AlarmInfo));
            this.numDayControl = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.numCountRow = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.lookupCon_TypeAlarm = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1008, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 31);
            this.palMain.Size = new System.Drawing.Size(1008, 460);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1008, 460);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.btnPrint);
            this.palBottom.Controls.Add(this.lookupCon_TypeAlarm);
            this.palBottom.Controls.Add(this.numCountRow);
            this.palBottom.Controls.Add(this.btnLoad);
            this.palBottom.Controls.Add(this.numDayControl);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 491);
            this.palBottom.Size = new System.Drawing.Size(1008, 38);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1008, 31);
            this.palRight.Size = new System.Drawing.Size(0, 460);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1003, 31);
            this.splitRight.Size = new System.Drawing.Size(5, 460);
            // 
            // numDayControl
            // 
            this.numDayControl.BackColor = System.Drawing.Color.Transparent;
            this.numDayControl.HelpText = "";
            this.numDayControl.IsChanged = false;
            this.numDayControl.LabelLength = 60;
            this.numDayControl.LabelText = "Số ngày";
            this.numDayControl.Location = new System.Drawing.Point(5, 9);
            this.numDayControl.Max = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numDayControl.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDayControl.Name = "numDayControl";
            this.numDayControl.Size = new System.Drawing.Size(150, 20);
            this.numDayControl.TabIndex = 0;
            this.numDayControl.Text = "Số ngày";
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(160, 7);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = "Xem";
            this.btnLoad.Click += new System.EventHandler(this.Hr_EmployeeAlarmInfo_Load);
            // 
            // numCountRow
            // 
            this.numCountRow.BackColor = System.Drawing.Color.Transparent;
            this.numCountRow.HelpText = "";
            this.numCountRow.IsChanged = false;
            this.numCountRow.LabelText = "Số dòng";
            this.numCountRow.Location = new System.Drawing.Point(580, 9);
            this.numCountRow.Max = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numCountRow.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numCountRow.Name = "numCountRow";
            this.numCountRow.Size = new System.Drawing.Size(150, 20);
            this.numCountRow.TabIndex = 4;
            this.numCountRow.Text = "Số dòng";
            // 
            // lookupCon_TypeAlarm
            // 
            this.lookupCon_TypeAlarm.BackColor = System.Drawing.Color.Transparent;
            this.lookupCon_TypeAlarm.HelpText = "";
            this.lookupCon_TypeAlarm.IsChanged = false;
            this.lookupCon_TypeAlarm.LabelLength = 90;
            this.lookupCon_TypeAlarm.LabelText = "Loại cảnh báo";
            this.lookupCon_TypeAlarm.Location = new System.Drawing.Point(240, 9);
            this.lookupCon_TypeAlarm.Name = "lookupCon_TypeAlarm";
            this.lookupCon_TypeAlarm.Size = new System.Drawing.Size(250, 20);
            this.lookupCon_TypeAlarm.TabIndex = 2;
            this.lookupCon_TypeAlarm.Text = "Loại cảnh báo";
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(495, 7);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "In";
            this.btnPrint.ToolTip = "In danh sách cảnh báo";
            this.btnPrint.Click += new System.EventHandler(this.PrintAlarm_Click);
            // 
            // FrmHr_Employee_AlarmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 529);
            this.Name = "FrmHr_Employee_AlarmInfo";
            this.Text = "FrmHr_Employee_AlarmInfo";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
