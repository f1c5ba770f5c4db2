/*
 * A form for managing fingerprint templates for up to ten fingers, each indexed 0 to 9, through a
 * fingerprint sensor. The constructor parses an incoming pipe-separated template string into
 * per-finger fields, marks the buttons of stored fingers red, and opens the sensor. Opening the
 * sensor starts a background thread that polls for captured images and sends a window message to
 * the form's handle for each capture. Finger buttons either clear a stored template after
 * confirmation or start a new capture session. On close, the user picks one of three outcomes: Yes
 * rebuilds the combined string read through Finger_template and Date_update_finger, No discards
 * it, and Cancel keeps the form open. The flags isConnected and stopCapture are shared between the
 * UI thread and the capture thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.BaseLayout;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{

    /// <summary>
    /// Class process fingerprint
    /// </summary>
    public class FrmConnectSensor : FrmBaseForm
    {
        #region Local variable

        /// <summary>
        /// Per-finger flags, one for each index 0 to 9. Each is set when ReadFingerTemplate or
        /// SetFinger stores a template for that finger, and cleared when btnFinger_Click removes
        /// one; btnFinger_Click reads it to choose between removing and capturing.
        /// </summary>
        private bool hasFinger0;
        private bool hasFinger1;
        private bool hasFinger2;
        private bool hasFinger3;
        private bool hasFinger4;
        private bool hasFinger5;
        private bool hasFinger6;
        private bool hasFinger7;
        private bool hasFinger8;
        private bool hasFinger9;
        /// <summary>
        /// Passed to Functions.GetDateTimeServer in BuildFingerTemplate to stamp the update time.
        /// </summary>
        private GARRERIAMain garreriaMain;

        /// <summary>
        /// Per-finger template text without its two-digit index prefix. An empty string means no
        /// template, and BuildFingerTemplate skips empty entries.
        /// </summary>
        private string finger0Template = string.Empty;
        private string finger1Template = string.Empty;
        private string finger2Template = string.Empty;
        private string finger3Template = string.Empty;
        private string finger4Template = string.Empty;
        private string finger5Template = string.Empty;
        private string finger6Template = string.Empty;
        private string finger7Template = string.Empty;
        private string finger8Template = string.Empty;
        private string finger9Template = string.Empty;

        /// <summary>
        /// Index of the finger being worked on. It starts at 3, btnFinger_Click sets it to the
        /// clicked button's Tag, and CaptureTemplate shows it in the status text.
        /// </summary>
        private int currentFinger = 3;
        /// <summary>
        /// True only after OpenSensor has finished its open path. OpenSensor uses it to choose
        /// between opening and closing, and btnFinger_Click and FrmConnectSensor_FormClosing check
        /// it before touching the sensor.
        /// </summary>
        private bool isConnected;
        private string strBase64 = string.Empty;
        /// <summary>
        /// Combined result string. BuildFingerTemplate is the only method that sets it, so it stays
        /// empty unless the form is closed with Yes.
        /// </summary>
        private string fingerTemplate = string.Empty;
        /// <summary>
        /// Defaults to today's date at midnight; BuildFingerTemplate replaces it with the server
        /// time.
        /// </summary>
        private DateTime dateUpdateFinger = DateTime.Today;
        /// <summary>
        /// Raw image bytes written by sensorCapture. OpenSensor sizes the buffer at one byte per
        /// pixel, as imageWidth times imageHeight.
        /// </summary>
        private byte[] imageBuffer;
        private int imageBufferSize;
        /// <summary>
        /// Polled by CaptureLoop on the background thread; CloseSensor sets it to true to end the
        /// loop.
        /// </summary>
        private bool stopCapture;
        private int imageWidth;
        private int imageHeight;
        private bool isRegistered;
        /// <summary>
        /// CaptureTemplate resets this count and isRegistered at the start of each capture session.
        /// </summary>
        private int registerCount;
        private int templateLength;
        private const int RegisterCountMax = 3;
        /// <summary>
        /// Window message ID that CaptureLoop sends to formHandle after each successful capture.
        /// </summary>
        private const int MessageCaptured = 1030;
        private string eventText = string.Empty; // nhận event
        /// <summary>
        /// Win32 SendMessage import. It lets the capture thread notify the form through its window
        /// handle instead of touching controls from a non-UI thread.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA")] //lib nhận event vân tay
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);//lib nhận event vân tay
        private string receivedTemplate = string.Empty; // nhận event
        private string templateText;

        private string registerTemplate = string.Empty;
        /// <summary>
        /// Device handle returned by sensorOpen and used by sensorCapture, sensorClose and the
        /// parameter calls.
        /// </summary>
        private IntPtr deviceHandle = IntPtr.Zero;
        /// <summary>
        /// Matching-library handle from BIOKEY_INIT. It is cleared and closed with BIOKEY_DB_CLEAR
        /// and BIOKEY_CLOSE on disconnect and on close.
        /// </summary>
        private IntPtr dbHandle = IntPtr.Zero;
        /// <summary>
        /// The form's window handle, read on the UI thread in the constructor so that the capture
        /// thread can send messages to it.
        /// </summary>
        private IntPtr formHandle = IntPtr.Zero;

        /// <summary>
        /// Two template rows; OpenSensor allocates 1024 bytes for each on every connect.
        /// </summary>
        private byte[][] registerTemplates = new byte[2][];//store template
        private byte[] captureTemplate = new byte[2048];//fingerprint
        private byte[] compareTemplate = new byte[2048];//compare fingerprint

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls only: no template string is parsed, the finger buttons get no Tag,
        /// formHandle stays zero and the sensor is not opened.
        /// </summary>
        public FrmConnectSensor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller must pass a non-null _finger_template, because ReadFingerTemplate calls
        /// ToString on it and null would throw. The order of steps matters: the controls must exist
        /// before the Tags are set and before ReadFingerTemplate colors buttons, and formHandle
        /// must be read before OpenSensor starts the thread that uses it.
        /// </summary>
        public FrmConnectSensor(GARRERIAMain _garreriaMain, string _finger_template)
        {

            // Resets every per-finger template and working field to its initial value before the
            // controls are built.
            finger0Template = string.Empty;
            finger1Template = string.Empty;
            finger2Template = string.Empty;
            finger3Template = string.Empty;
            finger4Template = string.Empty;
            finger5Template = string.Empty;
            finger6Template = string.Empty;
            finger7Template = string.Empty;
            finger8Template = string.Empty;
            finger9Template = string.Empty;

            currentFinger = 3;
            strBase64 = string.Empty;
            fingerTemplate = string.Empty;
            dateUpdateFinger = DateTime.Today;

            eventText = string.Empty;
            receivedTemplate = string.Empty;

            registerTemplate = string.Empty;
            deviceHandle = IntPtr.Zero;
            dbHandle = IntPtr.Zero;
            formHandle = IntPtr.Zero;

            // Fresh buffers for this instance; OpenSensor later fills the two rows of
            // registerTemplates with 1024-byte arrays.
            registerTemplates = new byte[2][];//store template
            captureTemplate = new byte[2048];//fingerprint
            compareTemplate = new byte[2048];//compare fingerprint

            InitializeComponent();

            // strBase64 is still empty here, so receivedTemplate also starts empty.
            receivedTemplate = strBase64;
            garreriaMain = _garreriaMain;

            // Reading Handle creates the window handle if it does not exist yet, which gives the
            // capture thread a valid target for SendMessage.
            formHandle = this.Handle;

            // Each finger button's Tag holds its finger index, so btnFinger_Click can use a single
            // switch on Convert.ToInt32(Tag) for all ten buttons.
            this.btnFinger0.Tag = 0;
            this.btnFinger1.Tag = 1;
            this.btnFinger2.Tag = 2;
            this.btnFinger3.Tag = 3;
            this.btnFinger4.Tag = 4;
            this.btnFinger5.Tag = 5;
            this.btnFinger6.Tag = 6;
            this.btnFinger7.Tag = 7;
            this.btnFinger8.Tag = 8;
            this.btnFinger9.Tag = 9;

            // Loads existing templates and marks their buttons before the sensor is opened; a
            // connect failure therefore still shows which fingers are stored.
            ReadFingerTemplate(_finger_template);
            OpenSensor();
        }

        #endregion

        #region Business

        /// <summary>
        /// Get finger_template after scan
        /// </summary>
        public string Finger_template
        {
            // Returns an empty string until FrmConnectSensor_FormClosing runs BuildFingerTemplate
            // on a Yes answer.
            get
            {
                return fingerTemplate;
            }
        }

        /// <summary>
        /// Get update_date finger_template after scan
        /// </summary>
        public DateTime Date_update_finger
        {
            // Returns today's date until BuildFingerTemplate stamps it with the server time.
            get
            {
                return dateUpdateFinger;
            }
        }

        /// <summary>
        /// Open fingerprint
        /// </summary>
        private void OpenSensor()
        {

            // OpenSensor toggles the connection: when not connected it initializes everything
            // below, otherwise it tears the connection down in the else branch.
            if (!isConnected)
            {

                int ret = ZKFPCap.RESULTTYPE_NORMAL;
                // A four-byte parameter buffer is reused for every get and set call below. Here
                // one byte with value 1 is written for PARAM_CODE_SAVECHPT before sensorInit;
                // CloseSensor writes 0 back.
                byte[] paramValue = new byte[4];
                Array.Clear(paramValue, 0, paramValue.Length);
                paramValue[0] = (byte)1;
                ret = ZKFPCap.sensorSetParameterEx(deviceHandle, ZKFPCap.PARAM_CODE_SAVECHPT, paramValue, 1);
                ret = ZKFPCap.sensorInit();
                // A nonzero result from sensorInit aborts the open. The error code is appended to
                // the message, and isConnected stays false.
                if (ret != 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage("FrmConnectSensor.InitError" + ret);
                    return;
                }
                else
                {

                    // Opens the device at index 0.
                    deviceHandle = ZKFPCap.sensorOpen(0);
                    Array.Clear(paramValue, 0, paramValue.Length);
                    int version = ZKFPCap.sensorGetVersion(paramValue, paramValue.Length);
                    // ret is passed by ref as the buffer length, and sensorGetParameterEx may
                    // overwrite it, so it is reset to 4 and the buffer is cleared before each
                    // call.
                    ret = paramValue.Length;
                    Array.Clear(paramValue, 0, paramValue.Length);
                    int result = ZKFPCap.sensorGetParameterEx(deviceHandle, ZKFPCap.PARAM_CODE_IMAGE_WIDTH, paramValue, ref ret);
                    // The width comes back as a four-byte integer in the machine's byte order, and
                    // the picture box is resized to match the sensor image.
                    imageWidth = BitConverter.ToInt32(paramValue, 0);
                    pictureBoxImg.Width = imageWidth;

                    ret = paramValue.Length;
                    Array.Clear(paramValue, 0, paramValue.Length);

                    result = ZKFPCap.sensorGetParameterEx(deviceHandle, ZKFPCap.PARAM_CODE_IMAGE_HEIGHT, paramValue, ref ret);
                    imageHeight = BitConverter.ToInt32(paramValue, 0);
                    pictureBoxImg.Height = imageHeight;

                    ret = paramValue.Length;
                    Array.Clear(paramValue, 0, paramValue.Length);

                    result = ZKFPCap.sensorGetParameterEx(deviceHandle, ZKFPCap.PARAM_CODE_SAVECHPT, paramValue, ref ret);
                    // The image buffer holds one byte per pixel of the reported width and height,
                    // and sensorCapture fills it.
                    imageBufferSize = imageWidth * imageHeight;
                    imageBuffer = new byte[imageBufferSize];
                    Array.Clear(imageBuffer, 0, imageBuffer.Length);

                    ret = paramValue.Length;
                    Array.Clear(paramValue, 0, paramValue.Length);
                    result = ZKFPCap.sensorGetParameterEx(deviceHandle, ZKFPCap.PARAM_CODE_SAVECHPT, paramValue, ref ret);
                    short nWidthMax = BitConverter.ToInt16(paramValue, 0);
                    short nHeightMax = BitConverter.ToInt16(paramValue, 0);
                    
                    // Width and height are cast to short for BIOKEY_INIT, so dimensions above
                    // 32767 would not be passed correctly.
                    short[] ImageSize = new short[] 
                    {
                        (short)imageWidth,
                        (short)imageHeight,
                        (short)imageWidth,
                        (short)imageHeight
                    };

                    // Creates the matching-library handle from the image size; a zero handle means
                    // initialization failed.
                    dbHandle = ZKFinger10.BIOKEY_INIT(1, ImageSize, null, null, 2);

                    // On failure isConnected stays false and no thread is started, so the next
                    // click on btnReloadFinger takes the open path again.
                    if (dbHandle == IntPtr.Zero)
                    {
                        GARRERIAMessageBox.ShowErrorMessage("FrmConnectSensor.InitClientLibError"); 
                        return;
                    }

                    // Configures the matching handle with a fixed threshold value and a matching
                    // mode before any template is registered.
                    const int nMatchingThresholdValue = 2;
                    int ret1 = ZKFinger10.BIOKEY_SET_PARAMETER(dbHandle, 2, nMatchingThresholdValue);

                    const int nMatchingMode = 1;
                    int ret2 = ZKFinger10.BIOKEY_MATCHINGPARAM(dbHandle, ZKFinger10.PARAM_CODE_MATCHINGMODE, nMatchingMode);

					// Replaces both template rows with new 1024-byte arrays on every connect.
					for (int i = 0; i < registerTemplates.Length; i++)
					{
						registerTemplates[i] = new byte[1024];
					}

                    // Starts CaptureLoop on a background thread; IsBackground means this thread
                    // alone will not keep the process running.
                    new System.Threading.Thread(CaptureLoop)
                    {
                        IsBackground = true
                    }.Start();

                    // Marks the connection as live; from here on, btnFinger_Click and
                    // FrmConnectSensor_FormClosing treat the sensor as open.
                    stopCapture = false;
                    isConnected = true;


                    this.txtStatus.Textbox.EditValue = "FrmConnectSensor.Connected";
                    return;
                }

            }
            else
            {
                // Disconnect order: CloseSensor first stops the capture loop and frees the sensor,
                // then the matching handle is cleared and closed.
                CloseSensor();
                int ret1 = ZKFinger10.BIOKEY_DB_CLEAR(dbHandle);
                int ret2 = ZKFinger10.BIOKEY_CLOSE(dbHandle);
                isConnected = false;

                // Resets the toggle button's text after the disconnect.
                this.btnReloadFinger.Text = "FrmConnectSensor.Scan";
            }
        }

        /// <summary>
        /// thread capture fingerprint
        /// </summary>
        private void CaptureLoop()
        {
            try
            {
                // Polls roughly every 100 ms until stopCapture becomes true. A positive
                // sensorCapture result means a new image was written into imageBuffer.
                while (!stopCapture)
                {
                    int ret = ZKFPCap.sensorCapture(deviceHandle, imageBuffer, imageBufferSize);
                    if (ret > 0)
                    {
                        // SendMessage blocks until the form's window procedure has handled the
                        // message, so the next poll waits for the UI thread.
                        SendMessage(formHandle, MessageCaptured, IntPtr.Zero, IntPtr.Zero);
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (System.Exception ex)
            {
                // An exception ends the loop after its text is shown from the background thread;
                // the sensor stays open and isConnected is not changed.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// CloseSensor
        /// </summary>
        private void CloseSensor()
        {
            // Signals CaptureLoop to stop, then blocks the calling thread for one second, ten
            // times the loop's 100 ms sleep, so the loop can exit before sensorClose releases the
            // device.
            stopCapture = true;
            System.Threading.Thread.Sleep(1000);
            int ret = ZKFPCap.sensorClose(deviceHandle);
            byte[] paramValue = new byte[4];
            paramValue[0] = (byte)0;
            // Writes 0 back to PARAM_CODE_SAVECHPT, undoing the value 1 that OpenSensor set,
            // before sensorFree releases the library.
            int result = ZKFPCap.sensorSetParameterEx(deviceHandle, ZKFPCap.PARAM_CODE_SAVECHPT, paramValue, 1);
            int ret1 = ZKFPCap.sensorFree();
        }

        /// <summary>
        /// Capture tempate
        /// </summary>
        private void CaptureTemplate()
        {
            // Starts a new capture session for currentFinger by resetting registerCount to 0 and
            // isRegistered to false; the status text shows the finger index.
            if (isConnected)
            {
                this.txtStatus.Textbox.EditValue = "Finger_0001" + currentFinger.ToString() + " FrmConnectSensor.Template";
                registerCount = 0;
                isRegistered = false;
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage("FrmConnectSensor.SensorNotConnected");
            }
        }

        /// <summary>
        /// read template
        /// </summary>
        /// <param name="fingerTemplateText"></param>
        private void ReadFingerTemplate(string fingerTemplateText)
        {
            // Parses entries of the form two-digit index plus template text, separated by '|'. For
            // example, "03ABC|07XYZ|" splits into "03ABC", "07XYZ" and an empty part;
            // finger3Template becomes "ABC" and finger7Template becomes "XYZ".
            string templateValue = fingerTemplateText.ToString();
            char[] separators = { '|' };

            string[] parts = templateValue.Split(separators);

            for (int i = 0; i < parts.Length; i++)
            {
                int key = 0;

                // Empty parts are skipped, including the one left after the trailing '|' that
                // BuildFingerTemplate writes.
                if (parts[i].ToString() != string.Empty)
                {
                    // Each non-empty part must have at least two characters, because Substring(0,
                    // 2) throws on shorter ones. Parts whose prefix does not parse as a number are
                    // ignored.
                    if (Int32.TryParse(parts[i].Substring(0, 2), out key))
                    {
                        // Indexes outside 0 to 9, such as "12", fall to default and are ignored.
                        // If an index appears twice, the later part overwrites the earlier
                        // template.
                        switch (key)
                        {
                            case 0:
                                hasFinger0 = true;
                                finger0Template = parts[i].Substring(2);

                                // A red button with no border marks a finger that already has a
                                // template; btnFinger_Click restores black text and the default
                                // style when the template is removed.
                                this.btnFinger0.ForeColor = Color.Red;
                                this.btnFinger0.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            case 1:
                                hasFinger1 = true;
                                finger1Template = parts[i].Substring(2);

                                this.btnFinger1.ForeColor = Color.Red;
                                this.btnFinger1.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            case 2:
                                hasFinger2 = true;
                                finger2Template = parts[i].Substring(2);

                                this.btnFinger2.ForeColor = Color.Red;
                                this.btnFinger2.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            case 3:
                                hasFinger3 = true;
                                finger3Template = parts[i].Substring(2);

                                this.btnFinger3.ForeColor = Color.Red;
                                this.btnFinger3.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            case 4:
                                hasFinger4 = true;
                                finger4Template = parts[i].Substring(2);

                                this.btnFinger4.ForeColor = Color.Red;
                                this.btnFinger4.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            case 5:
                                hasFinger5 = true;
                                finger5Template = parts[i].Substring(2);

                                this.btnFinger5.ForeColor = Color.Red;
                                this.btnFinger5.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            case 6:
                                hasFinger6 = true;
                                finger6Template = parts[i].Substring(2);

                                this.btnFinger6.ForeColor = Color.Red;
                                this.btnFinger6.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            case 7:
                                hasFinger7 = true;
                                finger7Template = parts[i].Substring(2);

                                this.btnFinger7.ForeColor = Color.Red;
                                this.btnFinger7.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            case 8:
                                hasFinger8 = true;
                                finger8Template = parts[i].Substring(2);

                                this.btnFinger8.ForeColor = Color.Red;
                                this.btnFinger8.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            case 9:
                                hasFinger9 = true;
                                finger9Template = parts[i].Substring(2);

                                this.btnFinger9.ForeColor = Color.Red;
                                this.btnFinger9.ButtonStyle = BorderStyles.NoBorder;

                                break;

                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event When click changing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFinger_Click(object sender, EventArgs e)
        {
            if (isConnected)
            {
                // The Tag set in the constructor selects the finger. For a clicked finger with a
                // template, the user is asked to remove it; otherwise a capture starts.
                switch (Convert.ToInt32(((SimpleButton)sender).Tag))
                {
                    case 0:

                        currentFinger = 0;

                        if (hasFinger0)
                        {
                            // Only Yes removes the template. Removal changes only this field, flag
                            // and button; the combined string is rebuilt from all fields when the
                            // form is closed with Yes.
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger0Template = "";
                                this.btnFinger0.ForeColor = Color.Black;
                                this.btnFinger0.ButtonStyle = BorderStyles.Default;

                                hasFinger0 = false;
                            }
                        }
                        else
                        {
                            // Disables the connect toggle and the whole finger group so that
                            // neither a disconnect nor another finger can start while this capture
                            // session runs.
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }

                        break;
                    case 1:

                        currentFinger = 1;

                        if (hasFinger1)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger1Template = "";
                                this.btnFinger1.ForeColor = Color.Black;
                                this.btnFinger1.ButtonStyle = BorderStyles.Default;

                                hasFinger1 = false;
                            }
                        }
                        else
                        {
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }

                        break;
                    case 2:

                        currentFinger = 2;
                        if (hasFinger2)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger2Template = "";
                                this.btnFinger2.ForeColor = Color.Black;
                                this.btnFinger2.ButtonStyle = BorderStyles.Default;

                                hasFinger2 = false;
                            }
                        }
                        else
                        {
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }

                        break;
                    case 3:

                        currentFinger = 3;

                        if (hasFinger3)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger3Template = "";
                                this.btnFinger3.ForeColor = Color.Black;
                                this.btnFinger3.ButtonStyle = BorderStyles.Default;

                                hasFinger3 = false;
                            }
                        }
                        else
                        {
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }

                        break;
                    case 4:

                        currentFinger = 4;

                        if (hasFinger4)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger4Template = "";
                                this.btnFinger4.ForeColor = Color.Black;
                                this.btnFinger4.ButtonStyle = BorderStyles.Default;

                                hasFinger4 = false;
                            }
                        }
                        else
                        {
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }

                        break;

                    case 5:

                        currentFinger = 5;

                        if (hasFinger5)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger5Template = "";
                                this.btnFinger5.ForeColor = Color.Black;
                                this.btnFinger5.ButtonStyle = BorderStyles.Default;

                                hasFinger5 = false;
                            }
                        }
                        else
                        {
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }
                        break;

                    case 6:

                        currentFinger = 6;

                        if (hasFinger6)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger6Template = "";
                                this.btnFinger6.ForeColor = Color.Black;
                                this.btnFinger6.ButtonStyle = BorderStyles.Default;

                                hasFinger6 = false;
                            }
                        }
                        else
                        {
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }
                        break;

                    case 7:

                        currentFinger = 7;

                        if (hasFinger7)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger7Template = "";
                                this.btnFinger7.ForeColor = Color.Black;
                                this.btnFinger7.ButtonStyle = BorderStyles.Default;

                                hasFinger7 = false;
                            }
                        }
                        else
                        {
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }
                        break;

                    case 8:

                        currentFinger = 8;

                        if (hasFinger8)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger8Template = "";
                                this.btnFinger8.ForeColor = Color.Black;
                                this.btnFinger8.ButtonStyle = BorderStyles.Default;

                                hasFinger8 = false;
                            }
                        }
                        else
                        {
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }
                        break;

                    case 9:

                        currentFinger = 9;

                        if (hasFinger9)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("CMS_HRM_0072") == DialogResult.Yes)
                            {
                                finger9Template = "";
                                this.btnFinger9.ForeColor = Color.Black;
                                this.btnFinger9.ButtonStyle = BorderStyles.Default;

                                hasFinger9 = false;
                            }
                        }
                        else
                        {
                            this.btnReloadFinger.Enabled = false;
                            this.grbFingers.Enabled = false;

                            CaptureTemplate();
                        }
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // When not connected, only an error is shown, and currentFinger keeps its previous
                // value.
                GARRERIAMessageBox.ShowErrorMessage("FrmConnectSensor.SensorNotConnected");
            }
        }

        /// <summary>
        ///  Event Click Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing goes through FrmConnectSensor_FormClosing, which asks whether to save if the
            // sensor is connected.
            this.Close();
        }

        /// <summary>
        ///  Event Click connect or disconnect sensor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReloadFinger_Click(object sender, EventArgs e)
        {
            // The same button both connects and disconnects, depending on isConnected.
            OpenSensor();
        }

        /// <summary>
        /// Set the fingerprint template of one finger
        /// </summary>
        /// <param name="type"></param>
        /// <param name="finger"></param>
        private void SetFinger(int type, string finger)
        {
            // Stores a template for one finger index and marks its button red, the same as
            // ReadFingerTemplate but with the index and text given directly. Indexes outside 0 to
            // 9 do nothing.
            switch (type)
            {
                case 0:
                    hasFinger0 = true;
                    finger0Template = finger;

                    this.btnFinger0.ForeColor = Color.Red;
                    this.btnFinger0.ButtonStyle = BorderStyles.NoBorder;


                    break;

                case 1:
                    hasFinger1 = true;
                    finger1Template = finger;

                    this.btnFinger1.ForeColor = Color.Red;
                    this.btnFinger1.ButtonStyle = BorderStyles.NoBorder;

                    break;

                case 2:
                    hasFinger2 = true;
                    finger2Template = finger;

                    this.btnFinger2.ForeColor = Color.Red;
                    this.btnFinger2.ButtonStyle = BorderStyles.NoBorder;

                    break;

                case 3:
                    hasFinger3 = true;
                    finger3Template = finger;

                    this.btnFinger3.ForeColor = Color.Red;
                    this.btnFinger3.ButtonStyle = BorderStyles.NoBorder;

                    break;

                case 4:
                    hasFinger4 = true;
                    finger4Template = finger;

                    this.btnFinger4.ForeColor = Color.Red;
                    this.btnFinger4.ButtonStyle = BorderStyles.NoBorder;

                    break;

                case 5:
                    hasFinger5 = true;
                    finger5Template = finger;

                    this.btnFinger5.ForeColor = Color.Red;
                    this.btnFinger5.ButtonStyle = BorderStyles.NoBorder;

                    break;

                case 6:
                    hasFinger6 = true;
                    finger6Template = finger;

                    this.btnFinger6.ForeColor = Color.Red;
                    this.btnFinger6.ButtonStyle = BorderStyles.NoBorder;

                    break;

                case 7:
                    hasFinger7 = true;
                    finger7Template = finger;

                    this.btnFinger7.ForeColor = Color.Red;
                    this.btnFinger7.ButtonStyle = BorderStyles.NoBorder;

                    break;

                case 8:
                    hasFinger8 = true;
                    finger8Template = finger;

                    this.btnFinger8.ForeColor = Color.Red;
                    this.btnFinger8.ButtonStyle = BorderStyles.NoBorder;

                    break;

                case 9:
                    hasFinger9 = true;
                    finger9Template = finger;

                    this.btnFinger9.ForeColor = Color.Red;
                    this.btnFinger9.ButtonStyle = BorderStyles.NoBorder;

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Build the fingerprint template string of all fingers
        /// </summary>
        private void BuildFingerTemplate()
        {
            // Rebuilds the combined string in index order 0 to 9 as a two-digit index, the
            // template, then '|', skipping empty templates. For example, finger1 "AA" and finger4
            // "BB" give "01AA|04BB|", which ReadFingerTemplate parses back; with no templates the
            // result is empty.
            fingerTemplate = string.Empty;

            if (finger0Template.Length > 0)
            {
                fingerTemplate = fingerTemplate + "00" + finger0Template + "|";
            }
            if (finger1Template.Length > 0)
            {
                fingerTemplate = fingerTemplate + "01" + finger1Template + "|";
            }
            if (finger2Template.Length > 0)
            {
                fingerTemplate = fingerTemplate + "02" + finger2Template + "|";
            }
            if (finger3Template.Length > 0)
            {
                fingerTemplate = fingerTemplate + "03" + finger3Template + "|";
            }
            if (finger4Template.Length > 0)
            {
                fingerTemplate = fingerTemplate + "04" + finger4Template + "|";
            }
            if (finger5Template.Length > 0)
            {
                fingerTemplate = fingerTemplate + "05" + finger5Template + "|";
            }
            if (finger6Template.Length > 0)
            {
                fingerTemplate = fingerTemplate + "06" + finger6Template + "|";
            }
            if (finger7Template.Length > 0)
			{
                fingerTemplate = fingerTemplate + "07" + finger7Template + "|";
            }
            if (finger8Template.Length > 0)
            {
                fingerTemplate = fingerTemplate + "08" + finger8Template + "|";
            }
            if (finger9Template.Length > 0)
            {
                fingerTemplate = fingerTemplate + "09" + finger9Template + "|";
            }

            // The update time is taken from the server through garreriaMain, not from the local
            // clock.
            dateUpdateFinger = Functions.GetDateTimeServer(garreriaMain);
        }
        #endregion

        #region Event Close window

        /// <summary>
        /// Event close form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmConnectSensor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A three-way prompt decides the outcome only while connected: Yes saves and closes,
            // No closes without saving, and Cancel keeps the form and sensor open.
            if (isConnected)
            {
                DialogResult rs = GARRERIAMessageBox.ShowYesNoCancelMessage("CMS_HRM_0073");

                if (rs == DialogResult.Yes)
                {
                    // The template string is built before teardown, so it is set even if closing
                    // the sensor throws.
                    BuildFingerTemplate();
                    // Exceptions from the sensor and matching-library teardown are swallowed, so
                    // DialogResult is still set and the form closes.
                    try
                    {
                        CloseSensor();
                        int ret1 = ZKFinger10.BIOKEY_DB_CLEAR(dbHandle);
                        int ret2 = ZKFinger10.BIOKEY_CLOSE(dbHandle);
                    }
                    catch (Exception)
                    {

                    }

                    // For a modal dialog this becomes the ShowDialog result; OK tells the caller
                    // that Finger_template and Date_update_finger hold new values.
                    this.DialogResult = DialogResult.OK;
                }
                else if (rs == DialogResult.No)
                {
                    try
                    {
                        CloseSensor();
                        int ret1 = ZKFinger10.BIOKEY_DB_CLEAR(dbHandle);
                        int ret2 = ZKFinger10.BIOKEY_CLOSE(dbHandle);
                    }
                    catch (Exception)
                    {
                    }

                    // BuildFingerTemplate is not called on this path, so Finger_template keeps
                    // whatever value it already had.
                    this.DialogResult = DialogResult.No;
                }
                else
                {
                    // Cancelling the close leaves the form open and the sensor connected.
                    e.Cancel = true;
                }
            }
            else
            {
                // Without a connection there is nothing to save or tear down, and the form closes
                // with Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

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
        /// Builds the layout and wires every finger button's Click to btnFinger_Click,
        /// btnReloadFinger to btnReloadFinger_Click, and FormClosing to
        /// FrmConnectSensor_FormClosing. The groupBox it fills is not declared in this class, so it
        /// comes from FrmBaseForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxImg = new PictureBox();
            this.grbImage = new GARRERIAGroupBox();
            this.grbRight = new GARRERIAGroupBox();
            this.grbSensor = new GARRERIAGroupBox();
            this.btnReloadFinger = new GARRERIAButton();
            this.txtFingerValue = new GARRERIATextCom();
            this.txtStatus = new GARRERIATextCom();
            this.grbFingers = new GARRERIAGroupBox();
            this.btnFinger5 = new GARRERIAButton();
            this.btnFinger4 = new GARRERIAButton();
            this.btnFinger3 = new GARRERIAButton();
            this.btnFinger2 = new GARRERIAButton();
            this.btnFinger0 = new GARRERIAButton();
            this.btnFinger9 = new GARRERIAButton();
            this.btnFinger8 = new GARRERIAButton();
            this.btnFinger7 = new GARRERIAButton();
            this.btnFinger6 = new GARRERIAButton();
            this.btnFinger1 = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbImage)).BeginInit();
            this.grbImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbRight)).BeginInit();
            this.grbRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbSensor)).BeginInit();
            this.grbSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbFingers)).BeginInit();
            this.grbFingers.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.grbRight);
            this.groupBox.Controls.Add(this.grbImage);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(3, 3);
            this.groupBox.LookAndFeel.SkinName = "Blue";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(457, 335);
            // 
            // pictureBoxImg
            // 
            this.pictureBoxImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxImg.Location = new System.Drawing.Point(2, 22);
            this.pictureBoxImg.Name = "pictureBoxImg";
            this.pictureBoxImg.Size = new System.Drawing.Size(238, 303);
            this.pictureBoxImg.TabIndex = 1;
            this.pictureBoxImg.TabStop = false;
            // 
            // garreriaGroupBox6
            // 
            this.grbImage.Controls.Add(this.pictureBoxImg);
            this.grbImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.grbImage.Location = new System.Drawing.Point(2, 19);
            this.grbImage.Name = "garreriaGroupBox6";
            this.grbImage.Size = new System.Drawing.Size(242, 327);
            this.grbImage.TabIndex = 0;
            this.grbImage.Text = "FrmConnectSensor.LeftPanel";
            // 
            // garreriaGroupBox8
            // 
            this.grbRight.Controls.Add(this.grbSensor);
            this.grbRight.Controls.Add(this.grbFingers);
            this.grbRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbRight.Location = new System.Drawing.Point(244, 19);
            this.grbRight.Name = "garreriaGroupBox8";
            this.grbRight.Size = new System.Drawing.Size(211, 327);
            this.grbRight.TabIndex = 1;
            this.grbRight.Text = "FrmConnectSensor.Right";
            // 
            // garreriaGroupBox9
            // 
            this.grbSensor.Controls.Add(this.btnReloadFinger);
            this.grbSensor.Controls.Add(this.txtFingerValue);
            this.grbSensor.Controls.Add(this.txtStatus);
            this.grbSensor.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbSensor.Location = new System.Drawing.Point(2, 19);
            this.grbSensor.Name = "garreriaGroupBox9";
            this.grbSensor.Size = new System.Drawing.Size(207, 139);
            this.grbSensor.TabIndex = 0;
            this.grbSensor.Text = "FrmConnectSensor.XpNMS_DataCollectionStation";
            // 
            // buttonReload
            // 
            this.btnReloadFinger.HelpText = "";
            this.btnReloadFinger.Location = new System.Drawing.Point(13, 88);
            this.btnReloadFinger.Name = "btnReloadFinger";
            this.btnReloadFinger.Size = new System.Drawing.Size(180, 40);
            this.btnReloadFinger.TabIndex = 2;
            this.btnReloadFinger.Text = "FrmConnectSensor.Connect_Sensor";
            this.btnReloadFinger.Click += new System.EventHandler(this.btnReloadFinger_Click);
            // 
            // garreriaTextCom1
            // 
            this.txtFingerValue.BackColor = System.Drawing.Color.Transparent;
            this.txtFingerValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFingerValue.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFingerValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFingerValue.HelpText = "";
            this.txtFingerValue.LabelLength = 80;
            this.txtFingerValue.LabelText = "FrmConnectSensor.FingerPrintValue";
            this.txtFingerValue.Location = new System.Drawing.Point(2, 70);
            this.txtFingerValue.Name = "garreriaTextCom1";
            this.txtFingerValue.Size = new System.Drawing.Size(207, 27);
            this.txtFingerValue.TabIndex = 1;
            this.txtFingerValue.Text = "FrmConnectSensor.FingerPrintValue";
            // 
            // garreriaTextCom2
            // 
            this.txtStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtStatus.HelpText = "";
            this.txtStatus.LabelLength = 80;
            this.txtStatus.LabelText = "label5";
            this.txtStatus.Location = new System.Drawing.Point(2, 97);
            this.txtStatus.Name = "garreriaTextCom2";
            this.txtStatus.Size = new System.Drawing.Size(207, 27);
            this.txtStatus.TabIndex = 0;
            this.txtStatus.Text = "label5";
            // 
            // garreriaGroupBox10
            // 
            this.grbFingers.Controls.Add(this.btnFinger5);
            this.grbFingers.Controls.Add(this.btnFinger4);
            this.grbFingers.Controls.Add(this.btnFinger3);
            this.grbFingers.Controls.Add(this.btnFinger2);
            this.grbFingers.Controls.Add(this.btnFinger0);
            this.grbFingers.Controls.Add(this.btnFinger9);
            this.grbFingers.Controls.Add(this.btnFinger8);
            this.grbFingers.Controls.Add(this.btnFinger7);
            this.grbFingers.Controls.Add(this.btnFinger6);
            this.grbFingers.Controls.Add(this.btnFinger1);
            this.grbFingers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbFingers.Location = new System.Drawing.Point(2, 19);
            this.grbFingers.Name = "garreriaGroupBox10";
            this.grbFingers.Size = new System.Drawing.Size(207, 305);
            this.grbFingers.TabIndex = 1;
            this.grbFingers.Text = "FrmConnectSensor.garreriaGroupBox10";
            // 
            // button22
            // 
            this.btnFinger5.HelpText = "";
            this.btnFinger5.Location = new System.Drawing.Point(13, 185);
            this.btnFinger5.Name = "ble_choseft5";
            this.btnFinger5.Size = new System.Drawing.Size(180, 40);
            this.btnFinger5.TabIndex = 5;
            this.btnFinger5.Text = "05";
            this.btnFinger5.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // button26
            // 
            this.btnFinger4.HelpText = "";
            this.btnFinger4.Location = new System.Drawing.Point(13, 227);
            this.btnFinger4.Name = "ble_choseft6";
            this.btnFinger4.Size = new System.Drawing.Size(180, 40);
            this.btnFinger4.TabIndex = 4;
            this.btnFinger4.Text = "04";
            this.btnFinger4.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // button30
            // 
            this.btnFinger3.HelpText = "";
            this.btnFinger3.Location = new System.Drawing.Point(13, 269);
            this.btnFinger3.Name = "ble_choseft7";
            this.btnFinger3.Size = new System.Drawing.Size(180, 40);
            this.btnFinger3.TabIndex = 3;
            this.btnFinger3.Text = "03";
            this.btnFinger3.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // button50
            // 
            this.btnFinger2.HelpText = "";
            this.btnFinger2.Location = new System.Drawing.Point(13, 143);
            this.btnFinger2.Name = "ble_choseft8";
            this.btnFinger2.Size = new System.Drawing.Size(180, 40);
            this.btnFinger2.TabIndex = 2;
            this.btnFinger2.Text = "02";
            this.btnFinger2.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // button2
            // 
            this.btnFinger0.HelpText = "";
            this.btnFinger0.Location = new System.Drawing.Point(13, 11);
            this.btnFinger0.Name = "ble_choseft0";
            this.btnFinger0.Size = new System.Drawing.Size(180, 40);
            this.btnFinger0.TabIndex = 0;
            this.btnFinger0.Text = "00";
            this.btnFinger0.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // button18
            // 
            this.btnFinger9.HelpText = "";
            this.btnFinger9.Location = new System.Drawing.Point(13, 407);
            this.btnFinger9.Name = "ble_choseft9";
            this.btnFinger9.Size = new System.Drawing.Size(180, 40);
            this.btnFinger9.TabIndex = 9;
            this.btnFinger9.Text = "09";
            this.btnFinger9.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // button34
            // 
            this.btnFinger8.HelpText = "";
            this.btnFinger8.Location = new System.Drawing.Point(13, 365);
            this.btnFinger8.Name = "ble_choseft4";
            this.btnFinger8.Size = new System.Drawing.Size(180, 40);
            this.btnFinger8.TabIndex = 8;
            this.btnFinger8.Text = "08";
            this.btnFinger8.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // button42
            // 
            this.btnFinger7.HelpText = "";
            this.btnFinger7.Location = new System.Drawing.Point(13, 311);
            this.btnFinger7.Name = "ble_choseft1";
            this.btnFinger7.Size = new System.Drawing.Size(180, 40);
            this.btnFinger7.TabIndex = 7;
            this.btnFinger7.Text = "07";
            this.btnFinger7.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // button38
            // 
            this.btnFinger6.HelpText = "";
            this.btnFinger6.Location = new System.Drawing.Point(13, 263);
            this.btnFinger6.Name = "ble_choseft3";
            this.btnFinger6.Size = new System.Drawing.Size(180, 40);
            this.btnFinger6.TabIndex = 6;
            this.btnFinger6.Text = "06";
            this.btnFinger6.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // button26a
            // 
            this.btnFinger1.HelpText = "";
            this.btnFinger1.Location = new System.Drawing.Point(13, 19);
            this.btnFinger1.Name = "ble_choseft2";
            this.btnFinger1.Size = new System.Drawing.Size(180, 40);
            this.btnFinger1.TabIndex = 1;
            this.btnFinger1.Text = "01";
            this.btnFinger1.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // FrmConnectSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(463, 340);
            this.Name = "FrmConnectSensor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmConnectSensor.XpNMS_DataCollectionStation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmConnectSensor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbImage)).EndInit();
            this.grbImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbRight)).EndInit();
            this.grbRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbSensor)).EndInit();
            this.grbSensor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbFingers)).EndInit();
            this.grbFingers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private GARRERIAGroupBox grbRight;
        private GARRERIAButton btnReloadFinger;
        private GARRERIATextCom txtFingerValue;
        /// <summary>
        /// Status line written by OpenSensor on connect and by CaptureTemplate at the start of each
        /// session.
        /// </summary>
        private GARRERIATextCom txtStatus;
        /// <summary>
        /// Disabled by btnFinger_Click while a capture session runs.
        /// </summary>
        private GARRERIAGroupBox grbFingers;
        private GARRERIAButton btnFinger5;
        private GARRERIAButton btnFinger4;
        private GARRERIAButton btnFinger3;
        private GARRERIAButton btnFinger2;
        private GARRERIAButton btnFinger0;
        private GARRERIAButton btnFinger9;
        private GARRERIAButton btnFinger8;
        private GARRERIAButton btnFinger7;
        private GARRERIAButton btnFinger6;
        private GARRERIAButton btnFinger1;
        private GARRERIAGroupBox grbImage;
        /// <summary>
        /// Resized in OpenSensor to the width and height reported by the sensor.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxImg;
        private GARRERIAGroupBox grbSensor;
    }
}
