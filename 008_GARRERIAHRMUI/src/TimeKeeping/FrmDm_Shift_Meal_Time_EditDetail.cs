/*
 * Provides the edit form for a single shift meal-time record. The constructor first stores whether
 * the record is new, the parent list form and the record id. It then builds the controls, binds
 * nine editors to columns of DataObject's table, applies an hour:minute mask to four time editors
 * and fills the shift combo. Only after that does it start a new record or load the existing one
 * by id, so the row appears in editors that are already bound. The save-new toolbar button and the
 * shift combo are enabled only when the record is new.
 */
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using Resources;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmDm_Shift_Meal_Time_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIADateCom garreriaDateCom1;
        private GARRERIATextCom garreriaTextCom1;
        private GARRERIAComboCom garreriaComboCom1;
        private GARRERIACheckCom garreriaCheckCom1;
        private Panel panel1;
        private GARRERIACheckCom garreriaCheckCom2;
        private GARRERIAComboCom garreriaComboCom2;
        private GARRERIATextCom garreriaTextCom2;
        private GARRERIADateCom garreriaDateCom2;
        private Panel panel2;
        private Panel panel3;
        private GARRERIATextCom txtTimekeepingResult;
        private GARRERIADateCom dateEventTo;
        private GARRERIADateCom dateEventFrom;
        private GARRERIADateCom intervalBreakTimeTo;
        private GARRERIADateCom intervalBreakTimeFrom;
        private GARRERIACheckCom ckIncludeWork;
        private GARRERIAComboCom cbShift;
        private GARRERIATextCom textbox1;
        private GARRERIADateCom dateBreakTimeStarttime;

        //Creates a new instance of the form    
        public FrmDm_Shift_Meal_Time_EditDetail()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before any setup call, so later steps and
        /// the final branch see the right mode and id.
        /// </summary>
        public FrmDm_Shift_Meal_Time_EditDetail(GARRERIAMain ftsmain, FrmDataList frm,
            bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            ShortTime();
            SetControls();
            if (FlagNew == true)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        #region [Method]
        public override void BinControls()
        {
            // Each binding links an editor's EditValue to the column path built from the table
            // name. For example, table T gives "T.shi_id". The column part must exist in
            // DataObject.DataSet, or the binding cannot resolve.
            Binding bp = cbShift.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +
                ".shi_id");
            Binding bz = dateBreakTimeStarttime.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +
                ".break_time_starttime");
            Binding cj = intervalBreakTimeFrom.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +
                ".interval_breaktime_fromtime");
            Binding ct = intervalBreakTimeTo.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +
                ".interval_breaktime_totime");
            Binding dd = dateEventFrom.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +
                ".event_fromtime");
            Binding dn = dateEventTo.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +
                ".event_totime");
            Binding dx = textbox1.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +
                ".note");
            Binding eh = txtTimekeepingResult.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +
                ".desription");
            Binding er = ckIncludeWork.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +
                ".is_multi_site");
        }
        /// <summary>
        /// The "[HH][:][mm]" mask is also used as the display format, so a value shows as hours and
        /// minutes only, for example 13:05. This covers four of the time editors;
        /// dateBreakTimeStarttime keeps its own format.
        /// </summary>
        public void ShortTime()
        {
            intervalBreakTimeFrom.DateTime.Properties.Mask.EditMask = "[HH][:][mm]";
            intervalBreakTimeFrom.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

            dateEventFrom.DateTime.Properties.Mask.EditMask = "[HH][:][mm]";
            dateEventFrom.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

            intervalBreakTimeTo.DateTime.Properties.Mask.EditMask = "[HH][:][mm]";
            intervalBreakTimeTo.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

            dateEventTo.DateTime.Properties.Mask.EditMask = "[HH][:][mm]";
            dateEventTo.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
        #endregion [Method]
        public override void LoadData()
        {
            // Creates the business object that supplies DataSet and TableName for the bindings and
            // the shift lookup.
            DataObject = new Dm_Shift_Meal_Time(GARRERIAMain, false);
        }

        public override void SetControls()
        {
            // Fills the shift combo from the dm_shift table keyed by shi_id and shows names only.
            cbShift.Set(GARRERIAMain, "shi_id", DataObject.DataSet, "dm_shift", "shi_id", (ComboComType.NameOnly), false);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Saving and starting another record is offered only while creating. When editing, the
            // button is hidden.
            if (FlagNew)
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // Runs after base.UpdateInfo, so this is the last Enabled value set here. The shift of
            // an existing record cannot be changed, while a new record must pick one.
            if (!FlagNew)
                cbShift.Enabled = false;
            else
                cbShift.Enabled = true;
        }
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through the shared lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-detail form type through the HRM-specific lookup instead.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose. The base class is disposed in
            // both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. panel3 holds the nine bound editors inside palMain, and panel2
        /// holds panel1 plus four controls that are never bound. Layout is suspended on every
        /// container until all sizes and positions are set, then resumed together.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaDateCom1 = new GARRERIADateCom();
            this.garreriaTextCom1 = new GARRERIATextCom();
            this.garreriaComboCom1 = new GARRERIAComboCom();
            this.garreriaCheckCom1 = new GARRERIACheckCom();
            this.panel1 = new Panel();
            this.garreriaCheckCom2 = new GARRERIACheckCom();
            this.garreriaComboCom2 = new GARRERIAComboCom();
            this.garreriaTextCom2 = new GARRERIATextCom();
            this.garreriaDateCom2 = new GARRERIADateCom();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.txtTimekeepingResult = new GARRERIATextCom();
            this.dateEventTo = new GARRERIADateCom();
            this.dateEventFrom = new GARRERIADateCom();
            this.intervalBreakTimeTo = new GARRERIADateCom();
            this.intervalBreakTimeFrom = new GARRERIADateCom();
            this.ckIncludeWork = new GARRERIACheckCom();
            this.cbShift = new GARRERIAComboCom();
            this.textbox1 = new GARRERIATextCom();
            this.dateBreakTimeStarttime = new GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(IntConstants.ReadInt(222560), IntConstants.ReadInt(222564));
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.panel3);
            this.palMain.Size = new Size(IntConstants.ReadInt(222568), IntConstants.ReadInt(222572));
            // 
            // garreriaDateCom1
            // 
            this.garreriaDateCom1.BackColor = Color.Transparent;
            this.garreriaDateCom1.DisableBackColor = Color.WhiteSmoke;
            this.garreriaDateCom1.HelpText = "";
            this.garreriaDateCom1.IsChanged = IntConstants.ReadInt(222576) != 0;
            this.garreriaDateCom1.LabelLength = IntConstants.ReadInt(222580);
            this.garreriaDateCom1.LabelText = StringTable.Get(628277);
            this.garreriaDateCom1.Location = new Point(IntConstants.ReadInt(222584), IntConstants.ReadInt(222588));
            this.garreriaDateCom1.Name = StringTable.Get(640046);
            this.garreriaDateCom1.Size = new Size(IntConstants.ReadInt(222592), IntConstants.ReadInt(222596));
            this.garreriaDateCom1.TabIndex = IntConstants.ReadInt(222600);
            this.garreriaDateCom1.Text = StringTable.Get(628277);
            // 
            // garreriaTextCom1
            // 
            this.garreriaTextCom1.BackColor = Color.Transparent;
            this.garreriaTextCom1.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(222604);
            this.garreriaTextCom1.DisableBackColor = Color.WhiteSmoke;
            this.garreriaTextCom1.HelpText = "";
            this.garreriaTextCom1.LabelLength = IntConstants.ReadInt(222608);
            this.garreriaTextCom1.LabelText = StringTable.Get(640063);
            this.garreriaTextCom1.Location = new Point(IntConstants.ReadInt(222612), IntConstants.ReadInt(222616));
            this.garreriaTextCom1.Name = StringTable.Get(640078);
            this.garreriaTextCom1.Size = new Size(IntConstants.ReadInt(222620), IntConstants.ReadInt(222624));
            this.garreriaTextCom1.TabIndex = IntConstants.ReadInt(222628);
            this.garreriaTextCom1.Text = StringTable.Get(640063);
            // 
            // garreriaComboCom1
            // 
            this.garreriaComboCom1.BackColor = Color.Transparent;
            this.garreriaComboCom1.DisableBackColor = Color.WhiteSmoke;
            this.garreriaComboCom1.HelpText = "";
            this.garreriaComboCom1.IsChanged = IntConstants.ReadInt(222632) != 0;
            this.garreriaComboCom1.LabelLength = IntConstants.ReadInt(222636);
            this.garreriaComboCom1.LabelText = StringTable.Get(640107);
            this.garreriaComboCom1.Location = new Point(IntConstants.ReadInt(222640), IntConstants.ReadInt(222644));
            this.garreriaComboCom1.Name = StringTable.Get(640130);
            this.garreriaComboCom1.Size = new Size(IntConstants.ReadInt(222648), IntConstants.ReadInt(222652));
            this.garreriaComboCom1.TabIndex = IntConstants.ReadInt(222656);
            this.garreriaComboCom1.Text = StringTable.Get(640107);
            // 
            // garreriaCheckCom1
            // 
            this.garreriaCheckCom1.BackColor = Color.Transparent;
            this.garreriaCheckCom1.HelpText = "";
            this.garreriaCheckCom1.LabelLenght = IntConstants.ReadInt(222660);
            this.garreriaCheckCom1.LabelText = StringTable.Get(8678);
            this.garreriaCheckCom1.Location = new Point(IntConstants.ReadInt(222664), IntConstants.ReadInt(222668));
            this.garreriaCheckCom1.Name = StringTable.Get(640159);
            this.garreriaCheckCom1.Size = new Size(IntConstants.ReadInt(222672), IntConstants.ReadInt(222676));
            this.garreriaCheckCom1.TabIndex = IntConstants.ReadInt(222680);
            this.garreriaCheckCom1.Text = StringTable.Get(8678);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = (BorderStyle)IntConstants.ReadInt(222684);
            this.panel1.Controls.Add(this.garreriaCheckCom2);
            this.panel1.Controls.Add(this.garreriaComboCom2);
            this.panel1.Controls.Add(this.garreriaTextCom2);
            this.panel1.Controls.Add(this.garreriaDateCom2);
            this.panel1.Location = new Point(IntConstants.ReadInt(222688), IntConstants.ReadInt(222692));
            this.panel1.Name = StringTable.Get(640190);
            this.panel1.Size = new Size(IntConstants.ReadInt(222696), IntConstants.ReadInt(222700));
            this.panel1.TabIndex = IntConstants.ReadInt(222704);
            // 
            // garreriaCheckCom2
            // 
            this.garreriaCheckCom2.BackColor = Color.Transparent;
            this.garreriaCheckCom2.HelpText = "";
            this.garreriaCheckCom2.LabelLenght = IntConstants.ReadInt(222708);
            this.garreriaCheckCom2.LabelText = StringTable.Get(8678);
            this.garreriaCheckCom2.Location = new Point(IntConstants.ReadInt(222712), IntConstants.ReadInt(222716));
            this.garreriaCheckCom2.Name = StringTable.Get(640203);
            this.garreriaCheckCom2.Size = new Size(IntConstants.ReadInt(222720), IntConstants.ReadInt(222724));
            this.garreriaCheckCom2.TabIndex = IntConstants.ReadInt(222728);
            this.garreriaCheckCom2.Text = StringTable.Get(8678);
            // 
            // garreriaComboCom2
            // 
            this.garreriaComboCom2.BackColor = Color.Transparent;
            this.garreriaComboCom2.DisableBackColor = Color.WhiteSmoke;
            this.garreriaComboCom2.HelpText = "";
            this.garreriaComboCom2.IsChanged = IntConstants.ReadInt(222732) != 0;
            this.garreriaComboCom2.LabelLength = IntConstants.ReadInt(222736);
            this.garreriaComboCom2.LabelText = StringTable.Get(640107);
            this.garreriaComboCom2.Location = new Point(IntConstants.ReadInt(222740), IntConstants.ReadInt(222744));
            this.garreriaComboCom2.Name = StringTable.Get(640228);
            this.garreriaComboCom2.Size = new Size(IntConstants.ReadInt(222748), IntConstants.ReadInt(222752));
            this.garreriaComboCom2.TabIndex = IntConstants.ReadInt(222756);
            this.garreriaComboCom2.Text = StringTable.Get(640107);
            // 
            // garreriaTextCom2
            // 
            this.garreriaTextCom2.BackColor = Color.Transparent;
            this.garreriaTextCom2.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(222760);
            this.garreriaTextCom2.DisableBackColor = Color.WhiteSmoke;
            this.garreriaTextCom2.HelpText = "";
            this.garreriaTextCom2.LabelLength = IntConstants.ReadInt(222764);
            this.garreriaTextCom2.LabelText = StringTable.Get(640063);
            this.garreriaTextCom2.Location = new Point(IntConstants.ReadInt(222768), IntConstants.ReadInt(222772));
            this.garreriaTextCom2.Name = StringTable.Get(640253);
            this.garreriaTextCom2.Size = new Size(IntConstants.ReadInt(222776), IntConstants.ReadInt(222780));
            this.garreriaTextCom2.TabIndex = IntConstants.ReadInt(222784);
            this.garreriaTextCom2.Text = StringTable.Get(640063);
            // 
            // garreriaDateCom2
            // 
            this.garreriaDateCom2.BackColor = Color.Transparent;
            this.garreriaDateCom2.DisableBackColor = Color.WhiteSmoke;
            this.garreriaDateCom2.HelpText = "";
            this.garreriaDateCom2.IsChanged = IntConstants.ReadInt(222788) != 0;
            this.garreriaDateCom2.LabelLength = IntConstants.ReadInt(222792);
            this.garreriaDateCom2.LabelText = StringTable.Get(628277);
            this.garreriaDateCom2.Location = new Point(IntConstants.ReadInt(222796), IntConstants.ReadInt(222800));
            this.garreriaDateCom2.Name = StringTable.Get(640276);
            this.garreriaDateCom2.Size = new Size(IntConstants.ReadInt(222804), IntConstants.ReadInt(222808));
            this.garreriaDateCom2.TabIndex = IntConstants.ReadInt(222812);
            this.garreriaDateCom2.Text = StringTable.Get(628277);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = (BorderStyle)IntConstants.ReadInt(222816);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.garreriaCheckCom1);
            this.panel2.Controls.Add(this.garreriaComboCom1);
            this.panel2.Controls.Add(this.garreriaTextCom1);
            this.panel2.Controls.Add(this.garreriaDateCom1);
            this.panel2.Location = new Point(IntConstants.ReadInt(222820), IntConstants.ReadInt(222824));
            this.panel2.Name = StringTable.Get(640299);
            this.panel2.Size = new Size(IntConstants.ReadInt(222828), IntConstants.ReadInt(222832));
            this.panel2.TabIndex = IntConstants.ReadInt(222836);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = (BorderStyle)IntConstants.ReadInt(222840);
            this.panel3.Controls.Add(this.txtTimekeepingResult);
            this.panel3.Controls.Add(this.dateEventTo);
            this.panel3.Controls.Add(this.dateEventFrom);
            this.panel3.Controls.Add(this.intervalBreakTimeTo);
            this.panel3.Controls.Add(this.intervalBreakTimeFrom);
            this.panel3.Controls.Add(this.ckIncludeWork);
            this.panel3.Controls.Add(this.cbShift);
            this.panel3.Controls.Add(this.textbox1);
            this.panel3.Controls.Add(this.dateBreakTimeStarttime);
            this.panel3.Location = new Point(IntConstants.ReadInt(222844), IntConstants.ReadInt(222848));
            this.panel3.Name = StringTable.Get(640312);
            this.panel3.Size = new Size(IntConstants.ReadInt(222852), IntConstants.ReadInt(222856));
            this.panel3.TabIndex = IntConstants.ReadInt(222860);
            // 
            // txtTimekeepingResult
            // 
            this.txtTimekeepingResult.BackColor = Color.Transparent;
            this.txtTimekeepingResult.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(222864);
            this.txtTimekeepingResult.DisableBackColor = Color.WhiteSmoke;
            this.txtTimekeepingResult.HelpText = "";
            this.txtTimekeepingResult.LabelLength = IntConstants.ReadInt(222868);
            this.txtTimekeepingResult.LabelText = StringTable.Get(640325);
            this.txtTimekeepingResult.Location = new Point(IntConstants.ReadInt(222872), IntConstants.ReadInt(222876));
            this.txtTimekeepingResult.Name = StringTable.Get(640340);
            this.txtTimekeepingResult.Size = new Size(IntConstants.ReadInt(222880), IntConstants.ReadInt(222884));
            this.txtTimekeepingResult.TabIndex = IntConstants.ReadInt(222888);
            this.txtTimekeepingResult.Text = StringTable.Get(640325);
            // 
            // dateEventTo
            // 
            this.dateEventTo.BackColor = Color.Transparent;
            this.dateEventTo.DisableBackColor = Color.WhiteSmoke;
            this.dateEventTo.HelpText = "";
            this.dateEventTo.IsChanged = IntConstants.ReadInt(222892) != 0;
            this.dateEventTo.LabelLength = IntConstants.ReadInt(222896);
            this.dateEventTo.LabelText = StringTable.Get(640371);
            this.dateEventTo.Location = new Point(IntConstants.ReadInt(222900), IntConstants.ReadInt(222904));
            this.dateEventTo.Name = StringTable.Get(640406);
            this.dateEventTo.Size = new Size(IntConstants.ReadInt(222908), IntConstants.ReadInt(222912));
            this.dateEventTo.TabIndex = IntConstants.ReadInt(222916);
            this.dateEventTo.Text = StringTable.Get(640371);
            // 
            // dateEventFrom
            // 
            this.dateEventFrom.BackColor = Color.Transparent;
            this.dateEventFrom.DisableBackColor = Color.WhiteSmoke;
            this.dateEventFrom.HelpText = "";
            this.dateEventFrom.IsChanged = IntConstants.ReadInt(222920) != 0;
            this.dateEventFrom.LabelLength = IntConstants.ReadInt(222924);
            this.dateEventFrom.LabelText = StringTable.Get(640431);
            this.dateEventFrom.Location = new Point(IntConstants.ReadInt(222928), IntConstants.ReadInt(222932));
            this.dateEventFrom.Name = StringTable.Get(640464);
            this.dateEventFrom.Size = new Size(IntConstants.ReadInt(222936), IntConstants.ReadInt(222940));
            this.dateEventFrom.TabIndex = IntConstants.ReadInt(222944);
            this.dateEventFrom.Text = StringTable.Get(640431);
            // 
            // intervalBreakTimeTo
            // 
            this.intervalBreakTimeTo.BackColor = Color.Transparent;
            this.intervalBreakTimeTo.DisableBackColor = Color.WhiteSmoke;
            this.intervalBreakTimeTo.HelpText = "";
            this.intervalBreakTimeTo.IsChanged = IntConstants.ReadInt(222948) != 0;
            this.intervalBreakTimeTo.LabelLength = IntConstants.ReadInt(222952);
            this.intervalBreakTimeTo.LabelText = StringTable.Get(640493);
            this.intervalBreakTimeTo.Location = new Point(IntConstants.ReadInt(222956), IntConstants.ReadInt(222960));
            this.intervalBreakTimeTo.Name = StringTable.Get(640528);
            this.intervalBreakTimeTo.Size = new Size(IntConstants.ReadInt(222964), IntConstants.ReadInt(222968));
            this.intervalBreakTimeTo.TabIndex = IntConstants.ReadInt(222972);
            this.intervalBreakTimeTo.Text = StringTable.Get(640493);
            // 
            // intervalBreakTimeFrom
            // 
            this.intervalBreakTimeFrom.BackColor = Color.Transparent;
            this.intervalBreakTimeFrom.DisableBackColor = Color.WhiteSmoke;
            this.intervalBreakTimeFrom.HelpText = "";
            this.intervalBreakTimeFrom.IsChanged = IntConstants.ReadInt(222976) != 0;
            this.intervalBreakTimeFrom.LabelLength = IntConstants.ReadInt(222980);
            this.intervalBreakTimeFrom.LabelText = StringTable.Get(640553);
            this.intervalBreakTimeFrom.Location = new Point(IntConstants.ReadInt(222984), IntConstants.ReadInt(222988));
            this.intervalBreakTimeFrom.Name = StringTable.Get(640586);
            this.intervalBreakTimeFrom.Size = new Size(IntConstants.ReadInt(222992), IntConstants.ReadInt(222996));
            this.intervalBreakTimeFrom.TabIndex = IntConstants.ReadInt(223000);
            this.intervalBreakTimeFrom.Text = StringTable.Get(640553);
            // 
            // ckIncludeWork
            // 
            this.ckIncludeWork.BackColor = Color.Transparent;
            this.ckIncludeWork.HelpText = "";
            this.ckIncludeWork.LabelLenght = IntConstants.ReadInt(223004);
            this.ckIncludeWork.LabelText = StringTable.Get(8678);
            this.ckIncludeWork.Location = new Point(IntConstants.ReadInt(223008), IntConstants.ReadInt(223012));
            this.ckIncludeWork.Name = StringTable.Get(640615);
            this.ckIncludeWork.Size = new Size(IntConstants.ReadInt(223016), IntConstants.ReadInt(223020));
            this.ckIncludeWork.TabIndex = IntConstants.ReadInt(223024);
            this.ckIncludeWork.Text = StringTable.Get(8678);
            // 
            // cbShift
            // 
            this.cbShift.BackColor = Color.Transparent;
            this.cbShift.DisableBackColor = Color.WhiteSmoke;
            this.cbShift.HelpText = "";
            this.cbShift.IsChanged = IntConstants.ReadInt(223028) != 0;
            this.cbShift.LabelLength = IntConstants.ReadInt(223032);
            this.cbShift.LabelText = StringTable.Get(640634);
            this.cbShift.Location = new Point(IntConstants.ReadInt(223036), IntConstants.ReadInt(223040));
            this.cbShift.Name = StringTable.Get(640645);
            this.cbShift.Size = new Size(IntConstants.ReadInt(223044), IntConstants.ReadInt(223048));
            this.cbShift.TabIndex = IntConstants.ReadInt(223052);
            this.cbShift.Text = StringTable.Get(640634);
            // 
            // textbox1
            // 
            this.textbox1.BackColor = Color.Transparent;
            this.textbox1.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(223056);
            this.textbox1.DisableBackColor = Color.WhiteSmoke;
            this.textbox1.HelpText = "";
            this.textbox1.LabelLength = IntConstants.ReadInt(223060);
            this.textbox1.LabelText = StringTable.Get(8800);
            this.textbox1.Location = new Point(IntConstants.ReadInt(223064), IntConstants.ReadInt(223068));
            this.textbox1.Name = StringTable.Get(640670);
            this.textbox1.Size = new Size(IntConstants.ReadInt(223072), IntConstants.ReadInt(223076));
            this.textbox1.TabIndex = IntConstants.ReadInt(223080);
            this.textbox1.Text = StringTable.Get(8800);
            // 
            // dateBreakTimeStarttime
            // 
            this.dateBreakTimeStarttime.BackColor = Color.Transparent;
            this.dateBreakTimeStarttime.DisableBackColor = Color.WhiteSmoke;
            this.dateBreakTimeStarttime.HelpText = "";
            this.dateBreakTimeStarttime.IsChanged = IntConstants.ReadInt(223084) != 0;
            this.dateBreakTimeStarttime.LabelLength = IntConstants.ReadInt(223088);
            this.dateBreakTimeStarttime.LabelText = StringTable.Get(24899);
            this.dateBreakTimeStarttime.Location = new Point(IntConstants.ReadInt(223092), IntConstants.ReadInt(223096));
            this.dateBreakTimeStarttime.Name = StringTable.Get(640695);
            this.dateBreakTimeStarttime.Size = new Size(IntConstants.ReadInt(223100), IntConstants.ReadInt(223104));
            this.dateBreakTimeStarttime.TabIndex = IntConstants.ReadInt(223108);
            this.dateBreakTimeStarttime.Text = StringTable.Get(24899);
            // 
            // FrmDm_Shift_Meal_Time_EditDetail
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.ReadFloat(223112), IntConstants.ReadFloat(223116));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(223120);
            this.ClientSize = new Size(IntConstants.ReadInt(223124), IntConstants.ReadInt(223128));
            this.Controls.Add(this.panel2);
            this.Name = StringTable.Get(640730);
            this.Text = StringTable.Get(640730);
            this.Controls.SetChildIndex(this.panel2, IntConstants.ReadInt(223132));
            this.Controls.SetChildIndex(this.toolbar, IntConstants.ReadInt(223136));
            this.Controls.SetChildIndex(this.palMain, IntConstants.ReadInt(223140));
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(223144) != 0);
            this.panel1.ResumeLayout(IntConstants.ReadInt(223148) != 0);
            this.panel2.ResumeLayout(IntConstants.ReadInt(223152) != 0);
            this.panel3.ResumeLayout(IntConstants.ReadInt(223156) != 0);
            this.ResumeLayout(IntConstants.ReadInt(223160) != 0);
        }
    }
}
