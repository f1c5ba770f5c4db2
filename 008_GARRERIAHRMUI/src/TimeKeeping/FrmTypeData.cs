/*
 * Shows a modal option dialog for loading timekeeping data. The caller builds it with a report
 * period, shows it, and after an OK result reads the public fields that btnOK_Click copies from
 * the controls. Month mode fills the date editors from the period, with the end capped at today,
 * and disables them. Range mode enables the editors for free entry. Paired check boxes and the
 * three radio buttons clear each other through their change handlers, and each constructor runs
 * InitializeComponent before it touches any control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmTypeData : GARRERIAForm
    {
        /// <summary>
        /// Main application object that supplies the resource and message managers for localized
        /// text; it is also passed to LoadLayout and FormCustomization.
        /// </summary>
        private GARRERIAMain garreriaMain;
        /// <summary>
        /// btnOK_Click sets these result flags only after its date check passes, so a caller should
        /// read them only after an OK result.
        /// </summary>
        public bool IsCal_InOut_Show;
        public bool IsCopy_InOut_Read;
        public bool IsRunSQL;
        public bool GetAll;
        public bool IsGetDataByMonth;
        public bool GetEmployee;
        public bool GetOrganization;
        /// <summary>
        /// Both dates start as today and are overwritten from the editors on every OK click,
        /// including one the date check refuses.
        /// </summary>
        public DateTime Start_day = DateTime.Today;
        public DateTime End_day = DateTime.Today;
        /// <summary>
        /// Period whose DayStart and DayEnd seed the date editors whenever month mode is switched
        /// on.
        /// </summary>
        private ReportPeriod mperiod;
        private IContainer components;
        private GARRERIACheckCom chkIsGetDataByMonth;
        private GARRERIACheckCom chkShowBeginEnd;
        protected GARRERIAButton btnCancel;
        protected GARRERIAButton btnOK;
        private GARRERIARadioButton rdoEmployee;
        private GARRERIARadioButton rdoOrganization;
        private GARRERIARadioButton rdoAll;
        private GARRERIAGroupBox grpGetObject;
        private GARRERIAGroupBox grpOption;
        private GARRERIATextCom txtMessage;
        private GARRERIAGroupBox grpDay;
        private GARRERIACheckCom chkIsCopy_InOut_Read;
        private GARRERIAGroupBox fftsGroupBox1;
        private GARRERIADateCom dayToDate;
        private GARRERIADateCom dayFromDate;
        private GARRERIACheckCom chkCal_InOut_Show;
        private GARRERIACheckCom chkIsRunSQL;
        private GARRERIAButton fftsButton1;

        /// <summary>
        /// Shows every option box except run-SQL, with month mode on and the other options off.
        /// </summary>
        public FrmTypeData(GARRERIAMain ftsmain, ReportPeriod mperiod)
        {
            garreriaMain = ftsmain;

            InitializeComponent();

            this.mperiod = mperiod;
            // Each label is looked up by control name, and the designer text is passed as the
            // fallback.
            this.chkCal_InOut_Show.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkCal_InOut_Show.Name, chkCal_InOut_Show.LabelText);
            this.chkIsCopy_InOut_Read.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkIsCopy_InOut_Read.Name, chkIsCopy_InOut_Read.LabelText);
            this.chkShowBeginEnd.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkShowBeginEnd.Name, chkShowBeginEnd.LabelText);
            this.chkIsGetDataByMonth.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkIsGetDataByMonth.Name, chkIsGetDataByMonth.LabelText);
            // mperiod is assigned before this line because the month-mode handler, if it fires on
            // this change, reads mperiod to fill the dates.
            chkIsGetDataByMonth.CheckBox.Checked = true;
            chkShowBeginEnd.CheckBox.Checked = false;
            chkCal_InOut_Show.CheckBox.Checked = false;
            chkIsCopy_InOut_Read.CheckBox.Checked = false;
            // Run-SQL stays hidden and unchecked here, so IsRunSQL comes back false.
            this.chkIsRunSQL.Visible = false;
            this.chkIsRunSQL.CheckBox.Checked = false;
            this.LoadLayout(garreriaMain);

        }

        /// <summary>
        /// Shows only the month and begin/end options, hiding the in/out calculation, copy and
        /// run-SQL boxes.
        /// </summary>
        public FrmTypeData(GARRERIAMain ftsmain, ReportPeriod mperiod, DateTime day_start)
        {
            this.InitializeComponent();
            garreriaMain = ftsmain;
            this.mperiod = mperiod;
            this.chkShowBeginEnd.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkShowBeginEnd.Name, chkShowBeginEnd.LabelText);
            this.chkIsGetDataByMonth.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkIsGetDataByMonth.Name, chkIsGetDataByMonth.LabelText);
            this.chkCal_InOut_Show.Visible = false;
            this.chkIsCopy_InOut_Read.Visible = false;
            this.chkIsRunSQL.Visible = false;
            this.chkIsGetDataByMonth.CheckBox.Checked=true;
            this.chkShowBeginEnd.CheckBox.Checked = false;
            this.LoadLayout(garreriaMain);
        }

        /// <summary>
        /// Works like the first overload, but seeds the date editors with the given range and lets
        /// the caller choose which in/out boxes are visible.
        /// </summary>
        public FrmTypeData(GARRERIAMain ftsmain, ReportPeriod mperiod, DateTime day_start, DateTime day_end, bool isCal_InOut_Show, bool isCopy_InOut_Read)
        {
            garreriaMain = ftsmain;

            InitializeComponent();

            this.mperiod = mperiod;
            this.chkCal_InOut_Show.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkCal_InOut_Show.Name, chkCal_InOut_Show.LabelText);
            this.chkIsCopy_InOut_Read.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkIsCopy_InOut_Read.Name, chkIsCopy_InOut_Read.LabelText);
            this.chkShowBeginEnd.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkShowBeginEnd.Name, chkShowBeginEnd.LabelText);
            this.chkIsGetDataByMonth.LabelText = garreriaMain.ResourceManager.GetLocalizedText(chkIsGetDataByMonth.Name, chkIsGetDataByMonth.LabelText);
            this.dayFromDate.DateTime.EditValue = day_start;
            this.dayToDate.DateTime.EditValue = day_end;
            chkIsGetDataByMonth.CheckBox.Checked = true;
            chkShowBeginEnd.CheckBox.Checked = false;
            chkCal_InOut_Show.CheckBox.Checked = false;
            chkIsCopy_InOut_Read.CheckBox.Checked = false;
            this.chkIsRunSQL.CheckBox.Checked = false;

            // Checked states are cleared before the boxes are hidden, so a hidden box reports
            // false to btnOK_Click.
            this.chkCal_InOut_Show.Visible = isCal_InOut_Show;
            this.chkIsCopy_InOut_Read.Visible = isCopy_InOut_Read;
            this.LoadLayout(ftsmain);
        }

        /// <summary>
        /// Reads the dates and month flag first and refuses an inverted range only in month mode.
        /// Example: a period starting tomorrow gives From as tomorrow and To as today, so the
        /// message is shown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Convert.ToDateTime turns a null editor value into DateTime.MinValue.
            this.Start_day = Convert.ToDateTime(this.dayFromDate.DateTime.EditValue);
            this.End_day = Convert.ToDateTime(this.dayToDate.DateTime.EditValue);
            //CheckBox theo tháng
            this.IsGetDataByMonth = this.chkIsGetDataByMonth.CheckBox.Checked;
            // In month mode OK is refused when the start date falls after the capped end date. The
            // message is shown and the dialog stays open with no result fields beyond the dates
            // and month flag updated.
            if (this.IsGetDataByMonth && Start_day.CompareTo(End_day) > 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(garreriaMain.MsgManager.Localize(ResourceStringCodes.Report_THONGBAO_NGAYBATDAU_KPHAILONHONNGAYHIENTAI));
                return;
            }

            // Range mode has no ordering check, so a start after the end reaches the caller as
            // entered.
            this.IsCal_InOut_Show = this.chkCal_InOut_Show.CheckBox.Checked;
            this.IsCopy_InOut_Read = this.chkIsCopy_InOut_Read.CheckBox.Checked;

            this.IsRunSQL = this.chkIsRunSQL.CheckBox.Checked;

            this.GetAll = this.rdoAll.Checked;
            this.GetEmployee = this.rdoEmployee.Checked;
            this.GetOrganization = this.rdoOrganization.Checked;

            // Setting DialogResult on a modally shown form closes it and makes ShowDialog return
            // OK.
            base.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Turning month mode on clears begin/end, disables the date group and loads the period
        /// dates. Turning it off checks begin/end and enables the group.
        /// </summary>
        private void chkIsGetDataByMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIsGetDataByMonth.CheckBox.Checked)
            {
                this.chkShowBeginEnd.CheckBox.Checked = false;
                this.fftsGroupBox1.Enabled = false;
                this.dayFromDate.DateTime.EditValue = this.mperiod.DayStart;
                DateTime day_end =  this.mperiod.DayEnd;
                // The end date is capped at today. Example: for a period from day 1 to day 31
                // viewed on day 15, To becomes day 15; viewed after day 31, it stays day 31.
                if (day_end.CompareTo(DateTime.Today) <= 0)
                {
                    this.dayToDate.DateTime.EditValue = this.mperiod.DayEnd;
                }
                else
                {
                    this.dayToDate.DateTime.EditValue = DateTime.Today;
                }
            }
            else
            {
                this.chkShowBeginEnd.CheckBox.Checked = true;
                this.fftsGroupBox1.Enabled = true;
            }

        }

        /// <summary>
        /// Mirrors the month handler, so unchecking begin/end re-checks month mode, and the period
        /// dates are reloaded if that handler fires.
        /// </summary>
        private void chkShowBeginEnd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkShowBeginEnd.CheckBox.Checked)
            {
                this.chkIsGetDataByMonth.CheckBox.Checked = false;
                this.fftsGroupBox1.Enabled = true;
            }
            else
            {
                this.chkIsGetDataByMonth.CheckBox.Checked = true;
                this.fftsGroupBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Each radio handler clears the other two only when its own button becomes checked, so the
        /// unchecking events it triggers do nothing further.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoAll.Checked)
            {
                this.rdoEmployee.Checked = false;
                this.rdoOrganization.Checked = false;
            }
        }

        private void rdoOrganization_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoOrganization.Checked)
            {
                this.rdoEmployee.Checked = false;
                this.rdoAll.Checked = false;
            }
        }

        private void rdoEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoEmployee.Checked)
            {
                this.rdoOrganization.Checked = false;
                this.rdoAll.Checked = false;
            }
        }

        /// <summary>
        /// The in/out calculation and copy options exclude each other, but both may stay unchecked
        /// because unchecking one leaves the other alone.
        /// </summary>
        private void chkCal_InOut_Show_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkCal_InOut_Show.CheckBox.Checked)
            {
                this.chkIsCopy_InOut_Read.CheckBox.Checked = false;
            }
        }

        private void chkIsCopy_InOut_Read_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIsCopy_InOut_Read.CheckBox.Checked)
            {
                this.chkCal_InOut_Show.CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Passes a fixed point and the main object to the base form's FormCustomization.
        /// </summary>
        private void fftsButton1_Click(object sender, EventArgs e)
        {
            base.FormCustomization(new Point(3, 28), garreriaMain);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the handlers; layout values and texts come
        /// from IntConstants and StringTable, and the constructors then override the labels and
        /// checked states.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmTypeData));
            this.chkIsGetDataByMonth = new GARRERIACheckCom();
            this.chkShowBeginEnd = new GARRERIACheckCom();
            this.btnCancel = new GARRERIAButton();
            this.btnOK = new GARRERIAButton();
            this.rdoAll = new GARRERIARadioButton();
            this.rdoOrganization = new GARRERIARadioButton();
            this.rdoEmployee = new GARRERIARadioButton();
            this.grpGetObject = new GARRERIAGroupBox();
            this.txtMessage = new GARRERIATextCom();
            this.grpOption = new GARRERIAGroupBox();
            this.chkIsRunSQL = new GARRERIACheckCom();
            this.fftsGroupBox1 = new GARRERIAGroupBox();
            this.dayFromDate = new GARRERIADateCom();
            this.dayToDate = new GARRERIADateCom();
            this.chkIsCopy_InOut_Read = new GARRERIACheckCom();
            this.chkCal_InOut_Show = new GARRERIACheckCom();
            this.grpDay = new GARRERIAGroupBox();
            this.fftsButton1 = new GARRERIAButton();
            ((ISupportInitialize)(this.grpGetObject)).BeginInit();
            this.grpGetObject.SuspendLayout();
            ((ISupportInitialize)(this.grpOption)).BeginInit();
            this.grpOption.SuspendLayout();
            ((ISupportInitialize)(this.fftsGroupBox1)).BeginInit();
            this.fftsGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.grpDay)).BeginInit();
            this.grpDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkIsGetDataByMonth
            // 
            this.chkIsGetDataByMonth.BackColor = Color.Transparent;
            this.chkIsGetDataByMonth.HelpText = "";
            this.chkIsGetDataByMonth.LabelLenght = IntConstants.Get(326880);
            this.chkIsGetDataByMonth.LabelText = StringTable.Get(754380);
            this.chkIsGetDataByMonth.Location = new Point(IntConstants.Get(326884), IntConstants.Get(326888));
            this.chkIsGetDataByMonth.Name = StringTable.Get(754435);
            this.chkIsGetDataByMonth.Size = new Size(IntConstants.Get(326892), IntConstants.Get(326896));
            this.chkIsGetDataByMonth.TabIndex = IntConstants.Get(326900);
            this.chkIsGetDataByMonth.Text = StringTable.Get(754380);
            this.chkIsGetDataByMonth.CheckedChanged += new EventHandler(this.chkIsGetDataByMonth_CheckedChanged);
            // 
            // chkShowBeginEnd
            // 
            this.chkShowBeginEnd.BackColor = Color.Transparent;
            this.chkShowBeginEnd.HelpText = "";
            this.chkShowBeginEnd.LabelLenght = IntConstants.Get(326904);
            this.chkShowBeginEnd.LabelText = StringTable.Get(754464);
            this.chkShowBeginEnd.Location = new Point(IntConstants.Get(326908), IntConstants.Get(326912));
            this.chkShowBeginEnd.Name = StringTable.Get(754517);
            this.chkShowBeginEnd.Size = new Size(IntConstants.Get(326916), IntConstants.Get(326920));
            this.chkShowBeginEnd.TabIndex = IntConstants.Get(326924);
            this.chkShowBeginEnd.Text = StringTable.Get(754464);
            this.chkShowBeginEnd.CheckedChanged += new EventHandler(this.chkShowBeginEnd_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = (Image)resources.GetObject(StringTable.Get(29796));
            this.btnCancel.Location = new Point(IntConstants.Get(326928), IntConstants.Get(326932));
            this.btnCancel.Name = StringTable.Get(29355);
            this.btnCancel.Size = new Size(IntConstants.Get(326936), IntConstants.Get(326940));
            this.btnCancel.TabIndex = IntConstants.Get(326944);
            this.btnCancel.Text = StringTable.Get(13384);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = (Image)resources.GetObject(StringTable.Get(29827));
            this.btnOK.Location = new Point(IntConstants.Get(326948), IntConstants.Get(326952));
            this.btnOK.Name = StringTable.Get(29423);
            this.btnOK.Size = new Size(IntConstants.Get(326956), IntConstants.Get(326960));
            this.btnOK.TabIndex = IntConstants.Get(326964);
            this.btnOK.Text = StringTable.Get(29434);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = IntConstants.Get(326968) != 0;
            this.rdoAll.Checked = IntConstants.Get(326972) != 0;
            this.rdoAll.HelpText = "";
            this.rdoAll.Location = new Point(IntConstants.Get(326976), IntConstants.Get(326980));
            this.rdoAll.Name = StringTable.Get(374758);
            this.rdoAll.Size = new Size(IntConstants.Get(326984), IntConstants.Get(326988));
            this.rdoAll.TabIndex = IntConstants.Get(326992);
            this.rdoAll.TabStop = IntConstants.Get(326996) != 0;
            this.rdoAll.Text = StringTable.Get(27962);
            this.rdoAll.UseVisualStyleBackColor = IntConstants.Get(327000) != 0;
            this.rdoAll.CheckedChanged += new EventHandler(this.rdoAll_CheckedChanged);
            // 
            // rdoOrganization
            // 
            this.rdoOrganization.AutoSize = IntConstants.Get(327004) != 0;
            this.rdoOrganization.HelpText = "";
            this.rdoOrganization.Location = new Point(IntConstants.Get(327008), IntConstants.Get(327012));
            this.rdoOrganization.Name = StringTable.Get(754196);
            this.rdoOrganization.Size = new Size(IntConstants.Get(327016), IntConstants.Get(327020));
            this.rdoOrganization.TabIndex = IntConstants.Get(327024);
            this.rdoOrganization.Text = StringTable.Get(754225);
            this.rdoOrganization.UseVisualStyleBackColor = IntConstants.Get(327028) != 0;
            this.rdoOrganization.CheckedChanged += new EventHandler(this.rdoOrganization_CheckedChanged);
            // 
            // rdoEmployee
            // 
            this.rdoEmployee.AutoSize = IntConstants.Get(327032) != 0;
            this.rdoEmployee.HelpText = "";
            this.rdoEmployee.Location = new Point(IntConstants.Get(327036), IntConstants.Get(327040));
            this.rdoEmployee.Name = StringTable.Get(374800);
            this.rdoEmployee.Size = new Size(IntConstants.Get(327044), IntConstants.Get(327048));
            this.rdoEmployee.TabIndex = IntConstants.Get(327052);
            this.rdoEmployee.Text = StringTable.Get(374589);
            this.rdoEmployee.UseVisualStyleBackColor = IntConstants.Get(327056) != 0;
            this.rdoEmployee.CheckedChanged += new EventHandler(this.rdoEmployee_CheckedChanged);
            // 
            // grpGetObject
            // 
            this.grpGetObject.Controls.Add(this.txtMessage);
            this.grpGetObject.Controls.Add(this.rdoOrganization);
            this.grpGetObject.Controls.Add(this.rdoEmployee);
            this.grpGetObject.Controls.Add(this.rdoAll);
            this.grpGetObject.Dock = (DockStyle)IntConstants.Get(327060);
            this.grpGetObject.Location = new Point(IntConstants.Get(327064), IntConstants.Get(327068));
            this.grpGetObject.Name = StringTable.Get(374821);
            this.grpGetObject.Size = new Size(IntConstants.Get(327072), IntConstants.Get(327076));
            this.grpGetObject.TabIndex = IntConstants.Get(327080);
            this.grpGetObject.Text = StringTable.Get(374723);
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = Color.Transparent;
            this.txtMessage.CharacterCasing = (CharacterCasing)IntConstants.Get(327084);
            this.txtMessage.DisableBackColor = Color.WhiteSmoke;
            this.txtMessage.HelpText = "";
            this.txtMessage.LabelLength = IntConstants.Get(327088);
            this.txtMessage.LabelText = "";
            this.txtMessage.Location = new Point(IntConstants.Get(327092), IntConstants.Get(327096));
            this.txtMessage.Name = StringTable.Get(777106);
            this.txtMessage.Size = new Size(IntConstants.Get(327100), IntConstants.Get(327104));
            this.txtMessage.TabIndex = IntConstants.Get(327108);
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.chkIsRunSQL);
            this.grpOption.Controls.Add(this.fftsGroupBox1);
            this.grpOption.Controls.Add(this.chkIsCopy_InOut_Read);
            this.grpOption.Controls.Add(this.chkIsGetDataByMonth);
            this.grpOption.Controls.Add(this.chkShowBeginEnd);
            this.grpOption.Controls.Add(this.chkCal_InOut_Show);
            this.grpOption.Dock = (DockStyle)IntConstants.Get(327112);
            this.grpOption.Location = new Point(IntConstants.Get(327116), IntConstants.Get(327120));
            this.grpOption.Name = StringTable.Get(729430);
            this.grpOption.Size = new Size(IntConstants.Get(327124), IntConstants.Get(327128));
            this.grpOption.TabIndex = IntConstants.Get(327132);
            this.grpOption.Text = StringTable.Get(754335);
            // 
            // chkIsRunSQL
            // 
            this.chkIsRunSQL.BackColor = Color.Transparent;
            this.chkIsRunSQL.HelpText = "";
            this.chkIsRunSQL.LabelLenght = IntConstants.Get(327136);
            this.chkIsRunSQL.LabelText = StringTable.Get(777121);
            this.chkIsRunSQL.Location = new Point(IntConstants.Get(327140), IntConstants.Get(327144));
            this.chkIsRunSQL.Name = StringTable.Get(777146);
            this.chkIsRunSQL.Size = new Size(IntConstants.Get(327148), IntConstants.Get(327152));
            this.chkIsRunSQL.TabIndex = IntConstants.Get(327156);
            this.chkIsRunSQL.Text = StringTable.Get(777121);
            // 
            // fftsGroupBox1
            // 
            this.fftsGroupBox1.Controls.Add(this.dayFromDate);
            this.fftsGroupBox1.Controls.Add(this.dayToDate);
            this.fftsGroupBox1.Location = new Point(IntConstants.Get(327160), IntConstants.Get(327164));
            this.fftsGroupBox1.Name = StringTable.Get(754260);
            this.fftsGroupBox1.Size = new Size(IntConstants.Get(327168), IntConstants.Get(327172));
            this.fftsGroupBox1.TabIndex = IntConstants.Get(327176);
            // 
            // dayFromDate
            // 
            this.dayFromDate.BackColor = Color.Transparent;
            this.dayFromDate.DisableBackColor = Color.WhiteSmoke;
            this.dayFromDate.HelpText = "";
            this.dayFromDate.IsChanged = IntConstants.Get(327180) != 0;
            this.dayFromDate.LabelLength = IntConstants.Get(327184);
            this.dayFromDate.LabelText = StringTable.Get(188169);
            this.dayFromDate.Location = new Point(IntConstants.Get(327188), IntConstants.Get(327192));
            this.dayFromDate.Name = StringTable.Get(754289);
            this.dayFromDate.Size = new Size(IntConstants.Get(327196), IntConstants.Get(327200));
            this.dayFromDate.TabIndex = IntConstants.Get(327204);
            this.dayFromDate.Text = StringTable.Get(188169);
            // 
            // dayToDate
            // 
            this.dayToDate.BackColor = Color.Transparent;
            this.dayToDate.DisableBackColor = Color.WhiteSmoke;
            this.dayToDate.HelpText = "";
            this.dayToDate.IsChanged = IntConstants.Get(327208) != 0;
            this.dayToDate.LabelLength = IntConstants.Get(327212);
            this.dayToDate.LabelText = StringTable.Get(188184);
            this.dayToDate.Location = new Point(IntConstants.Get(327216), IntConstants.Get(327220));
            this.dayToDate.Name = StringTable.Get(754314);
            this.dayToDate.Size = new Size(IntConstants.Get(327224), IntConstants.Get(327228));
            this.dayToDate.TabIndex = IntConstants.Get(327232);
            this.dayToDate.Text = StringTable.Get(188184);
            // 
            // chkIsCopy_InOut_Read
            // 
            this.chkIsCopy_InOut_Read.BackColor = Color.Transparent;
            this.chkIsCopy_InOut_Read.HelpText = "";
            this.chkIsCopy_InOut_Read.LabelLenght = IntConstants.Get(327236);
            this.chkIsCopy_InOut_Read.LabelText = StringTable.Get(777163);
            this.chkIsCopy_InOut_Read.Location = new Point(IntConstants.Get(327240), IntConstants.Get(327244));
            this.chkIsCopy_InOut_Read.Name = StringTable.Get(777196);
            this.chkIsCopy_InOut_Read.Size = new Size(IntConstants.Get(327248), IntConstants.Get(327252));
            this.chkIsCopy_InOut_Read.TabIndex = IntConstants.Get(327256);
            this.chkIsCopy_InOut_Read.Text = StringTable.Get(777163);
            this.chkIsCopy_InOut_Read.CheckedChanged += new EventHandler(this.chkIsCopy_InOut_Read_CheckedChanged);
            // 
            // chkCal_InOut_Show
            // 
            this.chkCal_InOut_Show.BackColor = Color.Transparent;
            this.chkCal_InOut_Show.HelpText = "";
            this.chkCal_InOut_Show.LabelLenght = IntConstants.Get(327260);
            this.chkCal_InOut_Show.LabelText = StringTable.Get(777231);
            this.chkCal_InOut_Show.Location = new Point(IntConstants.Get(327264), IntConstants.Get(327268));
            this.chkCal_InOut_Show.Name = StringTable.Get(777306);
            this.chkCal_InOut_Show.Size = new Size(IntConstants.Get(327272), IntConstants.Get(327276));
            this.chkCal_InOut_Show.TabIndex = IntConstants.Get(327280);
            this.chkCal_InOut_Show.Text = StringTable.Get(777231);
            this.chkCal_InOut_Show.CheckedChanged += new EventHandler(this.chkCal_InOut_Show_CheckedChanged);
            // 
            // grpDay
            // 
            this.grpDay.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(327284);
            this.grpDay.Controls.Add(this.fftsButton1);
            this.grpDay.Controls.Add(this.btnCancel);
            this.grpDay.Controls.Add(this.btnOK);
            this.grpDay.Dock = (DockStyle)IntConstants.Get(327288);
            this.grpDay.Location = new Point(IntConstants.Get(327292), IntConstants.Get(327296));
            this.grpDay.Name = StringTable.Get(29281);
            this.grpDay.Size = new Size(IntConstants.Get(327300), IntConstants.Get(327304));
            this.grpDay.TabIndex = IntConstants.Get(327308);
            this.grpDay.Text = StringTable.Get(2543);
            // 
            // fftsButton1
            // 
            this.fftsButton1.HelpText = "";
            this.fftsButton1.Image = (Image)resources.GetObject(StringTable.Get(289728));
            this.fftsButton1.Location = new Point(IntConstants.Get(327312), IntConstants.Get(327316));
            this.fftsButton1.Name = StringTable.Get(94905);
            this.fftsButton1.Size = new Size(IntConstants.Get(327320), IntConstants.Get(327324));
            this.fftsButton1.TabIndex = IntConstants.Get(327328);
            this.fftsButton1.ToolTip = StringTable.Get(94924);
            this.fftsButton1.Click += new EventHandler(this.fftsButton1_Click);
            // 
            // FrmTypeData
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(327332), IntConstants.FloatResources(327336));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(327340);
            this.ClientSize = new Size(IntConstants.Get(327344), IntConstants.Get(327348));
            this.ControlBox = IntConstants.Get(327352) != 0;
            this.Controls.Add(this.grpOption);
            this.Controls.Add(this.grpDay);
            this.Controls.Add(this.grpGetObject);
            this.FormBorderStyle = (FormBorderStyle)IntConstants.Get(327356);
            this.Name = StringTable.Get(777341);
            this.StartPosition = (FormStartPosition)IntConstants.Get(327360);
            this.Text = StringTable.Get(777364);
            ((ISupportInitialize)(this.grpGetObject)).EndInit();
            this.grpGetObject.ResumeLayout(IntConstants.Get(327364) != 0);
            this.grpGetObject.PerformLayout();
            ((ISupportInitialize)(this.grpOption)).EndInit();
            this.grpOption.ResumeLayout(IntConstants.Get(327368) != 0);
            ((ISupportInitialize)(this.fftsGroupBox1)).EndInit();
            this.fftsGroupBox1.ResumeLayout(IntConstants.Get(327372) != 0);
            ((ISupportInitialize)(this.grpDay)).EndInit();
            this.grpDay.ResumeLayout(IntConstants.Get(327376) != 0);
            this.ResumeLayout(IntConstants.Get(327380) != 0);
        }
    }
}
