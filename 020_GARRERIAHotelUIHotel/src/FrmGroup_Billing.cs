using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Billing of a booking group (a booking of FrmHotel_Booking_Listing). No file of the first
    /// commit holds this form; it is written from its caller on FrmBase2: the booking's lines
    /// (Ht_Booking_Manager) in the grid.
    /// </summary>
    public class FrmGroup_Billing : FrmBase2
    {
        private Ht_Booking_Manager mManager;

        public FrmGroup_Billing(GARRERIAMain ftsmain, bool dialog, object pr_key_booking)
            : base(ftsmain, dialog)
        {
            TranId = "BOOKING";
            this.Name = "FrmGroup_Billing";
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            mManager.LoadRecordWithPrkey(pr_key_booking);
        }

        public override void LoadData()
        {
            mManager = new Ht_Booking_Manager(GARRERIAMain, TranId);
            ObjectManager = mManager;
        }

        public override void BindGrid()
        {
            ObjectBase detail = mManager.ObjectList[mManager.ObjectList.Count > 1 ? 1 : 0];
            grid.CreateGrid(detail.DataSet, detail.DataTable, detail.TableName);
            foreach (DataColumn column in detail.DataTable.Columns)
                grid.SetTextColumn(detail.GetFieldInfo(column.ColumnName), false);
            grid.BindData();
        }
    }
}
