/*
 * A dialog that collects a PIT settlement period, a month or quarter within it, and an export
 * folder, then closes with OK or Cancel. The main constructor runs the view-permission check,
 * applies layout, fills the period combo from PR_PIT_PERIOD and restores the last folder from the
 * registry. Choosing a period looks up its TYPE_CAL to decide whether cbo_ms lists quarters or
 * months. Choosing an entry in cbo_ms copies its start and end dates into the date editors and
 * into the fields behind Day_Start and Day_End. On a valid OK the chosen values are left in fields
 * that the caller reads through the public properties.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PIT;
using DevExpress.XtraEditors.Controls;
using Resources;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PIT
{
    public class FrmPit_Declaration : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Set only by the main constructor; btn_Ok_Click uses it to decide whether the cbo_ms
        /// index is turned into _quaterId.
        /// </summary>
        private bool _is_quater = false;
        /// <summary>
        /// Filled by ownFormLoadAfter and searched by GetPitPeriod; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        DataTable dt_period = null;
        private IContainer components = null;
        private GARRERIAShadowPanel pnlButtons;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;
        private GARRERIAButton btnPath;
        private GARRERIATextCom txtPath;
        private GARRERIASingleComboCom cbo_ms;
        private GARRERIADateCom dtpStartTime;
        private GARRERIADateCom dtpEndTime;
        private GARRERIAUpDownCom txtPit_time;
        private GARRERIACheckCom chkPit;
        private GARRERIAComboCom cbo_periode;
        private GARRERIALabel lbl_month_quater;
        /// <summary>
        /// Both start as today and change only when a cbo_ms entry is chosen.
        /// </summary>
        private DateTime _start = DateTime.Today;
        private DateTime _end = DateTime.Today;
        /// <summary>
        /// While the user is choosing, this holds the TYPE_CAL value of the chosen period, but
        /// btn_Ok_Click overwrites it with the period id itself.
        /// </summary>
        private string _pit_period = string.Empty;
        private string _type_data = string.Empty;
        private string _quaterId = string.Empty;
        private string _txt_quater = string.Empty;
        private string _txt_month = string.Empty;
        private string _path_export = string.Empty;
        #region Constructors

        /// <summary>
        /// Only builds the controls: no security check, layout, period data or saved path is
        /// loaded.
        /// </summary>
        public FrmPit_Declaration()
        {
            InitializeComponent();
        }

        //Constructors for general use with a bool value to init quater or month in the combobox
        public FrmPit_Declaration(GARRERIAMain ftsmain, bool is_quater) : base(ftsmain, true)
        {
            _is_quater = is_quater;
            InitializeComponent();
            // The view-permission check runs before any layout or period data is loaded.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_PIT_DECLARATION,
            MIRORIAFunctionCollection.VIEW_PR_PIT_DECLARATION,

            DataAction.ExecuteAction, string.Empty);

            // The controls must already exist here, so these calls follow InitializeComponent.
            LoadLayout();
            this.ownFormLoadAfter();

            // Reads the key that btn_Ok_Click writes on success, so the last export folder is
            // offered again next time.
            txtPath.Textbox.EditValue = RegManager.GetKey("RegistryPitDeclarationPath");
            txtPath.Textbox.Properties.ReadOnly = false;

            this.dtpStartTime.DateTime.Properties.ReadOnly = false;
            this.dtpEndTime.DateTime.Properties.ReadOnly = false;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Written only by btn_Ok_Click in quarter mode when index 0 to 3 is chosen; if nothing is
        /// selected, the earlier value is kept.
        /// </summary>
        public string QuarterId
        {
            get { return _quaterId; }
            set { _quaterId = value; }
        }

        /// <summary>
        /// After OK this holds the same period id as PitPeriod.
        /// </summary>
        public string TypeData
        {
            get { return _type_data; }
            set { _type_data = value; }
        }

        public string PitPeriod
        {
            get { return _pit_period; }
            set { _pit_period = value; }
        }

        public DateTime Day_Start
        {
            get { return _start; }
            set { _start = value; }
        }

        public DateTime Day_End
        {
            get { return _end; }
            set { _end = value; }
        }

        #endregion Properties

        /// <summary>
        /// The second argument of each lookup is the fallback text. The two cached words are used
        /// later to switch lbl_month_quater between quarter and month.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.Text = GARRERIAMain.ResourceManager.GetLocalizedText(Name + ".TEXT_TITLE", "Tờ khai quyết toán");
            lbl_month_quater.Text = GARRERIAMain.ResourceManager.GetLocalizedText(lbl_month_quater.Name + ".TEXT", "Nhấn vào \"Lưu\" để xác nhận.");
            cbo_periode.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(cbo_periode.Name + ".TEXT", "Kỳ tính quyết toán");
            _txt_quater = GARRERIAMain.ResourceManager.GetLocalizedText(PR_PIT_PERIOD.PIT_QUARTER, "Quý");
            _txt_month = GARRERIAMain.ResourceManager.GetLocalizedText(PR_PIT_PERIOD.PIT_MONTH, "Tháng");
        }

        //Init period by quater/ month
        private void ownFormLoadAfter()
        {
            // name_combo joins the months and year, so from-month 1, to-month 3 gives "1 - 3 / "
            // followed by the year. For ids containing 'Q', only the text before the first
            // underscore is kept, so "Q1_A" becomes "Q1". Rows with IS_ACTIVE 'Q' are left out,
            // and the rest are sorted by INDEX_ART.
            dt_period = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(@"select PIT_FROM_MONTH || ' - ' || PIT_TO_MONTH || ' / ' || PIT_YEAR as name_combo,
                                                        case when instr(PIT_QUARTER_ID,'Q')>0 then substr(PIT_QUARTER_ID, 1, instr(PIT_QUARTER_ID, '_')-1)
                                                             else PIT_PERIOD_ID end as PIT_PERIOD_ID,TYPE_CAL,PIT_PERIOD_NAME
                                                        from PR_PIT_PERIOD where IS_ACTIVE <> 'Q' order by INDEX_ART"), "Period");
            this.cbo_periode.Set(GARRERIAMain, dt_period, "PIT_PERIOD_ID", "name_combo", ComboComType.NameOnly, true);
            // With no rows, nothing is preselected and cbo_ms is never filled.
            if (dt_period.Rows.Count > 0)
            {
                cbo_periode.ComboBox.EditValue = dt_period.Rows[0]["PIT_PERIOD_ID"];
                _pit_period = GetPitPeriod(dt_period.Rows[0]["PIT_PERIOD_ID"].ToString());
                // The period id is turned into its TYPE_CAL, and that value decides between the
                // quarter list and the month list.
                if (PR_PIT_PERIOD.PIT_QUARTER == _pit_period)
                {
                    // Passing today as both bounds preselects the entry that contains today in
                    // mode "4". In any other mode only an entry that starts and ends today
                    // matches, which normally selects nothing.
                    InitList(DateTime.Today, DateTime.Today, true);
                    lbl_month_quater.Text = this._txt_quater;
                }
                else
                {
                    this.InitList(DateTime.Today, DateTime.Today, false);
                    lbl_month_quater.Text = this._txt_month;
                }
            }
        }

        /// <summary>
        /// Scans dt_period for the first non-deleted row whose PIT_PERIOD_ID equals the argument
        /// and returns its TYPE_CAL. It returns an empty string when nothing matches. It needs
        /// ownFormLoadAfter to have filled dt_period first.
        /// </summary>
        public string GetPitPeriod(string timekeepingtype)
        {
            string tmp = string.Empty;
            if (this.dt_period.Rows.Count > 0)
            {
                foreach (DataRow dr in this.dt_period.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (timekeepingtype == (dr["PIT_PERIOD_ID"].ToString()))
                        {
                            return (dr["TYPE_CAL"].ToString());
                        }
                    }
                }
            }
            return tmp;
        }

        /// <summary>
        /// Does nothing while no period is chosen. Otherwise it clears cbo_ms, reloads it with
        /// quarter or month ReportPeriods, and then selects the first entry that fits the given
        /// bounds.
        /// </summary>
        private void InitList(DateTime start, DateTime end, bool is_quater)
        {
            if (this.cbo_periode.ComboBox.EditValue.ToString().Length > 0)
            {
                if (this.cbo_ms.ComboBox.Properties.Items.Count > 0)
                    this.cbo_ms.ComboBox.Properties.Items.Clear();
                ArrayList source = new ArrayList();

                if (is_quater == true)
                {
                    source = ReportPeriod.LoadReportPeriodByQuarter(GARRERIAMain);
                }
                else
                {
                    source = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
                }
                cbo_ms.Set(source);

                for (int i = 0; i < this.cbo_ms.ComboBox.Properties.Items.Count; i++)
                {
                    ReportPeriod rp = (ReportPeriod)cbo_ms.ComboBox.Properties.Items[i];
                    // In mode "4" an entry matches when it contains [start, end]: DayStart <=
                    // start and DayEnd >= end. In every other mode both dates must be equal.
                    if (_pit_period.Equals("4"))
                    {
                        if (rp.DayStart <= start)
                        {
                            if (rp.DayEnd >= end)
                            {
                                this.cbo_ms.ComboBox.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (rp.DayStart.Equals(start))
                        {
                            if (rp.DayEnd.Equals(end))
                            {
                                this.cbo_ms.ComboBox.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both _pit_period and _type_data receive the raw period id from the combo. The dialog
        /// closes only when a path, a period and a cbo_ms value are all present.
        /// </summary>
        void btn_Ok_Click(object sender, EventArgs e)
        {
            _path_export = txtPath.Textbox.EditValue.ToString().Trim();

            _pit_period = cbo_periode.ComboBox.EditValue.ToString().Trim();
            _type_data = cbo_periode.ComboBox.EditValue.ToString().Trim();
            if (_is_quater == true)
            {
                // The quarter id depends only on the position in the list, so it relies on
                // LoadReportPeriodByQuarter returning its entries in a fixed order; indexes past 3
                // give an empty id.
                if (this.cbo_ms.ComboBox.SelectedIndex >= 0)
                {
                    if (this.cbo_ms.ComboBox.SelectedIndex == 0)
                        _quaterId = StringTable.Get(596130);
                    else if (this.cbo_ms.ComboBox.SelectedIndex == 1)
                        _quaterId = StringTable.Get(596137);
                    else if (this.cbo_ms.ComboBox.SelectedIndex == 2)
                        _quaterId = StringTable.Get(596144);
                    else if (this.cbo_ms.ComboBox.SelectedIndex == 3)
                        _quaterId = StringTable.Get(596151);
                    else
                        _quaterId = string.Empty;
                }
            }

            if (_path_export.Length > 0)
            {
                if (_pit_period.Length > 0)
                {

                    if (cbo_ms.ComboBox.EditValue != null)
                    {
                        // The folder is saved to the registry only after every check has passed.
                        RegManager.WriteKey("RegistryPitDeclarationPath", _path_export);
                        DialogResult = DialogResult.OK;
                        return;
                    }
                }
            }
            // The same error message is shown whichever check failed, and the dialog stays open.
            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize
                                           ("SAL_SELECT_ERROR_PATH"));

        }

        void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel returns without saving the path or changing any property values.
            DialogResult = DialogResult.Cancel;
        }

        private void cbo_ms_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // A null or non-ReportPeriod selection throws an exception that is not a
                // GARRERIAException, so the catch below does not handle it.
                ReportPeriod rp = (ReportPeriod)cbo_ms.ComboBox.SelectedItem;
                // Keeping these fields in step with the selection is what makes Day_Start and
                // Day_End match the chosen month or quarter.
                _start = rp.DayStart;
                _end = rp.DayEnd;
                this.dtpStartTime.DateTime.EditValue = _start;
                this.dtpEndTime.DateTime.EditValue = _end;
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is passed to the exception manager; other exception types
                // are not caught here.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Starts from a base value and adds a different offset when the month equals one of three
        /// constants. A month that matches none keeps the base value, and the result is returned as
        /// formatted text.
        /// </summary>
        public string GetQuaterName(DateTime day_sart)
        {
            int quarter = IntConstants.Get(197124);
            if (day_sart.Month == IntConstants.Get(197132))
            {
                quarter += IntConstants.Get(197136);
            }
            if (day_sart.Month == IntConstants.Get(197140))
            {
                quarter += IntConstants.Get(197144);
            }
            if (day_sart.Month == IntConstants.Get(197148))
            {
                quarter += IntConstants.Get(197152);
            }
            return quarter.ToString(StringTable.Get(29728));
        }

        private void iconPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog thư_Mục = new FolderBrowserDialog();
            // The existing path is replaced only when the user confirms the folder dialog with OK.
            thư_Mục.ShowNewFolderButton = false;
            DialogResult kết_Quả = thư_Mục.ShowDialog();
            if (kết_Quả == DialogResult.OK)
                txtPath.Textbox.EditValue = thư_Mục.SelectedPath;
        }

        /// <summary>
        /// Does the same switch as ownFormLoadAfter for a newly chosen period, and resets the
        /// cbo_ms selection against today's date.
        /// </summary>
        private void cbo_periode_ComboChange(object sender, EventArgs e)
        {
            if (cbo_periode.ComboBox.EditValue != null)
            {
                _pit_period = cbo_periode.ComboBox.EditValue.ToString();
                _pit_period = GetPitPeriod(_pit_period);
                if (PR_PIT_PERIOD.PIT_QUARTER == _pit_period)
                {
                    lbl_month_quater.Text = this._txt_quater;
                    InitList(DateTime.Today, DateTime.Today, true);
                }
                else
                {
                    lbl_month_quater.Text = this._txt_month;
                    this.InitList(DateTime.Today, DateTime.Today, false);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container before handing over to the base form.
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
        /// Builds and places every control. Sizes, positions and captions come from the
        /// IntConstants and StringTable lookups. groupBox belongs to the base form and receives the
        /// editors, while pnlButtons holds OK and Cancel. The Begin/Suspend calls at the start are
        /// paired with the EndInit/ResumeLayout calls at the end, and the Click and ComboChange
        /// handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPit_Declaration));
            this.pnlButtons = new GARRERIAShadowPanel();
            this.btnCancel = new GARRERIAButton();
            this.btnOk = new GARRERIAButton();
            this.btnPath = new GARRERIAButton();
            this.txtPath = new GARRERIATextCom();
            this.cbo_ms = new GARRERIASingleComboCom();
            this.dtpStartTime = new GARRERIADateCom();
            this.dtpEndTime = new GARRERIADateCom();
            this.txtPit_time = new GARRERIAUpDownCom();
            this.chkPit = new GARRERIACheckCom();
            this.cbo_periode = new GARRERIAComboCom();
            this.lbl_month_quater = new GARRERIALabel();
            ((ISupportInitialize)this.groupBox).BeginInit();
            this.groupBox.SuspendLayout();
            ((ISupportInitialize)this.pnlButtons).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.lbl_month_quater);
            this.groupBox.Controls.Add(this.cbo_periode);
            this.groupBox.Controls.Add(this.txtPit_time);
            this.groupBox.Controls.Add(this.chkPit);
            this.groupBox.Controls.Add(this.dtpStartTime);
            this.groupBox.Controls.Add(this.dtpEndTime);
            this.groupBox.Controls.Add(this.cbo_ms);
            this.groupBox.Controls.Add(this.btnPath);
            this.groupBox.Controls.Add(this.txtPath);
            this.groupBox.Dock = (DockStyle)IntConstants.Get(197168);
            this.groupBox.Location = new Point(IntConstants.Get(197172), IntConstants.Get(197176));
            this.groupBox.Margin = new Padding(IntConstants.Get(197180));
            this.groupBox.Size = new Size(IntConstants.Get(197184), IntConstants.Get(197188));
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderColor = Color.Empty;
            this.pnlButtons.BorderStyle = (BorderStyles)IntConstants.Get(197192);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = (DockStyle)IntConstants.Get(197196);
            this.pnlButtons.Location = new Point(IntConstants.Get(197200), IntConstants.Get(197204));
            this.pnlButtons.Margin = new Padding(IntConstants.Get(197208));
            this.pnlButtons.Name = StringTable.Get(94817);
            this.pnlButtons.NoBorderColor = IntConstants.Get(197212) != 0;
            this.pnlButtons.ShowCaption = IntConstants.Get(197216) != 0;
            this.pnlButtons.Size = new Size(IntConstants.Get(197220), IntConstants.Get(197224));
            this.pnlButtons.SkinBackColor = SystemColors.Control;
            this.pnlButtons.TabIndex = IntConstants.Get(197228);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.ImageOptions.Image = (Image)resources.GetObject(StringTable.Get(95138));
            this.btnCancel.Location = new Point(IntConstants.Get(197232), IntConstants.Get(197236));
            this.btnCancel.Margin = new Padding(IntConstants.Get(197240));
            this.btnCancel.Name = StringTable.Get(95195);
            this.btnCancel.Size = new Size(IntConstants.Get(197244), IntConstants.Get(197248));
            this.btnCancel.TabIndex = IntConstants.Get(197252);
            this.btnCancel.Text = StringTable.Get(79723);
            this.btnCancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.ImageOptions.Image = (Image)resources.GetObject(StringTable.Get(95078));
            this.btnOk.Location = new Point(IntConstants.Get(197256), IntConstants.Get(197260));
            this.btnOk.Margin = new Padding(IntConstants.Get(197264));
            this.btnOk.Name = StringTable.Get(95127);
            this.btnOk.Size = new Size(IntConstants.Get(197268), IntConstants.Get(197272));
            this.btnOk.TabIndex = IntConstants.Get(197276);
            this.btnOk.Text = StringTable.Get(23447);
            this.btnOk.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // btnPath
            // 
            this.btnPath.HelpText = "";
            this.btnPath.Location = new Point(IntConstants.Get(197280), IntConstants.Get(197284));
            this.btnPath.Margin = new Padding(IntConstants.Get(197288));
            this.btnPath.Name = StringTable.Get(594634);
            this.btnPath.Size = new Size(IntConstants.Get(197292), IntConstants.Get(197296));
            this.btnPath.TabIndex = IntConstants.Get(197300);
            this.btnPath.Text = StringTable.Get(57613);
            this.btnPath.Click += new EventHandler(this.iconPath_Click);
            // 
            // txtPath
            // 
            this.txtPath.BackColor = Color.Transparent;
            this.txtPath.CharacterCasing = (CharacterCasing)IntConstants.Get(197304);
            this.txtPath.DisableBackColor = Color.WhiteSmoke;
            this.txtPath.HelpText = "";
            this.txtPath.LabelLength = IntConstants.Get(197308);
            this.txtPath.LabelText = StringTable.Get(594653);
            this.txtPath.Location = new Point(IntConstants.Get(197312), IntConstants.Get(197316));
            this.txtPath.Margin = new Padding(IntConstants.Get(197320));
            this.txtPath.Name = StringTable.Get(594708);
            this.txtPath.Size = new Size(IntConstants.Get(197324), IntConstants.Get(197328));
            this.txtPath.TabIndex = IntConstants.Get(197332);
            this.txtPath.Text = StringTable.Get(594653);
            // 
            // cbo_ms
            // 
            this.cbo_ms.BackColor = Color.Transparent;
            this.cbo_ms.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(197336), (FontStyle)IntConstants.Get(197340), (GraphicsUnit)IntConstants.Get(197344), (byte)IntConstants.Get(197348));
            this.cbo_ms.HelpText = "";
            this.cbo_ms.LabelLength = IntConstants.Get(197352);
            this.cbo_ms.LabelText = StringTable.Get(11269);
            this.cbo_ms.Location = new Point(IntConstants.Get(197356), IntConstants.Get(197360));
            this.cbo_ms.Margin = new Padding(IntConstants.Get(197364));
            this.cbo_ms.Name = StringTable.Get(11292);
            this.cbo_ms.Size = new Size(IntConstants.Get(197368), IntConstants.Get(197372));
            this.cbo_ms.TabIndex = IntConstants.Get(197376);
            this.cbo_ms.Text = StringTable.Get(11269);
            this.cbo_ms.ComboChange += new ComboChangedEventHandler(this.cbo_ms_ComboChange);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.BackColor = Color.Transparent;
            this.dtpStartTime.DisableBackColor = Color.WhiteSmoke;
            this.dtpStartTime.HelpText = "";
            this.dtpStartTime.IsChanged = IntConstants.Get(197380) != 0;
            this.dtpStartTime.LabelLength = IntConstants.Get(197384);
            this.dtpStartTime.LabelText = StringTable.Get(188169);
            this.dtpStartTime.Location = new Point(IntConstants.Get(197388), IntConstants.Get(197392));
            this.dtpStartTime.Margin = new Padding(IntConstants.Get(197396));
            this.dtpStartTime.Name = StringTable.Get(285837);
            this.dtpStartTime.Size = new Size(IntConstants.Get(197400), IntConstants.Get(197404));
            this.dtpStartTime.TabIndex = IntConstants.Get(197408);
            this.dtpStartTime.Text = StringTable.Get(188169);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.BackColor = Color.Transparent;
            this.dtpEndTime.DisableBackColor = Color.WhiteSmoke;
            this.dtpEndTime.HelpText = "";
            this.dtpEndTime.IsChanged = IntConstants.Get(197412) != 0;
            this.dtpEndTime.LabelLength = IntConstants.Get(197416);
            this.dtpEndTime.LabelText = StringTable.Get(188184);
            this.dtpEndTime.Location = new Point(IntConstants.Get(197420), IntConstants.Get(197424));
            this.dtpEndTime.Margin = new Padding(IntConstants.Get(197428));
            this.dtpEndTime.Name = StringTable.Get(285818);
            this.dtpEndTime.Size = new Size(IntConstants.Get(197432), IntConstants.Get(197436));
            this.dtpEndTime.TabIndex = IntConstants.Get(197440);
            this.dtpEndTime.Text = StringTable.Get(188184);
            // 
            // txtPit_time
            // 
            this.txtPit_time.BackColor = Color.Transparent;
            this.txtPit_time.HelpText = "";
            this.txtPit_time.IsChanged = IntConstants.Get(197444) != 0;
            this.txtPit_time.LabelLength = IntConstants.Get(197448);
            this.txtPit_time.LabelText = StringTable.Get(594781);
            this.txtPit_time.Location = new Point(IntConstants.Get(197452), IntConstants.Get(197456));
            this.txtPit_time.Margin = new Padding(IntConstants.Get(197460));
            int[] maxBits = new int[IntConstants.Get(197464)];
            maxBits[IntConstants.Get(197468)] = IntConstants.Get(197472);
            this.txtPit_time.MaxValue = new decimal(maxBits);
            int[] minBits = new int[IntConstants.Get(197476)];
            minBits[IntConstants.Get(197480)] = IntConstants.Get(197484);
            this.txtPit_time.MinValue = new decimal(minBits);
            this.txtPit_time.Name = StringTable.Get(594794);
            this.txtPit_time.Size = new Size(IntConstants.Get(197488), IntConstants.Get(197492));
            this.txtPit_time.TabIndex = IntConstants.Get(197496);
            this.txtPit_time.Text = StringTable.Get(594781);
            // 
            // chkPit
            // 
            this.chkPit.BackColor = Color.Transparent;
            this.chkPit.HelpText = "";
            this.chkPit.LabelLenght = IntConstants.Get(197500);
            this.chkPit.LabelText = StringTable.Get(594741);
            this.chkPit.Location = new Point(IntConstants.Get(197504), IntConstants.Get(197508));
            this.chkPit.Margin = new Padding(IntConstants.Get(197512));
            this.chkPit.Name = StringTable.Get(594756);
            this.chkPit.Size = new Size(IntConstants.Get(197516), IntConstants.Get(197520));
            this.chkPit.TabIndex = IntConstants.Get(197524);
            this.chkPit.Text = StringTable.Get(594741);
            // 
            // cbo_periode
            // 
            this.cbo_periode.DisableBackColor = Color.WhiteSmoke;
            this.cbo_periode.HelpText = "";
            this.cbo_periode.IsChanged = IntConstants.Get(197528) != 0;
            this.cbo_periode.LabelLength = IntConstants.Get(197532);
            this.cbo_periode.LabelText = StringTable.Get(303126);
            this.cbo_periode.Location = new Point(IntConstants.Get(197536), IntConstants.Get(197540));
            this.cbo_periode.Margin = new Padding(IntConstants.Get(197544));
            this.cbo_periode.Name = StringTable.Get(303147);
            this.cbo_periode.Size = new Size(IntConstants.Get(197548), IntConstants.Get(197552));
            this.cbo_periode.TabIndex = IntConstants.Get(197556);
            this.cbo_periode.Text = StringTable.Get(303126);
            this.cbo_periode.ComboChange += new EventHandler(this.cbo_periode_ComboChange);
            // 
            // lbl_month_quater
            // 
            this.lbl_month_quater.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(197560), (FontStyle)IntConstants.Get(197564), (GraphicsUnit)IntConstants.Get(197568), (byte)IntConstants.Get(197572));
            this.lbl_month_quater.HelpText = "";
            this.lbl_month_quater.Location = new Point(IntConstants.Get(197576), IntConstants.Get(197580));
            this.lbl_month_quater.Name = StringTable.Get(599619);
            this.lbl_month_quater.Size = new Size(IntConstants.Get(197584), IntConstants.Get(197588));
            this.lbl_month_quater.TabIndex = IntConstants.Get(197592);
            this.lbl_month_quater.Text = StringTable.Get(599652);
            this.lbl_month_quater.TextAlign = (ContentAlignment)IntConstants.Get(197596);
            // 
            // FrmPit_Declaration
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(197600), IntConstants.FloatResources(197604));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(197608);
            this.ClientSize = new Size(IntConstants.Get(197612), IntConstants.Get(197616));
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = (FormBorderStyle)IntConstants.Get(197620);
            this.Margin = new Padding(IntConstants.Get(197624), IntConstants.Get(197628), IntConstants.Get(197632), IntConstants.Get(197636));
            this.MaximizeBox = IntConstants.Get(197640) != 0;
            this.MinimizeBox = IntConstants.Get(197644) != 0;
            this.Name = StringTable.Get(599689);
            this.Text = StringTable.Get(599689);
            this.Controls.SetChildIndex(this.pnlButtons, IntConstants.Get(197648));
            this.Controls.SetChildIndex(this.groupBox, IntConstants.Get(197652));
            ((ISupportInitialize)this.groupBox).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(197656) != 0);
            ((ISupportInitialize)this.pnlButtons).EndInit();
            this.pnlButtons.ResumeLayout(IntConstants.Get(197660) != 0);
            this.ResumeLayout(IntConstants.Get(197664) != 0);
        }

    }
}
