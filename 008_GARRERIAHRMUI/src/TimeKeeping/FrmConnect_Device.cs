/*
 * Lets a user view, enroll and delete the ten credential templates of one employee on a time-clock
 * device, driven through the zkemkeeper object in Device, and hands the edited templates back as
 * one string. The constructor parses the incoming template string into ten per-slot flags and
 * strings and loads the device list into ds. It may also connect at once to a preselected TCP
 * device. Clicking one of the ten picture boxes selects a slot in cFingerNumberSend, which the
 * enroll and delete buttons then act on. Device callbacks write new templates back into the same
 * slot fields through ShowData. When the user confirms on exit, the slots are joined into
 * cFingerTemplate, exposed by Finger_template, and a server timestamp is stored for
 * Date_update_finger.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using System.Data.Common;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.Data.SqlClient;
using System.Text;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmConnect_Device : GARRERIA.Base.Forms.FrmBaseForm
    {
        #region Constructor

        /// <summary>
        /// Presence flags for slots 0–9, in the order of the picture-box Tags set in the
        /// constructor. Each flag is written together with its matching template string by
        /// ParseInfo and the Show* methods. picDevFace_Click and DiffTemplate read them.
        /// </summary>
        private bool cDevFP;
        private bool cDevFace;
        private bool cDevCard;
        private bool cDevPW;
        private bool cDevRFCard;
        private bool cDevFaceEx;
        private bool cDevFaceMask;
        private bool cDevvFace;
        private bool cDevFiveFinger;
        private bool cDevSFace;
        /// <summary>
        /// True while the selected slot is known to hold a template. Slot clicks and a successful
        /// enroll callback set it, and a successful delete clears it. cClearManager_Click asks for
        /// confirmation only while it is true.
        /// </summary>
        private bool cIdentifySuccess;
        /// <summary>
        /// Bytes decoded from base64 by GetImage.
        /// </summary>
        private byte[] buffer;
        private GARRERIA.Base.Systems.GARRERIAMain garreriaMainF;
        /// <summary>
        /// cSet_Connect_Info reads this to choose between disconnecting and connecting, and
        /// cClearManager_Click uses it as its device-ready check.
        /// </summary>
        private bool cIsConnect;
        /// <summary>
        /// Holds the device list table. Get_Data gives it a primary key on Device_Id so that
        /// Rows.Find works.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// One of the two conditions under which picDevFace_Click lets the user change the selected
        /// slot.
        /// </summary>
        private bool cIsDisconnect;
        private string cSql;

        /// <summary>
        /// Per-slot template strings, paired with the flags above. Their lengths decide which slots
        /// cFingerTemplateSend writes out.
        /// </summary>
        private string cFPFinger = string.Empty;
        private string cFaceFinger = string.Empty;
        private string cCardFinger = string.Empty;
        private string cPWFinger = string.Empty;
        private string cRFCardFinger = string.Empty;
        private string cFaceExFinger = string.Empty;
        private string cFaceMaskFinger = string.Empty;
        private string cvFaceFinger = string.Empty;
        private string cFiveFingerFinger = string.Empty;
        private string cSFaceFinger = string.Empty;

        /// <summary>
        /// Selected slot index, passed to the device enroll, read and delete calls. It starts at 6,
        /// so those calls target slot 6 until a picture box is clicked.
        /// </summary>
        private int cFingerNumberSend = 6;
        /// <summary>
        /// Combined output string. cFingerTemplateSend rebuilds it and pic_Click clears it.
        /// </summary>
        private string cFingerTemplate = String.Empty;
        /// <summary>
        /// Compared with Dm_Connect_Type_Finger values to decide whether to preselect a device and
        /// whether slot clicks are allowed.
        /// </summary>
        private string cType_Connect_Finger = String.Empty;

        /// <summary>
        /// Device number passed to the template read and delete calls. The constructor sets it from
        /// the preselected row, and cSet_Connect_Info sets it after a successful connect.
        /// </summary>
        private int cMachineNumber = 0;

        /// <summary>
        /// Countdown shown during enrollment. OnFingerFeature steps it down and resets it.
        /// </summary>
        private int cEnrollCount = 0;


        /// <summary>
        /// Today's local date until the user confirms the exit with Yes, when ConfirmExit replaces
        /// it with the server time.
        /// </summary>
        private DateTime cDate_Update_Finger = DateTime.Today;
        private string _valueFileName = string.Empty;
        /// <summary>
        /// Enroll number of the employee, used as the user key in every device template call. Set
        /// it before enrolling or deleting.
        /// </summary>
        private string _user_finger = string.Empty;
        private string _valueBackUpFileName = string.Empty;

        /// <summary>
        /// Signature used by SetText and SetPasswordText to re-invoke themselves on the UI thread.
        /// </summary>
        private delegate void SetTextDelegate(string text);

        /// <summary>
        /// Device object used for the connection and for every template, enroll and identify call
        /// in this form.
        /// </summary>
        public zkemkeeper.CZKEMClass Device = new zkemkeeper.CZKEMClass();
        /// <summary>
        /// Builds only the controls. garreriaMainF stays unset and no data is loaded, so the
        /// methods that use the database or resources need the other constructor.
        /// </summary>
        public FrmConnect_Device()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Combined template string. It is rebuilt only when ConfirmExit gets Yes, and is empty
        /// otherwise unless pic_Click or a rebuild set it.
        /// </summary>
        public string Finger_template
        {
            get
            {
                return cFingerTemplate;
            }
        }
        public DateTime Date_update_finger
        {
            get
            {
                return cDate_Update_Finger;
            }
        }
        /// <summary>
        /// The device calls in cClearManager_Click, pic_Click and OnEnrollFinger use this value as
        /// the user key.
        /// </summary>
        public string User_finger
        {
            get
            {
                return _user_finger;
            }
            set
            {
                _user_finger = value;
            }
        }
        /// <summary>
        /// Builds the form for one employee's template string. Connection and slot behaviour depend
        /// on type_connect. A non-empty device_id that matches a row in the device table starts a
        /// connection right away.
        /// </summary>
        public FrmConnect_Device(GARRERIA.Base.Systems.GARRERIAMain _garreriaMain, string _finger_template, string type_connect, string device_id = "")
        {
            InitializeComponent();
            cType_Connect_Finger = type_connect;
            garreriaMainF = _garreriaMain;
            // Both text boxes are enabled or disabled by configured flags and not by connection
            // state.
            ftxt_Password.Textbox.Enabled = IntConstants.Get(218608) != 0;
            ftxt_Status.Textbox.Enabled = IntConstants.Get(218612) != 0;
            // The Tags give each picture box its slot index 0–9. picDevFace_Click converts the Tag
            // back to choose the switch case, so the tags must match the field order used by
            // ShowData and the others.
            picDevFP.Tag = 0;
            picDevFace.Tag = 1;
            picDevCard.Tag = 2;
            picDevPW.Tag = 3;
            picDevRFCard.Tag = 4;
            picDevFaceEx.Tag = 5;
            picDevFaceMask.Tag = 6;
            picDevvFace.Tag = 7;
            picDevFiveFinger.Tag = 8;
            picDevSFace.Tag = 9;

            // Parsing needs no database access, so it can run before the device list is loaded.
            ParseInfo(_finger_template);

            // The DataSet must exist before Get_Data fills it and before any Rows.Find below.
            ds = new DataSet();
            Get_Data();

            // Preselection happens only when the connect type is not Sensor and a device id was
            // passed.
            if (cType_Connect_Finger != Dm_Connect_Type_Finger.Sensor)
            {
                if (device_id != string.Empty)
                {
                    // Find depends on the primary key set in Get_Data. A missing id returns null,
                    // and the form then opens unconnected.
                    DataRow Data = ds.Tables[Dm_Connect_Type_ListCls.TableName].Rows.Find(device_id);
                    if (Data != null)
                    {
                        cbo_Device_List.ComboBox.EditValue = Data[Dm_Connect_Type_ListCls.Device_Id];
                        // Set before cSet_Connect_Info so that the status message it builds shows
                        // this device's number.
                        cMachineNumber = Convert.ToInt32(Data[Dm_Connect_Type_ListCls.Device_Id].ToString());
                        cSet_Connect_Info(Data);                        
                    }
                }
            }
        }
        #endregion

        #region Get_Data
        /// <summary>
        /// Loads the device list through a stored procedure into ds, keys the table on Device_Id
        /// and binds it to the combo. Any failure is shown as a message box instead of being
        /// thrown.
        /// </summary>
        private void Get_Data()
        {
            try
            {
                string sql = string.Empty;

                sql = "[HRMTimeKeeping_spcGetList_Dm_Connect_Type]";
                DbCommand cmd = garreriaMainF.DbMain.GetSqlStringCommand(sql);
                garreriaMainF.DbMain.LoadDataSet(cmd, ds, Dm_Connect_Type_ListCls.TableName);
                DataTable table = ds.Tables[Dm_Connect_Type_ListCls.TableName];
                DataColumn[] key = new DataColumn[1];
                // A single-column key on Device_Id is what lets later Rows.Find calls look a
                // device up by its id.
                key[0] = ds.Tables[Dm_Connect_Type_ListCls.TableName].Columns[Dm_Connect_Type_ListCls.Device_Id];
                table.PrimaryKey = key;
                // The combo stores Device_Id as its value and shows Device_Name. That value is
                // later passed back into Rows.Find.
                cbo_Device_List.Set(garreriaMainF, Dm_Connect_Type_ListCls.TableName, ds, Dm_Connect_Type_ListCls.Device_Id, Dm_Connect_Type_ListCls.Device_Name, ComboComType.NameOnly, false);
            }
            catch (Exception exp)
            {
                GARRERIAMessageBox.ShowErrorMessage(exp.ToString());
            }
        }
        #endregion

        #region ParseInfo
        /// <summary>
        /// Splits the template string on a configured separator character. Each non-empty segment
        /// starts with a slot-index field, and the text after a configured offset is stored in that
        /// slot. For example, a segment whose index field parses as 3 sets cDevPW and puts its tail
        /// into cPWFinger. A null info throws because ToString is called on it.
        /// </summary>
        private void ParseInfo(string info)
        {

            string[] _data = info.ToString().Split(new char[] { (char)IntConstants.Get(217264) });

            for (int i = 0; i < _data.Length; i++)
            {
                int _FingerIndex = 0;
                if (_data[i].ToString() != string.Empty)
                {
                    // A segment shorter than the index field's start plus length makes Substring
                    // throw. Segments whose index field is not numeric are skipped.
                    if (int.TryParse(_data[i].Substring(IntConstants.Get(217276), IntConstants.Get(217280)), out _FingerIndex))
                    {
                        // Indices outside 0–9 match no case and are ignored. A later segment with
                        // the same index overwrites the earlier one. Slots that are not mentioned
                        // keep their designer image and a false flag.
                        switch (_FingerIndex)
                        {
                            case 0:
                                cDevFP = true;
                                cFPFinger = _data[i].Substring(IntConstants.Get(217288));
                                picDevFP.Image = ImageResources.Bitmap00;
                                break;
                            case 1:
                                cDevFace = true;
                                cFaceFinger = _data[i].Substring(IntConstants.Get(217296));
                                picDevFace.Image = ImageResources.Bitmap01;
                                break;
                            case 2:
                                cDevCard = true;
                                cCardFinger = _data[i].Substring(IntConstants.Get(217304));
                                picDevCard.Image = ImageResources.Bitmap02;
                                break;
                            case 3:
                                cDevPW = true;
                                cPWFinger = _data[i].Substring(IntConstants.Get(217312));
                                picDevPW.Image = ImageResources.Bitmap03;
                                break;
                            case 4:
                                cDevRFCard = true;
                                cRFCardFinger = _data[i].Substring(IntConstants.Get(217320));
                                picDevRFCard.Image = ImageResources.Bitmap04;
                                break;
                            case 5:
                                cDevFaceEx = true;
                                cFaceExFinger = _data[i].Substring(IntConstants.Get(217328));
                                picDevFaceEx.Image = ImageResources.Bitmap05;
                                break;
                            case 6:
                                cDevFaceMask = true;
                                cFaceMaskFinger = _data[i].Substring(IntConstants.Get(217336));
                                picDevFaceMask.Image = ImageResources.Bitmap06;
                                break;
                            case 7:
                                cDevvFace = true;
                                cvFaceFinger = _data[i].Substring(IntConstants.Get(217344));
                                picDevvFace.Image = ImageResources.Bitmap07;
                                break;
                            case 8:
                                cDevFiveFinger = true;
                                cFiveFingerFinger = _data[i].Substring(IntConstants.Get(217352));
                                picDevFiveFinger.Image = ImageResources.Bitmap08;
                                break;
                            case 9:
                                cDevSFace = true;
                                cSFaceFinger = _data[i].Substring(IntConstants.Get(217360));
                                picDevSFace.Image = ImageResources.Bitmap09;
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region AuthenticHandle
        /// <summary>
        /// Shared Click handler for all ten picture boxes. It makes the clicked slot current and
        /// sets cIdentifySuccess to whether that slot already has a template. Clicking the RFCard
        /// box (Tag 4), for example, sets cFingerNumberSend to 4 and then calls ShowData or
        /// ShowError with cRFCardFinger, depending on cDevRFCard.
        /// </summary>
        void picDevFace_Click(object sender, EventArgs e)
        {
            // Slot selection is allowed only when cIsDisconnect is set or the form was opened in
            // Device mode. Otherwise the user gets an error and the selection is left unchanged.
            if (cIsDisconnect || cType_Connect_Finger == Dm_Connect_Type_Finger.Device)
            {
                // Resets every icon to its plain present or absent image first, so that only the
                // clicked slot shows the highlighted image set by ShowData or ShowError.
                DiffTemplate();

                // The Tag is boxed as an int from the constructor, so Convert.ToInt32 gets the
                // slot index back. An unknown tag falls to the default case and changes nothing
                // after the reset.
                switch (Convert.ToInt32(((PictureBox)sender).Tag))
                {
                    case 0:
                        cFingerNumberSend = 0;
                        if (cDevFP)
                        {
                            ShowData(0, cFPFinger);
                            cIdentifySuccess = true;
                        }
                        else
                        {
                            // ShowError writes back the same empty or unchanged template, so only
                            // the flag and icon change here.
                            ShowError(0, cFPFinger);
                            cIdentifySuccess = false;
                        }
                        break;
                    case 1:
                        cFingerNumberSend = 1;
                        if (cDevFace)
                        {
                            cIdentifySuccess = true;
                            ShowData(1, cFaceFinger);
                        }
                        else
                        {
                            cIdentifySuccess = false;
                            ShowError(1, cFaceFinger);
                        }
                        break;
                    case 2:
                        cFingerNumberSend = 2;
                        if (cDevCard)
                        {
                            cIdentifySuccess = true;
                            ShowData(2, cCardFinger);
                        }
                        else
                        {
                            cIdentifySuccess = false;
                            ShowError(2, cCardFinger);
                        }
                        break;
                    case 3:
                        cFingerNumberSend = 3;
                        if (cDevPW)
                        {
                            cIdentifySuccess = true;
                            ShowData(3, cPWFinger);
                        }
                        else
                        {
                            cIdentifySuccess = false;
                            ShowError(3, cPWFinger);
                        }
                        break;
                    case 4:
                        cFingerNumberSend = 4;
                        if (cDevRFCard)
                        {
                            cIdentifySuccess = true;
                            ShowData(4, cRFCardFinger);
                        }
                        else
                        {
                            cIdentifySuccess = false;
                            ShowError(4, cRFCardFinger);
                        }
                        break;
                    case 5:
                        cFingerNumberSend = 5;
                        if (cDevFaceEx)
                        {
                            cIdentifySuccess = true;
                            ShowData(5, cFaceExFinger);
                        }
                        else
                        {
                            cIdentifySuccess = false;
                            ShowError(5, cFaceExFinger);
                        }
                        break;
                    case 6:
                        cFingerNumberSend = 6;
                        if (cDevFaceMask)
                        {
                            cIdentifySuccess = true;
                            ShowData(6, cFaceMaskFinger);
                        }
                        else
                        {
                            cIdentifySuccess = false;
                            ShowError(6, cFaceMaskFinger);
                        }
                        break;
                    case 7:
                        cFingerNumberSend = 7;
                        if (cDevvFace)
                        {
                            cIdentifySuccess = true;
                            ShowData(7, cvFaceFinger);
                        }
                        else
                        {
                            cIdentifySuccess = false;
                            ShowError(7, cvFaceFinger);
                        }
                        break;
                    case 8:
                        cFingerNumberSend = 8;
                        if (cDevFiveFinger)
                        {
                            cIdentifySuccess = true;
                            ShowData(8, cFiveFingerFinger);
                        }
                        else
                        {
                            cIdentifySuccess = false;
                            ShowError(8, cFiveFingerFinger);
                        }
                        break;
                    case 9:
                        cFingerNumberSend = 9;
                        if (cDevSFace)
                        {
                            cIdentifySuccess = true;
                            ShowData(9, cSFaceFinger);
                        }
                        else
                        {
                            cIdentifySuccess = false;
                            ShowError(9, cSFaceFinger);
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Shown when slot selection is not allowed in the current mode.
                GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(631274));
            }
        }
        #endregion

        #region DiffTemplate
        /// <summary>
        /// Sets each of the ten icons from its presence flag alone: one image set for slots with
        /// data and another for empty slots. The flags and templates are not changed.
        /// </summary>
        private void DiffTemplate()
        {
            if (cDevFP)
            {
                picDevFP.Image = ImageResources.Bitmap00;
            }
            else
            {
                picDevFP.Image = ImageResources.Bitmap0;
            }
            if (cDevFace)
            {
                picDevFace.Image = ImageResources.Bitmap01;
            }
            else
            {
                picDevFace.Image = ImageResources.Bitmap1;
            }
            if (cDevCard)
            {
                picDevCard.Image = ImageResources.Bitmap02;
            }
            else
            {
                picDevCard.Image = ImageResources.Bitmap2;
            }
            if (cDevPW)
            {
                picDevPW.Image = ImageResources.Bitmap03;
            }
            else
            {
                picDevPW.Image = ImageResources.Bitmap3;
            }
            if (cDevRFCard)
            {
                picDevRFCard.Image = ImageResources.Bitmap04;
            }
            else
            {
                picDevRFCard.Image = ImageResources.Bitmap4;
            }
            if (cDevFaceEx)
            {
                picDevFaceEx.Image = ImageResources.Bitmap05;
            }
            else
            {
                picDevFaceEx.Image = ImageResources.Bitmap5;
            }
            if (cDevFaceMask)
            {
                picDevFaceMask.Image = ImageResources.Bitmap06;
            }
            else
            {
                picDevFaceMask.Image = ImageResources.Bitmap6;
            }
            if (cDevvFace)
            {
                picDevvFace.Image = ImageResources.Bitmap07;
            }
            else
            {
                picDevvFace.Image = ImageResources.Bitmap7;
            }
            if (cDevFiveFinger)
            {
                picDevFiveFinger.Image = ImageResources.Bitmap08;
            }
            else
            {
                picDevFiveFinger.Image = ImageResources.Bitmap8;
            }
            if (cDevSFace)
            {
                picDevSFace.Image = ImageResources.Bitmap09;
            }
            else
            {
                picDevSFace.Image = ImageResources.Bitmap9;
            }
        }
        #endregion

        #region Exit_Click
        /// <summary>
        /// The OK button goes through the confirmation flow instead of closing directly.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            ConfirmExit();
        }

        /// <summary>
        /// Yes saves and closes. No closes without rebuilding the template string. Cancel, or any
        /// other result, leaves the form open and connected.
        /// </summary>
        private void ConfirmExit()
        {
            System.Windows.Forms.DialogResult mesage = GARRERIAMessageBox.ShowYesNoCancelMessage(StringTable.Get(631411));
            if (mesage == System.Windows.Forms.DialogResult.Yes)
            {
                // The timestamp comes from the server through garreriaMainF, not from the local
                // clock.
                this.cDate_Update_Finger = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMainF);
                // Must run before the dialog result is set so that Finger_template holds the
                // rebuilt string when the caller reads it.
                cFingerTemplateSend();
                DisConnectToDevice();
                this.DialogResult = DialogResult.OK;
            }
            else if (mesage == DialogResult.No)
            {
                // On No, cFingerTemplate keeps whatever it last held, which is empty unless an
                // earlier rebuild set it.
                DisConnectToDevice();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Disconnects and closes with a configured dialog result, without rebuilding the template
        /// string.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DisConnectToDevice();
            this.DialogResult = (DialogResult)IntConstants.Get(217860);
        }
        #endregion

        #region cFingerTemplateSend
        /// <summary>
        /// Rebuilds the combined string in fixed slot order 0–9. Each slot whose template is longer
        /// than its configured threshold is appended as its own prefix, then the template, then a
        /// terminator shared by all slots. Slots at or below their threshold are left out.
        /// </summary>
        private void cFingerTemplateSend()
        {
            // Cleared first so that repeated calls do not accumulate earlier output.
            cFingerTemplate = string.Empty;
            if (cFPFinger.Length > IntConstants.Get(217772))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(33837) + cFPFinger + StringTable.Get(11829);
            }
            if (cFaceFinger.Length > IntConstants.Get(217776))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(602733) + cFaceFinger + StringTable.Get(11829);
            }
            if (cCardFinger.Length > IntConstants.Get(217780))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(631390) + cCardFinger + StringTable.Get(11829);
            }
            if (cPWFinger.Length > IntConstants.Get(217784))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(631393) + cPWFinger + StringTable.Get(11829);
            }
            if (cRFCardFinger.Length > IntConstants.Get(217788))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(631396) + cRFCardFinger + StringTable.Get(11829);
            }
            if (cFaceExFinger.Length > IntConstants.Get(217792))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(631399) + cFaceExFinger + StringTable.Get(11829);
            }
            if (cFaceMaskFinger.Length > IntConstants.Get(217796))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(631402) + cFaceMaskFinger + StringTable.Get(11829);
            }
            if (cvFaceFinger.Length > IntConstants.Get(217800))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(360192) + cvFaceFinger + StringTable.Get(11829);
            }
            if (cFiveFingerFinger.Length > IntConstants.Get(217804))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(631405) + cFiveFingerFinger + StringTable.Get(11829);
            }
            if (cSFaceFinger.Length > IntConstants.Get(217808))
            {
                cFingerTemplate = cFingerTemplate + StringTable.Get(631408) + cSFaceFinger + StringTable.Get(11829);
            }
        }
        #endregion

        #region cbo_Device_List_EditValueChanged
        /// <summary>
        /// Also wired to the Connect button. With a non-empty value it looks the device row up and
        /// connects or disconnects through cSet_Connect_Info.
        /// </summary>
        private void cbo_Device_List_EditValueChanged(object sender, EventArgs e)
        {
            if (cbo_Device_List.ComboBox.EditValue != null)
            {
                if (cbo_Device_List.ComboBox.EditValue.ToString() != string.Empty)
                {
                    // Rows.Find uses the Device_Id primary key. An id that is not in the table
                    // gives null, and the method returns without any message.
                    DataRow row = ds.Tables[Dm_Connect_Type_ListCls.TableName].Rows.Find(cbo_Device_List.ComboBox.EditValue);
                    if (row != null)
                    {
                        cSet_Connect_Info(row);
                    }
                    return;
                }
            }
            // Reached only when the combo value is null or empty.
            GARRERIAMessageBox.ShowErrorMessage(garreriaMainF.ResourceManager.GetLocalizedText("not_exist", "Dữ liệu vừa chọn không tồn tại."));
        }
        #endregion

        #region cSet_Connect_Info
        /// <summary>
        /// Works as a toggle: when cIsConnect is set it disconnects and resets the status, password
        /// box and button caption. Otherwise it connects to the row's device, but only if the row's
        /// connect type equals Dm_Connect_Type_List.TCP. Any other type does nothing. Any exception
        /// is shown as a message and not rethrown.
        /// </summary>
        private void cSet_Connect_Info(DataRow _row)
        {
            try
            {
                if (cIsConnect)
                {
                    DisConnectToDevice();
                    SetText(StringTable.Get(629375));
                    SetPasswordText("");
                    btnConnect.Text = StringTable.Get(629436);
                }
                else if (_row != null)
                {
                    if (_row[StringTable.Get(629459)].ToString() == Dm_Connect_Type_List.TCP)
                    {
                        string iPAddress = _row[Dm_Connect_Type_ListCls.Device_Ip].ToString();
                        // When a boolean column on the row is true and an alternate address column
                        // is longer than a configured length, that alternate address replaces
                        // Device_Ip. Otherwise Device_Ip is used.
                        if (Convert.ToBoolean(_row[StringTable.Get(629505)]))
                        {
                            if (_row[StringTable.Get(629524)].ToString() != string.Empty)
                            {
                                if (_row[StringTable.Get(629524)].ToString().Length > IntConstants.Get(217812))
                                {
                                    iPAddress = _row[StringTable.Get(629524)].ToString();
                                }
                            }
                        }
                        // A zero comm password is not sent. Any non-zero value is applied to
                        // Device before connecting. A non-numeric value throws and ends in the
                        // catch below.
                        int commPassword = Convert.ToInt32(_row[StringTable.Get(629547)]);
                        if (commPassword != 0)
                        {
                            Device.SetCommPassword(commPassword);
                        }
                        // The message uses cMachineNumber as it was before this call, because it
                        // is updated only after a successful connect.
                        string message = StringTable.Get(629566) + cMachineNumber.ToString() + StringTable.Get(8512) + _row[Dm_Connect_Type_ListCls.Device_Name].ToString() + StringTable.Get(57613);
                        ftxt_Status.Textbox.EditValue = message;
                        DevExpress.Utils.WaitDialogForm waitDialog = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086), message, new Size(IntConstants.Get(217840), IntConstants.Get(217844)));
                        // DoEvents lets the wait dialog paint before the blocking connect call.
                        System.Windows.Forms.Application.DoEvents();
                        // The port comes from the row, and conversion errors end in the catch.
                        // Both branches hide and dispose the wait dialog.
                        if (ConnectToDevice(iPAddress, Convert.ToInt32(_row[Dm_Connect_Type_ListCls.Device_Port])))
                        {
                            // The device number changes only on success, so a failed attempt keeps
                            // the previous device number for the template calls.
                            cMachineNumber = Convert.ToInt32(_row[Dm_Connect_Type_ListCls.Device_Id]);
                            waitDialog.Hide();
                            waitDialog.Dispose();
                            ftxt_Status.Textbox.EditValue = garreriaMainF.ResourceManager.GetLocalizedText(StringTable.Get(633719), StringTable.Get(633758));
                            btnConnect.Text = StringTable.Get(629800);
                        }
                        else
                        {
                            waitDialog.Hide();
                            waitDialog.Dispose();
                            ftxt_Status.Textbox.EditValue = garreriaMainF.ResourceManager.GetLocalizedText(StringTable.Get(629825), StringTable.Get(629872));
                            GARRERIAMessageBox.ShowErrorMessage(garreriaMainF.ResourceManager.GetLocalizedText(StringTable.Get(629825), StringTable.Get(629872)));
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                GARRERIAMessageBox.ShowErrorMessage(exx.Message);
            }
        }
        #endregion
        #region FrmConnect_Device_FormClosed
        private void FrmConnect_Device_FormClosed(object sender, FormClosedEventArgs e)
        {
 
        }
        #endregion

        #region DEVICE API INTERFACE FUNCTIONS
        #region 1.GENERAL FUNCTIONS

        /// <summary>
        /// Writes the status text, re-invoking itself through the form when called from a thread
        /// other than the one that created the control.
        /// </summary>
        private void SetText(string text)
        {
            if (this.ftxt_Status.InvokeRequired)
            {
                SetTextDelegate d = new SetTextDelegate(SetText);
                base.Invoke(d, new object[] { text });
            }
            else
            {
                this.ftxt_Status.Textbox.EditValue = text;
            }
        }

        /// <summary>
        /// Same marshalling as SetText, but for the password text box, which OnFingerFeature also
        /// uses to show scores.
        /// </summary>
        private void SetPasswordText(string text)
        {
            if (this.ftxt_Password.InvokeRequired)
            {
                SetTextDelegate d = new SetTextDelegate(SetPasswordText);
                base.Invoke(d, new object[] { text });
            }
            else
            {
                this.ftxt_Password.Textbox.EditValue = text;
            }
        }
        #endregion

        #region 2.USER MANAGEMENT

        /// <summary>
        /// Enroll button handler. It requires cIsConnect, refuses one configured slot index, and
        /// asks for confirmation when the selected slot already has data. It then cancels any
        /// device operation, deletes the user's template in that slot and starts a new enrollment
        /// for _user_finger in the selected slot. The resulting template arrives later through
        /// OnEnrollFinger.
        /// </summary>
        private void cClearManager_Click(object sender, EventArgs e)
        {
            if (cIsConnect)
            {
                // Enrollment is blocked when the selected slot equals this configured index, with
                // its own error message.
                if (cFingerNumberSend == IntConstants.Get(217848))
                {
                    GARRERIAMessageBox.ShowErrorMessage(garreriaMainF.ResourceManager.GetLocalizedText("not_userfinger", "Không thể xóa người quản trị trên thẻ từ"));
                    return;
                }
                if (cIdentifySuccess)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(garreriaMainF.ResourceManager.GetLocalizedText("not_clearadmin", "Có phải bạn muốn xóa quyền của người quản trị?")) == (DialogResult.No))
                    {
                        return;
                    }
                }

                SetText(StringTable.Get(633801));
                SetPasswordText("");
                // The results of the cancel and delete calls are kept only in locals, and
                // enrollment is attempted whatever they return.
                bool isOK = Device.CancelOperation();
                bool isDelete = Device.SSR_DelUserTmpExt(cMachineNumber, _user_finger, cFingerNumberSend);
                if (Device.StartEnrollEx(_user_finger, cFingerNumberSend, IntConstants.Get(217856)))
                {
                    System.Windows.Forms.Application.DoEvents();
                    // Identify mode is restarted after the enroll request is accepted. Its result
                    // is not used.
                    bool StartIdentify = Device.StartIdentify();
                    return;
                }
                GARRERIAMessageBox.ShowErrorMessage(garreriaMainF.ResourceManager.GetLocalizedText("not_clearadminoperation", "Chức năng xóa người quản trị không thể thực hiện."));
                return;
            }
            // Shown when cIsConnect is false.
            GARRERIAMessageBox.ShowErrorMessage(garreriaMainF.ResourceManager.GetLocalizedText("not_deviceready", "Thiết bị không sẵn sàng."));
        } // END private void cClearManager_Click()
        #endregion    

        #region 3.EVENT FUNCTIONS

        private void OnConnected()
        {
            SetText(StringTable.Get(629990));
        }

        /// <summary>
        /// Shows one message when UserID differs from a configured value and a different message
        /// when it equals it.
        /// </summary>
        private void OnVerify(int UserID)
        {
            if (UserID != IntConstants.Get(217880))
            {
                SetText(StringTable.Get(630031) + UserID.ToString() + StringTable.Get(630058));
                return;
            }
            SetText(StringTable.Get(630093));
        }

        /// <summary>
        /// Only the enroll number is shown. The other attendance fields are ignored.
        /// </summary>
        private void OnAttTransactionEx(string EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second, int WorkCode)
        {
            SetText(StringTable.Get(630031) + EnrollNumber.ToString() + StringTable.Get(630058));
        }

        /// <summary>
        /// Shows the score in the password box and counts cEnrollCount down by a configured step.
        /// When the count hits a configured value it is reset to a configured start, so the next
        /// enrollment counts from there again.
        /// </summary>
        private void OnFingerFeature(int Score)
        {
            SetPasswordText(Score.ToString());
            cEnrollCount = cEnrollCount - IntConstants.Get(217884);
            string message = StringTable.Get(630360) + cEnrollCount.ToString();
            SetText(message);
            if (cEnrollCount == IntConstants.Get(217888))
            {
                cEnrollCount = IntConstants.Get(217892);
            }
        }

        /// <summary>
        /// ActionResult 0 is treated as success. The template just enrolled is read back for
        /// cMachineNumber and the current slot, and ShowData stores it and marks that slot.
        /// </summary>
        private void OnEnrollFinger(string EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength)
        {
            if (ActionResult == 0)
            {
                int iFlag = IntConstants.Get(217896);
                string sTmpData = "";
                int iTmpLength = IntConstants.Get(217900);
                string sEnrollNumber = EnrollNumber;
                // The read uses cFingerNumberSend, not the FingerIndex argument, so the template
                // lands in the currently selected slot.
                if (Device.GetUserTmpExStr(cMachineNumber, sEnrollNumber, cFingerNumberSend, ref iFlag, ref sTmpData, ref iTmpLength))
                {
                    System.Windows.Forms.Application.DoEvents();
                    ShowData(cFingerNumberSend, sTmpData);
                    cIdentifySuccess = true;
                }
                // On success the status names the enroll number even when the read-back failed and
                // no template was stored.
                SetText(StringTable.Get(634048) + EnrollNumber);
                return;
            }
            // Any non-zero ActionResult shows an error box and a failure status. The slot state is
            // not touched.
            GARRERIAMessageBox.ShowErrorMessage(garreriaMainF.ResourceManager.GetLocalizedText(StringTable.Get(634117), StringTable.Get(634152)));
            SetText(StringTable.Get(634203) + EnrollNumber);
        }

        private void OnDeleteTemplate(int EnrollNumber, int FingerIndex)
        {
        }

        /// <summary>
        /// Reads the new user's template for the current slot and only reports success. The slot
        /// fields are not updated here.
        /// </summary>
        private void OnNewUser(int EnrollNumber)
        {
            int iFlag = IntConstants.Get(217908);
            string sTmpData = "";
            int iTmpLength = IntConstants.Get(217912);
            string sEnrollNumber = EnrollNumber.ToString();
            if (Device.GetUserTmpExStr(cMachineNumber, sEnrollNumber, cFingerNumberSend, ref iFlag, ref sTmpData, ref iTmpLength))
            {
                System.Windows.Forms.Application.DoEvents();
                GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(634268));
            }
        }

        private void OnDoorState(int EventType)
        {
        }

        private void OnAlarm(int AlarmType, int EnrollNumber, int Verified)
        {
        }

        private void OnHIDNum(int CardNumber)
        {
        }

        private void OnEmptyCard(int ActionResult)
        {
        }

        private void OnWriteCard(int EnrollNumber, int ActionResult, int Length)
        {
        }
        #endregion
        #region ShowData
        /// <summary>
        /// Marks a slot as filled with the given template and shows the highlighted filled image.
        /// An index outside 0–9 returns without any change.
        /// </summary>
        private void ShowData(int Index, string FingerTemplate)
        {
            switch (Index)
            {
                case 0:
                    cDevFP = true;
                    cFPFinger = FingerTemplate;
                    picDevFP.Image = ImageResources.Bitmap0000;
                    break;
                case 1:
                    cDevFace = true;
                    cFaceFinger = FingerTemplate;
                    picDevFace.Image = ImageResources.Bitmap0001;
                    break;
                case 2:
                    cDevCard = true;
                    cCardFinger = FingerTemplate;
                    picDevCard.Image = ImageResources.Bitmap0002;
                    break;
                case 3:
                    cDevPW = true;
                    cPWFinger = FingerTemplate;
                    picDevPW.Image = ImageResources.Bitmap0003;
                    break;
                case 4:
                    cDevRFCard = true;
                    cRFCardFinger = FingerTemplate;
                    picDevRFCard.Image = ImageResources.Bitmap0004;
                    break;
                case 5:
                    cDevFaceEx = true;
                    cFaceExFinger = FingerTemplate;
                    picDevFaceEx.Image = ImageResources.Bitmap0005;
                    break;
                case 6:
                    cDevFaceMask = true;
                    cFaceMaskFinger = FingerTemplate;
                    picDevFaceMask.Image = ImageResources.Bitmap0006;
                    break;
                case 7:
                    cDevvFace = true;
                    cvFaceFinger = FingerTemplate;
                    picDevvFace.Image = ImageResources.Bitmap0007;
                    break;
                case 8:
                    cDevFiveFinger = true;
                    cFiveFingerFinger = FingerTemplate;
                    picDevFiveFinger.Image = ImageResources.Bitmap0008;
                    break;
                case 9:
                    cDevSFace = true;
                    cSFaceFinger = FingerTemplate;
                    picDevSFace.Image = ImageResources.Bitmap0009;
                    break;
                default:
                    return;
            }
        }
        #endregion
        #region ShowError
        /// <summary>
        /// Marks a slot as empty but still stores the given template string, and shows the
        /// highlighted empty image. pic_Click passes an empty string here to clear the slot.
        /// </summary>
        private void ShowError(int Index, string FingerTemplate)
        {
            switch (Index)
            {
                case 0:
                    cDevFP = false;
                    cFPFinger = FingerTemplate;
                    picDevFP.Image = ImageResources.Bitmap000;
                    break;
                case 1:
                    cDevFace = false;
                    cFaceFinger = FingerTemplate;
                    picDevFace.Image = ImageResources.Bitmap001;
                    break;
                case 2:
                    cDevCard = false;
                    cCardFinger = FingerTemplate;
                    picDevCard.Image = ImageResources.Bitmap002;
                    break;
                case 3:
                    cDevPW = false;
                    cPWFinger = FingerTemplate;
                    picDevPW.Image = ImageResources.Bitmap003;
                    break;
                case 4:
                    cDevRFCard = false;
                    cRFCardFinger = FingerTemplate;
                    picDevRFCard.Image = ImageResources.Bitmap004;
                    break;
                case 5:
                    cDevFaceEx = false;
                    cFaceExFinger = FingerTemplate;
                    picDevFaceEx.Image = ImageResources.Bitmap005;
                    break;
                case 6:
                    cDevFaceMask = false;
                    cFaceMaskFinger = FingerTemplate;
                    picDevFaceMask.Image = ImageResources.Bitmap006;
                    break;
                case 7:
                    cDevvFace = false;
                    cvFaceFinger = FingerTemplate;
                    picDevvFace.Image = ImageResources.Bitmap007;
                    break;
                case 8:
                    cDevFiveFinger = false;
                    cFiveFingerFinger = FingerTemplate;
                    picDevFiveFinger.Image = ImageResources.Bitmap008;
                    break;
                case 9:
                    cDevSFace = false;
                    cSFaceFinger = FingerTemplate;
                    picDevSFace.Image = ImageResources.Bitmap009;
                    break;
                default:
                    return;
            }
        }
        #endregion
        #region ShowEmpty
        /// <summary>
        /// Clears the flag, stores the given template and shows the plain empty image, the same one
        /// DiffTemplate uses for slots without data.
        /// </summary>
        private void ShowEmpty(int Index, string FingerTemplate)
        {
            switch (Index)
            {
                case 0:
                    cDevFP = false;
                    cFPFinger = FingerTemplate;
                    picDevFP.Image = ImageResources.Bitmap0;
                    break;
                case 1:
                    cDevFace = false;
                    cFaceFinger = FingerTemplate;
                    picDevFace.Image = ImageResources.Bitmap1;
                    break;
                case 2:
                    cDevCard = false;
                    cCardFinger = FingerTemplate;
                    picDevCard.Image = ImageResources.Bitmap2;
                    break;
                case 3:
                    cDevPW = false;
                    cPWFinger = FingerTemplate;
                    picDevPW.Image = ImageResources.Bitmap3;
                    break;
                case 4:
                    cDevRFCard = false;
                    cRFCardFinger = FingerTemplate;
                    picDevRFCard.Image = ImageResources.Bitmap4;
                    break;
                case 5:
                    cDevFaceEx = false;
                    cFaceExFinger = FingerTemplate;
                    picDevFaceEx.Image = ImageResources.Bitmap5;
                    break;
                case 6:
                    cDevFaceMask = false;
                    cFaceMaskFinger = FingerTemplate;
                    picDevFaceMask.Image = ImageResources.Bitmap6;
                    break;
                case 7:
                    cDevvFace = false;
                    cvFaceFinger = FingerTemplate;
                    picDevvFace.Image = ImageResources.Bitmap7;
                    break;
                case 8:
                    cDevFiveFinger = false;
                    cFiveFingerFinger = FingerTemplate;
                    picDevFiveFinger.Image = ImageResources.Bitmap8;
                    break;
                case 9:
                    cDevSFace = false;
                    cSFaceFinger = FingerTemplate;
                    picDevSFace.Image = ImageResources.Bitmap9;
                    break;
                default:
                    return;
            }
        }
        #endregion
        #region ShowHasData
        /// <summary>
        /// Sets the flag, stores the given template and shows the plain filled image used by
        /// ParseInfo and DiffTemplate.
        /// </summary>
        private void ShowHasData(int Index, string FingerTemplate)
        {
            switch (Index)
            {
                case 0:
                    cDevFP = true;
                    cFPFinger = FingerTemplate;
                    picDevFP.Image = ImageResources.Bitmap00;
                    break;
                case 1:
                    cDevFace = true;
                    cFaceFinger = FingerTemplate;
                    picDevFace.Image = ImageResources.Bitmap01;
                    break;
                case 2:
                    cDevCard = true;
                    cCardFinger = FingerTemplate;
                    picDevCard.Image = ImageResources.Bitmap02;
                    break;
                case 3:
                    cDevPW = true;
                    cPWFinger = FingerTemplate;
                    picDevPW.Image = ImageResources.Bitmap03;
                    break;
                case 4:
                    cDevRFCard = true;
                    cRFCardFinger = FingerTemplate;
                    picDevRFCard.Image = ImageResources.Bitmap04;
                    break;
                case 5:
                    cDevFaceEx = true;
                    cFaceExFinger = FingerTemplate;
                    picDevFaceEx.Image = ImageResources.Bitmap05;
                    break;
                case 6:
                    cDevFaceMask = true;
                    cFaceMaskFinger = FingerTemplate;
                    picDevFaceMask.Image = ImageResources.Bitmap06;
                    break;
                case 7:
                    cDevvFace = true;
                    cvFaceFinger = FingerTemplate;
                    picDevvFace.Image = ImageResources.Bitmap07;
                    break;
                case 8:
                    cDevFiveFinger = true;
                    cFiveFingerFinger = FingerTemplate;
                    picDevFiveFinger.Image = ImageResources.Bitmap08;
                    break;
                case 9:
                    cDevSFace = true;
                    cSFaceFinger = FingerTemplate;
                    picDevSFace.Image = ImageResources.Bitmap09;
                    break;
                default:
                    return;
            }
        }
        #endregion
        #region pic
        /// <summary>
        /// Delete button handler. After a Yes it cancels any device operation and deletes the
        /// current user's template in the selected slot on the device. Only when that delete
        /// succeeds are the local slot, cFingerTemplate and cIdentifySuccess cleared.
        /// </summary>
        private void pic_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult mesage = GARRERIAMessageBox.ShowYesNoMessage(garreriaMainF.ResourceManager.GetLocalizedText(StringTable.Get(632962), StringTable.Get(632989)));
            if (mesage == System.Windows.Forms.DialogResult.Yes)
            {
                bool isOK = Device.CancelOperation();
                if (Device.SSR_DelUserTmpExt(cMachineNumber, _user_finger, cFingerNumberSend))
                {
                    cFingerTemplate = string.Empty;
                    // cFingerTemplate was just emptied, so ShowError stores an empty template.
                    // That drops the slot from the next cFingerTemplateSend.
                    ShowError(cFingerNumberSend, cFingerTemplate);
                    cIdentifySuccess = false;
                    GARRERIAMessageBox.ShowInfoMessage(garreriaMainF.ResourceManager.GetLocalizedText(StringTable.Get(633038), StringTable.Get(633081)));
                }
            }
        }
       
        #endregion
        #region GetImage
        /// <summary>
        /// Decodes a base64 image, shrinks it to a third of its width and height with integer
        /// division (300 by 240 becomes 100 by 80), saves it to a configured path and shows it in
        /// picIR. Any exception is swallowed, and since the picIR assignment is the last step,
        /// picIR keeps its previous image on failure.
        /// </summary>
        private void GetImage(string _value)
        {
            try
            {
                buffer = Convert.FromBase64String(_value);
                System.IO.MemoryStream myStream = new System.IO.MemoryStream(buffer, 0, buffer.Length);
                // The stream was built over the same buffer, so this write stores identical bytes
                // and moves the position to the end.
                myStream.Write(buffer, 0, buffer.Length);
                System.Drawing.Image IR = System.Drawing.Image.FromStream(myStream, true);

                GARRERIA.HRMBusiness.TimeKeeping.BitmapFormat.GetBitmap(buffer, 0, 0, ref myStream);
                // The scaled copy is a new Bitmap. The decoded image itself is not shown.
                System.Drawing.Bitmap bit = new System.Drawing.Bitmap(IR, IR.Width / 3, IR.Height / 3);

                bit.Save(StringTable.Get(629264));

                picIR.Image = bit;
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer component container before the base form's own disposal.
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
        #endregion

        #region InitializeComponent
        private System.ComponentModel.IContainer components;
        private GARRERIAGroupBox grpInfo;
        private GARRERIAButton btnOK;
        private GARRERIATextCom ftxt_Password;
        private GARRERIATextCom ftxt_Status;
        private GARRERIAGroupBox grpDevice;
        /// <summary>
        /// Target of GetImage's scaled image.
        /// </summary>
        private System.Windows.Forms.PictureBox picIR;
        private GARRERIAGroupBox grpConnect;
        private System.Windows.Forms.PictureBox picDevFiveFinger;
        private System.Windows.Forms.PictureBox picDevSFace;
        private System.Windows.Forms.PictureBox picDevCard;
        private System.Windows.Forms.PictureBox picDevFace;
        private System.Windows.Forms.PictureBox picDevPW;
        private System.Windows.Forms.PictureBox picDevRFCard;
        private System.Windows.Forms.PictureBox picDevFaceEx;
        private System.Windows.Forms.PictureBox picDevFaceMask;
        private System.Windows.Forms.PictureBox picDevvFace;
        private System.Windows.Forms.PictureBox picDevFP;
        private GARRERIAShadowPanel pnlDevice;
        /// <summary>
        /// Device selector bound by Get_Data. Its value is a Device_Id looked up with Rows.Find.
        /// </summary>
        private GARRERIAComboCom cbo_Device_List;
        private GARRERIAButton btnConnect;
        private GARRERIAButton btnEnroll;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnDelete;

        /// <summary>
        /// Designer layout. All ten slot picture boxes share picDevFace_Click. Connect runs
        /// cbo_Device_List_EditValueChanged, Enroll runs cClearManager_Click, Delete runs
        /// pic_Click, OK runs Exit_Click and Cancel runs btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConnect_Device));
            this.grpDevice = new GARRERIAGroupBox();
            this.pnlDevice = new GARRERIAShadowPanel();
            this.picDevCard = new System.Windows.Forms.PictureBox();
            this.picDevSFace = new System.Windows.Forms.PictureBox();
            this.picDevFiveFinger = new System.Windows.Forms.PictureBox();
            this.picDevvFace = new System.Windows.Forms.PictureBox();
            this.picDevFaceMask = new System.Windows.Forms.PictureBox();
            this.picDevFaceEx = new System.Windows.Forms.PictureBox();
            this.picDevRFCard = new System.Windows.Forms.PictureBox();
            this.picDevPW = new System.Windows.Forms.PictureBox();
            this.picDevFP = new System.Windows.Forms.PictureBox();
            this.picDevFace = new System.Windows.Forms.PictureBox();
            this.picIR = new System.Windows.Forms.PictureBox();
            this.grpInfo = new GARRERIAGroupBox();
            this.grpConnect = new GARRERIAGroupBox();
            this.cbo_Device_List = new GARRERIAComboCom();
            this.btnConnect = new GARRERIAButton();
            this.btnEnroll = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            this.btnDelete = new GARRERIAButton();
            this.btnOK = new GARRERIAButton();
            this.ftxt_Password = new GARRERIATextCom();
            this.ftxt_Status = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDevice)).BeginInit();
            this.grpDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDevice)).BeginInit();
            this.pnlDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevSFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFiveFinger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevvFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFaceMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFaceEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevRFCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevPW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).BeginInit();
            this.grpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnect)).BeginInit();
            this.grpConnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.grpInfo);
            this.groupBox.Controls.Add(this.grpDevice);
            this.groupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(217940);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(217944), IntConstants.Get(217948));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.NoBorderColor = IntConstants.Get(217952) != 0;
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(217956), IntConstants.Get(217960));
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.pnlDevice);
            this.grpDevice.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(217964);
            this.grpDevice.Location = new System.Drawing.Point(IntConstants.Get(217968), IntConstants.Get(217972));
            this.grpDevice.Name = StringTable.Get(631474);
            this.grpDevice.Size = new System.Drawing.Size(IntConstants.Get(217976), IntConstants.Get(217980));
            this.grpDevice.TabIndex = IntConstants.Get(217984);
            this.grpDevice.Text = StringTable.Get(631497);
            // 
            // pnlDevice
            // 
            this.pnlDevice.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDevice.Appearance.Options.UseBackColor = IntConstants.Get(217988) != 0;
            this.pnlDevice.BorderColor = System.Drawing.Color.Empty;
            this.pnlDevice.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(217992);
            this.pnlDevice.ContentImage = (System.Drawing.Image)resources.GetObject(StringTable.Get(633128));
            this.pnlDevice.Controls.Add(this.picDevCard);
            this.pnlDevice.Controls.Add(this.picDevSFace);
            this.pnlDevice.Controls.Add(this.picDevFiveFinger);
            this.pnlDevice.Controls.Add(this.picDevvFace);
            this.pnlDevice.Controls.Add(this.picDevFaceMask);
            this.pnlDevice.Controls.Add(this.picDevFaceEx);
            this.pnlDevice.Controls.Add(this.picDevRFCard);
            this.pnlDevice.Controls.Add(this.picDevPW);
            this.pnlDevice.Controls.Add(this.picDevFP);
            this.pnlDevice.Controls.Add(this.picDevFace);
            this.pnlDevice.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(217996);
            this.pnlDevice.Location = new System.Drawing.Point(IntConstants.Get(218000), IntConstants.Get(218004));
            this.pnlDevice.Name = StringTable.Get(94817);
            this.pnlDevice.NoBorderColor = IntConstants.Get(218008) != 0;
            this.pnlDevice.ShowCaption = IntConstants.Get(218012) != 0;
            this.pnlDevice.Size = new System.Drawing.Size(IntConstants.Get(218016), IntConstants.Get(218020));
            this.pnlDevice.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlDevice.TabIndex = IntConstants.Get(218024);
            // 
            // picDevCard
            // 
            this.picDevCard.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633185));
            this.picDevCard.Location = new System.Drawing.Point(IntConstants.Get(218028), IntConstants.Get(218032));
            this.picDevCard.Name = StringTable.Get(631755);
            this.picDevCard.Size = new System.Drawing.Size(IntConstants.Get(218036), IntConstants.Get(218040));
            this.picDevCard.TabIndex = IntConstants.Get(218044);
            this.picDevCard.TabStop = IntConstants.Get(218048) != 0;
            this.picDevCard.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picDevSFace
            // 
            this.picDevSFace.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633206));
            this.picDevSFace.Location = new System.Drawing.Point(IntConstants.Get(218052), IntConstants.Get(218056));
            this.picDevSFace.Name = StringTable.Get(631773);
            this.picDevSFace.Size = new System.Drawing.Size(IntConstants.Get(218060), IntConstants.Get(218064));
            this.picDevSFace.TabIndex = IntConstants.Get(218068);
            this.picDevSFace.TabStop = IntConstants.Get(218072) != 0;
            this.picDevSFace.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picDevFiveFinger
            // 
            this.picDevFiveFinger.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633227));
            this.picDevFiveFinger.Location = new System.Drawing.Point(IntConstants.Get(218076), IntConstants.Get(218080));
            this.picDevFiveFinger.Name = StringTable.Get(631782);
            this.picDevFiveFinger.Size = new System.Drawing.Size(IntConstants.Get(218084), IntConstants.Get(218088));
            this.picDevFiveFinger.TabIndex = IntConstants.Get(218092);
            this.picDevFiveFinger.TabStop = IntConstants.Get(218096) != 0;
            this.picDevFiveFinger.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picDevvFace
            // 
            this.picDevvFace.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633248));
            this.picDevvFace.Location = new System.Drawing.Point(IntConstants.Get(218100), IntConstants.Get(218104));
            this.picDevvFace.Name = StringTable.Get(631791);
            this.picDevvFace.Size = new System.Drawing.Size(IntConstants.Get(218108), IntConstants.Get(218112));
            this.picDevvFace.TabIndex = IntConstants.Get(218116);
            this.picDevvFace.TabStop = IntConstants.Get(218120) != 0;
            this.picDevvFace.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picDevFaceMask
            // 
            this.picDevFaceMask.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633269));
            this.picDevFaceMask.Location = new System.Drawing.Point(IntConstants.Get(218124), IntConstants.Get(218128));
            this.picDevFaceMask.Name = StringTable.Get(631800);
            this.picDevFaceMask.Size = new System.Drawing.Size(IntConstants.Get(218132), IntConstants.Get(218136));
            this.picDevFaceMask.TabIndex = IntConstants.Get(218140);
            this.picDevFaceMask.TabStop = IntConstants.Get(218144) != 0;
            this.picDevFaceMask.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picDevFaceEx
            // 
            this.picDevFaceEx.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633290));
            this.picDevFaceEx.Location = new System.Drawing.Point(IntConstants.Get(218148), IntConstants.Get(218152));
            this.picDevFaceEx.Name = StringTable.Get(631728);
            this.picDevFaceEx.Size = new System.Drawing.Size(IntConstants.Get(218156), IntConstants.Get(218160));
            this.picDevFaceEx.TabIndex = IntConstants.Get(218164);
            this.picDevFaceEx.TabStop = IntConstants.Get(218168) != 0;
            this.picDevFaceEx.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picDevRFCard
            // 
            this.picDevRFCard.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633311));
            this.picDevRFCard.Location = new System.Drawing.Point(IntConstants.Get(218172), IntConstants.Get(218176));
            this.picDevRFCard.Name = StringTable.Get(631737);
            this.picDevRFCard.Size = new System.Drawing.Size(IntConstants.Get(218180), IntConstants.Get(218184));
            this.picDevRFCard.TabIndex = IntConstants.Get(218188);
            this.picDevRFCard.TabStop = IntConstants.Get(218192) != 0;
            this.picDevRFCard.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picDevPW
            // 
            this.picDevPW.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633332));
            this.picDevPW.Location = new System.Drawing.Point(IntConstants.Get(218196), IntConstants.Get(218200));
            this.picDevPW.Name = StringTable.Get(631746);
            this.picDevPW.Size = new System.Drawing.Size(IntConstants.Get(218204), IntConstants.Get(218208));
            this.picDevPW.TabIndex = IntConstants.Get(218212);
            this.picDevPW.TabStop = IntConstants.Get(218216) != 0;
            this.picDevPW.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picDevFP
            // 
            this.picDevFP.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633353));
            this.picDevFP.Location = new System.Drawing.Point(IntConstants.Get(218220), IntConstants.Get(218224));
            this.picDevFP.Name = StringTable.Get(631764);
            this.picDevFP.Size = new System.Drawing.Size(IntConstants.Get(218228), IntConstants.Get(218232));
            this.picDevFP.TabIndex = IntConstants.Get(218236);
            this.picDevFP.TabStop = IntConstants.Get(218240) != 0;
            this.picDevFP.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picDevFace
            // 
            this.picDevFace.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633374));
            this.picDevFace.Location = new System.Drawing.Point(IntConstants.Get(218244), IntConstants.Get(218248));
            this.picDevFace.Name = StringTable.Get(631809);
            this.picDevFace.Size = new System.Drawing.Size(IntConstants.Get(218252), IntConstants.Get(218256));
            this.picDevFace.TabIndex = IntConstants.Get(218260);
            this.picDevFace.TabStop = IntConstants.Get(218264) != 0;
            this.picDevFace.Click += new System.EventHandler(this.picDevFace_Click);
            // 
            // picIR
            // 
            this.picIR.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(630568));
            this.picIR.Location = new System.Drawing.Point(IntConstants.Get(218268), IntConstants.Get(218272));
            this.picIR.Name = StringTable.Get(630591);
            this.picIR.Size = new System.Drawing.Size(IntConstants.Get(218276), IntConstants.Get(218280));
            this.picIR.TabIndex = IntConstants.Get(218284);
            this.picIR.TabStop = IntConstants.Get(218288) != 0;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.grpConnect);
            this.grpInfo.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(218292);
            this.grpInfo.Location = new System.Drawing.Point(IntConstants.Get(218296), IntConstants.Get(218300));
            this.grpInfo.Name = StringTable.Get(2543);
            this.grpInfo.Size = new System.Drawing.Size(IntConstants.Get(218304), IntConstants.Get(218308));
            this.grpInfo.TabIndex = IntConstants.Get(218312);
            this.grpInfo.Text = StringTable.Get(631530);
            // 
            // grpConnect
            // 
            this.grpConnect.Controls.Add(this.cbo_Device_List);
            this.grpConnect.Controls.Add(this.btnConnect);
            this.grpConnect.Controls.Add(this.btnEnroll);
            this.grpConnect.Controls.Add(this.btnCancel);
            this.grpConnect.Controls.Add(this.btnDelete);
            this.grpConnect.Controls.Add(this.btnOK);
            this.grpConnect.Controls.Add(this.picIR);
            this.grpConnect.Controls.Add(this.ftxt_Password);
            this.grpConnect.Controls.Add(this.ftxt_Status);
            this.grpConnect.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(218316);
            this.grpConnect.Location = new System.Drawing.Point(IntConstants.Get(218320), IntConstants.Get(218324));
            this.grpConnect.Name = StringTable.Get(46451);
            this.grpConnect.Size = new System.Drawing.Size(IntConstants.Get(218328), IntConstants.Get(218332));
            this.grpConnect.TabIndex = IntConstants.Get(218336);
            this.grpConnect.Text = StringTable.Get(631551);
            // 
            // cbo_Device_List
            // 
            this.cbo_Device_List.BackColor = System.Drawing.Color.Transparent;
            this.cbo_Device_List.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_Device_List.HelpText = "";
            this.cbo_Device_List.IsChanged = IntConstants.Get(218340) != 0;
            this.cbo_Device_List.LabelLength = IntConstants.Get(218344);
            this.cbo_Device_List.LabelText = StringTable.Get(630421);
            this.cbo_Device_List.Location = new System.Drawing.Point(IntConstants.Get(218348), IntConstants.Get(218352));
            this.cbo_Device_List.Name = StringTable.Get(630458);
            this.cbo_Device_List.Size = new System.Drawing.Size(IntConstants.Get(218356), IntConstants.Get(218360));
            this.cbo_Device_List.TabIndex = IntConstants.Get(218364);
            this.cbo_Device_List.Text = StringTable.Get(630421);
            // 
            // btnConnect
            // 
            this.btnConnect.HelpText = "";
            this.btnConnect.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633439));
            this.btnConnect.Location = new System.Drawing.Point(IntConstants.Get(218368), IntConstants.Get(218372));
            this.btnConnect.Name = StringTable.Get(629040);
            this.btnConnect.Size = new System.Drawing.Size(IntConstants.Get(218376), IntConstants.Get(218380));
            this.btnConnect.TabIndex = IntConstants.Get(218384);
            this.btnConnect.Text = StringTable.Get(629436);
            this.btnConnect.Click += new System.EventHandler(this.cbo_Device_List_EditValueChanged);
            // 
            // btnEnroll
            // 
            this.btnEnroll.HelpText = "";
            this.btnEnroll.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633472));
            this.btnEnroll.Location = new System.Drawing.Point(IntConstants.Get(218388), IntConstants.Get(218392));
            this.btnEnroll.Name = StringTable.Get(633517);
            this.btnEnroll.Size = new System.Drawing.Size(IntConstants.Get(218396), IntConstants.Get(218400));
            this.btnEnroll.TabIndex = IntConstants.Get(218404);
            this.btnEnroll.Text = StringTable.Get(633550);
            this.btnEnroll.Click += new System.EventHandler(this.cClearManager_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(29796));
            this.btnCancel.Location = new System.Drawing.Point(IntConstants.Get(218408), IntConstants.Get(218412));
            this.btnCancel.Name = StringTable.Get(29355);
            this.btnCancel.Size = new System.Drawing.Size(IntConstants.Get(218416), IntConstants.Get(218420));
            this.btnCancel.TabIndex = IntConstants.Get(218424);
            this.btnCancel.Text = StringTable.Get(79723);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.HelpText = "";
            this.btnDelete.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(633581));
            this.btnDelete.Location = new System.Drawing.Point(IntConstants.Get(218428), IntConstants.Get(218432));
            this.btnDelete.Name = StringTable.Get(633624);
            this.btnDelete.Size = new System.Drawing.Size(IntConstants.Get(218436), IntConstants.Get(218440));
            this.btnDelete.TabIndex = IntConstants.Get(218444);
            this.btnDelete.Text = StringTable.Get(633655);
            this.btnDelete.Click += new System.EventHandler(this.pic_Click);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(316181));
            this.btnOK.Location = new System.Drawing.Point(IntConstants.Get(218448), IntConstants.Get(218452));
            this.btnOK.Name = StringTable.Get(23436);
            this.btnOK.Size = new System.Drawing.Size(IntConstants.Get(218456), IntConstants.Get(218460));
            this.btnOK.TabIndex = IntConstants.Get(218464);
            this.btnOK.Text = StringTable.Get(316204);
            this.btnOK.Click += new System.EventHandler(this.Exit_Click);
            // 
            // ftxt_Password
            // 
            this.ftxt_Password.BackColor = System.Drawing.Color.Transparent;
            this.ftxt_Password.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(218468);
            this.ftxt_Password.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftxt_Password.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(218472);
            this.ftxt_Password.HelpText = "";
            this.ftxt_Password.LabelLength = IntConstants.Get(218476);
            this.ftxt_Password.LabelText = StringTable.Get(631582);
            this.ftxt_Password.Location = new System.Drawing.Point(IntConstants.Get(218480), IntConstants.Get(218484));
            this.ftxt_Password.Name = StringTable.Get(631607);
            this.ftxt_Password.Size = new System.Drawing.Size(IntConstants.Get(218488), IntConstants.Get(218492));
            this.ftxt_Password.TabIndex = IntConstants.Get(218496);
            this.ftxt_Password.Text = StringTable.Get(631582);
            // 
            // ftxt_Status
            // 
            this.ftxt_Status.BackColor = System.Drawing.Color.Transparent;
            this.ftxt_Status.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(218500);
            this.ftxt_Status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftxt_Status.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(218504);
            this.ftxt_Status.HelpText = "";
            this.ftxt_Status.LabelLength = IntConstants.Get(218508);
            this.ftxt_Status.LabelText = StringTable.Get(631634);
            this.ftxt_Status.Location = new System.Drawing.Point(IntConstants.Get(218512), IntConstants.Get(218516));
            this.ftxt_Status.Name = StringTable.Get(631659);
            this.ftxt_Status.Size = new System.Drawing.Size(IntConstants.Get(218520), IntConstants.Get(218524));
            this.ftxt_Status.TabIndex = IntConstants.Get(218528);
            this.ftxt_Status.Text = StringTable.Get(631634);
            // 
            // FrmConnect_Device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(218532), IntConstants.FloatResources(218536));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(218540);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(218544), IntConstants.Get(218548));
            this.ControlBox = IntConstants.Get(218552) != 0;
            this.Name = StringTable.Get(634371);
            this.StartPosition = (System.Windows.Forms.FormStartPosition)IntConstants.Get(218556);
            this.Text = StringTable.Get(631551);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmConnect_Device_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(218560) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpDevice)).EndInit();
            this.grpDevice.ResumeLayout(IntConstants.Get(218564) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDevice)).EndInit();
            this.pnlDevice.ResumeLayout(IntConstants.Get(218568) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.picDevCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevSFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFiveFinger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevvFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFaceMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFaceEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevRFCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevPW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).EndInit();
            this.grpInfo.ResumeLayout(IntConstants.Get(218572) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpConnect)).EndInit();
            this.grpConnect.ResumeLayout(IntConstants.Get(218576) != 0);
            this.ResumeLayout(IntConstants.Get(218580) != 0);
        }
        #endregion
    }
}
