/*
 * Edits one message record held in a data object whose DataSet feeds every bound control. The
 * constructor stores its arguments, creates the data object (with or without a folio key), builds
 * the controls, binds them to table columns and fills the combos, then starts a new record or
 * loads the one with the given id. Room and first-name fields are read-only; the guest combo is
 * editable only when a folio key was passed. Changing the status clears or fills the received date
 * and time.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Common;

#endregion

namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmHotel_Message_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Null or not, this decides which data object constructor LoadDataNew uses and whether
        /// LoadLayout enables the guest combo, so it must be set before both run.
        /// </summary>
        private object mPr_Key_Folio = null;

        private string mGuest_id = string.Empty ;
        private string mRoom_id = string.Empty;
        private string mFirst_Name = string.Empty;

        /// <summary>
        /// Read only by UpdateInfo for new records, so it has to be set before that runs to prefill
        /// the guest combo.
        /// </summary>
        public string GuestId
        {
            get { return mGuest_id; }
            set { mGuest_id = value; }
        }
        public string RoomId
        {
            get { return mRoom_id; }
            set { mRoom_id = value; }
        }
        /// <summary>
        /// The setter writes straight into the text box, so it can only be used once
        /// InitializeComponent has created the controls.
        /// </summary>
        public string FirstName
        {
            get { return mFirst_Name; }
            set { mFirst_Name = value; txtFirst_name.Textbox.EditValue = mFirst_Name;}
        }
        #region Constructors

        public FrmHotel_Message_EditDetail()
        {
            InitializeComponent();
        }

        public FrmHotel_Message_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose,
            object id, string condition, object pr_key_folio)
            :base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            // Assigned before LoadDataNew because that method reads this field.
            mPr_Key_Folio = pr_key_folio;

            // The data object must exist before BinControls and SetControls, which read its
            // DataSet and TableName.
            LoadDataNew();
            InitializeComponent();
            LoadLayout();

            // Bin Controls

            BinControls();

            // set controls
            SetControls();

            // bin new record or edit record
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        #endregion
        #region function override

        /// <summary>
        /// Binds each editor's EditValue to a column named as TableName.COLUMN; hour and minute
        /// parts of the sent and received times go to separate columns.
        /// </summary>
        public override void BinControls()
        {
            cboGuestId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GUEST_ID");
            cboRoomId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ROOM_ID");
            DateMessageDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MESSAGE_DATE");
            txtHourMinuteReceived.Hour.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RECEIVED_HOUR");
            txtHourMinuteReceived.Minute.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RECEIVED_MINUTE");
            MemoDescription.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MESSAGE_DESCRIPTION");
            txtSenderName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SENDER_NAME");
            txtSenderPhone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SENDER_PHONE");
            DateReceivedDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RECEIVED_DATE");
            txtHourMinuteSend.Hour.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MESSAGE_HOUR");
            txtHourMinuteSend.Minute.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MESSAGE_MINUTE");
            cboStatus.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MESSAGE_STATUS");
        }

        /// <summary>
        /// A null folio key creates the data object from the main object and flag alone; otherwise
        /// the key is passed as a third argument.
        /// </summary>
        private void LoadDataNew()
        {
            if (mPr_Key_Folio == null)
            {
                DataObject = new Ht_Message(GARRERIAMain, true);
            }
            else
            {
                DataObject = new Ht_Message(GARRERIAMain, true, mPr_Key_Folio);
            }
        }

        /// <summary>
        /// Guest and room combos load from the DM_GUEST and DM_ROOM lookups, keyed by id and
        /// showing only the name; the status combo takes its list from the hotel enum helper.
        /// </summary>
        public override void SetControls()
        {
            cboGuestId.Set(GARRERIAMain, "DM_GUEST", DataObject.DataSet, "GUEST_ID", "GUEST_LAST_NAME", ComboComType.NameOnly, false);
            cboRoomId.Set(GARRERIAMain, "DM_ROOM", DataObject.DataSet, "ROOM_ID", "ROOM_NAME", ComboComType.NameOnly, false);
            cboStatus.Set(HotelEnum.MessageStatusToBind.GetMessageStatusList(GARRERIAMain));

            FocusControl = cboRoomId;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            cboRoomId.Enabled = false;
            txtFirst_name.Enabled = false;
            // The first-name handler is attached only here, so without a folio key choosing a
            // guest never fills the first name.
            if (mPr_Key_Folio != null)
            {
                cboGuestId.Enabled = true;
                cboGuestId.ComboChange += new EventHandler(cboGuestId_ComboChange);
            }
            else
                cboGuestId.Enabled = false;
        }

        void cboGuestId_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // Skips null or blank values, so clearing the combo leaves the first name as it
                // was.
                if (cboGuestId.ComboBox.EditValue!=null && cboGuestId.ComboBox.EditValue.ToString().Trim() != string.Empty)
                {
                    // Reads GUEST_FIRST_NAME from the lookup row currently selected in the guest
                    // combo.
                    txtFirst_name.Textbox.EditValue = ((DataRowView)cboGuestId.GetCurrentRow())["GUEST_FIRST_NAME"];
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// After the base update, a new record gets an empty received date, a received time of
        /// 0:00, and the room and guest held in RoomId and GuestId.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            if (FlagNew)
            {
                DateReceivedDate.DateTime.EditValue = null;
                cboRoomId.ComboBox.EditValue = RoomId;
                cboGuestId.ComboBox.EditValue = GuestId;
                txtHourMinuteReceived.Minute.EditValue = 0;
                txtHourMinuteReceived.Hour.EditValue = 0;
                
            }
        }

        /// <summary>
        /// Both lookups are passed to GetTypeDic by table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        private void cboStatus_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // Compares the combo value's text with the Open name; any other status counts as
                // received.
                if (cboStatus.ComboBox.EditValue.ToString() == HotelEnum.MessageStatus.Open.ToString())
                {
                    //set so empty
                    txtHourMinuteReceived.Minute.EditValue = 0;
                    // An open message has no received time, so the time is reset to 0:00 and the
                    // date cleared.
                    txtHourMinuteReceived.Hour.EditValue = 0;
                    DateReceivedDate.DateTime.EditValue = null;

                }
                else
                {
                    //set default la gio hien tai
                    txtHourMinuteReceived.Minute.EditValue = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                    // Pads to two digits, so at 9:05 hour and minute become "09" and "05", and the
                    // date becomes today.
                    txtHourMinuteReceived.Hour.EditValue = DateTime.Now.Hour.ToString().PadLeft(2, '0');

                    DateReceivedDate.DateTime.EditValue = DateTime.Today;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
       
        }

    }
}
