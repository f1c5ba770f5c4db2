/*
 * Edits one shift configuration record. The header holds code, name, size, three dates, default
 * representatives and a default team; the detail grid has rows that each point to a time shift.
 * Every constructor calls LoadData first, which creates a Dm_Shift_Config_Manager, and only then
 * binds header controls and grid columns to that manager's DataSet. The base-class record commands
 * all work on that same DataSet. After setup, the system variables "AD" and "AF" open either a new
 * record or the next record, while the key-taking constructor loads one given record in READ mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR;
using DevExpress.XtraEditors;
using StringTable = Resources.StringTable;
using IntConstants = Resources.IntConstants;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Builds on FrmBase2, whose ObjectManager, Grid, Mode and record commands this form fills in
    /// or overrides.
    /// </summary>
    public class FrmDm_Shift_Config : FrmBase2
    {
        /// <summary>
        /// Holds the same object as ObjectManager, cast once in LoadData, so binding code can reach
        /// the header and detail table wrappers directly.
        /// </summary>
        public Dm_Shift_Config_Manager mDm_Shift_Config_Manager;
        /// <summary>
        /// Turns true only after UpdateRecord returns and is read through Ok. Nothing shown resets
        /// it, so it stays true for the rest of the form's life.
        /// </summary>
        bool mOk = false;

        #region CONSTRUCTORS

        /// <summary>
        /// Calls only InitializeComponent, so no manager is created and no bindings exist.
        /// </summary>
        public FrmDm_Shift_Config()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens as an MDI child of the main form. Order matters here: LoadData must create the
        /// manager before BindHeaderControls and BindGrid read its DataSet, and ConfigGrid and
        /// layout run once the grid exists.
        /// </summary>
        public FrmDm_Shift_Config(GARRERIAMain ftsmain, string tranid) : base(ftsmain)
        {
            InitializeComponent();
            MdiParent = GARRERIAMainBase.GARRERIAMain.MainForm;
            TranId = tranid;
            // Replaces the designer-set Name with one built by MethodTool.GetFormName from that
            // name and TranId.
            this.Name = MethodTool.GetFormName(this.Name, "", TranId);

            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            this.LoadLayout();
            LayoutItems();

            if (GARRERIAMain.IsMultiOrganization)
                FocusControl = GARRERIATextCom0;
            else
                FocusControl = GARRERIATextCom0;

            // "AD" takes priority: "AF" is checked only when "AD" is false, and when both are
            // false neither call is made.
            if (Convert.ToBoolean(ftsmain.SystemVars["AD"]))
            {
                NewRecord();
            }
            else if (Convert.ToBoolean(ftsmain.SystemVars["AF"]))
            {
                NextRecord();
            }
        }

        /// <summary>
        /// This constructor is for use when we want to update a specific
        /// tranaction
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain instance</param>
        /// <param name="tran_id">TranId</param>
        /// <param name="pr_key">Primary key object if the table has a simple primary key or
        /// an object array of primary key fields of the table has composite primary key</param>
        public FrmDm_Shift_Config(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            // TranId is set here before InitializeComponent, and LoadLayout runs before
            // SetControls. This constructor does not assign MdiParent.
            this.TranId = tran_id;
            InitializeComponent();

            this.Name = MethodTool.GetFormName(this.Name, "", TranId);

            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            this.LoadLayout();
            SetControls();

            FocusControl = GARRERIATextCom0;
            // Loads the record only after all bindings exist, then puts the form into READ mode.
            this.ObjectManager.LoadRecordWithPrkey(pr_key);
            this.Mode = DataMode.READ;
            LayoutItems();
        }

		/// <summary>
		/// Follows the same steps and the same "AD"/"AF" start-up choice as the two-argument
		/// constructor, without assigning MdiParent.
		/// </summary>
		public FrmDm_Shift_Config(GARRERIAMain ftsmain, string transubclass, string tranid): base(ftsmain)
		{
            InitializeComponent();
            TranId = tranid;
            this.Name = MethodTool.GetFormName(this.Name, "", TranId);

            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            this.SetControls();
            this.LoadLayout();
			LayoutItems();

            FocusControl = GARRERIATextCom0;
            if (Convert.ToBoolean(ftsmain.SystemVars["AD"]))
            {
                NewRecord();
            }
            else if (Convert.ToBoolean(ftsmain.SystemVars["AF"]))
            {
                NextRecord();
            }
        }

        #endregion CONSTRUCTORS

        /// <summary>
        /// Creates the listing form on the first call and reuses it afterwards; it shares this
        /// form's manager. FormFind.Ok, not the returned DialogResult, decides whether RetValue is
        /// loaded as a primary key.
        /// </summary>
        public override void LoadFormFind()
        {
            if (FormFind == null)
                FormFind = new FrmDm_Shift_Config_Listing(this.GARRERIAMain, mDm_Shift_Config_Manager,
                    ObjectManager.GetTranClass(), ObjectManager.TranId, false);

            DialogResult dr = FormFind.ShowDialog();

            if (FormFind.Ok)
            {
                ObjectManager.LoadRecordWithPrkey(FormFind.RetValue);
            }
        }

        /// <summary>
        /// Passes the table name straight to the manager.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            ObjectManager.LoadDm(tablename);
        }


        #region BASE CONTROL METHODS

        public override void DeleteRecord()
        {
            base.DeleteRecord();
        }

        public override void EditRecord()
        {
            base.EditRecord();            
        }

        /// <summary>
        /// Sets mOk after base.UpdateRecord returns, so an exception from the base call leaves it
        /// unchanged.
        /// </summary>
        public override void UpdateRecord()
        {
            string mode = Mode.ToString();
            base.UpdateRecord();
            mOk = true;
        }

        /// <summary>
        /// Takes the MAX before base.NewDetail runs. For example, existing ids 3 and 7 give 7, so
        /// the new row gets 8. An empty table makes Compute return DBNull, and the first row gets
        /// 1.
        /// </summary>
        public override DataRow NewDetail()
        {
            object maxValue = ObjectManager.DataSet.Tables["Dm_Shift_Config_Detail"].Compute("MAX(Dm_Shift_Config_Detail_Id)", "");
            int maxID = maxValue == DBNull.Value ? 0 : Convert.ToInt32(maxValue);
            DataRow _row = base.NewDetail();
            _row["Dm_Shift_Config_Detail_Id"] = maxID + 1;
            return _row;
        }

        /// <summary>
        /// Moves focus to the code box once the base has prepared the new record.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
            bool focused = this.GARRERIATextCom0.Focus();
        }

        /// <summary>
        /// Calls UpdateBottom after the copy so the bottom section is refreshed for the copied
        /// rows.
        /// </summary>
        public override void CopyDetail()
        {
            base.CopyDetail();
            UpdateBottom();
        }

        #endregion BASE CONTROL METHODS

        #region NEW AND CHANGED

        public bool Ok
        {
            get { return mOk; }
        }

        /// <summary>
        /// Replaces ObjectManager with a new manager for TranId on every call. The typed field is
        /// reassigned right after so both references point to the same manager.
        /// </summary>
        public override void LoadData()
        {
            base.ObjectManager = new Dm_Shift_Config_Manager(GARRERIAMain, TranId);
            mDm_Shift_Config_Manager = (Dm_Shift_Config_Manager)ObjectManager;
        }

        /// <summary>
        /// Passes the "AM_SG" system value to both number columns. The time shift combo displays
        /// Dm_Time_Shift_Code and stores Dm_Time_Shift_Id, taken from the Dm_Time_Shift table in
        /// the same DataSet. BindData comes last, after every column is configured.
        /// </summary>
        public override void BindGrid()
        {
            int flag_msg = Convert.ToInt32(this.GARRERIAMain.SystemVars["AM_SG"]);
            base.Grid.CreateGrid(ObjectManager.DataSet, mDm_Shift_Config_Manager.Dm_Shift_Config_Detail.DataTable, mDm_Shift_Config_Manager.Dm_Shift_Config_Detail.TableName);
            grid.SetTextColumn(this.mDm_Shift_Config_Manager.Dm_Shift_Config_Detail.GetFieldInfo("Dm_Shift_Config_Detail_Code"), false, true);
            grid.SetTextColumn(this.mDm_Shift_Config_Manager.Dm_Shift_Config_Detail.GetFieldInfo("Description"), false, false);
            grid.SetNumberColumn(this.mDm_Shift_Config_Manager.Dm_Shift_Config_Detail.GetFieldInfo("Dm_Shift_Config_Detail_Id"), flag_msg);
            grid.SetComboMultiColumn(this.mDm_Shift_Config_Manager.Dm_Shift_Config_Detail.GetFieldInfo("Dm_Time_Shift_Id"),
                ObjectManager.DataSet.Tables["Dm_Time_Shift"],
                "Dm_Time_Shift_Code", "Dm_Time_Shift_Id", ComboComType.NameOnly);
            grid.SetNumberColumn(this.mDm_Shift_Config_Manager.Dm_Shift_Config_Detail.GetFieldInfo("Id"), flag_msg);            
            base.Grid.BindData();
        }

        /// <summary>
        /// Binds each control's Text to a header column through a "TableName.Column" path in the
        /// shared DataSet. The Binding objects are kept only in locals.
        /// </summary>
        public override void BindHeaderControls()
        {
            Binding codeBinding = this.GARRERIATextCom0.Textbox.DataBindings.Add("Text",
                ObjectManager.DataSet, mDm_Shift_Config_Manager.Dm_Shift_Config.TableName + ".Code");
            Binding removeAfterDateBinding = this.GARRERIADateCom2.DateTime.DataBindings.Add("Text", ObjectManager.DataSet,
                mDm_Shift_Config_Manager.Dm_Shift_Config.TableName + ".Remove_After_Date");
            Binding nameBinding = this.GARRERIATextCom4.Textbox.DataBindings.Add("Text",
                ObjectManager.DataSet, mDm_Shift_Config_Manager.Dm_Shift_Config.TableName + ".Name");
            Binding sizeBinding = this.GARRERIATextCom3.Textbox.DataBindings.Add("Text",
                ObjectManager.DataSet, mDm_Shift_Config_Manager.Dm_Shift_Config.TableName + ".Size");
            Binding effectFromDateBinding = this.GARRERIADateCom0.DateTime.DataBindings.Add("Text", ObjectManager.DataSet,
                mDm_Shift_Config_Manager.Dm_Shift_Config.TableName + ".Effect_from_date");
            Binding applyWithDateBinding = this.GARRERIADateCom10.DateTime.DataBindings.Add("Text", ObjectManager.DataSet,
                mDm_Shift_Config_Manager.Dm_Shift_Config.TableName + ".Apply_with_date");
            Binding prodRepresentativeBinding = this.GARRERIAMemoCom1.Memo.DataBindings.Add("Text", ObjectManager.DataSet,
                mDm_Shift_Config_Manager.Dm_Shift_Config.TableName + ".Default_prod_representative");
            Binding teamBinding = this.GARRERIAMemoCom0.Memo.DataBindings.Add("Text", ObjectManager.DataSet,
                mDm_Shift_Config_Manager.Dm_Shift_Config.TableName + ".Default_team");
        }

        /// <summary>
        /// Sends the current memo text to the employee checklist. Only a DialogResult.OK replaces
        /// the memo with list_checked; any other result leaves it as it was.
        /// </summary>
        private void GARRERIAButton0_Click(object sender, EventArgs e)
        {
            // EditValue is read with Convert.ToString, so a null or DBNull value in the
            // representatives memo gives an empty string before the checklist opens.
            string default_emp_lst = Convert.ToString(this.GARRERIAMemoCom1.Memo.EditValue);
            FrmHr_CheckList_Employee frm_checkList = new FrmHr_CheckList_Employee(this.GARRERIAMain, default_emp_lst);
            if (frm_checkList.ShowDialog() == DialogResult.OK)
            {
                this.GARRERIAMemoCom1.Memo.EditValue = frm_checkList.list_checked;
            }
        }

        public string check_list = "";
        #endregion NEW AND CHANGED

        /// <summary>
        /// Does nothing, although every constructor still calls it.
        /// </summary>
        public override void SetControls()
        {
        }

        #region DISPOSE

        /// <summary>
        /// Disposes components only when disposing is true, and always passes on to the base.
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

        #endregion DISPOSE

        #region DESIGNER

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bindings: TextCom0 is Code, TextCom4 is Name, TextCom3 is Size, DateCom0 is
        /// Effect_from_date, DateCom10 is Apply_with_date, DateCom2 is Remove_After_Date, MemoCom1
        /// is Default_prod_representative and MemoCom0 is Default_team.
        /// </summary>
        private GARRERIATextCom GARRERIATextCom0;
        private GARRERIAMemoCom GARRERIAMemoCom0;
        private GARRERIAButton GARRERIAButton0;
        private GARRERIAMemoCom GARRERIAMemoCom1;
        private GARRERIADateCom GARRERIADateCom10;
        private GARRERIACheckCom GARRERIACheckCom0;
        private GARRERIADateCom GARRERIADateCom0;
        private GARRERIADateCom GARRERIADateCom2;
        private GARRERIATextCom GARRERIATextCom3;
        private GARRERIATextCom GARRERIATextCom4;

        /// <summary>
        /// Sizes, positions, enum values and flags come from IntConstants by key, and captions and
        /// names come from StringTable. The base containers sit between BeginInit/SuspendLayout and
        /// EndInit/ResumeLayout so their settings apply together. groupHeader holds the memos,
        /// button and check box; palExtTop holds the text and date fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.GARRERIATextCom0 = new GARRERIATextCom();
            this.GARRERIADateCom2 = new GARRERIADateCom();
            this.GARRERIADateCom0 = new GARRERIADateCom();
            this.GARRERIAMemoCom1 = new GARRERIAMemoCom();
            this.GARRERIAButton0 = new GARRERIAButton();
            this.GARRERIAMemoCom0 = new GARRERIAMemoCom();
            this.GARRERIACheckCom0 = new GARRERIACheckCom();
            this.GARRERIADateCom10 = new GARRERIADateCom();
            this.GARRERIATextCom4 = new GARRERIATextCom();
            this.GARRERIATextCom3 = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(221488), IntConstants.Get(221492));
            // 
            // groupBottom
            // 
            this.groupBottom.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(221496);
            this.groupBottom.Location = new System.Drawing.Point(IntConstants.Get(221500), IntConstants.Get(221504));
            this.groupBottom.Size = new System.Drawing.Size(IntConstants.Get(221508), IntConstants.Get(221512));
            // 
            // groupBottom0
            // 
            this.groupBottom0.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(221516);
            this.groupBottom0.Location = new System.Drawing.Point(IntConstants.Get(221520), IntConstants.Get(221524));
            this.groupBottom0.Size = new System.Drawing.Size(IntConstants.Get(221528), IntConstants.Get(221532));
            // 
            // groupHeader
            // 
            this.groupHeader.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(221536);
            this.groupHeader.Controls.Add(this.GARRERIAMemoCom0);
            this.groupHeader.Controls.Add(this.GARRERIAButton0);
            this.groupHeader.Controls.Add(this.GARRERIAMemoCom1);
            this.groupHeader.Controls.Add(this.GARRERIACheckCom0);
            this.groupHeader.Location = new System.Drawing.Point(IntConstants.Get(221540), IntConstants.Get(221544));
            this.groupHeader.Size = new System.Drawing.Size(IntConstants.Get(221548), IntConstants.Get(221552));
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(221556), IntConstants.Get(221560));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(221564), IntConstants.Get(221568));
            // 
            // palExtTop
            // 
            this.palExtTop.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(221572);
            this.palExtTop.Controls.Add(this.GARRERIATextCom3);
            this.palExtTop.Controls.Add(this.GARRERIATextCom4);
            this.palExtTop.Controls.Add(this.GARRERIADateCom10);
            this.palExtTop.Controls.Add(this.GARRERIADateCom0);
            this.palExtTop.Controls.Add(this.GARRERIATextCom0);
            this.palExtTop.Controls.Add(this.GARRERIADateCom2);
            this.palExtTop.Location = new System.Drawing.Point(IntConstants.Get(221576), IntConstants.Get(221580));
            this.palExtTop.Size = new System.Drawing.Size(IntConstants.Get(221584), IntConstants.Get(221588));
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(IntConstants.Get(221592), IntConstants.Get(221596));
            this.palRight.Size = new System.Drawing.Size(IntConstants.Get(221600), IntConstants.Get(221604));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(221608), IntConstants.Get(221612));
            // 
            // GARRERIATextCom0
            // 
            this.GARRERIATextCom0.CharacterCasing = (CharacterCasing)IntConstants.Get(221616);
            this.GARRERIATextCom0.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIATextCom0.HelpText = "";
            this.GARRERIATextCom0.LabelText = StringTable.Get(638926);
            this.GARRERIATextCom0.Location = new System.Drawing.Point(IntConstants.Get(221620), IntConstants.Get(221624));
            this.GARRERIATextCom0.Name = StringTable.Get(638939);
            this.GARRERIATextCom0.Size = new System.Drawing.Size(IntConstants.Get(221628), IntConstants.Get(221632));
            this.GARRERIATextCom0.TabIndex = IntConstants.Get(221636);
            this.GARRERIATextCom0.Text = StringTable.Get(638926);
            // 
            // GARRERIADateCom2
            // 
            this.GARRERIADateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIADateCom2.HelpText = "";
            this.GARRERIADateCom2.IsChanged = IntConstants.Get(221640) != 0;
            this.GARRERIADateCom2.LabelText = StringTable.Get(51633);
            this.GARRERIADateCom2.Location = new System.Drawing.Point(IntConstants.Get(221644), IntConstants.Get(221648));
            this.GARRERIADateCom2.Name = StringTable.Get(638958);
            this.GARRERIADateCom2.Size = new System.Drawing.Size(IntConstants.Get(221652), IntConstants.Get(221656));
            this.GARRERIADateCom2.TabIndex = IntConstants.Get(221660);
            this.GARRERIADateCom2.Text = StringTable.Get(51633);
            // 
            // GARRERIADateCom0
            // 
            this.GARRERIADateCom0.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIADateCom0.HelpText = "";
            this.GARRERIADateCom0.IsChanged = IntConstants.Get(221664) != 0;
            this.GARRERIADateCom0.LabelText = StringTable.Get(1210);
            this.GARRERIADateCom0.Location = new System.Drawing.Point(IntConstants.Get(221668), IntConstants.Get(221672));
            this.GARRERIADateCom0.Name = StringTable.Get(638981);
            this.GARRERIADateCom0.Size = new System.Drawing.Size(IntConstants.Get(221676), IntConstants.Get(221680));
            this.GARRERIADateCom0.TabIndex = IntConstants.Get(221684);
            this.GARRERIADateCom0.Text = StringTable.Get(1210);
            // 
            // GARRERIAMemoCom1
            // 
            this.GARRERIAMemoCom1.CharacterCasing = (CharacterCasing)IntConstants.Get(221688);
            this.GARRERIAMemoCom1.HelpText = "";
            this.GARRERIAMemoCom1.LabelText = StringTable.Get(8878);
            this.GARRERIAMemoCom1.Location = new System.Drawing.Point(IntConstants.Get(221692), IntConstants.Get(221696));
            this.GARRERIAMemoCom1.Name = StringTable.Get(9275);
            this.GARRERIAMemoCom1.Size = new System.Drawing.Size(IntConstants.Get(221700), IntConstants.Get(221704));
            this.GARRERIAMemoCom1.TabIndex = IntConstants.Get(221708);
            this.GARRERIAMemoCom1.Text = StringTable.Get(8878);
            // 
            // GARRERIAButton0
            // 
            this.GARRERIAButton0.Appearance.Options.UseTextOptions = IntConstants.Get(221712) != 0;
            this.GARRERIAButton0.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(221716);
            this.GARRERIAButton0.HelpText = "";
            this.GARRERIAButton0.Location = new System.Drawing.Point(IntConstants.Get(221720), IntConstants.Get(221724));
            this.GARRERIAButton0.Name = StringTable.Get(639006);
            this.GARRERIAButton0.Size = new System.Drawing.Size(IntConstants.Get(221728), IntConstants.Get(221732));
            this.GARRERIAButton0.TabIndex = IntConstants.Get(221736);
            this.GARRERIAButton0.Text = StringTable.Get(639047);
            this.GARRERIAButton0.Click += new System.EventHandler(this.GARRERIAButton0_Click);
            // 
            // GARRERIAMemoCom0
            // 
            this.GARRERIAMemoCom0.CharacterCasing = (CharacterCasing)IntConstants.Get(221740);
            this.GARRERIAMemoCom0.HelpText = "";
            this.GARRERIAMemoCom0.LabelText = StringTable.Get(10931);
            this.GARRERIAMemoCom0.Location = new System.Drawing.Point(IntConstants.Get(221744), IntConstants.Get(221748));
            this.GARRERIAMemoCom0.Name = StringTable.Get(639086);
            this.GARRERIAMemoCom0.Size = new System.Drawing.Size(IntConstants.Get(221752), IntConstants.Get(221756));
            this.GARRERIAMemoCom0.TabIndex = IntConstants.Get(221760);
            this.GARRERIAMemoCom0.Text = StringTable.Get(10931);
            // 
            // GARRERIACheckCom0
            // 
            this.GARRERIACheckCom0.HelpText = "";
            this.GARRERIACheckCom0.LabelLenght = IntConstants.Get(221764);
            this.GARRERIACheckCom0.LabelText = StringTable.Get(8678);
            this.GARRERIACheckCom0.Location = new System.Drawing.Point(IntConstants.Get(221768), IntConstants.Get(221772));
            this.GARRERIACheckCom0.Name = StringTable.Get(8678);
            this.GARRERIACheckCom0.Size = new System.Drawing.Size(IntConstants.Get(221776), IntConstants.Get(221780));
            this.GARRERIACheckCom0.TabIndex = IntConstants.Get(221784);
            this.GARRERIACheckCom0.Text = StringTable.Get(8678);
            // 
            // GARRERIADateCom10
            // 
            this.GARRERIADateCom10.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIADateCom10.HelpText = "";
            this.GARRERIADateCom10.IsChanged = IntConstants.Get(221788) != 0;
            this.GARRERIADateCom10.LabelText = StringTable.Get(1231);
            this.GARRERIADateCom10.Location = new System.Drawing.Point(IntConstants.Get(221792), IntConstants.Get(221796));
            this.GARRERIADateCom10.Name = StringTable.Get(639107);
            this.GARRERIADateCom10.Size = new System.Drawing.Size(IntConstants.Get(221800), IntConstants.Get(221804));
            this.GARRERIADateCom10.TabIndex = IntConstants.Get(221808);
            this.GARRERIADateCom10.Text = StringTable.Get(1231);
            // 
            // GARRERIATextCom4
            // 
            this.GARRERIATextCom4.CharacterCasing = (CharacterCasing)IntConstants.Get(221812);
            this.GARRERIATextCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIATextCom4.HelpText = "";
            this.GARRERIATextCom4.LabelText = StringTable.Get(639128);
            this.GARRERIATextCom4.Location = new System.Drawing.Point(IntConstants.Get(221816), IntConstants.Get(221820));
            this.GARRERIATextCom4.Name = StringTable.Get(639147);
            this.GARRERIATextCom4.Size = new System.Drawing.Size(IntConstants.Get(221824), IntConstants.Get(221828));
            this.GARRERIATextCom4.TabIndex = IntConstants.Get(221832);
            this.GARRERIATextCom4.Text = StringTable.Get(639128);
            // 
            // GARRERIATextCom3
            // 
            this.GARRERIATextCom3.CharacterCasing = (CharacterCasing)IntConstants.Get(221836);
            this.GARRERIATextCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIATextCom3.HelpText = "";
            this.GARRERIATextCom3.LabelText = StringTable.Get(639172);
            this.GARRERIATextCom3.Location = new System.Drawing.Point(IntConstants.Get(221840), IntConstants.Get(221844));
            this.GARRERIATextCom3.Name = StringTable.Get(639195);
            this.GARRERIATextCom3.Size = new System.Drawing.Size(IntConstants.Get(221848), IntConstants.Get(221852));
            this.GARRERIATextCom3.TabIndex = IntConstants.Get(221856);
            this.GARRERIATextCom3.Text = StringTable.Get(639172);
            // 
            // FrmDm_Shift_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(221860), IntConstants.FloatResources(221864));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(221868);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(221872), IntConstants.Get(221876));
            this.Name = StringTable.Get(639224);
            this.Text = StringTable.Get(639224);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(IntConstants.Get(221880) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(IntConstants.Get(221884) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(IntConstants.Get(221888) != 0);
            this.ResumeLayout(IntConstants.Get(221892) != 0);
        }

        #endregion DESIGNER
    }
}
