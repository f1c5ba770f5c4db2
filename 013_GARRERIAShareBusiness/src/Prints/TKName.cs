using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Fixed Vietnamese display names for some TKCode forms. The names are not localized and are
    /// matched to TKCode by the shared constant name.
    /// </summary>
    public class TKName
    {
        public const string TK01 = "Tờ khai đăng ký/thay đổi thông tin sử dụng hóa đơn điện tử"; // Tờ khai đăng ký/thay đổi thông tin sử dụng hóa đơn điện tử
        public const string TK02 = "Thông báo hóa đơn điện tử có sai sót"; // Thông báo hóa đơn điện tử có sai sót
        public const string TK04 = "Bảng tổng hợp dữ liệu hóa đơn điện tử"; // Bảng tổng hợp dữ liệu hóa đơn điện tử

    }
}
