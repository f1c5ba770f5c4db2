/*
 * Windows Forms detail editor for one row of a candidate's supplementary data. It has two date
 * editors, six text editors, ten numeric editors named num_ and six named float_, each bound by
 * column name to the table held by the inherited DataObject. Every non-default constructor runs
 * the same order: create the controls, load the saved layout, arrange the items, obtain the data,
 * bind the controls, then hide unused toolbar commands. The constructors differ only in where the
 * data comes from: none of its own, a new or id-loaded record chosen from a list form, or a
 * candidate's rows through LoadData. An unbound text box shows the candidate name passed in, and
 * toolbar clicks are routed by button name to the inherited record operations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Recruitment;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Candidates_Other: FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Builds the controls only; no data object is attached and nothing is bound, so
        /// BinControls must not be relied on after this constructor alone.
        /// </summary>
        public FrmHr_Candidates_Other()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a form with no candidate and no data load of its own; BinControls reads
        /// DataObject.DataSet, so the base constructor must already have supplied DataObject.
        /// </summary>
        public FrmHr_Candidates_Other(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Form frm, bool SaveandClose
            , bool isshowtoolbar)
            : base(ftsmain, SaveandClose)
        {
            // Both candidate fields are reset to empty, so BinControls writes an empty name into
            // faCandidateFullName.
            _candidates_id = String.Empty;
            _candidatename = String.Empty;
            // FlagNew is set before InitializeComponent, so anything in the layout or binding
            // steps that checks it sees a new record.
            this.FlagNew = true;
            InitializeComponent();

            this.LoadLayout();
            this.LayoutItems();
            BinControls();
            SetControls();
            // Toolbar visibility is applied last, after SetControls has hidden individual
            // commands, so the caller's choice decides whether the whole bar shows.
            this.toolbar.Visible = isshowtoolbar;
        }

        /// <summary>
        /// Opened from a list form: isnew chooses between a blank record and loading the row whose
        /// key is id, and condition is passed on to the base.
        /// </summary>
        public FrmHr_Candidates_Other(GARRERIA.Base.Systems.GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose
            , object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // The parent, the new flag and the key are stored before the controls are built,
            // because the load step below reads FlagNew and IdValue.
            this.FrmParent = frm;
            this.FlagNew = isnew;
            this.IdValue = id;
            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            // Binding comes after the record is created or loaded, so the controls attach to the
            // table the data object has just filled.
            if (this.FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
            BinControls();
            SetControls();
        }

        /// <summary>
        /// Opens the form for one candidate; the name is only displayed, and the id is kept for
        /// LoadData to hand to the business object.
        /// </summary>
        public FrmHr_Candidates_Other(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string candidate_id, string candidateName)
            : base(ftsmain, true)
        {
            _candidates_id = candidate_id;
            _candidatename = candidateName;
            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            // LoadData runs before BinControls because binding reads DataObject.DataSet, which
            // LoadData's first call creates.
            LoadData();
            BinControls();
            SetControls();
        }

        /// <summary>
        /// Typed alias of DataObject; null until the first LoadData call, and its null state is
        /// what LoadData uses to tell a first call from a reload.
        /// </summary>
        private GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Other _hr_candidates_other = null;
        private string _candidates_id = String.Empty;
        private string _candidatename = String.Empty;

        /// <summary>
        /// On the first call it only creates the business object and keeps a typed reference to it.
        /// The candidate id is applied and the data reloaded only on a later call, when that
        /// reference already exists.
        /// </summary>
        public override void LoadData()
        {
            if (_hr_candidates_other == null)
            {
                // The base DataObject and the typed field end up pointing at the same instance, so
                // the bindings and this class see the same DataSet.
                this.DataObject = new GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Other(GARRERIAMain);
                _hr_candidates_other = (GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Other)this.DataObject;
            }
            else
            {
                _hr_candidates_other.Candidates_id = this._candidates_id;
                _hr_candidates_other.LoadData();
            }
        }

        /// <summary>
        /// Binds the Text property of each editor to TableName.Column in DataObject.DataSet. For
        /// example, num_6 binds to TableName plus "." plus the NUM_6 field name. Call it once per
        /// form: a second call would add a second binding to each control's Text property, which
        /// WinForms rejects.
        /// </summary>
        public override void BinControls()
        {
            this.datenum_0.DateTime.DataBindings.Add("Text",
                                            DataObject.DataSet,
                                            DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_DATENUM_0);
            this.datenum_1.DateTime.DataBindings.Add("Text",
                                            DataObject.DataSet,
                                            DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_DATENUM_1);
            this.strtxt_1.Textbox.DataBindings.Add("Text",
                                           DataObject.DataSet,
                                           DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_STRTXT_1);
            this.strtxt_3.Textbox.DataBindings.Add("Text",
                                           DataObject.DataSet,
                                           DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_STRTXT_3);
            this.strtxt_2.Textbox.DataBindings.Add("Text",
                                           DataObject.DataSet,
                                           DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_STRTXT_2);
            this.strtxt_5.Textbox.DataBindings.Add("Text",
                                           DataObject.DataSet,
                                           DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_STRTXT_5);
            this.strtxt_4.Textbox.DataBindings.Add("Text",
                                           DataObject.DataSet,
                                           DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_STRTXT_4);
            this.strtxt_6.Textbox.DataBindings.Add("Text",
                                           DataObject.DataSet,
                                           DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_STRTXT_6);
            this.num_6.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_6);
            this.num_7.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_7);
            this.num_8.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_8);
            this.num_3.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_3);
            this.num_2.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_2);
            this.num_5.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_5);
            this.num_0.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_0);
            this.num_9.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_9);
            this.num_4.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_4);
            this.num_1.NumericTextBox.DataBindings.Add("Text",
                                        DataObject.DataSet,
                                        DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_NUM_1);
            this.float_0.NumericTextBox.DataBindings.Add("Text",
                                          DataObject.DataSet,
                                          DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_FLOAT_0);
            this.float_2.NumericTextBox.DataBindings.Add("Text",
                                          DataObject.DataSet,
                                          DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_FLOAT_2);
            this.float_3.NumericTextBox.DataBindings.Add("Text",
                                          DataObject.DataSet,
                                          DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_FLOAT_3);
            this.float_4.NumericTextBox.DataBindings.Add("Text",
                                          DataObject.DataSet,
                                          DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_FLOAT_4);
            this.float_5.NumericTextBox.DataBindings.Add("Text",
                                          DataObject.DataSet,
                                          DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_FLOAT_5);
            this.float_1.NumericTextBox.DataBindings.Add("Text",
                                          DataObject.DataSet,
                                          DataObject.TableName + "." + DataField.HR_CANDIDATES_OTHER_FIELD_FLOAT_1);

            // The name box has no binding; it shows only the name passed to the candidate
            // constructor and is empty for the others.
            this.faCandidateFullName.Text = _candidatename;
        }

        /// <summary>
        /// Hides four toolbar commands: save-and-new, copy, Excel import and refresh. Save, delete,
        /// new and record navigation remain available.
        /// </summary>
        public override void SetControls()
        {
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Dispatches on the Name of the sending control. A name that matches none of the branches
        /// does nothing, and a sender that is not a Control fails the cast and ends in the general
        /// catch below.
        /// </summary>
        private void ToolBar_GeneratingEvent(object sender, System.EventArgs e)
        {
            try
            {
                string name = ((System.Windows.Forms.Control)sender).Name;
                if (name == "btnSave")
                {
                    UpdateRecord();
                }
                else if (name == "btnDelete")
                {
                    // After a delete the form moves on to the next record instead of staying on
                    // the removed row.
                    DeleteRecord();
                    NextRecord();
                }
                else if (name == "btnNew")
                {
                    NewRecord();
                }
                else if (name == "btnPrevious")
                {
                    PreviousRecord();
                }
                else if (name == "btnNext")
                {
                    NextRecord();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Marks the close result as Yes only after the base save returns; if the save throws,
        /// Result_close keeps its earlier value.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
            base.Result_close = System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Adds nothing to the base behaviour; the layout is loaded and saved entirely by the base
        /// class.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        public override void SaveLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// and the base always runs.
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

        #region Designer

        /// <summary>
        /// Each editor below is paired with a LayoutControlItem that places it in
        /// layoutControl_Detail and supplies its caption.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom datenum_0;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private GARRERIA.Base.Controls.GARRERIADateCom datenum_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_1;
        private GARRERIA.Base.Controls.GARRERIATextCom strtxt_6;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_6;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_7;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_8;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_3;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_2;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_5;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_0;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_9;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private GARRERIA.Base.Controls.GARRERIANumericCom float_4;
        private GARRERIA.Base.Controls.GARRERIANumericCom float_5;
        private GARRERIA.Base.Controls.GARRERIANumericCom float_2;
        private GARRERIA.Base.Controls.GARRERIANumericCom float_3;
        private GARRERIA.Base.Controls.GARRERIANumericCom float_0;
        private GARRERIA.Base.Controls.GARRERIANumericCom float_1;
        private GARRERIA.Base.Controls.GARRERIATextCom strtxt_4;
        /// <summary>
        /// Plain text box rather than a bound editor; its caption item is labelled as the candidate
        /// ID, but it is filled with the candidate name.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextBox faCandidateFullName;
        private GARRERIA.Base.Controls.GARRERIATextCom strtxt_5;
        private GARRERIA.Base.Controls.GARRERIATextCom strtxt_3;
        private GARRERIA.Base.Controls.GARRERIATextCom strtxt_2;
        private GARRERIA.Base.Controls.GARRERIATextCom strtxt_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;



        /// <summary>
        /// InitializeComponent never creates this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Creates every editor and its layout item, then calls BeginInit and SuspendLayout on the
        /// inherited palMain, layoutControl_Detail and layoutControlGroup_Detail before setting
        /// properties, and EndInit and ResumeLayout afterwards so the layout is computed once. All
        /// numeric editors share the same Max and Min. It must run before LoadLayout and
        /// BinControls, because those use controls that are null until this method creates them.
        /// </summary>
        private void InitializeComponent()
        {
            this.datenum_0 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.datenum_1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_6 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_7 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_8 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_3 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_5 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_0 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_9 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_4 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.num_1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.float_0 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.float_2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.float_3 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.float_4 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.float_5 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.strtxt_6 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.float_1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.faCandidateFullName = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.strtxt_4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.strtxt_5 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.strtxt_3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.strtxt_2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.strtxt_1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faCandidateFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(368, 50);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(368, 27);
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.strtxt_1);
            this.layoutControl_Detail.Controls.Add(this.strtxt_2);
            this.layoutControl_Detail.Controls.Add(this.strtxt_3);
            this.layoutControl_Detail.Controls.Add(this.strtxt_5);
            this.layoutControl_Detail.Controls.Add(this.strtxt_4);
            this.layoutControl_Detail.Controls.Add(this.faCandidateFullName);
            this.layoutControl_Detail.Controls.Add(this.float_1);
            this.layoutControl_Detail.Controls.Add(this.strtxt_6);
            this.layoutControl_Detail.Controls.Add(this.float_5);
            this.layoutControl_Detail.Controls.Add(this.float_4);
            this.layoutControl_Detail.Controls.Add(this.float_3);
            this.layoutControl_Detail.Controls.Add(this.float_2);
            this.layoutControl_Detail.Controls.Add(this.float_0);
            this.layoutControl_Detail.Controls.Add(this.num_1);
            this.layoutControl_Detail.Controls.Add(this.num_4);
            this.layoutControl_Detail.Controls.Add(this.num_9);
            this.layoutControl_Detail.Controls.Add(this.num_0);
            this.layoutControl_Detail.Controls.Add(this.num_5);
            this.layoutControl_Detail.Controls.Add(this.num_2);
            this.layoutControl_Detail.Controls.Add(this.num_3);
            this.layoutControl_Detail.Controls.Add(this.num_8);
            this.layoutControl_Detail.Controls.Add(this.num_7);
            this.layoutControl_Detail.Controls.Add(this.num_6);
            this.layoutControl_Detail.Controls.Add(this.datenum_1);
            this.layoutControl_Detail.Controls.Add(this.datenum_0);
            this.layoutControl_Detail.Size = new System.Drawing.Size(368, 364);
            // 
            // layoutControlGroup_Detail
            // 
            this.layoutControlGroup_Detail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem18,
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.layoutControlItem24,
            this.layoutControlItem26,
            this.layoutControlItem28,
            this.layoutControlItem30,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem32,
            this.layoutControlItem34,
            this.layoutControlItem36,
            this.layoutControlItem38,
            this.layoutControlItem40,
            this.layoutControlItem42,
            this.layoutControlItem44,
            this.layoutControlItem46});
            this.layoutControlGroup_Detail.Size = new System.Drawing.Size(368, 364);
            // 
            // datenum_0
            // 
            this.datenum_0.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.datenum_0.HelpText = "";
            this.datenum_0.IsChanged = false;
            this.datenum_0.LabelLength = 12;
            this.datenum_0.LabelText = "";
            this.datenum_0.Location = new System.Drawing.Point(5, 5);
            this.datenum_0.Name = "datenum_0";
            this.datenum_0.Size = new System.Drawing.Size(200, 20);
            this.datenum_0.TabIndex = 0;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.datenum_0;
            this.layoutControlItem5.CustomizationFormText = "Date Number";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "LayoutDate0";
            this.layoutControlItem5.Size = new System.Drawing.Size(256, 22);
            this.layoutControlItem5.Text = "Date Number";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(90, 13);
            // 
            // datenum_1
            // 
            this.datenum_1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.datenum_1.HelpText = "";
            this.datenum_1.IsChanged = false;
            this.datenum_1.LabelLength = 12;
            this.datenum_1.LabelText = "";
            this.datenum_1.Location = new System.Drawing.Point(5, 5);
            this.datenum_1.Name = "datenum_1";
            this.datenum_1.Size = new System.Drawing.Size(200, 20);
            this.datenum_1.TabIndex = 1;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.datenum_1;
            this.layoutControlItem6.CustomizationFormText = "Date Number";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "LayoutDate1";
            this.layoutControlItem6.Size = new System.Drawing.Size(256, 22);
            this.layoutControlItem6.Text = "Date Number";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_6
            // 
            this.num_6.HelpText = "";
            this.num_6.IsChanged = false;
            this.num_6.LabelLength = 12;
            this.num_6.LabelText = "";
            this.num_6.Location = new System.Drawing.Point(5, 80);
            this.num_6.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_6.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_6.Name = "num_6";
            this.num_6.Size = new System.Drawing.Size(200, 20);
            this.num_6.TabIndex = 0;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.num_6;
            this.layoutControlItem12.CustomizationFormText = "Number";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItem12.Name = "LayoutNumber_6";
            this.layoutControlItem12.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem12.Text = "Number";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_7
            // 
            this.num_7.HelpText = "";
            this.num_7.IsChanged = false;
            this.num_7.LabelLength = 12;
            this.num_7.LabelText = "";
            this.num_7.Location = new System.Drawing.Point(5, 105);
            this.num_7.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_7.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_7.Name = "num_7";
            this.num_7.Size = new System.Drawing.Size(200, 20);
            this.num_7.TabIndex = 1;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.num_7;
            this.layoutControlItem14.CustomizationFormText = "Number";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem14.Name = "LayoutNumber_7";
            this.layoutControlItem14.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem14.Text = "Number";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_8
            // 
            this.num_8.HelpText = "";
            this.num_8.IsChanged = false;
            this.num_8.LabelLength = 12;
            this.num_8.LabelText = "";
            this.num_8.Location = new System.Drawing.Point(5, 130);
            this.num_8.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_8.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_8.Name = "num_8";
            this.num_8.Size = new System.Drawing.Size(200, 20);
            this.num_8.TabIndex = 2;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.num_8;
            this.layoutControlItem16.CustomizationFormText = "Number";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 125);
            this.layoutControlItem16.Name = "LayoutNumber_8";
            this.layoutControlItem16.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem16.Text = "Number";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_3
            // 
            this.num_3.HelpText = "";
            this.num_3.IsChanged = false;
            this.num_3.LabelLength = 12;
            this.num_3.LabelText = "";
            this.num_3.Location = new System.Drawing.Point(5, 155);
            this.num_3.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_3.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_3.Name = "num_3";
            this.num_3.Size = new System.Drawing.Size(200, 20);
            this.num_3.TabIndex = 3;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.num_3;
            this.layoutControlItem18.CustomizationFormText = "Number";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem18.Name = "LayoutNumber_3";
            this.layoutControlItem18.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem18.Text = "Number";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_2
            // 
            this.num_2.HelpText = "";
            this.num_2.IsChanged = false;
            this.num_2.LabelLength = 12;
            this.num_2.LabelText = "";
            this.num_2.Location = new System.Drawing.Point(5, 180);
            this.num_2.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_2.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_2.Name = "num_2";
            this.num_2.Size = new System.Drawing.Size(200, 20);
            this.num_2.TabIndex = 4;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.num_2;
            this.layoutControlItem20.CustomizationFormText = "Number";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 175);
            this.layoutControlItem20.Name = "LayoutNumber_2";
            this.layoutControlItem20.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem20.Text = "Number";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_5
            // 
            this.num_5.HelpText = "";
            this.num_5.IsChanged = false;
            this.num_5.LabelLength = 12;
            this.num_5.LabelText = "";
            this.num_5.Location = new System.Drawing.Point(5, 205);
            this.num_5.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_5.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_5.Name = "num_5";
            this.num_5.Size = new System.Drawing.Size(200, 20);
            this.num_5.TabIndex = 5;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.num_5;
            this.layoutControlItem22.CustomizationFormText = "Number";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 200);
            this.layoutControlItem22.Name = "LayoutNumber_5";
            this.layoutControlItem22.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem22.Text = "Number";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_0
            // 
            this.num_0.HelpText = "";
            this.num_0.IsChanged = false;
            this.num_0.LabelLength = 12;
            this.num_0.LabelText = "";
            this.num_0.Location = new System.Drawing.Point(5, 230);
            this.num_0.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_0.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_0.Name = "num_0";
            this.num_0.Size = new System.Drawing.Size(200, 20);
            this.num_0.TabIndex = 6;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.num_0;
            this.layoutControlItem24.CustomizationFormText = "Number";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 225);
            this.layoutControlItem24.Name = "LayoutNumber_0";
            this.layoutControlItem24.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem24.Text = "Number";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_9
            // 
            this.num_9.HelpText = "";
            this.num_9.IsChanged = false;
            this.num_9.LabelLength = 12;
            this.num_9.LabelText = "";
            this.num_9.Location = new System.Drawing.Point(5, 255);
            this.num_9.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_9.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_9.Name = "num_9";
            this.num_9.Size = new System.Drawing.Size(200, 20);
            this.num_9.TabIndex = 7;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.num_9;
            this.layoutControlItem26.CustomizationFormText = "Number";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 250);
            this.layoutControlItem26.Name = "LayoutNumber_9";
            this.layoutControlItem26.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem26.Text = "Number";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_4
            // 
            this.num_4.HelpText = "";
            this.num_4.IsChanged = false;
            this.num_4.LabelLength = 12;
            this.num_4.LabelText = "";
            this.num_4.Location = new System.Drawing.Point(5, 280);
            this.num_4.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_4.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_4.Name = "num_4";
            this.num_4.Size = new System.Drawing.Size(200, 20);
            this.num_4.TabIndex = 8;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.num_4;
            this.layoutControlItem28.CustomizationFormText = "Number";
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 275);
            this.layoutControlItem28.Name = "LayoutNumber_4";
            this.layoutControlItem28.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem28.Text = "Number";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(90, 13);
            // 
            // num_1
            // 
            this.num_1.HelpText = "";
            this.num_1.IsChanged = false;
            this.num_1.LabelLength = 12;
            this.num_1.LabelText = "";
            this.num_1.Location = new System.Drawing.Point(5, 305);
            this.num_1.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.num_1.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.num_1.Name = "num_1";
            this.num_1.Size = new System.Drawing.Size(200, 20);
            this.num_1.TabIndex = 9;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.num_1;
            this.layoutControlItem30.CustomizationFormText = "Number";
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 300);
            this.layoutControlItem30.Name = "LayoutNumber_1";
            this.layoutControlItem30.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem30.Text = "Number";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(90, 13);
            // 
            // float_0
            // 
            this.float_0.HelpText = "";
            this.float_0.IsChanged = false;
            this.float_0.LabelLength = 12;
            this.float_0.LabelText = "";
            this.float_0.Location = new System.Drawing.Point(5, 230);
            this.float_0.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.float_0.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.float_0.Name = "float_0";
            this.float_0.Size = new System.Drawing.Size(200, 20);
            this.float_0.TabIndex = 20;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.float_0;
            this.layoutControlItem7.CustomizationFormText = "Number";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 225);
            this.layoutControlItem7.Name = "LayoutDecimal_0";
            this.layoutControlItem7.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem7.Text = "Number";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(90, 13);
            // 
            // float_2
            // 
            this.float_2.HelpText = "";
            this.float_2.IsChanged = false;
            this.float_2.LabelLength = 12;
            this.float_2.LabelText = "";
            this.float_2.Location = new System.Drawing.Point(5, 255);
            this.float_2.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.float_2.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.float_2.Name = "float_2";
            this.float_2.Size = new System.Drawing.Size(200, 20);
            this.float_2.TabIndex = 21;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.float_2;
            this.layoutControlItem8.CustomizationFormText = "Number";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 250);
            this.layoutControlItem8.Name = "LayoutDecimal_2";
            this.layoutControlItem8.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem8.Text = "Number";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(90, 13);
            // 
            // float_3
            // 
            this.float_3.HelpText = "";
            this.float_3.IsChanged = false;
            this.float_3.LabelLength = 12;
            this.float_3.LabelText = "";
            this.float_3.Location = new System.Drawing.Point(5, 355);
            this.float_3.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.float_3.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.float_3.Name = "float_3";
            this.float_3.Size = new System.Drawing.Size(200, 20);
            this.float_3.TabIndex = 26;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.float_3;
            this.layoutControlItem9.CustomizationFormText = "Number";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 350);
            this.layoutControlItem9.Name = "LayoutDecimal_3";
            this.layoutControlItem9.Size = new System.Drawing.Size(256, 14);
            this.layoutControlItem9.Text = "Number";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(90, 13);
            // 
            // float_4
            // 
            this.float_4.HelpText = "";
            this.float_4.IsChanged = false;
            this.float_4.LabelLength = 12;
            this.float_4.LabelText = "";
            this.float_4.Location = new System.Drawing.Point(5, 330);
            this.float_4.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.float_4.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.float_4.Name = "float_4";
            this.float_4.Size = new System.Drawing.Size(200, 20);
            this.float_4.TabIndex = 24;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.float_4;
            this.layoutControlItem10.CustomizationFormText = "Number";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 325);
            this.layoutControlItem10.Name = "LayoutDecimal_4";
            this.layoutControlItem10.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem10.Text = "Number";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(90, 13);
            // 
            // float_5
            // 
            this.float_5.HelpText = "";
            this.float_5.IsChanged = false;
            this.float_5.LabelLength = 12;
            this.float_5.LabelText = "";
            this.float_5.Location = new System.Drawing.Point(213, 225);
            this.float_5.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.float_5.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.float_5.Name = "float_5";
            this.float_5.Size = new System.Drawing.Size(200, 20);
            this.float_5.TabIndex = 25;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.float_5;
            this.layoutControlItem11.CustomizationFormText = "Number";
            this.layoutControlItem11.Location = new System.Drawing.Point(208, 220);
            this.layoutControlItem11.Name = "LayoutDecimal_5";
            this.layoutControlItem11.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem11.Text = "Number";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(90, 13);
            // 
            // strtxt_6
            // 
            this.strtxt_6.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.strtxt_6.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.strtxt_6.HelpText = "";
            this.strtxt_6.LabelLength = 12;
            this.strtxt_6.LabelText = "";
            this.strtxt_6.Location = new System.Drawing.Point(5, 54);
            this.strtxt_6.Name = "strtxt_6";
            this.strtxt_6.Size = new System.Drawing.Size(200, 20);
            this.strtxt_6.TabIndex = 10;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.strtxt_6;
            this.layoutControlItem32.CustomizationFormText = "Text";
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem32.Name = "LayoutText_6";
            this.layoutControlItem32.Size = new System.Drawing.Size(256, 26);
            this.layoutControlItem32.Text = "Text";
            this.layoutControlItem32.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem32.TextToControlDistance = 5;
            // 
            // float_1
            // 
            this.float_1.HelpText = "";
            this.float_1.IsChanged = false;
            this.float_1.LabelLength = 12;
            this.float_1.LabelText = "";
            this.float_1.Location = new System.Drawing.Point(5, 330);
            this.float_1.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54,
            0});
            this.float_1.Min = new decimal(new int[] {
            -1593835520,
            466537709,
            54,
            -2147483648});
            this.float_1.Name = "float_1";
            this.float_1.Size = new System.Drawing.Size(200, 20);
            this.float_1.TabIndex = 13;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.float_1;
            this.layoutControlItem34.CustomizationFormText = "Number";
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 325);
            this.layoutControlItem34.Name = "LayoutDecimal_1";
            this.layoutControlItem34.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem34.Text = "Number";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(90, 13);
            // 
            // faCandidateFullName
            // 
            this.faCandidateFullName.EnterMoveNextControl = true;
            this.faCandidateFullName.HelpText = "";
            this.faCandidateFullName.Location = new System.Drawing.Point(5, 355);
            this.faCandidateFullName.Name = "faCandidateFullName";
            this.faCandidateFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.faCandidateFullName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.faCandidateFullName.Text = "";
            this.faCandidateFullName.Size = new System.Drawing.Size(200, 20);
            this.faCandidateFullName.StyleController = this.layoutControl_Detail;
            this.faCandidateFullName.TabIndex = 12;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.faCandidateFullName;
            this.layoutControlItem36.CustomizationFormText = "Candidates ID";
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 350);
            this.layoutControlItem36.Name = "LayoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(256, 15);
            this.layoutControlItem36.Text = "Candidates ID";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(90, 13);
            // 
            // strtxt_4
            // 
            this.strtxt_4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.strtxt_4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.strtxt_4.HelpText = "";
            this.strtxt_4.LabelLength = 12;
            this.strtxt_4.LabelText = "";
            this.strtxt_4.Location = new System.Drawing.Point(5, 79);
            this.strtxt_4.Name = "strtxt_4";
            this.strtxt_4.Size = new System.Drawing.Size(200, 20);
            this.strtxt_4.TabIndex = 14;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.strtxt_4;
            this.layoutControlItem38.CustomizationFormText = "Text";
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem38.Name = "LayoutText_4";
            this.layoutControlItem38.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem38.Text = "Text";
            this.layoutControlItem38.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem38.TextToControlDistance = 5;
            // 
            // strtxt_5
            // 
            this.strtxt_5.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.strtxt_5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.strtxt_5.HelpText = "";
            this.strtxt_5.LabelLength = 12;
            this.strtxt_5.LabelText = "";
            this.strtxt_5.Location = new System.Drawing.Point(5, 104);
            this.strtxt_5.Name = "strtxt_5";
            this.strtxt_5.Size = new System.Drawing.Size(200, 20);
            this.strtxt_5.TabIndex = 15;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.strtxt_5;
            this.layoutControlItem40.CustomizationFormText = "Text";
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 99);
            this.layoutControlItem40.Name = "LayoutText_5";
            this.layoutControlItem40.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem40.Text = "Text";
            this.layoutControlItem40.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem40.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem40.TextToControlDistance = 5;
            // 
            // strtxt_3
            // 
            this.strtxt_3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.strtxt_3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.strtxt_3.HelpText = "";
            this.strtxt_3.LabelLength = 12;
            this.strtxt_3.LabelText = "";
            this.strtxt_3.Location = new System.Drawing.Point(5, 129);
            this.strtxt_3.Name = "strtxt_3";
            this.strtxt_3.Size = new System.Drawing.Size(200, 20);
            this.strtxt_3.TabIndex = 16;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.strtxt_3;
            this.layoutControlItem42.CustomizationFormText = "Text";
            this.layoutControlItem42.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItem42.Name = "LayoutText_3";
            this.layoutControlItem42.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem42.Text = "Text";
            this.layoutControlItem42.TextSize = new System.Drawing.Size(90, 13);
            // 
            // strtxt_2
            // 
            this.strtxt_2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.strtxt_2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.strtxt_2.HelpText = "";
            this.strtxt_2.LabelLength = 12;
            this.strtxt_2.LabelText = "";
            this.strtxt_2.Location = new System.Drawing.Point(5, 154);
            this.strtxt_2.Name = "strtxt_2";
            this.strtxt_2.Size = new System.Drawing.Size(200, 20);
            this.strtxt_2.TabIndex = 17;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.strtxt_2;
            this.layoutControlItem44.CustomizationFormText = "Text";
            this.layoutControlItem44.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItem44.Name = "LayoutText_2";
            this.layoutControlItem44.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem44.Text = "Text";
            this.layoutControlItem44.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem44.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem44.TextToControlDistance = 5;
            // 
            // strtxt_1
            // 
            this.strtxt_1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.strtxt_1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.strtxt_1.HelpText = "";
            this.strtxt_1.LabelLength = 12;
            this.strtxt_1.LabelText = "";
            this.strtxt_1.Location = new System.Drawing.Point(5, 179);
            this.strtxt_1.Name = "strtxt_1";
            this.strtxt_1.Size = new System.Drawing.Size(200, 20);
            this.strtxt_1.TabIndex = 18;
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.strtxt_1;
            this.layoutControlItem46.CustomizationFormText = "Text";
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 174);
            this.layoutControlItem46.Name = "LayoutText_1";
            this.layoutControlItem46.Size = new System.Drawing.Size(256, 25);
            this.layoutControlItem46.Text = "Text";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(90, 13);
            // 
            // FrmHr_Candidates_Other
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 441);
            this.Name = "FrmHr_Candidates_Other";
            this.Text = "FrmHr_Candidates_Other";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faCandidateFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
