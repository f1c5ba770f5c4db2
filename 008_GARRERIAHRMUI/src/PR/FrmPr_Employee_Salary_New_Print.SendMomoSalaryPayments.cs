/*
 * Pays out salary through the Momo e-wallet for each row of a payroll table, writes a per-row
 * transfer status and message, and copies them back onto the matching rows of SalaryNewDay.
 * SendMomoSalaryPayments loads the partner settings, builds one signed ToWallet request per
 * eligible row and sends it through MomoPayment.SendPaymentToMomo. RecordMomoFailure is the shared
 * failure path: it marks the row and appends the employee to the string responses and to the form
 * field ListEmployeeError. After the loop, every employee in responses is shown in a summary
 * dialog.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Ixvilia_Econtract;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.HRM;
using DevExpress.Utils;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        #region Functions
        /// <summary>
        /// Sends one e-wallet transfer per row of dtData and records each outcome in the added
        /// columns "trasfer_status" and "transfer_message", then copies them onto the matching
        /// SalaryNewDay rows. It returns false when no wallet settings are loaded. An
        /// unexpected exception is logged and returns false.
        /// </summary>
        private bool SendMomoSalaryPayments(System.Data.DataTable dtData)
        {
            // The dialog is created outside the try, so the success path, the missing-settings
            // path and the catch each have to hide and dispose it.
            WaitDialogForm waitDialogForm = new WaitDialogForm("Message.Xử_lý_dữ_liệu,_xin_cho_trong_giây_lát...", GARRERIAMain.ResourceManager.GetString("Form.Pr_Employee_Salary_New_Print.XuLy"), new Size(300, 50));
            try
            {
                string EmployeeID = string.Empty, EmployeeCode = string.Empty;
                string responses = string.Empty, EWalletPhone = string.Empty, EWalletPhoneSalaryAdvance = string.Empty;
                // requestCode takes the year of today's date once, before the loop, so every
                // orderId in one run shares the same four-digit prefix even though date is reused
                // for other values later.
                DateTime date = System.DateTime.Today;
                string requestCode = date.ToString("yyyy");
                EWalletPhone = string.Empty;
                EWalletPhoneSalaryAdvance = string.Empty;
                // Only {month} is replaced further down. Successful rows carry this salary
                // template as their status and failed or skipped rows carry the advance template,
                // so the status text tells the two outcomes apart.
                string transferMethodSalary = GARRERIAMain.ResourceManager.GetLocalizedText("Transfer_transferbymomoSalary", "Thanh toán lương THÁNG {month} bằng ví điện tử Momo tại {partnername}.");
                string transferMethodSalaryAdvance = GARRERIAMain.ResourceManager.GetLocalizedText("Transfer_transferbymomoSalaryadvance", "Thanh toán lương tạm ứng bằng ví điện tử Momo tại {partnername}.");
                double SalaryAmount = 0;
                Hr_Bussiness_Api bussinessApi = new Hr_Bussiness_Api(GARRERIAMain);
                // LoadDataMomo fills bussinessApi.DataTable with the partner settings. An empty
                // table sends control to the else branch, which shows an error and returns false
                // without touching dtData.
                bussinessApi.LoadDataMomo();
                if (bussinessApi.DataTable.Rows.Count > 0)
                {
                    MomoPayment momoPayment = new GARRERIA.ShareBusiness.Momo.MomoPayment(bussinessApi.GetValue("hrm_api_uri").ToString());
                    momoPayment.PrivateKeyData = bussinessApi.GetValue("hrm_partner_secretkey").ToString();
                    momoPayment.PublicKeyData = bussinessApi.GetValue("hrm_partner_accesskey").ToString();
                    momoPayment.PublicKeyDataPartner = bussinessApi.GetValue("hrm_momo_publickey").ToString();
                    // The passphrase is read through Functions.Decrypt, while every other setting
                    // is used exactly as read.
                    momoPayment.Passphrase = Functions.Decrypt(bussinessApi.GetValue("hrm_partner_passphrase").ToString());
                    momoPayment.PartnerCode = bussinessApi.GetValue("hrm_partner_code").ToString();
                    momoPayment.PartnerName = bussinessApi.GetValue("hrm_partner_name").ToString();
                    momoPayment.accessKey = bussinessApi.GetValue("hrm_partner_accesskey").ToString();
                    momoPayment.secretkey = bussinessApi.GetValue("hrm_partner_secretkey").ToString();
                    // A column is added only when it is missing, and existing columns are reused,
                    // so a repeated call overwrites each row's status and message in place.
                    if (!dtData.Columns.Contains("trasfer_status"))
                    {
                        System.Data.DataColumn trasfer_status = new DataColumn("trasfer_status", Type.GetType("System.String"));
                        trasfer_status.DefaultValue = string.Empty;
                        dtData.Columns.Add(trasfer_status);
                    }
                    if (!dtData.Columns.Contains("transfer_message"))
                    {
                        System.Data.DataColumn trasfer_status = new DataColumn("transfer_message", Type.GetType("System.String"));
                        trasfer_status.DefaultValue = string.Empty;
                        dtData.Columns.Add(trasfer_status);
                    }
                    // Each row is settled inside the loop: it either goes through a transfer
                    // attempt and reaches continue, or it falls through to the invalid-data status
                    // at the bottom.
                    foreach (DataRow dr in dtData.Rows)
                    {
                        EmployeeID = dr["pr_employee_id"].ToString();
                        EmployeeCode = dr["pr_employee_code"].ToString();
                        string employeePhone = dr["pr_employee_ewallet_phone"].ToString();
                        EWalletPhone = dr["pr_employee_ewallet_phone"].ToString();
                        EWalletPhoneSalaryAdvance = dr["pr_employee_ewallet_phone_salaryadvance"].ToString();
                        string transferMonth = string.Empty;
                        SalaryAmount = 0;
                        // A salary_month that cannot be converted, or a salary_amount that is not
                        // numeric, leaves the amount at 0. The row then falls through to the
                        // "no payment information or invalid data" status.
                        try
                        {
                            date = System.Convert.ToDateTime(dr["salary_month"]);
                            transferMonth = date.ToString("MM/yyyy");
                            SalaryAmount = System.Convert.ToDouble(dr["salary_amount"]);
                        }
                        catch { }

                        waitDialogForm.SetCaption(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Message.Chuyển_lương_cho_nhân_viên_<employeename>", "Chuyển lương cho nhân viên {employeename}({employeecode})."), EmployeeID, " - ", EmployeeCode));
                        // A transfer is attempted only when the row has both a salary wallet phone
                        // and a salary-advance wallet phone. The request itself targets only
                        // EWalletPhone.
                        if (EWalletPhone != string.Empty && EWalletPhoneSalaryAdvance != string.Empty)
                        {
                            // The amount must be strictly positive, so zero, negative and
                            // unconvertible amounts all fall through to the invalid-data status.
                            if (SalaryAmount > 0)
                            {
                                // The amount was already converted in the try above, so this
                                // second read yields the same value.
                                SalaryAmount = System.Convert.ToDouble(dr["salary_amount"]);
                                try
                                {
                                    #region Thanh toán lương kỳ 1
                                    date = System.DateTime.Now;
                                    // The requestId is the current time as HHmmssff. At
                                    // 14:05:09.37 it is "14050937", and orderIDSalary becomes the
                                    // four-digit year followed by those eight digits, twelve
                                    // characters in all. Two rows sent within the same hundredth
                                    // of a second would get the same ids.
                                    string reques_id = date.ToString("HHmmssff");
                                    string urlResult = string.Empty;
                                    // CREATE SALARY
                                    string orderIDSalary = requestCode + reques_id;
                                    // The wallet id is wrapped as JSON and RSA-encrypted with
                                    // Momo's public key. The encrypted text is sent as
                                    // disbursementMethod and also goes into the signed string.
                                    string infoWalletSalary = JsonConvert.SerializeObject(new ShareBusiness.Momo.WalletInfo { walletId = EWalletPhone });

                                    string encryptInfoWalletSalary = Functions.EncryptRSA(infoWalletSalary, momoPayment.PublicKeyDataPartner);

                                    string orderInfoSalary = transferMethodSalary.Replace("{month}", transferMonth);
                                    string extraDataSalary = string.Empty;

                                    string stringSal = Newtonsoft.Json.JsonConvert.SerializeObject(new ShareBusiness.Momo.PaymentMomoV2
                                    {
                                        partnerCode = momoPayment.PartnerCode,
                                        orderId = orderIDSalary,
                                        partnerName = momoPayment.PartnerName,
                                        storeId = momoPayment.PartnerCode,
                                        ipnUrl = "https://example.vn",
                                        requestType = GARRERIA.ShareBusiness.Momo.RequestType.ToWallet,
                                        amount = (long)SalaryAmount,
                                        lang = "vi",
                                        autoCapture = true,
                                        disbursementMethod = encryptInfoWalletSalary,
                                        orderInfo = orderInfoSalary,
                                        requestId = reques_id,
                                        extraData = extraDataSalary,
                                        signature = GARRERIA.Base.Utilities.Functions.HmacSHA256(string.Concat(new string[] {
                                                                                        "accessKey", momoPayment.accessKey,
                                                                                        "amount", SalaryAmount.ToString(),
                                                                                        "disbursementMethod", encryptInfoWalletSalary,
                                                                                        "extraData", extraDataSalary,
                                                                                        "orderId", orderIDSalary,
                                                                                        "orderInfo", orderInfoSalary,
                                                                                        "partnerCode", momoPayment.PartnerCode,
                                                                                        "requestId", reques_id,
                                                                                        "requestType", GARRERIA.ShareBusiness.Momo.RequestType.ToWallet }), momoPayment.secretkey),
                                    });
                                    string data = stringSal;
                                    try
                                    {
                                        // A send failure leaves urlResult empty. The row gets the
                                        // error text and is added to the failure list.
                                        urlResult = GARRERIA.ShareBusiness.Momo.MomoPayment.SendPaymentToMomo(data, momoPayment);
                                    }
                                    catch (Exception exSend)
                                    {
                                        RecordMomoFailure(dr, transferMethodSalaryAdvance, exSend.Message, EmployeeID, EmployeeCode, EWalletPhone, ref responses);
                                    }
                                    Dictionary<string, object> valuebody;
                                    // Only a non-empty response is parsed. After a send exception
                                    // urlResult is still empty, so the row keeps the failure
                                    // recorded in the catch.
                                    if (urlResult.Length > 0)
                                    {
                                        valuebody = new Dictionary<string, object>();
                                        // The response body is read as a flat JSON object, and
                                        // errorCode is converted to an integer through its string
                                        // form.
                                        valuebody = JsonConvert.DeserializeObject<Dictionary<string, object>>(urlResult);
                                        // Error code 0 means success. The row's status is set to
                                        // the salary template and the message to the returned
                                        // message. A response without errorCode or message throws,
                                        // and the catch below records the row as failed.
                                        if (System.Convert.ToInt32(valuebody["errorCode"].ToString()) == 0)
                                        {
                                            dr["trasfer_status"] = transferMethodSalary;
                                            dr["transfer_message"] = valuebody["message"].ToString();
                                        }
                                        else
                                        {
                                            dr["trasfer_status"] = transferMethodSalaryAdvance;
                                            // A failed response stores its message as "errorCode.
                                            // message", for example "1001. <message>".
                                            dr["transfer_message"] = string.Format("{0}. {1}", valuebody["errorCode"].ToString(), valuebody["message"].ToString());
                                            // This repeats RecordMomoFailure inline. responses
                                            // holds entries of "id~code~phone" joined by "#$#",
                                            // such as "12~A12~p1#$#15~A15~p2", and
                                            // ListEmployeeError holds the ids joined by "_", such
                                            // as "12_15".
                                            if (responses.Length == 0)
                                            {
                                                responses = string.Format(@"{0}~{1}~{2}", EmployeeID, EmployeeCode, EWalletPhone);
                                            }
                                            else
                                            {
                                                responses = string.Format(@"{0}#$#{1}~{2}~{3}", responses, EmployeeID, EmployeeCode, EWalletPhone);
                                            }
                                            if (ListEmployeeError.Length == 0)
                                            {
                                                ListEmployeeError = EmployeeID;
                                            }
                                            else
                                            {
                                                ListEmployeeError = string.Format("{0}_{1}", ListEmployeeError, EmployeeID);
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                catch (Exception exRow)
                                {
                                    // A row-level exception, including a missing errorCode or
                                    // message key or a malformed response, is recorded as a
                                    // failure for that row only, and the loop goes on to the next
                                    // employee.
                                    RecordMomoFailure(dr, transferMethodSalaryAdvance, exRow.Message, EmployeeID, EmployeeCode, EWalletPhone, ref responses);
                                }
                                dr.EndEdit();
                                // Rows that went through a transfer attempt skip the invalid-data
                                // status below, even when the attempt failed.
                                continue;
                            }
                        }
                        // This is reached by rows with a missing wallet phone or a non-positive or
                        // unreadable amount. Such rows are marked with the advance template and a
                        // localized invalid-data message. They are not added to responses or
                        // ListEmployeeError, so they do not appear in the failure dialog.
                        dr["trasfer_status"] = transferMethodSalaryAdvance;
                        dr["transfer_message"] = GARRERIAMain.ResourceManager.GetLocalizedText("Message.Không_có_thông_tin_thanh_toán_hoặc_dữ_liệu_không_hợp_lệ", "Không có thông tin thanh toán hoặc dữ liệu không hợp lệ");
                        dr.EndEdit();
                    }
                }
                else
                {
                    // The wait dialog is closed before the error box, so it does not stay on
                    // screen behind the message.
                    if (waitDialogForm != null)
                    {
                        waitDialogForm.Hide();
                        waitDialogForm.Dispose();
                    }
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Message/Pr_Employee_Salary_New_Print_MomoSettingNotFound"));
                    return false;
                }
                if (waitDialogForm != null)
                {
                    waitDialogForm.Hide();
                    waitDialogForm.Dispose();
                }
                // The SalaryNewDay column names come from localized resources. A lookup that
                // throws or returns an empty string falls back to "EWalletName" and "Description",
                // so the copy below always has a column name to use.
                string ColTransferStatus = "EWalletName"; string ColTransferMessage = "Description";
                try { ColTransferStatus = GARRERIAMain.ResourceManager.GetLocalizedText("BusinessApi.SalaryAdvanceRequest.EWalletName", "EWalletName"); }
                catch { ColTransferStatus = "EWalletName"; }
                try { ColTransferMessage = GARRERIAMain.ResourceManager.GetLocalizedText("BusinessApi.SalaryAdvanceRequest.Description", "Description"); }
                catch { ColTransferMessage = "Description"; }
                if (ColTransferStatus.Length == 0)
                {
                    ColTransferStatus = "EWalletName";
                }
                if (ColTransferMessage.Length == 0)
                {
                    ColTransferMessage = "Description";
                }
                foreach (DataRow item in dtData.Rows)
                {
                    // Deleted rows are skipped because reading their field values would throw.
                    if (item.RowState != DataRowState.Deleted)
                    {
                        // Find looks the row up by the primary key of SalaryNewDay.DataTable,
                        // which must be three columns in the order employee id, salary id, salary
                        // month. A table without a primary key, or with a key of a different
                        // length, makes Find throw, and the outer catch then returns false.
                        DataRow drCashAdvance = SalaryNewDay.DataTable.Rows.Find(new object[] { item["pr_employee_id"], item["pr_employee_salary_id"], item["salary_month"] });
                        // Payroll rows with no matching SalaryNewDay row are skipped silently, and
                        // their status stays only in dtData.
                        if (drCashAdvance != null)
                        {
                            drCashAdvance[ColTransferStatus] = item["trasfer_status"].ToString();
                            drCashAdvance[ColTransferMessage] = item["transfer_message"].ToString();
                            drCashAdvance.EndEdit();
                        }
                    }

                }
                // This info message is always shown after the loop. The failure dialog appears as
                // well only when at least one transfer failed.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Message/Pr_Cash_Advance_Request_Edit_ClickSend"));
                // The failure dialog receives the raw responses string and splits it into one
                // entry per failed employee.
                if (responses.Length > 0)
                {
                    GARRERIAMessageBox_Send_PayRoll_Info frm_message = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetString("SystemForm.Pr_Cash_Advance_Request_Edit.TransferCashAdvanceInfo"), responses);
                    System.Windows.Forms.DialogResult rs = frm_message.ShowDialog();
                }
                return true;
            }
            catch (Exception ex)
            {
                if (waitDialogForm != null)
                {
                    waitDialogForm.Hide();
                    waitDialogForm.Dispose();
                }
                // Everything that escapes the per-row handlers ends here, including failures in
                // loading settings, decrypting the passphrase and the SalaryNewDay lookup.
                ExceptionManager.SaveLogError("SendPaymentTransferToFinancesystem", ex);
                // The exception is logged under "SendPaymentTransferToFinancesystem" and the
                // method returns false. Rows already processed keep their statuses, but
                // nothing is copied to SalaryNewDay.
                return false;
            }
        }

        /// <summary>
        /// Marks a failed row with the given status and message, then appends the employee to both
        /// failure lists in the same formats used inline in SendMomoSalaryPayments. responses is
        /// passed by ref, so the caller's string grows with each failure. ListEmployeeError is a
        /// form field, so its entries build up across calls unless something else clears it.
        /// </summary>
        private void RecordMomoFailure(DataRow dr, string status, string message, string employeeID, string employeeCode, string phone, ref string responses)
        {
            dr["trasfer_status"] = status;
            dr["transfer_message"] = message;
            // The first failure starts the list with no separator, and each later one is prefixed
            // with "#$#". An empty string on entry therefore yields "id~code~phone".
            responses = responses.Length == 0 ? string.Format(@"{0}~{1}~{2}", employeeID, employeeCode, phone) : string.Format(@"{0}#$#{1}~{2}~{3}", responses, employeeID, employeeCode, phone);
            // ListEmployeeError uses a different separator, "_", and records only the employee id,
            // without the code or phone.
            ListEmployeeError = ListEmployeeError.Length == 0 ? employeeID : string.Format("{0}_{1}", ListEmployeeError, employeeID);
        }
        #endregion
    }
}
