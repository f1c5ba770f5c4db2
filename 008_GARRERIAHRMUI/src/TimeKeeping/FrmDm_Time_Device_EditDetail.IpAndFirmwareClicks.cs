using System;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Form edit detail of Dm_Time_Device
    /// </summary>
    public partial class FrmDm_Time_Device_EditDetail : Base.Forms.FrmDataEditDetail
    {
        #region - Method -
        /// <summary>
        /// Asks for confirmation first; on No nothing is read or sent. Any exception from reading
        /// the controls or talking to the device is caught and shown as a message box.
        /// </summary>
        private void OnSetIpClick(object sender, EventArgs e)
        {
            try
            {
                //Khi nhấn vào nút Thiết lập Ip => Mở dialog xác nhận
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("03238", 
                   "Bạn có đồng ý thiết lập lại ip cho máy chấm công!"))
                    == DialogResult.Yes)
                {
                    // Nếu kết quả thỏa mãn Yes => Lấy giá trị từ text box đưa vào phương thức SetIP => gửi tin nhắn đến thiết bị để lưu giá trị ip mới
                    string _ipAddress = DeviceNameText.Textbox.EditValue.ToString().Trim();
                    // The gateway is read from RemarkText here but from DeviceTypeCombo in the
                    // firmware handler, so the two calls do not send the same fourth argument.
                    string _gateway = RemarkText.Textbox.EditValue.ToString().Trim();
                    //Kiểm tra có phải ip tĩnh hay không?
                    if (!Convert.ToBoolean(EnabledCheck.CheckBox.EditValue) || (string.IsNullOrEmpty(_ipAddress) || _ipAddress.Length < 7))
                    {
                        _ipAddress = MaskedAddressText.Textbox.EditValue.ToString().Trim();
                    }

                    // The mask is read from numPort as an integer; non-numeric text throws
                    // FormatException, and a null EditValue throws before conversion. Both are
                    // reported by the catch below.
                    int _mask = Convert.ToInt32(numPort.NumericTextBox.EditValue.ToString().Trim());

                    if (DeviceBusiness.SetIP(Convert.ToInt32(PrimaryUpDown.UpDown.EditValue), _ipAddress, _mask, _gateway))
                    {
                        // The device is disconnected only after a successful SetIP; on failure the
                        // connection is left as it was.
                        DeviceBusiness.DisConnectToDevice();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("03239",
                            "Thiết lập lại IP thành công!"
                            ));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("03240", "Lỗi thiết lập lại IP!"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        private void OnSetFirmwareClick(object sender, EventArgs e)
        {
            try
            {
                //Khi nhấn vào nút Thiết lập firmware => Mở dialog xác nhận
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("03241","Bạn có đồng ý thiết lập firmware cho máy chấm công!"))
                    == DialogResult.Yes)
                {
                    // Nếu kết quả thỏa mãn Yes => Lấy giá trị từ các điều khiển đưa vào phương thức SetFimware => gửi tin nhắn đến thiết bị để lưu thiết lập firmware
                    string _ipAddress = DeviceNameText.Textbox.EditValue.ToString().Trim();
                    // For firmware the fourth argument comes from the device-type combo; an empty
                    // selection throws on ToString and is reported by the catch.
                    string _gateway = DeviceTypeCombo.ComboBox.EditValue.ToString().Trim();
                    //Kiểm tra có phải ip tĩnh hay không?
                    if (!Convert.ToBoolean(EnabledCheck.CheckBox.EditValue) || (string.IsNullOrEmpty(_ipAddress) || _ipAddress.Length < 7))
                    {
                        _ipAddress = MaskedAddressText.Textbox.EditValue.ToString().Trim();
                    }

                    int _mask = Convert.ToInt32(numPort.NumericTextBox.EditValue.ToString().Trim());

                    if (DeviceBusiness.SetFimware(Convert.ToInt32(PrimaryUpDown.UpDown.EditValue), _ipAddress, _mask, _gateway))
                    {
                        // As with SetIP, disconnection happens only when SetFimware returns true.
                        DeviceBusiness.DisConnectToDevice();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("03242",
                            "Thiết lập lại firmware thành công!"
                            ));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("03243", "Lỗi thiết lập firmware!"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        private void OnSelectOrganizationClick(object sender, EventArgs e)
        {
            try
            {
                // Nếu giá trị mã là null => gán cho chuỗi giá trị rỗng => ngược lại lấy giá trị dử liệu mã đưa về dưới dạng chuỗi

                string _organizationCode;
                // A null code becomes an empty string so the selection dialog opens with nothing
                // preselected.
                if (NoteText.Textbox.EditValue == null)
                { _organizationCode = string.Empty; }
                else { _organizationCode = NoteText.Textbox.EditValue.ToString(); }

                // Khởi tạo đối tượng biểu mẫu đơn vị
                Base.Business.FrmDm_Hr_Organization_List _frmOrganizations_List =
                    new Base.Business.FrmDm_Hr_Organization_List(GARRERIAMain, true, _organizationCode,
                    DeviceBusiness.GetPrOrganizationFilter());

                //Mở biểu mẫu thông tin đơn vị
                if (_frmOrganizations_List.ShowDialog(this) == DialogResult.OK)
                {
                    // Nếu kết quả biểu mẫu đóng giá trị là OK => lưu giá trị kiểu chuỗi mã đơn vị kết quả vào điều khiển văn bản
                    NoteText.Textbox.EditValue = _frmOrganizations_List.Pr_Organizaiton_List;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to the exception manager rather than straight to a message box,
                // unlike the two device handlers.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #region - Event -

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when called from Dispose(), never from the finalizer.
            if (disposing)
            {
                if (Components != null) { Components.Dispose(); }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
