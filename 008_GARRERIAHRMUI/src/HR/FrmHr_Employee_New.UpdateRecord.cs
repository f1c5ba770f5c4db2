/*
 * Checks an employee entry form's values, then generates an employee ID and an enroll number
 * inside a database transaction and saves through the base form. Each failed check shows a
 * localized message, focuses the offending control and returns before any connection is created.
 * After the checks, a row found from the org lookup supplies the user and factory IDs for the
 * generator calls, and the results are written into the manager's current rows before
 * base.UpdateRecord runs. CheckChanged asks about unsaved changes and sends control to
 * UpdateRecord or RestoreRecord, or cancels.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Runtime.InteropServices.ComTypes;
using DevExpress.XtraEditors;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors.DXErrorProvider;
using OfficeOpenXml;
using MimeKit;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New : FrmBase2
    {
        public override void UpdateRecord()
        {
            // Focus moves to the toolbar before any control value is read below; the returned flag
            // is not used.
            bool wp = this.ToolBar.Focus();
            string fqc1 = string.Empty;
            string cqc2 = string.Empty;
            // ngn is the number passed to Check_Enroll_Number and AutoCreateEnrollNumber; starting
            // at 0 means a missing value skips the duplicate check further down.
            int ngn = 0;

            // Each control read turns a null EditValue into an empty string, so the IsNull checks
            // below never see null.
            string tnn = employeeIdTextBox.Textbox.EditValue == null ? string.Empty : employeeIdTextBox.Textbox.EditValue.ToString();
            string tnns = emergencyNameEdit.Textbox.EditValue == null ? string.Empty : emergencyNameEdit.Textbox.EditValue.ToString();
            string cnn = emergencyPhoneEdit.Textbox.EditValue == null ? string.Empty : emergencyPhoneEdit.Textbox.EditValue.ToString();

            string mchn = emergencyAddressEdit.Textbox.EditValue == null ? string.Empty : emergencyAddressEdit.Textbox.EditValue.ToString();
            string mtln = ParentCombo.ComboBox.EditValue == null ? string.Empty : ParentCombo.ComboBox.EditValue.ToString();
            string mtlnt = option2Combo.ComboBox.EditValue == null ? string.Empty : option2Combo.ComboBox.EditValue.ToString();
            string tlot = jobTitleCombo.ComboBox.EditValue == null ? string.Empty : jobTitleCombo.ComboBox.EditValue.ToString();
            string mt = extraTextBox.Textbox.EditValue == null ? string.Empty : extraTextBox.Textbox.EditValue.ToString();
            string chn = ContractTypeCombo.ComboBox.EditValue == null ? string.Empty : ContractTypeCombo.ComboBox.EditValue.ToString();

            if (bonusEdit.NumericTextBox.EditValue != null)
            {
                // A failed parse leaves ngn at 0; for example "12a" gives 0, and the enroll-number
                // check is then skipped.
                bool u = int.TryParse(bonusEdit.NumericTextBox.EditValue.ToString(), out ngn);
            }
            if (Toolbox.Validator.IsNull(tnn, ""))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ID_VALID",
                        "EMPLOYEECODE_NOTEMPTY"));
                bool l = employeeIdTextBox.Focus();
                return;
            }
            // A true result from Check_Employee_ID blocks the save outright, unlike the yes/no
            // prompts that follow.
            if (!Toolbox.Validator.IsNull(tnn, "nvalid"))
            {
                if (Hr_Employee_Infor.Check_Employee_ID(GARRERIAMain, tnn))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("CODENBOT_MIN",
                        "RETURN_AGAIN"));
                    bool l = employeeIdTextBox.Focus();
                    return;
                }
            }
            // The next three checks are soft: a match only asks the user, and answering Yes lets
            // the save continue.
            if (!Toolbox.Validator.IsNull(tnns, ""))
            {
                if ((Hr_Employee_Infor.Check_Employee_Code(GARRERIAMain, tnns, "")))
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("EMPLOYEECODE_EXISTS",
                     "CONTINUE")) == DialogResult.No)
                    {
                        bool l = emergencyNameEdit.Focus();
                        return;
                    }
                }
            }
            if (!Toolbox.Validator.IsNull(cnn, ""))
            {
                if ((Hr_Employee_Infor.Check_Employee_Code_1(GARRERIAMain, cnn, "")))
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("EMPLOYEENAME_EXISTS",
                     "CONTINUE")) == DialogResult.No)
                    {
                        bool l = emergencyPhoneEdit.Focus();
                        return;
                    }
                }
            }
            if (!Toolbox.Validator.IsNull(mchn, ""))
            {
                if (Hr_Employee_Infor.Check_Employee_Code_2(GARRERIAMain, mchn, ""))
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("UNSINGEDNAME_EXISTS",
                     "CONTINUE")) == DialogResult.No)
                    {
                        bool l = emergencyAddressEdit.Focus();
                        return;
                    }
                }
            }
            // Only a positive number is checked, and a match is a hard stop.
            if (ngn > 0)
            {
                if (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, ngn))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("EMPLOYEEENROLLIT_EXISTST",
                        "RETURN_AGAIN"));
                    bool l = bonusEdit.Focus();
                    return;
                }
            }

            // Both a null value and an empty string in the lookup are rejected before Rows.Find is
            // called.
            if (OrgLookup.txtID.EditValue == null || Toolbox.Validator.IsNull(OrgLookup.txtID.EditValue.ToString(), ""))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HR042",
                  "RETURN_AGAIN"));
                bool l = OrgLookup.txtID.Focus();
                return;
            }

            // DataRowCollection.Find needs a primary key on HR_EMPLOYEE; the row found supplies
            // the user and factory IDs sent to the ID generator.
            DataRow drow = employeeManager.DataSet.Tables["HR_EMPLOYEE"].Rows.Find(OrgLookup.txtID.EditValue.ToString());
            if (drow == null)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("EMPLOYEE",
                    "EMPLOYEENOTFOUND"));
                bool k = OrgLookup.txtID.Focus();
                return;
            }
            cqc2 = drow["Sys_User_Id"].ToString();
            fqc1 = drow["eba_Factory_Id"].ToString();
            // oTran starts as the wrapper's current transaction and is replaced only in the
            // offline SQL-database branch below.
            DbTransaction oTran = GARRERIAMain.DbMain.CurrentTransaction;
            // Both values are passed by ref to AutoCreateEmployeeId, and nLenNumber then feeds
            // AutoCreateEnrollNumber.
            decimal nLenNumber = 1; string strPhysicalID = "Employee";
            employeeManager.Factory_Id = contractRenewCombo.ComboBox.EditValue == null ? string.Empty : contractRenewCombo.ComboBox.EditValue.ToString();
            employeeManager.Workposition_Id = contractSignCombo.ComboBox.EditValue == null ? string.Empty : contractSignCombo.ComboBox.EditValue.ToString();
            employeeManager.Workplace_Id = contractTypeCombo.ComboBox.EditValue == null ? string.Empty : contractTypeCombo.ComboBox.EditValue.ToString();
            employeeManager.Company_Id = companyCombo.ComboBox.EditValue == null ? string.Empty : companyCombo.ComboBox.EditValue.ToString();
            IsUpdateSuccess = (UpdateState != UpdateStateConstants.Novalid);
            DateTime datSeniority = DateTime.Today;
            // Reads the first contract row, so that table needs at least one row; when hk_workdate
            // is DBNull the seniority date stays at today.
            if (employeeManager.Hr_Contract.DataTable.Rows[0]["hk_workdate"] != null && employeeManager.Hr_Contract.DataTable.Rows[0]["hk_workdate"] != DBNull.Value)
            {
                datSeniority = Convert.ToDateTime(employeeManager.Hr_Contract.DataTable.Rows[0]["hk_workdate"]);
            }
            // The using block disposes the connection on every exit, including the early error
            // returns inside it.
            using (DbConnection oConn = GARRERIAMain.DbMain.CreateConnection())
            {
                if (GARRERIAMain.DbMain.WorkingMode == GARRERIADatabase.WorkingModeType.Offline)
                {
                    if (GARRERIAMain.DbSqlConnectType == GARRERIADatabase.DatabaseType.SQLDatabase)
                    {
                        // Only offline work against SQLDatabase opens this connection and starts a
                        // local transaction; offline work with another database type keeps the
                        // current transaction.
                        oConn.Open(); oTran = oConn.BeginTransaction();
                    }
                }
                else
                {
                    GARRERIAMain.DbMain.BeginTransactionOnline();
                }
                // Hashtable.Add throws on a duplicate key, so each parameter name appears once.
                Hashtable oParaInput = new Hashtable();
                oParaInput.Add("Sys_User_Id", cqc2);
                oParaInput.Add("eba_Factory_Id", fqc1);
                oParaInput.Add("HRFamilyRelation_Factory_Code", mtln);
                oParaInput.Add("HRFamilyRelation_Shift_Code", mtlnt);
                oParaInput.Add("HRFamilyRelation_Position_Code", tlot);
                oParaInput.Add("HRFamilyRelation_Position_ID", mt);
                oParaInput.Add("HRFamilyRelation_Level_ID", chn);

                // tnn is passed by ref and may come back as a generated ID, which is the value
                // written to Hr_Info below; a non-empty string signals failure.
                string error = Hr_Employee_Infor.AutoCreateEmployeeId(GARRERIAMain, oTran, oParaInput, datSeniority, ref strPhysicalID, ref tnn, ref nLenNumber);
                if (!Toolbox.Validator.IsNull(error, string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(error);
                    return;
                }
                // Uses the tnn and nLenNumber produced by the previous call, so the order of the
                // two generator calls matters.
                error = Hr_Employee_Infor.AutoCreateEnrollNumber(GARRERIAMain, oTran, tnn, nLenNumber, ref ngn);
                if (!Toolbox.Validator.IsNull(error, string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(error);
                    return;
                }

                // EndEdit right after SetValue commits the new ID into the current row before the
                // save reads it.
                employeeManager.Hr_Info.SetValue(employeeManager.Hr_Info.CurrentRow, HrInfo.ID, tnn);
                employeeManager.Hr_Info.EndEdit();

                // A zero enroll number is not written; the user only gets a message and the save
                // still goes ahead.
                if (ngn > 0)
                {
                    employeeManager.Hr_Other.SetValue(employeeManager.Hr_Other.CurrentRow, HrOther.EnrollNumber, ngn);
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("EMPLOYEEENROLLIT"));
                }
                employeeManager.EndEdit();
                // The base save runs while the transaction opened above is still active, before
                // the commit.
                base.UpdateRecord();
                // Offline, a commit happens only when a transaction object exists. The online path
                // always commits through the database wrapper, not through oTran.
                if (oTran != null || GARRERIAMain.DbMain.WorkingMode != GARRERIADatabase.WorkingModeType.Offline)
                {
                    if (GARRERIAMain.DbMain.WorkingMode == GARRERIADatabase.WorkingModeType.Offline)
                    {
                        // Reached only offline with a non-null oTran, because of the enclosing
                        // condition.
                        oTran.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
                // Recomputed from the state left by base.UpdateRecord.
                IsUpdateSuccess = UpdateState != UpdateStateConstants.Novalid;
            }
        }

        public override ChangedStatus CheckChanged()
        {
            // Pending edits are ended first so that HasChanged sees them.
            this.EndEdit();
            if (employeeManager.HasChanged())
            {
                // Yes saves, Cancel keeps the user on the record, and any other answer restores
                // the record.
                DialogResult rs = GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.MsgManager.Localize("HR008"));
                if (rs == DialogResult.Yes)
                {
                    this.UpdateRecord();
                    // Returned after UpdateRecord whether or not that call stopped early on a
                    // failed check.
                    return ChangedStatus.Unntercepted;
                }
                else if (rs == DialogResult.Cancel)
                {
                    return ChangedStatus.Intercepted;
                }
                else
                {
                    this.RestoreRecord();
                    return ChangedStatus.RestoreRecord;
                }
            }
            else
            {
                return ChangedStatus.Unntercepted;
            }
        }
    }
}
