/*
 * A grid form that lists and edits the work-experience records of one recruitment candidate. The
 * constructors store the candidate id, name and a tab flag, then run LoadData, ConfigGrid and
 * LoadLayout. LoadData creates the data object and keeps a typed reference to it. Later calls
 * reload rows for the stored candidate id. BindGrid builds the grid columns from that object's
 * field info. The tab flag decides whether saving goes straight through the typed object or
 * through the base form, and whether the toolbar items are reset.
 */
namespace GARRERIA.HRMUI.Recruitment
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Tools;
    using GARRERIA.HRMBusiness.Recruitment;
    using DevExpress.XtraBars;
    using System.Windows.Forms;
    using GARRERIA.HRMUI.Systems;
    using Resources;

    /// <summary>
    /// Fills in the hooks of FrmDataEditList: data loading, column binding, layout, lookup form
    /// types, saving and closing.
    /// </summary>
    public class FrmHr_Candidates_Experience_EditList : FrmDataEditList
    {
        /// <summary>
        /// Set only by the four-argument constructor. UpdateRecord and LoadLayout read it to pick
        /// the save path and the toolbar setup.
        /// </summary>
        private bool mIsTab;
        /// <summary>
        /// Typed reference to the experience data, taken from DataObject on the first LoadData
        /// call. Saving in tab mode and reloading by candidate both go through it.
        /// </summary>
        public Hr_Candidates_Experience mHr_Candidates_Exprerience;
        private IContainer components = null;
        /// <summary>
        /// Candidate filter used by LoadData. While it is empty, LoadData never reloads rows.
        /// </summary>
        private string mCandidatesId = string.Empty;
        /// <summary>
        /// Appended to the window title in LoadLayout when it is longer than a configured length.
        /// </summary>
        private string mCandidatesName = string.Empty;

        public FrmHr_Candidates_Experience_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Unlike the four-argument constructor, this one does not call LoadData itself before
        /// ConfigGrid and LoadLayout.
        /// </summary>
        public FrmHr_Candidates_Experience_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.mCandidatesId = string.Empty;
            this.mCandidatesName = string.Empty;
            this.InitializeComponent();
            base.ShowTextFooter = IntConstants.ReadInt(386184) != 0;
            base.ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// The candidate fields and the tab flag are assigned before LoadData and LoadLayout run,
        /// because both of them read these fields.
        /// </summary>
        public FrmHr_Candidates_Experience_EditList(GARRERIAMain ftsmain, string mCandidates_Id, string pcandidates_name, bool is_Tab) : base(ftsmain)
        {
            this.mCandidatesId = string.Empty;
            this.mCandidatesName = string.Empty;
            this.mCandidatesId = mCandidates_Id;
            this.mCandidatesName = pcandidates_name;
            this.mIsTab = is_Tab;
            this.InitializeComponent();
            base.ShowTextFooter = IntConstants.ReadInt(386188) != 0;
            base.ShowGroupPanel = IntConstants.ReadInt(386192) != 0;
            // Runs before ConfigGrid, so DataObject is already set when the grid is configured.
            this.LoadData();
            base.ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// Setting this does not reload anything. The new id takes effect on the next LoadData
        /// call.
        /// </summary>
        public string Candidates_Id
        {
            get
            {
                return this.mCandidatesId;
            }
            set
            {
                this.mCandidatesId = value;
            }
        }

        public string Candidates_Name
        {
            get
            {
                return this.mCandidatesName;
            }
            set
            {
                this.mCandidatesName = value;
            }
        }

        /// <summary>
        /// The first call only creates the data object and the typed reference, without setting a
        /// candidate. A later call with a non-empty id writes it to CANDIDATES_ID and loads through
        /// the typed object.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (this.mHr_Candidates_Exprerience == null)
                {
                    base.DataObject = new Hr_Candidates_Experience(base.GARRERIAMain);
                    // The caster turns DataObject into the typed reference used later for
                    // CANDIDATES_ID, LoadData and UpdateData.
                    this.mHr_Candidates_Exprerience = CandidatesExperienceCaster.Cast(base.DataObject);
                }
                else if (StringComparer2.NotEqual(this.mCandidatesId, string.Empty))
                {
                    this.mHr_Candidates_Exprerience.CANDIDATES_ID = this.mCandidatesId;
                    this.mHr_Candidates_Exprerience.LoadData();
                }
            }
            catch (GARRERIAException exception)
            {
                // Only GARRERIAException is caught here, and it reaches the caller again. Other
                // exception types pass through untouched.
                throw exception;
            }
        }

        /// <summary>
        /// Creates the grid from the data object's dataset, table and table name. Each field is
        /// then registered as a number, text or date column, with flags read from configuration. A
        /// new field needs its own Set*Column call placed between CreateGrid and BindData.
        /// </summary>
        public override void BindGrid()
        {
            base.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            base.grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.ReadInt(385932));
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(612299)), IntConstants.ReadInt(385936) != 0, IntConstants.ReadInt(385940) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(19123)), IntConstants.ReadInt(385944) != 0, IntConstants.ReadInt(385948) != 0);
            // Both date columns get empty strings for their two extra arguments.
            base.grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(982858)), string.Empty, string.Empty);
            base.grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(982879)), string.Empty, string.Empty);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(911550)), IntConstants.ReadInt(385952) != 0, IntConstants.ReadInt(385956) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(50958)), IntConstants.ReadInt(385960) != 0, IntConstants.ReadInt(385964) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(3890)), IntConstants.ReadInt(385968) != 0, IntConstants.ReadInt(385972) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(982896)), IntConstants.ReadInt(385976) != 0, IntConstants.ReadInt(385980) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(982919)), IntConstants.ReadInt(385984) != 0, IntConstants.ReadInt(385988) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(982950)), IntConstants.ReadInt(385992) != 0, IntConstants.ReadInt(385996) != 0);
            base.grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(982969)), IntConstants.ReadInt(386000));
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(983004)), IntConstants.ReadInt(386004) != 0, IntConstants.ReadInt(386008) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(983027)), IntConstants.ReadInt(386012) != 0, IntConstants.ReadInt(386016) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.ReadInt(386020) != 0, IntConstants.ReadInt(386024) != 0);
            base.grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(980972)), IntConstants.ReadInt(386028));
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(983046)), IntConstants.ReadInt(386032) != 0, IntConstants.ReadInt(386036) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(983069)), IntConstants.ReadInt(386040) != 0, IntConstants.ReadInt(386044) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(983092)), IntConstants.ReadInt(386048) != 0, IntConstants.ReadInt(386052) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(983115)), IntConstants.ReadInt(386056) != 0, IntConstants.ReadInt(386060) != 0);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(983138)), IntConstants.ReadInt(386064) != 0, IntConstants.ReadInt(386068) != 0);
            // Called last, so every column setting is in place before the data is attached.
            base.grid.BindData();
        }

        /// <summary>
        /// The base layout is loaded first. Then editing is set for the first two columns
        /// registered in BindGrid, looked up by the same field names.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            base.grid.ViewGrid.Columns[StringTable.Get(4761)].OptionsColumn.AllowEdit = IntConstants.ReadInt(386072) != 0;
            base.grid.ViewGrid.Columns[StringTable.Get(612299)].OptionsColumn.AllowEdit = IntConstants.ReadInt(386076) != 0;
            // In tab mode, the close, save-and-close and combobox toolbar items take configured
            // visibility values.
            if (this.mIsTab)
            {
                base.ToolBar.CloseVisible = (BarItemVisibility) IntConstants.ReadInt(386080);
                base.ToolBar.SaveCloseVisible = (BarItemVisibility) IntConstants.ReadInt(386084);
                base.ToolBar.ComboboxVisible = (BarItemVisibility) IntConstants.ReadInt(386088);
            }
            // When the name passes the length check, the title becomes the trimmed title, a
            // separator string and the candidate name.
            if (this.mCandidatesName.Length > IntConstants.ReadInt(386092))
            {
                this.Text = StringConcatenator2.Concatenate(this.Text.Trim(), StringTable.Get(26727), this.mCandidatesName);
            }
        }

        /// <summary>
        /// Resolves the list form type for a lookup table from the shared common lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type for a lookup table from the HRM lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// In tab mode, EndEdit commits pending grid input first, so CheckGridRequire validates the
        /// committed values before UpdateData saves them. Any exception is passed to
        /// ExceptionManager rather than thrown, so callers get no failure signal.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (this.mIsTab)
                {
                    this.EndEdit();
                    this.CheckGridRequire(base.grid);
                    this.mHr_Candidates_Exprerience.UpdateData();
                }
                else
                {
                    base.UpdateRecord();
                }
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Commits pending edits first, so a cell still being edited counts as a change. It then
        /// returns one of two configured flags, depending on DataObject.HasChanged.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            this.EndEdit();
            return (base.DataObject.HasChanged() ? IntConstants.ReadInt(386096) != 0 : IntConstants.ReadInt(386100) != 0);
        }

        /// <summary>
        /// Closes through the base form, then saves the grid layout and destroys the customization.
        /// An exception at any step stops the remaining steps and goes to ExceptionManager.
        /// </summary>
        public override void CloseForm()
        {
            try
            {
                base.CloseForm();
                base.SaveLayout(base.GARRERIAMain);
                base.DestroyCustomization();
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets sizes, positions and scaling for the inherited group controls between
        /// BeginInit/SuspendLayout and EndInit/ResumeLayout, so that layout runs once at the end.
        /// The values come from configured constants, and Name and Text share one string.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize) this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize) this.groupBox).BeginInit();
            ((ISupportInitialize) this.groupTop).BeginInit();
            base.SuspendLayout();
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(386104) != 0;
            this.groupGrid.Location = new Point(IntConstants.ReadInt(386108), IntConstants.ReadInt(386112));
            this.groupGrid.Size = new Size(IntConstants.ReadInt(386116), IntConstants.ReadInt(386120));
            this.groupBox.Location = new Point(IntConstants.ReadInt(386124), IntConstants.ReadInt(386128));
            this.groupBox.Size = new Size(IntConstants.ReadInt(386132), IntConstants.ReadInt(386136));
            this.split.Size = new Size(IntConstants.ReadInt(386140), IntConstants.ReadInt(386144));
            this.groupTop.Size = new Size(IntConstants.ReadInt(386148), IntConstants.ReadInt(386152));
            base.AutoScaleDimensions = new SizeF(IntConstants.ReadFloat(386156), IntConstants.ReadFloat(386160));
            base.AutoScaleMode = (AutoScaleMode) IntConstants.ReadInt(386164);
            base.ClientSize = new Size(IntConstants.ReadInt(386168), IntConstants.ReadInt(386172));
            base.Name = StringTable.Get(983161);
            this.Text = StringTable.Get(983161);
            ((ISupportInitialize) this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(386176) != 0);
            ((ISupportInitialize) this.groupBox).EndInit();
            ((ISupportInitialize) this.groupTop).EndInit();
            base.ResumeLayout(IntConstants.ReadInt(386180) != 0);
        }
    }
}
