/*
 * Lets a user pick an employee and period in an embedded employee control, load that employee's
 * qualification, KPI and rules edit lists into split panels, and save, delete or print the
 * evaluation. The constructor embeds the employee control and reads a self-evaluation grace period
 * (days, hours, minutes) from system variables. cmdGet_Click copies the chosen employee and dates
 * into fields, sets edit permission from Check_LockData, and rebuilds the child lists. Toolbar
 * Save, Save-New and cmdSave all run ToolbarEditButtonClick. It re-checks the lock, may create a
 * lock record once the grace period has passed, saves each loaded child list, recomputes points
 * and refreshes the score boxes through Update_FromQuey. Child lists stay null until cmdGet_Click
 * or delete creates them, and save skips null lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.HR;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using GARRERIA.HRMBusiness.EVALUATION;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.EVALUATION.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.EVALUATION
{
    public partial class FrmHr_Evaluation : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Employee whose evaluation is loaded; set by the constructor and replaced by
        /// cmdGet_Click. The print buttons do nothing while it is null or empty.
        /// </summary>
        string mEmployee_ID = string.Empty;
        /// <summary>
        /// Evaluation period copied from the employee control in cmdGet_Click; used for the lock
        /// check, the point update and the dated report.
        /// </summary>
        DateTime mstart_date = System.DateTime.Today;
        DateTime mEnd_date = System.DateTime.Today;
        /// <summary>
        /// Grace period added to mEnd_date in ToolbarEditButtonClick to decide when the period must
        /// be locked; read from system variables in the constructor.
        /// </summary>
        int mEval_day = 0;
        int mEval_hour = 0;
        int mEval_minute = 0;
        /// <summary>
        /// Main application object that supplies the database, localized text, messages, exception
        /// handling and the logged-in user's info.
        /// </summary>
        GARRERIAMain mftsMain;
        /// <summary>
        /// Chooses the DialogResult reported when the form closes.
        /// </summary>
        bool misDialog = false;
        /// <summary>
        /// Embedded employee selector; its Employee_ID, Start_date and End_date drive cmdGet_Click
        /// and Update_FromQuey.
        /// </summary>
        FrmHr_Employee_Control mUC;
        /// <summary>
        /// Qualification, KPI and rules edit lists; each is null until cmdGet_Click or the delete
        /// action creates it.
        /// </summary>
        FrmHr_Employee_Qualification_EditList mUCQ;
        FrmHr_Employee_Kpi_EditList mUCKPI;
        FrmHr_Employee_Rules_EditList mUCR;
        /// <summary>
        /// Score row filled by reference in Get_Point_Evaluation_Employee and read by
        /// Update_FromQuey.
        /// </summary>
        DataRow mData;
        /// <summary>
        /// When true, each panel that hosts an embedded form is disabled right after the form is
        /// assigned to it.
        /// </summary>
        bool disableEdit = false;
        /// <summary>
        /// Edit permission passed to each child list before Check_Rule_Layout; false while the
        /// loaded period is locked.
        /// </summary>
        bool mAllow_edit = false;
        string mORGANIZATION_ID = string.Empty;

        #region Code do NOT modify

        /// <summary>
        /// Fields are reset before InitializeComponent, and the passed employee id is stored after
        /// it. The toolbar settings below override the designer ones: Delete and Save-New become
        /// visible.
        /// </summary>
        public FrmHr_Evaluation(GARRERIAMain garreriaMain
            , string employee_id
            , bool isdlg
            )
            : base(garreriaMain, isdlg)
        {
            mEmployee_ID = string.Empty;
            mstart_date = System.DateTime.Today;
            mEnd_date = System.DateTime.Today;
            mORGANIZATION_ID = string.Empty;
            InitializeComponent();
            mEmployee_ID = employee_id;
            this.mftsMain = garreriaMain;
            this.groupBox.Visible = false;

            this.WindowState = FormWindowState.Maximized;
            this.misDialog = isdlg;
            this.garreriaEditFormToolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.garreriaEditFormToolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.garreriaEditFormToolbar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar.ConfigEnable = false;

            // The employee control fills ltcShadowPanel2 and is created only once per form
            // instance.
            if (mUC == null)
            {
                this.mUC = new FrmHr_Employee_Control(mftsMain, "", true, true);
                this.AssignUserControl(mUC, this.ltcShadowPanel2);
                if (disableEdit)
                {
                    this.ltcShadowPanel2.Enabled = false;
                }
            }
            // Convert.ToInt32 throws if a system variable holds non-numeric text, which aborts
            // construction.
            mEval_day = Convert.ToInt32(garreriaMain.SystemVars[GARRERIA.HRMUI.G.Lib.Const.SELF_EVALUATION_PERIOD_DAY]);
            mEval_hour = Convert.ToInt32(garreriaMain.SystemVars[GARRERIA.HRMUI.G.Lib.Const.SELF_EVALUATION_PERIOD_HOUR]);
            mEval_minute = Convert.ToInt32(garreriaMain.SystemVars[GARRERIA.HRMUI.G.Lib.Const.SELF_EVALUATION_PERIOD_MINUTE]);
        }

        #endregion

        /// <summary>
        /// Exposes the organization id kept in mORGANIZATION_ID; the constructor resets it.
        /// </summary>
        public string ORGANIZATION_ID { get => mORGANIZATION_ID; set => mORGANIZATION_ID = value; }

        #region Form Events

        /// <summary>
        /// Returns true when the evaluation period starting at start_date is locked. A null or
        /// DBNull scalar means no lock, so it returns false; any other value is converted to bool.
        /// Any exception returns true, so a failed query is treated as locked and blocks saving.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // The command text is the concatenation of these pieces, and the values below are
                // bound to the same parameter names.
                string[] valuesFind = new string[] { ""
                    , mftsMain.BuildParameterName("Start_date")
                    , ""
                    , mftsMain.BuildParameterName(GlobalEnum.gcLOCK_TYPE_ID)
                    , ""
                    , mftsMain.BuildParameterName(GlobalEnum.gcORGANIZATION_ID)
                };
                string sSql = string.Concat(valuesFind);
                DbCommand cmd = mftsMain.DbMain.GetSqlStringCommand(sSql);
                mftsMain.DbMain.AddInParameter(cmd, "Start_date", DbType.DateTime, start_date);
                mftsMain.DbMain.AddInParameter(cmd, GlobalEnum.gcLOCK_TYPE_ID, DbType.String, Pr_Sa_Lock_Type.HR_EVALUATION_CLOCK);
                mftsMain.DbMain.AddInParameter(cmd, GlobalEnum.gcORGANIZATION_ID, DbType.String, "");
                object obj_exist = mftsMain.DbMain.ExecuteScalar(cmd);
                if (obj_exist != null)
                {
                    if (obj_exist != DBNull.Value)
                    {
                        return Convert.ToBoolean(obj_exist);
                    }
                }
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// In dialog mode the caller gets OK, otherwise Cancel.
        /// </summary>
        void ToolbarCloseButtonClick()
        {
            if (misDialog == true)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        /// <summary>
        /// Saves the loaded evaluation unless the period is already locked. If the grace period
        /// after mEnd_date has passed, it locks the period instead of saving. Otherwise it saves
        /// each loaded child list, recomputes points and refreshes the score boxes.
        /// </summary>
        void ToolbarEditButtonClick()
        {
            try
            {
                if (Check_LockData(mstart_date) == false)
                {
                    mAllow_edit = true;
                    try
                    {
                        // The deadline is compared with server time, not the local clock. Example:
                        // an end date of 31 Jan 00:00 with a grace of 2 days, 3 hours and 0
                        // minutes gives 2 Feb 03:00; any server time after that creates the lock.
                        DateTime dateFrom = Functions.GetDateTimeServer(this.mftsMain);
                        DateTime dateTo = this.mEnd_date.AddDays(mEval_day).AddHours(mEval_hour).AddMinutes(mEval_minute);
                        if (dateTo.CompareTo(dateFrom) < 0)
                        {
                            Pr_Sa_Lock lockObj = new Pr_Sa_Lock(mftsMain, this.mstart_date,
                                this.mEnd_date, Pr_Sa_Lock_Type.HR_EVALUATION_CLOCK);
                            if (lockObj != null)
                            {
                                // A lock row is added only when none exists for the period. Adding
                                // it shows the locked message and returns without saving. If a row
                                // already exists, execution falls through to the save.
                                if (lockObj.DataTable.Rows.Count == 0)
                                {
                                    lockObj.AddNew();
                                    lockObj.DataTable.Rows[0]["LOCK_TYPE_ID"] = Pr_Sa_Lock_Type.HR_EVALUATION_CLOCK;
                                    lockObj.DataTable.Rows[0][GlobalEnum.gcORGANIZATION_ID] = "";
                                    lockObj.DataTable.Rows[0].EndEdit();
                                    lockObj.UpdateData();
                                    mAllow_edit = true;
                                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(mftsMain.ResourceManager.GetLocalizedText("HR_EVALUATION_CLOCK", "LOCKED"));
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors while creating the lock are shown but do not stop the save below.
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                    }

                    // Each list is saved only if it was loaded, so saving before cmdGet_Click
                    // writes no list data.
                    if (mUCR != null)
                    {
                        mUCR.pHr_Employee_Rules.UpdateData();
                    }
                    if (mUCQ != null)
                    {
                        mUCQ.pHr_Employee_Qualification.UpdateData();
                    }
                    if (mUCKPI != null)
                    {
                        mUCKPI.pHr_Employee_Kpi.UpdateData();
                    }
                    // Points are recomputed from the stored employee and period. On failure the
                    // three main score boxes are cleared and the success message is skipped.
                    if (Hr_Employee_Check_Point.Update_Point_Evaluation_Employee(mftsMain
                     , mEmployee_ID
                     , this.mstart_date
                     , this.mEnd_date
                     ) == false)
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage("Save_Point_Error");
                        ClearData();
                        return;
                    }
                    else
                    {
                        // Update_FromQuey reads the employee control's current selection, not the
                        // stored fields, so changing the selection after loading changes what is
                        // shown.
                        Update_FromQuey();
                    }
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(mftsMain.MsgManager.Localize("Saved"));
                }
                else
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(mftsMain.ResourceManager.GetLocalizedText("HR_EVALUATION_CLOCK", "LOCKED"));
                }
            }
            catch (GARRERIAException garreriaExp)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(garreriaExp.ToString());
            }
        }

        /// <summary>
        /// Saves, then closes the form. The close runs whenever the save returns normally,
        /// including after a locked or failed-save message.
        /// </summary>
        void ToolbarSaveNewButtonClick()
        {
            this.ToolbarEditButtonClick();
            this.ToolbarCloseButtonClick();
        }

        /// <summary>
        /// After confirmation, builds any missing list for mEmployee_ID without dates so the delete
        /// runs even if the lists were never loaded. It then closes the lists and clears their
        /// fields, leaving the panels empty until the next load.
        /// </summary>
        void ToolbarDeleteButtonClick()
        {
            try
            {
                if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(mftsMain.MsgManager.Localize("")) == DialogResult.Yes)
                {
                    if (mUCR == null)
                    {
                        mUCR = new FrmHr_Employee_Rules_EditList(mftsMain, mEmployee_ID, true, true);
                    }
                    mUCR.DeleteAllRecord();
                    if (mUCQ == null)
                    {
                        mUCQ = new FrmHr_Employee_Qualification_EditList(mftsMain, mEmployee_ID, true, true);
                    }
                    mUCQ.DeleteAllRecord();
                    if (mUCKPI == null)
                    {
                        mUCKPI = new FrmHr_Employee_Kpi_EditList(mftsMain, mEmployee_ID, true, true);
                    }
                    mUCKPI.DeleteAllRecord();
                    CloseEditLists();
                    mUCKPI = null;
                    mUCQ = null;
                    mUCR = null;
                }
            }
            catch (GARRERIAException garreriaExp)
            {
                mftsMain.ExceptionManager.ProcessException(garreriaExp);
            }
            catch (Exception ex)
            {
                mftsMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Routes a toolbar click by item name. Names not listed are ignored, and all exceptions go
        /// to the exception manager.
        /// </summary>
        private void garreriaEditFormToolbar_ItemClick(object sender, GARRERIA.Base.Controls.ItemClickEventArgs e)
        {
            try
            {
                string tmpItemName = e.Name;

                #region switch(itemName)
                switch (tmpItemName)
                {
                    case GARRERIAToolbar.cCLOSE_BUTTON:
                        this.ToolbarCloseButtonClick();
                        break;

                    case GARRERIAToolbar.cSAVE_BUTTON:
                        this.ToolbarEditButtonClick();
                        break;

                    case GARRERIAToolbar.cSAVE_NEW_BUTTON:
                        this.ToolbarSaveNewButtonClick();
                        break;

                    case GARRERIAToolbar.cDELETE_BUTTON:
                        this.ToolbarDeleteButtonClick();
                        break;

                    case GARRERIAToolbar.cFORM_CUSTOM_COLUMN_BUTTON:
                        base.FormCustomization(new Point(10, 10), mftsMain);
                        break;
                }
                #endregion switch(itemName)
            }
            catch (GARRERIAException garreriaExp)
            {
                mftsMain.ExceptionManager.ProcessException(garreriaExp);
            }
            catch (Exception ex)
            {
                mftsMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region  Methods

        /// <summary>
        /// Closes and disposes the KPI, qualification and rules forms, skipping null ones. Callers
        /// must clear the fields themselves, as the delete action does.
        /// </summary>
        void CloseEditLists()
        {
            CloseChildForm(mUCKPI);
            CloseChildForm(mUCQ);
            CloseChildForm(mUCR);
        }

        void CloseChildForm(Form frm)
        {
            if (frm != null)
            {
                frm.Close();
                frm.Dispose();
                frm = null;
            }
        }

        /// <summary>
        /// Turns a Form into a child control filling the group box. TopLevel must be false before
        /// Parent is set, because WinForms refuses to parent a top-level form inside a control.
        /// </summary>
        void AssignUserControl(Form frm, GARRERIAGroupBox group)
        {
            if (frm != null)
            {
                frm.Location = new Point(0, 0);
                frm.TopLevel = false;
                frm.TopMost = false;
                frm.ControlBox = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.StartPosition = FormStartPosition.Manual;
                frm.Size = group.ClientSize;
                frm.Dock = DockStyle.Fill;
                frm.Parent = group;
                frm.AutoScroll = true;
                frm.Visible = true;
            }
        }

        /// <summary>
        /// Resets only the three main score boxes; the other score and remark boxes keep their
        /// previous values.
        /// </summary>
        void ClearData()
        {
            this.garreriaNumericCom10.NumericTextBox.EditValue = 0;
            this.garreriaNumericCom1.NumericTextBox.EditValue = 0;
            this.garreriaNumericCom9.NumericTextBox.EditValue = 0;
        }

        /// <summary>
        /// Loads scores for the employee control's current employee and period. Each stored value
        /// is multiplied by 100 and rounded to two places, so 0.8567 shows as 85.67. If no row is
        /// found, the three main boxes are cleared.
        /// </summary>
        void Update_FromQuey()
        {
            if (Hr_Employee_Check_Point.Get_Point_Evaluation_Employee(this.mftsMain
                , this.mUC.Employee_ID
                , this.mUC.Start_date
                , this.mUC.End_date
                , ref mData
                ) == true)
            {
                // garreriaNumericCom10 and garreriaNumericCom9 both show Point_remarks.
                this.garreriaNumericCom10.NumericTextBox.EditValue = Functions.MathRoundDecimal(Convert.ToDecimal(this.mData["Point_remarks"]) * 100, 2);
                // Same scaling as above.
                this.garreriaNumericCom1.NumericTextBox.EditValue = Functions.MathRoundDecimal(Convert.ToDecimal(this.mData["Point_remarks_gv"]) * 100, 2);
                this.garreriaNumericCom2.NumericTextBox.EditValue = Functions.MathRoundDecimal(Convert.ToDecimal(this.mData["Point_remarks_ks"]) * 100, 2);
                this.garreriaNumericCom9.NumericTextBox.EditValue = Functions.MathRoundDecimal(Convert.ToDecimal(this.mData["Point_remarks"]) * 100, 2);
                this.garreriaTextCom1.Textbox.EditValue = this.mData["Remarks"].ToString();
                this.mskPlus_total_date.NumericTextBox.EditValue = Functions.MathRoundDecimal(Convert.ToDecimal(this.mData["quality_point"]) * 100, 2);
                this.mskKpi_total_value.NumericTextBox.EditValue = Functions.MathRoundDecimal(Convert.ToDecimal(this.mData["effective_point"]) * 100, 2);
                this.mskKpi_point_pre.NumericTextBox.EditValue = Functions.MathRoundDecimal(Convert.ToDecimal(this.mData["k_point"]) * 100, 2);
                this.mskLate_total_day.NumericTextBox.EditValue = Functions.MathRoundDecimal(Convert.ToDecimal(this.mData["reward_violate_point"]) * 100, 2);
                this.mskSec_order_name_pre.Textbox.EditValue = this.mData["k_remark"].ToString();
            }
            else
            {
                ClearData();
            }
        }

        #endregion

        /// <summary>
        /// Loads the selected employee's evaluation, rebuilds the qualification and KPI lists,
        /// reloads the rules list and refreshes the scores.
        /// </summary>
        private void cmdGet_Click(object sender, EventArgs e)
        {
            try
            {
                bool showKpi = false;
                bool showQualification = false;
                // Requires an employee and different start and end dates; otherwise an info
                // message shows and nothing loads.
                if (this.mUC.Employee_ID != string.Empty
                    && this.mUC.Employee_ID != ""
                    && DateTime.Compare(this.mUC.Start_date, this.mUC.End_date) != 0)
                {
                    // Fills which lists apply to this employee; a false return shows an info
                    // message and loads nothing.
                    if (Hr_Employee_Check.Get_Employee_Check(mftsMain, this.mUC.Employee_ID, ref showKpi, ref showQualification))
                    {
                        this.mEmployee_ID = this.mUC.Employee_ID;
                        this.mstart_date = this.mUC.Start_date;
                        this.mEnd_date = this.mUC.End_date;
                        // Edit permission is recomputed on every load from the lock state of the
                        // new start date.
                        if (Check_LockData(this.mstart_date))
                        {
                            mAllow_edit = false;
                        }
                        else
                        {
                            mAllow_edit = true;
                        }
                        // The KPI and qualification lists are disposed and rebuilt on every load,
                        // while the rules list is kept and reloaded.
                        if (mUCKPI != null)
                        {
                            mUCKPI.CloseForm();
                            mUCKPI.Dispose();
                            mUCKPI = null;
                        }
                        if (mUCQ != null)
                        {
                            mUCQ.CloseForm();
                            mUCQ.Dispose();
                            mUCQ = null;
                        }
                        // Both panels are shown first, then one is collapsed when only the other
                        // list applies. When both flags or neither are set, both panels stay
                        // visible.
                        this.splitContainer2.Panel2Collapsed = false;
                        this.splitContainer2.Panel1Collapsed = false;
                        if (showQualification && !showKpi)
                        {
                            this.splitContainer2.Panel2Collapsed = true;
                        }
                        else if (!showQualification && showKpi)
                        {
                            this.splitContainer2.Panel1Collapsed = true;
                        }
                        if (showQualification)
                        {
                            if (mUCQ == null)
                            {
                                mUCQ = new FrmHr_Employee_Qualification_EditList(mftsMain, this.mUC.Employee_ID, this.mUC.Start_date, this.mUC.End_date, true, true);
                                this.AssignUserControl(mUCQ, this.groupBox4);
                                if (disableEdit)
                                {
                                    this.groupBox4.Enabled = false;
                                }
                            }
                            else
                            {
                                mUCQ = new FrmHr_Employee_Qualification_EditList(mftsMain, this.mUC.Employee_ID, this.mUC.Start_date, this.mUC.End_date, true, true);
                                this.AssignUserControl(mUCQ, this.groupBox4);
                                if (disableEdit)
                                {
                                    this.groupBox4.Enabled = false;
                                }
                            }
                        }
                        if (showKpi)
                        {
                            if (mUCKPI == null)
                            {
                                mUCKPI = new FrmHr_Employee_Kpi_EditList(mftsMain, this.mUC.Employee_ID, this.mUC.Start_date, this.mUC.End_date, true, true);
                                this.AssignUserControl(mUCKPI, this.groupBox5);
                                if (disableEdit)
                                {
                                    this.groupBox5.Enabled = false;
                                }
                            }
                            else
                            {
                                mUCKPI = new FrmHr_Employee_Kpi_EditList(mftsMain, this.mUC.Employee_ID, this.mUC.Start_date, this.mUC.End_date, true, true);
                                this.AssignUserControl(mUCKPI, this.groupBox5);
                                if (disableEdit)
                                {
                                    this.groupBox5.Enabled = false;
                                }
                            }
                        }
                        // The rules list is created on the first load. Later loads point the
                        // existing list at the new employee and dates and reload it.
                        if (mUCR == null)
                        {
                            mUCR = new FrmHr_Employee_Rules_EditList(mftsMain, this.mUC.Employee_ID, this.mUC.Start_date, this.mUC.End_date, true, true);
                            this.AssignUserControl(mUCR, this.groupBox6);
                            if (disableEdit)
                            {
                                this.groupBox6.Enabled = false;
                            }
                        }
                        else
                        {
                            mUCR.pHr_Employee_Rules.EMPLOYEE_ID = this.mUC.Employee_ID;
                            mUCR.pHr_Employee_Rules.Start_date = this.mUC.Start_date;
                            mUCR.pHr_Employee_Rules.End_date = this.mUC.End_date;
                            mUCR.pHr_Employee_Rules.LoadData();
                        }
                        // Check_Rule_Layout receives true only when the selected employee is the
                        // logged-in user; each list receives the same mAllow_edit.
                        if (this.mUC.Employee_ID != mftsMain.UserInfo.EmployeeId)
                        {
                            if (showQualification)
                            {
                                mUCQ.mAllow_edit = mAllow_edit;
                                mUCQ.Check_Rule_Layout(false);
                            }
                            if (showKpi)
                            {
                                mUCKPI.mAllow_edit = mAllow_edit;
                                mUCKPI.Check_Rule_Layout(false);
                            }
                            mUCR.mAllow_edit = mAllow_edit;
                            mUCR.Check_Rule_Layout(false);
                        }
                        else
                        {
                            if (showQualification)
                            {
                                mUCQ.mAllow_edit = mAllow_edit;
                                mUCQ.Check_Rule_Layout(true);
                            }
                            if (showKpi)
                            {
                                mUCKPI.mAllow_edit = mAllow_edit;
                                mUCKPI.Check_Rule_Layout(true);
                            }
                            mUCR.mAllow_edit = mAllow_edit;
                            mUCR.Check_Rule_Layout(true);
                        }
                        // Refreshes the score boxes last, after the child lists are in place.
                        Update_FromQuey();
                    }
                    else
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage("");
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage("");
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown as an info message with its full text.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Same save flow as the toolbar Save button.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            ToolbarEditButtonClick();
        }

        /// <summary>
        /// Prints the dated evaluation report for the stored employee and period; it needs a
        /// completed load or a non-empty constructor id.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.mEmployee_ID != null)
            {
                if (this.mEmployee_ID != string.Empty)
                {
                    var fReport = new FrmRpt_Evaluation_Print(this.mftsMain, ReportClass.Hr_Employee_Bao_SO_DANHGIA_PERFORMANCE_DATE
                        , this.mEmployee_ID
                        , string.Empty
                        , this.mstart_date
                        , this.mEnd_date);
                    var result = fReport.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Prints the other evaluation report for the stored employee, passing today's date as both
        /// bounds.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (this.mEmployee_ID != null)
            {
                if (this.mEmployee_ID != string.Empty)
                {
                    var fReport = new FrmRpt_Evaluation_Print(this.mftsMain, ReportClass.Hr_Employee_Bao_SO_DANHGIA_PERFORMANCE
                        , this.mEmployee_ID
                        , string.Empty
                        , DateTime.Today
                        , DateTime.Today);
                    var result = fReport.ShowDialog();
                }
            }
        }
    }
}
