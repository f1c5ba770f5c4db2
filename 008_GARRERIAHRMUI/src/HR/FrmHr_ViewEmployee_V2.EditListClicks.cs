/*
 * These handlers open HR sub-forms from the employee list, either modally or as separate windows.
 * After a modal dialog returns OK, some of them reload the shared employeeViewQuick data. Each
 * reload clears Refresh_Data and Check_Future first, then calls LoadData. The waitDialog field is
 * shared by these handlers: it is shown before slow work and hidden on success and in catch
 * blocks. The fingerprint handler reads the employee from the focused grid row, runs a capture
 * form, writes the result into Hr_Employee_Other and saves it.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareUI.Common;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        /// <summary>
        /// Opens the position-expiry edit dialog modally; the list is reloaded only when it closes
        /// with OK. Any exception hides the wait dialog if one exists and is passed to background
        /// handling rather than shown as a modal error.
        /// </summary>
        private void OnPositionExpViewEditClick(object sender, EventArgs e)
        {
            try
            {
                FrmHr_Employee_Position_Exp_View_Edit frm = new FrmHr_Employee_Position_Exp_View_Edit(GARRERIAMain, true);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    waitDialog = new WaitDialogForm("Bạn vui lòng đợi trong giây lát...", GARRERIAMain.ResourceManager.GetString("HRM_LOAD_DATA"), new System.Drawing.Size(300, 65));

                    // These two flags are cleared before every LoadData in this file's reload
                    // sequence; keep the three steps together if one of them changes.
                    employeeViewQuick.Refresh_Data = false;
                    employeeViewQuick.Check_Future = false;
                    employeeViewQuick.LoadData();

                    // The hide happens only after LoadData has returned, so the wait dialog covers
                    // the whole reload.
                    if (waitDialog != null) waitDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                if (waitDialog != null) waitDialog.Hide();
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        /// <summary>
        /// Same pattern as the position-expiry handler, but it opens the employee status edit
        /// dialog instead.
        /// </summary>
        private void OnStatusEditClick(object sender, EventArgs e)
        {
            try
            {
                FrmHr_Employee_Status_Edit frm = new FrmHr_Employee_Status_Edit(GARRERIAMain, true);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    waitDialog = new WaitDialogForm("Bạn vui lòng đợi trong giây lát...", GARRERIAMain.ResourceManager.GetString("HRM_LOAD_DATA"), new System.Drawing.Size(300, 65));

                    employeeViewQuick.Refresh_Data = false;
                    employeeViewQuick.Check_Future = false;
                    employeeViewQuick.LoadData();

                    if (waitDialog != null) waitDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                if (waitDialog != null) waitDialog.Hide();
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Shows the contract-expiry list as a separate window, so nothing is refreshed here. Only
        /// GARRERIAException is caught; other exceptions leave this handler.
        /// </summary>
        private void OnContractExpListClick(object sender, EventArgs e)
        {
            try
            {
                FrmHr_Employee_Contract_Exp_View_EditList frm = new FrmHr_Employee_Contract_Exp_View_EditList(GARRERIAMain);
                frm.Show();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void OnUpdateStartDateClick(object sender, EventArgs e)
        {
            try
            {
                // The start-date update runs on the quick view's data, and the success message is
                // shown only if it returns without throwing.
                employeeViewQuick.Update_Start_Date_Contract_Position();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("HRM_MSG_UPDATE_DATAOK"));
            }
            catch (Exception exp)
            {
                // The error text joins the localized failure message with the exception message.
                // The full exception is then shown as a second step.
                GARRERIAMessageBox.ShowErrorMessage(Functions.GetString(GARRERIAMain.MsgManager.Localize("HRM_MSG_UPDATE_DATA_FAIL"), "", exp.Message));
                GARRERIAMain.ExceptionManager.ShowException(exp);
            }
        }

        /// <summary>
        /// Opens the all-contracts list as a separate window, with the same narrow exception
        /// handling as the contract-expiry list.
        /// </summary>
        private void OnContractAllListClick(object sender, EventArgs e)
        {
            try
            {
                FrmHr_Employee_Contract_All_EditList frm = new FrmHr_Employee_Contract_All_EditList(GARRERIAMain);
                frm.Show();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Hiển thị giao diện thêm mới
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEmployeeEditClick(object sender, EventArgs e)
        {
            // The wait dialog is created before FrmHrMain is built so that it covers the form's
            // construction. It is hidden before ShowDialog so it does not sit over the modal form.
            waitDialog = new WaitDialogForm("Bạn vui lòng đợi trong giây lát...", GARRERIAMain.ResourceManager.GetString("HRM_LOAD_DATA"), new System.Drawing.Size(300, 65));
            try
            {
                FrmHrMain frm_Main = new FrmHrMain(GARRERIAMain);
                if (waitDialog != null) waitDialog.Hide();
                // The default organization must be set before the form is shown, so that new
                // employees start under it.
                frm_Main.ORGANIZATION_ID = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
                if (frm_Main.ShowDialog(this) == DialogResult.OK)
                {
                    // After a confirmed add, the employee update runs with an empty string and
                    // Is_Contract_Signed set to true. The list is then reloaded so that the check
                    // below sees the new rows in DataTable.
                    Hr_Employee_Infor.Update_EmployeeNow(GARRERIAMain, "", Is_Contract_Signed: true);

                    employeeViewQuick.Refresh_Data = false;
                    employeeViewQuick.Check_Future = false;
                    employeeViewQuick.LoadData();

                    string Key_Is_No_Vaccine=string.Empty;
                    // Runs the HR_ADD_EMPLOYEE form calculation against the freshly loaded
                    // DataTable. Key_Is_No_Vaccine is passed by ref so the check can fill it in.
                    bool kt_no_vaccine = Functions.CheckSysFormCalculation(GARRERIAMain, Name, null, employeeViewQuick.DataTable, SYS_FORM_CALCULATION.COLUMN_CAL.Name_Change, SYS_FORM_CALCULATION.COLUMN_CAL.Name_Check, ref Key_Is_No_Vaccine, (int)GARRERIA.Base.Utilities.GARRERIAEnums.SYS_FORM_CALCULATION.HR_ADD_EMPLOYEE);

                    try
                    {
                        // Is_open_detail comes from FrmHrMain and decides whether editing
                        // continues straight into the detail form for the employee just added.
                        if (frm_Main.Is_open_detail)
                        {
                            string EMPLOYEE_ID = frm_Main.EmployeeID;
                            string EMPLOYEE_FULLNAME = frm_Main.EmployeeName;

                            // The detail form works on a copy of the DataSet, so its edits do not
                            // touch employeeViewQuick's tables. The list only changes when it is
                            // reloaded after an OK result.
                            DataSet dsCopy = employeeViewQuick.DataSet.Copy();
                            FrmHrMain_EditDetail frm_Edit = new FrmHrMain_EditDetail(GARRERIAMain, this, dsCopy, EMPLOYEE_ID, order: frm_Main.Order);
                            frm_Edit.IsActivated = true;

                            // The original title is kept and put back after the dialog closes. The
                            // temporary title joins the HR label, the candidate-info label, the ID
                            // and the name, separated by dashes.
                            string oldText = frm_Edit.Text;
                            frm_Edit.Text = Functions.GetString(GARRERIAMain.ResourceManager.GetString("HRM_HR"), " - ", GARRERIAMain.ResourceManager.GetString("HRM_LBL_EMPLOYEE_CANDIDATE_INFOR"), " - ", EMPLOYEE_ID, " - ", EMPLOYEE_FULLNAME);

                            if (frm_Edit.ShowDialog(this) == DialogResult.OK) employeeViewQuick.LoadData();
                            frm_Edit.Text = oldText;
                        }
                    }
                    catch (GARRERIAException ex)
                    {
                        // These inner catches keep a failure in the detail step from reaching the
                        // outer handler. Unlike the list handlers above, they use ProcessException
                        // instead of background handling.
                        if (waitDialog != null) waitDialog.Hide();
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                    catch (Exception ex)
                    {
                        if (waitDialog != null) waitDialog.Hide();
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                if (waitDialog != null) waitDialog.Hide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Get fingerprints
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFingerprintEnrollClick(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, for example when nothing is
                // selected or a group row is focused, so the handler stops with a message.
                if (grid.ViewGrid.FocusedRowHandle < 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("IN_NOT_SELECT_RECORD"));
                    return;
                }
                // The TTCB_ID of the focused row selects the employee whose Hr_Employee_Other
                // record is loaded from this form's DataSet.
                string Hr_Employee_Id = grid.ViewGrid.GetFocusedDataRow()["TTCB_ID"].ToString();
                Hr_Employee_Other hr_Employee_Other = new Hr_Employee_Other(_GARRERIAMain: GARRERIAMain, DataSet, false, Hr_Employee_Id); ;
                if (hr_Employee_Other != null && hr_Employee_Other.DataTable.Rows.Count > 0)
                {
                    // KIOSK_ID from the first row is passed as the user id to both capture forms.
                    // TTCB_HOTEN is shown only by the device capture form.
                    string User_Id = hr_Employee_Other.DataTable.Rows[0]["KIOSK_ID"].ToString();
                    string EmployeeName = hr_Employee_Other.DataTable.Rows[0]["TTCB_HOTEN"].ToString();
                    FrmGet_Fingerprints frmTypeConnect = new FrmGet_Fingerprints(GARRERIAMain);
                    frmTypeConnect.ShowDialog();
                    if (frmTypeConnect.DialogResult == DialogResult.OK)
                    {
                        // Only the Device and Sensor connection types are handled; any other type
                        // writes nothing.
                        if (frmTypeConnect.Type_connect == Dm_Connect_Type_Finger.Device)
                        {
                            FrmConnect_Device frm = new FrmConnect_Device(GARRERIAMain, User_Id, frmTypeConnect.Type_connect);
                            frm.User_finger = EmployeeName;
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                // The template and its update date are written only when the
                                // capture form closes with OK.
                                hr_Employee_Other.SetValue("KIOSK_FINGER_PRINT_TEMPLATE", frm.Finger_template);
                                hr_Employee_Other.SetValue("KIOSK_UPDATE_FINGER", frm.Date_update_finger);
                            }
                        }
                        else if (frmTypeConnect.Type_connect == Dm_Connect_Type_Finger.Sensor)
                        {
                            FrmConnectSensor_V2 frm = new FrmConnectSensor_V2(GARRERIAMain, User_Id);
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                hr_Employee_Other.SetValue("KIOSK_FINGER_PRINT_TEMPLATE", frm.Finger_template);
                                hr_Employee_Other.SetValue("KIOSK_UPDATE_FINGER", frm.Date_update_finger);
                            }
                        }
                    }
                }
                // UpdateData runs after the branches, including when no row was found or no
                // capture was accepted.
                hr_Employee_Other.UpdateData();
                return;
            }
            catch (Exception exp)
            {
                // The error is shown through ToString, which includes the exception type and stack
                // trace and not just the message.
                GARRERIAMessageBox.ShowErrorMessage(exp.ToString());
            }
        }
    }
}
