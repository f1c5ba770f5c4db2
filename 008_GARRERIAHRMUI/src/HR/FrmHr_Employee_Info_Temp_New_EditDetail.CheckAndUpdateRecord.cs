/*
 * Runs the change check, save and employee ID check for a form that edits a temporary new-employee
 * record. LoadData builds the data object and keeps a typed reference in Info_Temp_New, which
 * ValidateEmployeeId needs, so it must run first. CheckChanged commits pending edits and, only in
 * edit mode with changes, asks whether to save, discard or cancel. UpdateRecord runs UpdateInfo
 * before the base save, then locks the employee ID input.
 */
using DevExpress.Utils;
using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Temp_New_EditDetail : FrmDataEditDetail_Layout
    {

        public override ChangedStatus CheckChanged()
        {
            // Commits any edit still in progress so HasChanged sees it.
            EndEdit();
            
            if (this.DataObject.HasChanged())
            {
                

                // Outside edit mode, changes fall through to No with no prompt.
                if (is_edit)
                {
                    DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).MsgManager.Localize(MSG.UpdateChangedYesNoCancel));
                   

                    if (result == DialogResult.Yes)
                    {
                        UpdateRecord();
                        return ChangedStatus.Yes;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return ChangedStatus.Cancel;
                    }
                    else
                    {
                        // The No answer restores the record, discarding the changes.
                        RestoreRecord();
                        return ChangedStatus.No;
                    }
                }

            }

            return ChangedStatus.No;
            
        }

        public override void LoadData()
        {
            this.DataObject = new Hr_Employee_Info_Temp_New(this.GARRERIAMain, true, false);
            Info_Temp_New = (Hr_Employee_Info_Temp_New)this.DataObject;
            
           
        }

        public override void UpdateRecord()
        {
            UpdateInfo();

            base.UpdateRecord();

            // Once saved, the ID can't be edited, so ValidateEmployeeId stops checking it for
            // duplicates.
            this.EmployeeIdInput.Enabled = false;
        }



        public override void UpdateInfo()
        {
            base.UpdateInfo();

            NameIdInput01.UpdateInfo();
            
        }

        private void ValidateEmployeeId(object sender, EventArgs e)
        {
            if (EmployeeIdInput.IsChanged)
            {
                if (EmployeeIdInput.Enabled==true)
                {
                    // On a duplicate ID, this shows an error, returns focus to the input and
                    // leaves mEmployee_ID as it was.
                    if (Info_Temp_New.CheckExistEmployeeId(EmployeeIdInput.Textbox.EditValue.ToString().Trim()))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).MsgManager.Localize(MSG.ExistsEmployee));
                        this.FocusControl = EmployeeIdInput;
                        EmployeeIdInput.Textbox.Focus();
                        return;
                    }
                }
                

                mEmployee_ID = EmployeeIdInput.Textbox.EditValue.ToString();
            }
        }
    }
}
