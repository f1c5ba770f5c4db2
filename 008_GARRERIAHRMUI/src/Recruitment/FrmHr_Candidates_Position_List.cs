/*
 * Shows a grid of candidate-position rows for one permission level and lets the user filter them,
 * bulk-edit status, position and date, fill in phone-carrier columns, print reports and turn
 * accepted rows into employees. The constructors store the level and candidate ID, then call
 * LoadData, SetControls, ConfigGrid, ConfigAction and LoadLayout in that order, and SetControls
 * depends on the DataObject that LoadData creates. mHr_Candidates_Position and the base DataObject
 * refer to the same view object, and every handler reads and writes rows through it. The toolbar
 * combo drives Filter, btnStatus switches between entering and applying a bulk edit using the nHis
 * counter, and the print and create buttons act on the focused or selected grid rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using Resources;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// List form built on FrmDataEditList. The m_Position level decides which status column, date
    /// column and filter choices apply throughout the class.
    /// </summary>
    public class FrmHr_Candidates_Position_List : FrmDataEditList
    {
        /// <summary>
        /// Chooses the save and layout path: UpdateRecord and LoadLayout branch on it. Nothing in
        /// this class assigns it, so it keeps its initial value unless outside code changes it.
        /// </summary>
        private bool m_IsList = false;
        /// <summary>
        /// Typed reference to the same object LoadData stores in DataObject. It stays null until
        /// the first LoadData call creates the view.
        /// </summary>
        public Hr_Candidates_Position_View mHr_Candidates_Position = null;
        /// <summary>
        /// Set by cmdCreate_Click to the create-button function before the security check runs.
        /// </summary>
        private GARRERIAFunction function_;
        /// <summary>
        /// Wait dialog shown while btn_hide_columns_Click writes its bulk changes. It is hidden
        /// again on success and when a GARRERIAException is caught.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm dlg;
        /// <summary>
        /// Phase counter for btn_hide_columns_Click: its remainder modulo a constant picks between
        /// entering edit mode and applying the edit. It is increased after each completed click.
        /// </summary>
        private int nHis=0;
        /// <summary>
        /// Designer component container released in Dispose. Nothing in this class creates it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Wired to cmdCreate_Click. Its Enabled state follows the focused row's status at Level3,
        /// set in grid_FocusRowChange and SetTextFooter.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnEditDetail;
        /// <summary>
        /// Wired to cmdStatus_Click, so it opens the status report for the selected rows.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnPrintDetail;
        /// <summary>
        /// Wired to btn_hide_columns_Click. Its text and colour show whether the bulk-edit phase is
        /// active.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnStatus;
        /// <summary>
        /// Lookup editor for the position applied in bulk. Its Lookup event goes to
        /// txtCandidates_ID_Lookup.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtPosition;
        private GARRERIA.Base.Controls.GARRERIAButton btnShow;
        /// <summary>
        /// Status chosen for the bulk edit. It is filled with
        /// Hr_Candidates_Position_Status.GetStatusPosition in SetControls.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom txtStatus;
        /// <summary>
        /// Holds the bulk-edit editors, btnMobile and btnStatus. LoadLayout shows or hides the
        /// group per permission.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpChange;
        /// <summary>
        /// Wired to btnMobile_fpt_Click, which fills the carrier columns from phone numbers.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnMobile;
        /// <summary>
        /// Date written into the level's date column during the bulk edit. It is skipped when the
        /// value is null or DBNull.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom txtDate_Interview;
        /// <summary>
        /// Wired to btnPrint_Click, which prints the selected rows with the report key also used by
        /// PrintRecord.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
        /// <summary>
        /// Candidate ID passed in by a constructor. LoadData copies it to the view's Candidates_ID
        /// before each reload.
        /// </summary>
        string _SelectCadidatesID = string.Empty;
        /// <summary>
        /// Form level, compared against the Hr_Level_Permission_Type values. The two-argument
        /// constructor leaves it empty, so the else branches meant for other levels apply.
        /// </summary>
        string m_Position = string.Empty;
        /// <summary>
        /// Key of the last toolbar combo choice. grid_ChooseRow passes it back to Filter so the
        /// same filter survives a reload.
        /// </summary>
        string m_Candidates_ID = string.Empty;
        /// <summary>
        /// Permission list returned by Hr_Permission_Approval.GetPermission. CheckPermission splits
        /// it into separate entries and tests each one.
        /// </summary>
        string m_Isworking = string.Empty;
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose; the base class then
            // disposes the form's own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the extra buttons and editors and places them in groupTop or grpChange. Sizes,
        /// flags and enum values come from IntConstants and texts from StringTable. Layout is
        /// suspended on each container while controls are added and resumed at the end, and the
        /// Click and Lookup handlers are connected here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Candidates_Position_List));
            this.btnEditDetail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrintDetail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnStatus = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPosition = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnShow = new GARRERIA.Base.Controls.GARRERIAButton();
            this.grpChange = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtDate_Interview = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnMobile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpChange)).BeginInit();
            this.grpChange.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(395648), IntConstants.Get(395652));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(395656), IntConstants.Get(395660));
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(395664);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(395668), IntConstants.Get(395672));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(395676), IntConstants.Get(395680));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(395684), IntConstants.Get(395688));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnPrint);
            this.groupTop.Controls.Add(this.grpChange);
            this.groupTop.Controls.Add(this.btnPrintDetail);
            this.groupTop.Controls.Add(this.btnEditDetail);
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(395692), IntConstants.Get(395696));
            // 
            // btnEditDetail
            // 
            this.btnEditDetail.Appearance.Options.UseTextOptions = IntConstants.Get(395700) != 0;
            this.btnEditDetail.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(395704);
            this.btnEditDetail.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(395708);
            this.btnEditDetail.HelpText = "";
            this.btnEditDetail.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(389716))));
            this.btnEditDetail.Location = new System.Drawing.Point(IntConstants.Get(395712), IntConstants.Get(395716));
            this.btnEditDetail.Name = StringTable.Get(305258);
            this.btnEditDetail.Size = new System.Drawing.Size(IntConstants.Get(395720), IntConstants.Get(395724));
            this.btnEditDetail.TabIndex = IntConstants.Get(395728);
            this.btnEditDetail.Text = StringTable.Get(992242);
            this.btnEditDetail.ToolTip = StringTable.Get(992242);
            this.btnEditDetail.Click += new System.EventHandler(this.cmdCreate_Click);
            // 
            // btnPrintDetail
            // 
            this.btnPrintDetail.Appearance.Options.UseTextOptions = IntConstants.Get(395732) != 0;
            this.btnPrintDetail.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(395736);
            this.btnPrintDetail.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(395740);
            this.btnPrintDetail.HelpText = "";
            this.btnPrintDetail.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(992285))));
            this.btnPrintDetail.Location = new System.Drawing.Point(IntConstants.Get(395744), IntConstants.Get(395748));
            this.btnPrintDetail.Name = StringTable.Get(992356);
            this.btnPrintDetail.Size = new System.Drawing.Size(IntConstants.Get(395752), IntConstants.Get(395756));
            this.btnPrintDetail.TabIndex = IntConstants.Get(395760);
            this.btnPrintDetail.Text = StringTable.Get(992415);
            this.btnPrintDetail.ToolTip = StringTable.Get(992452);
            this.btnPrintDetail.Click += new System.EventHandler(this.cmdStatus_Click);
            // 
            // btnStatus
            // 
            this.btnStatus.HelpText = "";
            this.btnStatus.Location = new System.Drawing.Point(IntConstants.Get(395764), IntConstants.Get(395768));
            this.btnStatus.Name = StringTable.Get(992511);
            this.btnStatus.Size = new System.Drawing.Size(IntConstants.Get(395772), IntConstants.Get(395776));
            this.btnStatus.TabIndex = IntConstants.Get(395780);
            this.btnStatus.Text = StringTable.Get(992211);
            this.btnStatus.ToolTip = StringTable.Get(990276);
            this.btnStatus.Click += new System.EventHandler(this.btn_hide_columns_Click);
            // 
            // txtPosition
            // 
            this.txtPosition.BackColor = System.Drawing.Color.Transparent;
            this.txtPosition.DisplayName = "";
            this.txtPosition.Enabled = IntConstants.Get(395784) != 0;
            this.txtPosition.HelpText = "";
            this.txtPosition.IsChanged = IntConstants.Get(395788) != 0;
            this.txtPosition.LabelLength = IntConstants.Get(395792);
            this.txtPosition.LabelText = StringTable.Get(29850);
            this.txtPosition.Location = new System.Drawing.Point(IntConstants.Get(395796), IntConstants.Get(395800));
            this.txtPosition.Name = StringTable.Get(990604);
            this.txtPosition.Size = new System.Drawing.Size(IntConstants.Get(395804), IntConstants.Get(395808));
            this.txtPosition.TabIndex = IntConstants.Get(395812);
            this.txtPosition.Text = StringTable.Get(29850);
            this.txtPosition.TextIDLength = IntConstants.Get(395816);
            this.txtPosition.TextNameLength = IntConstants.Get(395820);
            this.txtPosition.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtCandidates_ID_Lookup);
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStatus.HelpText = "";
            this.txtStatus.IsChanged = IntConstants.Get(395824) != 0;
            this.txtStatus.LabelLength = IntConstants.Get(395828);
            this.txtStatus.LabelText = StringTable.Get(2758);
            this.txtStatus.Location = new System.Drawing.Point(IntConstants.Get(395832), IntConstants.Get(395836));
            this.txtStatus.Name = StringTable.Get(200549);
            this.txtStatus.Size = new System.Drawing.Size(IntConstants.Get(395840), IntConstants.Get(395844));
            this.txtStatus.TabIndex = IntConstants.Get(395848);
            this.txtStatus.Text = StringTable.Get(2758);
            // 
            // btnShow
            // 
            this.btnShow.HelpText = "";
            this.btnShow.Location = new System.Drawing.Point(IntConstants.Get(395852), IntConstants.Get(395856));
            this.btnShow.Name = StringTable.Get(992546);
            this.btnShow.Size = new System.Drawing.Size(IntConstants.Get(395860), IntConstants.Get(395864));
            this.btnShow.TabIndex = IntConstants.Get(395868);
            this.btnShow.Text = StringTable.Get(992573);
            this.btnShow.ToolTip = StringTable.Get(992588);
            // 
            // grpChange
            // 
            this.grpChange.Controls.Add(this.txtDate_Interview);
            this.grpChange.Controls.Add(this.txtStatus);
            this.grpChange.Controls.Add(this.txtPosition);
            this.grpChange.Controls.Add(this.btnMobile);
            this.grpChange.Controls.Add(this.btnStatus);
            this.grpChange.Location = new System.Drawing.Point(IntConstants.Get(395872), IntConstants.Get(395876));
            this.grpChange.Name = StringTable.Get(992661);
            this.grpChange.ShowCaption = IntConstants.Get(395880) != 0;
            this.grpChange.Size = new System.Drawing.Size(IntConstants.Get(395884), IntConstants.Get(395888));
            this.grpChange.TabIndex = IntConstants.Get(395892);
            this.grpChange.Text = StringTable.Get(992702);
            // 
            // txtDate_Interview
            // 
            this.txtDate_Interview.BackColor = System.Drawing.Color.Transparent;
            this.txtDate_Interview.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate_Interview.HelpText = "";
            this.txtDate_Interview.IsChanged = IntConstants.Get(395896) != 0;
            this.txtDate_Interview.LabelText = StringTable.Get(953598);
            this.txtDate_Interview.Location = new System.Drawing.Point(IntConstants.Get(395900), IntConstants.Get(395904));
            this.txtDate_Interview.Name = StringTable.Get(992741);
            this.txtDate_Interview.Size = new System.Drawing.Size(IntConstants.Get(395908), IntConstants.Get(395912));
            this.txtDate_Interview.TabIndex = IntConstants.Get(395916);
            this.txtDate_Interview.Text = StringTable.Get(953598);
            // 
            // btnMobile
            // 
            this.btnMobile.HelpText = "";
            this.btnMobile.Location = new System.Drawing.Point(IntConstants.Get(395920), IntConstants.Get(395924));
            this.btnMobile.Name = StringTable.Get(990180);
            this.btnMobile.Size = new System.Drawing.Size(IntConstants.Get(395928), IntConstants.Get(395932));
            this.btnMobile.TabIndex = IntConstants.Get(395936);
            this.btnMobile.Text = StringTable.Get(990219);
            this.btnMobile.ToolTip = StringTable.Get(990276);
            this.btnMobile.Click += new System.EventHandler(this.btnMobile_fpt_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Options.UseTextOptions = IntConstants.Get(395940) != 0;
            this.btnPrint.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(395944);
            this.btnPrint.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(395948);
            this.btnPrint.HelpText = "";
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(992772))));
            this.btnPrint.Location = new System.Drawing.Point(IntConstants.Get(395952), IntConstants.Get(395956));
            this.btnPrint.Name = StringTable.Get(992835);
            this.btnPrint.Size = new System.Drawing.Size(IntConstants.Get(395960), IntConstants.Get(395964));
            this.btnPrint.TabIndex = IntConstants.Get(395968);
            this.btnPrint.Text = StringTable.Get(992886);
            this.btnPrint.ToolTip = StringTable.Get(992929);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FrmHr_Candidates_Position_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(395972), IntConstants.FloatResources(395976));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(395980);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(395984), IntConstants.Get(395988));
            this.Name = StringTable.Get(992992);
            this.Text = StringTable.Get(992992);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(395992) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(395996) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpChange)).EndInit();
            this.grpChange.ResumeLayout(IntConstants.Get(396000) != 0);
            this.ResumeLayout(IntConstants.Get(396004) != 0);
        }

        #endregion
        /// <summary>
        /// Builds the controls only. No data is loaded, and no level or permission is set.
        /// </summary>
        public FrmHr_Candidates_Position_List()
        {
            InitializeComponent();
        }

		/// <summary>
		/// The mform_level value is one of the Hr_Level_Permission_Type levels. The permission list
		/// is fetched before LoadLayout so the visibility checks have data. The data setup calls
		/// must stay in this order: SetControls reads DataObject.DataSet, which LoadData creates.
		/// </summary>
		public FrmHr_Candidates_Position_List(GARRERIAMain ftsmain, string candidates_id, string mform_level)
            : base(ftsmain)
        {
            InitializeComponent();
            m_Position = mform_level;
            _SelectCadidatesID = candidates_id;
            m_Isworking = Hr_Permission_Approval.GetPermission(this.GARRERIAMain, Hr_Permission_Approval_Type.Hr_Candidates_Position);
            // Level1 and Level3 append a suffix to Name so each level gets its own form name;
            // Level2 keeps the base name.
            if (m_Position == Hr_Level_Permission_Type.Level1)
            {
                Name = Name + " Xem";
            }
            else if (m_Position == Hr_Level_Permission_Type.Level2)
            {
                Name = Name;
            }
            else if (m_Position == Hr_Level_Permission_Type.Level3)
            {
                Name = Name + " Tuyển";
            }

            LoadData();
            SetControls();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Used when no level is given. m_Position stays empty, so the toolbar combo gets the
        /// default choice list and no level-specific bulk column applies. Footer text and group
        /// panel settings are applied before the data is loaded.
        /// </summary>
        public FrmHr_Candidates_Position_List(GARRERIAMain ftsmain, string candidates_id)
            : base(ftsmain)
        {
			
			// Resets the text fields before InitializeComponent; the candidate ID is set again
			// right after it.
			_SelectCadidatesID = string.Empty;
			m_Position = string.Empty;
			m_Candidates_ID = string.Empty;
			m_Isworking = string.Empty;
			InitializeComponent();
            _SelectCadidatesID = candidates_id;
            Name = Name + " Tuyển";
            // Set before LoadData and LoadLayout so the grid is built with these footer and
            // group-panel options.
            ShowTextFooter = IntConstants.Get(396008) != 0;
            ShowGroupPanel = IntConstants.Get(396012) != 0;
            LoadData();
            SetControls();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

        }

        /// <summary>
        /// Updates the record.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // When the form is not in list mode, saving goes through the base class instead of
                // the view.
                if (!m_IsList)
                {
                    base.UpdateRecord();
                    return;
                }
                // Commits any pending cell edit and checks required columns before the view writes
                // its rows. A failure in either step skips UpdateData and goes to the exception
                // manager.
                EndEdit();
                CheckGridRequire(grid);
                mHr_Candidates_Position.UpdateData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs the base layout, then sets default visibility and enabled state. After that it
        /// applies toolbar settings for list or non-list mode and re-shows the edit panels only
        /// when m_Isworking holds a permission that fits m_Position.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.groupTop.Visible = IntConstants.Get(394628) != 0;
            this.btnEditDetail.Visible = IntConstants.Get(394632) != 0;
            this.grpChange.Visible = IntConstants.Get(394636) != 0;
            this.txtStatus.Enabled = IntConstants.Get(394640) != 0;
            this.txtPosition.Enabled = IntConstants.Get(394644) != 0;
            this.txtDate_Interview.Enabled = IntConstants.Get(394648) != 0;
            // In list mode only the toolbar items are adjusted. Otherwise the grid is also made
            // read-only with multi-select, and the toolbar combo is hooked to cblist_Changed.
            if (m_IsList)
            {
                this.ToolBar.CloseVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(394652);
                this.ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(394656);
                this.ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(394660);
                this.ToolBar.ComboboxVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(394664);

            }
            else
            {
                this.ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(394668);
                this.ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(394672);
                this.ToolBar.ComboboxVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(394676);
                this.ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(394680);
                this.grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(394684) != 0;
                this.grid.ViewGrid.OptionsSelection.MultiSelect = IntConstants.Get(394688) != 0;
                // Each LoadLayout call in non-list mode adds one more subscription, so
                // cblist_Changed runs once per subscription.
                this.ToolBar.ItemChanged += new ComboChangedEventHandler(cblist_Changed);
            }
            this.ShowContextMenu = IntConstants.Get(394692) != 0;
            // Level3 accepts its own permission or Level4, and a separate Level9 branch sets its
            // own visibility values. Level2 and Level1 accept their own permission or Level4.
            // Without a match, the defaults set above stay in effect.
            if (this.m_Position == Hr_Level_Permission_Type.Level3)
            {
                if ((CheckPermission(m_Isworking, Hr_Level_Permission_Type.Level3)) || (CheckPermission(m_Isworking, Hr_Level_Permission_Type.Level4)))
                {
                    this.groupTop.Visible = IntConstants.Get(394696) != 0;
                    this.btnEditDetail.Visible = IntConstants.Get(394700) != 0;
                    this.btnPrintDetail.Visible = IntConstants.Get(394704) != 0;
                    this.grpChange.Visible = IntConstants.Get(394708) != 0;
                    // Refreshes btnEditDetail's state for the focused row once the Level3 panels
                    // are shown.
                    SetTextFooter();
                }
                else if (CheckPermission(m_Isworking, Hr_Level_Permission_Type.Level9))
                {
                    this.groupTop.Visible = IntConstants.Get(394712) != 0;
                    this.btnEditDetail.Visible = IntConstants.Get(394716) != 0;
                    this.btnPrintDetail.Visible = IntConstants.Get(394720) != 0;
                    this.grpChange.Visible = IntConstants.Get(394724) != 0;
                }
            }
            else if (this.m_Position == Hr_Level_Permission_Type.Level2)
            {
                if ((CheckPermission(m_Isworking, Hr_Level_Permission_Type.Level2)) || (CheckPermission(m_Isworking, Hr_Level_Permission_Type.Level4)))
                {
                    this.groupTop.Visible = IntConstants.Get(394728) != 0;
                    this.btnEditDetail.Visible = IntConstants.Get(394732) != 0;
                    this.btnPrintDetail.Visible = IntConstants.Get(394736) != 0;
                    this.grpChange.Visible = IntConstants.Get(394740) != 0;
                }
            }
            else if (this.m_Position == Hr_Level_Permission_Type.Level1)
            {
                if ((CheckPermission(m_Isworking, Hr_Level_Permission_Type.Level1)) || (CheckPermission(m_Isworking, Hr_Level_Permission_Type.Level4)))
                {
                    this.groupTop.Visible = IntConstants.Get(394744) != 0;
                    this.btnEditDetail.Visible = IntConstants.Get(394748) != 0;
                    this.btnPrintDetail.Visible = IntConstants.Get(394752) != 0;
                    this.grpChange.Visible = IntConstants.Get(394756) != 0;
                }
            }
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        public override void LoadData()
        {
            // The first call only creates the view and stores it in DataObject and the typed
            // field; it does not load rows itself. Later calls push the current level and
            // candidate ID into the view and then reload it.
            if (mHr_Candidates_Position == null)
            {
                DataObject = new Hr_Candidates_Position_View(GARRERIAMain, IntConstants.Get(394760) != 0);
                mHr_Candidates_Position = (Hr_Candidates_Position_View)DataObject;
            }
            else
            {
                mHr_Candidates_Position.FORM_LEVEL = m_Position;
                mHr_Candidates_Position.Candidates_ID = _SelectCadidatesID;
                mHr_Candidates_Position.LoadData();
            }
        }


        /// <summary>
        /// Sets the controls.
        /// </summary>
        public override void SetControls()
        {
            // Builds the toolbar combo choices. The first entry is always present and the rest
            // depend on the level. Each entry's ID is a key that Filter compares with, so a new
            // entry needs a matching Filter branch.
            List<ItemCombobox> datalist = new List<ItemCombobox>();
            datalist.Add(new ItemCombobox(StringTable.Get(134562), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(950700), StringTable.Get(950721))));
            // Level3 adds four choices and Level2 adds four. Any other level, including the empty
            // value from the two-argument constructor, adds two.
            if (m_Position == Hr_Level_Permission_Type.Level3)
            {
                datalist.Add(new ItemCombobox(StringTable.Get(936255), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(950962), StringTable.Get(950991))));
                datalist.Add(new ItemCombobox(StringTable.Get(943518), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(951100), StringTable.Get(951131))));
                datalist.Add(new ItemCombobox(StringTable.Get(943535), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(951160), StringTable.Get(951205))));
                datalist.Add(new ItemCombobox(StringTable.Get(8230), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(951230), StringTable.Get(951257))));
            }
            else if (m_Position == Hr_Level_Permission_Type.Level2)
            {
                datalist.Add(new ItemCombobox(StringTable.Get(936240), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(950824), StringTable.Get(950853))));
                datalist.Add(new ItemCombobox(StringTable.Get(943499), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(951038), StringTable.Get(951071))));
                datalist.Add(new ItemCombobox(StringTable.Get(991262), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(991283), StringTable.Get(991318))));
                datalist.Add(new ItemCombobox(StringTable.Get(936255), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(950962), StringTable.Get(950991))));
            }
            else
            {
                datalist.Add(new ItemCombobox(StringTable.Get(936240), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(950824), StringTable.Get(991373))));
                datalist.Add(new ItemCombobox(StringTable.Get(943480), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(950900), StringTable.Get(950933))));
            }
            this.ToolBar.SetDataForCombobox(datalist);
            // The bulk-edit status list uses the same status list that BindGrid gives two status
            // columns.
            this.txtStatus.Set(Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));
            // The position lookup reads its list from the view's DataSet, so this line needs
            // LoadData to have run first.
            this.txtPosition.Set(this.GARRERIAMain, DataObject.DataSet, StringTable.Get(3119), (GARRERIA.Base.Controls.ListType) IntConstants.Get(394764), IntConstants.Get(394768) != 0);
        }

        /// <summary>
        /// Runs the lookup on the sending editor. When the value changed, it ends the current edit
        /// on the bound table so the new value reaches the data row.
        /// </summary>
        private void txtCandidates_ID_Lookup(object	sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom) sender).ProcessLookup();
                if (((GARRERIANameIDCom) sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Creates the grid from the view's table and configures each column by its field info.
        /// Combo columns get their lists either from lookup tables in the same DataSet or from
        /// status helper lists. The ChooseRow and FocusedRowChanged handlers are attached after
        /// BindData.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(mHr_Candidates_Position.DataSet, mHr_Candidates_Position.DataTable, mHr_Candidates_Position.TableName);

            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(394772) != 0, IntConstants.Get(394776) != 0);
            // Check-box column that marks rows for the bulk update in btn_hide_columns_Click. That
            // method clears it after applying the change.
            grid.SetCheckHeaderColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(11905)));
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(612299)), IntConstants.Get(394780) != 0, IntConstants.Get(394784) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(627463)), IntConstants.Get(394788) != 0, IntConstants.Get(394792) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(48992)), IntConstants.Get(394796) != 0, IntConstants.Get(394800) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(49013)), IntConstants.Get(394804) != 0, IntConstants.Get(394808) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(82365)), IntConstants.Get(394812) != 0, IntConstants.Get(394816) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(25718)), IntConstants.Get(394820) != 0, IntConstants.Get(394824) != 0);
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(942774)), "", "");
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(942801)), IntConstants.Get(394828) != 0, IntConstants.Get(394832) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(19399)), IntConstants.Get(394836) != 0, IntConstants.Get(394840) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(28117)), IntConstants.Get(394844) != 0, IntConstants.Get(394848) != 0);
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(19322)), "", "");
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(49032)), IntConstants.Get(394852) != 0, IntConstants.Get(394856) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(49373)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(136170)], StringTable.Get(915167), StringTable.Get(49373), (ComboComType) IntConstants.Get(394860), IntConstants.Get(394864) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(49394)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(136291)], StringTable.Get(49394), StringTable.Get(915307), (ComboComType) IntConstants.Get(394868), IntConstants.Get(394872) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(45140)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45140), StringTable.Get(45169), (ComboComType) IntConstants.Get(394876), IntConstants.Get(394880) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(49417)), IntConstants.Get(394884) != 0, IntConstants.Get(394888) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(394892) != 0, IntConstants.Get(394896) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(3645)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(3670)], StringTable.Get(3695), StringTable.Get(3645), (ComboComType) IntConstants.Get(394900), IntConstants.Get(394904) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(933457)), IntConstants.Get(394908) != 0, IntConstants.Get(394912) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(942830)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(136349)], StringTable.Get(942869), StringTable.Get(942830), (ComboComType) IntConstants.Get(394916), IntConstants.Get(394920) != 0);
            grid.SetNumberColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(933486)), IntConstants.Get(394924));
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(933544)), IntConstants.Get(394928) != 0, IntConstants.Get(394932) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(933523)), IntConstants.Get(394936) != 0, IntConstants.Get(394940) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(933555)), IntConstants.Get(394944) != 0, IntConstants.Get(394948) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(951941)), IntConstants.Get(394952) != 0, IntConstants.Get(394956) != 0);
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(933568)), "", "");
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(933593)), IntConstants.Get(394960) != 0, IntConstants.Get(394964) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(933624)), IntConstants.Get(394968) != 0, IntConstants.Get(394972) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(934072)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(915192)], StringTable.Get(915266), StringTable.Get(915229), (ComboComType) IntConstants.Get(394976), IntConstants.Get(394980) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(942994)), Hr_Candidates_Rec_Status.GetResultStatus(GARRERIAMain));
            grid.SetNumberColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(940468)), IntConstants.Get(394984));
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(244428)), IntConstants.Get(394988) != 0, IntConstants.Get(394992) != 0);
            grid.SetLookupTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(189320)), IntConstants.Get(394996) != 0);
            grid.SetLookupTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(189212)), IntConstants.Get(395000) != 0);
            grid.SetLookupTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(184837)), IntConstants.Get(395004) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(940489)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(955000)], StringTable.Get(940603), StringTable.Get(940489), (ComboComType) IntConstants.Get(395008), IntConstants.Get(395012) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(940660)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(147013)], StringTable.Get(940695), StringTable.Get(940660), (ComboComType) IntConstants.Get(395016), IntConstants.Get(395020) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(3463)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509), StringTable.Get(3463), (ComboComType) IntConstants.Get(395024), IntConstants.Get(395028) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(395032) != 0, IntConstants.Get(395036) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(25989)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(26022)], StringTable.Get(26055), StringTable.Get(25989), (ComboComType) IntConstants.Get(395040), IntConstants.Get(395044) != 0);
            grid.SetLookupTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(395048) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(395052) != 0, IntConstants.Get(395056) != 0);
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(5273)), mHr_Candidates_Position.DataSet.Tables[StringTable.Get(23615)], StringTable.Get(5304), StringTable.Get(5273), (ComboComType) IntConstants.Get(395060), IntConstants.Get(395064) != 0);
            // The main status column uses the full status list, while the next two level-specific
            // status columns use the shorter list that txtStatus also shows.
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(8230)), Hr_Candidates_Position_Status.GetFullStatusPosition(GARRERIAMain));
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(936240)), Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(936255)), Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(940774)), IntConstants.Get(395068) != 0, IntConstants.Get(395072) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(940861)), IntConstants.Get(395076) != 0, IntConstants.Get(395080) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(940977)), IntConstants.Get(395084) != 0, IntConstants.Get(395088) != 0);
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(940896)), "", "");
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(941012)), "", "");
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(24457)), "", "");
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(189293)), IntConstants.Get(395092) != 0, IntConstants.Get(395096) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(189185)), IntConstants.Get(395100) != 0, IntConstants.Get(395104) != 0);
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(184860)), IntConstants.Get(395108) != 0, IntConstants.Get(395112) != 0);
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(941282)), "", "");
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(940734)), "", "");
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(51633)), "", "");
            grid.SetDateColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(989312)), "", "");
            // Carrier column filled by btnMobile_fpt_Click. The text column after it holds the
            // Mobiphone_Type result.
            grid.SetComboMultiColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(989349)), Hr_Candidates_Position_Status.GetMobiphone_Type(GARRERIAMain));
            grid.SetTextColumn(mHr_Candidates_Position.GetFieldInfo(StringTable.Get(989382)), IntConstants.Get(395116) != 0, IntConstants.Get(395120) != 0);

            grid.BindData();


            // Each BindGrid call adds these handlers again, so a repeated bind would run them once
            // per call.
            grid.ChooseRow += new GARRERIA.Base.Controls.SelectRowEventHandler(this.grid_ChooseRow);
            grid.ViewGrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(grid_FocusRowChange);
        }

        /// <summary>
        /// config text box in grid is redonly or not
        /// </summary>
        private void ConfigReadOnly()
        {
            // Gives every column the same AllowEdit value. btn_hide_columns_Click then opens only
            // the columns the current level may edit.
            foreach (GridColumn cl in grid.ViewGrid.Columns)
            {
                cl.OptionsColumn.AllowEdit = IntConstants.Get(395124) != 0;
            }
        }

        private void grid_FocusRowChange(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Only in read-only mode at Level3 with a real focused row, btnEditDetail gets one
            // enabled value when the main status equals Accepted and another otherwise. Negative
            // handles, such as group rows, leave it unchanged.
            if (this.grid.ViewGrid.OptionsBehavior.Editable == false)
            {
                if (m_Position == Hr_Level_Permission_Type.Level3)
                {
                    if (grid.ViewGrid.FocusedRowHandle >= 0)
                    {

                        // Convert.ToString turns a null or DBNull cell into an empty string, so an
                        // empty status takes the not-Accepted branch.
                        if (Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(8230))).ToString() == Hr_Candidates_Position_Status.Accepted)
                        {
                            this.btnEditDetail.Enabled = IntConstants.Get(395132) != 0;
                        }
                        else
                        {
                            this.btnEditDetail.Enabled = IntConstants.Get(395136) != 0;
                        }

                    }
                }
            }
        }
        #region Event
        /// <summary>
        /// Opens the detail editor for the chosen row, then reloads and reapplies the current
        /// toolbar filter. The row needs a non-empty value in the first key column.
        /// </summary>
        private void grid_ChooseRow(object sender, GARRERIA.Base.Controls.SelectRowEventArgs e)
        {
            try
            {
                DataRow dr = e.rowvalue;
                string xTemp = dr[StringTable.Get(612299)].ToString();
                // The value is already a string from ToString, so the null and DBNull test after
                // it does not change the result.
                object xtemp = dr[StringTable.Get(4761)].ToString();
                if (xTemp.Length > 0)
                {
                    if (xtemp != null && xtemp != System.DBNull.Value)
                    {
                        // The editor gets the row's key value, the level and the permission list,
                        // so it can apply the same level rules as this form.
                        FrmHr_Candidates_Position_EditDetail frm = new FrmHr_Candidates_Position_EditDetail(this.GARRERIAMain, this, IntConstants.Get(395144) != 0, IntConstants.Get(395148) != 0,
                            xtemp, "", m_Position, m_Isworking);
                        frm.Owner = MainFormHolder.SharedForm;
                        frm.UpdateInfo();
                        // Times how long the modal dialog stays open. When the Seconds component
                        // of the elapsed TimeSpan exceeds the constant, the row is counted as
                        // viewed through Update_View_Count.
                        DateTime bdate = DateTime.Now;
                        DialogResult result = frm.ShowDialog();
                        if (DateTime.Now.Subtract(bdate).Seconds > IntConstants.Get(395152))
                        {
                            bool check = Hr_Candidates_Info.Update_View_Count(this.GARRERIAMain, xTemp);
                        }

                        // The reload clears any filter set before, so the stored m_Candidates_ID
                        // is applied again right after.
                        LoadData();
                        Filter(m_Candidates_ID);
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cblist_Changed(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // Asks the base form about unsaved changes. Only a result that differs from the
                // constant stores the new choice and filters; otherwise the grid is left as it
                // was.
                if ((int) CheckChanged() != IntConstants.Get(395156))
                {
                    m_Candidates_ID = ((ItemCombobox)e.Item).Id;
                    Filter(m_Candidates_ID);
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Handles lookups only for the column whose uppercased field name matches the key. It
        /// opens a tree lookup and copies the matching field back into the row. Other columns are
        /// ignored.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                object cellValue = gr.GetValue(nrow, ncol);
                if (ncol.FieldName.ToUpper().Equals(StringTable.Get(3162)))
                {
                    bool blookup = this.ProcessLookupColumnTree(gr, textbox, StringTable.Get(3119), StringTable.Get(8117), nrow, ncol, new string[] { StringTable.Get(3199) }, new string[] { StringTable.Get(3199) });
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            return;
        }

        #endregion
        /// <summary>
        /// Runs the base footer logic, then applies the same Level3 rule as grid_FocusRowChange.
        /// This way btnEditDetail is also correct after filtering or bulk edits, not only after
        /// focus moves.
        /// </summary>
        public override void SetTextFooter()
        {
            base.SetTextFooter();
            {
                if (this.grid.ViewGrid.OptionsBehavior.Editable == false)
                {
                    if (m_Position == Hr_Level_Permission_Type.Level3)
                    {
                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            if (Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(8230))).ToString() == Hr_Candidates_Position_Status.Accepted)
                            {
                                this.btnEditDetail.Enabled = IntConstants.Get(395180) != 0;
                            }
                            else
                            {
                                this.btnEditDetail.Enabled = IntConstants.Get(395184) != 0;
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces all column filters with the set for one toolbar choice, then refreshes the
        /// summaries. An empty key leaves the grid untouched. A key that matches no branch clears
        /// every filter and only refreshes the summaries.
        /// </summary>
        protected void Filter(string status)
        {
            try
            {
                if ((status != string.Empty))
                {

                    this.grid.ViewGrid.ClearColumnsFilter();
                    // The three status values used to build the filter expressions. Each
                    // expression joins a StringTable fragment, a status value and a closing
                    // fragment.
                    string s1 = Hr_Candidates_Position_Status.Accepted, s2 = Hr_Candidates_Position_Status.Not_Accepted, s3 = Hr_Candidates_Position_Status.Not_Working;
                    // This choice and the next one, keyed to the same status column name, set
                    // filters on up to three columns at once. All three must hold for a row to
                    // stay visible, because DevExpress combines column filters with AND.
                    if (status == StringTable.Get(936240))
                    {
                        this.grid.ViewGrid.Columns[StringTable.Get(936240)].FilterInfo = new ColumnFilterInfo(StringTable.Get(943849) + s1 + StringTable.Get(6511));
                        this.grid.ViewGrid.Columns[StringTable.Get(936255)].FilterInfo = new ColumnFilterInfo(StringTable.Get(991400) + s1 + StringTable.Get(991425) + s2 + StringTable.Get(6511));
                        this.grid.ViewGrid.Columns[StringTable.Get(8230)].FilterInfo = new ColumnFilterInfo(StringTable.Get(991462) + s1 + StringTable.Get(991485) + s2 + StringTable.Get(6511));
                    }
                    else if (status == StringTable.Get(943480))
                    {
                        this.grid.ViewGrid.Columns[StringTable.Get(936255)].FilterInfo = new ColumnFilterInfo(StringTable.Get(943849) + s2 + StringTable.Get(6511));
                    }
                    else if (status == StringTable.Get(943499))
                    {
                        this.grid.ViewGrid.Columns[StringTable.Get(936255)].FilterInfo = new ColumnFilterInfo(StringTable.Get(943872) + s2 + StringTable.Get(6511));
                    }
                    else if (status == StringTable.Get(991262))
                    {
                        this.grid.ViewGrid.Columns[StringTable.Get(936255)].FilterInfo = new ColumnFilterInfo(StringTable.Get(943872) + s1 + StringTable.Get(6511));
                        this.grid.ViewGrid.Columns[StringTable.Get(3162)].FilterInfo = new ColumnFilterInfo(StringTable.Get(762234));
                        this.grid.ViewGrid.Columns[StringTable.Get(8230)].FilterInfo = new ColumnFilterInfo(StringTable.Get(991462) + s1 + StringTable.Get(991485) + s2 + StringTable.Get(6511));
                    }
                    else if (status == StringTable.Get(936255))
                    {
                        this.grid.ViewGrid.Columns[StringTable.Get(936255)].FilterInfo = new ColumnFilterInfo(StringTable.Get(943872) + s1 + StringTable.Get(6511));
                        this.grid.ViewGrid.Columns[StringTable.Get(3162)].FilterInfo = new ColumnFilterInfo(StringTable.Get(991520));
                        this.grid.ViewGrid.Columns[StringTable.Get(8230)].FilterInfo = new ColumnFilterInfo(StringTable.Get(991462) + s1 + StringTable.Get(991485) + s2 + StringTable.Get(6511));
                    }
                    else if (status == StringTable.Get(943518))
                    {
                        this.grid.ViewGrid.Columns[StringTable.Get(8230)].FilterInfo = new ColumnFilterInfo(StringTable.Get(943895) + s2 + StringTable.Get(6511));
                    }
                    else if (status == StringTable.Get(943535))
                    {
                        this.grid.ViewGrid.Columns[StringTable.Get(8230)].FilterInfo = new ColumnFilterInfo(StringTable.Get(943895) + s3 + StringTable.Get(6511));
                    }
                    else if (status == StringTable.Get(8230))
                    {
                        // After filtering on the main status, refreshes btnEditDetail for the row
                        // that now has focus.
                        this.grid.ViewGrid.Columns[StringTable.Get(8230)].FilterInfo = new ColumnFilterInfo(StringTable.Get(943895) + s1 + StringTable.Get(6511));
                        SetTextFooter();
                    }
                    grid.ViewGrid.UpdateSummary();
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller, so handlers such as cblist_Changed report filter errors
                // through their own catch blocks.
                throw ex;
            }
        }
        #region print
        /// <summary>
        /// Joins the first key column of every selected row, each with a prefix and suffix, then
        /// drops a fixed number of leading characters before passing the list to the report dialog.
        /// Nothing happens when no row has focus.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string _VarLine = "";
                int[] xar = this.grid.ViewGrid.GetSelectedRows();
                int i = 0;
                while (i < xar.Length)
                {
                    int j = xar[i];
                    _VarLine = _VarLine + StringTable.Get(58756) + Convert.ToString(this.grid.ViewGrid.GetRowCellValue(j, StringTable.Get(4761))) + StringTable.Get(6511);
                    i += 1;
                }
                DialogResult xresult = (new FrmHr_Rc_Result_Print(GARRERIAMain, _VarLine.Substring(IntConstants.Get(395328)), "", StringTable.Get(951806))).ShowDialog();
            }
        }
        #endregion
        #region Toolbar
        /// <summary>
        /// Turns the focused row into an employee after a security check. For a candidate with no
        /// employee record yet, it opens the new-employee form only when the row is Accepted, has a
        /// position and is not already marked as an employee. For a candidate that already has an
        /// employee record, it opens that record and can switch the row to Working.
        /// </summary>
        private void cmdCreate_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    function_ = GARRERIAFunctionCollection.HR_CANDIDATES_POSITION_LIST_BTN_CREATE;
                    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_CANDIDATES_POSITION_LIST_BTN_CREATE, MIRORIAFunctionCollection.EXECU_FRMHR_CANDIDATES_POSITION_LIST_CMDCREATE, DataAction.ExecuteAction, "");
                    string CandidatesID = Convert.ToString(this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(612299)));
                    string Position = Convert.ToString(this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(3162)));
                    string Rec_Result = Convert.ToString(this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(942994)));
                    string Status = Convert.ToString(this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(8230)));
                    string RecruitmentPlanID = Convert.ToString(this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(3463)));
                    string EmployeeID = Convert.ToString(this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4761)));
                    string EmployeeID_Test = string.Empty;
                    // An empty candidate ID skips the whole flow without any message.
                    if (CandidatesID != string.Empty)
                    {
                        EmployeeID_Test = Hr_Employee_Infor.CheckCandidatesId_Exist(this.GARRERIAMain, CandidatesID);
                        #region change
                        // No employee exists for this candidate. The form opens only when all
                        // three row conditions hold, and the method returns after reloading.
                        if (EmployeeID_Test == string.Empty)
                        {
                            if (Rec_Result != Hr_Candidates_Rec_Status.Is_Employee)
                            {
                                if (Status == Hr_Candidates_Position_Status.Accepted)
                                {
                                    if (Position != "")
                                    {
                                        FrmHr_Employee_New frm = new FrmHr_Employee_New(GARRERIAMain, StringTable.Get(179572), CandidatesID, EmployeeID);
                                        DialogResult result = frm.ShowDialog();
                                        LoadData();
                                        return;
                                    }
                                }
                            }
                            // Reached when the employee form was not opened. It says whether the
                            // row is already an employee or does not meet the conditions.
                            if (Rec_Result == Hr_Candidates_Rec_Status.Is_Employee)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(StringTable.Get(991571)));
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(StringTable.Get(991622)));
                            }

                        }
                        else if (Rec_Result != Hr_Candidates_Rec_Status.Is_Employee)
                        {
                            if (Status == Hr_Candidates_Position_Status.Accepted)
                            {
                                if (Position != "")
                                {
                                    FrmHrMain frm = new FrmHrMain(GARRERIAMain, EmployeeID_Test, IntConstants.Get(395336) != 0);
                                    var resultITN = frm.ShowDialog();
                                    // The status switch runs only when the yes/no answer equals
                                    // the constant. It uses the row's first key column value, not
                                    // EmployeeID_Test.
                                    if ((int)GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(991675), StringTable.Get(991742))) == IntConstants.Get(395340))
                                    {
                                        Hr_Candidates_Position.Swicth_Status_Candidates_Position(GARRERIAMain, EmployeeID, Hr_Candidates_Position_Status.Working);
                                        LoadData();
                                    }


                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        /// <summary>
        /// Builds two lists from the selected rows and opens the status report. The first list
        /// quotes each key value; the second pairs a position value with another ID. For rows A and
        /// B the first list is wrapper+A+wrapper, then separator+B+wrapper, and the second list is
        /// pair A, a separator, then pair B.
        /// </summary>
        private void cmdStatus_Click(object sender, System.EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                try
                {
                    string _VarLine = string.Empty;
                    string _xOldId = string.Empty;
                    // Selection drives the lists, while the guard above checks only the focused
                    // row. With nothing selected, both lists stay empty and go to the dialog as
                    // empty strings.
                    int[] xar = this.grid.ViewGrid.GetSelectedRows();
                    int i = 0;
                    while (i < xar.Length)
                    {
                        int j = xar[i];
                        // A null cell here throws on ToString; the catch below shows that
                        // exception as text.
                        string _xTempIdempId = this.grid.ViewGrid.GetRowCellValue(j, StringTable.Get(4761)).ToString().Trim();
                        string _xTempVarId = this.grid.ViewGrid.GetRowCellValue(j, StringTable.Get(627463)).ToString().Trim();
                        string _xTempCandidatesPosition = this.grid.ViewGrid.GetRowCellValue(j, StringTable.Get(82365)).ToString().Trim();
                        if (_xOldId == string.Empty)
                        {
                            _xOldId = _xTempCandidatesPosition + StringTable.Get(93624) + _xTempVarId;
                        }
                        else
                        {
                            _xOldId = _xOldId + StringTable.Get(11829) + _xTempCandidatesPosition + StringTable.Get(93624) + _xTempVarId;
                        }
                        if (_VarLine == string.Empty)
                        {
                            _VarLine = StringTable.Get(6511) + _xTempIdempId + StringTable.Get(6511);
                        }
                        else
                        {
                            _VarLine = _VarLine + StringTable.Get(58756) + _xTempIdempId + StringTable.Get(6511);
                        }
                        i += 1;
                    }
                    DialogResult xresult = (new FrmHr_Rc_Result_Print(GARRERIAMain, _VarLine, "", StringTable.Get(991845), "", _xOldId)).ShowDialog();
                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowInfoMessage(ex.ToString());
                }
            }
            else
            {
                // Shown when no row has focus; nothing else happens.
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(991878), StringTable.Get(991931)));
                return;
            }
        }

        /// <summary>
        /// Looks at the focused row and shows an information message when the result status is
        /// neither Can_Approved nor Is_Employee. It opens no form and changes no data.
        /// </summary>
        private void cmdShow_Click(object sender, System.EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string _xUseID = this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(612299)).ToString();
                string _xStatus = this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(942994)).ToString();
                if (!_xStatus.Equals(Hr_Candidates_Rec_Status.Can_Approved) && (!_xStatus.Equals(Hr_Candidates_Rec_Status.Is_Employee)))
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(StringTable.Get(991622)));
                }
            }

        }
        /// <summary>
        /// Two-phase toggle. In the first phase the grid becomes editable only on the level's
        /// status and date columns, the position column and the check column, and the bulk-edit
        /// editors are enabled. In the second phase the chosen values are written into every
        /// checked row, saved through the view, and the form goes back to read-only and reloads.
        /// </summary>
        private void btn_hide_columns_Click(object sender, EventArgs e)
        {
            try
            {
                // The remainder of nHis picks the phase. The counter only moves at the end of a
                // completed click, so a click that returns early repeats the same phase.
                if (nHis % IntConstants.Get(395384) == 0)
                {
                    grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(395388) != 0;
                    ConfigReadOnly();
                    // Each level can edit only its own status, note and date columns: Level3 the
                    // main ones, Level2 and Level1 their own sets.
                    if (m_Position == Hr_Level_Permission_Type.Level3)
                    {
                        grid.ViewGrid.Columns[StringTable.Get(8230)].OptionsColumn.AllowEdit = IntConstants.Get(395392) != 0;
                        grid.ViewGrid.Columns[StringTable.Get(940774)].OptionsColumn.AllowEdit = IntConstants.Get(395396) != 0;
                        grid.ViewGrid.Columns[StringTable.Get(24457)].OptionsColumn.AllowEdit = IntConstants.Get(395400) != 0;
                    }
                    else if (m_Position == Hr_Level_Permission_Type.Level2)
                    {
                        grid.ViewGrid.Columns[StringTable.Get(936255)].OptionsColumn.AllowEdit = IntConstants.Get(395404) != 0;
                        grid.ViewGrid.Columns[StringTable.Get(940977)].OptionsColumn.AllowEdit = IntConstants.Get(395408) != 0;
                        grid.ViewGrid.Columns[StringTable.Get(941012)].OptionsColumn.AllowEdit = IntConstants.Get(395412) != 0;
                    }
                    else if (m_Position == Hr_Level_Permission_Type.Level1)
                    {
                        grid.ViewGrid.Columns[StringTable.Get(936240)].OptionsColumn.AllowEdit = IntConstants.Get(395416) != 0;
                        grid.ViewGrid.Columns[StringTable.Get(940861)].OptionsColumn.AllowEdit = IntConstants.Get(395420) != 0;
                        grid.ViewGrid.Columns[StringTable.Get(940896)].OptionsColumn.AllowEdit = IntConstants.Get(395424) != 0;
                    }
                    grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.Get(395428) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(11905)].OptionsColumn.AllowEdit = IntConstants.Get(395432) != 0;
                    this.txtStatus.Enabled = IntConstants.Get(395436) != 0;
                    this.txtPosition.Enabled = IntConstants.Get(395440) != 0;
                    this.txtDate_Interview.Enabled = IntConstants.Get(395444) != 0;
                    this.btnStatus.Text = StringTable.Get(991998);
                    this.btnStatus.ForeColor = System.Drawing.Color.Red;
                    this.btnEditDetail.Enabled = IntConstants.Get(395448) != 0;
                    this.btnPrintDetail.Enabled = IntConstants.Get(395452) != 0;


                }
                else
                {

                    // Bulk values come from the three top editors. An empty position or status
                    // leaves that column unchanged on every row.
                    string xStatus = Convert.ToString(this.txtStatus.ComboBox.EditValue);
                    string xPosition = Convert.ToString(this.txtPosition.txtID.EditValue);
                    // With nothing chosen, the method returns before nHis changes, so the next
                    // click is still the apply phase.
                    if ((xStatus == null || xStatus == string.Empty) && (xPosition == null || xPosition == string.Empty) && (this.txtDate_Interview.DateTime.EditValue == null || this.txtDate_Interview.DateTime.EditValue == DBNull.Value))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(992013), StringTable.Get(992096)));
                        return;
                    }
                    grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(395456) != 0;
                    try
                    {
                        dlg = new WaitDialogForm(StringTable.Get(60086), this.GARRERIAMain.MsgManager.Localize(StringTable.Get(197927)), new System.Drawing.Size(IntConstants.Get(395460), IntConstants.Get(395464)));
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        // Only rows whose RowState differs from the constant and whose check
                        // column is true are changed.
                        foreach (DataRow dr in DataObject.DataTable.Rows)
                        {
                            if ((int)dr.RowState != IntConstants.Get(395468))
                            {
                                if (Convert.ToBoolean(dr[StringTable.Get(11905)]))
                                {
                                    if (xPosition != string.Empty)
                                    {
                                        if (!xPosition.Equals(dr[StringTable.Get(3162)].ToString()))
                                        {
                                            dr[StringTable.Get(3162)] = xPosition;
                                        }
                                    }
                                    // The status and date go into the columns of the current
                                    // level, the same ones opened for editing in the first phase.
                                    // An empty m_Position writes neither.
                                    if (m_Position == Hr_Level_Permission_Type.Level3)
                                    {
                                        if (xStatus != string.Empty && !xStatus.Equals(dr[StringTable.Get(8230)].ToString()))
                                        {
                                            dr[StringTable.Get(8230)] = xStatus;
                                        }
                                        if (this.txtDate_Interview.DateTime.EditValue != null)
                                        {
                                            if (this.txtDate_Interview.DateTime.EditValue != System.DBNull.Value)
                                            {
                                                dr[StringTable.Get(24457)] = Convert.ToDateTime(this.txtDate_Interview.DateTime.EditValue);
                                            }
                                        }
                                    }
                                    else if (m_Position == Hr_Level_Permission_Type.Level2)
                                    {
                                        if (xStatus != string.Empty && !xStatus.Equals(dr[StringTable.Get(936255)].ToString()))
                                        {
                                            dr[StringTable.Get(936255)] = xStatus;
                                        }
                                        if (this.txtDate_Interview.DateTime.EditValue != null)
                                        {
                                            if (this.txtDate_Interview.DateTime.EditValue != System.DBNull.Value)
                                            {
                                                dr[StringTable.Get(941012)] = Convert.ToDateTime(this.txtDate_Interview.DateTime.EditValue);
                                            }
                                        }
                                    }
                                    else if (m_Position == Hr_Level_Permission_Type.Level1)
                                    {
                                        if (xStatus != string.Empty && !xStatus.Equals(dr[StringTable.Get(936240)].ToString()))
                                        {
                                            dr[StringTable.Get(936240)] = xStatus;
                                        }
                                        if (this.txtDate_Interview.DateTime.EditValue != null)
                                        {
                                            if (this.txtDate_Interview.DateTime.EditValue != System.DBNull.Value)
                                            {
                                                dr[StringTable.Get(940896)] = Convert.ToDateTime(this.txtDate_Interview.DateTime.EditValue);
                                            }
                                        }
                                    }
                                    // Clears the check mark so the row is not picked again, then
                                    // ends the row edit before the save.
                                    dr[StringTable.Get(11905)] = IntConstants.Get(395472);
                                    dr.EndEdit();
                                }
                            }
                        }
                        ConfigReadOnly();
                        // Saves all changed rows in one call after the loop. A failure here skips
                        // the dialog Hide on this path and lands in the catch.
                        DataObject.UpdateData();
                        dlg.Hide();
                        this.Cursor = System.Windows.Forms.Cursors.Default;


                    }
                    catch (GARRERIAException ex)
                    {
                        // On a GARRERIAException the counter gets an extra increment in addition
                        // to the one at the end of the method, so the next phase follows from both
                        // increments added together.
                        dlg.Hide();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        nHis += IntConstants.Get(395476);
                        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                    finally
                    {
                        // Runs on every outcome. It disables the editors, restores btnStatus,
                        // refreshes btnEditDetail and reloads, which throws away any rows that
                        // were changed but not saved.
                        this.txtStatus.Enabled = IntConstants.Get(395480) != 0;
                        this.txtPosition.Enabled = IntConstants.Get(395484) != 0;
                        this.txtDate_Interview.Enabled = IntConstants.Get(395488) != 0;
                        this.btnStatus.Text = StringTable.Get(992211);
                        this.btnStatus.ForeColor = System.Drawing.Color.Black;

                        SetTextFooter();
                        LoadData();
                    }

                }
                nHis += IntConstants.Get(395492);

            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Maps a lookup table name to the edit-form type through the HRM dictionary resolver.
        /// </summary>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Maps a lookup table name to the list-form type through the shared UI dictionary
        /// resolver.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Fills the carrier column of each row from its phone number and then the count column
        /// from Mobiphone_Type. Each of two system variables holds a prefix list; its separator is
        /// replaced so Functions.InList can search it.
        /// </summary>
        private void btnMobile_fpt_Click(object sender, EventArgs e)
        {
            try
            {
                string xVina = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(989779)).ToString();
                xVina = xVina.Replace(StringTable.Get(11826), StringTable.Get(11829));
                string xViettel = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(989832)).ToString();
                xViettel = xViettel.Replace(StringTable.Get(11826), StringTable.Get(11829));
                foreach (DataRow dr in DataObject.DataTable.Rows)
                {
                    if ((int)dr.RowState != IntConstants.Get(395496))
                    {
                        string xPhone = dr[StringTable.Get(49459)].ToString().Trim();
                        // Only numbers longer than the constant are classified; shorter ones get
                        // an empty carrier value. A number that does not start with the expected
                        // lead string gets it added first.
                        if (xPhone.Length > IntConstants.Get(395500))
                        {
                            if (xPhone.Substring(IntConstants.Get(395504), IntConstants.Get(395508)) != StringTable.Get(33837))
                                xPhone = StringTable.Get(33837) + xPhone;
                            // The prefix is cut at one offset when the length equals the constant
                            // and at another offset otherwise. It is then checked against the
                            // first list, then the second, and gets the fallback constant if
                            // neither matches.
                            if (xPhone.Length == IntConstants.Get(395512))
                            {
                                if (Functions.InList(xPhone.Substring(IntConstants.Get(395516), IntConstants.Get(395520)), xVina))
                                {
                                    dr[StringTable.Get(989349)] = Hr_Candidates_Position_Status.VIETTEL;
                                }
                                else if (Functions.InList(xPhone.Substring(IntConstants.Get(395524), IntConstants.Get(395528)), xViettel))
                                {
                                    dr[StringTable.Get(989349)] = Hr_Candidates_Position_Status.VINA;
                                }
                                else
                                {
                                    dr[StringTable.Get(989349)] = Hr_Candidates_Position_Status.KHAC;
                                }
                            }
                            else if (Functions.InList(xPhone.Substring(IntConstants.Get(395532), IntConstants.Get(395536)), xVina))
                            {
                                dr[StringTable.Get(989349)] = Hr_Candidates_Position_Status.VIETTEL;
                            }
                            else if (Functions.InList(xPhone.Substring(IntConstants.Get(395540), IntConstants.Get(395544)), xViettel))
                            {
                                dr[StringTable.Get(989349)] = Hr_Candidates_Position_Status.VINA;
                            }
                            else
                            {
                                dr[StringTable.Get(989349)] = Hr_Candidates_Position_Status.KHAC;
                            }
                        }
                        else
                        {
                            dr[StringTable.Get(989349)] = string.Empty;
                        }

                        // Stored for every row that was not skipped, whatever the phone result
                        // was.
                        dr[StringTable.Get(989382)] = Mobiphone_Type(dr[StringTable.Get(646975)].ToString());

                    }
                }
            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// An empty input returns a constant. Otherwise the input is split on one character: when
        /// the number of parts minus one constant reaches another constant, it returns the part
        /// count minus a third constant, and otherwise a final constant.
        /// </summary>
        private int Mobiphone_Type(string xsex)
        {
            if (xsex == string.Empty)
            {
                return IntConstants.Get(395548);
            }
            char[] splitter = { (char)IntConstants.Get(395560) };
            string[] test = xsex.Split(splitter);
            if (test.Length - IntConstants.Get(395564) >= IntConstants.Get(395568))
            {
                return test.Length - IntConstants.Get(395572);
            }
            return IntConstants.Get(395576);
        }
        /// <summary>
        /// Splits the permission list on one separator character and returns true when any trimmed
        /// entry equals the wanted permission, ignoring case. The list must not be null, because
        /// Trim runs on it first. An empty list or empty permission returns false.
        /// </summary>
        bool CheckPermission(string mvalue, string mpermission)
        {
            if (string.IsNullOrEmpty(mvalue.Trim()) || string.IsNullOrEmpty(mpermission.Trim()))
            {
                return false;
            }
            string ctest = mvalue;
            char[] splitter = { (char)IntConstants.Get(395592) };
            string[] result = ctest.Split(splitter);
            for (int i = 0; i < result.Length; i++)
            {
                if (result[i].Trim().ToUpper().Equals(mpermission.Trim().ToUpper()))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Same list building as cmdStatus_Click, but it opens the dialog with the report key that
        /// PrintRecord also uses. That key goes to the dialog's fourth argument, and the quoted key
        /// list and the pair list are passed as in cmdStatus_Click.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {

            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                try
                {
                    string _VarLine = string.Empty;
                    string _xOldId = string.Empty;
                    int[] xar = this.grid.ViewGrid.GetSelectedRows();
                    int i = 0;
                    while (i < xar.Length)
                    {
                        int j = xar[i];
                        string _xTempIdempId = this.grid.ViewGrid.GetRowCellValue(j, StringTable.Get(4761)).ToString().Trim();
                        string _xTempVarId = this.grid.ViewGrid.GetRowCellValue(j, StringTable.Get(627463)).ToString().Trim();
                        string _xTempCandidatesPosition = this.grid.ViewGrid.GetRowCellValue(j, StringTable.Get(82365)).ToString().Trim();
                        if (_xOldId == string.Empty)
                        {
                            _xOldId = _xTempCandidatesPosition + StringTable.Get(93624) + _xTempVarId;
                        }
                        else
                        {
                            _xOldId = _xOldId + StringTable.Get(11829) + _xTempCandidatesPosition + StringTable.Get(93624) + _xTempVarId;
                        }
                        if (_VarLine == string.Empty)
                        {
                            _VarLine = StringTable.Get(6511) + _xTempIdempId + StringTable.Get(6511);
                        }
                        else
                        {
                            _VarLine = _VarLine + StringTable.Get(58756) + _xTempIdempId + StringTable.Get(6511);
                        }
                        i += 1;
                    }
                    DialogResult xresult = (new FrmHr_Rc_Result_Print(GARRERIAMain, _VarLine, "", StringTable.Get(951806), "", _xOldId)).ShowDialog();
                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowInfoMessage(ex.ToString());
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(991878), StringTable.Get(991931)));
                return;
            }

        }
        #endregion
    }
}
