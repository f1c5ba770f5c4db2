/*
 * Hosts the editing of one recruitment candidate in a tabbed dialog. The personal-info child form
 * is embedded in the first tab when the dialog is built. The other detail forms are built the
 * first time their tab is selected, and only after the candidate has been saved once. Toolbar
 * clicks go to SaveRecord, SaveNewRecord, delete or exit. SaveRecord can generate a candidate ID
 * from the "Candidates_ID_Format" system variable, saves the info form, and for an existing
 * candidate writes the ID into every open child form and saves it. The _isnew flag links these
 * steps: a successful save clears it, which unlocks the other tabs. OnClosing asks each open form
 * whether it has unsaved edits and offers to save them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTab;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using Resources;
namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// The dialog result is OK only when isUpdate is true or when a save made during closing
    /// succeeds. Otherwise the closing paths set Cancel.
    /// </summary>
    public class FrmHr_CandidatesMain : FrmBaseForm
    {
        /// <summary>
        /// SaveRecord clears this at the start and fills it only when it generates an ID. Its error
        /// paths read it: a non-empty value means a generated ID must be reset to "AUTO".
        /// </summary>
        private string _candidates_id;
        
        /// <summary>
        /// Main application object. It supplies the database, message localization, exception
        /// handling and system variables used throughout.
        /// </summary>
        private GARRERIAMain _ftsmain;

        /// <summary>
        /// Chooses between the two branches of the toolbar visibility settings and decides the
        /// dialog result in SetCloseResult and OnClosing. The New action sets it back to false.
        /// </summary>
        private bool isUpdate = false;
        /// <summary>
        /// Backing field for ORGANIZATION_ID. This class reads and writes it only through that
        /// property.
        /// </summary>
        private string _ORGANIZATION_ID_HIT;
        private bool _editMode = false;

        /// <summary>
        /// True until the first SaveRecord that completes. While it is set, the other tabs show a
        /// save-first message instead of loading, and SaveRecord may generate an ID.
        /// </summary>
        private bool _isnew = false;
        /// <summary>
        /// Numeric format string for the counter part of a generated ID. Both constructors load it
        /// from the string table.
        /// </summary>
        private string _formatId = "";

        /// <summary>
        /// Each child form stays null until it is built. Null means never opened, or already
        /// released by CloseChildForms. Every save, check and close routine skips the null ones.
        /// </summary>
        private FrmHr_Candidates_Info_EditDetail _mCandidate_Info;
        private FrmHr_Candidates_Experience_EditList _mCandidate_Exp;
        private FrmHr_Candidates_Benefit _mCandidate_Benefit;
        private FrmHr_Candidates_Collated _mCandidate_Collated;
        private FrmHr_Candidates_Education_EditList _mCandidate_Education;
        private FrmHr_Candidates_Certification_EditList _mCandidate_Certi;
        private FrmHr_Candidates_Emergency_Contact_EditList _mCandidate_Emer;
        private FrmHr_Candidates_Document_Detail_EditList _mCandidate_Doc;
        private FrmHr_Candidates_Position_EditList _mCandidate_Position;

        private System.ComponentModel.IContainer components;
        private GARRERIAEditFormToolbar garreriaEditFormToolbar1;
        private GARRERIADockPanelControl garreriaDockPanelControl1;
        private GARRERIATabControl garreriaTabControl1;
        private XtraTabPage xtraTabPage1;
        private GARRERIAGroupBox personalInfoGb;
        private XtraTabPage xtraTabPage2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private GARRERIAGroupBox garreriaGroupBox12;
        private GARRERIAGroupBox garreriaGroupBox4;
        private XtraTabPage xtraTabPage3;
        private GARRERIAGroupBox documentGb;
        private XtraTabPage tab_job_description;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private GARRERIAGroupBox garreriaGroupBox2;
        private GARRERIAGroupBox garreriaGroupBox6;
        private XtraTabPage tab_announcement;
        private GARRERIAGroupBox garreriaGroupBox7;
        private GARRERIAGroupBox emergencyContactGb;
        private XtraTabPage xtraTabPage6;
        private GARRERIAGroupBox garreriaGroupBox11;

        /// <summary>
        /// Popup form view Candidates
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="candidates_id"></param>
        /// <param name="isnew">True=New ; False=Update</param>
        public FrmHr_CandidatesMain(GARRERIAMain garreriaMain, string candidates_id, bool isnew)
            : base(garreriaMain, false)
        {
            // InitializeComponent must run before ToForm and the toolbar setup below, because it
            // creates personalInfoGb and the toolbar they use.
            this._ftsmain = garreriaMain;
            this._editMode = false;

            this._isnew = isnew;
            this._formatId = StringTable.Get(942761);
            InitializeComponent();
            LoadLayout();

            // Only the info form is built here. The other forms wait until their tab is selected.
            _mCandidate_Info = new FrmHr_Candidates_Info_EditDetail(garreriaMain, candidates_id, _isnew, false);
            
            ToForm(_mCandidate_Info, personalInfoGb);

            garreriaEditFormToolbar1.LoadLayout(this._ftsmain);
            // isUpdate is still false when this runs. Print, delete, config, copy, edit, refresh,
            // undo, filter and export therefore resolve to Never, and new, save-new, save-close,
            // go and close resolve to Always.
            garreriaEditFormToolbar1.PrintVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.DeleteVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.NewVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Always);
            garreriaEditFormToolbar1.ConfigVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.CopyVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.EditVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.SaveNewVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Always);
            garreriaEditFormToolbar1.SaveCloseVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Always);
            garreriaEditFormToolbar1.RefreshVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.UndoVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.FilterVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.ExportExcelVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.GoItemVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Always);
            garreriaEditFormToolbar1.CloseVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Always);
        }
        /// <summary>
        /// Same setup as the first constructor, except that the info form is also told which list
        /// form opened it.
        /// </summary>
        public FrmHr_CandidatesMain(GARRERIAMain garreriaMain, GARRERIAForm frmlist, string candidates_id, bool isnew)
            : base(garreriaMain, false)
        {
            _ftsmain = garreriaMain;
            this._editMode = false;

            this._isnew = isnew;
            this._formatId = StringTable.Get(942761);
            InitializeComponent();
            LoadLayout();

            _mCandidate_Info = new FrmHr_Candidates_Info_EditDetail(garreriaMain, candidates_id, _isnew, false);
            // Gives the info form a reference to the calling list form, set before the form is
            // embedded.
            _mCandidate_Info.FrmParent = frmlist;

            ToForm(_mCandidate_Info, personalInfoGb);

            garreriaEditFormToolbar1.LoadLayout(this._ftsmain);
            garreriaEditFormToolbar1.PrintVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.DeleteVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            garreriaEditFormToolbar1.ConfigVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.CopyVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.EditVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.SaveNewVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Always);
            garreriaEditFormToolbar1.SaveCloseVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Always);
            garreriaEditFormToolbar1.RefreshVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.UndoVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.FilterVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.ExportExcelVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            garreriaEditFormToolbar1.GoItemVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Always);
            garreriaEditFormToolbar1.CloseVisible = ((isUpdate == true) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Always);
        }
        /// <summary>
        /// Plain get/set over _ORGANIZATION_ID_HIT. Nothing else in this class reads it.
        /// </summary>
        public string ORGANIZATION_ID
        {
            set
            {
                this._ORGANIZATION_ID_HIT = value;
            }
            get
            {
                return this._ORGANIZATION_ID_HIT;
            }
        }

        /// <summary>
        /// Routes toolbar clicks by item name. Any exception from a branch goes to the
        /// application's exception manager, so a failed save shows an error and leaves the dialog
        /// open.
        /// </summary>
        private void garreriaEditFormToolbar1_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string actionName = e.Name;
                // Names are compared ordinally against the GlobalVars button names. A name that
                // matches none of the branches does nothing.
                if (actionName.Equals(GlobalVars.newbutton, StringComparison.Ordinal))
                {
                    #region New Action
                    // Saves the current data, confirms with the "ConfirmNew" message and clears
                    // isUpdate.
                    SaveRecord();
                    GARRERIAMessageBox.ShowInfoMessage(_ftsmain.MsgManager.Localize("ConfirmNew"));
                    isUpdate = false;
                    #endregion New Action
                }
                else if (actionName.Equals(GlobalVars.save_newbutton, StringComparison.Ordinal))
                {
                    #region Save New
                    // The confirmation appears only if SaveNewRecord did not throw.
                    SaveNewRecord();
                    GARRERIAMessageBox.ShowInfoMessage(_ftsmain.MsgManager.Localize("ConfirmNew"));
                    #endregion Save New
                }
                else if (actionName.Equals(GlobalVars.save_closebutton, StringComparison.Ordinal))
                {
                    #region Save Close
                    // Save runs before the close result is set, so a failed save skips both the
                    // close and the confirmation.
                    SaveRecord();
                    SetCloseResult();
                    GARRERIAMessageBox.ShowInfoMessage(_ftsmain.MsgManager.Localize("ConfirmNew"));
                    #endregion Save Close
                }
                else if (actionName.Equals(GlobalVars.deletebutton, StringComparison.Ordinal))
                {
                    #region delete

                    if (GARRERIAMessageBox.ShowYesNoMessage(_ftsmain.MsgManager.Localize("R_Delete_Confirm")) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Runs only after the user answers Yes to the localized delete
                        // confirmation.
                        _mCandidate_Info.DeleteRecord();
                        // Returns to the info tab before the detail forms are disposed, so the
                        // visible page is the one whose form survives.
                        garreriaTabControl1.SelectedTabPage = xtraTabPage1;
                        CloseChildForms();
                        SetCloseResult();
                    }

                    #endregion delete
                }
                else if (actionName.Equals(GlobalVars.exitbutton, StringComparison.Ordinal))
                {
                    #region Exit
                    SetCloseResult();
                    #endregion Exit
                }

            }
            catch (GARRERIAException ex)
            {
                _ftsmain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                _ftsmain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Localizes each tab caption by the tab's control name, keeping the current caption as the
        /// fallback. The base layout is loaded first.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            xtraTabPage1.Text = base.GARRERIAMain.ResourceManager.GetLocalizedText(xtraTabPage1.Name, xtraTabPage1.Text);
            xtraTabPage2.Text = base.GARRERIAMain.ResourceManager.GetLocalizedText(xtraTabPage2.Name, xtraTabPage2.Text);
            tab_job_description.Text = base.GARRERIAMain.ResourceManager.GetLocalizedText(tab_job_description.Name, tab_job_description.Text);
            xtraTabPage3.Text = base.GARRERIAMain.ResourceManager.GetLocalizedText(xtraTabPage3.Name, xtraTabPage3.Text);
            tab_announcement.Text = base.GARRERIAMain.ResourceManager.GetLocalizedText(tab_announcement.Name, tab_announcement.Text);
        }
        /// <summary>
        /// Saves the candidate. The ID is resolved or generated first. The info form is then saved.
        /// For an existing candidate each open detail form is stamped with the ID and saved. For a
        /// new candidate the counter transaction is committed last. Any GARRERIAException is
        /// rethrown to the caller after cleanup.
        /// </summary>
        private void SaveRecord()
        {
            // Stays null unless text mode opens a transaction to generate an ID. The commit and
            // rollback steps below depend on that.
            System.Data.Common.DbTransaction Tran = null;
            decimal pr_key;
            decimal ms_Lv;
            _candidates_id = string.Empty;
            string Personal_EmpID = string.Empty;

            // pr_key and ms_Lv start equal. When no ID is generated, the commit step's equality
            // test sees no bump.
            pr_key = 1;
            ms_Lv = 1;

            // The format text may contain "YYYY" and "MM" tokens, which are replaced below. The
            // same date parts are appended to _candidateIdFormatKey, so the key passed to
            // GetPr_key depends on year and month whenever the format uses them.
            string _candidateIdFormat = this._ftsmain.SystemVars.GetSystemVar("Candidates_ID_Format").ToString();
            string _candidateIdFormatKey = "Hr_Candidates_Info";
            DateTime _candidateIdFormatDate = DateTime.Today;
            // The date is taken from the first data row's Last_Modify_On. Any failure, such as no
            // rows or a value that cannot be converted, falls back to today.
            try
            {
                _candidateIdFormatDate = Convert.ToDateTime(_mCandidate_Info.mHr_Candidates_Info.DataTable.Rows[0]["Last_Modify_On"]);
            }
            catch
            {
                _candidateIdFormatDate = DateTime.Today;
            }
            string cFillTemp1;
            if (_candidateIdFormat.IndexOf("YYYY") > -1)
            {
                // Keeps only the last two characters of the year number, so "YYYY" becomes two
                // digits.
                cFillTemp1 = _candidateIdFormatDate.Year.ToString().Substring(_candidateIdFormatDate.Year.ToString().Length - 2);
                _candidateIdFormat = _candidateIdFormat.Replace("YYYY", cFillTemp1);
                _candidateIdFormatKey = _candidateIdFormatKey + cFillTemp1;
            }
            if (_candidateIdFormat.IndexOf("MM") > -1)
            {
                // The month is zero-padded to two digits, so month 3 becomes "03".
                cFillTemp1 = _candidateIdFormatDate.Month.ToString("00");
                _candidateIdFormat = _candidateIdFormat.Replace("MM", cFillTemp1);
                _candidateIdFormatKey = _candidateIdFormatKey + cFillTemp1;
            }
            
            // The using block disposes the connection when SaveRecord leaves, including when an
            // exception is rethrown.
            using (System.Data.Common.DbConnection Conn = _ftsmain.DbMain.CreateConnection())
            {
                try
                {
                    if (_isnew == true)
                    {
                        // Generates an ID only for a new record whose typed ID, trimmed and
                        // upper-cased, equals "AUTO". Any other value is used as typed.
                        if (_mCandidate_Info.mHr_Candidates_Info.GetValue("Candidates_ID").ToString().Trim().ToUpper().Equals("AUTO"))
                        {
                            // In Text working mode the code opens its own connection and
                            // transaction. In the other mode it uses the online transaction that
                            // DbMain manages.
                            if (_ftsmain.DbMain.WorkingMode
                                == System.Data.CommandType.Text)
                            {
                                Conn.Open();
                                Tran = Conn.BeginTransaction();
                                // ms_Lv keeps the first counter value from GetPr_key. The commit
                                // step compares it with pr_key to tell whether the loop below
                                // moved past it.
                                pr_key = GARRERIA.Base.Utilities.Functions.GetPr_key(_candidateIdFormatKey, _ftsmain, Tran);

                                ms_Lv = pr_key;

                                // The ID is the expanded prefix followed by pr_key formatted with
                                // _formatId.
                                _candidates_id = _candidateIdFormat + pr_key.ToString(_formatId);

                                // While Check_Candidates_ID returns true for the built ID, pr_key
                                // goes up by one and the ID is rebuilt. For example, if GetPr_key
                                // gives 5 and the IDs for 5 and 6 both return true, the loop ends
                                // with pr_key 7.
                                while (GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Info.Check_Candidates_ID(_ftsmain, _candidates_id))
                                {
                                    pr_key = pr_key + decimal.One;
                                    _candidates_id = _candidateIdFormat + pr_key.ToString(_formatId);
                                }
                            }
                            else
                            {
                                _ftsmain.DbMain.BeginTransactionOnline();
                                pr_key = GARRERIA.Base.Utilities.Functions.GetPr_key(_candidateIdFormatKey, _ftsmain, Tran);
                                ms_Lv = pr_key;

                                _candidates_id = _candidateIdFormat + pr_key.ToString(_formatId);

                                while (GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Info.Check_Candidates_ID(_ftsmain, _candidates_id))
                                {
                                    pr_key = pr_key + decimal.One;
                                    _candidates_id = _candidateIdFormat + pr_key.ToString(_formatId);
                                }
                            }

                            // The generated ID is written both into the info data row and onto the
                            // form, so the save below and later tab loads use it.
                            _mCandidate_Info.mHr_Candidates_Info.SetValue("Candidates_ID", _candidates_id);
                            _mCandidate_Info.Candidates_Id = _candidates_id;
                            Personal_EmpID = _candidates_id;
                        }
                        else
                        {
                            // A typed ID, or the ID of an existing record, is trimmed and reused
                            // as is.
                            Personal_EmpID = _mCandidate_Info.mHr_Candidates_Info.GetValue("Candidates_ID").ToString().Trim();
                            _mCandidate_Info.Candidates_Id = _mCandidate_Info.mHr_Candidates_Info.GetValue("Candidates_ID").ToString().Trim();
                        }
                    }
                    else
                    {
                        Personal_EmpID = _mCandidate_Info.mHr_Candidates_Info.GetValue("Candidates_ID").ToString().Trim();
                        _mCandidate_Info.Candidates_Id = _mCandidate_Info.mHr_Candidates_Info.GetValue("Candidates_ID").ToString().Trim();
                    }


                    if (_mCandidate_Info != null)
                    {
                        try
                        {
                            // Saves the info form before any detail form, so the detail rows
                            // stamped below refer to a candidate that is already saved.
                            _mCandidate_Info.UpdateRecord();
                        }
                        catch (GARRERIAException exUpdate)
                        {
                            if (_isnew == true)
                            {
                                // If the info save fails after an ID was generated, the field goes
                                // back to "AUTO" so the next attempt generates a fresh ID.
                                if (!_candidates_id.Equals(string.Empty))
                                {
                                    _mCandidate_Info.mHr_Candidates_Info.SetValue("Candidates_ID", "AUTO");
                                    _mCandidate_Info.Candidates_Id = "AUTO";
                                }
                            }
                            throw exUpdate;
                        }
                    }
                    // Detail forms are saved only for an existing candidate. The tab handler does
                    // not create them while _isnew is set.
                    if (_isnew == false)
                    {
                        if (this._mCandidate_Exp != null)
                        {
                            // Each open detail form gets the candidate ID in both its data row and
                            // its ID property before its own UpdateRecord.
                            this._mCandidate_Exp.mHr_Candidates_Exprerience.SetValue("Candidates_ID", Personal_EmpID);
                            this._mCandidate_Exp.mHr_Candidates_Exprerience.CANDIDATES_ID = Personal_EmpID;
                            this._mCandidate_Exp.UpdateRecord();
                        }

                        if (this._mCandidate_Collated != null)
                        {
                            this._mCandidate_Collated.mHr_Candidates_Collated.SetValue("Candidates_ID", Personal_EmpID);
                            this._mCandidate_Collated.mHr_Candidates_Collated.Candidates_ID = Personal_EmpID;
                            this._mCandidate_Collated.UpdateRecord();
                        }
                        if ((this._mCandidate_Doc) != null)
                        {
                            this._mCandidate_Doc.mHr_Candidates_Document_Detail.SetValue("Candidates_ID", Personal_EmpID);
                            this._mCandidate_Doc.mHr_Candidates_Document_Detail.Candidates_ID = Personal_EmpID;
                            this._mCandidate_Doc.UpdateRecord();
                        }

                        if (this._mCandidate_Emer != null)
                        {
                            this._mCandidate_Emer.mHr_Candidates_Emergency_Contact.SetValue("Candidates_ID", Personal_EmpID);
                            this._mCandidate_Emer.mHr_Candidates_Emergency_Contact.Candidates_id = Personal_EmpID;
                            this._mCandidate_Emer.UpdateRecord();
                        }

                        if ((this._mCandidate_Education) != null)
                        {
                            this._mCandidate_Education.mHr_Candidates_Education.SetValue("Candidates_ID", Personal_EmpID);
                            this._mCandidate_Education.mHr_Candidates_Education.Candidates_id = Personal_EmpID;
                            this._mCandidate_Education.UpdateRecord();
                        }

                        if ((this._mCandidate_Benefit) != null)
                        {
                            this._mCandidate_Benefit.hr_Candidate_Benefit.SetValue("Candidates_ID", Personal_EmpID);
                            this._mCandidate_Benefit.hr_Candidate_Benefit.Candidates_id = Personal_EmpID;
                            this._mCandidate_Benefit.UpdateRecord();
                        }

                        if ((this._mCandidate_Certi) != null)
                        {
                            this._mCandidate_Certi.mHr_Candidates_Certification.SetValue("Candidates_ID", Personal_EmpID);
                            this._mCandidate_Certi.mHr_Candidates_Certification.Candidates_id = Personal_EmpID;
                            this._mCandidate_Certi.UpdateRecord();
                        }

                        if (this._mCandidate_Position != null)
                        {
                            this._mCandidate_Position.pHr_Candidates_Position.SetValue("Candidates_ID", Personal_EmpID);
                            this._mCandidate_Position.pHr_Candidates_Position.Candidates_ID = Personal_EmpID;
                            this._mCandidate_Position.UpdateRecord();
                        }


                    }

                    // The commit step applies only to a new record whose ID generation opened a
                    // transaction in this call.
                    if (_isnew == true && Tran != null)
                    {
                        if (_ftsmain.DbMain.WorkingMode == System.Data.CommandType.Text)
                        {
                            // If the loop in the generation step never bumped pr_key, one commit
                            // is enough.
                            if (ms_Lv == pr_key)
                            {
                                Tran.Commit();
                            }
                            else
                            {
                                // Otherwise the code commits, opens a new transaction and calls
                                // GetPr_key again, repeating until GetPr_key returns a value above
                                // pr_key. In the example with pr_key 7 and ms_Lv 5, it runs until
                                // GetPr_key returns 8 or more.
                                while (ms_Lv <= pr_key)
                                {
                                    Tran.Commit();
                                    Tran = null;
                                    Tran = Conn.BeginTransaction();
                                    ms_Lv = GARRERIA.Base.Utilities.Functions.GetPr_key(_candidateIdFormatKey, _ftsmain, Tran);
                                }
                            }
                        }
                        else
                        {

                            // The online mode uses DbMain's online commit and begin calls in place
                            // of the Tran object.
                            _ftsmain.DbMain.CommitTransactionOnline();
                            if (ms_Lv == pr_key)
                            {
                                _ftsmain.DbMain.CommitTransactionOnline();
                            }
                            else
                            {
                                while (ms_Lv <= pr_key)
                                {
                                    _ftsmain.DbMain.CommitTransactionOnline();
                                    Tran = null;
                                    _ftsmain.DbMain.BeginTransactionOnline();
                                    ms_Lv = GARRERIA.Base.Utilities.Functions.GetPr_key(_candidateIdFormatKey, _ftsmain, Tran);
                                }
                            }
                        }
                    }

                }
                catch (GARRERIAException exc)
                {
                    // On failure of a new record that generated an ID, the transaction is rolled
                    // back and the ID field goes back to "AUTO" before the exception is rethrown.
                    if (_isnew == true && Tran != null)
                    {
                        if (!_candidates_id.Equals(string.Empty))
                        {
                            Tran.Rollback();
                            _mCandidate_Info.mHr_Candidates_Info.SetValue("Candidates_ID", "AUTO");
                            _mCandidate_Info.Candidates_Id = "AUTO";
                        }
                    }
                    throw exc;
                }
                // Reached only when nothing threw. From here on, saves take the existing-record
                // path and the other tabs can load.
                _isnew = false;
            }
        }
        /// <summary>
        /// Releases the info form's image object and closes every detail form. The ref calls leave
        /// the fields null, so the next tab visit rebuilds each form. The info form itself is kept.
        /// </summary>
        private void CloseChildForms()
        {
            if (this._mCandidate_Info != null)
            {
                if (this._mCandidate_Info.mHr_Candidates_Images != null)
                {
                    this._mCandidate_Info.mHr_Candidates_Images.Dispose();
                }
            }
            CloseChildForm(ref this._mCandidate_Exp);
            CloseChildForm(ref this._mCandidate_Collated);
            CloseChildForm(ref this._mCandidate_Doc);
            CloseChildForm(ref this._mCandidate_Emer);
            CloseChildForm(ref this._mCandidate_Education);
            CloseChildForm(ref this._mCandidate_Benefit);
            CloseChildForm(ref this._mCandidate_Certi);
            CloseChildForm(ref this._mCandidate_Position);
        }
        /// <summary>
        /// Saves, drops the detail forms and resets the info form to a blank new record. If
        /// SaveRecord throws, none of the later steps run and the entered data stays on screen.
        /// </summary>
        private void SaveNewRecord()
        {
            // Moves to the info tab first, so the screen shows the form that is about to be reset.
            garreriaTabControl1.SelectedTabPage = xtraTabPage1;
            SaveRecord();
            CloseChildForms();
            this._isnew = false;

            // Clears the ID on the form before NewRecord starts the next entry.
            _mCandidate_Info.Candidates_Id = "";
            _mCandidate_Info.NewRecord();
            
        }
        /// <summary>
        /// Takes the field by ref so it can be set to null after Close and Dispose. A null field is
        /// ignored.
        /// </summary>
        private void CloseChildForm<T>(ref T pFrm) where T : System.Windows.Forms.Form
        {
            if (pFrm != null)
            {
                pFrm.Close();
                pFrm.Dispose();
                pFrm = null;
            }
        }
        /// <summary>
        /// Turns a form into a borderless child that fills the given group box. Every embedded
        /// child form is set up this way.
        /// </summary>
        private void ToForm(System.Windows.Forms.Form pFrm, GARRERIAGroupBox pGroup)
        {
            if (pFrm != null)
            {
                pFrm.Location = new System.Drawing.Point(0, 0);
                // WinForms refuses to give a top-level form a parent control, so TopLevel must be
                // false before Parent is assigned below.
                pFrm.TopLevel = false;
                pFrm.TopMost = false;
                pFrm.ControlBox = false;
                pFrm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                pFrm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                // The size is set from the group box first. Dock Fill then keeps it matched when
                // the box is resized.
                pFrm.Size = pGroup.ClientSize;
                pFrm.Dock = System.Windows.Forms.DockStyle.Fill;
                pFrm.Parent = pGroup;
                pFrm.AutoScroll = false;
                pFrm.Visible = true;

            }

        }

        /// <summary>
        /// Picks OK or Cancel from isUpdate. When the dialog is shown modally, setting DialogResult
        /// closes it, which runs OnClosing.
        /// </summary>
        private void SetCloseResult()
        {
            if (isUpdate == true)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Returns true at the first open form whose Check_Edit_HrMain reports edits, checking the
        /// info form first. It returns false when all forms are null or unchanged.
        /// </summary>
        private bool HasUnsavedChanges()
        {
            if (this._mCandidate_Info != null)
            {
                if (this._mCandidate_Info.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            if (this._mCandidate_Exp != null)
            {
                if (this._mCandidate_Exp.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            if (this._mCandidate_Education != null)
            {
                if (this._mCandidate_Education.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            if (this._mCandidate_Benefit != null)
            {
                if (this._mCandidate_Benefit.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            if (this._mCandidate_Certi != null)
            {
                if (this._mCandidate_Certi.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            if (this._mCandidate_Doc != null)
            {
                if (this._mCandidate_Doc.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            if (this._mCandidate_Emer != null)
            {
                if (this._mCandidate_Emer.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            if (this._mCandidate_Position != null)
            {
                if (this._mCandidate_Position.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            if (this._mCandidate_Collated != null)
            {
                if (this._mCandidate_Collated.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks Yes, No or Cancel only when some open form has edits. Yes saves and then closes the
        /// child forms, Cancel keeps the dialog open, and No discards the edits with a Cancel
        /// result.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (HasUnsavedChanges())
            {
                System.Windows.Forms.DialogResult r = GARRERIAMessageBox.ShowYesNoCancelMessage(this._ftsmain.MsgManager.Localize("DataChanged"));
                if (r == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        // Cancel is set before the save and OK after it, so a save that throws
                        // leaves the result at Cancel.
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        SaveRecord();
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        // Restores the normal window state before SaveLayout, so the saved layout
                        // records the normal window size and position.
                        if (this.WindowState != System.Windows.Forms.FormWindowState.Normal) { this.WindowState = System.Windows.Forms.FormWindowState.Normal; }
                        this.SaveLayout(this._ftsmain);
                        if (this._mCandidate_Info != null) { this._mCandidate_Info.CloseForm(); }
                        if (this._mCandidate_Collated != null) { this._mCandidate_Collated.CloseForm(); }
                        if (this._mCandidate_Education != null) { this._mCandidate_Education.CloseForm(); }
                        if (this._mCandidate_Benefit != null) { this._mCandidate_Benefit.CloseForm(); }
                        if (this._mCandidate_Certi != null) { this._mCandidate_Certi.CloseForm(); }
                        if (this._mCandidate_Emer != null) { this._mCandidate_Emer.CloseForm(); }
                        if (this._mCandidate_Doc != null) { this._mCandidate_Doc.CloseForm(); }
                        if (this._mCandidate_Position != null) { this._mCandidate_Position.CloseForm(); }
                        // Runs only after the save and the child-form cleanup have both succeeded.
                        this.DestroyCustomization();
                    }
                    catch (GARRERIAException initexc)
                    {
                        this._ftsmain.ExceptionManager.ProcessException(initexc);
                        // A failed save cancels the close, so the user keeps the unsaved data.
                        e.Cancel = true;
                    }
                }
                else if (r == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel stops the close and leaves every form as it was.
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // The No answer closes the dialog without saving, with a Cancel result.
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    base.OnClosing(e);
                    return;
                }


            }            
            else
            {
                // With no pending edits, OK is set only when isUpdate is true. Otherwise the
                // existing result is left unchanged.
                if (isUpdate == true)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// Builds the detail forms for a tab on its first visit and embeds them in that tab's group
        /// boxes, using the candidate ID currently in the info row. Any error goes to the exception
        /// manager instead of escaping the event.
        /// </summary>
        private void garreriaTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                // The info tab is skipped because its form already exists from the constructor.
                if (garreriaTabControl1.SelectedTabPage != xtraTabPage1)
                {
                    string candidatesId = _mCandidate_Info.mHr_Candidates_Info.GetValue("Candidates_ID").ToString().Trim();
                    // Until the first save, selecting any other tab shows only a save-first
                    // message and builds nothing.
                    if (_isnew)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(_ftsmain.ResourceManager.GetLocalizedText("CTL_98", "Check_Save"));
                    }
                    else if (garreriaTabControl1.SelectedTabPage == xtraTabPage3)
                    {
                        // The null checks build each form once. After CloseChildForms sets the
                        // fields to null, the next visit rebuilds them with the current ID.
                        if (_mCandidate_Doc == null)
                        {
                            _mCandidate_Doc = new FrmHr_Candidates_Document_Detail_EditList(this._ftsmain, candidatesId, true);
                            ToForm(_mCandidate_Doc, documentGb);
                        }
                        if (_mCandidate_Position == null)
                        {
                            _mCandidate_Position = new FrmHr_Candidates_Position_EditList(this._ftsmain, candidatesId, true);
                            ToForm(_mCandidate_Position, garreriaGroupBox7);
                        }
                    }
                    else if (garreriaTabControl1.SelectedTabPage == xtraTabPage2)
                    {
                        if (_mCandidate_Exp == null)
                        {
                            _mCandidate_Exp = new FrmHr_Candidates_Experience_EditList(this._ftsmain, candidatesId ,"", true);
                            ToForm(_mCandidate_Exp, garreriaGroupBox4);
                        }
                        if (_mCandidate_Collated == null)
                        {
                            _mCandidate_Collated = new FrmHr_Candidates_Collated(this._ftsmain, candidatesId , "", true);
                            ToForm(_mCandidate_Collated, garreriaGroupBox12);
                        }

                    }
                    else if (garreriaTabControl1.SelectedTabPage == xtraTabPage6)
                    {
                        if (_mCandidate_Benefit == null)
                        {
                            _mCandidate_Benefit = new FrmHr_Candidates_Benefit(this._ftsmain, candidatesId, true);
                            ToForm(_mCandidate_Benefit, garreriaGroupBox11);
                        }
                    }
                    else if (garreriaTabControl1.SelectedTabPage == tab_job_description)
                    {
                        if (_mCandidate_Education == null)
                        {
                            _mCandidate_Education = new FrmHr_Candidates_Education_EditList(this._ftsmain, candidatesId, "", true);
                            ToForm(_mCandidate_Education, garreriaGroupBox2);
                        }
                        if (_mCandidate_Certi == null)
                        {
                            _mCandidate_Certi = new FrmHr_Candidates_Certification_EditList(this._ftsmain, candidatesId, "" ,true);
                            ToForm(_mCandidate_Certi, garreriaGroupBox6);
                        }

                    }
                    else if (garreriaTabControl1.SelectedTabPage == tab_announcement)
                    {
                        if (_mCandidate_Emer == null)
                        {
                            _mCandidate_Emer = new FrmHr_Candidates_Emergency_Contact_EditList(this._ftsmain, candidatesId, true );
                            ToForm(_mCandidate_Emer, emergencyContactGb);
                        }
                    }

                }
            }
            catch (GARRERIAException exc)
            {
                this._ftsmain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc)
            {
                this._ftsmain.ExceptionManager.ProcessException(exc);
            }
        }
        /// <summary>
        /// Disposes the designer's component container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the toolbar, the six tab pages and their group boxes, taking sizes and flags from
        /// IntConstants and texts from StringTable. It also wires the toolbar ItemClick and tab
        /// SelectedPageChanged handlers and starts with the info tab selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaEditFormToolbar1 = new GARRERIAEditFormToolbar();
            this.garreriaDockPanelControl1 = new GARRERIADockPanelControl();
            this.tab_announcement = new XtraTabPage();
            this.emergencyContactGb = new GARRERIAGroupBox();
            this.tab_job_description = new XtraTabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.garreriaGroupBox2 = new GARRERIAGroupBox();
            this.garreriaGroupBox6 = new GARRERIAGroupBox();
            this.xtraTabPage3 = new XtraTabPage();
            this.garreriaGroupBox7 = new GARRERIAGroupBox();
            this.documentGb = new GARRERIAGroupBox();
            this.xtraTabPage2 = new XtraTabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.garreriaGroupBox4 = new GARRERIAGroupBox();
            this.garreriaGroupBox12 = new GARRERIAGroupBox();
            this.xtraTabPage1 = new XtraTabPage();
            this.personalInfoGb = new GARRERIAGroupBox();
            this.garreriaTabControl1 = new GARRERIATabControl();
            this.xtraTabPage6 = new XtraTabPage();
            this.garreriaGroupBox11 = new GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaDockPanelControl1)).BeginInit();
            this.tab_announcement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emergencyContactGb)).BeginInit();
            this.tab_job_description.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox6)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentGb)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox12)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.personalInfoGb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaTabControl1)).BeginInit();
            this.garreriaTabControl1.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox11)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(355792);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(355796), IntConstants.Get(355800));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.NoBorderColor = IntConstants.Get(355804) != 0;
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(355808), IntConstants.Get(355812));
            this.groupBox.Visible = IntConstants.Get(355816) != 0;
            // 
            // garreriaEditFormToolbar1
            // 
            this.garreriaEditFormToolbar1.ComboboxEnable = IntConstants.Get(355820) != 0;
            this.garreriaEditFormToolbar1.ConfigEnable = IntConstants.Get(355824) != 0;
            this.garreriaEditFormToolbar1.ConfigVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355828);
            this.garreriaEditFormToolbar1.CopyEnable = IntConstants.Get(355832) != 0;
            this.garreriaEditFormToolbar1.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355836);
            this.garreriaEditFormToolbar1.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(355840);
            this.garreriaEditFormToolbar1.EditEnable = IntConstants.Get(355844) != 0;
            this.garreriaEditFormToolbar1.EditVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355848);
            this.garreriaEditFormToolbar1.ExportExcelEnable = IntConstants.Get(355852) != 0;
            this.garreriaEditFormToolbar1.ExportExcelVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355856);
            this.garreriaEditFormToolbar1.FilterEnable = IntConstants.Get(355860) != 0;
            this.garreriaEditFormToolbar1.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355864);
            this.garreriaEditFormToolbar1.ImportExcelVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355868);
            this.garreriaEditFormToolbar1.Location = new System.Drawing.Point(IntConstants.Get(355872), IntConstants.Get(355876));
            this.garreriaEditFormToolbar1.Margin = new System.Windows.Forms.Padding(IntConstants.Get(355880), IntConstants.Get(355884), IntConstants.Get(355888), IntConstants.Get(355892));
            this.garreriaEditFormToolbar1.Name = StringTable.Get(941601);
            this.garreriaEditFormToolbar1.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355896);
            this.garreriaEditFormToolbar1.RefreshEnable = IntConstants.Get(355900) != 0;
            this.garreriaEditFormToolbar1.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355904);
            this.garreriaEditFormToolbar1.RightToLeft = (System.Windows.Forms.RightToLeft)IntConstants.Get(355908);
            this.garreriaEditFormToolbar1.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355912);
            this.garreriaEditFormToolbar1.ShowEditButton = IntConstants.Get(355916) != 0;
            this.garreriaEditFormToolbar1.Size = new System.Drawing.Size(IntConstants.Get(355920), IntConstants.Get(355924));
            this.garreriaEditFormToolbar1.TabIndex = IntConstants.Get(355928);
            this.garreriaEditFormToolbar1.UndoEnable = IntConstants.Get(355932) != 0;
            this.garreriaEditFormToolbar1.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(355936);
            this.garreriaEditFormToolbar1.ItemClick += new ItemClickEventHandler(this.garreriaEditFormToolbar1_ItemClick);
            // 
            // garreriaDockPanelControl1
            // 
            this.garreriaDockPanelControl1.Form = this;
            this.garreriaDockPanelControl1.TopZIndexControls.AddRange(new string[] {
            StringTable.Get(673891),
            StringTable.Get(673960),
            StringTable.Get(674049),
            StringTable.Get(674110),
            StringTable.Get(674195)});
            // 
            // tab_announcement
            // 
            this.tab_announcement.Controls.Add(this.emergencyContactGb);
            this.tab_announcement.Name = StringTable.Get(941620);
            this.tab_announcement.Size = new System.Drawing.Size(IntConstants.Get(355964), IntConstants.Get(355968));
            this.tab_announcement.Text = StringTable.Get(941653);
            // 
            // emergencyContactGb
            // 
            this.emergencyContactGb.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(355972);
            this.emergencyContactGb.FireScrollEventOnMouseWheel = IntConstants.Get(355976) != 0;
            this.emergencyContactGb.Location = new System.Drawing.Point(IntConstants.Get(355980), IntConstants.Get(355984));
            this.emergencyContactGb.Name = StringTable.Get(941690);
            this.emergencyContactGb.Size = new System.Drawing.Size(IntConstants.Get(355988), IntConstants.Get(355992));
            this.emergencyContactGb.TabIndex = IntConstants.Get(355996);
            this.emergencyContactGb.Text = StringTable.Get(937494);
            // 
            // tab_job_description
            // 
            this.tab_job_description.AutoScroll = IntConstants.Get(356000) != 0;
            this.tab_job_description.Controls.Add(this.splitContainer2);
            this.tab_job_description.Name = StringTable.Get(941741);
            this.tab_job_description.Size = new System.Drawing.Size(IntConstants.Get(356004), IntConstants.Get(356008));
            this.tab_job_description.Text = StringTable.Get(941796);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356012);
            this.splitContainer2.Location = new System.Drawing.Point(IntConstants.Get(356016), IntConstants.Get(356020));
            this.splitContainer2.Name = StringTable.Get(941837);
            this.splitContainer2.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(356024);
            this.splitContainer2.Panel1.Controls.Add(this.garreriaGroupBox2);
            this.splitContainer2.Panel2.Controls.Add(this.garreriaGroupBox6);
            this.splitContainer2.Size = new System.Drawing.Size(IntConstants.Get(356028), IntConstants.Get(356032));
            this.splitContainer2.SplitterDistance = IntConstants.Get(356036);
            this.splitContainer2.TabIndex = IntConstants.Get(356040);
            // 
            // garreriaGroupBox2
            // 
            this.garreriaGroupBox2.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356044);
            this.garreriaGroupBox2.FireScrollEventOnMouseWheel = IntConstants.Get(356048) != 0;
            this.garreriaGroupBox2.Location = new System.Drawing.Point(IntConstants.Get(356052), IntConstants.Get(356056));
            this.garreriaGroupBox2.Name = StringTable.Get(941868);
            this.garreriaGroupBox2.Size = new System.Drawing.Size(IntConstants.Get(356060), IntConstants.Get(356064));
            this.garreriaGroupBox2.TabIndex = IntConstants.Get(356068);
            this.garreriaGroupBox2.Text = StringTable.Get(941897);
            // 
            // garreriaGroupBox6
            // 
            this.garreriaGroupBox6.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356072);
            this.garreriaGroupBox6.FireScrollEventOnMouseWheel = IntConstants.Get(356076) != 0;
            this.garreriaGroupBox6.Location = new System.Drawing.Point(IntConstants.Get(356080), IntConstants.Get(356084));
            this.garreriaGroupBox6.Name = StringTable.Get(941914);
            this.garreriaGroupBox6.Size = new System.Drawing.Size(IntConstants.Get(356088), IntConstants.Get(356092));
            this.garreriaGroupBox6.TabIndex = IntConstants.Get(356096);
            this.garreriaGroupBox6.Text = StringTable.Get(941951);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.AutoScroll = IntConstants.Get(356100) != 0;
            this.xtraTabPage3.Controls.Add(this.garreriaGroupBox7);
            this.xtraTabPage3.Controls.Add(this.documentGb);
            this.xtraTabPage3.Name = StringTable.Get(941970);
            this.xtraTabPage3.Size = new System.Drawing.Size(IntConstants.Get(356104), IntConstants.Get(356108));
            this.xtraTabPage3.Text = StringTable.Get(942015);
            // 
            // garreriaGroupBox7
            // 
            this.garreriaGroupBox7.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356112);
            this.garreriaGroupBox7.Location = new System.Drawing.Point(IntConstants.Get(356116), IntConstants.Get(356120));
            this.garreriaGroupBox7.Name = StringTable.Get(942066);
            this.garreriaGroupBox7.Size = new System.Drawing.Size(IntConstants.Get(356124), IntConstants.Get(356128));
            this.garreriaGroupBox7.TabIndex = IntConstants.Get(356132);
            this.garreriaGroupBox7.Text = StringTable.Get(942121);
            // 
            // documentGb
            // 
            this.documentGb.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356136);
            this.documentGb.FireScrollEventOnMouseWheel = IntConstants.Get(356140) != 0;
            this.documentGb.Location = new System.Drawing.Point(IntConstants.Get(356144), IntConstants.Get(356148));
            this.documentGb.Name = StringTable.Get(942182);
            this.documentGb.Size = new System.Drawing.Size(IntConstants.Get(356152), IntConstants.Get(356156));
            this.documentGb.TabIndex = IntConstants.Get(356160);
            this.documentGb.Text = StringTable.Get(942205);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.AutoScroll = IntConstants.Get(356164) != 0;
            this.xtraTabPage2.Controls.Add(this.splitContainer1);
            this.xtraTabPage2.Name = StringTable.Get(942254);
            this.xtraTabPage2.Size = new System.Drawing.Size(IntConstants.Get(356168), IntConstants.Get(356172));
            this.xtraTabPage2.Text = StringTable.Get(942295);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356176);
            this.splitContainer1.Location = new System.Drawing.Point(IntConstants.Get(356180), IntConstants.Get(356184));
            this.splitContainer1.Name = StringTable.Get(942344);
            this.splitContainer1.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(356188);
            this.splitContainer1.Panel1.Controls.Add(this.garreriaGroupBox4);
            this.splitContainer1.Panel2.Controls.Add(this.garreriaGroupBox12);
            this.splitContainer1.Size = new System.Drawing.Size(IntConstants.Get(356192), IntConstants.Get(356196));
            this.splitContainer1.SplitterDistance = IntConstants.Get(356200);
            this.splitContainer1.TabIndex = IntConstants.Get(356204);
            // 
            // garreriaGroupBox4
            // 
            this.garreriaGroupBox4.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356208);
            this.garreriaGroupBox4.FireScrollEventOnMouseWheel = IntConstants.Get(356212) != 0;
            this.garreriaGroupBox4.Location = new System.Drawing.Point(IntConstants.Get(356216), IntConstants.Get(356220));
            this.garreriaGroupBox4.Name = StringTable.Get(942375);
            this.garreriaGroupBox4.Size = new System.Drawing.Size(IntConstants.Get(356224), IntConstants.Get(356228));
            this.garreriaGroupBox4.TabIndex = IntConstants.Get(356232);
            this.garreriaGroupBox4.Text = StringTable.Get(937629);
            // 
            // garreriaGroupBox12
            // 
            this.garreriaGroupBox12.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356236);
            this.garreriaGroupBox12.FireScrollEventOnMouseWheel = IntConstants.Get(356240) != 0;
            this.garreriaGroupBox12.Location = new System.Drawing.Point(IntConstants.Get(356244), IntConstants.Get(356248));
            this.garreriaGroupBox12.Name = StringTable.Get(942412);
            this.garreriaGroupBox12.Size = new System.Drawing.Size(IntConstants.Get(356252), IntConstants.Get(356256));
            this.garreriaGroupBox12.TabIndex = IntConstants.Get(356260);
            this.garreriaGroupBox12.Text = StringTable.Get(942461);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.AutoScroll = IntConstants.Get(356264) != 0;
            this.xtraTabPage1.Controls.Add(this.personalInfoGb);
            this.xtraTabPage1.Name = StringTable.Get(942482);
            this.xtraTabPage1.Size = new System.Drawing.Size(IntConstants.Get(356268), IntConstants.Get(356272));
            this.xtraTabPage1.Text = StringTable.Get(295191);
            // 
            // personalInfoGb
            // 
            this.personalInfoGb.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(356276);
            this.personalInfoGb.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356280);
            this.personalInfoGb.FireScrollEventOnMouseWheel = IntConstants.Get(356284) != 0;
            this.personalInfoGb.Location = new System.Drawing.Point(IntConstants.Get(356288), IntConstants.Get(356292));
            this.personalInfoGb.Name = StringTable.Get(942525);
            this.personalInfoGb.Size = new System.Drawing.Size(IntConstants.Get(356296), IntConstants.Get(356300));
            this.personalInfoGb.TabIndex = IntConstants.Get(356304);
            this.personalInfoGb.Text = StringTable.Get(295191);
            // 
            // garreriaTabControl1
            // 
            this.garreriaTabControl1.AllowDrop = IntConstants.Get(356308) != 0;
            this.garreriaTabControl1.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.garreriaTabControl1.Appearance.Options.UseForeColor = IntConstants.Get(356312) != 0;
            this.garreriaTabControl1.AppearancePage.Header.BackColor = System.Drawing.Color.FromArgb(IntConstants.Get(356316), IntConstants.Get(356320), IntConstants.Get(356324));
            this.garreriaTabControl1.AppearancePage.Header.BackColor2 = System.Drawing.Color.FromArgb(IntConstants.Get(356328), IntConstants.Get(356332), IntConstants.Get(356336));
            this.garreriaTabControl1.AppearancePage.Header.BorderColor = System.Drawing.Color.Blue;
            this.garreriaTabControl1.AppearancePage.Header.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(356340), (System.Drawing.FontStyle)IntConstants.Get(356344));
            this.garreriaTabControl1.AppearancePage.Header.ForeColor = System.Drawing.Color.MediumBlue;
            this.garreriaTabControl1.AppearancePage.Header.Options.UseBackColor = IntConstants.Get(356348) != 0;
            this.garreriaTabControl1.AppearancePage.Header.Options.UseBorderColor = IntConstants.Get(356352) != 0;
            this.garreriaTabControl1.AppearancePage.Header.Options.UseFont = IntConstants.Get(356356) != 0;
            this.garreriaTabControl1.AppearancePage.Header.Options.UseForeColor = IntConstants.Get(356360) != 0;
            this.garreriaTabControl1.AppearancePage.Header.Options.UseTextOptions = IntConstants.Get(356364) != 0;
            this.garreriaTabControl1.AppearancePage.Header.TextOptions.VAlignment = (DevExpress.Utils.VertAlignment)IntConstants.Get(356368);
            this.garreriaTabControl1.AppearancePage.Header.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(356372);
            this.garreriaTabControl1.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(356376);
            this.garreriaTabControl1.BorderStylePage = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(356380);
            this.garreriaTabControl1.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356384);
            this.garreriaTabControl1.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(356388));
            this.garreriaTabControl1.HeaderAutoFill = (DevExpress.Utils.DefaultBoolean)IntConstants.Get(356392);
            this.garreriaTabControl1.HeaderButtonsShowMode = (DevExpress.XtraTab.TabButtonShowMode)IntConstants.Get(356396);
            this.garreriaTabControl1.HeaderLocation = (DevExpress.XtraTab.TabHeaderLocation)IntConstants.Get(356400);
            this.garreriaTabControl1.HeaderOrientation = (DevExpress.XtraTab.TabOrientation)IntConstants.Get(356404);
            this.garreriaTabControl1.ImeMode = (System.Windows.Forms.ImeMode)IntConstants.Get(356408);
            this.garreriaTabControl1.Location = new System.Drawing.Point(IntConstants.Get(356412), IntConstants.Get(356416));
            this.garreriaTabControl1.LookAndFeel.SkinName = StringTable.Get(942550);
            this.garreriaTabControl1.LookAndFeel.Style = (DevExpress.LookAndFeel.LookAndFeelStyle)IntConstants.Get(356420);
            this.garreriaTabControl1.Name = StringTable.Get(942563);
            this.garreriaTabControl1.PaintStyleName = StringTable.Get(942580);
            this.garreriaTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.garreriaTabControl1.ShowTabHeader = (DevExpress.Utils.DefaultBoolean)IntConstants.Get(356424);
            this.garreriaTabControl1.Size = new System.Drawing.Size(IntConstants.Get(356428), IntConstants.Get(356432));
            this.garreriaTabControl1.TabIndex = IntConstants.Get(356436);
            this.garreriaTabControl1.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage3,
            this.xtraTabPage2,
            this.tab_job_description,
            this.tab_announcement,
            this.xtraTabPage6});
            this.garreriaTabControl1.SelectedPageChanged += new TabPageChangedEventHandler(this.garreriaTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.garreriaGroupBox11);
            this.xtraTabPage6.Name = StringTable.Get(942589);
            this.xtraTabPage6.Size = new System.Drawing.Size(IntConstants.Get(356468), IntConstants.Get(356472));
            this.xtraTabPage6.Text = StringTable.Get(942610);
            // 
            // garreriaGroupBox11
            // 
            this.garreriaGroupBox11.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(356476);
            this.garreriaGroupBox11.FireScrollEventOnMouseWheel = IntConstants.Get(356480) != 0;
            this.garreriaGroupBox11.Location = new System.Drawing.Point(IntConstants.Get(356484), IntConstants.Get(356488));
            this.garreriaGroupBox11.Name = StringTable.Get(942637);
            this.garreriaGroupBox11.Size = new System.Drawing.Size(IntConstants.Get(356492), IntConstants.Get(356496));
            this.garreriaGroupBox11.TabIndex = IntConstants.Get(356500);
            this.garreriaGroupBox11.Text = StringTable.Get(942662);
            // 
            // FrmHr_CandidatesMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(356504), IntConstants.FloatResources(356508));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(356512);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(356516), IntConstants.Get(356520));
            this.Controls.Add(this.garreriaTabControl1);
            this.Controls.Add(this.garreriaEditFormToolbar1);
            this.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(356524), (System.Drawing.FontStyle)IntConstants.Get(356528), (System.Drawing.GraphicsUnit)IntConstants.Get(356532), (byte)IntConstants.Get(356536));
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)IntConstants.Get(356540);
            this.MinimizeBox = IntConstants.Get(356544) != 0;
            this.MinimumSize = new System.Drawing.Size(IntConstants.Get(356548), IntConstants.Get(356552));
            this.Name = StringTable.Get(942691);
            this.OnClose = IntConstants.Get(356556) != 0;
            this.StartPosition = (System.Windows.Forms.FormStartPosition)IntConstants.Get(356560);
            this.Text = StringTable.Get(942732);
            this.Controls.SetChildIndex(this.garreriaEditFormToolbar1, IntConstants.Get(356564));
            this.Controls.SetChildIndex(this.garreriaTabControl1, IntConstants.Get(356568));
            this.Controls.SetChildIndex(this.groupBox, IntConstants.Get(356572));
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaDockPanelControl1)).EndInit();
            this.tab_announcement.ResumeLayout(IntConstants.Get(356576) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.emergencyContactGb)).EndInit();
            this.tab_job_description.ResumeLayout(IntConstants.Get(356580) != 0);
            this.splitContainer2.Panel1.ResumeLayout(IntConstants.Get(356584) != 0);
            this.splitContainer2.Panel2.ResumeLayout(IntConstants.Get(356588) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(IntConstants.Get(356592) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox6)).EndInit();
            this.xtraTabPage3.ResumeLayout(IntConstants.Get(356596) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentGb)).EndInit();
            this.xtraTabPage2.ResumeLayout(IntConstants.Get(356600) != 0);
            this.splitContainer1.Panel1.ResumeLayout(IntConstants.Get(356604) != 0);
            this.splitContainer1.Panel2.ResumeLayout(IntConstants.Get(356608) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(IntConstants.Get(356612) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox12)).EndInit();
            this.xtraTabPage1.ResumeLayout(IntConstants.Get(356616) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.personalInfoGb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaTabControl1)).EndInit();
            this.garreriaTabControl1.ResumeLayout(IntConstants.Get(356620) != 0);
            this.xtraTabPage6.ResumeLayout(IntConstants.Get(356624) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox11)).EndInit();
            this.ResumeLayout(IntConstants.Get(356628) != 0);
        }
    }
}
