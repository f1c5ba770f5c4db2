/*
 * Connects to devices listed in a business object's data table, each addressed by IP, port and
 * serial number, and shows their status messages in two memo panes. The constructor taking
 * GARRERIAMain builds that object through LoadData, subscribes to its ConnectionStatusChanged
 * event and ties form closing to DisconnectAllDevices. The connect button clears both panes and
 * awaits ConnectToDeviceAsync for one row at a time. Messages starting with "SUCCESS!" go to the
 * global pane and all others go to the locale pane, each stamped with the local time.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmDm_Time_Device_ReadTime : GARRERIAForm
    {
        /// <summary>
        /// Passed to the business object; it stays null when the parameterless constructor is used.
        /// </summary>
        private GARRERIAMain garreriaMain;
        /// <summary>
        /// Created once in LoadData and reused by the buttons and the closing handler.
        /// </summary>
        private Dm_Time_Device_ReadTime objectBase;

        /// <summary>
        /// With this constructor objectBase stays null and the closing handler is not attached.
        /// </summary>
        public FrmDm_Time_Device_ReadTime()
        {
            InitializeComponent();
        }

        public FrmDm_Time_Device_ReadTime(GARRERIAMain garreriaMain)
        {
            this.garreriaMain = garreriaMain;
            InitializeComponent();
            LoadData();
            this.FormClosing += FrmDm_Time_Device_ReadTime_FormClosing;
        }

        private void FrmDm_Time_Device_ReadTime_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the screen disconnects every device; this needs the constructor that takes
            // GARRERIAMain, because otherwise objectBase is null here.
            objectBase.DisconnectAllDevices();
        }

        public void LoadData()
        {
            // Only the first call creates the object and subscribes, so the status handler is
            // never attached twice; later calls just reload.
            if (objectBase == null)
            {
                objectBase = new Dm_Time_Device_ReadTime(this.garreriaMain, true);
                objectBase.LoadData();
                objectBase.ConnectionStatusChanged += objectBase_ConnectionStatusChanged;
            }
            else
                objectBase.LoadData();
        }

        private void objectBase_ConnectionStatusChanged(object sender, string e)
        {
            // The event may be raised off the UI thread; Invoke runs LogToMemo on the UI thread
            // and blocks the raiser until it finishes.
            if (this.InvokeRequired)
            {
                Invoke(new Action<string>(LogToMemo), e);
            }
            else
            {
                LogToMemo(e);
            }
        }

        private void LogToMemo(string e)
        {
            // Gives the locale memo a string value before its length is read below.
            if (memoHienThiLocale.Memo.EditValue == null)
                memoHienThiLocale.Memo.EditValue = "";
            if (e.StartsWith("SUCCESS!"))
            {
                // Once a pane holds 30000 characters or more it is emptied before appending. At
                // 29990 characters a new line is still appended; the next message then starts a
                // fresh pane.
                if (memoHienThiGlobal.Memo.EditValue.ToString().Length >= 30000)
                {
                    memoHienThiGlobal.Memo.EditValue = "";
                }
                // Each entry is a newline, a bracketed timestamp, then the message. Replace strips
                // every "SUCCESS!" in the text, not only the leading one.
                memoHienThiGlobal.Memo.EditValue = string.Concat(new string[]
                {
                    memoHienThiGlobal.Memo.EditValue?.ToString(),
                    Environment.NewLine,
                    "[",
                    DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss:ffff"),
                    "]: ",
                    e.Replace("SUCCESS!","")
                });
            }
            else
            {
                if (memoHienThiLocale.Memo.EditValue.ToString().Length >= 30000)
                {
                    memoHienThiLocale.Memo.EditValue = "";
                }
                memoHienThiLocale.Memo.EditValue = string.Concat(new string[]
                {
                    memoHienThiLocale.Memo.EditValue?.ToString(),
                    Environment.NewLine,
                    "[",
                    DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss:ffff"),
                    "]: ",
                    e
                });
            }
        }

        private async Task ConnectDevicesAsync()
        {
            try
            {
                memoHienThiLocale.Memo.EditValue = string.Empty;
                memoHienThiGlobal.Memo.EditValue = string.Empty;
                if (objectBase.DataTable.Rows.Count > 0)
                {
                    // Rows are connected in order, and each await completes before the next row
                    // starts. A non-numeric IpPort or a thrown connect ends the loop, skips the
                    // remaining rows and shows the error.
                    foreach (DataRow item in objectBase.DataTable.Rows)
                    {
                        string ip = item["IpAddress"].ToString();
                        int port = Convert.ToInt32(item["IpPort"].ToString());
                        string csn = item["DeviceSerialNumber"].ToString();
                        string deviceName = item["DeviceName"].ToString();
                        await objectBase.ConnectToDeviceAsync(ip, port, csn, true);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Event handlers must be async void, so this catch keeps exceptions from leaving the
        /// handler.
        /// </summary>
        private async void btnKetnoi_Click(object sender, EventArgs e)
        {
            try
            {
                await ConnectDevicesAsync();
            }
            catch (Exception ex)
            {
                ExceptionManager.ProcessException("btnKetnoi_Click: ", ex);
            }
        }

        private void btnKethuc_Click(object sender, EventArgs e)
        {
            try
            {
                objectBase.DisconnectAllDevices();
            }
            catch (Exception ex)
            {
                ExceptionManager.ProcessException("btnKethuc_Click: ", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private GARRERIAShadowPanel garreriaShadowPanel1;
        private GARRERIAButton btnKetnoi;
        private GARRERIAButton btnKethuc;
        private GARRERIAButton btnThoat;
        private GARRERIAGroupBox garreriaGroupBox1;
        private GARRERIAMemoCom memoHienThiLocale;
        private GARRERIAMemoCom memoHienThiGlobal;

        /// <summary>
        /// Designer layout: the button panel docks to the bottom and the group box fills the rest.
        /// The global memo docks left at 400 pixels and the locale memo fills the remainder.
        /// Captions come from TextLookup keys.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Time_Device_ReadTime));
            this.garreriaShadowPanel1 = new GARRERIAShadowPanel();
            this.btnKetnoi = new GARRERIAButton();
            this.btnKethuc = new GARRERIAButton();
            this.btnThoat = new GARRERIAButton();
            this.garreriaGroupBox1 = new GARRERIAGroupBox();
            this.memoHienThiLocale = new GARRERIAMemoCom();
            this.memoHienThiGlobal = new GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).BeginInit();
            this.garreriaGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.btnKetnoi);
            this.garreriaShadowPanel1.Controls.Add(this.btnKethuc);
            this.garreriaShadowPanel1.Controls.Add(this.btnThoat);
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(0, 411);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = false;
            this.garreriaShadowPanel1.ShowCaption = false;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(800, 39);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 1;
            this.garreriaShadowPanel1.Text = "garreriaShadowPanel1";
            // 
            // btnKetnoi
            // 
            this.btnKetnoi.HelpText = "";
            this.btnKetnoi.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnKetnoi.ImageOptions.Image");
            this.btnKetnoi.Location = new System.Drawing.Point(464, 6);
            this.btnKetnoi.Margin = new System.Windows.Forms.Padding(4);
            this.btnKetnoi.Name = "btnKetnoi";
            this.btnKetnoi.Size = new System.Drawing.Size(105, 27);
            this.btnKetnoi.TabIndex = 0;
            this.btnKetnoi.Text = Helpers2.TextLookup.Get(643750);
            this.btnKetnoi.Click += new System.EventHandler(this.btnKetnoi_Click);
            // 
            // btnKethuc
            // 
            this.btnKethuc.HelpText = "";
            this.btnKethuc.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnKethuc.ImageOptions.Image");
            this.btnKethuc.Location = new System.Drawing.Point(577, 6);
            this.btnKethuc.Margin = new System.Windows.Forms.Padding(4);
            this.btnKethuc.Name = "btnKethuc";
            this.btnKethuc.Size = new System.Drawing.Size(105, 27);
            this.btnKethuc.TabIndex = 1;
            this.btnKethuc.Text = Helpers2.TextLookup.Get(121264);
            this.btnKethuc.Click += new System.EventHandler(this.btnKethuc_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.HelpText = "";
            this.btnThoat.Location = new System.Drawing.Point(690, 6);
            this.btnThoat.Margin = new System.Windows.Forms.Padding(4);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(105, 27);
            this.btnThoat.TabIndex = 2;
            this.btnThoat.Text = Helpers2.TextLookup.Get(644513);
            // 
            // garreriaGroupBox1
            // 
            this.garreriaGroupBox1.Controls.Add(this.memoHienThiLocale);
            this.garreriaGroupBox1.Controls.Add(this.memoHienThiGlobal);
            this.garreriaGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.garreriaGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.garreriaGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaGroupBox1.Name = "garreriaGroupBox1";
            this.garreriaGroupBox1.Size = new System.Drawing.Size(800, 411);
            this.garreriaGroupBox1.TabIndex = 0;
            this.garreriaGroupBox1.Text = Helpers2.TextLookup.Get(644540);
            // 
            // memoHienThiLocale
            // 
            this.memoHienThiLocale.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memoHienThiLocale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoHienThiLocale.HelpText = "";
            this.memoHienThiLocale.LabelLength = 100;
            this.memoHienThiLocale.LabelPosition = Position.Top;
            this.memoHienThiLocale.LabelText = Helpers2.TextLookup.Get(644575);
            this.memoHienThiLocale.Location = new System.Drawing.Point(402, 23);
            this.memoHienThiLocale.Name = "memoHienThiLocale";
            this.memoHienThiLocale.Size = new System.Drawing.Size(396, 386);
            this.memoHienThiLocale.TabIndex = 1;
            this.memoHienThiLocale.Text = Helpers2.TextLookup.Get(644575);
            // 
            // memoHienThiGlobal
            // 
            this.memoHienThiGlobal.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memoHienThiGlobal.Dock = System.Windows.Forms.DockStyle.Left;
            this.memoHienThiGlobal.HelpText = "";
            this.memoHienThiGlobal.LabelLength = 100;
            this.memoHienThiGlobal.LabelPosition = Position.Top;
            this.memoHienThiGlobal.LabelText = Helpers2.TextLookup.Get(644625);
            this.memoHienThiGlobal.Location = new System.Drawing.Point(2, 23);
            this.memoHienThiGlobal.Name = "memoHienThiGlobal";
            this.memoHienThiGlobal.Size = new System.Drawing.Size(400, 386);
            this.memoHienThiGlobal.TabIndex = 0;
            this.memoHienThiGlobal.Text = Helpers2.TextLookup.Get(644625);
            // 
            // FrmDm_Time_Device_ReadTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.garreriaGroupBox1);
            this.Controls.Add(this.garreriaShadowPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmDm_Time_Device_ReadTime";
            this.Text = Helpers2.TextLookup.Get(644718);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).EndInit();
            this.garreriaGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
