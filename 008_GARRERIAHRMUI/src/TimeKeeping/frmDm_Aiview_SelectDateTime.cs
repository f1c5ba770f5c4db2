/*
 * Pulls face-recognition attendance events from one AiView device and writes them into the
 * check-in/out table through AiViewSDK. The constructor builds the SDK for the given device,
 * disables both date pickers and calls LoadData, which defaults the range to the current month.
 * Ticking the checkbox enables the pickers, and btn_Take_Click then sends the range as Unix
 * seconds; unticked, it sends empty bounds. In both cases the JSON reply is deserialized into
 * FaceLog objects and handed back to the same SDK instance to be stored. The "..." button fills
 * the employee code box from a selection dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV;
using GARRERIA.HRMUI.Common;
using Newtonsoft.Json;
using Resources;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmDm_Aiview_SelectDateTime : GARRERIAForm
    {
        #region Attributes
        /// <summary>
        /// Chứa thông tin môi trường hiện tại
        /// </summary>
        private GARRERIAMain _garreriaMain;

        /// <summary>
        /// AiView SDK dùng trên hệ thống
        /// </summary>
        private readonly AiViewSDK _aiViewSdk;

        /// <summary>
        /// Mã máy chấm công cần lấy dữ liệu
        /// </summary>
        private string _deviceId;

        /// <summary>
        /// Cho phép lấy giá trị mã máy chấm công ở form khác
        /// </summary>
        public FrmDm_Aiview_SelectDateTime(GARRERIAMain garreriaMain, string deviceID)
        {
            _deviceId = string.Empty;
            InitializeComponent();
            _garreriaMain = garreriaMain;
            _deviceId = deviceID;
            // The SDK is bound to the device id here, and the same id is passed again to
            // UpdateToCheckInOutTable when storing, so both calls refer to one device.
            _aiViewSdk = new AiViewSDK(_garreriaMain, deviceID, false);
            fdc_FromDate.Enabled = false;
            fdc_ToDate.Enabled = false;
            fcb_All.CheckBox.Checked = false;
            // Runs after InitializeComponent, because it writes into controls created there.
            LoadData();
        }
        #endregion

        #region LoadData

        /// <summary>
        /// Xử lý load dữ liệu
        /// </summary>
        private void LoadData()
        {
            DateTime fd;
            DateTime td;

            var now = DateTime.Now;

            // The default range is the whole current month: fd is day 1, and stepping one month
            // ahead and one day back gives the last day, e.g. the 28th in a 28-day month.
            fd = new DateTime(now.Year, now.Month, 1);
            fdc_FromDate.DateTime.EditValue = fd;
            td = fd.AddMonths(1).AddDays(-1);
            fdc_ToDate.DateTime.EditValue = td;
            // Starts at 1, the lowest value the numeric box allows (its range is 1 to 100000).
            ntxt_EmployeeID.NumericTextBox.EditValue = 1;
            txt_EmployeeCodeList.Textbox.EditValue = "";
        }

        #endregion

        #region Events

        private void btn_Take_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait dialog must be hidden on both the success and the exception path, which
                // is why both branches call WaitDialogHide.
                _garreriaMain.WaitDialogShow(@"Đang lấy dữ liệu từ máy AiView...", "", 0, 0);

                List<FaceLog> faceLogs;

                if (fcb_All.CheckBox.Checked)
                {
                    // Local midnight of the picked day is converted to UTC, and its distance from
                    // 1970-01-01 is taken in whole seconds, giving the Unix timestamp the SDK
                    // expects as a string.
                    var fd = (int)Convert
                        .ToDateTime(fdc_FromDate.DateTime.EditValue)
                        .ToUniversalTime()
                        .Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds;

                    // The end date goes through the same conversion. Its value comes from LoadData
                    // as the last day of the month, and it is moved to the last second of the
                    // picked day so events later on that day stay inside the range.
                    var td = (int)Convert
                        .ToDateTime(fdc_ToDate.DateTime.EditValue)
                        .Date.AddDays(1).AddSeconds(-1)
                        .ToUniversalTime()
                        .Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds;

                    faceLogs = JsonConvert
                        .DeserializeObject<List<FaceLog>>(_aiViewSdk.GetAllFaceEvent(
                            fd.ToString(),
                            td.ToString(),
                            this.txt_EmployeeCodeList.Textbox.EditValue.ToString(),
                            Convert.ToInt32(ntxt_EmployeeID.NumericTextBox.EditValue)));
                }
                else
                {
                    // Without the checkbox, both bounds go to the SDK as empty strings, so no date
                    // range is sent.
                    faceLogs = JsonConvert
                        .DeserializeObject<List<FaceLog>>(_aiViewSdk.GetAllFaceEvent(
                            "", "",
                            this.txt_EmployeeCodeList.Textbox.EditValue.ToString(),
                            Convert.ToInt32(ntxt_EmployeeID.NumericTextBox.EditValue)));
                }

                // Returns an empty string when there is nothing to report; any other text is
                // treated as an error message.
                var ms = _aiViewSdk.UpdateToCheckInOutTable(_garreriaMain, faceLogs, _deviceId, "Hệ thống");

                if (ms != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ms);
                    _garreriaMain.ExceptionManager.LogError(ms);
                }

                _garreriaMain.WaitDialogHide();
                // The result is set to OK before the info box and Close, so the caller sees OK
                // whenever this point is reached, even after an error message was shown above.
                DialogResult = DialogResult.OK;
                GARRERIAMessageBox.ShowInfoMessage("Xử lý xong");
                Close();
            }
            catch (Exception ex)
            {
                // On any exception the form stays open with no DialogResult set, so the user can
                // retry.
                _garreriaMain.WaitDialogHide();
                _garreriaMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Thoát form
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void btn_SelectEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                // The current code list is passed in so the selection dialog can start from it.
                var frm = new FrmSelectEmployeeTax(_garreriaMain,
                    DateTime.Now, DateTime.Now,
                    txt_EmployeeCodeList.Textbox.EditValue.ToString(),
                    true, "", "", "");
                var d = frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Replaces the box with the EmployeeCode column of every selected row, joined
                    // by commas, e.g. three rows give "A,B,C"; a cancelled dialog leaves the box
                    // unchanged.
                    txt_EmployeeCodeList.Textbox.EditValue =
                        string.Join(",", frm.TblResult.AsEnumerable()
                            .Select(x => x["EmployeeCode"].ToString()));
                }
            }
            catch (Exception ex)
            {
                _garreriaMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Thay đổi cho phép/không cho phép chọn thời gian lấy
        /// chấm công theo checkbox
        /// </summary>
        private void fcb_ToDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are enabled exactly while the box is ticked, matching the branch
            // btn_Take_Click takes, so dates only matter when they can be edited.
            if (fcb_All.CheckBox.Checked)
            {
                fdc_FromDate.Enabled = true;
                fdc_ToDate.Enabled = true;
            }
            else
            {
                fdc_FromDate.Enabled = false;
                fdc_ToDate.Enabled = false;
            }
        }
        #endregion

        #region Designer

        private IContainer components = null;
        private GARRERIADateCom fdc_FromDate;
        private GARRERIADateCom fdc_ToDate;
        private GARRERIATextCom txt_EmployeeCodeList;
        private GARRERIAButton btn_SelectEmployee;
        private GARRERIANumericCom ntxt_EmployeeID;
        private GARRERIAButton btn_Take;
        private GARRERIAButton btn_Close;
        private GARRERIACheckCom fcb_All;

        /// <summary>
        /// Frees the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the three button clicks and the checkbox change to their
        /// handlers; the two button images are loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDm_Aiview_SelectDateTime));
            this.fdc_FromDate = new GARRERIADateCom();
            this.fdc_ToDate = new GARRERIADateCom();
            this.txt_EmployeeCodeList = new GARRERIATextCom();
            this.btn_SelectEmployee = new GARRERIAButton();
            this.ntxt_EmployeeID = new GARRERIANumericCom();
            this.btn_Take = new GARRERIAButton();
            this.btn_Close = new GARRERIAButton();
            this.fcb_All = new GARRERIACheckCom();
            this.SuspendLayout();
            // 
            // fdc_FromDate
            // 
            this.fdc_FromDate.DisableBackColor = Color.WhiteSmoke;
            this.fdc_FromDate.HelpText = "";
            this.fdc_FromDate.IsChanged = false;
            this.fdc_FromDate.LabelText = "Từ ngày";
            this.fdc_FromDate.Location = new Point(12, 38);
            this.fdc_FromDate.Name = "fdc_FromDate";
            this.fdc_FromDate.Size = new Size(300, 20);
            this.fdc_FromDate.TabIndex = 1;
            this.fdc_FromDate.Text = "Từ ngày";
            // 
            // fdc_ToDate
            // 
            this.fdc_ToDate.DisableBackColor = Color.WhiteSmoke;
            this.fdc_ToDate.HelpText = "";
            this.fdc_ToDate.IsChanged = false;
            this.fdc_ToDate.LabelText = "Đến ngày";
            this.fdc_ToDate.Location = new Point(12, 64);
            this.fdc_ToDate.Name = "fdc_ToDate";
            this.fdc_ToDate.Size = new Size(300, 20);
            this.fdc_ToDate.TabIndex = 2;
            this.fdc_ToDate.Text = "Đến ngày";
            // 
            // txt_EmployeeCodeList
            // 
            this.txt_EmployeeCodeList.CharacterCasing = CharacterCasing.Normal;
            this.txt_EmployeeCodeList.DisableBackColor = Color.WhiteSmoke;
            this.txt_EmployeeCodeList.HelpText = "";
            this.txt_EmployeeCodeList.LabelText = "Danh sách nhân viên";
            this.txt_EmployeeCodeList.Location = new Point(12, 90);
            this.txt_EmployeeCodeList.Name = "txt_EmployeeCodeList";
            this.txt_EmployeeCodeList.Size = new Size(300, 20);
            this.txt_EmployeeCodeList.TabIndex = 3;
            this.txt_EmployeeCodeList.Text = "Danh sách nhân viên";
            // 
            // btn_SelectEmployee
            // 
            this.btn_SelectEmployee.Appearance.Options.UseTextOptions = true;
            this.btn_SelectEmployee.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_SelectEmployee.HelpText = "";
            this.btn_SelectEmployee.Location = new Point(318, 90);
            this.btn_SelectEmployee.Name = "btn_SelectEmployee";
            this.btn_SelectEmployee.Size = new Size(30, 20);
            this.btn_SelectEmployee.TabIndex = 4;
            this.btn_SelectEmployee.Text = "...";
            this.btn_SelectEmployee.Click += new EventHandler(this.btn_SelectEmployee_Click);
            // 
            // ntxt_EmployeeID
            // 
            this.ntxt_EmployeeID.HelpText = "";
            this.ntxt_EmployeeID.IsChanged = false;
            this.ntxt_EmployeeID.LabelText = "Mã nhân viên";
            this.ntxt_EmployeeID.Location = new Point(12, 116);
            this.ntxt_EmployeeID.Max = new decimal(new int[] { 100000, 0, 0, 0 });
            this.ntxt_EmployeeID.Min = new decimal(new int[] { 1, 0, 0, 0 });
            this.ntxt_EmployeeID.Name = "ntxt_EmployeeID";
            this.ntxt_EmployeeID.Size = new Size(300, 20);
            this.ntxt_EmployeeID.TabIndex = 5;
            this.ntxt_EmployeeID.Text = "Mã nhân viên";
            // 
            // btn_Take
            // 
            this.btn_Take.Appearance.Options.UseTextOptions = true;
            this.btn_Take.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Take.HelpText = "";
            this.btn_Take.Image = ((Image)(resources.GetObject("btn_Take.Image")));
            this.btn_Take.Location = new Point(152, 150);
            this.btn_Take.Name = "btn_Take";
            this.btn_Take.Size = new Size(95, 28);
            this.btn_Take.TabIndex = 6;
            this.btn_Take.Text = "Lấy dữ liệu";
            this.btn_Take.Click += new EventHandler(this.btn_Take_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Appearance.Options.UseTextOptions = true;
            this.btn_Close.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Close.HelpText = "";
            this.btn_Close.Image = ((Image)(resources.GetObject("btn_Close.Image")));
            this.btn_Close.Location = new Point(253, 150);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(95, 28);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "Thoát";
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            // 
            // fcb_All
            // 
            this.fcb_All.HelpText = "";
            this.fcb_All.LabelLenght = 100;
            this.fcb_All.LabelText = "Theo thời gian";
            this.fcb_All.Location = new Point(12, 12);
            this.fcb_All.Name = "fcb_All";
            this.fcb_All.Size = new Size(300, 20);
            this.fcb_All.TabIndex = 0;
            this.fcb_All.Text = "Theo thời gian";
            this.fcb_All.CheckedChanged += new EventHandler(this.fcb_ToDate_CheckedChanged);
            // 
            // FrmDm_Aiview_SelectDateTime
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 190);
            this.Controls.Add(this.fcb_All);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Take);
            this.Controls.Add(this.ntxt_EmployeeID);
            this.Controls.Add(this.btn_SelectEmployee);
            this.Controls.Add(this.txt_EmployeeCodeList);
            this.Controls.Add(this.fdc_ToDate);
            this.Controls.Add(this.fdc_FromDate);
            this.Name = "FrmDm_Aiview_SelectDateTime";
            this.Text = "Lấy dữ liệu chấm công AiView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
