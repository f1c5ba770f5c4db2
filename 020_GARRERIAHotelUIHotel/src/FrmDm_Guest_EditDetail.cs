using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// One guest (DM_GUEST). No file of the first commit holds this form; it is written from its
    /// callers (FrmCheckIn, FrmHotel_Booking_Individual, FrmDm_Guest_List) as the edit forms
    /// beside it. Opened on a row of another table, it starts from that row's guest fields; after
    /// a save it answers DialogResult.Yes and ReturnRow holds the saved guest.
    /// </summary>
    public class FrmDm_Guest_EditDetail : FrmDataEditDetail
    {
        private GARRERIATextCom txtGuest_Id;
        private GARRERIATextCom txtGuest_First_Name;
        private GARRERIATextCom txtGuest_Last_Name;
        private GARRERIATextCom txtGuest_Address;
        private HotelEnum.GuestUseIn mUseIn;
        private DataRow mReturnRow;

        public FrmDm_Guest_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id,
                                      string condition, HotelEnum.GuestUseIn usein) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            mUseIn = usein;
            Start();
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        /// <summary>
        /// dr: a row that holds the guest's fields (a booking line), or null for a new guest.
        /// </summary>
        public FrmDm_Guest_EditDetail(GARRERIAMain ftsmain, DataRow dr, bool isnew, HotelEnum.GuestUseIn usein)
            : base(ftsmain, true, string.Empty)
        {
            mUseIn = usein;
            FlagNew = isnew || dr == null || dr["GUEST_ID"].ToString() == string.Empty;
            Start();
            if (!FlagNew)
                DataObject.LoadDataByID(dr["GUEST_ID"]);
            if (DataObject.DataTable.Rows.Count == 0)
            {
                FlagNew = true;
                NewRecord();
                if (dr != null)
                {
                    DataRow row = DataObject.DataTable.Rows[0];
                    foreach (DataColumn column in DataObject.DataTable.Columns)
                        if (dr.Table.Columns.Contains(column.ColumnName) && dr[column.ColumnName] != DBNull.Value)
                            row[column.ColumnName] = dr[column.ColumnName];
                }
            }
        }

        public DataRow ReturnRow
        {
            get { return mReturnRow; }
        }

        private void Start()
        {
            InitializeComponent();
            LoadLayout();
            BinControls();
            SetControls();
        }

        public override void BinControls()
        {
            txtGuest_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GUEST_ID");
            txtGuest_First_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GUEST_FIRST_NAME");
            txtGuest_Last_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GUEST_LAST_NAME");
            txtGuest_Address.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GUEST_ADDRESS");
        }

        public override void LoadData()
        {
            DataObject = new Dm_Guest(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            txtGuest_Id.SetCase(true);
            txtGuest_Id.SetTextLength(DataObject.GetFieldInfo("GUEST_ID"));
            txtGuest_First_Name.SetTextLength(DataObject.GetFieldInfo("GUEST_FIRST_NAME"));
            txtGuest_Last_Name.SetTextLength(DataObject.GetFieldInfo("GUEST_LAST_NAME"));
            FocusControl = txtGuest_Id;
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
            if (DataObject.DataTable.Rows.Count > 0 && !DataObject.HasChanged())
            {
                mReturnRow = DataObject.DataTable.Rows[0];
                this.DialogResult = DialogResult.Yes;
            }
        }

        private void InitializeComponent()
        {
            this.txtGuest_Id = new GARRERIATextCom();
            this.txtGuest_First_Name = new GARRERIATextCom();
            this.txtGuest_Last_Name = new GARRERIATextCom();
            this.txtGuest_Address = new GARRERIATextCom();
            this.SuspendLayout();
            this.txtGuest_Id.Name = "txtGuest_Id";
            this.txtGuest_Id.Dock = DockStyle.Top;
            this.txtGuest_First_Name.Name = "txtGuest_First_Name";
            this.txtGuest_First_Name.Dock = DockStyle.Top;
            this.txtGuest_Last_Name.Name = "txtGuest_Last_Name";
            this.txtGuest_Last_Name.Dock = DockStyle.Top;
            this.txtGuest_Address.Name = "txtGuest_Address";
            this.txtGuest_Address.Dock = DockStyle.Top;
            this.palMain.Controls.Add(this.txtGuest_Address);
            this.palMain.Controls.Add(this.txtGuest_Last_Name);
            this.palMain.Controls.Add(this.txtGuest_First_Name);
            this.palMain.Controls.Add(this.txtGuest_Id);
            this.Name = "FrmDm_Guest_EditDetail";
            this.ResumeLayout(false);
        }
    }
}
