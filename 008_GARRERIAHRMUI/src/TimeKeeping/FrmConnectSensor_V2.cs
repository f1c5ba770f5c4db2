/*
 * Lets a user review and edit fingerprint data for ten fingers and hands back one delimited
 * string. The two-argument constructor tags each finger picture box with a code from 0 to 9 and
 * parses the incoming string with ProcessFingerData. That fills ten flag-and-data pairs keyed by
 * the same codes. Clicking a finger sets fingerCode and checkError, which the input and delete
 * buttons then read. On the Yes path of the close prompt, UpdateData joins the ten data strings
 * back into fingerTemplate, read through Finger_template, in fixed code order. The form closes
 * through its buttons.
 */
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// The finger code 0 to 9 is the single key shared by the picture box Tag values, the two-digit
    /// prefixes in the stored string, the switch cases and the per-finger flag and data fields.
    /// Changing one mapping means changing all of them together.
    /// </summary>
    public class FrmConnectSensor_V2 : FrmBaseForm
    {
        /// <summary>
        /// Delegate dùng cho treading
        /// </summary>
        /// <param name="text"></param>
        private delegate void TextUpdateDelegate(string text);

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón cái trải tay phải hay không
        /// </summary>
        private bool isGettingRightHandThumb;

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón tay trỏ tay phải hay không
        /// </summary>
        private bool isGettingRightHandIndex;

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón tay giữa tay phải hay không
        /// </summary>
        private bool isGettingRightHandMid;

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón tay áp út tay phải hay không
        /// </summary>
        private bool isGettingRightHandRing;

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón tay út tay phải hay không
        /// </summary>
        private bool isGettingRightHandSmall;

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón cái trải tay trái hay không
        /// </summary>
        private bool isGettingLeftHandThumb;

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón tay trỏ tay trái hay không
        /// </summary>
        private bool isGettingLeftHandIndex;

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón tay giữa tay trái hây không
        /// </summary>
        private bool isGettingLeftHandMid;

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón tay áp út tay trái hay không
        /// </summary>
        private bool isGettingLeftHandRing;

        /// <summary>
        /// Cờ kiểm tra có lấy được vân tay ngón tay út tay trái hay không
        /// </summary>
        private bool isGettingLeftHandSmall;

        /// <summary>
        /// Set to true by PtbFingerUnits_Click when the selected finger already has data, and to
        /// false when it has none. BtnInputFinger_Click reads it to ask again before re-capturing.
        /// BtnDatabaseScan_Click resets it after clearing the finger.
        /// </summary>
        private bool checkError;

        /// <summary>
        /// Lưu dữ liệu hình ảnh của vân tay
        /// </summary>
        private byte[] byteFingerImages;

        private int currentFingerCode;

        /// <summary>
        /// Lưu GARRERIAMain
        /// </summary>
        private GARRERIAMain garreria;

        /// <summary>
        /// Lưu cờ kiểm tra có kết nối được máy hay không
        /// </summary>
        private bool isConnected;

        /// <summary>
        /// Lưu dữ liệu Dataset
        /// </summary>
        private DataSet dsData;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private GARRERIAGroupBox grpAction;
        private GARRERIAButton btnClose;
        /// <summary>
        /// Written only through ChangeError, which marshals the call onto the UI thread when
        /// needed.
        /// </summary>
        private GARRERIATextCom lblError;
        /// <summary>
        /// Written only through ChangeStatusBar, which marshals the call onto the UI thread when
        /// needed.
        /// </summary>
        private GARRERIATextCom lblstatus;
        private GARRERIAGroupBox grpFinger;
        private PictureBox ptbFingerImages;
        private GARRERIAGroupBox grpInfo;
        /// <summary>
        /// The ten finger picture boxes all share the PtbFingerUnits_Click handler. They are told
        /// apart only by the integer Tag that the two-argument constructor assigns.
        /// </summary>
        private PictureBox ptbLeftHandRing;
        private PictureBox ptbLeftHandSmall;
        private PictureBox ptbRightHandMid;
        private PictureBox ptbRightHandIndex;
        private PictureBox ptbRightHandRing;
        private PictureBox ptbRightHandSmall;
        private PictureBox ptbLeftHandThumb;
        private PictureBox ptbLeftHandIndex;
        private PictureBox ptbLeftHandMid;
        private PictureBox ptbRightHandThumb;
        private GARRERIAShadowPanel pnlFinger;
        private GARRERIAButton btnConnect;
        private GARRERIAButton btnInputFinger;
        private GARRERIAButton btnCancelInput;
        private GARRERIAButton btnDatabaseScan;
        private GARRERIATextCom txtFingerSN1;
        private GARRERIATextCom txtFingerSN2;
        /// <summary>
        /// Both radio buttons are disabled in the two-argument constructor, and rdFingerSN1 is
        /// checked there.
        /// </summary>
        private GARRERIARadioButton rdFingerSN1;
        private GARRERIARadioButton rdFingerSN2;

        /// <summary>
        /// lưu dữ liệu vân tay ngón cái phải
        /// </summary>
        private string rightHandThumb = string.Empty;

        /// <summary>
        /// lưu dữ liệu vân tay ngón trỏ phải
        /// </summary>
        private string rightHandIndex = string.Empty;

        /// <summary>
        /// lưu dữ liệu vân tay ngón giữa phải
        /// </summary>
        private string rightHandMid = string.Empty;

        /// <summary>
        /// lưu dữ liệu vân tay ngón áp út phải
        /// </summary>
        private string rightHandRing = string.Empty;

        /// <summary>
        /// lưu dữ liệu vân tay ngón út phải
        /// </summary>
        private string rightHandSmall = string.Empty;

        /// <summary>
        /// lưu dữ liệu vân tay ngón cái trái
        /// </summary>
        private string leftHandThumb = string.Empty;

        /// <summary>
        /// lưu dữ liệu vân tay ngón trỏ trái
        /// </summary>
        private string leftHandIndex = string.Empty;

        /// <summary>
        /// lưu dữ liệu vân tay ngón giữa trái
        /// </summary>
        private string leftHandMid = string.Empty;

        /// <summary>
        /// lưu dữ liệu vân tay ngón áp út trái
        /// </summary>
        private string leftHandRing = string.Empty;

        /// <summary>
        /// lưu dữ liệu vân tay ngón út trái
        /// </summary>
        private string leftHandSmall = string.Empty;

        /// <summary>
        /// Lưu ngón đang thao tác
        /// </summary>
        private int fingerCode = int.MinValue;

        /// <summary>
        /// lưu dữ liệu vân tay
        /// </summary>
        private string fingerTemplate = string.Empty;

        /// <summary>
        /// The local array in ProcessFingerData has the same name and hides this field inside that
        /// method.
        /// </summary>
        private string fingerData = string.Empty;
        private int iMachineNumber = int.MinValue;
        private int idwErrorCode = int.MinValue;
        /// <summary>
        /// Starts as today's date and is replaced with server time only when the user saves in
        /// CancelButtonProcess.
        /// </summary>
        private DateTime dateupdatefinger = DateTime.Today;
        private string user = string.Empty;
        /// <summary>
        /// Nothing in this form reads or writes this value except the User_finger property.
        /// </summary>
        private string userfinger = string.Empty;
        private string ipaddress = string.Empty;

        /// <summary>
        /// Builds only the controls. Tags, parsed finger data, the dataset and garreria are set
        /// only by the two-argument constructor, and the handlers depend on that setup.
        /// </summary>
        public FrmConnectSensor_V2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first because every following line touches controls it
        /// creates. _finger_template must not be null, because ProcessFingerData calls ToString on
        /// it.
        /// </summary>
        public FrmConnectSensor_V2(GARRERIAMain _garreriaMain, string _finger_template)
        {
            InitializeComponent();
            garreria = _garreriaMain;
            rdFingerSN1.Enabled = false;
            rdFingerSN2.Enabled = false;
            // Codes 0 to 4 are the right thumb through the right little finger, and 5 to 9 the
            // left thumb through the left little finger. These are the same numbers used as the
            // two-digit prefixes that ProcessFingerData reads and UpdateData writes.
            ptbRightHandThumb.Tag = 0;
            ptbRightHandIndex.Tag = 1;
            ptbRightHandMid.Tag = 2;
            ptbRightHandRing.Tag = 3;
            ptbRightHandSmall.Tag = 4;
            ptbLeftHandThumb.Tag = 5;
            ptbLeftHandIndex.Tag = 6;
            ptbLeftHandMid.Tag = 7;
            ptbLeftHandRing.Tag = 8;
            ptbLeftHandSmall.Tag = 9;
            // Runs after the images are loaded by InitializeComponent, so fingers found in the
            // string replace their default picture with the two-digit resource image.
            ProcessFingerData(_finger_template);
            dsData = new DataSet();
            rdFingerSN1.Checked = true;
            bool m = ConnectSensor();
        }

        /// <summary>
        /// Lấy dữ liệu vân tay
        /// </summary>
        public string Finger_template
        {
            // Holds the empty string until UpdateData rebuilds it on the Yes path of
            // CancelButtonProcess. BtnDatabaseScan_Click also resets it to empty.
            get { return fingerTemplate; }
        }

        /// <summary>
        /// Ngày cập nhật vân tay
        /// </summary>
        public DateTime Date_update_finger
        {
            // Set from Functions.GetDateTimeServer just before UpdateData when the user chooses to
            // save.
            get { return dateupdatefinger; }
        }

        /// <summary>
        /// id vân tay
        /// </summary>
        public string User_finger
        {
            // Only this property reads and writes userfinger.
            get { return userfinger; }
            set { userfinger = value; }
        }

        /// <summary>
        /// Xử lý lấy trả về dữ liệu vân tay
        /// </summary>
        /// <param name="byteString"></param>
        private void ProcessFingerData(string byteString)
        {
            //Lấy chuỗi trả về
            string byteArraysString = byteString.ToString();

            // Only the first character of GARRERIAUnicode.DefaultSplit is used as the separator.
            char[] delim = new char[1];
            delim[0] = GARRERIAUnicode.DefaultSplit[0];
            // UpdateData ends every entry with the separator, so splitting leaves a trailing empty
            // element. For example, "00abc<sep>05xyz<sep>" gives "00abc", "05xyz" and "", and the
            // last one is skipped below.
            string[] fingerData = byteArraysString.Split(delim);
            int index = 0;
            while (index < fingerData.Length)
            {
                int templatecode = 0;

                // Empty elements, from a trailing separator or two separators in a row, are
                // skipped without touching any finger.
                if (fingerData[index].ToString() != string.Empty)
                {
                    // The first two characters are the finger code, so "05xyz" gives 5. An element
                    // of only one character makes Substring throw ArgumentOutOfRangeException. A
                    // prefix that is not a number, such as "ab", fails TryParse and the element is
                    // ignored.
                    if (int.TryParse(fingerData[index].Substring(0, 2), out templatecode))
                    {
                        // Each known code sets its flag, keeps the text after the prefix as that
                        // finger's data and shows the two-digit resource image. If a code appears
                        // twice, the later element overwrites the earlier one.
                        switch (templatecode)
                        {
                            case 0:
                                isGettingRightHandThumb = true;
                                // Substring(2) drops the code prefix, so "00abc" stores "abc". An
                                // element that is exactly the two code characters stores an empty
                                // string but still sets the flag.
                                rightHandThumb = fingerData[index].Substring(2);
                                ptbRightHandThumb.Image = ImageResources.Bitmap00;
                                break;

                            case 1:
                                isGettingRightHandIndex = true;
                                rightHandIndex = fingerData[index].Substring(2);
                                ptbRightHandIndex.Image = ImageResources.Bitmap01;
                                break;

                            case 2:
                                isGettingRightHandMid = true;
                                rightHandMid = fingerData[index].Substring(2);
                                ptbRightHandMid.Image = ImageResources.Bitmap02;
                                break;

                            case 3:
                                isGettingRightHandRing = true;
                                rightHandRing = fingerData[index].Substring(2);
                                ptbRightHandRing.Image = ImageResources.Bitmap03;
                                break;

                            case 4:
                                isGettingRightHandSmall = true;
                                rightHandSmall = fingerData[index].Substring(2);
                                ptbRightHandSmall.Image = ImageResources.Bitmap04;
                                break;

                            case 5:
                                isGettingLeftHandThumb = true;
                                leftHandThumb = fingerData[index].Substring(2);
                                ptbLeftHandThumb.Image = ImageResources.Bitmap05;
                                break;

                            case 6:
                                isGettingLeftHandIndex = true;
                                leftHandIndex = fingerData[index].Substring(2);
                                ptbLeftHandIndex.Image = ImageResources.Bitmap06;
                                break;

                            case 7:
                                isGettingLeftHandMid = true;
                                leftHandMid = fingerData[index].Substring(2);
                                ptbLeftHandMid.Image = ImageResources.Bitmap07;
                                break;

                            case 8:
                                isGettingLeftHandRing = true;
                                leftHandRing = fingerData[index].Substring(2);
                                ptbLeftHandRing.Image = ImageResources.Bitmap08;
                                break;

                            case 9:
                                isGettingLeftHandSmall = true;
                                leftHandSmall = fingerData[index].Substring(2);
                                ptbLeftHandSmall.Image = ImageResources.Bitmap09;
                                break;

                            // Codes outside 0 to 9, such as "12" or "-1", are parsed but leave
                            // every field unchanged.
                            default:
                                break;
                        }
                    }
                }
                // Elements are handled strictly in order, which is why a duplicate code keeps the
                // data from its last occurrence.
                index = index + 1;
            }
        }

        /// <summary>
        /// Cập nhật hình ảnh check của ngón tay
        /// </summary>
        private void EnableFingerCheck()
        {
            // Resets every finger image from its flag: the two-digit resource when the finger has
            // data, the one-digit resource when it has none. This clears the look of the previous
            // selection before PtbFingerUnits_Click applies the new one.
            if (isGettingRightHandThumb)
                ptbRightHandThumb.Image = ImageResources.Bitmap00;
            else
                ptbRightHandThumb.Image = ImageResources.Bitmap0;

            if (isGettingRightHandIndex)
                ptbRightHandIndex.Image = ImageResources.Bitmap01;
            else
                ptbRightHandIndex.Image = ImageResources.Bitmap1;

            if (isGettingRightHandMid)
                ptbRightHandMid.Image = ImageResources.Bitmap02;
            else
                ptbRightHandMid.Image = ImageResources.Bitmap2;

            if (isGettingRightHandRing)
                ptbRightHandRing.Image = ImageResources.Bitmap03;
            else
                ptbRightHandRing.Image = ImageResources.Bitmap3;

            if (isGettingRightHandSmall)
                ptbRightHandSmall.Image = ImageResources.Bitmap04;
            else
                ptbRightHandSmall.Image = ImageResources.Bitmap4;

            if (isGettingLeftHandThumb)
                ptbLeftHandThumb.Image = ImageResources.Bitmap05;
            else
                ptbLeftHandThumb.Image = ImageResources.Bitmap5;

            if (isGettingLeftHandIndex)
                ptbLeftHandIndex.Image = ImageResources.Bitmap06;
            else
                ptbLeftHandIndex.Image = ImageResources.Bitmap6;

            if (isGettingLeftHandMid)
                ptbLeftHandMid.Image = ImageResources.Bitmap07;
            else
                ptbLeftHandMid.Image = ImageResources.Bitmap7;

            if (isGettingLeftHandRing)
                ptbLeftHandRing.Image = ImageResources.Bitmap08;
            else
                ptbLeftHandRing.Image = ImageResources.Bitmap8;

            if (isGettingLeftHandSmall)
                ptbLeftHandSmall.Image = ImageResources.Bitmap09;
            else
                ptbLeftHandSmall.Image = ImageResources.Bitmap9;
        }

        /// <summary>
        /// Thay đổi mã vân tay
        /// </summary>
        /// <param name="fingercode"></param>
        /// <param name="fingerdata"></param>
        private void ChangeFingerData(int fingercode, string fingerdata)
        {
            // For a finger that has data: sets its flag, stores fingerdata and shows the
            // four-digit resource image. PtbFingerUnits_Click passes the finger's own current
            // string, so the data stays the same and only the flag and image change. Codes outside
            // 0 to 9 do nothing.
            switch (fingercode)
            {
                case 0:
                    isGettingRightHandThumb = true;
                    rightHandThumb = fingerdata;
                    ptbRightHandThumb.Image = ImageResources.Bitmap0000;
                    break;

                case 1:
                    isGettingRightHandIndex = true;
                    rightHandIndex = fingerdata;
                    ptbRightHandIndex.Image = ImageResources.Bitmap0001;
                    break;

                case 2:
                    isGettingRightHandMid = true;
                    rightHandMid = fingerdata;
                    ptbRightHandMid.Image = ImageResources.Bitmap0002;
                    break;

                case 3:
                    isGettingRightHandRing = true;
                    rightHandRing = fingerdata;
                    ptbRightHandRing.Image = ImageResources.Bitmap0003;
                    break;

                case 4:
                    isGettingRightHandSmall = true;
                    rightHandSmall = fingerdata;
                    ptbRightHandSmall.Image = ImageResources.Bitmap0004;
                    break;

                case 5:
                    isGettingLeftHandThumb = true;
                    leftHandThumb = fingerdata;
                    ptbLeftHandThumb.Image = ImageResources.Bitmap0005;
                    break;

                case 6:
                    isGettingLeftHandIndex = true;
                    leftHandIndex = fingerdata;
                    ptbLeftHandIndex.Image = ImageResources.Bitmap0006;
                    break;

                case 7:
                    isGettingLeftHandMid = true;
                    leftHandMid = fingerdata;
                    ptbLeftHandMid.Image = ImageResources.Bitmap0007;
                    break;

                case 8:
                    isGettingLeftHandRing = true;
                    leftHandRing = fingerdata;
                    ptbLeftHandRing.Image = ImageResources.Bitmap0008;
                    break;
                case 9:
                    isGettingLeftHandSmall = true;
                    leftHandSmall = fingerdata;
                    ptbLeftHandSmall.Image = ImageResources.Bitmap0009;
                    break;

            }
        }

        /// <summary>
        /// Thay đổi mã vân tay (hàm này sử dụng khi ngón tay chưa có dữ liệu hoặc khi xóa dữ liệu)
        /// </summary>
        /// <param name="fingercode"></param>
        /// <param name="fingerdata"></param>
        private void ChangeFingerData2(int fingercode, string fingerdata)
        {
            // The counterpart for a finger with no data: clears its flag, stores fingerdata and
            // shows the three-digit resource image. BtnDatabaseScan_Click passes an empty string
            // here, which removes the finger's data so UpdateData leaves it out of the result.
            switch (fingercode)
            {
                case 0:
                    isGettingRightHandThumb = false;
                    rightHandThumb = fingerdata;
                    ptbRightHandThumb.Image = ImageResources.Bitmap000;
                    break;

                case 1:
                    isGettingRightHandIndex = false;
                    rightHandIndex = fingerdata;
                    ptbRightHandIndex.Image = ImageResources.Bitmap001;
                    break;

                case 2:
                    isGettingRightHandMid = false;
                    rightHandMid = fingerdata;
                    ptbRightHandMid.Image = ImageResources.Bitmap002;
                    break;

                case 3:
                    isGettingRightHandRing = false;
                    rightHandRing = fingerdata;
                    ptbRightHandRing.Image = ImageResources.Bitmap003;
                    break;

                case 4:
                    isGettingRightHandSmall = false;
                    rightHandSmall = fingerdata;
                    ptbRightHandSmall.Image = ImageResources.Bitmap004;
                    break;

                case 5:
                    isGettingLeftHandThumb = false;
                    leftHandThumb = fingerdata;
                    ptbLeftHandThumb.Image = ImageResources.Bitmap005;
                    break;

                case 6:
                    isGettingLeftHandIndex = false;
                    leftHandIndex = fingerdata;
                    ptbLeftHandIndex.Image = ImageResources.Bitmap006;
                    break;

                case 7:
                    isGettingLeftHandMid = false;
                    leftHandMid = fingerdata;
                    ptbLeftHandMid.Image = ImageResources.Bitmap007;
                    break;

                case 8:
                    isGettingLeftHandRing = false;
                    leftHandRing = fingerdata;
                    ptbLeftHandRing.Image = ImageResources.Bitmap008;
                    break;
                case 9:
                    isGettingLeftHandSmall = false;
                    leftHandSmall = fingerdata;
                    ptbLeftHandSmall.Image = ImageResources.Bitmap009;
                    break;

            }
        }

        /// <summary>
        /// Xử lý sự kiện click mã vân tay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PtbFingerUnits_Click(object sender, EventArgs e)
        {
            // Nothing changes unless isConnected is true; otherwise only an error message is
            // shown.
            if (isConnected)
            {
                // Runs before the switch so that only the newly selected finger ends up with the
                // four-digit or three-digit image.
                EnableFingerCheck();
                // The Tag is the boxed int set in the constructor, and Convert.ToInt32 unboxes it.
                // A null Tag converts to 0, which selects the right thumb.
                switch (Convert.ToInt32(((PictureBox)sender).Tag))
                {
                    case 0:
                        // The selected code is kept in fingerCode so that BtnInputFinger_Click and
                        // BtnDatabaseScan_Click act on the same finger.
                        fingerCode = 0;
                        if (isGettingRightHandThumb)
                        {
                            ChangeFingerData(0, rightHandThumb);
                            // Whether checkError is set before or after the ChangeFingerData call
                            // makes no difference, because the Change methods do not read
                            // checkError.
                            checkError = true;
                        }
                        else
                        {
                            ChangeFingerData2(0, rightHandThumb);
                            checkError = false;
                        }
                        break;

                    case 1:
                        fingerCode = 1;
                        if (isGettingRightHandIndex)
                        {
                            checkError = true;
                            ChangeFingerData(1, rightHandIndex);
                        }
                        else
                        {
                            checkError = false;
                            ChangeFingerData2(1, rightHandIndex);
                        }
                        break;

                    case 2:
                        fingerCode = 2;
                        if (isGettingRightHandMid)
                        {
                            checkError = true;
                            ChangeFingerData(2, rightHandMid);
                        }
                        else
                        {
                            checkError = false;
                            ChangeFingerData2(2, rightHandMid);
                        }
                        break;

                    case 3:
                        fingerCode = 3;
                        if (isGettingRightHandRing)
                        {
                            checkError = true;
                            ChangeFingerData(3, rightHandRing);
                        }
                        else
                        {
                            checkError = false;
                            ChangeFingerData2(3, rightHandRing);
                        }
                        break;

                    case 4:
                        fingerCode = 4;
                        if (isGettingRightHandSmall)
                        {
                            checkError = true;
                            ChangeFingerData(4, rightHandSmall);
                        }
                        else
                        {
                            checkError = false;
                            ChangeFingerData2(4, rightHandSmall);
                        }
                        break;

                    case 5:
                        fingerCode = 5;
                        if (isGettingLeftHandThumb)
                        {
                            checkError = true;
                            ChangeFingerData(5, leftHandThumb);
                        }
                        else
                        {
                            checkError = false;
                            ChangeFingerData2(5, leftHandThumb);
                        }
                        break;

                    case 6:
                        fingerCode = 6;
                        if (isGettingLeftHandIndex)
                        {
                            checkError = true;
                            ChangeFingerData(6, leftHandIndex);
                        }
                        else
                        {
                            checkError = false;
                            ChangeFingerData2(6, leftHandIndex);
                        }
                        break;

                    case 7:
                        fingerCode = 7;
                        if (isGettingLeftHandMid)
                        {
                            checkError = true;
                            ChangeFingerData(7, leftHandMid);
                        }
                        else
                        {
                            checkError = false;
                            ChangeFingerData2(7, leftHandMid);
                        }
                        break;

                    case 8:
                        fingerCode = 8;
                        if (isGettingLeftHandRing)
                        {
                            checkError = true;
                            ChangeFingerData(8, leftHandRing);
                        }
                        else
                        {
                            checkError = false;
                            ChangeFingerData2(8, leftHandRing);
                        }
                        break;

                    case 9:
                        fingerCode = 9;
                        if (isGettingLeftHandSmall)
                        {
                            checkError = true;
                            ChangeFingerData(9, leftHandSmall);
                        }
                        else
                        {
                            checkError = false;
                            ChangeFingerData2(9, leftHandSmall);
                        }
                        break;
                    default:
                        break;
                }
                // Answering No returns before the status text changes. fingerCode, checkError and
                // the highlighted image from the switch stay as they are.
                if (checkError == true)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(garreria.ResourceManager.GetLocalizedText("strFingerAgain", "Ngón tay này đã có dữ liệu vân tay. Bạn có muốn lấy lại không?")) == DialogResult.No)
                    {
                        return;
                    }
                }
                // The error line is cleared after the status is set, so any earlier error text
                // goes away once a finger is selected.
                ChangeStatusBar("Đặt ngón tay lên máy quét vân tay.");
                ChangeError("");
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage("Không kết nối được với máy quét vân tay.");
            }
        }

        /// <summary>
        /// Despite its name, InitializeComponent wires this only to btnConnect.Click. When
        /// isConnected is false, it calls ConnectSensor, ignores the result and shows the
        /// not-connected message.
        /// </summary>
        private void FrmConnectSensor_V2_Load(object sender, EventArgs e)
        {
            if (!isConnected)
            {
                bool m = ConnectSensor();
                GARRERIAMessageBox.ShowInfoMessage("Không kết nối được với máy quét vân tay.");
            }
        }

        /// <summary>
        /// Returns false and does not change isConnected.
        /// </summary>
        private bool ConnectSensor()
        {
            return false;
        }

        /// <summary>
        /// Routes the close button through the save prompt instead of closing directly.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            CancelButtonProcess();
        }

        private void FrmConnectSensor_V2_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Xử lý sự kiện nhấn nút 'Đóng'
        /// </summary>
        private void CancelButtonProcess()
        {
            // Yes saves and closes with OK. No closes with Cancel and leaves fingerTemplate
            // unchanged. Cancel, or closing the prompt, leaves the form open with nothing changed.
            DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage("Bạn có muốn lưu dữ liệu vân tay không?");
            if (result == DialogResult.Yes)
            {
                // Server time is fetched before UpdateData, so Date_update_finger and
                // Finger_template are both set before DialogResult closes a modal form.
                dateupdatefinger = Functions.GetDateTimeServer(garreria);
                UpdateData();
                CloseForm();
                // Setting DialogResult on a form shown with ShowDialog closes it, so this line
                // ends the dialog.
                this.DialogResult = DialogResult.OK;
            }
            else if (result == DialogResult.No)
            {
                CloseForm();
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Cập nhật dữ liệu
        /// </summary>
        private void UpdateData()
        {
            // Rebuilds the string from scratch in fixed order 00 to 09, whatever order the input
            // had. Fingers with empty data are skipped. Each entry is the two-digit code, the data
            // and DefaultSplit. For example, right thumb "abc" and left thumb "xyz" give
            // "00abc<sep>05xyz<sep>". ProcessFingerData can parse that result back into the same
            // fields.
            fingerTemplate = string.Empty;
            if (rightHandThumb.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("00{0}{1}", rightHandThumb, GARRERIAUnicode.DefaultSplit);
            }
            if (rightHandIndex.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("01{0}{1}", rightHandIndex, GARRERIAUnicode.DefaultSplit);
            }
            if (rightHandMid.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("02{0}{1}", rightHandMid, GARRERIAUnicode.DefaultSplit);
            }
            if (rightHandRing.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("03{0}{1}", rightHandRing, GARRERIAUnicode.DefaultSplit);
            }
            if (rightHandSmall.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("04{0}{1}", rightHandSmall, GARRERIAUnicode.DefaultSplit);
            }

            if (leftHandThumb.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("05{0}{1}", leftHandThumb, GARRERIAUnicode.DefaultSplit);
            }
            if (leftHandIndex.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("06{0}{1}", leftHandIndex, GARRERIAUnicode.DefaultSplit);
            }
            if (leftHandMid.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("07{0}{1}", leftHandMid, GARRERIAUnicode.DefaultSplit);
            }
            if (leftHandRing.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("08{0}{1}", leftHandRing, GARRERIAUnicode.DefaultSplit);
            }
            if (leftHandSmall.Length > 0)
            {
                fingerTemplate = fingerTemplate + string.Format("09{0}{1}", leftHandSmall, GARRERIAUnicode.DefaultSplit);
            }
        }

        /// <summary>
        /// Xử lý sự kiện click 'Nhập dữ liệu'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnInputFinger_Click(object sender, EventArgs e)
        {
            // Requires a connection and a selected finger. int.MinValue in fingerCode means no
            // finger has been clicked yet.
            if (isConnected)
            {
                if (fingerCode == int.MinValue)
                {
                    GARRERIAMessageBox.ShowErrorMessage(garreria.ResourceManager.GetLocalizedText("errInitMachine", "Bạn chưa chọn ngón tay cần lấy vân tay."));
                    return;
                }
                // checkError still reflects the last finger clicked, so a finger that already has
                // data is confirmed again here.
                if (checkError)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(garreria.ResourceManager.GetLocalizedText("strFingerAgain", "Ngón tay này đã có dữ liệu vân tay. Bạn có muốn lấy lại không?")) == DialogResult.No)
                    {
                        return;
                    }
                }
                // On success it only updates the status and error lines.
                ChangeStatusBar("Đặt ngón tay lên máy quét vân tay.");
                ChangeError("");
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(garreria.ResourceManager.GetLocalizedText("strCanNotConnectSensor", "Không kết nối được với máy quét vân tay."));
            }
        }

        /// <summary>
        /// Closes with Cancel without asking and without calling UpdateData, so Finger_template
        /// keeps whatever value it had.
        /// </summary>
        private void BtnCancelInput_Click(object sender, EventArgs e)
        {
            CloseForm();
            this.DialogResult = DialogResult.Cancel;
        }

        private void CloseForm()
        {
        }

        /// <summary>
        /// When called off the UI thread, it wraps itself in TextUpdateDelegate and re-enters
        /// through Invoke, which blocks until the UI thread has run it. The second call then takes
        /// the else branch.
        /// </summary>
        private void ChangeStatusBar(string text)
        {
            if (this.lblstatus.InvokeRequired)
            {
                TextUpdateDelegate d = ChangeStatusBar;
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblstatus.Textbox.EditValue = text;
            }
        }

        /// <summary>
        /// Uses the same Invoke pattern as ChangeStatusBar, for the error line.
        /// </summary>
        private void ChangeError(string text)
        {
            if (lblError.InvokeRequired)
            {
                TextUpdateDelegate d = ChangeError;
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblError.Textbox.EditValue = text;
            }
        }

        /// <summary>
        /// Unlike the input button, this does not check isConnected. It only requires that a finger
        /// has been selected.
        /// </summary>
        private void BtnDatabaseScan_Click(object sender, EventArgs e)
        {
            if (fingerCode == int.MinValue)
            {
                GARRERIAMessageBox.ShowErrorMessage(garreria.ResourceManager.GetLocalizedText("errInitMachine", "Bạn chưa chọn ngón tay cần lấy vân tay."));
                return;
            }
            if ((GARRERIAMessageBox.ShowYesNoMessage(garreria.ResourceManager.GetLocalizedText("strConfirmGetFingerDatabase", "Bạn có chắc chắn muốn thực hiện không?"))) == DialogResult.Yes)
            {
                // The output string is emptied as well, so Finger_template stays empty until
                // UpdateData runs again on save.
                fingerTemplate = string.Empty;
                // Clears only the selected finger, passing the now-empty fingerTemplate as its
                // data. Its flag becomes false, so UpdateData drops that finger.
                ChangeFingerData2(fingerCode, fingerTemplate);
                // Resetting checkError keeps BtnInputFinger_Click from asking to re-capture a
                // finger that has just been cleared.
                checkError = false;
                GARRERIAMessageBox.ShowInfoMessage(garreria.ResourceManager.GetLocalizedText("dbgReadFingerDatabaseSuccess", "Thực hiện thành công."));
            }
        }

        /// <summary>
        /// Wired to rdFingerSN2.CheckedChanged; it reads Checked into a local only.
        /// </summary>
        private void chkFingerLeftIndex_CheckedChanged(object sender, EventArgs e)
        {
            bool a = rdFingerSN2.Checked;
        }

        /// <summary>
        /// Wired to rdFingerSN1.CheckedChanged; it reads Checked into a local only.
        /// </summary>
        private void ChkFingerLeftThumb_CheckedChanged(object sender, EventArgs e)
        {
            bool a = rdFingerSN1.Checked;
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// form release its own resources.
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
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. groupBox is not declared in this class, so it comes from
        /// FrmBaseForm. All ten finger picture boxes get PtbFingerUnits_Click, btnConnect gets
        /// FrmConnectSensor_V2_Load, and the two radio buttons get the CheckedChanged handlers.
        /// Equal minimum and maximum sizes fix the window at 800 by 500. ControlBox is false, so
        /// the dialog is closed through its buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConnectSensor_V2));
            this.grpFinger = new GARRERIAGroupBox();
            this.pnlFinger = new GARRERIAShadowPanel();
            this.ptbRightHandMid = new PictureBox();
            this.ptbLeftHandSmall = new PictureBox();
            this.ptbLeftHandRing = new PictureBox();
            this.ptbLeftHandMid = new PictureBox();
            this.ptbLeftHandIndex = new PictureBox();
            this.ptbLeftHandThumb = new PictureBox();
            this.ptbRightHandSmall = new PictureBox();
            this.ptbRightHandRing = new PictureBox();
            this.ptbRightHandThumb = new PictureBox();
            this.ptbRightHandIndex = new PictureBox();
            this.ptbFingerImages = new PictureBox();
            this.grpAction = new GARRERIAGroupBox();
            this.grpInfo = new GARRERIAGroupBox();
            this.rdFingerSN1 = new GARRERIARadioButton();
            this.rdFingerSN2 = new GARRERIARadioButton();
            this.txtFingerSN1 = new GARRERIATextCom();
            this.txtFingerSN2 = new GARRERIATextCom();
            this.btnConnect = new GARRERIAButton();
            this.btnInputFinger = new GARRERIAButton();
            this.btnCancelInput = new GARRERIAButton();
            this.btnDatabaseScan = new GARRERIAButton();
            this.btnClose = new GARRERIAButton();
            this.lblError = new GARRERIATextCom();
            this.lblstatus = new GARRERIATextCom();
            ((ISupportInitialize)this.groupBox).BeginInit();
            this.groupBox.SuspendLayout();
            ((ISupportInitialize)this.grpFinger).BeginInit();
            this.grpFinger.SuspendLayout();
            ((ISupportInitialize)this.pnlFinger).BeginInit();
            this.pnlFinger.SuspendLayout();
            ((ISupportInitialize)this.ptbRightHandMid).BeginInit();
            ((ISupportInitialize)this.ptbLeftHandSmall).BeginInit();
            ((ISupportInitialize)this.ptbLeftHandRing).BeginInit();
            ((ISupportInitialize)this.ptbLeftHandMid).BeginInit();
            ((ISupportInitialize)this.ptbLeftHandIndex).BeginInit();
            ((ISupportInitialize)this.ptbLeftHandThumb).BeginInit();
            ((ISupportInitialize)this.ptbRightHandSmall).BeginInit();
            ((ISupportInitialize)this.ptbRightHandRing).BeginInit();
            ((ISupportInitialize)this.ptbRightHandThumb).BeginInit();
            ((ISupportInitialize)this.ptbRightHandIndex).BeginInit();
            ((ISupportInitialize)this.ptbFingerImages).BeginInit();
            ((ISupportInitialize)this.grpAction).BeginInit();
            this.grpAction.SuspendLayout();
            ((ISupportInitialize)this.grpInfo).BeginInit();
            this.grpInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.grpAction);
            this.groupBox.Controls.Add(this.grpFinger);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "DevExpress Style";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new Size(784, 461);
            // 
            // grpFinger
            // 
            this.grpFinger.Controls.Add(this.pnlFinger);
            this.grpFinger.Dock = DockStyle.Left;
            this.grpFinger.Location = new Point(2, 21);
            this.grpFinger.Name = "grpFinger";
            this.grpFinger.Size = new Size(380, 438);
            this.grpFinger.TabIndex = 0;
            this.grpFinger.Text = "Vị trí ngón tay";
            // 
            // pnlFinger
            // 
            this.pnlFinger.Appearance.BackColor = SystemColors.Control;
            this.pnlFinger.Appearance.Options.UseBackColor = true;
            this.pnlFinger.BorderColor = Color.Empty;
            this.pnlFinger.BorderStyle = BorderStyles.NoBorder;
            this.pnlFinger.ContentImage = (Image)resources.GetObject("pnlFinger.ContentImage");
            this.pnlFinger.Controls.Add(this.ptbRightHandMid);
            this.pnlFinger.Controls.Add(this.ptbLeftHandSmall);
            this.pnlFinger.Controls.Add(this.ptbLeftHandRing);
            this.pnlFinger.Controls.Add(this.ptbLeftHandMid);
            this.pnlFinger.Controls.Add(this.ptbLeftHandIndex);
            this.pnlFinger.Controls.Add(this.ptbLeftHandThumb);
            this.pnlFinger.Controls.Add(this.ptbRightHandSmall);
            this.pnlFinger.Controls.Add(this.ptbRightHandRing);
            this.pnlFinger.Controls.Add(this.ptbRightHandThumb);
            this.pnlFinger.Controls.Add(this.ptbRightHandIndex);
            this.pnlFinger.Dock = DockStyle.Fill;
            this.pnlFinger.Location = new Point(2, 21);
            this.pnlFinger.Name = "pnlFinger";
            this.pnlFinger.NoBorderColor = true;
            this.pnlFinger.ShowCaption = false;
            this.pnlFinger.Size = new Size(376, 415);
            this.pnlFinger.SkinBackColor = SystemColors.Control;
            this.pnlFinger.TabIndex = 0;
            // 
            // ptbRightHandMid
            // 
            this.ptbRightHandMid.Image = (Image)resources.GetObject("ptbRightHandMid.Image");
            this.ptbRightHandMid.Location = new Point(275, 50);
            this.ptbRightHandMid.Name = "ptbRightHandMid";
            this.ptbRightHandMid.Size = new Size(30, 30);
            this.ptbRightHandMid.TabIndex = 2;
            this.ptbRightHandMid.TabStop = false;
            this.ptbRightHandMid.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbLeftHandSmall
            // 
            this.ptbLeftHandSmall.Image = (Image)resources.GetObject("ptbLeftHandSmall.Image");
            this.ptbLeftHandSmall.Location = new Point(20, 120);
            this.ptbLeftHandSmall.Name = "ptbLeftHandSmall";
            this.ptbLeftHandSmall.Size = new Size(30, 30);
            this.ptbLeftHandSmall.TabIndex = 9;
            this.ptbLeftHandSmall.TabStop = false;
            this.ptbLeftHandSmall.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbLeftHandRing
            // 
            this.ptbLeftHandRing.Image = (Image)resources.GetObject("ptbLeftHandRing.Image");
            this.ptbLeftHandRing.Location = new Point(55, 70);
            this.ptbLeftHandRing.Name = "ptbLeftHandRing";
            this.ptbLeftHandRing.Size = new Size(30, 30);
            this.ptbLeftHandRing.TabIndex = 8;
            this.ptbLeftHandRing.TabStop = false;
            this.ptbLeftHandRing.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbLeftHandMid
            // 
            this.ptbLeftHandMid.Image = (Image)resources.GetObject("ptbLeftHandMid.Image");
            this.ptbLeftHandMid.Location = new Point(95, 50);
            this.ptbLeftHandMid.Name = "ptbLeftHandMid";
            this.ptbLeftHandMid.Size = new Size(30, 30);
            this.ptbLeftHandMid.TabIndex = 7;
            this.ptbLeftHandMid.TabStop = false;
            this.ptbLeftHandMid.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbLeftHandIndex
            // 
            this.ptbLeftHandIndex.Image = (Image)resources.GetObject("ptbLeftHandIndex.Image");
            this.ptbLeftHandIndex.Location = new Point(135, 70);
            this.ptbLeftHandIndex.Name = "ptbLeftHandIndex";
            this.ptbLeftHandIndex.Size = new Size(30, 30);
            this.ptbLeftHandIndex.TabIndex = 6;
            this.ptbLeftHandIndex.TabStop = false;
            this.ptbLeftHandIndex.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbLeftHandThumb
            // 
            this.ptbLeftHandThumb.Image = (Image)resources.GetObject("ptbLeftHandThumb.Image");
            this.ptbLeftHandThumb.Location = new Point(160, 190);
            this.ptbLeftHandThumb.Name = "ptbLeftHandThumb";
            this.ptbLeftHandThumb.Size = new Size(30, 30);
            this.ptbLeftHandThumb.TabIndex = 5;
            this.ptbLeftHandThumb.TabStop = false;
            this.ptbLeftHandThumb.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbRightHandSmall
            // 
            this.ptbRightHandSmall.Image = (Image)resources.GetObject("ptbRightHandSmall.Image");
            this.ptbRightHandSmall.Location = new Point(345, 120);
            this.ptbRightHandSmall.Name = "ptbRightHandSmall";
            this.ptbRightHandSmall.Size = new Size(30, 30);
            this.ptbRightHandSmall.TabIndex = 4;
            this.ptbRightHandSmall.TabStop = false;
            this.ptbRightHandSmall.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbRightHandRing
            // 
            this.ptbRightHandRing.Image = (Image)resources.GetObject("ptbRightHandRing.Image");
            this.ptbRightHandRing.Location = new Point(315, 70);
            this.ptbRightHandRing.Name = "ptbRightHandRing";
            this.ptbRightHandRing.Size = new Size(30, 30);
            this.ptbRightHandRing.TabIndex = 3;
            this.ptbRightHandRing.TabStop = false;
            this.ptbRightHandRing.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbRightHandThumb
            // 
            this.ptbRightHandThumb.Image = (Image)resources.GetObject("ptbRightHandThumb.Image");
            this.ptbRightHandThumb.Location = new Point(200, 190);
            this.ptbRightHandThumb.Name = "ptbRightHandThumb";
            this.ptbRightHandThumb.Size = new Size(30, 30);
            this.ptbRightHandThumb.TabIndex = 0;
            this.ptbRightHandThumb.TabStop = false;
            this.ptbRightHandThumb.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbRightHandIndex
            // 
            this.ptbRightHandIndex.Image = (Image)resources.GetObject("ptbRightHandIndex.Image");
            this.ptbRightHandIndex.Location = new Point(235, 70);
            this.ptbRightHandIndex.Name = "ptbRightHandIndex";
            this.ptbRightHandIndex.Size = new Size(30, 30);
            this.ptbRightHandIndex.TabIndex = 1;
            this.ptbRightHandIndex.TabStop = false;
            this.ptbRightHandIndex.Click += new EventHandler(this.PtbFingerUnits_Click);
            // 
            // ptbFingerImages
            // 
            this.ptbFingerImages.Image = (Image)resources.GetObject("ptbFingerImages.Image");
            this.ptbFingerImages.Location = new Point(110, 90);
            this.ptbFingerImages.Name = "ptbFingerImages";
            this.ptbFingerImages.Size = new Size(160, 190);
            this.ptbFingerImages.TabIndex = 4;
            this.ptbFingerImages.TabStop = false;
            // 
            // grpAction
            // 
            this.grpAction.Controls.Add(this.grpInfo);
            this.grpAction.Dock = DockStyle.Fill;
            this.grpAction.Location = new Point(382, 21);
            this.grpAction.Name = "grpAction";
            this.grpAction.Size = new Size(400, 438);
            this.grpAction.TabIndex = 1;
            this.grpAction.Text = "Thao tác";
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.rdFingerSN1);
            this.grpInfo.Controls.Add(this.rdFingerSN2);
            this.grpInfo.Controls.Add(this.txtFingerSN1);
            this.grpInfo.Controls.Add(this.txtFingerSN2);
            this.grpInfo.Controls.Add(this.btnConnect);
            this.grpInfo.Controls.Add(this.btnInputFinger);
            this.grpInfo.Controls.Add(this.btnCancelInput);
            this.grpInfo.Controls.Add(this.btnDatabaseScan);
            this.grpInfo.Controls.Add(this.btnClose);
            this.grpInfo.Controls.Add(this.ptbFingerImages);
            this.grpInfo.Controls.Add(this.lblError);
            this.grpInfo.Controls.Add(this.lblstatus);
            this.grpInfo.Dock = DockStyle.Fill;
            this.grpInfo.Location = new Point(2, 21);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new Size(396, 415);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.Text = "Lấy vân tay";
            // 
            // rdFingerSN1
            // 
            this.rdFingerSN1.AutoSize = true;
            this.rdFingerSN1.HelpText = "";
            this.rdFingerSN1.Location = new Point(12, 30);
            this.rdFingerSN1.Name = "rdFingerSN1";
            this.rdFingerSN1.Size = new Size(90, 17);
            this.rdFingerSN1.TabIndex = 0;
            this.rdFingerSN1.TabStop = true;
            this.rdFingerSN1.Text = "Máy 1";
            this.rdFingerSN1.UseVisualStyleBackColor = true;
            this.rdFingerSN1.CheckedChanged += new EventHandler(this.ChkFingerLeftThumb_CheckedChanged);
            // 
            // rdFingerSN2
            // 
            this.rdFingerSN2.AutoSize = true;
            this.rdFingerSN2.HelpText = "";
            this.rdFingerSN2.Location = new Point(12, 58);
            this.rdFingerSN2.Name = "rdFingerSN2";
            this.rdFingerSN2.Size = new Size(90, 17);
            this.rdFingerSN2.TabIndex = 1;
            this.rdFingerSN2.TabStop = true;
            this.rdFingerSN2.Text = "Máy 2";
            this.rdFingerSN2.UseVisualStyleBackColor = true;
            this.rdFingerSN2.CheckedChanged += new EventHandler(this.chkFingerLeftIndex_CheckedChanged);
            // 
            // txtFingerSN1
            // 
            this.txtFingerSN1.CharacterCasing = CharacterCasing.Normal;
            this.txtFingerSN1.DisableBackColor = Color.WhiteSmoke;
            this.txtFingerSN1.HelpText = "";
            this.txtFingerSN1.LabelLength = 80;
            this.txtFingerSN1.LabelText = "Số máy 1";
            this.txtFingerSN1.Location = new Point(110, 27);
            this.txtFingerSN1.Name = "txtFingerSN1";
            this.txtFingerSN1.Size = new Size(270, 20);
            this.txtFingerSN1.TabIndex = 2;
            this.txtFingerSN1.Text = "Số máy 1";
            // 
            // txtFingerSN2
            // 
            this.txtFingerSN2.CharacterCasing = CharacterCasing.Normal;
            this.txtFingerSN2.DisableBackColor = Color.WhiteSmoke;
            this.txtFingerSN2.HelpText = "";
            this.txtFingerSN2.LabelLength = 80;
            this.txtFingerSN2.LabelText = "Số máy 2";
            this.txtFingerSN2.Location = new Point(110, 55);
            this.txtFingerSN2.Name = "txtFingerSN2";
            this.txtFingerSN2.Size = new Size(270, 20);
            this.txtFingerSN2.TabIndex = 3;
            this.txtFingerSN2.Text = "Số máy 2";
            // 
            // btnConnect
            // 
            this.btnConnect.HelpText = "";
            this.btnConnect.Image = (Image)resources.GetObject("btnConnect.Image");
            this.btnConnect.Location = new Point(12, 290);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(180, 30);
            this.btnConnect.TabIndex = 5;
            this.btnConnect.Text = "Kết nối";
            this.btnConnect.Click += new EventHandler(this.FrmConnectSensor_V2_Load);
            // 
            // btnInputFinger
            // 
            this.btnInputFinger.HelpText = "";
            this.btnInputFinger.Image = (Image)resources.GetObject("btnInputFinger.Image");
            this.btnInputFinger.Location = new Point(200, 290);
            this.btnInputFinger.Name = "btnInputFinger";
            this.btnInputFinger.Size = new Size(180, 30);
            this.btnInputFinger.TabIndex = 6;
            this.btnInputFinger.Text = "Nhập dữ liệu";
            this.btnInputFinger.Click += new EventHandler(this.BtnInputFinger_Click);
            // 
            // btnCancelInput
            // 
            this.btnCancelInput.HelpText = "";
            this.btnCancelInput.Image = (Image)resources.GetObject("btnCancelInput.Image");
            this.btnCancelInput.Location = new Point(200, 325);
            this.btnCancelInput.Name = "btnCancelInput";
            this.btnCancelInput.Size = new Size(180, 30);
            this.btnCancelInput.TabIndex = 8;
            this.btnCancelInput.Text = "Hủy";
            this.btnCancelInput.Click += new EventHandler(this.BtnCancelInput_Click);
            // 
            // btnDatabaseScan
            // 
            this.btnDatabaseScan.HelpText = "";
            this.btnDatabaseScan.Image = (Image)resources.GetObject("btnDatabaseScan.Image");
            this.btnDatabaseScan.Location = new Point(12, 325);
            this.btnDatabaseScan.Name = "btnDatabaseScan";
            this.btnDatabaseScan.Size = new Size(180, 30);
            this.btnDatabaseScan.TabIndex = 7;
            this.btnDatabaseScan.Text = "Xóa vân tay";
            this.btnDatabaseScan.Click += new EventHandler(this.BtnDatabaseScan_Click);
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            this.btnClose.Location = new Point(200, 360);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(180, 30);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // lblError
            // 
            this.lblError.BackColor = Color.Transparent;
            this.lblError.CharacterCasing = CharacterCasing.Normal;
            this.lblError.DisableBackColor = Color.WhiteSmoke;
            this.lblError.Dock = DockStyle.Bottom;
            this.lblError.HelpText = "";
            this.lblError.LabelLength = 80;
            this.lblError.LabelText = "Lỗi";
            this.lblError.Location = new Point(2, 373);
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(392, 20);
            this.lblError.TabIndex = 10;
            this.lblError.Text = "Lỗi";
            // 
            // lblstatus
            // 
            this.lblstatus.BackColor = Color.Transparent;
            this.lblstatus.CharacterCasing = CharacterCasing.Normal;
            this.lblstatus.DisableBackColor = Color.WhiteSmoke;
            this.lblstatus.Dock = DockStyle.Bottom;
            this.lblstatus.HelpText = "";
            this.lblstatus.LabelLength = 80;
            this.lblstatus.LabelText = "Trạng thái";
            this.lblstatus.Location = new Point(2, 393);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new Size(392, 20);
            this.lblstatus.TabIndex = 11;
            this.lblstatus.Text = "Trạng thái";
            // 
            // FrmConnectSensor_V2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 461);
            this.ControlBox = false;
            this.MaximumSize = new Size(800, 500);
            this.MinimumSize = new Size(800, 500);
            this.Name = "FrmConnectSensor_V2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lấy vân tay";
            this.FormClosed += new FormClosedEventHandler(this.FrmConnectSensor_V2_FormClosed);
            ((ISupportInitialize)this.groupBox).EndInit();
            this.groupBox.ResumeLayout(false);
            ((ISupportInitialize)this.grpFinger).EndInit();
            this.grpFinger.ResumeLayout(false);
            ((ISupportInitialize)this.pnlFinger).EndInit();
            this.pnlFinger.ResumeLayout(false);
            ((ISupportInitialize)this.ptbRightHandMid).EndInit();
            ((ISupportInitialize)this.ptbLeftHandSmall).EndInit();
            ((ISupportInitialize)this.ptbLeftHandRing).EndInit();
            ((ISupportInitialize)this.ptbLeftHandMid).EndInit();
            ((ISupportInitialize)this.ptbLeftHandIndex).EndInit();
            ((ISupportInitialize)this.ptbLeftHandThumb).EndInit();
            ((ISupportInitialize)this.ptbRightHandSmall).EndInit();
            ((ISupportInitialize)this.ptbRightHandRing).EndInit();
            ((ISupportInitialize)this.ptbRightHandThumb).EndInit();
            ((ISupportInitialize)this.ptbRightHandIndex).EndInit();
            ((ISupportInitialize)this.ptbFingerImages).EndInit();
            ((ISupportInitialize)this.grpAction).EndInit();
            this.grpAction.ResumeLayout(false);
            ((ISupportInitialize)this.grpInfo).EndInit();
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
