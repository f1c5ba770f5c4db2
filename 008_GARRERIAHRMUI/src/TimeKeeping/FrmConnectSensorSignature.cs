/*
 * Runs a dialog that opens a fingerprint reader through zkfp2, loads the caller's stored templates
 * into a matching database and checks each new scan against them. The constructor starts the
 * library and, when the device count passes a threshold, calls ConnectDevice. ConnectDevice opens
 * the reader, sizes the image buffer, fills the database and starts DoCapture on its own thread.
 * That thread fills FPBuffer and CapTmp and signals the form with SendMessage. DefWndProc then
 * draws the image, runs the match and sets isValid, which btnOk_Click reads before closing.
 * Closing the form stops the loop and releases the database, the device and the library.
 */
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmConnectSensorSignature : FrmBaseForm
    {
        /// <summary>
        /// Written by DefWndProc after each scan and read by btnOk_Click; the dialog can only close
        /// through OK while it is true.
        /// </summary>
        private bool isValid;
        /// <summary>
        /// Raw image bytes filled by the capture thread; ConnectDevice sizes it from the reader's
        /// width and height.
        /// </summary>
        private byte[] FPBuffer;
        private int mfpWidth;
        private int mfpHeight;

        public Image imgFinger;

        private int RegisterCount;
        private int UserFid;

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
        private const int BeginScan = 1030;
        private IntPtr fpHandle = IntPtr.Zero;
        private IntPtr dbHandle = IntPtr.Zero;
        private IntPtr mFormHandle = IntPtr.Zero;
        private volatile bool stopCapture;
        /// <summary>
        /// Reassigned in ConnectDevice to each decoded stored template before it is added to the
        /// database.
        /// </summary>
        private byte[] lastRegTemplate = new byte[Lookups.IntConstants.Get(215748)];
        private byte[] CapTmp = new byte[Lookups.IntConstants.Get(215752)];
        private int cbCapTmp = Lookups.IntConstants.Get(215756);
        private int cbRegTmp = Lookups.IntConstants.Get(215760);
        private string fingerTemplate = string.Empty;

        private IContainer components;
        private GARRERIAMemoCom txtStatus;
        private PictureBox picFinger;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;
        private GARRERIATextCom txtDeviceIndex;
        private GARRERIATextCom txtDeviceCount;
        private GARRERIAButton btnConnect;

        public FrmConnectSensorSignature()
        {
            InitializeComponent();
        }

        public FrmConnectSensorSignature(GARRERIA.Base.Systems.GARRERIAMain _garreriaMain, string _finger_template, int userFinger)
        {
            UserFid = userFinger;
            // Kept until ConnectDevice splits it into the templates loaded for matching.
            fingerTemplate = _finger_template;
            base.GARRERIAMain = _garreriaMain;
            InitializeComponent();
            // The handle is read here on the UI thread so that DoCapture can post to the window
            // without touching the control from its own thread.
            mFormHandle = Handle;
            int ret = zkfperrdef.ZKFP_ERR_OK;
            txtStatus.Memo.ResetForeColor();
            // ret holds the failure code shown in red when Init fails.
            if ((ret = zkfp2.Init()) == zkfperrdef.ZKFP_ERR_OK)
            {
                int deviceCount = zkfp2.GetDeviceCount();
                // Only above this count is a device opened; otherwise the library is released at
                // once and a status message explains why.
                if (deviceCount > Lookups.IntConstants.Get(215780))
                {
                    txtDeviceCount.Textbox.EditValue = deviceCount.ToString();
                    txtDeviceIndex.Textbox.EditValue = Lookups.IntConstants.Get(215784);
                    txtDeviceCount.Textbox.Properties.ReadOnly = Lookups.IntConstants.Get(215788) != 0;
                    txtDeviceIndex.Textbox.Properties.ReadOnly = Lookups.IntConstants.Get(215792) != 0;
                    txtDeviceIndex.Visible = Lookups.IntConstants.Get(215796) != 0;
                    txtDeviceCount.Visible = Lookups.IntConstants.Get(215800) != 0;
                    btnConnect.Visible = Lookups.IntConstants.Get(215804) != 0;
                    ConnectDevice();
                    return;
                }
                zkfp2.Terminate();
                txtStatus.Memo.ForeColor = Color.Green;
                txtStatus.Memo.EditValue = Lookups.StringTable.Get(632306);
                return;
            }
            txtStatus.Memo.ForeColor = Color.Red;
            txtStatus.Memo.EditValue = Lookups.StringTable.Get(632377) + ret.ToString() + Lookups.StringTable.Get(632414);
        }

        private void ConnectDevice()
        {
            int ret = zkfp.ZKFP_ERR_OK;
            // The reader is chosen by the index the constructor wrote into txtDeviceIndex.
            fpHandle = zkfp2.OpenDevice(Convert.ToInt32(txtDeviceIndex.Textbox.EditValue));
            if (IntPtr.Zero == fpHandle)
            {
                GARRERIAMessageBox.ShowErrorMessage(Lookups.StringTable.Get(631851));
                return;
            }
            // If the database cannot be created, the opened device is closed and its handle
            // cleared, so a later retry through btnConnect starts clean.
            if (IntPtr.Zero == (dbHandle = zkfp2.DBInit()))
            {
                MessageBox.Show(Lookups.StringTable.Get(631892));
                zkfp2.CloseDevice(fpHandle);
                fpHandle = IntPtr.Zero;
                return;
            }
            RegisterCount = Lookups.IntConstants.Get(215316);
            cbRegTmp = Lookups.IntConstants.Get(215320);
            byte[] paramValue = new byte[Lookups.IntConstants.Get(215324)];
            int size = Lookups.IntConstants.Get(215328);
            // GetParameters takes the buffer length by reference, so size is reset before each
            // query. The two answers give the image width and height.
            zkfp2.GetParameters(fpHandle, Lookups.IntConstants.Get(215332), paramValue, ref size);
            zkfp2.ByteArray2Int(paramValue, ref mfpWidth);
            size = Lookups.IntConstants.Get(215336);
            zkfp2.GetParameters(fpHandle, Lookups.IntConstants.Get(215340), paramValue, ref size);
            zkfp2.ByteArray2Int(paramValue, ref mfpHeight);
            // One byte per pixel: a width of 300 and a height of 400 would give a 120000-byte
            // buffer.
            FPBuffer = new byte[mfpWidth * mfpHeight];

            string message = string.Empty;
            int fid = Lookups.IntConstants.Get(215344);
            string templateText = fingerTemplate.ToString();
            char[] separators = new char[Lookups.IntConstants.Get(215348)];
            separators[Lookups.IntConstants.Get(215352)] = (char)Lookups.IntConstants.Get(215356);
            // Each element carries a numeric part read as the template id and a Base64 part
            // holding the template itself.
            string[] templates = templateText.Split(separators);
            if (templates.Length != 0)
            {
                // Clears the database so that a reconnect does not keep templates from an earlier
                // load.
                zkfp2.DBClear(dbHandle);
                for (int i = Lookups.IntConstants.Get(215360); i < templates.Length; i += Lookups.IntConstants.Get(215380))
                {
                    try
                    {
                        // If this parse throws, fid keeps the value from the previous element, and
                        // the catch reports that id.
                        fid = Convert.ToInt32(templates[i].Substring(Lookups.IntConstants.Get(215364), Lookups.IntConstants.Get(215368))) + Lookups.IntConstants.Get(215372);
                        lastRegTemplate = Convert.FromBase64String(templates[i].Substring(Lookups.IntConstants.Get(215376)));
                        // A non-OK code and a thrown exception both produce the same failure text,
                        // so message lists every id with its outcome.
                        ret = zkfp2.DBAdd(dbHandle, fid, lastRegTemplate);
                        if (zkfp.ZKFP_ERR_OK != ret)
                        {
                            message = message + Lookups.StringTable.Get(631917) + fid.ToString() + Lookups.StringTable.Get(11902);
                        }
                        else
                        {
                            message = message + Lookups.StringTable.Get(631968) + fid.ToString() + Lookups.StringTable.Get(11902);
                        }
                    }
                    catch
                    {
                        message = message + Lookups.StringTable.Get(631917) + fid.ToString() + Lookups.StringTable.Get(11902);
                    }
                }
            }
            // The capture loop ends when the form closes; this flag decides whether it can keep
            // the process alive until then.
            Thread captureThread = new Thread(new ThreadStart(DoCapture));
            captureThread.IsBackground = Lookups.IntConstants.Get(215384) != 0;
            captureThread.Start();
            // The default text is shown only when no template produced a line.
            if (message == string.Empty)
            {
                message = Lookups.StringTable.Get(632033);
            }
            txtStatus.Memo.EditValue = message;
        }

        private void DoCapture()
        {
            while (!stopCapture)
            {
                // AcquireFingerprint updates the length by reference, so it is reset before each
                // attempt.
                cbCapTmp = Lookups.IntConstants.Get(215388);
                // stopCapture is checked again after the call so that a scan finishing while the
                // form closes is not sent.
                if (zkfp2.AcquireFingerprint(fpHandle, FPBuffer, CapTmp, ref cbCapTmp) == zkfp.ZKFP_ERR_OK && !stopCapture)
                {
                    // SendMessage waits until the window handles the message, so the UI thread
                    // reads FPBuffer and CapTmp while this thread is paused.
                    SendMessage(mFormHandle, Lookups.IntConstants.Get(215392), IntPtr.Zero, IntPtr.Zero);
                }
                Thread.Sleep(Lookups.IntConstants.Get(215396));
            }
        }

        protected override void DefWndProc(ref Message m)
        {
            // Handles the capture signal on the UI thread. Any other message goes to the base
            // handler.
            if (m.Msg == Lookups.IntConstants.Get(215400))
            {
                // isValid is set before the match, so a failed match leaves OK refused.
                isValid = Lookups.IntConstants.Get(215404) != 0;
                MemoryStream stream = new MemoryStream();
                // Builds a bitmap from the raw buffer using the sizes read in ConnectDevice. The
                // same object is shown and exposed through imgFinger.
                BitmapFormat.GetBitmap(FPBuffer, mfpWidth, mfpHeight, ref stream);
                Bitmap bitmap = new Bitmap(stream);
                picFinger.Image = bitmap;
                imgFinger = bitmap;
                txtStatus.Memo.ResetForeColor();
                int ret = zkfp.ZKFP_ERR_OK;
                int fid = Lookups.IntConstants.Get(215408);
                int score = Lookups.IntConstants.Get(215412);
                // Matches the captured template against the loaded ones; fid and score come back
                // by reference.
                ret = zkfp2.DBIdentify(dbHandle, CapTmp, ref fid, ref score);
                if (zkfp.ZKFP_ERR_OK == ret)
                {
                    txtStatus.Memo.ForeColor = Color.Green;
                    txtStatus.Memo.EditValue = GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringTable.Get(630140), Lookups.StringTable.Get(630183));
                    isValid = Lookups.IntConstants.Get(215416) != 0;
                    return;
                }
                txtStatus.Memo.ForeColor = Color.Red;
                txtStatus.Memo.EditValue = Lookups.StringTable.Get(632068) + ret.ToString();
                isValid = Lookups.IntConstants.Get(215420) != 0;
                return;
            }
            base.DefWndProc(ref m);
        }

        private void FrmConnectSensorSignature_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set first so that the capture loop ends before the handles it uses are freed.
            stopCapture = true;
            zkfp2.DBClear(dbHandle);
            zkfp2.DBFree(dbHandle);
            zkfp2.CloseDevice(fpHandle);
            zkfp2.Terminate();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (isValid)
                {
                    // Setting DialogResult on a modal form closes it with that result.
                    DialogResult = (DialogResult)Lookups.IntConstants.Get(215424);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringTable.Get(630270), Lookups.StringTable.Get(630305)));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without checking isValid.
            DialogResult = (DialogResult)Lookups.IntConstants.Get(215428);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the same connect sequence as the constructor; exceptions are shown as an
                // error message instead of being thrown.
                ConnectDevice();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; every size, position, flag and text comes from Lookups tables. This
        /// method also wires the three button handlers and the FormClosed cleanup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConnectSensorSignature));
            txtStatus = new GARRERIAMemoCom();
            btnCancel = new GARRERIAButton();
            btnOk = new GARRERIAButton();
            picFinger = new PictureBox();
            txtDeviceIndex = new GARRERIATextCom();
            txtDeviceCount = new GARRERIATextCom();
            btnConnect = new GARRERIAButton();
            ((ISupportInitialize)groupBox).BeginInit();
            groupBox.SuspendLayout();
            ((ISupportInitialize)picFinger).BeginInit();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(txtDeviceIndex);
            groupBox.Controls.Add(txtDeviceCount);
            groupBox.Controls.Add(btnConnect);
            groupBox.Controls.Add(btnCancel);
            groupBox.Controls.Add(btnOk);
            groupBox.Controls.Add(picFinger);
            groupBox.Controls.Add(txtStatus);
            groupBox.Dock = (DockStyle)Lookups.IntConstants.Get(215432);
            groupBox.Location = new Point(Lookups.IntConstants.Get(215436), Lookups.IntConstants.Get(215440));
            groupBox.Margin = new Padding(Lookups.IntConstants.Get(215444));
            groupBox.Size = new Size(Lookups.IntConstants.Get(215448), Lookups.IntConstants.Get(215452));
            // 
            // txtStatus
            // 
            txtStatus.CharacterCasing = (CharacterCasing)Lookups.IntConstants.Get(215456);
            txtStatus.HelpText = "";
            txtStatus.LabelLength = Lookups.IntConstants.Get(215460);
            txtStatus.LabelPosition = (Position)Lookups.IntConstants.Get(215464);
            txtStatus.LabelText = Lookups.StringTable.Get(630536);
            txtStatus.Location = new Point(Lookups.IntConstants.Get(215468), Lookups.IntConstants.Get(215472));
            txtStatus.Name = Lookups.StringTable.Get(630555);
            txtStatus.Size = new Size(Lookups.IntConstants.Get(215476), Lookups.IntConstants.Get(215480));
            txtStatus.TabIndex = Lookups.IntConstants.Get(215484);
            txtStatus.Text = Lookups.StringTable.Get(630536);
            // 
            // btnCancel
            // 
            btnCancel.Appearance.Font = new Font(Lookups.StringTable.Get(2050), Lookups.IntConstants.FloatResources(215488), (FontStyle)Lookups.IntConstants.Get(215492), (GraphicsUnit)Lookups.IntConstants.Get(215496), (byte)Lookups.IntConstants.Get(215500));
            btnCancel.Appearance.Options.UseFont = Lookups.IntConstants.Get(215504) != 0;
            btnCancel.HelpText = "";
            btnCancel.ImageOptions.Image = (Image)resources.GetObject(Lookups.StringTable.Get(29298));
            btnCancel.Location = new Point(Lookups.IntConstants.Get(215508), Lookups.IntConstants.Get(215512));
            btnCancel.Margin = new Padding(Lookups.IntConstants.Get(215516));
            btnCancel.Name = Lookups.StringTable.Get(29355);
            btnCancel.Size = new Size(Lookups.IntConstants.Get(215520), Lookups.IntConstants.Get(215524));
            btnCancel.TabIndex = Lookups.IntConstants.Get(215528);
            btnCancel.Text = Lookups.StringTable.Get(79723);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            btnOk.Appearance.Font = new Font(Lookups.StringTable.Get(2050), Lookups.IntConstants.FloatResources(215532), (FontStyle)Lookups.IntConstants.Get(215536), (GraphicsUnit)Lookups.IntConstants.Get(215540), (byte)Lookups.IntConstants.Get(215544));
            btnOk.Appearance.Options.UseFont = Lookups.IntConstants.Get(215548) != 0;
            btnOk.HelpText = "";
            btnOk.ImageOptions.Image = (Image)resources.GetObject(Lookups.StringTable.Get(630602));
            btnOk.Location = new Point(Lookups.IntConstants.Get(215552), Lookups.IntConstants.Get(215556));
            btnOk.Margin = new Padding(Lookups.IntConstants.Get(215560));
            btnOk.Name = Lookups.StringTable.Get(23436);
            btnOk.Size = new Size(Lookups.IntConstants.Get(215564), Lookups.IntConstants.Get(215568));
            btnOk.TabIndex = Lookups.IntConstants.Get(215572);
            btnOk.Text = Lookups.StringTable.Get(23447);
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // picFinger
            // 
            picFinger.Anchor = (AnchorStyles)Lookups.IntConstants.Get(215576);
            picFinger.Image = (Image)resources.GetObject(Lookups.StringTable.Get(630568));
            picFinger.Location = new Point(Lookups.IntConstants.Get(215580), Lookups.IntConstants.Get(215584));
            picFinger.Margin = new Padding(Lookups.IntConstants.Get(215588));
            picFinger.Name = Lookups.StringTable.Get(630591);
            picFinger.Size = new Size(Lookups.IntConstants.Get(215592), Lookups.IntConstants.Get(215596));
            picFinger.SizeMode = (PictureBoxSizeMode)Lookups.IntConstants.Get(215600);
            picFinger.TabIndex = Lookups.IntConstants.Get(215604);
            picFinger.TabStop = Lookups.IntConstants.Get(215608) != 0;
            // 
            // txtDeviceIndex
            // 
            txtDeviceIndex.CharacterCasing = (CharacterCasing)Lookups.IntConstants.Get(215612);
            txtDeviceIndex.DisableBackColor = Color.WhiteSmoke;
            txtDeviceIndex.HelpText = "";
            txtDeviceIndex.LabelLength = Lookups.IntConstants.Get(215616);
            txtDeviceIndex.LabelText = Lookups.StringTable.Get(632139);
            txtDeviceIndex.Location = new Point(Lookups.IntConstants.Get(215620), Lookups.IntConstants.Get(215624));
            txtDeviceIndex.Margin = new Padding(Lookups.IntConstants.Get(215628));
            txtDeviceIndex.Name = Lookups.StringTable.Get(632174);
            txtDeviceIndex.Size = new Size(Lookups.IntConstants.Get(215632), Lookups.IntConstants.Get(215636));
            txtDeviceIndex.TabIndex = Lookups.IntConstants.Get(215640);
            txtDeviceIndex.Text = Lookups.StringTable.Get(632139);
            // 
            // txtDeviceCount
            // 
            txtDeviceCount.CharacterCasing = (CharacterCasing)Lookups.IntConstants.Get(215644);
            txtDeviceCount.DisableBackColor = Color.WhiteSmoke;
            txtDeviceCount.HelpText = "";
            txtDeviceCount.LabelText = Lookups.StringTable.Get(632205);
            txtDeviceCount.Location = new Point(Lookups.IntConstants.Get(215648), Lookups.IntConstants.Get(215652));
            txtDeviceCount.Margin = new Padding(Lookups.IntConstants.Get(215656));
            txtDeviceCount.Name = Lookups.StringTable.Get(632228);
            txtDeviceCount.Size = new Size(Lookups.IntConstants.Get(215660), Lookups.IntConstants.Get(215664));
            txtDeviceCount.TabIndex = Lookups.IntConstants.Get(215668);
            txtDeviceCount.Text = Lookups.StringTable.Get(632205);
            // 
            // btnConnect
            // 
            btnConnect.HelpText = "";
            btnConnect.ImageOptions.Image = (Image)resources.GetObject(Lookups.StringTable.Get(630477));
            btnConnect.Location = new Point(Lookups.IntConstants.Get(215672), Lookups.IntConstants.Get(215676));
            btnConnect.Margin = new Padding(Lookups.IntConstants.Get(215680));
            btnConnect.Name = Lookups.StringTable.Get(629040);
            btnConnect.Size = new Size(Lookups.IntConstants.Get(215684), Lookups.IntConstants.Get(215688));
            btnConnect.TabIndex = Lookups.IntConstants.Get(215692);
            btnConnect.Text = Lookups.StringTable.Get(630947);
            btnConnect.Click += new EventHandler(btnConnect_Click);
            // 
            // FrmConnectSensorSignature
            // 
            AutoScaleDimensions = new SizeF(Lookups.IntConstants.FloatResources(215696), Lookups.IntConstants.FloatResources(215700));
            AutoScaleMode = (AutoScaleMode)Lookups.IntConstants.Get(215704);
            ClientSize = new Size(Lookups.IntConstants.Get(215708), Lookups.IntConstants.Get(215712));
            ControlBox = Lookups.IntConstants.Get(215716) != 0;
            Margin = new Padding(Lookups.IntConstants.Get(215720), Lookups.IntConstants.Get(215724), Lookups.IntConstants.Get(215728), Lookups.IntConstants.Get(215732));
            Name = Lookups.StringTable.Get(632255);
            StartPosition = (FormStartPosition)Lookups.IntConstants.Get(215736);
            Text = Lookups.StringTable.Get(630702);
            FormClosed += new FormClosedEventHandler(FrmConnectSensorSignature_FormClosed);
            ((ISupportInitialize)groupBox).EndInit();
            groupBox.ResumeLayout(Lookups.IntConstants.Get(215740) != 0);
            ((ISupportInitialize)picFinger).EndInit();
            ResumeLayout(Lookups.IntConstants.Get(215744) != 0);
        }
    }
}
