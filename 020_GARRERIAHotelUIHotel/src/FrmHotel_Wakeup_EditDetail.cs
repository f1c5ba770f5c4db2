/*
 * Edit form for a single wake-up record. The constructor creates the Ht_Wakeup data object, builds
 * the controls, and binds the room, guest, date, hour, minute, note and status editors to columns
 * of that object's table. It then fills the lookup combos and either starts a new record or loads
 * the one named by the id. Whether a folio key was passed decides which Ht_Wakeup constructor is
 * used and whether the guest combo is editable and fills in the guest's first name. For new
 * records, UpdateInfo copies the caller-set RoomId and GuestId into the combos. The first-name box
 * has no data binding and only displays a value.
 */
#region USING SUMMARY
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
#endregion

namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmHotel_Wakeup_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Folio key passed by the caller; null selects the Ht_Wakeup constructor without it and
        /// leaves the guest combo locked.
        /// </summary>
        private object mPr_Key_Folio = null;

        public FrmHotel_Wakeup_EditDetail()
        {
            InitializeComponent();
        }

        public FrmHotel_Wakeup_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, Object id, string condition, object pr_key_folio)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            this.mPr_Key_Folio = pr_key_folio;
            // LoadDataNew must run before BinControls and SetControls, because both read
            // DataObject.DataSet, which exists only once the data object is created.
            LoadDataNew();
            InitializeComponent();
            LoadLayout();
            BinControls();
            SetControls();
            // The record is started or loaded only after the bindings exist, so the new or fetched
            // row appears in the bound editors.
            if (base.FlagNew)
            {
                NewRecord();
            }
            else
            {
                base.DataObject.LoadDataByID(IdValue);
            }
        }

        public override void BinControls()
        {
            // Each binding targets the inner editor's EditValue and a "table.COLUMN" path; the
            // hour and minute halves of one control map to two separate columns.
            cboGuestId.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".GUEST_ID");
            cboRoomId.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ROOM_ID");
            DateWakeup.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".WAKEUP_DATE");
            txtHourMinuteWakeup.Hour.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".WAKEUP_HOUR");
            txtHourMinuteWakeup.Minute.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".WAKEUP_MINUTE");
            MemoNote.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".WAKEUP_NOTE");
            cboStatus.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".WAKEUP_STATUS");
           
        }

        private void LoadDataNew()
        {
            if (mPr_Key_Folio == null)
            {
                base.DataObject = new GARRERIA.HotelBusiness.Hotel.Ht_Wakeup(GARRERIAMain, true);
            }
            else
            {
                base.DataObject = new GARRERIA.HotelBusiness.Hotel.Ht_Wakeup(GARRERIAMain, true, this.mPr_Key_Folio);
            }
        }

        public override void SetControls()
        {
            cboGuestId.Set(GARRERIAMain, "DM_GUEST", DataObject.DataSet, "GUEST_ID", "GUEST_LAST_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            cboRoomId.Set(GARRERIAMain, "DM_ROOM", DataObject.DataSet, "ROOM_ID", "ROOM_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            cboStatus.Set(HotelEnum.WakeupStatusToBind.GetWakeupStatusList(GARRERIAMain));
            base.FocusControl = cboRoomId;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Room and first name are read-only here. The guest combo is editable only when a
            // folio key was given, and only then does choosing a guest refill the first name.
            cboRoomId.Enabled = false;
            txtFirst_name.Enabled = false;
            if (this.mPr_Key_Folio != null)
            {
                cboGuestId.Enabled = true;
                cboGuestId.ComboChange += new EventHandler(cboGuestId_ComboChange);
            }
            else
            {
                cboGuestId.Enabled = false;
            }
        }

        void cboGuestId_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // A null or blank selection is skipped, so clearing the combo leaves the previous
                // first name in place. A failure reading the current row goes to the exception
                // manager instead of propagating.
                if (cboGuestId.ComboBox.EditValue != null && cboGuestId.ComboBox.EditValue.ToString().Trim() != string.Empty)
                {
                    txtFirst_name.Textbox.EditValue = ((System.Data.DataRowView)cboGuestId.GetCurrentRow())["GUEST_FIRST_NAME"];
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public string GuestId
        {
            get
            {
                return mGuest_id;

            }
            set
            {
                mGuest_id = value;
            }
        }

        private string mGuest_id = string.Empty;

        public string RoomId
        {
            get
            {
                return mRoom_id;
            }
            set
            {
                mRoom_id = value;
            }
        }
        private string mRoom_id = string.Empty;

        public string FirstName
        {
            get
            {
                return mFirst_Name;
            }
            set
            {
                mFirst_Name = value;
                // Writes straight to the textbox, so this setter needs the controls already
                // created by InitializeComponent.
                txtFirst_name.Textbox.EditValue = FirstName;
            }
        }
        private string mFirst_Name = string.Empty;

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // An existing record keeps its loaded room and guest. Only a new one takes the
            // caller's RoomId and GuestId, which stay empty strings if never set.
            if (base.FlagNew)
            {
                cboRoomId.ComboBox.EditValue = RoomId;
                cboGuestId.ComboBox.EditValue = GuestId;
            }
        }

        /// <summary>
        /// Both lookups map a dictionary table name to a list or edit form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
