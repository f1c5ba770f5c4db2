namespace GARRERIA.ShareBusiness.Hotel
{
    public partial class HotelEnum
    {
        /// <summary>
        /// A yes/no flag as the folio stores it (HOURLY: 1 for an hourly folio, 0 for daily).
        /// </summary>
        public enum YesNo
        {
            No = 0,
            Yes = 1
        }
    }
}
