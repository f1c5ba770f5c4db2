/*
 * Handles the settings dialog's actions: it saves option values into system variables, clears
 * database data and closes the form. The OK handler checks permission and may ask for confirmation
 * when two fields differ from their stored values. It then calls SaveSettings, which runs
 * ValidateRequiredFields first and then writes each control's value through
 * GARRERIAMain.SystemVars. Validation failures are thrown as GARRERIAException and reach the OK
 * handler's catch, which passes them to the exception manager and leaves the form open. The
 * clean-data handler asks for confirmation, checks that a code was entered and that the user is an
 * admin, then hands the work to CleanDataSQL.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Common
{
    public partial class FrmOption : FrmBaseForm
    {
        /// <summary>
        /// Luu lai gia tri All vao database
        /// </summary>
        private void SaveSettings()
        {
            // Runs before any write, so a failed check throws out of this method with nothing
            // stored.
            this.ValidateRequiredFields();
            // Each value is written in its own call, in this order. An exception partway, such as
            // ToString on a null EditValue, leaves the keys above already passed to SystemVars.
            this.GARRERIAMain.SystemVars.SetSystemVarString("MaCN", this.TextEntry01.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("TenCN", this.TextEntry02.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("ValueMapCustomerInOrder", this.TextEntry12.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("DiaChiCN", this.TextEntry03.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("MaSoThueCN", this.TextEntry04.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SoDienThoaiCN", this.TextEntry05.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("EmailCN", this.TextEntry06.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("WebCN", this.TextEntry07.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("GhiChu", this.TextEntry08.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("TenNganHang", this.TextEntry09.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("MauIn", this.ComboEntry02.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("NhomLS", this.ComboEntry01.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("DongMacDinh", this.ComboEntry03.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("GiaoDienPOS", this.ComboEntry04.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("ThongBaoIn", this.TextEntry10.Textbox.EditValue.ToString());
            // The check list's popup editor is cast to BaseEdit so its EditValue can be read and
            // stored as one string.
            this.GARRERIAMain.SystemVars.SetSystemVarString("IP_VNBotService", ((DevExpress.XtraEditors.BaseEdit)this.CheckListEntry01.PopupEdit).EditValue.ToString());
            // Check boxes go through SetSystemVarBool with their Checked state, so an unchecked
            // box stores false.
            this.GARRERIAMain.SystemVars.SetSystemVarBool("PromoReceipt", this.CheckEntry01.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarBool("AutoEmailAfterApproved", this.CheckEntry11.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarBool("IsUseSignType", this.CheckEntry09.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarBool("PrintReceipt_AutoOff", this.CheckEntry03.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarBool("HienThiPOS", this.CheckEntry04.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarBool("ReceiptOption", this.CheckEntry02.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarString("KeyMapCustomerInOrder", this.TextEntry11.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarBool("CheckStatusCOForm", this.CheckEntry05.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarBool("ShowInventory", this.CheckEntry08.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarBool("CheckBalanceForPrintSO", this.CheckEntry06.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarBool("CheckStauusOTP", this.CheckEntry07.CheckBox.Checked);
            // Convert.ToInt32 turns a null EditValue into 0 and rounds a fractional value to the
            // nearest integer, with ties going to the even one, so 2.5 is stored as 2.
            this.GARRERIAMain.SystemVars.SetSystemVarInt("NumberOfLastDataForPJ", Convert.ToInt32(this.UpDownEntry07.UpDown.EditValue));
            this.GARRERIAMain.SystemVars.SetSystemVarBool("EditVoucherAfterSign", this.CheckEntry10.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarString("KeyGroupCustomerInReport", this.TextEntry13.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("ValueGroupCustomerInReport", this.TextEntry14.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("FormatHoaDonXK", this.ComboBoxEntry02.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("FormatHoaDonNK", this.ComboBoxEntry01.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarInt("SoNgayGoiMau", Convert.ToInt32(this.UpDownOption2.UpDown.EditValue));
            this.GARRERIAMain.SystemVars.SetSystemVarInt("FlooringRqOfTrans", Convert.ToInt32(this.UpDownEntry03.UpDown.EditValue));
            this.GARRERIAMain.SystemVars.SetSystemVarInt("HourReportDaily", Convert.ToInt32(this.UpDownEntry01.UpDown.EditValue));
            this.GARRERIAMain.SystemVars.SetSystemVarInt("FlooringWaitSO", Convert.ToInt32(this.UpDownEntry05.UpDown.EditValue));
            this.GARRERIAMain.SystemVars.SetSystemVarInt("FlooringRqOfReport", Convert.ToInt32(this.UpDownEntry04.UpDown.EditValue));
            this.GARRERIAMain.SystemVars.SetSystemVarInt("FlooringContact", Convert.ToInt32(this.UpDownEntry06.UpDown.EditValue));
        }

        /// <summary>
        /// Kiểm tra thông tin trước khi thực thi
        /// </summary>
        private void ValidateRequiredFields()
        {
            // Checks run in this order and stop at the first empty field, which gets focus while
            // the exception carries its message. Because of Trim, a value of only spaces counts as
            // empty; a null EditValue would fail in ToString instead.
            if (this.TextEntry02.Textbox.EditValue.ToString().Trim() == string.Empty)
            {
                // The returned flag is not used; the call is made to put the cursor in the
                // offending field before the throw.
                bool focused = this.TextEntry02.Textbox.Focus();
                throw new GARRERIAException("Mã số thuế không được rỗng. ");
            }
            if (this.TextEntry12.Textbox.EditValue.ToString().Trim() == string.Empty)
            {
                bool focused = this.TextEntry12.Textbox.Focus();
                throw new GARRERIAException("Key Map trên Order không được rỗng. ");
            }
            if (this.TextEntry03.Textbox.EditValue.ToString().Trim() == string.Empty)
            {
                bool focused = this.TextEntry03.Textbox.Focus();
                throw new GARRERIAException("Value Map trên Order không được rỗng. ");
            }
            if (this.TextEntry04.Textbox.EditValue.ToString().Trim() == string.Empty)
            {
                bool focused = this.TextEntry04.Textbox.Focus();
                throw new GARRERIAException("Key nhóm trong Report không được rỗng. ");
            }
            if (this.TextEntry05.Textbox.EditValue.ToString().Trim() == string.Empty)
            {
                bool focused = this.TextEntry05.Textbox.Focus();
                throw new GARRERIAException("Value nhóm trong Report không được rỗng. ");
            }
            if (this.TextEntry09.Textbox.EditValue.ToString().Trim() == string.Empty)
            {
                bool focused = this.TextEntry09.Textbox.Focus();
                throw new GARRERIAException("Số điện thoại không được rỗng. ");
            }
        }

        /// <summary>
        /// Kiểm tra quyền trước khi lưu
        /// Thực hiện lưu lại giá trị
        /// </summary>
        private void OkButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Runs before anything is saved, so if it ends in an exception the catch below
                // handles it and nothing is written.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.OPTION, MIRORIAFunctionCollection.EXECU_OPTION, DataAction.ExecuteAction, "");
                // In demo mode the confirmation is skipped and the settings are saved directly.
                if (!this.GARRERIAMain.DEMO)
                {
                    // The prompt appears when the trimmed TextEntry02 or TextEntry09 text differs
                    // from the stored TenCN or TenNganHang value, the keys those two fields are
                    // saved to.
                    if (this.TextEntry02.Textbox.EditValue.ToString().Trim() != this.GARRERIAMain.SystemVars.GetSystemVar("TenCN").ToString() || this.TextEntry09.Textbox.EditValue.ToString().Trim() != this.GARRERIAMain.SystemVars.GetSystemVar("TenNganHang").ToString())
                    {
                        // Any answer other than Yes returns with the form still open and nothing
                        // saved.
                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("046")) != DialogResult.Yes)
                        {
                            return;
                        }
                        // Saves and closes here; the return keeps the shared save below from
                        // running a second time.
                        this.SaveSettings();
                        base.Close();
                        return;
                    }
                }
                // Reached in demo mode, or when neither compared field differs from its stored
                // value.
                this.SaveSettings();
                base.Close();
            }
            catch (Exception ex)
            {
                // Validation and permission exceptions also end here, so the form stays open for
                // correction.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Thoát khỏi form
        /// </summary>
        private void CancelButtonClick(object sender, EventArgs e)
        {
            // Closes without calling SaveSettings, so edits made in the controls are not written
            // to SystemVars.
            base.Close();
        }

        /// <summary>
        /// Kiểm tra quyền người dùng
        /// Thực hiện clean dữ liệu
        /// </summary>
        private void CleanDataButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Confirmation is asked before the code field and the user's rights are checked.
                if (GARRERIAMessageBox.ShowYesNoMessage("Bạn có muốn clean data trong cơ sở dữ liệu. Chú ý : sao lưu lại dữ liệu trước khi clean") != DialogResult.Yes)
                {
                    return;
                }
                // Null and empty both stop here with an error and focus on the code field. A code
                // of only spaces passes, since it is not trimmed.
                if (this.CleanCodeText.Textbox.EditValue == null || this.CleanCodeText.Textbox.EditValue.ToString() == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Chọn tên cơ sở dữ liệu");
                    bool focused = this.CleanCodeText.Focus();
                    return;
                }
                string cleanCode = this.CleanCodeText.Textbox.EditValue.ToString();
                string errorMessage = string.Empty;
                // Both conditions must hold: group ADMIN, and user ID ADMIN or LOCALADMIN. Every
                // other user falls through to the no-permission message.
                if (this.GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
                {
                    if (this.GARRERIAMain.UserInfo.UserID == "ADMIN" || this.GARRERIAMain.UserInfo.UserID == "LOCALADMIN")
                    {
                        // A wait dialog covers the call to CleanDataSQL.CleanData and is hidden as
                        // soon as that call returns.
                        base.GARRERIAMain.WaitDialogShow("", "", 0, 0);
                        bool cleaned = CleanDataSQL.CleanData(base.GARRERIAMain, cleanCode, out errorMessage);
                        base.GARRERIAMain.WaitDialogHide();
                        // The outcome is judged from errorMessage: any non-empty text is shown as
                        // an error, otherwise a success message is shown.
                        if (errorMessage != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(errorMessage);
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage("Clear thành công");
                        }
                        // Returning here skips the no-permission message below.
                        return;
                    }
                }
                GARRERIAMessageBox.ShowErrorMessage("Bạn không có quyền clear dữ liệu. ");
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Giải phóng bộ nhớ trước khi đóng form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true, meaning an explicit
            // dispose and not a finalizer.
            if (disposing)
            {
                IContainer container = this.components;
                if (container != null)
                {
                    container.Dispose();
                }
            }
            // Base disposal runs in both cases.
            base.Dispose(disposing);
        }
    }
}
