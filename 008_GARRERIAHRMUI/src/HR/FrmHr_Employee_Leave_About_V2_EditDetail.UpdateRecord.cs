/*
 * Drives the edit form for an employee leave record. SetControls binds lookups and combos to the
 * data object's dataset and sets masks, lengths and null rules. UpdateInfo refreshes both employee
 * lookups and lets the employee be picked only on new records. UpdateRecord asks for confirmation,
 * warns when registration days are exceeded, passes the e-mail and update flags to the business
 * object, then saves through the base form. Two overrides map table names to dictionary form
 * types.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Controls;

using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMUI.Systems;
#endregion

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_V2_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {

        #region Methods

        #region Public Methods
        public override void SetControls()
        {
            employeeLookup2.Set(GARRERIAMain, DataObject.DataSet, "HR_Employee", GARRERIA.Base.Controls.ListType.GRID, DataObject.GetFieldInfoColumnNameCaption("HR_Employee"), (int)MyEnums.VisibleTypes.ShowYes | (int)MyEnums.VisibleTypes.VisibleYes);
            comboInputF.Set(Hr_Employee_Leave_Status.GetEmployeeLeaveStatus(GARRERIAMain));
            comboInputF.ComboBox.EditValue = GARRERIAMain.SystemVars.Leave_Status_ID;
            comboInputD.Set(GARRERIAMain, "JOIN_HR_Time_Work", DataObject.DataSet, "JOIN_HR_Time_Work", "HR_Time_Work", ComboComType.NameID, false, GARRERIAComboCom.GARRERIAComboComMode.NormalMode, 1, 1, 0);
            dayCountNumeric.SetDecimalPlace(2);
            codeText.SetTextLength(DataObject.GetFieldInfo("Description"));
            employeeLookup.Set(GARRERIAMain, DataObject.DataSet, "HR_Employee", GARRERIA.Base.Controls.ListType.GRID, "Leave_Type_Caption", false);
            // The employee selector receives initial focus, matching its role as the first field
            // of a new record.
            base.FocusControl = employeeLookup2;
            // Entry is to the minute, and using the mask as display format keeps the shown text in
            // the same pattern as the typed text.
            dateInputG.DateTime.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dateInputG.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            // These three dates may be left empty; the other date inputs keep their default null
            // rule.
            dateInputF.AllowNull = true;
            dateInputE.AllowNull = true;
            dateInputD.AllowNull = true;
            dayCountNumeric.SetDecimalPlace(1);
            leaveTypeLookup.Set(GARRERIAMain, DataObject.DataSet, "JOIN_LOT", false);
            approverNameId.Set(GARRERIAMain, DataObject.DataSet, "HR_Employee_Leave_Caption", false);
            employeeMemo.SetTextLength(DataObject.GetFieldInfo("Description_LOT"));
            comboInputB.Set(GARRERIAMain, "HR_Job", DataObject.DataSet, "JOIN_HR_Job", "HR_Employee", ComboComType.NameID, false);
            leaveTypeCombo.Set(GARRERIAMain, "HR_Par1", DataObject.DataSet, "JOIN_HR_Par1", "HR_Employee", ComboComType.NameID, false);

            // Both status combos are filled from the same call, so they offer identical choices.
            comboInputE.Set(ShareBusiness.HR.Hr_LOT_Status.GetLot_SA_CH(GARRERIAMain));
            comboInputC.Set(ShareBusiness.HR.Hr_LOT_Status.GetLot_SA_CH(GARRERIAMain));
        }

        /// <summary>
        /// Resolves the list form type for a table name through the shared dictionary resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit form type through the HR-specific resolver instead.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            employeeLookup2.UpdateInfo();
            employeeLookup.UpdateInfo();

            // Only a new record lets the employee be chosen; a saved record keeps its employee
            // fixed.
            if (!FlagNew)
            {
                employeeLookup2.Enabled = false;
            }
            else
            {
                employeeLookup2.Enabled = true;
            }
        }

        public override void UpdateRecord()
        {
            // Nothing is saved unless the user answers Yes.
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetString("AskSave"), GARRERIAMain.ResourceManager.GetString("Prompt")) == DialogResult.Yes)
            {

                // A non-empty message means the registration days are exceeded; the user may still
                // continue past it.
                string strMessage = mHr_Employee_Leave_About.Check_NumOfRegistrationDays_Exceed();

                if (!string.IsNullOrEmpty(strMessage))
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(strMessage + GARRERIAMain.ResourceManager.GetString("prompt_continue"), GARRERIAMain.ResourceManager.GetString("prompt_num_of_registration_days_exceed")) != DialogResult.Yes)
                        return;
                }

                // Both flags are set before the base save so the business object sees them while
                // saving.
                mHr_Employee_Leave_About.ckSendEmail = enableCheck.CheckBox.Checked;
                mHr_Employee_Leave_About.is_update_leave = true;
                base.UpdateRecord();
                // After a new record is saved, it becomes an existing one, the update flag is
                // reset to false, and setting DialogResult to OK closes a modal form.
                if (FlagNew)
                {
                    FlagNew = false;
                    mHr_Employee_Leave_About.is_update_leave = FlagNew;
                    Result_close = DialogResult.OK;
                    DialogResult = DialogResult.OK;
                }
            }
        }
        #endregion

        #endregion


    }
}
