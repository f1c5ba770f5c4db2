// The message ids that ConnectDeviceNew_SDK.cs reads as Message.X; each id is the member's name, and
// the resource manager gives its text.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static class Message
    {
        public const string str_ = "str_";
        public const string str_0__1_dong__phuc_vu_cho_viec_tinh_cong__2 = "str_0__1_dong__phuc_vu_cho_viec_tinh_cong__2";
        public const string str_Cong_Ket_Noi_Khong_Hop_Le = "str_Cong_Ket_Noi_Khong_Hop_Le";
        public const string str_Du_lieu_khong_chinh_xac_hoac_khong_co_du_lieu = "str_Du_lieu_khong_chinh_xac_hoac_khong_co_du_lieu";
        public const string str_Khoang_tu_ngay_1_den_ngay_2_tu_Thiet_bi_3 = "str_Khoang_tu_ngay_1_den_ngay_2_tu_Thiet_bi_3";
        public const string str_Khong_ket_noi_duoc_thiet_bi = "str_Khong_ket_noi_duoc_thiet_bi";
        public const string str_Lay_Du_Lieu_Thanh_Cong = "str_Lay_Du_Lieu_Thanh_Cong";
        public const string str_Lay_du_lieu_tu_thiet_bi = "str_Lay_du_lieu_tu_thiet_bi";
        public const string str_Loi_lay_du_lieu_tren_thiet_bi = "str_Loi_lay_du_lieu_tren_thiet_bi";
        public const string str_Nhan_Du_Lieu_Cham_Cong = "str_Nhan_Du_Lieu_Cham_Cong";
        public const string str_Thiet_bi_chua_ket_noi = "str_Thiet_bi_chua_ket_noi";
        public const string str_Thong_Bao_Dong_Bo_Thiet_Bi = "str_Thong_Bao_Dong_Bo_Thiet_Bi";
        public const string str_eth_protocol_TCP_address_0_port_1 = "str_eth_protocol_TCP_address_0_port_1";
        public const string str_ngay_ = "str_ngay_";
    }
}
