/*
 * Hosts five employee child forms inside the tabs of one window and saves them together. The
 * constructor builds the general-information form first, reads the Stt key from its first row, and
 * passes that key, plus one new Guid, to the position, status, contract and other-details forms;
 * Add_to_panel docks each form into a group box. Saving happens in SaveData, which runs after a
 * Yes answer when the window closes or from the Save-and-new toolbar button. It checks codes for
 * duplicates, opens a transaction, generates IDs for a new employee, copies values between the
 * child records and calls UpdateRecord on each. m_IsNew selects the insert path and is cleared
 * after a successful save.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Systems;
using System.Collections;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Update_Info : FrmBaseForm
    {
        #region Bien

        /// <summary>
        /// Employee ID handed to every child form. It is still empty when the constructor runs, so
        /// all children start with an empty ID; SaveData fills it later from
        /// frm_Info_Temp.mEmployee_ID.
        /// </summary>
        private string mEmployee_ID = string.Empty;
        /// <summary>
        /// Child form for the general-information tab. It is created first because its first data
        /// row supplies the Stt key shared by the other children.
        /// </summary>
        public FrmHr_Employee_Info_Temp_New_EditDetail frm_Info_Temp;
        public FrmHr_Employee_Position_Temp_New_EditList frm_Pos_Temp;
        public FrmHr_Employee_Status_Temp_New_EditList frm_Status_Temp;
        public FrmHr_Employee_Contract_Temp_New_EditList frm_Con_Temp;
        public FrmHr_Employee_Other_Temp_New_EditDetail frm_Other_Temp;

        /// <summary>
        /// When false, OnClosing skips the save prompt even if the general-information form reports
        /// edits.
        /// </summary>
        public bool is_edit = true;
        /// <summary>
        /// True while the employee has not been saved yet. SaveData then generates the employee ID
        /// and copies position, status and contract values into the general record; after a
        /// successful save it becomes false, so later saves take the plain update branch.
        /// </summary>
        private bool m_IsNew = false;

        /// <summary>
        /// When set, a successful SaveData also sets DialogResult to OK through CloseForm.
        /// </summary>
        public bool Is_Open_Detail;
        #endregion

        #region Khoi tao

        public FrmHr_Employee_Update_Info()
        {
            // Designer-only constructor: builds the controls but creates no child forms, so the
            // tabs stay empty.
            InitializeComponent();

        }

        /// <summary>
        /// idfield and isnew are passed on to the general-information form, and isnew also becomes
        /// m_IsNew.
        /// </summary>
        public FrmHr_Employee_Update_Info(GARRERIAMain garreRiaMain, bool isnew, Guid idfield) : base(garreRiaMain, false)
        {
            InitializeComponent();

            LoadLayout();

            #region Phan quyen 1 so tab
            // The Other tab and its group box are hidden, but frm_Other_Temp is still created
            // below and docked into that hidden box, and SaveData still reads and saves it.
            foreach (DevExpress.XtraTab.XtraTabPage page in tabControl.TabPages)
            {
                if (page.Name.Equals("tabPageOther"))
                {
                    groupControl8.Visible = false;
                    page.PageVisible = false;
                }
            }
            #endregion



            m_IsNew = isnew;
            if (frm_Info_Temp == null)
            {
                // mEmployee_ID is empty here, so this child works from idfield and isnew alone.
                frm_Info_Temp = new FrmHr_Employee_Info_Temp_New_EditDetail(GARRERIAMain, mEmployee_ID, false, m_IsNew, idfield, false);
                Add_to_panel(frm_Info_Temp, groupControl2);
                // The shared key comes from the Stt column of the first row, so that row must
                // exist and hold a Guid-parsable value or the constructor throws. For example, a
                // table with no rows fails here before any other tab is filled.
                Guid gidtemp = new Guid(frm_Info_Temp.DataObject.DataTable.Rows[0]["Stt"].ToString());
                // One fresh Guid is given to the position, status and contract forms, while
                // gidtemp links all four remaining children to the general record.
                Guid gid = Guid.NewGuid();
                #region Docking UserControl
                if (frm_Pos_Temp == null)
                {
                    frm_Pos_Temp = new FrmHr_Employee_Position_Temp_New_EditList(GARRERIAMain, gid, gidtemp, m_IsNew, mEmployee_ID, false, false);
                    Add_to_panel(frm_Pos_Temp, groupControl5);
                }
                if (frm_Status_Temp == null)
                {
                    frm_Status_Temp = new FrmHr_Employee_Status_Temp_New_EditList(GARRERIAMain, gid, gidtemp, m_IsNew, mEmployee_ID, false, false);
                    Add_to_panel(frm_Status_Temp, groupControl6);
                }

                if (frm_Con_Temp == null)
                {
                    frm_Con_Temp = new FrmHr_Employee_Contract_Temp_New_EditList(GARRERIAMain, gid, gidtemp, m_IsNew, mEmployee_ID, false, false);
                    Add_to_panel(frm_Con_Temp, groupControl11);
                }

                if (frm_Other_Temp == null)
                {
                    frm_Other_Temp = new FrmHr_Employee_Other_Temp_New_EditDetail(GARRERIAMain, gidtemp, mEmployee_ID, false, m_IsNew, false);
                    Add_to_panel(frm_Other_Temp, groupControl8);
                }
                #endregion
            }

        }

        /// <summary>
        /// Turns a Form into a child control of a group box so that it fills the box and resizes
        /// with it. A null form is ignored.
        /// </summary>
        private void Add_to_panel(Form ucEmployee, GARRERIAGroupBox Gbox)
        {
            if (ucEmployee != null)
            {
                ucEmployee.Location = new System.Drawing.Point(0, 0);
                // TopLevel must be false before Parent is set below, because WinForms refuses to
                // add a top-level control to another control.
                ucEmployee.TopLevel = false;
                ucEmployee.TopMost = false;
                ucEmployee.ControlBox = false;
                ucEmployee.FormBorderStyle = FormBorderStyle.None;
                ucEmployee.StartPosition = FormStartPosition.CenterScreen;
                ucEmployee.Size = Gbox.ClientSize;
                // Dock Fill makes the earlier Size assignment only a starting value; from here the
                // group box controls the size.
                ucEmployee.Dock = DockStyle.Fill;
                ucEmployee.Parent = Gbox;
                ucEmployee.AutoScroll = false;
                ucEmployee.Visible = true;
            }
        }

        #endregion

        #region Thay doi form

        /// <summary>
        /// Before form closed
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The grid layouts of the three list forms are saved before the user is asked
            // anything, so they are kept even when closing is cancelled or the save fails.
            if (frm_Pos_Temp != null)
            {
                frm_Pos_Temp.SaveLayout(GARRERIAMain);
            }
            if (frm_Status_Temp != null)
            {
                frm_Status_Temp.SaveLayout(GARRERIAMain);
            }
            if (frm_Con_Temp != null)
            {
                frm_Con_Temp.SaveLayout(GARRERIAMain);
            }


            // The save prompt appears only when the general-information form reports edits and
            // is_edit is true; otherwise the window closes with DialogResult Cancel and nothing is
            // saved.
            if (Check_Employee_Info() && is_edit)
            {
                var result = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.MsgManager.Localize("F7000000000000"));

                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // DialogResult becomes OK only after SaveData returns without throwing. A
                        // GARRERIAException is reported and keeps the form open. Any other
                        // exception type leaves this method uncaught.
                        DialogResult = DialogResult.None;
                        SaveData();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("F1000000000002"));
                        DialogResult = DialogResult.OK;
                        base.OnClosing(e);
                    }
                    catch (GARRERIAException ex)
                    {
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                        e.Cancel = true;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel on the prompt keeps the window open with all child forms and their
                    // unsaved values intact.
                    e.Cancel = true;
                }
                else
                {
                    // No closes the window with DialogResult Abort and discards the edits.
                    DialogResult = DialogResult.Abort;
                    base.OnClosing(e);
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Check sua thuc sua
        /// </summary>
        /// <returns></returns>
        private bool Check_Employee_Info()
        {
            // Returns true only when the general-information child exists and its
            // Check_Edit_HrMain reports a change; changes made only on the other tabs do not
            // count.
            if (frm_Info_Temp != null)
            {
                if (frm_Info_Temp.Check_Edit_HrMain())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Ham luu du lieu bang tam vao bang chinh
        /// </summary>
        private void SaveData()
        {
            String strMsg_IDCard = string.Empty;
            String strMsg_CardId = string.Empty;
            String strMsg_StaffCode = string.Empty;
            // Enroll number produced for a new employee. It stays 0 unless AutoCreateEnrollNumber
            // runs.
            int mHredNumber = 0;
            string strEmployeeId = string.Empty;
            #region check trung ma nhan su, mã thẻ, mã chấm công
            if (frm_Info_Temp != null)
            {
                // Each value read from the general record becomes an empty string when GetValue
                // returns null, and an empty value skips its duplicate check below.
                strEmployeeId = frm_Info_Temp.Info_Temp_New.GetValue("EMPLOYEE_ID") == null ? string.Empty : frm_Info_Temp.Info_Temp_New.GetValue("EMPLOYEE_ID").ToString();
                string strEmployeeCode = frm_Info_Temp.Info_Temp_New.GetValue("EMPLOYEE_CODE") == null ? string.Empty : frm_Info_Temp.Info_Temp_New.GetValue("EMPLOYEE_CODE").ToString();
                string strCardId = frm_Info_Temp.Info_Temp_New.GetValue("CARD_ID") == null ? string.Empty : frm_Info_Temp.Info_Temp_New.GetValue("CARD_ID").ToString();
                string strStaffAttendanceCode = frm_Info_Temp.Info_Temp_New.GetValue("Staff_Attendance_Code") == null ? string.Empty : frm_Info_Temp.Info_Temp_New.GetValue("Staff_Attendance_Code").ToString();
                // strMsg_IDCard holds the first name and is later passed as FIRST_NAME to
                // AutoCreateEmployeeId.
                strMsg_IDCard = frm_Info_Temp.Info_Temp_New.GetValue("FIRST_NAME") == null ? string.Empty : frm_Info_Temp.Info_Temp_New.GetValue("FIRST_NAME").ToString();
                
                if (string.Compare(strEmployeeCode, string.Empty) != 0)
                {
                    // The check receives the current employee ID along with the code. If it
                    // reports a match, the user is asked, and Yes returns from SaveData before any
                    // transaction or write; No continues the save.
                    if (Hr_Employee_Infor.Check_Employee_Code(GARRERIAMain, strEmployeeCode, strEmployeeId))
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetString("FRMHR_EMPLOYEE_INFO_MSG_EMP_CODE_1"), GARRERIAMain.ResourceManager.GetString("FRMHR_EMPLOYEE_INFO_MSG_EMP_CODE_2")) == System.Windows.Forms.DialogResult.Yes)
                            return;
                    }
                }

                if (string.Compare(strCardId, string.Empty) != 0)
                {
                    // Same pattern for the card ID: a reported match followed by a Yes answer ends
                    // SaveData with nothing written.
                    if (Hr_Employee_Infor.Check_Employee_Code_1(GARRERIAMain, strCardId, strEmployeeId))
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetString("FRMHR_EMPLOYEE_INFO_MSG_EMP_CODE_5"), GARRERIAMain.ResourceManager.GetString("FRMHR_EMPLOYEE_INFO_MSG_EMP_CODE_6")) == System.Windows.Forms.DialogResult.Yes)
                            return;
                    }
                }

                if (string.Compare(strStaffAttendanceCode, string.Empty) != 0)
                {

                    // Same pattern for the attendance code, using message keys 9 and 8.
                    if (Hr_Employee_Infor.Check_Employee_Code_2(GARRERIAMain, strStaffAttendanceCode, strEmployeeId))
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetString("FRMHR_EMPLOYEE_INFO_MSG_EMP_CODE_9"), GARRERIAMain.ResourceManager.GetString("FRMHR_EMPLOYEE_INFO_MSG_EMP_CODE_8")) == System.Windows.Forms.DialogResult.Yes)
                            return;
                    }
                }
            }
            #endregion
            //Transaction
            DbTransaction objDbTransaction = null;
            // Starting values handed by ref to AutoCreateEmployeeId, which may replace them.
            // mEmployeeCodeNum is then passed on to AutoCreateEnrollNumber.
            string mSTTEmployee = "N000000001";
            decimal mEmployeeCodeNum = 1;
            DateTime m_DirectorDate = DateTime.Today;
            // The director date defaults to today only when the first row's indexer yields null;
            // any other value goes through Convert.ToDateTime.
            if (frm_Info_Temp.Info_Temp_New.DataTable.Rows[0]["DIRECTOR_DATE"] != null)
                m_DirectorDate = Convert.ToDateTime(frm_Info_Temp.Info_Temp_New.DataTable.Rows[0]["DIRECTOR_DATE"]);

            using (DbConnection objDbConnection = GARRERIAMain.DbMain.CreateConnection())
            {
                try
                {
                    // In offline mode a local transaction is opened on this connection and passed
                    // to the ID generators. Otherwise the DbMain online transaction is begun and
                    // objDbTransaction stays null.
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                        {
                            objDbConnection.Open();
                            objDbTransaction = objDbConnection.BeginTransaction();
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    #region Inser record
                    if (m_IsNew == true)
                    {
                        string strRessult = string.Empty;

                        // A new ID is generated only when the general form has none yet, so a
                        // retry after a rollback generates again because the catch below clears
                        // it.
                        if (string.Compare(frm_Info_Temp.mEmployee_ID, string.Empty) == 0)
                        {
                            Hashtable htParam = new Hashtable();
                            htParam.Add("FIRST_NAME", strMsg_IDCard);

                            htParam.Add("ORGANIZATION_ID", strMsg_CardId);
                            htParam.Add("LAST_NAME", strMsg_StaffCode);

                            // Fills strEmployeeId, mSTTEmployee and mEmployeeCodeNum by ref. A
                            // non-empty return value is an error text that is shown to the user
                            // before SaveData returns without raising an exception.
                            strRessult = Hr_Employee_Info_Temp_New.AutoCreateEmployeeId(GARRERIAMain, objDbTransaction, htParam, m_DirectorDate, ref mSTTEmployee, ref strEmployeeId, ref mEmployeeCodeNum);
                            if (string.Compare(strRessult, string.Empty) != 0)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(strRessult);
                                return;
                            }
                        }
                        if (frm_Other_Temp != null)
                        {
                            // The enroll number is generated only when the other-details row has a
                            // non-zero HAS_HREDNUMBER flag, using the code number from the
                            // previous step.
                            if (Convert.ToInt16(frm_Other_Temp.DataObject.DataTable.Rows[0]["HAS_HREDNUMBER"]) != 0)
                            {
                                strRessult = Hr_Employee_Info_Temp_New.AutoCreateEnrollNumber(GARRERIAMain, objDbTransaction, strEmployeeId, mEmployeeCodeNum, ref mHredNumber);
                            }
                        }
                        if (string.Compare(strRessult, string.Empty) != 0)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(strRessult);
                            return;
                        }
                        frm_Info_Temp.mEmployee_ID = strEmployeeId;
                    }
                    else
                    {
                        // In edit mode the field is cleared so that the next step always takes the
                        // ID from the general form.
                        mEmployee_ID = string.Empty;
                    }
                    if (string.Compare(mEmployee_ID, string.Empty) == 0)
                    {
                        mEmployee_ID = frm_Info_Temp.mEmployee_ID;
                    }
                    if (m_IsNew == true)
                    {
                        if (frm_Info_Temp != null)
                        {
                            string Organization_Id = string.Empty;
                            DateTime Join_Date = System.DateTime.Today;
                            string status_id = string.Empty;
                            DateTime Status_Date = System.DateTime.Today;
                            DateTime Start_Date = System.DateTime.Today;
                            string Decesion = string.Empty;
                            // Missing child forms leave the defaults above: today's date for the
                            // dates and an empty string for the IDs and the decision number.
                            if (frm_Pos_Temp != null)
                            {
                                Organization_Id = frm_Pos_Temp.mPos_Temp_New.DataTable.Rows[0]["ORGANIZATION_ID"].ToString();
                                Join_Date = Convert.ToDateTime(frm_Pos_Temp.mPos_Temp_New.DataTable.Rows[0]["EFFECT_DATE"]);

                            }
                            if (frm_Status_Temp != null)
                            {
                                Status_Date = Convert.ToDateTime(frm_Status_Temp.mSta_Temp_New.DataTable.Rows[0]["FROM_DATE"]);
                                status_id = frm_Status_Temp.mSta_Temp_New.DataTable.Rows[0]["STATUS_ID"].ToString();
                            }
                            if (frm_Con_Temp != null)
                            {
                                frm_Con_Temp.mCon_Temp_New.SetValue("EMPLOYEE_ID", mEmployee_ID);
                                frm_Con_Temp.mCon_Temp_New.Employee_ID = mEmployee_ID;
                                // The contract gets the position's organization ID as is, plus the
                                // ID that GetOrganizationIDbyID derives from it; both come from
                                // the first position row.
                                frm_Con_Temp.mCon_Temp_New.mPr_Organization_Id = frm_Pos_Temp.mPos_Temp_New.GetValue(0, "ORGANIZATION_ID").ToString();
                                frm_Con_Temp.mCon_Temp_New.mOrganization_Id = frm_Con_Temp.mCon_Temp_New.GetOrganizationIDbyID(frm_Pos_Temp.mPos_Temp_New.GetValue(0, "ORGANIZATION_ID").ToString());
                                Start_Date = Convert.ToDateTime(frm_Con_Temp.mCon_Temp_New.DataTable.Rows[0]["EFFECT_DATE"]);
                                Decesion = frm_Con_Temp.mCon_Temp_New.DataTable.Rows[0]["DECISION_NO"].ToString();
                            }
                            // Position, status and contract values are copied into the general
                            // record before it is written, so that record stores the joining
                            // organization, current status and latest decision.
                            frm_Info_Temp.Info_Temp_New.SetValue("EMPLOYEE_ID", mEmployee_ID);
                            frm_Info_Temp.Info_Temp_New.SetValue("JOIN_DATE", Join_Date);
                            frm_Info_Temp.Info_Temp_New.SetValue("ORGANIZATION_ID", Organization_Id);
                            frm_Info_Temp.Info_Temp_New.SetValue("STATUS_ID", status_id);
                            frm_Info_Temp.Info_Temp_New.SetValue("STATUS_DATE", Status_Date);
                            frm_Info_Temp.Info_Temp_New.SetValue("DECISION_DATE", Start_Date);
                            frm_Info_Temp.Info_Temp_New.SetValue("DECISION_NO", Decesion);

                            // Records are written in the order general, position, status,
                            // contract, other, each after it receives the employee ID.
                            frm_Info_Temp.UpdateRecord();

                            frm_Pos_Temp.mPos_Temp_New.SetValue("EMPLOYEE_ID", mEmployee_ID);
                            frm_Pos_Temp.UpdateRecord();
                            frm_Status_Temp.mSta_Temp_New.SetValue("EMPLOYEE_ID", mEmployee_ID);
                            frm_Status_Temp.UpdateRecord();
                            frm_Status_Temp.mSta_Temp_New.SetValue("EMPLOYEE_ID", mEmployee_ID);
                            frm_Con_Temp.UpdateRecord();
                            frm_Other_Temp.mOther_Temp.SetValue("EMPLOYEE_ID", mEmployee_ID);
                            if (Convert.ToInt16(frm_Other_Temp.mOther_Temp.GetValue("HAS_HREDNUMBER")) == 0)
                            {
                                frm_Other_Temp.mOther_Temp.SetValue("HAS_HREDNUMBER", mHredNumber);
                            }
                            frm_Other_Temp.UpdateRecord();
                        }
                    }
                    else if (frm_Info_Temp != null)
                    {
                        // Edit mode writes every child form that exists, without copying values
                        // between them.
                        frm_Info_Temp.UpdateRecord();
                        if (frm_Pos_Temp != null)
                            frm_Pos_Temp.UpdateRecord();
                        if (frm_Status_Temp != null)
                            frm_Status_Temp.UpdateRecord();
                        if (frm_Con_Temp != null)
                            frm_Con_Temp.UpdateRecord();
                        if (frm_Other_Temp != null)
                            frm_Other_Temp.UpdateRecord();
                    }
                    #endregion
                    // Commit happens only when a local transaction was created at the start.
                    if (objDbTransaction != null)
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                        {
                            objDbTransaction.Commit();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.CommitTransactionOnline();
                        }
                    }
                }
                catch (GARRERIAException ex)
                {
                    // After a GARRERIAException rolls back the transaction, a new record loses its
                    // generated ID, so the next attempt starts from scratch. The exception is then
                    // rethrown to the caller.
                    if (objDbTransaction != null)
                    {
                        objDbTransaction.Rollback();
                        if (m_IsNew == true)
                            frm_Info_Temp.mEmployee_ID = string.Empty;
                    }

                    throw ex;
                }
                catch (Exception ex)
                {
                    if (objDbTransaction != null)
                    {
                        // Any other exception also rolls back a local transaction and is rethrown,
                        // but the generated employee ID is kept on the form.
                        objDbTransaction.Rollback();
                    }

                    throw ex;
                }

                // Reached only when nothing was thrown and no early return happened, so a later
                // save of the same window takes the edit path.
                m_IsNew = false;

                if (Is_Open_Detail)
                {
                    CloseForm();
                }
            }
        }

        /// <summary>
        /// When the form is shown modally, setting DialogResult to a value other than None closes
        /// it, and closing runs OnClosing with its save prompt.
        /// </summary>
        private void CloseForm()
        {
            DialogResult = DialogResult.OK;
        }

        #endregion
        #region Su kien the hien

        private void toolBar_ItemClick(object sender, GARRERIA.Base.Controls.ItemClickEventArgs e)
        {
            try
            {
                string strItemName = e.Name;

                // Save does not write here; it closes the window, and the save happens in
                // OnClosing if the user answers Yes.
                if (strItemName.Equals(GARRERIASecurityActionValue.SAVE))
                {
                    CloseForm();
                }
                else if (strItemName.Equals(GARRERIASecurityActionValue.SAVE_AND_NEW))
                {
                    // Save-and-new writes at once and keeps the window open; an exception from
                    // SaveData skips the info message and is reported by the handlers below.
                    SaveData();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("F1000000000002"));
                }
                else if (strItemName.Equals(GARRERIASecurityActionValue.SAVE_AND_CLOSE))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("F1000000000002"));
                }
            }
            catch (GARRERIAException ex)
            {
                // Exceptions are reported through the exception manager and the window stays open,
                // with any generated ID handled as in SaveData's catch blocks.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
