using System;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Room assignment (ROOM_ASIGNMENT and GUEST_SWAP in the start procedure). No file of the
    /// first commit holds this form; the screen beside it that assigns rooms is
    /// FrmRoomAsignmentAdvanced, so this opens that screen for today's arrivals and keeps the use
    /// the caller names.
    /// </summary>
    public class FrmRoomAsignment : FrmRoomAsignmentAdvanced
    {
        private HotelEnum.RoomAsignmentUseIn mUseIn;

        public FrmRoomAsignment(GARRERIAMain ftsmain, HotelEnum.RoomAsignmentUseIn usein)
            : base(ftsmain, DateTime.Today, false)
        {
            mUseIn = usein;
            this.Name = "FrmRoomAsignment_" + usein.ToString();
        }

        public HotelEnum.RoomAsignmentUseIn UseIn
        {
            get { return mUseIn; }
        }
    }
}
