/*
 * Saves a new employee from this form. UpdateRecord reads the editors, checks the id, the three
 * codes, the enroll number and the selected employee, then generates the employee id and enroll
 * number inside a transaction. It then passes the save to the base form. In offline mode that
 * transaction is a local DbTransaction on a new connection; online, DbMain holds it. It is
 * committed only after base.UpdateRecord returns. CheckChanged flushes pending edits and lets the
 * user save, restore or cancel when the manager reports changes.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_Temp : FrmBase2
    {
        /// <summary>
        /// Each check that fails shows a message, focuses the control at fault and returns before
        /// any transaction starts. IsUpdateSuccess becomes true only on the last line, so callers
        /// can tell a completed save from an early return.
        /// </summary>
        public override void UpdateRecord()
        {
            string employeeName = string.Empty;
            string employeePicture = string.Empty;
            int enrollNumber = 0;
            // A null EditValue becomes an empty string, so the checks below only need
            // IsNullOrEmpty.
            string employeeId = EmployeeIdTextBox.Textbox.EditValue == null ? string.Empty : EmployeeIdTextBox.Textbox.EditValue.ToString();
            string employeeCode = EmployeeCodeTextBox.Textbox.EditValue == null ? string.Empty : EmployeeCodeTextBox.Textbox.EditValue.ToString();
            string employeeCode1 = EmployeeCode1TextBox.Textbox.EditValue == null ? string.Empty : EmployeeCode1TextBox.Textbox.EditValue.ToString();
            string employeeCode2 = EmployeeCode2TextBox.Textbox.EditValue == null ? string.Empty : EmployeeCode2TextBox.Textbox.EditValue.ToString();
            string titleId = TitleCombo.ComboBox.EditValue == null ? string.Empty : TitleCombo.ComboBox.EditValue.ToString();
            string statusId = StatusCombo.ComboBox.EditValue == null ? string.Empty : StatusCombo.ComboBox.EditValue.ToString();
            string typeId = TypeCombo.ComboBox.EditValue == null ? string.Empty : TypeCombo.ComboBox.EditValue.ToString();
            string auxiliary = AuxiliaryTextBox.Textbox.EditValue == null ? string.Empty : AuxiliaryTextBox.Textbox.EditValue.ToString();
            string categoryId = CategoryCombo.ComboBox.EditValue == null ? string.Empty : CategoryCombo.ComboBox.EditValue.ToString();
            // If TryParse fails, enrollNumber is 0. For example, "abc" gives 0, so the
            // enroll-number check below is skipped.
            if (EnrollNumberNumeric.NumericTextBox.EditValue != null)
            {
                bool parsed = int.TryParse(EnrollNumberNumeric.NumericTextBox.EditValue.ToString(), out enrollNumber);
            }
            if (string.IsNullOrEmpty(employeeId))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_New_Manager.EMPLOYEE_ID", "Hr_Employee_New_Manager.NOTIFY_EMPLOYEE_NULL"));
                bool focused = EmployeeIdTextBox.Focus();
                return;
            }
            // An id equal to the literal "Employee_ID" skips the existence lookup. Any other value
            // must not already exist.
            if (employeeId != "Employee_ID")
            {
                if (Hr_Employee_Infor.Check_Employee_ID(GARRERIAMain, employeeId))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_New_Manager.EMPLOYEE_ID", "Hr_Employee_New_Manager.NOTIFY_EMPLOYEE_EXIST"));
                    bool focused = EmployeeIdTextBox.Focus();
                    return;
                }
            }
            // An existing code only warns: answering Yes keeps the code and carries on, while any
            // other answer aborts. An empty code is not checked.
            if (!string.IsNullOrEmpty(employeeCode))
            {
                if (Hr_Employee_Infor.Check_Employee_Code(GARRERIAMain, employeeCode, ""))
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_New_Manager.EMPLOYEE_CODE", "Hr_Employee_New_Manager.NOTIFY_CODE_EXIST")) != DialogResult.Yes)
                    {
                        bool focused = EmployeeCodeTextBox.Focus();
                        return;
                    }
                }
            }
            if (!string.IsNullOrEmpty(employeeCode1))
            {
                if (Hr_Employee_Infor.Check_Employee_Code_1(GARRERIAMain, employeeCode1, ""))
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_New_Manager.EMPLOYEE_CODE_1", "Hr_Employee_New_Manager.NOTIFY_CODE_EXIST_1")) != DialogResult.Yes)
                    {
                        bool focused = EmployeeCode1TextBox.Focus();
                        return;
                    }
                }
            }
            if (!string.IsNullOrEmpty(employeeCode2))
            {
                if (Hr_Employee_Infor.Check_Employee_Code_2(GARRERIAMain, employeeCode2, ""))
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_New_Manager.EMPLOYEE_CODE_2", "Hr_Employee_New_Manager.NOTIFY_CODE_EXIST_2")) != DialogResult.Yes)
                    {
                        bool focused = EmployeeCode2TextBox.Focus();
                        return;
                    }
                }
            }
            // Only a positive enroll number is checked. A number that is already taken aborts the
            // save with no option to keep it.
            if (enrollNumber > 0)
            {
                if (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, enrollNumber))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_New_Manager.ENROLL_NUMBER", "Hr_Employee_New_Manager.NOTIFY_ENROLL_NUMBER_EXIST"));
                    bool focused = EnrollNumberNumeric.Focus();
                    return;
                }
            }
            if (EmployeeNameIdCombo.txtID.EditValue == null || string.IsNullOrEmpty(EmployeeNameIdCombo.txtID.EditValue.ToString()))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("General.NOTIFY", "General.NOTIFY_SELECT_MAIN"));
                bool focused = EmployeeNameIdCombo.txtID.Focus();
                return;
            }
            // Rows.Find looks up the table's primary key, so Sys_Employee must have one. A
            // selected id with no matching row is reported as a missing selection.
            DataRow employeeRow = this.employeeManager.DataSet.Tables["Sys_Employee"].Rows.Find(EmployeeNameIdCombo.txtID.EditValue.ToString());
            if (employeeRow == null)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("General.NOTIFY", "General.NOTIFY_SELECT_EMPLOYEE"));
                bool focused = EmployeeNameIdCombo.txtID.Focus();
                return;
            }
            // The name and picture come from the chosen employee row, not from this form. They are
            // sent to id generation below.
            employeeName = employeeRow["EmployeeName"].ToString();
            employeePicture = employeeRow["Emp_Picture"].ToString();

            #region Tao MSNV
            // Stays null in online mode, where DbMain tracks the transaction itself.
            DbTransaction transaction = null;
            decimal sequence = 1m;
            string prefix = "";
            // A combo with no selection gives an empty id.
            this.employeeManager.Factory_Id = FactoryCombo.ComboBox.EditValue == null ? string.Empty : FactoryCombo.ComboBox.EditValue.ToString();
            this.employeeManager.Workposition_Id = WorkpositionCombo.ComboBox.EditValue == null ? string.Empty : WorkpositionCombo.ComboBox.EditValue.ToString();
            this.employeeManager.Workplace_Id = WorkplaceCombo.ComboBox.EditValue == null ? string.Empty : WorkplaceCombo.ComboBox.EditValue.ToString();
            this.employeeManager.Company_Id = CompanyCombo.ComboBox.EditValue == null ? string.Empty : CompanyCombo.ComboBox.EditValue.ToString();
            // Cleared before any database work, so an error return below leaves it false.
            this.IsUpdateSuccess = false;
            DateTime dateHire = DateTime.Today;
            // Row 0 of the contract table must exist. When DateHire is DBNull, today's date is
            // used for id generation.
            if (this.employeeManager.Hr_Contract.DataTable.Rows[0]["DateHire"] != DBNull.Value)
            {
                dateHire = Convert.ToDateTime(this.employeeManager.Hr_Contract.DataTable.Rows[0]["DateHire"]);
            }
            // The connection is disposed when this block ends, including on the early error
            // returns.
            using (DbConnection connection = GARRERIAMain.DbMain.CreateConnection())
            {
                if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OFFLINE)
                {
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OFFLINE)
                    {
                        connection.Open();
                        transaction = connection.BeginTransaction();
                    }
                }
                else
                {
                    GARRERIAMain.DbMain.BeginTransactionOnline();
                }
                // These parameters are the inputs AutoCreateEmployeeId uses to build the new id.
                Hashtable parameters = new Hashtable();
                parameters.Add("EmployeeName", employeeName);
                parameters.Add("Emp_Picture", employeePicture);
                parameters.Add("FactoryID", titleId);
                parameters.Add("Workplace_Id", statusId);
                parameters.Add("Position_Id", typeId);
                parameters.Add("Employee_Code", auxiliary);
                parameters.Add("Employee_Code_1", categoryId);
                // employeeId, prefix and sequence are passed by ref, so the typed id is replaced
                // by the generated one. A non-empty return string is an error message.
                string error = Hr_Employee_Infor.AutoCreateEmployeeId(GARRERIAMain, transaction, parameters, dateHire, ref prefix, ref employeeId, ref sequence);
                if (!string.IsNullOrEmpty(error))
                {
                    // In online mode the transaction held by DbMain is committed before returning.
                    // An offline transaction is left uncommitted here.
                    if (GARRERIAMain.DbMain.WorkingMode != WorkingMode.OFFLINE) GARRERIAMain.DbMain.CommitTransactionOnline();
                    GARRERIAMessageBox.ShowErrorMessage(error);
                    return;
                }
                // The enroll number is derived from the generated id and sequence and overwrites
                // the value read from the editor.
                error = Hr_Employee_Infor.AutoCreateEnrollNumber(GARRERIAMain, transaction, employeeId, sequence, ref enrollNumber);
                if (!string.IsNullOrEmpty(error))
                {
                    if (GARRERIAMain.DbMain.WorkingMode != WorkingMode.OFFLINE) GARRERIAMain.DbMain.CommitTransactionOnline();
                    GARRERIAMessageBox.ShowErrorMessage(error);
                    return;
                }
                // The generated id is written into the info row and EndEdit commits it to the row.
                // This must happen before base.UpdateRecord saves the data.
                this.employeeManager.Hr_Info.SetValue(0, "Sys_Employee_ID", employeeId);
                this.employeeManager.Hr_Info.EndEdit();
                // A zero result is not fatal: the record is still saved, and the user is told the
                // enroll number was not created.
                if (enrollNumber > 0)
                {
                    this.employeeManager.Hr_Other.SetValue(0, "EnrollNumber", enrollNumber);
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Hr_Employee_New_Manager.NOTIFY_CREATE_ENROLLNUMBER"));
                }
                // Pending edits across the manager's tables are ended so base.UpdateRecord sees
                // every value set above.
                this.employeeManager.EndEdit();
                base.UpdateRecord();

                // Offline commits the local transaction when one exists; online commits the
                // transaction held inside DbMain.
                if (transaction != null || GARRERIAMain.DbMain.WorkingMode != WorkingMode.OFFLINE)
                {
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OFFLINE)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
                // Reached only when base.UpdateRecord and the commit return without throwing.
                this.IsUpdateSuccess = true;
            }
            #endregion
        }
        /// <summary>
        /// Used before leaving a record: it returns how unsaved changes were handled.
        /// </summary>
        public override ChangedStatus CheckChanged()
        {
            // Flushes editor values into the data first; otherwise HasChanged could miss the last
            // edit.
            this.EndEdit();
            if (this.employeeManager.HasChanged())
            {
                DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(base.GARRERIAMain.MsgManager.Localize("General.ASK_UPDATE"));
                if (result == DialogResult.Yes)
                {
                    // UPDATED is returned whatever UpdateRecord did. Its real outcome is in
                    // IsUpdateSuccess.
                    this.UpdateRecord();
                    return ChangedStatus.UPDATED;
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel keeps the edits as they are and reports NONE, the same as when
                    // nothing changed.
                    return ChangedStatus.NONE;
                }
                // Answering No discards the changes by restoring the record.
                this.RestoreRecord();
                return ChangedStatus.RESTORED;
            }
            return ChangedStatus.NONE;
        }

    }
}
