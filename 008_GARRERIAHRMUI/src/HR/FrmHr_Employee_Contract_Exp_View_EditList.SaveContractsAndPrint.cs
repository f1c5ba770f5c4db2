/*
 * Turns the rows ticked in this form's data table into new labour contract records, then offers to
 * print them. The handler works in phases: it counts the eligible rows, asks the user to confirm,
 * lets the user pick an e-contract template if that feature is on, saves one contract per eligible
 * row, and finally offers a print dialog filtered to the employees just saved. When
 * systemFlagEnabled is set, only rows whose job status is approved are eligible, and the user's
 * organization must appear in systemVarValue. The fields pendingRowIndex, waitDialog, contract and
 * electronicContract are reused across calls, so each run resets them before use.
 */
using DevExpress.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Services;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Contract_Exp_View_EditList : FrmDataEditList
    {
        /// <summary>
        /// Any refusal or validation failure returns early with nothing saved. At the end of the
        /// counting pass, pendingRowIndex holds the number of eligible rows. The confirmation text
        /// and the final print prompt both read that count.
        /// </summary>
        private void SaveContractsAndPrint(object sender, EventArgs e)
        {
            try
            {
                // The field keeps its value from the previous run, so it must be reset here before
                // this run counts anything.
                this.pendingRowIndex = 0;
                string Message = string.Empty;
                int numRowsSelected = 0;
                // With the flag on, rows are only examined when the user's OrganizationID is in
                // the systemVarValue list. Otherwise the handler stops at the error below.
                if (this.systemFlagEnabled)
                {
                    if (GARRERIA.Base.Utilities.Functions.InListAbsolute(GARRERIAMain.UserInfo.OrganizationID, this.systemVarValue))
                    {
                        // Deleted rows are skipped because reading a field of a deleted DataRow
                        // throws. A DBNull in ISSELECTED would make Convert.ToInt16 throw, which
                        // ends in the outer catch.
                        foreach (DataRow dtrEmployee in this.DataObject.DataTable.Rows)
                        {
                            if (dtrEmployee.RowState != DataRowState.Deleted)
                            {
                                if (Convert.ToInt16(dtrEmployee["ISSELECTED"]) == 1)
                                {
                                    // numRowsSelected counts every ticked row, approved or not.
                                    // That lets "nothing ticked" be told apart from "ticked but
                                    // none approved", which falls through to the messages at the
                                    // end.
                                    numRowsSelected++;
                                    if (dtrEmployee["JOB_TRAN_STATUS_ID"].ToString() == Job_Tran_Status.APPROVED)
                                    {
                                        this.pendingRowIndex++;
                                    }
                                    else
                                    {
                                        // Message gathers the EMPLOYEE_ID values of ticked rows
                                        // that are not approved, so they can be reported to the
                                        // user.
                                        if (Message.Length == 0)
                                            Message = dtrEmployee["EMPLOYEE_ID"].ToString();
                                        else
                                            Message = Message + dtrEmployee["EMPLOYEE_ID"].ToString();
                                    }
                                }
                            }
                        }
                        // Example: three rows are ticked and none is approved. numRowsSelected is
                        // 3 and pendingRowIndex is 0, so this error is skipped and control reaches
                        // the final messages instead.
                        if (numRowsSelected == 0)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_NOT_HIRING", "FrmHr_Employee_Contract.msgTT_NOT_SELECT_CONTRACT_LABOUR"));
                            return;
                        }
                    }
                    else
                    {
                        // The organization is not in the list, so nothing is counted or saved.
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_NOT_INORGANIZATION", "FrmHr_Employee_Contract.msgTT_NOT_ORGANIZATION_CONTRACT"));
                        return;
                    }
                }
                else
                {
                    // With the flag off, approval status is ignored. Every ticked, non-deleted row
                    // counts and Message stays empty.
                    foreach (DataRow dtrEmployee in this.DataObject.DataTable.Rows)
                    {
                        if (dtrEmployee.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(dtrEmployee["ISSELECTED"]) == 1)
                            {
                                this.pendingRowIndex++;
                            }
                        }
                    }
                }
                // The whole save path runs only when at least one row is eligible. Otherwise
                // control drops to the messages after this block.
                if (this.pendingRowIndex > 0)
                {
                    if (Message.Length > 0)
                    {
                        // Unapproved rows are reported here, but they do not stop the approved
                        // rows from being saved.
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_CONTRACT_NOTYET_APPROVED", Resources.StringTable.Get(1620405)) + Message);
                    }
                    // The confirmation text is built from five pieces with the eligible count in
                    // the middle. Answering No returns before any object is touched.
                    string[] names = new string[5];
                    names[0] = GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_EMPLOYEE_RECORD_UPDATE_CONTRACT", Resources.StringTable.Get(1614452));
                    names[1] = "U";
                    names[2] = this.pendingRowIndex.ToString();
                    names[3] = "V";
                    names[4] = GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_List.msgAre_you_sure_to_contract_update_all", "FrmHr_Employee_List.msgUpdateOrder");
                    if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(names)) == System.Windows.Forms.DialogResult.No)
                        return;

                    // The wait dialog is created here but only shown further down, after the
                    // optional template dialog has closed.
                    this.waitDialog = new WaitDialogForm(Resources.StringTable.Get(60086), GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(197927)), new Size(300, 50));
                    // A fresh contract object is built on every run. This keeps rows added in an
                    // earlier run from being saved again; the old instance is cleared first.
                    if (this.contract != null)
                    {
                        this.contract.Clear();
                        this.contract = new Hr_Employee_Contract(GARRERIAMain);
                    }
                    else
                    {
                        this.contract = new Hr_Employee_Contract(GARRERIAMain);
                    }
                    // The electronic contract object is reused when it exists, by clearing it and
                    // loading empty data. Otherwise it is constructed for the LabourContract data
                    // type.
                    if (this.electronicContract != null)
                    {
                        this.electronicContract.Clear();
                        this.electronicContract.LoadEmptyData();
                    }
                    else
                    {
                        this.electronicContract = new Hr_Employee_EContract(GARRERIAMain, false, false, GARRERIA.HRMBusiness.HR.TypeDataEContract.LabourContract);
                    }

                    string strTemplateEContractNo = string.Empty;
                    // The template step runs only when e-contracts are in use and the organization
                    // is listed. The template number chosen here is then applied to every row
                    // saved below.
                    if (this.electronicContract.IsUseEContract)
                    {
                        if (GARRERIA.Base.Utilities.Functions.InListAbsolute(GARRERIAMain.UserInfo.OrganizationID, this.systemVarValue))
                        {
                            // The wait dialog is hidden so it does not cover the information
                            // message and the template form.
                            this.waitDialog.Hide();
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(1620486), Resources.StringTable.Get(1620569)));
                            string strFilter = string.Empty;
                            // The filter is built from the first approved, ticked row only, in the
                            // form " ;ID ;", and is used just to open the template form.
                            foreach (DataRow dtrEmployee in this.DataObject.DataTable.Rows)
                            {
                                if (dtrEmployee.RowState != DataRowState.Deleted)
                                {
                                    if (Convert.ToInt16(dtrEmployee["ISSELECTED"]) == 1)
                                    {
                                        if (dtrEmployee["JOB_TRAN_STATUS_ID"].ToString() == Job_Tran_Status.APPROVED)
                                        {
                                            strFilter = " ;" + dtrEmployee["EMPLOYEE_ID"].ToString().Trim() + " ;";
                                            if (strFilter.Length > 0)
                                                break;
                                        }
                                    }
                                }
                            }
                            // If no approved row is found, an error is shown and nothing is saved.
                            // If the user closes the template form without OK,
                            // strTemplateEContractNo stays empty and saving still goes ahead.
                            if (strFilter.Length > 0)
                            {
                                FrmHr_Contract_Print frmTemplate = new FrmHr_Contract_Print(GARRERIAMain, this.contract, string.Empty, strFilter, System.DateTime.Today, true);
                                if (frmTemplate.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    strTemplateEContractNo = frmTemplate.PR_KEY_TRAN_NO_TEMP.ToString();
                                }
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(1612057), Resources.StringTable.Get(1612160)));
                                return;
                            }
                        }
                    }
                    // The dialog is shown whether or not the template step ran.
                    this.waitDialog.Show();

                    // strRes collects " ;ID;" for each saved employee and later serves as the
                    // print filter. strResult collects contract numbers, and numcount drives the
                    // progress caption. EmployeeName and EmployeeID keep the last row attempted so
                    // the error message can name it.
                    string strRes = string.Empty;
                    string strResult = string.Empty;
                    int numcount = 0;
                    string EmployeeName = string.Empty;
                    string EmployeeID = string.Empty;
                    string ContractNo = string.Empty;

                    try
                    {
                        this.electronicContract.TypeData = GARRERIA.HRMBusiness.HR.TypeDataEContract.LabourContract;
                        // Existing e-contracts whose start date lies between startDate and endDate
                        // are loaded, so each new contract can be matched against them by key in
                        // the loop.
                        this.electronicContract.LoadDataByStartDateContract(this.startDate, this.endDate);
                        DataRow drLS4A = null;
                        byte[] DataLabourLAST = null;
                        bool IsUpdateContract = false;
                        foreach (DataRow dtrEmployee in this.DataObject.DataTable.Rows)
                        {
                            if (dtrEmployee.RowState != DataRowState.Deleted)
                            {
                                if (Convert.ToInt16(dtrEmployee["ISSELECTED"]) == 1)
                                {
                                    // These are reset per row so the previous row's decision and
                                    // match do not carry over.
                                    IsUpdateContract = false;
                                    drLS4A = null;
                                    // The same eligibility rule as the counting pass applies. The
                                    // organization check is not repeated because, with the flag
                                    // on, the handler has already returned when the organization
                                    // is not listed.
                                    if (this.systemFlagEnabled)
                                    {
                                        if (dtrEmployee["JOB_TRAN_STATUS_ID"].ToString() == Job_Tran_Status.APPROVED)
                                        {
                                            IsUpdateContract = true;
                                        }
                                    }
                                    else
                                        IsUpdateContract = true;
                                    if (IsUpdateContract)
                                    {
                                        // CONTRACT_NO is read from the row exactly as AddNew
                                        // returns it, before any field is copied into it.
                                        DataRow drOrder = this.contract.AddNew();
                                        EmployeeName = dtrEmployee["EMPLOYEE_ID"].ToString().Trim();
                                        // Example: employees E1 and E2 are saved, giving strRes "
                                        // ;E1; ;E2;".
                                        strRes = strRes + " ;" + EmployeeName + ";";
                                        strResult = strResult + " ;" + drOrder["CONTRACT_NO"].ToString().Trim() + ";";
                                        // EmployeeID holds the row's SERVICE_CONTRACT_NO. It is
                                        // shown in the progress caption and in the error message.
                                        EmployeeID = dtrEmployee["SERVICE_CONTRACT_NO"].ToString().Trim();
                                        numcount = numcount + 1;
                                        drOrder["EMPLOYEE_ID"] = dtrEmployee["EMPLOYEE_ID"];
                                        drOrder["ORDER_TRAN_ID"] = dtrEmployee["ORDER_TRAN_ID"];
                                        drOrder["COMPANY_ID"] = Convert.ToDateTime(dtrEmployee["CONTRACT_COMPANY"]).Date;
                                        // CONTRACT_TO_DATE copies CONTRACT_FROM_DATE, unless that
                                        // value is missing or earlier than the CONTRACT_COMPANY
                                        // date, in which case it is left null. For instance, if
                                        // CONTRACT_COMPANY falls five days after
                                        // CONTRACT_FROM_DATE, the result is null. A DBNull
                                        // CONTRACT_COMPANY makes Convert.ToDateTime throw, which
                                        // ends in the inner catch.
                                        if (dtrEmployee["CONTRACT_FROM_DATE"] == null || dtrEmployee["CONTRACT_FROM_DATE"] == System.DBNull.Value)
                                        {
                                            drOrder["CONTRACT_TO_DATE"] = System.DBNull.Value;
                                        }
                                        else
                                        {
                                            if (Convert.ToDateTime(dtrEmployee["CONTRACT_COMPANY"]).Date > Convert.ToDateTime(dtrEmployee["CONTRACT_FROM_DATE"]))
                                                drOrder["CONTRACT_TO_DATE"] = System.DBNull.Value;
                                            else
                                                drOrder["CONTRACT_TO_DATE"] = dtrEmployee["CONTRACT_FROM_DATE"];
                                        }
                                        drOrder["CONTRACT_DATE"] = dtrEmployee["CONTRACT_DATE"];
                                        // If the default date editor holds a non-empty value, it
                                        // becomes the sign date, parsed with the application's
                                        // culture format. Otherwise the row's CONTRACT_DATE is
                                        // used.
                                        if (this.defaultDateEdit.DateTime.EditValue != null && this.defaultDateEdit.DateTime.EditValue != System.DBNull.Value && this.defaultDateEdit.DateTime.EditValue.ToString() != String.Empty)
                                            drOrder["SIGN_DATE"] = Convert.ToDateTime(this.defaultDateEdit.DateTime.EditValue, this.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                                        else
                                            drOrder["SIGN_DATE"] = dtrEmployee["CONTRACT_DATE"];

                                        drOrder["ISSEND"] = dtrEmployee["CONTRACT_SIGN_BY_PERSON_TYPE"];
                                        drOrder["CONTRACT_CONDITION"] = dtrEmployee["ISSEND"];

                                        drOrder["POST_END_DATE"] = dtrEmployee["CONTRACT_TO_DATE"];
                                        drOrder["POST_ORG_VIEW_CON"] = dtrEmployee["CONTRACT_ORG_VIEW_CON"];
                                        drOrder["POST_ORG_DEPT_VIEW_CON"] = dtrEmployee["CONTRACT_ORG_DEPT_VIEW_CON"];
                                        drOrder["POST_ORG_VIEW_SALARY"] = dtrEmployee["CONTRACT_ORG_VIEW_SALARY"];
                                        drOrder["POST_ORG_DEPT_VIEW_SALARY"] = dtrEmployee["CONTRACT_ORG_DEPT_VIEW_SALARY"];

                                        // WORKING_SHIFT_VALUE comes from the row when it is
                                        // non-empty, and otherwise from the search text box. If
                                        // both are empty, the field keeps whatever AddNew gave it.
                                        if (dtrEmployee["WORKING_SHIFT_VALUE"].ToString() != String.Empty)
                                            drOrder["WORKING_SHIFT_VALUE"] = dtrEmployee["WORKING_SHIFT_VALUE"].ToString();
                                        else if (this.searchText.Textbox.EditValue != null && this.searchText.Textbox.EditValue.ToString() != String.Empty)
                                            drOrder["WORKING_SHIFT_VALUE"] = this.searchText.Textbox.EditValue.ToString();

                                        // EndEdit commits the field changes to the row before
                                        // UpdateData writes it.
                                        drOrder.EndEdit();

                                        // The contract object's EMPLOYEE_ID is set to the current
                                        // employee before its data is saved.
                                        this.contract.EMPLOYEE_ID = EmployeeName;
                                        // DoEvents before and after SetCaption lets the wait
                                        // dialog repaint while this loop runs on the UI thread.
                                        Application.DoEvents();
                                        this.waitDialog.SetCaption(String.Concat(new String[7] { GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_UPDATE_CONTRACT", "FrmHr_Employee_Contract_Exp_View_EditList.msgTT_CONTRACT_TRAN_RECORD"), Resources.StringTable.Get(198350), numcount.ToString(), " ;", EmployeeName, " ;", EmployeeID }));
                                        Application.DoEvents();
                                        // Saving happens once per row. If a later row throws, the
                                        // rows already saved stay saved and the loop stops in the
                                        // catch below.
                                        this.contract.UpdateData();

                                        if (electronicContract.IsUseEContract == true)
                                        {
                                            if (GARRERIA.Base.Utilities.Functions.InListAbsolute(GARRERIAMain.UserInfo.OrganizationID, this.systemVarValue))
                                            {
                                                try
                                                {
                                                    // The e-contract content is built from the chosen
                                                    // template number and the new contract's number.
                                                    ContractNo = drOrder["CONTRACT_NO"].ToString();
                                                    DataLabourLAST = CreateEContractBinary(strTemplateEContractNo, ContractNo);

                                                    // The lookup uses the key pair CONTRACT_NO and
                                                    // EMPLOYEE_ID. A match is updated in place;
                                                    // otherwise a new e-contract row is added along with
                                                    // the generated content.
                                                    drLS4A = this.electronicContract.DataTable.Rows.Find(new object[] { drOrder["CONTRACT_NO"], drOrder["EMPLOYEE_ID"] });
                                                    if (drLS4A != null)
                                                    {
                                                        drLS4A["PERIOD_DATE"] = Convert.ToDateTime(drOrder["SIGN_DATE"]);
                                                        drLS4A["E_CONTRACT_NAME"] = drOrder["WORKING_SHIFT_VALUE"].ToString();
                                                        drLS4A["TEMPLATE_NO"] = dtrEmployee["TEMPLATE_NO"].ToString();
                                                        drLS4A["LAST_LABOUR_CONTRACT"] = strTemplateEContractNo;
                                                        drLS4A.EndEdit();
                                                    }
                                                    else
                                                    {
                                                        DataRow drConractEdit = this.electronicContract.AddNewEcontractByObject(drOrder, dtrEmployee["TEMPLATE_NO"].ToString(), strTemplateEContractNo, DataLabourLAST);
                                                    }
                                                    // Any exception in this e-contract step is
                                                    // swallowed. The contract saved above stands and the
                                                    // loop moves on to the next row.
                                                    this.electronicContract.UpdateData();
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // A non-empty strRes means at least one contract reached the save step.
                        if (strRes.Length > 0)
                        {
                            // The view is reloaded so it shows the saved contracts. The wait
                            // dialog is disposed before the messages so it cannot sit over them.
                            this.contractExpView.LoadData();
                            this.waitDialog.Hide();
                            this.waitDialog.Dispose();
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_UPDATE_CONTRACT_SUCCESS", "FrmHr_Employee_List.msgUpdateOrder"));
                            // The trailing characters are trimmed; for example, " ;E1; ;E2;"
                            // becomes " ;E1; ;E2", which is then passed to the print form as its
                            // filter.
                            strRes = strRes.Remove(strRes.Length - 1);
                            strResult = strResult.Remove(strResult.Length - 2);

                            // The second prompt repeats the count and lists the saved IDs. Yes
                            // opens the print form on the same contract object, filtered by
                            // strRes.
                            string[] names1 = new string[7];
                            names1[0] = GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_NOT_EMPLOYEE", Resources.StringTable.Get(1620969));
                            names1[1] = "U";
                            names1[2] = this.pendingRowIndex.ToString();
                            names1[3] = "V";
                            names1[4] = GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_List.msgAre_you_sure_to_contract_update_all", "FrmHr_Employee_List.msgUpdateOrder");
                            names1[5] = " ;  ; ";
                            names1[6] = strRes;
                            if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(names1)) == System.Windows.Forms.DialogResult.Yes)
                            {
                                FrmHr_Contract_Print frmPrint = new FrmHr_Contract_Print(GARRERIAMain, this.contract, string.Empty, strRes, System.DateTime.Today, true);
                                DialogResult dialogPrint = frmPrint.ShowDialog();
                            }
                            // OK is reported whether or not the user printed. For a form shown
                            // with ShowDialog, setting this also closes it.
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        else
                        {
                            // No row was saved, so the dialog is closed and an error is shown.
                            this.waitDialog.Hide();
                            this.waitDialog.Dispose();
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_NOT_UPDATE_CONTRACT_CANCEL", "FrmHr_Employee_List.msgUpdateOrder"));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while loading or saving stops the loop. The message names the
                        // last employee and SERVICE_CONTRACT_NO attempted, followed by the full
                        // exception text.
                        this.waitDialog.Hide();
                        this.waitDialog.Dispose();
                        string[] names2 = new string[6];
                        names2[0] = GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_ERR_CONTRACT", Resources.StringTable.Get(1615258));
                        names2[1] = GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_List.msgAre_you_sure_to_contract_update_all", "FrmHr_Employee_List.msgUpdateOrder");
                        names2[2] = "V";
                        names2[3] = EmployeeName;
                        names2[4] = " ;";
                        names2[5] = EmployeeID;
                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(names2));
                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                    }
                    // Returning here keeps the fallback messages below from also being shown after
                    // a save attempt.
                    return;
                }

                // Control reaches this point only when no row was eligible. With the flag on, rows
                // were ticked but none was approved, because the nothing-ticked case returned
                // earlier. With the flag off, nothing was ticked.
                if (this.systemFlagEnabled)
                {
                    if (Message.Length > 0)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_CONTRACT_NOTYET_APPROVED", Resources.StringTable.Get(1620405)) + Message);
                    }
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_NOT_UPDATE_CONTRACT", "FrmHr_Employee_List.msgUpdateOrder"));
                }
                else
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Contract_Exp_View_EditList.msgTT_NOT_UPDATE_CONTRACT", "FrmHr_Employee_List.msgUpdateOrder"));
            }
            catch (Exception ex)
            {
                // waitDialog may still be null, or left over from an earlier run, so it is checked
                // before being hidden. The exception is then handed to the application's exception
                // manager.
                if (this.waitDialog != null)
                {
                    this.waitDialog.Hide();
                }
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
