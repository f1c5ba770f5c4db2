/*
 * Lets a user capture an employee's fingerprint and asks whether to save when the form is closed.
 * The fingerprint handler reads two values from the first row of otherDetail.pHr_Other. It then
 * shows a picker dialog that chooses between a device and a sensor, and runs the matching capture
 * dialog. A confirmed capture writes the template and its update date back into pHr_Other without
 * saving. ConfirmAction is the step that can call SaveEmployee, and it sets detailOpened around
 * that save.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars.Alerter;


using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.TimeKeeping;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain : FrmBaseForm
    {
        /// <summary>
        /// Nothing happens unless otherDetail exists and pHr_Other holds at least one row.
        /// Cancelling any of the dialogs leaves the data unchanged.
        /// </summary>
        private void RegisterFingerprintClick(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (otherDetail != null)
                {
                    if (otherDetail.pHr_Other.DataTable.Rows.Count > 0)
                    {
                        // Only row 0 is read. The value passed on as employee_code comes from the
                        // FingerTemplateField column, and the device user id comes from
                        // Employee_Id_Finger.
                        string employee_code = otherDetail.pHr_Other.DataTable.Rows[0][FingerTemplateField].ToString();
                        string Employee_id_finger = otherDetail.pHr_Other.DataTable.Rows[0][_mHr_Employee.Employee_Id_Finger].ToString();
                        // The picker's Type_connect is read only after it closes with OK. Any
                        // other Type_connect value falls through both branches and does nothing.
                        FrmGet_Fingerprints frmConnectDevice = new FrmGet_Fingerprints(GARRERIAMain);
                        var result2 = frmConnectDevice.ShowDialog();
                        if (frmConnectDevice.DialogResult == DialogResult.OK)
                        {
                            if (frmConnectDevice.Type_connect==Dm_Connect_Type_Finger.Device)
                            {
                                FrmConnect_Device frmConnectDevice_ = new FrmConnect_Device(GARRERIAMain, employee_code, frmConnectDevice.Type_connect, "");
                                // Only the device path gets the fingerprint user id; the sensor
                                // dialog receives just the code.
                                frmConnectDevice_.User_finger = Employee_id_finger;
                                var result = frmConnectDevice_.ShowDialog();

                                // Kiểm tra có muón lưu lại dữ liệu ko, thì sau đó lưu lại dữ liệu
                                if (frmConnectDevice_.DialogResult == DialogResult.OK)
                                {
                                    // SetValue only stages the template and date in pHr_Other;
                                    // they reach storage only if the employee is saved later.
                                    otherDetail.pHr_Other.SetValue(FingerTemplateField, frmConnectDevice_.Finger_template);
                                    otherDetail.pHr_Other.SetValue(Date_update_finger_Field, frmConnectDevice_.Date_update_finger);
                                }
                            }
                            else if (frmConnectDevice.Type_connect == Dm_Connect_Type_Finger.Sensor)
                            {
                                // The sensor path writes to the same two fields as the device
                                // path, so a later save sees no difference between them.
                                FrmConnectSensor_V2 frmConnectSensor = new FrmConnectSensor_V2(GARRERIAMain, employee_code);
                                var result = frmConnectSensor.ShowDialog();
                                if (frmConnectSensor.DialogResult == DialogResult.OK)
                                {
                                    // Chưa thao tác lưu nên chỉ set dữ liệu ra bên ngoài
                                    otherDetail.pHr_Other.SetValue(FingerTemplateField, frmConnectSensor.Finger_template);
                                    otherDetail.pHr_Other.SetValue(Date_update_finger_Field, frmConnectSensor.Date_update_finger);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is shown to the user.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Hỏi người dùng có muốn lưu dữ liệu hay không khi thoát giao diện
        /// </summary>
        private void ConfirmAction(object sender, EventArgs e)
        {
            try
            {
                // Answering No skips saving and leaves detailOpened unchanged.
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(M_1_1_1_C.Ask_Save_When_Exit_Form, M_1_1_1_C.Ask_Save_When_Exit_Form)) == System.Windows.Forms.DialogResult.Yes)
                {
                    // detailOpened is set to true before SaveEmployee runs, so it already holds
                    // that value during the save.
                    this.detailOpened = true;
                    SaveEmployee();
                }
            }
            catch (GARRERIAException ex)
            {
                // If the save throws, the flag is reset so the form is not treated as having an
                // open detail.
                this.detailOpened = false;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex)
            {
                this.detailOpened = false;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                // Plain exceptions are wrapped so OnError always receives a GARRERIAException.
                OnError(new GARRERIAException(ex));
            }
        }

        /// <summary>
        /// Releases the designer's components container only on an explicit dispose, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form's disposal runs on both paths, including finalization.
            base.Dispose(disposing);
        }
    }
}
