using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Booking_Manager
    {
        /// <summary>
        /// The TRAN_CLASS of the current transaction type in SYS_TRAN (empty when it is not there).
        /// </summary>
        public string GetTranClass()
        {
            DataRow dr = ObjectBase.GetRowByID(GARRERIAMain, "SYS_TRAN", "TRAN_ID", TranId);
            return dr != null ? dr["TRAN_CLASS"].ToString() : string.Empty;
        }
    }
}
