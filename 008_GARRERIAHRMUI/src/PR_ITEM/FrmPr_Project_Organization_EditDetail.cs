/*
 * Edits one project organization record in a detail form. Editors for code, project, join and
 * resigned dates, memo, remark and a check box are bound to columns of a Pr_Project_Organization
 * data object. The constructor stores the new/edit flag and the record id, builds and binds the
 * controls, then either starts a new record or loads the existing one by id. Both name/ID editors
 * send lookups to one shared handler. A button opens a job map list and writes the chosen ids back
 * into the memo editor.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using System.Data;
using Resources;
namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Project_Organization_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Container disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIANameIDCom GARRERIACode;
        private GARRERIADateCom GARRERIAJoinDate;
        private GARRERIANameIDCom GARRERIAProject;
        private GARRERIACheckCom GARRERIACheckCom_Count_Wok;
        private GARRERIAMemoCom GARRERIAMemoCom_remark;
        private GARRERIADateCom GARRERIAResignedDate;
        private GARRERIAButton BtnBDS;
        /// <summary>
        /// Bound to the memo column and also used as input and output of the job map dialog.
        /// </summary>
        private GARRERIAMemoCom GARRERIAMemoCom_Memo;

        #region << Method >>

        #region << Initialize - Load Form >>

        public FrmPr_Project_Organization_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew and IdValue are stored before the setup calls because SetControls reads
            // FlagNew and the closing branch uses both.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();

            if (this.FlagNew == true) //new
                this.NewRecord();
            else
                this.DataObject.LoadDataByID(this.IdValue);
        }

        #endregion << Initialize - Load Form >>

        #region << Bind Controls >>

        /// <summary>
        /// Each helper binds one editor's EditValue to a column of DataObject's table, with the
        /// member path built as TableName plus a dot plus the column; with TableName "T", the code
        /// editor binds to "T.code". DataObject must exist before this runs.
        /// </summary>
        public override void BinControls()
        {
            GARRERIANameIDCom_code_BindControls();
            FTSDM_CA_PROJECT_NAME_BindControls();
            FTSJOB_BOARDING_DATE_BindControls();
            FTSRESIGNED_DATE_BindControls();
            FTSMEMO_ITEM_BindControls();
            GARRERIAMemoCom_remark_BindControls();
            GARRERIACoefficientPd_BindControls();
        }

        #region << GARRERIANameIDCom_code >>

        private void GARRERIANameIDCom_code_BindControls()
        {
            Binding bp = this.GARRERIACode.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "code");
        }

        private void FTSDM_CA_PROJECT_NAME_BindControls()
        {
            Binding bp = this.GARRERIAProject.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "project_id");
        }

        #endregion << GARRERIANameIDCom_code >>

        #region << GARRERIADateCom218_job_boarding_date >>

        private void FTSJOB_BOARDING_DATE_BindControls()
        {
            Binding bp = this.GARRERIAJoinDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "join_date");
        }

        #endregion << GARRERIADateCom218_job_boarding_date >>

        #region << GARRERIADateCom219_resigned_date >>

        private void FTSRESIGNED_DATE_BindControls()
        {
            // The member path after the table name is read from the string table instead of a
            // literal.
            Binding bp = this.GARRERIAResignedDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + StringTable.Get(187853));
        }

        #endregion << GARRERIADateCom219_resigned_date >>

        #region << GARRERIAMemoCom_Memo >>

        private void FTSMEMO_ITEM_BindControls()
        {
            Binding bp = this.GARRERIAMemoCom_Memo.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "memo");
        }

        #endregion << GARRERIAMemoCom_Memo >>

        #region << GARRERIAMemoCom_remark >>

        private void GARRERIAMemoCom_remark_BindControls()
        {
            Binding bp = this.GARRERIAMemoCom_remark.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "remark");
        }

        #endregion << GARRERIAMemoCom_remark >>

        private void GARRERIACoefficientPd_BindControls()
        {
            Binding bp = this.GARRERIACheckCom_Count_Wok.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "coeff");
        }

        #endregion << Bind Controls >>

        #region << Layout Item >>
        public override void LoadData()
        {
            this.DataObject = new Pr_Project_Organization(this.GARRERIAMain, this.FlagNew);
        }
        /// <summary>
        /// To Set Control
        /// </summary>
        public override void SetControls()
        {
            this.FocusControl = this.GARRERIACode;
            // The code editor receives !FlagNew while the project editor receives FlagNew, so for
            // the same record the two get opposite flags.
            this.GARRERIACode.Set(this.GARRERIAMain, this.DataObject.DataSet, "Pr_Project_Organization", "code", !this.FlagNew);
            this.GARRERIAProject.Set(this.GARRERIAMain, this.DataObject.DataSet, "project_id", ListType.GRID, "DM_CA_PROJECT", FlagNew);
        }
        #endregion << Layout Item >>

        #region << Form Toolbar Event >>

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The Save-and-New toolbar item shows only when creating a record and is hidden when
            // editing.
            if (this.FlagNew == true)
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion << Form Toolbar Event >>

        #region << Form Event Method >>

        /// <summary>
        /// Shared by both name/ID editors: it casts the sender, so only a GARRERIANameIDCom may
        /// raise it. Errors go to the main exception manager.
        /// </summary>
        private void GARRERIANameIDCom_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }

            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After the base refresh, it also refreshes the two name/ID editors.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.GARRERIACode.UpdateInfo();
            this.GARRERIAProject.UpdateInfo();
        }

        #endregion << Form Event Method >>

        #region << Model Methods >>

        /// <summary>
        /// Resolves the list form type for a table name through the shared common lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type through the HRM dictionary lookup, a different source
        /// from GetFrmDicList.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion << Model Methods >>

        #endregion << Method >>

        private void BtnBDS_Click(object sender, EventArgs e)
        {
            try
            {
                // A null or empty code blocks the dialog. The user is told to save, focus moves to
                // the code editor and nothing else runs.
                if (this.GARRERIACode.txtID.EditValue == null || string.IsNullOrEmpty(this.GARRERIACode.txtID.EditValue.ToString()))
                {
                    GARRERIAMessageBox.ShowInfoMessage("No Data, please Save first.");
                    this.GARRERIACode.Focus();
                    return;
                }
                string bds_id = this.GARRERIACode.txtID.EditValue.ToString();
                // A null memo becomes an empty string, so the dialog always receives a non-null
                // value.
                string dep_id = this.GARRERIAMemoCom_Memo.Memo.EditValue == null ? string.Empty : this.GARRERIAMemoCom_Memo.Memo.EditValue.ToString();

                var frm = new FrmDm_Pr_Project_Job_Map_List(GARRERIAMain, true, bds_id, dep_id, "");
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Only an OK result writes back. Because the memo editor is bound to the memo
                    // column, the returned id list reaches the dataset through that binding.
                    this.GARRERIAMemoCom_Memo.Memo.EditValue = frm.ProjectJobIdList;
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown as a plain info message and do not go to the exception
                // manager used by the lookup handler.
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editors and adds them to palMain. Margins, positions, sizes, tab order,
        /// flags and the label and ID/name lengths come from IntConstants, and captions and names
        /// come from StringTable. Both name/ID editors are wired to the shared lookup handler, and
        /// BtnBDS to its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.GARRERIACode = new GARRERIANameIDCom();
            this.GARRERIAProject = new GARRERIANameIDCom();
            this.GARRERIAJoinDate = new GARRERIADateCom();
            this.GARRERIAResignedDate = new GARRERIADateCom();
            this.GARRERIAMemoCom_remark = new GARRERIAMemoCom();
            this.GARRERIACheckCom_Count_Wok = new GARRERIACheckCom();
            this.GARRERIAMemoCom_Memo = new GARRERIAMemoCom();
            this.BtnBDS = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new Padding(IntConstants.ReadInt(99008), IntConstants.ReadInt(99012), IntConstants.ReadInt(99016), IntConstants.ReadInt(99020));
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(99024), IntConstants.ReadInt(99028));
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.BtnBDS);
            this.palMain.Controls.Add(this.GARRERIACode);
            this.palMain.Controls.Add(this.GARRERIAProject);
            this.palMain.Controls.Add(this.GARRERIAJoinDate);
            this.palMain.Controls.Add(this.GARRERIAResignedDate);
            this.palMain.Controls.Add(this.GARRERIAMemoCom_Memo);
            this.palMain.Controls.Add(this.GARRERIAMemoCom_remark);
            this.palMain.Controls.Add(this.GARRERIACheckCom_Count_Wok);
            this.palMain.Margin = new Padding(IntConstants.ReadInt(99032));
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(99036), IntConstants.ReadInt(99040));
            // 
            // GARRERIACode
            // 
            this.GARRERIACode.DisplayName = "";
            this.GARRERIACode.HelpText = "";
            this.GARRERIACode.IsChanged = IntConstants.ReadInt(99044) != 0;
            this.GARRERIACode.LabelLength = IntConstants.ReadInt(99048);
            this.GARRERIACode.LabelText = StringTable.Get(280743);
            this.GARRERIACode.Location = new System.Drawing.Point(IntConstants.ReadInt(99052), IntConstants.ReadInt(99056));
            this.GARRERIACode.Margin = new Padding(IntConstants.ReadInt(99060));
            this.GARRERIACode.Name = StringTable.Get(280716);
            this.GARRERIACode.Size = new System.Drawing.Size(IntConstants.ReadInt(99064), IntConstants.ReadInt(99068));
            this.GARRERIACode.TabIndex = IntConstants.ReadInt(99072);
            this.GARRERIACode.Text = StringTable.Get(280743);
            this.GARRERIACode.TextIDLength = IntConstants.ReadInt(99076);
            this.GARRERIACode.TextNameLength = IntConstants.ReadInt(99080);
            this.GARRERIACode.Lookup += new LookupEventHandler(this.GARRERIANameIDCom_Lookup);
            // 
            // GARRERIAProject
            // 
            this.GARRERIAProject.DisplayName = "";
            this.GARRERIAProject.HelpText = "";
            this.GARRERIAProject.IsChanged = IntConstants.ReadInt(99084) != 0;
            this.GARRERIAProject.LabelLength = IntConstants.ReadInt(99088);
            this.GARRERIAProject.LabelText = StringTable.Get(320402);
            this.GARRERIAProject.Location = new System.Drawing.Point(IntConstants.ReadInt(99092), IntConstants.ReadInt(99096));
            this.GARRERIAProject.Margin = new Padding(IntConstants.ReadInt(99100));
            this.GARRERIAProject.Name = StringTable.Get(6894);
            this.GARRERIAProject.Size = new System.Drawing.Size(IntConstants.ReadInt(99104), IntConstants.ReadInt(99108));
            this.GARRERIAProject.TabIndex = IntConstants.ReadInt(99112);
            this.GARRERIAProject.Text = StringTable.Get(320402);
            this.GARRERIAProject.TextIDLength = IntConstants.ReadInt(99116);
            this.GARRERIAProject.TextNameLength = IntConstants.ReadInt(99120);
            this.GARRERIAProject.Lookup += new LookupEventHandler(this.GARRERIANameIDCom_Lookup);
            // 
            // GARRERIAJoinDate
            // 
            this.GARRERIAJoinDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIAJoinDate.HelpText = "";
            this.GARRERIAJoinDate.IsChanged = IntConstants.ReadInt(99124) != 0;
            this.GARRERIAJoinDate.LabelLength = IntConstants.ReadInt(99128);
            this.GARRERIAJoinDate.LabelText = StringTable.Get(281053);
            this.GARRERIAJoinDate.Location = new System.Drawing.Point(IntConstants.ReadInt(99132), IntConstants.ReadInt(99136));
            this.GARRERIAJoinDate.Margin = new Padding(IntConstants.ReadInt(99140));
            this.GARRERIAJoinDate.Name = StringTable.Get(11244);
            this.GARRERIAJoinDate.Size = new System.Drawing.Size(IntConstants.ReadInt(99144), IntConstants.ReadInt(99148));
            this.GARRERIAJoinDate.TabIndex = IntConstants.ReadInt(99152);
            this.GARRERIAJoinDate.Text = StringTable.Get(281053);
            // 
            // GARRERIAResignedDate
            // 
            this.GARRERIAResignedDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIAResignedDate.HelpText = "";
            this.GARRERIAResignedDate.IsChanged = IntConstants.ReadInt(99156) != 0;
            this.GARRERIAResignedDate.LabelLength = IntConstants.ReadInt(99160);
            this.GARRERIAResignedDate.LabelText = StringTable.Get(281121);
            this.GARRERIAResignedDate.Location = new System.Drawing.Point(IntConstants.ReadInt(99164), IntConstants.ReadInt(99168));
            this.GARRERIAResignedDate.Margin = new Padding(IntConstants.ReadInt(99172));
            this.GARRERIAResignedDate.Name = StringTable.Get(11204);
            this.GARRERIAResignedDate.Size = new System.Drawing.Size(IntConstants.ReadInt(99176), IntConstants.ReadInt(99180));
            this.GARRERIAResignedDate.TabIndex = IntConstants.ReadInt(99184);
            this.GARRERIAResignedDate.Text = StringTable.Get(281121);
            // 
            // GARRERIAMemoCom_remark
            // 
            this.GARRERIAMemoCom_remark.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(99188);
            this.GARRERIAMemoCom_remark.HelpText = "";
            this.GARRERIAMemoCom_remark.LabelLength = IntConstants.ReadInt(99192);
            this.GARRERIAMemoCom_remark.LabelText = StringTable.Get(279690);
            this.GARRERIAMemoCom_remark.Location = new System.Drawing.Point(IntConstants.ReadInt(99196), IntConstants.ReadInt(99200));
            this.GARRERIAMemoCom_remark.Margin = new Padding(IntConstants.ReadInt(99204));
            this.GARRERIAMemoCom_remark.Name = StringTable.Get(8815);
            this.GARRERIAMemoCom_remark.Size = new System.Drawing.Size(IntConstants.ReadInt(99208), IntConstants.ReadInt(99212));
            this.GARRERIAMemoCom_remark.TabIndex = IntConstants.ReadInt(99216);
            this.GARRERIAMemoCom_remark.Text = StringTable.Get(279690);
            // 
            // GARRERIACheckCom_Count_Wok
            // 
            this.GARRERIACheckCom_Count_Wok.HelpText = "";
            this.GARRERIACheckCom_Count_Wok.LabelLenght = IntConstants.ReadInt(99220);
            this.GARRERIACheckCom_Count_Wok.LabelText = StringTable.Get(8678);
            this.GARRERIACheckCom_Count_Wok.Location = new System.Drawing.Point(IntConstants.ReadInt(99224), IntConstants.ReadInt(99228));
            this.GARRERIACheckCom_Count_Wok.Margin = new Padding(IntConstants.ReadInt(99232));
            this.GARRERIACheckCom_Count_Wok.Name = StringTable.Get(8691);
            this.GARRERIACheckCom_Count_Wok.Size = new System.Drawing.Size(IntConstants.ReadInt(99236), IntConstants.ReadInt(99240));
            this.GARRERIACheckCom_Count_Wok.TabIndex = IntConstants.ReadInt(99244);
            this.GARRERIACheckCom_Count_Wok.Text = StringTable.Get(8678);
            // 
            // GARRERIAMemoCom_Memo
            // 
            this.GARRERIAMemoCom_Memo.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(99248);
            this.GARRERIAMemoCom_Memo.HelpText = "";
            this.GARRERIAMemoCom_Memo.LabelLength = IntConstants.ReadInt(99252);
            this.GARRERIAMemoCom_Memo.LabelText = StringTable.Get(320429);
            this.GARRERIAMemoCom_Memo.Location = new System.Drawing.Point(IntConstants.ReadInt(99256), IntConstants.ReadInt(99260));
            this.GARRERIAMemoCom_Memo.Margin = new Padding(IntConstants.ReadInt(99264));
            this.GARRERIAMemoCom_Memo.Name = StringTable.Get(320454);
            this.GARRERIAMemoCom_Memo.Size = new System.Drawing.Size(IntConstants.ReadInt(99268), IntConstants.ReadInt(99272));
            this.GARRERIAMemoCom_Memo.TabIndex = IntConstants.ReadInt(99276);
            this.GARRERIAMemoCom_Memo.Text = StringTable.Get(320429);
            // 
            // BtnBDS
            // 
            this.BtnBDS.Appearance.Options.UseTextOptions = IntConstants.ReadInt(99280) != 0;
            this.BtnBDS.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(99284);
            this.BtnBDS.HelpText = "";
            this.BtnBDS.Location = new System.Drawing.Point(IntConstants.ReadInt(99288), IntConstants.ReadInt(99292));
            this.BtnBDS.Name = StringTable.Get(320493);
            this.BtnBDS.Size = new System.Drawing.Size(IntConstants.ReadInt(99296), IntConstants.ReadInt(99300));
            this.BtnBDS.TabIndex = IntConstants.ReadInt(99304);
            this.BtnBDS.Text = StringTable.Get(57613);
            this.BtnBDS.ToolTip = StringTable.Get(320532);
            this.BtnBDS.Click += new EventHandler(this.BtnBDS_Click);
            // 
            // FrmPr_Project_Organization_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(99308), IntConstants.ReadFloat(99312));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(99316);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(99320), IntConstants.ReadInt(99324));
            this.Margin = new Padding(IntConstants.ReadInt(99328), IntConstants.ReadInt(99332), IntConstants.ReadInt(99336), IntConstants.ReadInt(99340));
            this.Name = StringTable.Get(320581);
            this.Text = StringTable.Get(320581);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(99344) != 0);
            this.ResumeLayout(IntConstants.ReadInt(99348) != 0);
        }
    }
}
