/*
 * Shows a tree list of items, each with numeric total columns, including one column per work type
 * and one per absence reason found in the loaded data set, for a date range chosen through a
 * period combo and a day combo. The constructor stores the incoming range, fills both combos,
 * builds and styles the columns, and loads data. LoadData creates the Hr_Employee_SituationNew_V2
 * object once; later reloads only push new dates and flags into it. The combo handlers rewrite the
 * two date fields, which the process handler and the btnKTCC handler copy into the data object
 * before reloading or exporting.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using GARRERIA.Base.Systems;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Read-only form: the constructor and ConfigTreeExtra both hide the new, edit, edit-list and
    /// delete toolbar items, and ShowFormEditor does nothing.
    /// </summary>
    public class FrmHr_Employee_SituationNew : GARRERIA.Base.Forms.FrmDataTreeList
    {
        #region + Fields +
        /// <summary>
        /// Typed alias of DataObject. LoadData assigns it on its first call, and every later step
        /// (BindGrid, the handlers, cell drawing) reads it without a null check.
        /// </summary>
        private Hr_Employee_SituationNew_V2 _object = null;
        /// <summary>
        /// Wait dialog shared by the constructor and both button handlers. Each handler creates a
        /// new one and hides it on both the success and the GARRERIAException path.
        /// </summary>
        private WaitDialogForm _proc;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAPictureEdit pic_logo;
        private GARRERIAShadowPanel shadowPanel;
        private GARRERIALabel lblTitle;
        private GARRERIALabel lbUpdated_on;
        private GARRERIASingleComboCom cbPeriod;
        private GARRERIAButton btnProcess;
        private GARRERIASingleComboCom cbDay;
        private GARRERIAButton btnKTCC;
        /// <summary>
        /// Start of the range passed to the data object. Both combo handlers overwrite it with the
        /// selected day.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the range passed to the data object. Once BindComboDay or a combo handler has
        /// run, it equals reportOptionTwo, so the range covers a single day.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today; 
        #endregion

        #region + Constructors +
        /// <summary>
        /// Initial
        /// </summary>
        public FrmHr_Employee_SituationNew()
        {	
            // Builds the controls only. With no session, dates, data load or column setup, _object
            // stays null.
            InitializeComponent();
        }

        /// <param name="garreriaMain">Session GARRERIA.</param>  
        /// <param name="day_start">Start date.</param>  
        /// <param name="day_end">End date.</param>  
        public FrmHr_Employee_SituationNew(GARRERIAMain garreriaMain, DateTime day_start, DateTime day_end)
            : base(garreriaMain, Helpers2.TextLookup.Get(761140))
        {
            // The order matters. Dates are stored before the combos are filled, and the combos run
            // before LoadData, so LoadData reads the dates as adjusted by BindComboDay.
            try
            {
                this.reportOptionTwo = day_start;
                this.reportPeriodDate = day_end;
                InitializeComponent();
                LoadLayout();
                _proc = new WaitDialogForm(Helpers2.TextLookup.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(197157), Helpers2.TextLookup.Get(197202)), new Size(310, 40));
                // Picks the period whose start and end equal day_start and day_end, or the first
                // period if none matches.
                this.BindCombo(day_start, day_end);
                // Also sets reportPeriodDate to reportOptionTwo, which replaces the day_end stored
                // above before LoadData runs.
                this.BindComboDay(day_start, day_end);
                // BindGrid reads _object, so the data object must already exist at this point.
                BindGrid();
                ConfigTree();
                ConfigAction();
                ConfigTreeExtra();

                LoadData();
                LoadLayout();

                ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                lblTitle.Text = GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(761177), Helpers2.TextLookup.Get(761222));
                // Joins localized text and separators with the current hour and minute, both
                // formatted with the same looked-up format string, and today's short date.
                lbUpdated_on.Text = String.Concat(new string[] {
                    GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(761279), Helpers2.TextLookup.Get(761300)),
                    Helpers2.TextLookup.Get(26722),
                    DateTime.Now.Hour.ToString(Helpers2.TextLookup.Get(29728)),
                    Helpers2.TextLookup.Get(11826),
                    DateTime.Now.Minute.ToString(Helpers2.TextLookup.Get(29728)),
                    GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(19532), Helpers2.TextLookup.Get(433638)),
                    DateTime.Today.ToShortDateString()
                });

                // A missing or unreadable logo file is ignored, so construction carries on without
                // an image.
                try
                {
                    pic_logo.Image = System.Drawing.Image.FromFile(Functions.GetPathName() + Helpers2.TextLookup.Get(761343));
                }
                catch { }

                // One constant sets the default visibility, and a second constant overrides it for
                // users in the IPADMIN group.
                btnKTCC.Visible = Helpers2.IntConstants.Get(312864) != 0;
                if ("IPADMIN".Equals(GARRERIAMain.UserInfo.UserGroupID))
                {
                    btnKTCC.Visible = Helpers2.IntConstants.Get(312868) != 0;
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMessageBox.ShowErrorMessage(fe.ToString());
            }
            finally
            {
                // The wait dialog is hidden whether construction succeeds or throws a
                // GARRERIAException.
                if (_proc != null)
                {
                    _proc.Hide();
                }
            }
        }
        #endregion

        #region + Load Data +
        /// <summary>
        /// On the first call, this creates the data object from the current dates and a flag
        /// constant. On later calls, it updates Day_Start, Day_End and Is_empty on the same object
        /// and reloads it, so the columns built by BindGrid are kept.
        /// </summary>
        public override void LoadData()
        {
            if (_object == null)
            {
                this.DataObject = new Hr_Employee_SituationNew_V2(this.GARRERIAMain
                    , this.reportOptionTwo
                    , this.reportPeriodDate, Helpers2.IntConstants.Get(312028) != 0);
                _object = (Hr_Employee_SituationNew_V2)this.DataObject;
            }
            else
            {
                _object.Day_Start = this.reportOptionTwo;
                _object.Day_End = this.reportPeriodDate;
                _object.Is_empty = Helpers2.IntConstants.Get(312032) != 0;
                _object.LoadData();

                // Collapses the first root node and every child of the second root, so the tree
                // needs at least two root nodes here.
                this.Tree.Nodes[0].Expanded = false;
                for (int i = 0; i < this.Tree.Nodes[1].Nodes.Count; i++)
                {
                    this.Tree.Nodes[1].Nodes[i].Expanded = false;
                }                
            }
        }

        /// <summary>
        /// Column order follows the calls below: three text columns, four fixed number columns, one
        /// column per work type row (keyed by idx), one per absence reason row (keyed by
        /// reason_code), then six more fixed number columns. Deleted rows are skipped, so they get
        /// no column.
        /// </summary>
        public override void BindGrid()
        {
            // bind data to table-tree            

            this.Tree.CreateTreeList(this._object.DataTable, "item_id", "item_name");

            this.Tree.SetTextColumn(_object.GetFieldInfo("item_id"), true);
            this.Tree.SetTextColumn(_object.GetFieldInfo("item_code"), true);
            this.Tree.SetTextColumn(_object.GetFieldInfo("item_name"), true);
            
            this.Tree.SetNumberColumn(_object.GetFieldInfo("tot_act"));
            this.Tree.SetNumberColumn(_object.GetFieldInfo(Helpers2.TextLookup.Get(760592)));
            this.Tree.SetNumberColumn(_object.GetFieldInfo(Helpers2.TextLookup.Get(760627)));
            this.Tree.SetNumberColumn(_object.GetFieldInfo(Helpers2.TextLookup.Get(760642)));
            this.Tree.SetNumberColumn(_object.GetFieldInfo(Helpers2.TextLookup.Get(760657)));

            foreach (DataRow dr in _object.DataSet.Tables["work_type_info"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    this.Tree.SetNumberColumn(_object.GetFieldInfo(dr["idx"].ToString()));

                }
            }

            foreach (DataRow dr in _object.DataSet.Tables["absent_reason"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    this.Tree.SetNumberColumn(_object.GetFieldInfo(dr["reason_code"].ToString()));                    
                }
            }
            // DataObject and _object refer to the same instance, so these fields resolve the same
            // way as the _object calls around them.
            this.Tree.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(760680)));
            this.Tree.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(760709)));
            this.Tree.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(760746)));
            this.Tree.SetNumberColumn(_object.GetFieldInfo(Helpers2.TextLookup.Get(760773)));
            this.Tree.SetNumberColumn(_object.GetFieldInfo(Helpers2.TextLookup.Get(760804)));
            this.Tree.SetNumberColumn(_object.GetFieldInfo(Helpers2.TextLookup.Get(379484)));

            // Binds only after every column has been declared, so a column added later would need
            // another bind.
            this.Tree.BindData();
        }

        /// <summary>
        /// Three fixed columns (tot_act and two looked-up field names) get bold white text on teal,
        /// sky blue or red. For any other column, drawing a cell sets the header caption to the
        /// reason's short name when the data object returns a non-empty one.
        /// </summary>
        private void Tree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (Utils.Compare(e.Column.FieldName, "tot_act"))
            {
                e.Appearance.BackColor = System.Drawing.Color.Teal;
                e.Appearance.ForeColor = System.Drawing.Color.White;
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
            }
            else if (Utils.Compare(e.Column.FieldName, Helpers2.TextLookup.Get(760680)))
            {
                e.Appearance.BackColor = System.Drawing.Color.SkyBlue;
                e.Appearance.ForeColor = System.Drawing.Color.White;
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
            }
            else if (Utils.Compare(e.Column.FieldName, Helpers2.TextLookup.Get(760709)))
            {
                e.Appearance.BackColor = System.Drawing.Color.Red;
                e.Appearance.ForeColor = System.Drawing.Color.White;
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                // This runs once per drawn cell, so the caption is reassigned on every paint of
                // that column.
                string reasonShortName = _object.Get_Reason_Short_Name(e.Column.FieldName);
                if (!Utils.Compare(reasonShortName, String.Empty))
                    e.Column.Caption = reasonShortName;
            }
        }

        /// <summary>
        /// Called once from the constructor. Running it again would attach Tree_CustomDrawNodeCell
        /// a second time, and each cell would then be styled twice.
        /// </summary>
        public void ConfigTreeExtra()
        {
            this.Tree.OptionsView.ShowSummaryFooter = true;
            this.Tree.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(Tree_CustomDrawNodeCell);
            // Every column except item_id and item_code is set to Near alignment, number columns
            // included.
            foreach (TreeListColumn column in this.Tree.Columns)
            {
                if (!Utils.Compare(column.FieldName, "item_id"))
                {
                    if (!Utils.Compare(column.FieldName, "item_code"))
                    {
                        column.AppearanceCell.TextOptions.HAlignment =
                           DevExpress.Utils.HorzAlignment.Near;
                    }
                }
            }
            // Config toolbar
            this.toolbar.NewVisible =
                this.toolbar.DeleteVisible =
                this.toolbar.EditListVisible =
                this.toolbar.EditVisible =
                DevExpress.XtraBars.BarItemVisibility.Never;
            this.WindowState = FormWindowState.Maximized;
        }
        #endregion
        public override void ShowFormEditor(bool flgnew)
        {
        }
        /// <summary>
        /// This reloads with the currently selected day and collapses the tree in the same way
        /// LoadData does. The wait dialog is hidden before the message box so it does not cover it.
        /// Only a GARRERIAException is caught here.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            // Reloads using the dates held in the two fields, which the day and period combos set,
            // not the dates given to the constructor.
            _proc = new WaitDialogForm(Helpers2.TextLookup.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(197157), Helpers2.TextLookup.Get(197202)), new Size(310, 40));
            try
            {
                _object.Day_Start = this.reportOptionTwo;
                _object.Day_End = this.reportPeriodDate;
                _object.Is_Leave = Helpers2.IntConstants.Get(312184) != 0;
                _object.LoadData();
                this.Tree.Nodes[0].Expanded = false;
                for (int i = 0; i < this.Tree.Nodes[1].Nodes.Count; i++)
                {
                    this.Tree.Nodes[1].Nodes[i].Expanded = false;
                }

                if (_proc != null)
                {
                    _proc.Hide();
                }

                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(288848)));
            }
            catch (GARRERIAException fe)
            {
                if (_proc != null)
                {
                    _proc.Hide();
                }

                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(760843)));
                GARRERIAMain.ExceptionManager.BackgroundProcessException(fe);
            }
        }
        /// <summary>
        /// DateTime equality includes the time of day. For example, a period stored as 1 Mar 00:00
        /// to 31 Mar 00:00 matches only if the constructor received exactly those values. Otherwise
        /// index 0 stays selected.
        /// </summary>
        private void BindCombo(DateTime day_start, DateTime day_end)
        {
            ArrayList listPeriods = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);

            cbPeriod.Set(listPeriods);
            cbPeriod.ComboBox.SelectedIndex = 0;

            for (int i = 0; i < cbPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod reportPeriod = (ReportPeriod)cbPeriod.ComboBox.Properties.Items[i];

                if (reportPeriod.DayStart == day_start && reportPeriod.DayEnd == day_end)
                {
                    cbPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Lists the day numbers 1 to day_end.Day, so for an end of 25 Feb the list is 1 through
        /// 25. The count comes from the end date's day, not from the period's length.
        /// </summary>
        private void BindComboDay(DateTime day_start, DateTime day_end)
        {
            cbDay.ComboBox.Properties.Items.Clear();

            ArrayList listDays = new ArrayList();
            for (int i = 1; i <= day_end.Day; i ++ )
                listDays.Add(i);
            cbDay.Set(listDays);
            cbDay.ComboBox.SelectedIndex = 0;
            // This collapses the range to the period's start date, before any day is chosen.
            this.reportPeriodDate = this.reportOptionTwo;
            // Selects today's day number over the index 0 set above.
            cbDay.ComboBox.EditValue = DateTime.Today.Day;
        }

        /// <summary>
        /// Only GARRERIAException is caught here, and any other exception leaves this handler.
        /// </summary>
        private void cbPeriod_SelectValueChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod rp = (ReportPeriod)cbPeriod.ComboBox.SelectedItem;
                reportOptionTwo = rp.DayStart;
                reportPeriodDate = rp.DayEnd;

                // bind dropdownlist cbDay
                BindComboDay(reportOptionTwo, reportPeriodDate);

                // Reads the day that BindComboDay has just selected, which is today's day number
                // when the list contains it.
                int day = ((int)cbDay.ComboBox.SelectedItem);

                // The selected day is combined with the start date's year and month. For example,
                // with a start of 26 Jan and day 10, the result is 10 Jan. A day past the end of
                // that month is limited to the month's last day.
                reportOptionTwo = new DateTime(reportOptionTwo.Year, reportOptionTwo.Month, Math.Min(day, DateTime.DaysInMonth(reportOptionTwo.Year, reportOptionTwo.Month)));
                reportPeriodDate = reportOptionTwo;
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        /// <summary>
        /// For example, a start of 10 Feb 2024 and a selected day of 31 give 29 Feb 2024, because
        /// the clamp uses the start date's month. The end date then becomes the same day.
        /// </summary>
        private void cbDay_SelectValueChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                int day = ((int)cbDay.ComboBox.SelectedItem);

                reportOptionTwo = new DateTime(reportOptionTwo.Year, reportOptionTwo.Month, Math.Min(day, DateTime.DaysInMonth(reportOptionTwo.Year, reportOptionTwo.Month)));
                reportPeriodDate = reportOptionTwo;
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        /// <summary>
        /// Pushes the same day range as btnProcess_Click, plus an Is_Leave flag from another
        /// constant, then calls ExportDataToBI. The tree is not reloaded.
        /// </summary>
        private void btnTrend_Click(object sender, EventArgs e)
        {
            _proc = new WaitDialogForm(Helpers2.TextLookup.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(197157), Helpers2.TextLookup.Get(197202)), new Size(310, 40));
            try
            {
                // Unlike btnProcess_Click, this sets the flag before the dates. Each property is
                // assigned separately before the export call.
                _object.Is_Leave = Helpers2.IntConstants.Get(312248) != 0;
                _object.Day_Start = this.reportOptionTwo;
                _object.Day_End = this.reportPeriodDate;

                _object.ExportDataToBI();

                if (_proc != null)
                {
                    _proc.Hide();
                }

                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(288848)));
            }
            catch (GARRERIAException fe)
            {
                if (_proc != null)
                {
                    _proc.Hide();
                }

                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(Helpers2.TextLookup.Get(760843)));
                GARRERIAMain.ExceptionManager.BackgroundProcessException(fe);
            }
        }

        #region + Designer +
        /// <summary>
        /// Disposes the designer container only when called with disposing true, then always defers
        /// to the base form.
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
        /// Sizes, margins, fonts and names come from looked-up constants and texts. This also wires
        /// cbPeriod to cbPeriod_SelectValueChanged, cbDay to cbDay_SelectValueChanged, btnProcess
        /// to btnProcess_Click and btnKTCC to btnTrend_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager ResourceLookup = new ComponentResourceManager(typeof(FrmHr_Employee_SituationNew));
            this.pic_logo = new GARRERIAPictureEdit();
            this.shadowPanel = new GARRERIAShadowPanel();
            this.lblTitle = new GARRERIALabel();
            this.lbUpdated_on = new GARRERIALabel();
            this.cbPeriod = new GARRERIASingleComboCom();
            this.btnProcess = new GARRERIAButton();
            this.cbDay = new GARRERIASingleComboCom();
            this.btnKTCC = new GARRERIAButton();
            ((ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((ISupportInitialize)(this.palHeader)).BeginInit();
            this.palHeader.SuspendLayout();
            ((ISupportInitialize)(this.palMain)).BeginInit();
            ((ISupportInitialize)(this.pic_logo.Properties)).BeginInit();
            ((ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.shadowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312252), Helpers2.IntConstants.Get(312256), Helpers2.IntConstants.Get(312260), Helpers2.IntConstants.Get(312264));
            this.toolbar.Size = new Size(Helpers2.IntConstants.Get(312268), Helpers2.IntConstants.Get(312272));
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = Helpers2.IntConstants.Get(312276) != 0;
            this.palBottom.Controls.Add(this.btnKTCC);
            this.palBottom.Controls.Add(this.cbPeriod);
            this.palBottom.Controls.Add(this.btnProcess);
            this.palBottom.Controls.Add(this.cbDay);
            this.palBottom.Location = new Point(Helpers2.IntConstants.Get(312280), Helpers2.IntConstants.Get(312284));
            this.palBottom.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312288), Helpers2.IntConstants.Get(312292), Helpers2.IntConstants.Get(312296), Helpers2.IntConstants.Get(312300));
            this.palBottom.Size = new Size(Helpers2.IntConstants.Get(312304), Helpers2.IntConstants.Get(312308));
            // 
            // palHeader
            // 
            this.palHeader.Appearance.BackColor = SystemColors.Control;
            this.palHeader.Appearance.Options.UseBackColor = Helpers2.IntConstants.Get(312312) != 0;
            this.palHeader.Controls.Add(this.shadowPanel);
            this.palHeader.Controls.Add(this.pic_logo);
            this.palHeader.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312316), Helpers2.IntConstants.Get(312320), Helpers2.IntConstants.Get(312324), Helpers2.IntConstants.Get(312328));
            this.palHeader.Size = new Size(Helpers2.IntConstants.Get(312332), Helpers2.IntConstants.Get(312336));
            // 
            // palMain
            // 
            this.palMain.Location = new Point(Helpers2.IntConstants.Get(312340), Helpers2.IntConstants.Get(312344));
            this.palMain.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312348), Helpers2.IntConstants.Get(312352), Helpers2.IntConstants.Get(312356), Helpers2.IntConstants.Get(312360));
            this.palMain.Size = new Size(Helpers2.IntConstants.Get(312364), Helpers2.IntConstants.Get(312368));
            // 
            // pic_logo
            // 
            this.pic_logo.BackgroundImageLayout = ImageLayout.Stretch;
            this.pic_logo.Dock = DockStyle.Left;
            this.pic_logo.Location = new Point(Helpers2.IntConstants.Get(312380), Helpers2.IntConstants.Get(312384));
            this.pic_logo.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312388), Helpers2.IntConstants.Get(312392), Helpers2.IntConstants.Get(312396), Helpers2.IntConstants.Get(312400));
            this.pic_logo.Name = Helpers2.TextLookup.Get(760894);
            this.pic_logo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_logo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pic_logo.Size = new Size(Helpers2.IntConstants.Get(312412), Helpers2.IntConstants.Get(312416));
            this.pic_logo.TabIndex = Helpers2.IntConstants.Get(312420);
            // 
            // shadowPanel
            // 
            this.shadowPanel.Appearance.BackColor = SystemColors.Control;
            this.shadowPanel.Appearance.Options.UseBackColor = Helpers2.IntConstants.Get(312424) != 0;
            this.shadowPanel.BorderColor = Color.Empty;
            this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel.Controls.Add(this.lblTitle);
            this.shadowPanel.Controls.Add(this.lbUpdated_on);
            this.shadowPanel.Dock = DockStyle.Fill;
            this.shadowPanel.Location = new Point(Helpers2.IntConstants.Get(312436), Helpers2.IntConstants.Get(312440));
            this.shadowPanel.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312444), Helpers2.IntConstants.Get(312448), Helpers2.IntConstants.Get(312452), Helpers2.IntConstants.Get(312456));
            this.shadowPanel.Name = Helpers2.TextLookup.Get(760909);
            this.shadowPanel.NoBorderColor = Helpers2.IntConstants.Get(312460) != 0;
            this.shadowPanel.ShowCaption = Helpers2.IntConstants.Get(312464) != 0;
            this.shadowPanel.Size = new Size(Helpers2.IntConstants.Get(312468), Helpers2.IntConstants.Get(312472));
            this.shadowPanel.SkinBackColor = SystemColors.Control;
            this.shadowPanel.TabIndex = Helpers2.IntConstants.Get(312476);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font(Helpers2.TextLookup.Get(760938), Helpers2.IntConstants.FloatResources(312484), FontStyle.Bold, GraphicsUnit.Point, (byte)Helpers2.IntConstants.Get(312496));
            this.lblTitle.ForeColor = Color.Red;
            this.lblTitle.HelpText = "";
            this.lblTitle.Location = new Point(Helpers2.IntConstants.Get(312500), Helpers2.IntConstants.Get(312504));
            this.lblTitle.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312508), Helpers2.IntConstants.Get(312512), Helpers2.IntConstants.Get(312516), Helpers2.IntConstants.Get(312520));
            this.lblTitle.Name = Helpers2.TextLookup.Get(760969);
            this.lblTitle.Size = new Size(Helpers2.IntConstants.Get(312524), Helpers2.IntConstants.Get(312528));
            this.lblTitle.TabIndex = Helpers2.IntConstants.Get(312532);
            this.lblTitle.Text = Helpers2.TextLookup.Get(760994);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbUpdated_on
            // 
            this.lbUpdated_on.Dock = DockStyle.Bottom;
            this.lbUpdated_on.Font = new Font(Helpers2.TextLookup.Get(11426), Helpers2.IntConstants.FloatResources(312544), FontStyle.Regular, GraphicsUnit.Point, (byte)Helpers2.IntConstants.Get(312556));
            this.lbUpdated_on.HelpText = "";
            this.lbUpdated_on.Location = new Point(Helpers2.IntConstants.Get(312560), Helpers2.IntConstants.Get(312564));
            this.lbUpdated_on.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312568), Helpers2.IntConstants.Get(312572), Helpers2.IntConstants.Get(312576), Helpers2.IntConstants.Get(312580));
            this.lbUpdated_on.Name = Helpers2.TextLookup.Get(761045);
            this.lbUpdated_on.Size = new Size(Helpers2.IntConstants.Get(312584), Helpers2.IntConstants.Get(312588));
            this.lbUpdated_on.TabIndex = Helpers2.IntConstants.Get(312592);
            this.lbUpdated_on.Text = Helpers2.TextLookup.Get(761045);
            this.lbUpdated_on.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbPeriod
            // 
            this.cbPeriod.BackColor = Color.Transparent;
            this.cbPeriod.Font = new Font(Helpers2.TextLookup.Get(2050), Helpers2.IntConstants.FloatResources(312600), FontStyle.Regular, GraphicsUnit.Point, (byte)Helpers2.IntConstants.Get(312612));
            this.cbPeriod.HelpText = "";
            this.cbPeriod.LabelLength = Helpers2.IntConstants.Get(312616);
            this.cbPeriod.LabelText = Helpers2.TextLookup.Get(11269);
            this.cbPeriod.Location = new Point(Helpers2.IntConstants.Get(312620), Helpers2.IntConstants.Get(312624));
            this.cbPeriod.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312628), Helpers2.IntConstants.Get(312632), Helpers2.IntConstants.Get(312636), Helpers2.IntConstants.Get(312640));
            this.cbPeriod.Name = Helpers2.TextLookup.Get(11292);
            this.cbPeriod.Size = new Size(Helpers2.IntConstants.Get(312644), Helpers2.IntConstants.Get(312648));
            this.cbPeriod.TabIndex = Helpers2.IntConstants.Get(312652);
            this.cbPeriod.Text = Helpers2.TextLookup.Get(11269);
            this.cbPeriod.ComboChange += new ComboChangedEventHandler(this.cbPeriod_SelectValueChanged);
            // 
            // btnProcess
            // 
            this.btnProcess.HelpText = "";
            this.btnProcess.Image = (Image)ResourceLookup.GetObject(Helpers2.TextLookup.Get(56449));
            this.btnProcess.Location = new Point(Helpers2.IntConstants.Get(312656), Helpers2.IntConstants.Get(312660));
            this.btnProcess.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312664), Helpers2.IntConstants.Get(312668), Helpers2.IntConstants.Get(312672), Helpers2.IntConstants.Get(312676));
            this.btnProcess.Name = Helpers2.TextLookup.Get(56484);
            this.btnProcess.Size = new Size(Helpers2.IntConstants.Get(312680), Helpers2.IntConstants.Get(312684));
            this.btnProcess.TabIndex = Helpers2.IntConstants.Get(312688);
            this.btnProcess.Text = Helpers2.TextLookup.Get(30460);
            this.btnProcess.Click += new EventHandler(this.btnProcess_Click);
            // 
            // cbDay
            // 
            this.cbDay.BackColor = Color.Transparent;
            this.cbDay.HelpText = "";
            this.cbDay.LabelLength = Helpers2.IntConstants.Get(312692);
            this.cbDay.LabelText = Helpers2.TextLookup.Get(595114);
            this.cbDay.Location = new Point(Helpers2.IntConstants.Get(312696), Helpers2.IntConstants.Get(312700));
            this.cbDay.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312704), Helpers2.IntConstants.Get(312708), Helpers2.IntConstants.Get(312712), Helpers2.IntConstants.Get(312716));
            this.cbDay.Name = Helpers2.TextLookup.Get(705084);
            this.cbDay.Size = new Size(Helpers2.IntConstants.Get(312720), Helpers2.IntConstants.Get(312724));
            this.cbDay.TabIndex = Helpers2.IntConstants.Get(312728);
            this.cbDay.Text = Helpers2.TextLookup.Get(595114);
            this.cbDay.ComboChange += new ComboChangedEventHandler(this.cbDay_SelectValueChanged);
            // 
            // btnKTCC
            // 
            this.btnKTCC.HelpText = "";
            this.btnKTCC.Image = global::Resources.ImageResources.player_play;
            this.btnKTCC.Location = new Point(Helpers2.IntConstants.Get(312732), Helpers2.IntConstants.Get(312736));
            this.btnKTCC.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312740));
            this.btnKTCC.Name = Helpers2.TextLookup.Get(290176);
            this.btnKTCC.Size = new Size(Helpers2.IntConstants.Get(312744), Helpers2.IntConstants.Get(312748));
            this.btnKTCC.TabIndex = Helpers2.IntConstants.Get(312752);
            this.btnKTCC.Text = Helpers2.TextLookup.Get(761070);
            this.btnKTCC.Click += new EventHandler(this.btnTrend_Click);
            // 
            // FrmHr_Employee_SituationNew
            // 
            this.AutoScaleDimensions = new SizeF(Helpers2.IntConstants.FloatResources(312756), Helpers2.IntConstants.FloatResources(312760));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(Helpers2.IntConstants.Get(312768), Helpers2.IntConstants.Get(312772));
            this.Margin = new System.Windows.Forms.Padding(Helpers2.IntConstants.Get(312776), Helpers2.IntConstants.Get(312780), Helpers2.IntConstants.Get(312784), Helpers2.IntConstants.Get(312788));
            this.Name = Helpers2.TextLookup.Get(761085);
            this.Text = Helpers2.TextLookup.Get(761085);
            ((ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(Helpers2.IntConstants.Get(312792) != 0);
            ((ISupportInitialize)(this.palHeader)).EndInit();
            this.palHeader.ResumeLayout(Helpers2.IntConstants.Get(312796) != 0);
            ((ISupportInitialize)(this.palMain)).EndInit();
            ((ISupportInitialize)(this.pic_logo.Properties)).EndInit();
            ((ISupportInitialize)(this.shadowPanel)).EndInit();
            this.shadowPanel.ResumeLayout(Helpers2.IntConstants.Get(312800) != 0);
            this.ResumeLayout(Helpers2.IntConstants.Get(312804) != 0);
        }
        #endregion
    }
}
