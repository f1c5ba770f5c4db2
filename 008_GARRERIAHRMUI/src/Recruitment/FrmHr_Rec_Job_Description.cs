/*
 * Runs a recruitment job-description entry screen: one header record edited through bound text,
 * memo, date and lookup controls, plus a grid of detail lines. A constructor fixes the transaction
 * id, either from a selection dialog or from its arguments, then LoadData creates the business
 * manager. The binding, grid and control setup steps all read that manager, so they must run after
 * it. The Find, Print and lookup handlers work on the same manager's DataSet. Pending control
 * edits are pushed into its current header row through the form's BindingContext.
 */
using System;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Rec_Job_Description : GARRERIA.Base.Forms.FrmBase2
    {
        /// <summary>
        /// Set only by the constructors that take a GARRERIAMain, and used by the two lookup event
        /// handlers to report exceptions.
        /// </summary>
        private GARRERIA.Base.Systems.GARRERIAMain garreriaMain;
        /// <summary>
        /// Set by LoadData to the same object as ObjectManager, cast to the concrete manager type
        /// so its header and detail tables can be reached.
        /// </summary>
        public GARRERIA.HRMBusiness.Recruitment.Hr_Rec_Job_Description_Manager m_Hr_Rec_Job_Description_Manager;
        /// <summary>
        /// Readonly, yet reassigned in every constructor, which C# allows; it is passed to the
        /// transaction selector and to the listing form.
        /// </summary>
        readonly string mAppId = HRMConstants .ApplicationId.RECRUITMENT_JOB_DESCRIPTION_ID;
        bool mBEdit;
        string mEditId;
        string mEditName;
        /// <summary>
        /// True only when the constant equals the string "1"; it is passed on to the listing form
        /// opened by LoadFormFind.
        /// </summary>
        bool IsPersonnel = (HRMConstants.EnableFunctions.ENABLE_FUNCTION_PERSONNAL == "1");
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtUser;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtDepartment;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupBox1;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtSalaryAllowance;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtRank;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtQualification;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNumberofReplacement;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNumberofNewEmployees;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtJobDescription;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtJobAnalysis;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtProposalParagraph;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtProposalStatement;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtRank_Id;
        private GARRERIA.Base.Controls.GARRERIADateCom txtProfileDate;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtComment;

        /// <summary>
        /// Only builds the controls; it does not call LoadData or bind anything, so the manager
        /// field stays null and garreriaMain is not set.
        /// </summary>
        public FrmHr_Rec_Job_Description()
        {
            mAppId = HRMConstants.ApplicationId.RECRUITMENT_JOB_DESCRIPTION_ID;
            mEditId = string.Empty;
            mEditName = string.Empty;
            InitializeComponent();
        }

        #region Constructor
        /// <summary>
        /// Asks the user for a transaction id before loading anything, then runs the full setup
        /// chain used by the other constructors.
        /// </summary>
        public FrmHr_Rec_Job_Description(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain)
        {
			mAppId = HRMConstants.ApplicationId.RECRUITMENT_JOB_DESCRIPTION_ID;
            mEditId = string.Empty;
            mEditName = string.Empty;
			InitializeComponent();
            this.garreriaMain = ftsmain;
            // The selector is built with the application id so it can offer the transactions for
            // this screen.
            GARRERIA.Base.Forms.FrmSelectTransaction frm = new GARRERIA.Base.Forms.FrmSelectTransaction(this.GARRERIAMain, mAppId);
            {
                // When the selector already reports OK without being shown, its TranId is taken
                // directly and no dialog appears.
                if (frm.OK)
                    this.TranId = frm.TranId;
                else
                {
                    frm.ShowDialog();
                    if (frm.OK)
                        this.TranId = frm.TranId;
                    else
                    {
                        // Cancelling the selector aborts construction with an empty-message
                        // exception, so the caller never receives a form instance.
                        throw new GARRERIA.Base.Systems.GARRERIAException("");
                    }
                }
            }
            // Closed on both branches once the id has been copied out.
            frm.Close();
            // Extends the designer name "FrmHr_Rec_Job_Description" with the screen constant and
            // TranId, so each transaction id gives the form a different Name.
            this.Name = this.Name + HRMConstants.FormName.FORM_JOB_DESCRIPTION + this.TranId;
            // Must run first: BindHeaderControls, BindGrid and SetControls all dereference the
            // manager that LoadData creates from TranId.
            LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = this.txtUser;
            // Both flags are unboxed to bool and throw if absent or of another type. NEW_RECORD is
            // tested first, so when both are true only NewRecord runs.
            if ((bool)this.GARRERIAMain.SystemVars[GARRERIA.Base.Systems.CommonVariable.NEW_RECORD])
            {
                this.NewRecord();
            }
            else  if ((bool)this.GARRERIAMain.SystemVars[GARRERIA.Base.Systems.CommonVariable.NEXT_RECORD])
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Takes the transaction id from the caller instead of the selector dialog; transubclass is
        /// not read here.
        /// </summary>
        public FrmHr_Rec_Job_Description(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string transubclass, string tranid) : base(ftsmain)
        {
			mAppId = HRMConstants.ApplicationId.RECRUITMENT_JOB_DESCRIPTION_ID;
            mEditId = string.Empty;
            mEditName = string.Empty;
			InitializeComponent();
            this.garreriaMain = ftsmain;
            this.TranId = tranid;
            this.Name = this.Name + HRMConstants.FormName.FORM_JOB_DESCRIPTION + this.TranId;
            LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = this.txtUser;
            if ((bool)this.GARRERIAMain.SystemVars[GARRERIA.Base.Systems.CommonVariable.NEW_RECORD])
            {
                this.NewRecord();
            }
            else  if ((bool)this.GARRERIAMain.SystemVars[GARRERIA.Base.Systems.CommonVariable.NEXT_RECORD])
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Same setup as the selector constructor, with TranId supplied by the caller.
        /// </summary>
        public FrmHr_Rec_Job_Description(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tranid) : base(ftsmain)
        {
			mAppId = HRMConstants.ApplicationId.RECRUITMENT_JOB_DESCRIPTION_ID;
            mEditId = string.Empty;
            mEditName = string.Empty;
			InitializeComponent();
            this.garreriaMain = ftsmain;
            this.TranId = tranid;
            this.Name = this.Name + HRMConstants.FormName.FORM_JOB_DESCRIPTION + this.TranId;
            LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = this.txtUser;
            if ((bool)this.GARRERIAMain.SystemVars[GARRERIA.Base.Systems.CommonVariable.NEW_RECORD])
            {
                this.NewRecord();
            }
            else  if ((bool)this.GARRERIAMain.SystemVars[GARRERIA.Base.Systems.CommonVariable.NEXT_RECORD])
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Opens one existing record by primary key. It does not consult the NEW_RECORD or
        /// NEXT_RECORD flags, and it calls LoadLayout before SetControls.
        /// </summary>
        public FrmHr_Rec_Job_Description(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id, System.Guid pr_key) : base(ftsmain)
        {
            mAppId = HRMConstants.ApplicationId.RECRUITMENT_JOB_DESCRIPTION_ID;
            mEditId = string.Empty;
            mEditName = string.Empty;
			// TranId is assigned before InitializeComponent here; LoadData below reads it to
			// construct the manager.
			this.TranId = tran_id;
            InitializeComponent();
            this.garreriaMain = ftsmain;
            this.Name = this.Name + HRMConstants.FormName.FORM_JOB_DESCRIPTION + this.TranId;
            LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();
            this.FocusControl = this.txtUser;
            // Loaded after the bindings are in place so the bound controls display the fetched
            // row; the form is then put in READ mode before layout.
            m_Hr_Rec_Job_Description_Manager.LoadRecordWithPrkey(pr_key);
            this.Mode = GARRERIA.Base.Classes.DataMode.READ;
            this.LayoutItems();
        }
        #endregion

		#region Function


        /// <summary>
        /// Rebuilds both ObjectManager and the typed field from the current TranId. Calling it
        /// again replaces the manager, which leaves existing bindings pointing at the old DataSet.
        /// </summary>
        public override void LoadData()
        {            
            this.ObjectManager = new GARRERIA.HRMBusiness.Recruitment.Hr_Rec_Job_Description_Manager(this.GARRERIAMain, this.TranId);
            this.m_Hr_Rec_Job_Description_Manager = ((GARRERIA.HRMBusiness.Recruitment.Hr_Rec_Job_Description_Manager)(this.ObjectManager));
        }

        /// <summary>
        /// Does nothing unless the toolbar allows printing.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            {
                // Saves first, so the print form reflects the stored record.
                UpdateRecord();
                // With no header row nothing is printed. Otherwise the title is row 0's
                // Job_Title_Id padded with one space each side, e.g. A01 becomes " A01 ".
                if (this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataTable.Rows.Count > 0)
                {
                    string sFormTitle = " " + m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataTable.Rows[0]["Job_Title_Id"].ToString() + " ";
                    var crR = new FrmHr_Rec_Job_Description_Print(this.GARRERIAMain, sFormTitle);
                    crR.ShowDialog();
                }

            }
        }

        #region BindGrid

        /// <summary>
        /// CreateGrid must come before the column setup and BindData last. Each width flag goes
        /// through Convert.ToInt16 and then ToBoolean, so "0" gives false, any other number gives
        /// true, and non-numeric text throws FormatException.
        /// </summary>
        public override void BindGrid()
        {
			grid.CreateGrid(m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.DataSet, m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.DataTable, m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.TableName);
			this.grid.SetTextColumn(this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.GetFieldInfo(HRMConstants.Hr_Rec_Job_Description_Detail_Table.ID), true, Convert.ToBoolean(Convert.ToInt16(HRMConstants.Hr_Rec_Job_Description_Detail_Table.ID_W)));
			this.grid.SetTextColumn(this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.GetFieldInfo(HRMConstants.Hr_Rec_Job_Description_Detail_Table.TITLE), true, Convert.ToBoolean(Convert.ToInt16(HRMConstants.Hr_Rec_Job_Description_Detail_Table.TITLE_W)));
			this.grid.SetTextColumn(this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.GetFieldInfo(HRMConstants.Hr_Rec_Job_Description_ColumnHeadName.CAREER_POSITION), true, Convert.ToBoolean(Convert.ToInt16(HRMConstants.Hr_Rec_Job_Description_ColumnHeadName.CAREER_POSITION_W)));
			this.grid.SetTextColumn(this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.GetFieldInfo(HRMConstants.Hr_Rec_Job_Description_ColumnHeadName.SUMMARY), true, Convert.ToBoolean(Convert.ToInt16(HRMConstants.Hr_Rec_Job_Description_ColumnHeadName.SUMMARY_W)));
			this.grid.SetTextColumn(this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.GetFieldInfo(HRMConstants.Hr_Rec_Job_Description_Detail_Table.CONTENT), true, Convert.ToBoolean(Convert.ToInt16(HRMConstants.Hr_Rec_Job_Description_Detail_Table.CONTENT_W)));
			// NEW_FIELD is shown as a checkbox column; every other detail field is a text column.
			this.grid.SetCheckColumn(this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.GetFieldInfo(HRMConstants.Hr_Rec_Job_Description_Detail_Table.NEW_FIELD));
			this.grid.SetTextColumn(this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description_Detail.GetFieldInfo(HRMConstants.Hr_Rec_Job_Description_Detail_Table.NOTE), true, Convert.ToBoolean(Convert.ToInt16(HRMConstants.Hr_Rec_Job_Description_Detail_Table.NOTE_W)));
			grid.BindData();
        }

        #endregion

        /// <summary>
        /// Binds each control's EditValue to a "table.column" path in the header DataSet. WinForms
        /// rejects a second binding to the same property, so this may run only once per form.
        /// </summary>
        public override void BindHeaderControls()
        {
			string s = m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.TableName;
this.txtComment.Memo.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.COMMENT);
this.txtJobAnalysis.Memo.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.JOB_ANALYSIS);
this.txtJobDescription.Memo.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.JOB_DESCRIPTION);
this.txtProfileDate.DateTime.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.PROFILE_DATE);
this.txtUser.txtID.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.DEPARTMENT_ID);
this.txtDepartment.txtID.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.USER_ID);
this.txtRank_Id.txtID.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.RANK_ID);
this.txtNumberofReplacement.Textbox.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.NUMBER_OF_REPLACEMENTLABEL);
this.txtNumberofNewEmployees.Textbox.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.NUMBER_OF_NEW_EMPLOYEES);
this.txtProposalParagraph.Memo.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.PROPOSAL_PARAGRAPH);
this.txtProposalStatement.Memo.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.PROPOSAL_STATEMENT);
this.txtQualification.Memo.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.QUALIFICATION);
this.txtRank.Memo.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.RANK);
this.txtSalaryAllowance.Memo.DataBindings.Add("EditValue", m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, s + "." + HRMConstants.Hr_Rec_Job_Description_Table.SALARY_ALLOWANCE);				
        }

        /// <summary>
        /// Configures the three lookup controls with GRID-style lists against the header DataSet.
        /// Each enabled flag comes from a lookup constant converted as in BindGrid.
        /// </summary>
        public override void SetControls()
        {
			this.txtUser.SetCase(false);
			this.txtUser.Set(this.GARRERIAMain, m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, HRMConstants.Hr_Rec_Job_Description_Table.DEPARTMENT_ID, GARRERIA.Base.Controls.ListType.GRID, Convert.ToBoolean(Convert.ToInt16(HRMConstants.Lookup_Hr_Job_Title_Table.DEPARTMENT_ID_A)));
            this.txtRank_Id.Set(this.GARRERIAMain, m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, HRMConstants.Hr_Rec_Job_Description_Table.DEPARTMENT_ID, GARRERIA.Base.Controls.ListType.GRID, Convert.ToBoolean(Convert.ToInt16(HRMConstants.Lookup_Hr_Job_Title_Table.DEPARTMENT_ID_A)));
			this.txtDepartment.Set(this.GARRERIAMain, m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, HRMConstants.Hr_Rec_Job_Description_Table.USER_ID, GARRERIA.Base.Controls.ListType.GRID, Convert.ToBoolean(Convert.ToInt16(HRMConstants.Lookup_Hr_Job_Title_Table.USER_ID_A)));

        }

        /// <summary>
        /// Only starts a new record when TranId equals this screen's application id; for any other
        /// TranId the call is ignored.
        /// </summary>
        public override void NewRecord()
        {
			if (this.TranId == HRMConstants.ApplicationId.RECRUITMENT_JOB_DESCRIPTION_ID)
            {
                base.NewRecord();
            }
        }

        /// <summary>
        /// txtUser is enabled before the base switches to edit mode.
        /// </summary>
        public override void EditRecord()
        {
            this.txtUser.Enabled = true;
            base.EditRecord();
        }

        public override void CopyRecord()
        {
            base.CopyRecord();
        }

        /// <summary>
        /// After the base update, each lookup control refreshes its own display.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
			this.txtUser.UpdateInfo();this.txtRank_Id .UpdateInfo();this.txtDepartment .UpdateInfo();
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        #region Grid Event

        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
        }

        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol) //grid
        {
        }

        /// <summary>
        /// The footer is always set to an empty string, whatever the current column or cell holds.
        /// </summary>
        public override void SetTextFooter()
        {
            string currentColumn = grid.CurrentColumnName.ToUpper();
            string cellValue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }

        #endregion

        /// <summary>
        /// Ends the pending edit on the header table's currency manager, so typed values reach the
        /// DataRow before saving.
        /// </summary>
        public override void EndScreenEdit()
        {
            this.BindingContext[m_Hr_Rec_Job_Description_Manager.DataSet, this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.TableName].EndCurrentEdit();
        }

        /// <summary>
        /// The listing form is created once and reused on later Find calls, keeping the manager and
        /// IsPersonnel it was first given.
        /// </summary>
        public override void LoadFormFind()
        {
            if (this.FormFind == null)
            {
                this.FormFind = new FrmHr_Rec_Job_Description_Listing(this.GARRERIAMain, m_Hr_Rec_Job_Description_Manager, mAppId, m_Hr_Rec_Job_Description_Manager.TranId, IsPersonnel);
            }

            this.FormFind.ShowDialog();

            if (this.FormFind.Ok)
            {
                // RetValue is unboxed to Guid, so a null or non-Guid value throws; the record is
                // loaded only when the listing reports Ok.
                m_Hr_Rec_Job_Description_Manager.LoadRecordWithPrkey((System.Guid)this.FormFind.RetValue);
            }            
        }

        #endregion

        #region Dictionary event

        /// <summary>
        /// Resolves the list form type for a dictionary table name through the shared resolver.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename) //list
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the single-record edit form type for a table name through the HRM-specific
        /// resolver.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)  // edit 1 record
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

		
		#region Form Event

		/// <summary>
		/// Leave handler for the three lookup controls. It processes the typed code and commits the
		/// header row only when the control reports a change. Any exception goes to the exception
		/// manager, which needs garreriaMain to be set.
		/// </summary>
		void chkGARRERIAValidating2(object sender, EventArgs e)
        {
			try
            {
                GARRERIA.Base.Controls.GARRERIANameIDCom chk = (GARRERIA.Base.Controls.GARRERIANameIDCom)sender;
                chk.ProcessMa();
                if (chk.IsChanged)
                {
                    this.BindingContext[m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException  ex)
            {
               garreriaMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception  ex)
            {
               garreriaMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Lookup-event counterpart of the Leave handler: it runs ProcessLookup, then commits and
        /// reports errors the same way.
        /// </summary>
        void txtGARRERIAValidating2(object sender, EventArgs e)
        {
			try
            {
                GARRERIA.Base.Controls.GARRERIANameIDCom txt = (GARRERIA.Base.Controls.GARRERIANameIDCom)sender;
                txt.ProcessLookup();
                if (txt.IsChanged)
                {
                    this.BindingContext[m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.DataSet, this.m_Hr_Rec_Job_Description_Manager.mHr_Rec_Job_Description.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException  ex)
            {
               garreriaMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception  ex)
            {
               garreriaMain.ExceptionManager.ProcessException(ex);
            }
        }

		#endregion

        /// <summary>
        /// Builds and places the controls inside BeginInit/SuspendLayout and EndInit/ResumeLayout
        /// pairs, so layout runs once. It wires the Lookup and Leave handlers for the three lookup
        /// controls and sets the form Name that the constructors later extend.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUser = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDepartment = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtRank_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtSalaryAllowance = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtRank = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtQualification = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtNumberofReplacement = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNumberofNewEmployees = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtProposalParagraph = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.groupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtComment = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtJobAnalysis = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtJobDescription = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtProfileDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtProposalStatement = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolbar.Size = new System.Drawing.Size(1184, 28);
            // 
            // groupBottom
            // 
            this.groupBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupBottom.Location = new System.Drawing.Point(0, 308);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBottom.Size = new System.Drawing.Size(1184, 253);
            // 
            // groupBottom0
            // 
            this.groupBottom0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupBottom0.Location = new System.Drawing.Point(0, 564);
            this.groupBottom0.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBottom0.Size = new System.Drawing.Size(1184, 253);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.txtProfileDate);
            this.groupHeader.Controls.Add(this.groupBox1);
            this.groupHeader.Controls.Add(this.txtProposalStatement);
            this.groupHeader.Controls.Add(this.txtNumberofNewEmployees);
            this.groupHeader.Controls.Add(this.txtNumberofReplacement);
            this.groupHeader.Controls.Add(this.txtProposalParagraph);
            this.groupHeader.Controls.Add(this.txtQualification);
            this.groupHeader.Controls.Add(this.txtRank);
            this.groupHeader.Controls.Add(this.txtSalaryAllowance);
            this.groupHeader.Controls.Add(this.txtRank_Id);
            this.groupHeader.Controls.Add(this.txtDepartment);
            this.groupHeader.Controls.Add(this.txtUser);
            this.groupHeader.Location = new System.Drawing.Point(0, 28);
            this.groupHeader.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupHeader.Size = new System.Drawing.Size(688, 595);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 820);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupGrid.Size = new System.Drawing.Size(1184, 387);
            // 
            // palExtTop
            // 
            this.palExtTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.palExtTop.Location = new System.Drawing.Point(688, 818);
            this.palExtTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palExtTop.Size = new System.Drawing.Size(496, 389);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(688, 28);
            this.palRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palRight.Size = new System.Drawing.Size(496, 790);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.split.Size = new System.Drawing.Size(876, 5);
            // 
            // txtUser
            // 
            this.txtUser.BackColor = System.Drawing.Color.Transparent;
            this.txtUser.DisplayName = "";
            this.txtUser.HelpText = "";
            this.txtUser.IsChanged = false;
            this.txtUser.LabelLength = 81;
            this.txtUser.LabelText = "รหัส * :";
            this.txtUser.Location = new System.Drawing.Point(3, 4);
            this.txtUser.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtUser.Name = "txtComment";
            this.txtUser.Size = new System.Drawing.Size(372, 24);
            this.txtUser.TabIndex = 2;
            this.txtUser.Text = "รหัส * :";
            this.txtUser.TextIDLength = 50;
            this.txtUser.TextNameLength = 100;
            this.txtUser.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtGARRERIAValidating2);
            this.txtUser.Leave += new System.EventHandler(chkGARRERIAValidating2);
            // 
            // txtDepartment
            // 
            this.txtDepartment.BackColor = System.Drawing.Color.Transparent;
            this.txtDepartment.DisplayName = "";
            this.txtDepartment.HelpText = "";
            this.txtDepartment.IsChanged = false;
            this.txtDepartment.LabelLength = 81;
            this.txtDepartment.LabelText = "แผนก * :";
            this.txtDepartment.Location = new System.Drawing.Point(3, 34);
            this.txtDepartment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtDepartment.Name = "ckb_user_name";
            this.txtDepartment.Size = new System.Drawing.Size(370, 24);
            this.txtDepartment.TabIndex = 3;
            this.txtDepartment.Text = "แผนก * :";
            this.txtDepartment.TextIDLength = 50;
            this.txtDepartment.TextNameLength = 100;
            this.txtDepartment.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtGARRERIAValidating2);
            this.txtDepartment.Leave += new System.EventHandler(chkGARRERIAValidating2);
            // 
            // txtRank_Id
            // 
            this.txtRank_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtRank_Id.DisplayName = "";
            this.txtRank_Id.HelpText = "";
            this.txtRank_Id.IsChanged = false;
            this.txtRank_Id.LabelLength = 106;
            this.txtRank_Id.LabelText = "รหัสตำแหน่ง * :";
            this.txtRank_Id.Location = new System.Drawing.Point(3, 64);
            this.txtRank_Id.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtRank_Id.Name = "txtRank_Id";
            this.txtRank_Id.Size = new System.Drawing.Size(413, 24);
            this.txtRank_Id.TabIndex = 4;
            this.txtRank_Id.Text = "รหัสตำแหน่ง * :";
            this.txtRank_Id.TextIDLength = 50;
            this.txtRank_Id.TextNameLength = 150;
            this.txtRank_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtGARRERIAValidating2);
            this.txtRank_Id.Leave += new System.EventHandler(chkGARRERIAValidating2);
            // 
            // txtSalaryAllowance
            // 
            this.txtSalaryAllowance.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSalaryAllowance.HelpText = "";
            this.txtSalaryAllowance.IsEnterBreakLine = true;
            this.txtSalaryAllowance.LabelLength = 110;
            this.txtSalaryAllowance.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtSalaryAllowance.LabelText = "เงินเดือน/ค่าตอบแทน *";
            this.txtSalaryAllowance.Location = new System.Drawing.Point(2, 212);
            this.txtSalaryAllowance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSalaryAllowance.Name = "txtContent";
            this.txtSalaryAllowance.Size = new System.Drawing.Size(373, 50);
            this.txtSalaryAllowance.TabIndex = 7;
            this.txtSalaryAllowance.Text = "เงินเดือน/ค่าตอบแทน *";
            // 
            // txtRank
            // 
            this.txtRank.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRank.HelpText = "";
            this.txtRank.IsEnterBreakLine = true;
            this.txtRank.LabelLength = 110;
            this.txtRank.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtRank.LabelText = "อันดับในตำแหน่ง *";
            this.txtRank.Location = new System.Drawing.Point(3, 308);
            this.txtRank.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtRank.Name = "txtPortrait";
            this.txtRank.Size = new System.Drawing.Size(373, 50);
            this.txtRank.TabIndex = 8;
            this.txtRank.Text = "อันดับในตำแหน่ง *";
            // 
            // txtQualification
            // 
            this.txtQualification.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtQualification.HelpText = "";
            this.txtQualification.IsEnterBreakLine = true;
            this.txtQualification.LabelLength = 110;
            this.txtQualification.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtQualification.LabelText = "คุณสมบัติ  *";
            this.txtQualification.Location = new System.Drawing.Point(2, 400);
            this.txtQualification.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtQualification.Name = "txtOpinion1";
            this.txtQualification.Size = new System.Drawing.Size(372, 51);
            this.txtQualification.TabIndex = 9;
            this.txtQualification.Text = "คุณสมบัติ  *";
            // 
            // txtNumberofReplacement
            // 
            this.txtNumberofReplacement.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumberofReplacement.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNumberofReplacement.HelpText = "";
            this.txtNumberofReplacement.LabelLength = 106;
            this.txtNumberofReplacement.LabelText = "จำนวนพนักงานทดแทน *";
            this.txtNumberofReplacement.Location = new System.Drawing.Point(5, 274);
            this.txtNumberofReplacement.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtNumberofReplacement.Name = "txtProposalIDuty";
            this.txtNumberofReplacement.Size = new System.Drawing.Size(414, 25);
            this.txtNumberofReplacement.TabIndex = 17;
            this.txtNumberofReplacement.Text = "จำนวนพนักงานทดแทน *";
            // 
            // txtNumberofNewEmployees
            // 
            this.txtNumberofNewEmployees.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumberofNewEmployees.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNumberofNewEmployees.HelpText = "";
            this.txtNumberofNewEmployees.LabelLength = 106;
            this.txtNumberofNewEmployees.LabelText = "จำนวนพนักงานเพิ่มใน";
            this.txtNumberofNewEmployees.Location = new System.Drawing.Point(5, 244);
            this.txtNumberofNewEmployees.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtNumberofNewEmployees.Name = "txtProposalTel";
            this.txtNumberofNewEmployees.Size = new System.Drawing.Size(404, 25);
            this.txtNumberofNewEmployees.TabIndex = 16;
            this.txtNumberofNewEmployees.Text = "จำนวนพนักงานเพิ่มใน";
            // 
            // txtProposalParagraph
            // 
            this.txtProposalParagraph.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtProposalParagraph.HelpText = "";
            this.txtProposalParagraph.IsEnterBreakLine = true;
            this.txtProposalParagraph.LabelLength = 110;
            this.txtProposalParagraph.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtProposalParagraph.LabelText = "ข้อเสนอ  *";
            this.txtProposalParagraph.Location = new System.Drawing.Point(5, 496);
            this.txtProposalParagraph.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtProposalParagraph.Name = "txtPosition";
            this.txtProposalParagraph.Size = new System.Drawing.Size(331, 50);
            this.txtProposalParagraph.TabIndex = 15;
            this.txtProposalParagraph.Text = "ข้อเสนอ  *";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtComment);
            this.groupBox1.Controls.Add(this.txtJobAnalysis);
            this.groupBox1.Controls.Add(this.txtJobDescription);
            this.groupBox1.Location = new System.Drawing.Point(2, 499);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(682, 309);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.Text = "ข้อเสนอ* ";
            // 
            // txtComment
            // 
            this.txtComment.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComment.HelpText = "";
            this.txtComment.IsEnterBreakLine = true;
            this.txtComment.LabelLength = 110;
            this.txtComment.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtComment.LabelText = "หมายเหตุ";
            this.txtComment.Location = new System.Drawing.Point(3, 806);
            this.txtComment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(679, 50);
            this.txtComment.TabIndex = 23;
            this.txtComment.Text = "หมายเหตุ";
            // 
            // txtJobAnalysis
            // 
            this.txtJobAnalysis.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtJobAnalysis.HelpText = "";
            this.txtJobAnalysis.IsEnterBreakLine = true;
            this.txtJobAnalysis.LabelLength = 110;
            this.txtJobAnalysis.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtJobAnalysis.LabelText = "วิเคราะห์ตำแหน่ง *";
            this.txtJobAnalysis.Location = new System.Drawing.Point(365, 108);
            this.txtJobAnalysis.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtJobAnalysis.Name = "txtContent";
            this.txtJobAnalysis.Size = new System.Drawing.Size(318, 50);
            this.txtJobAnalysis.TabIndex = 24;
            this.txtJobAnalysis.Text = "วิเคราะห์ตำแหน่ง *";
            // 
            // txtJobDescription
            // 
            this.txtJobDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtJobDescription.HelpText = "";
            this.txtJobDescription.IsEnterBreakLine = true;
            this.txtJobDescription.LabelLength = 110;
            this.txtJobDescription.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtJobDescription.LabelText = "ทดสอบหน้าที่ *";
            this.txtJobDescription.Location = new System.Drawing.Point(3, 108);
            this.txtJobDescription.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtJobDescription.Name = "txtContent";
            this.txtJobDescription.Size = new System.Drawing.Size(357, 50);
            this.txtJobDescription.TabIndex = 25;
            this.txtJobDescription.Text = "ทดสอบหน้าที่ *";
            // 
            // txtProfileDate
            // 
            this.txtProfileDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtProfileDate.HelpText = "";
            this.txtProfileDate.IsChanged = false;
            this.txtProfileDate.LabelLength = 81;
            this.txtProfileDate.LabelText = "ณ วันที่ * :";
            this.txtProfileDate.Location = new System.Drawing.Point(2, 155);
            this.txtProfileDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtProfileDate.Name = "txtProfileDate";
            this.txtProfileDate.Size = new System.Drawing.Size(198, 24);
            this.txtProfileDate.TabIndex = 26;
            this.txtProfileDate.Text = "ณ วันที่ * :";            
            // 
            // txtProposalStatement
            // 
            this.txtProposalStatement.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtProposalStatement.HelpText = "";
            this.txtProposalStatement.IsEnterBreakLine = true;
            this.txtProposalStatement.LabelLength = 110;
            this.txtProposalStatement.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtProposalStatement.LabelText = "ข้อความเสนอ  *";
            this.txtProposalStatement.Location = new System.Drawing.Point(5, 454);
            this.txtProposalStatement.Margin = new System.Windows.Forms.Padding(4);
            this.txtProposalStatement.Name = "txtProposalStatement";
            this.txtProposalStatement.Size = new System.Drawing.Size(331, 50);
            this.txtProposalStatement.TabIndex = 14;
            this.txtProposalStatement.Text = "ข้อความเสนอ  *";
            // 
            // FrmHr_Rec_Job_Description
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 1207);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Rec_Job_Description";
            this.Text = "FrmHr_Rec_Job_Description";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the component container when disposing and it exists, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
