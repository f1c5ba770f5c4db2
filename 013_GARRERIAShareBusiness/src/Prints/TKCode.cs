using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Tax form codes. The constant suffix does not match the form number, for example TK02 is
    /// "04/SS-HĐĐT".
    /// </summary>
    public class TKCode
    {
        /// <summary>
        /// The values contain slashes, a hyphen and Vietnamese letters, and they are stored and
        /// compared exactly as written.
        /// </summary>
        public const string TK01 = "01/ĐKTĐ-HĐĐT"; // Tờ khai đăng ký/thay đổi thông tin sử dụng hóa đơn điện tử
        public const string TK02 = "04/SS-HĐĐT"; // Thông báo hóa đơn điện tử có sai sót
        public const string TK03 = "06/ĐN-PSĐT";  // Đề nghị cấp dải ký hiệu khi đặt in hóa đơn đặt in mới, thay đổi thông tin trên hóa đơn đặt in đã đặt in, đề nghị phát sinh trong trường hợp số lượng hóa đơn đặt in đi kèm với ký hiệu hóa đơn đã cấp không đủ sử dụng
        public const string TK04 = "01/TH-HĐĐT";  //Bảng tổng hợp dữ liệu hóa đơn điện tử
        public const string TK05 = "03/DL-HĐĐT";  // Bảng tổng hợp dữ liệu hóa đơn điện tử
        public const string TK06 = "01/TB-TNĐT"; // Thông báo tiếp nhận đăng ký/thay đổi thông tin sử dụng hóa đơn điện tử
        public const string TK07 = "01/TB-ĐKĐT"; // Thông báo chấp nhận đăng ký/thay đổi thông tin sử dụng hóa đơn điện tử
        public const string TK08 = "01/TB-SSĐT"; // Thông báo chấp nhận hóa đơn điện tử có sai sót
        public const string TK09 = "01/TB-RSĐT"; // Thông báo không chấp nhận hóa đơn điện tử có sai sót
        public const string TK10 = "01/TB-KTDL";
        public const string TK11 = "01/TB-KTT"; // Thông báo kết quả kiểm tra tính hợp lệ của Tờ khai đề nghị cấp số lượng hóa đơn điện tử có mã
        public const string TK12 = "01-1/QTr-HĐĐT";

        /// <summary>
        /// Label keys take the form "TK_CODE_" plus the full code, including the slash and accented
        /// letters, for example "TK_CODE_01/TB-KTT". The message store must hold keys written
        /// exactly the same way. A new list of twelve entries is built on each call, in the order
        /// TK01 to TK12.
        /// </summary>
        public static List<ItemCombobox> GetTKCodeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(TKCode.TK01,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK01))                          ,
                 new ItemCombobox(TKCode.TK02,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK02))                          ,
                 new ItemCombobox(TKCode.TK03,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK03))                          ,
                 new ItemCombobox(TKCode.TK04,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK04))                          ,
                 new ItemCombobox(TKCode.TK05,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK05))                          ,
                 new ItemCombobox(TKCode.TK06,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK06))                          ,
                 new ItemCombobox(TKCode.TK07,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK07))                          ,
                 new ItemCombobox(TKCode.TK08,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK08))                          ,
                 new ItemCombobox(TKCode.TK09,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK09))                          ,
                 new ItemCombobox(TKCode.TK10,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK10))                          ,
                 new ItemCombobox(TKCode.TK11,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK11))                          ,
                 new ItemCombobox(TKCode.TK12,           ftsmain.MsgManager.Localize("TK_CODE_" + TKCode.TK12))                          
            };
        }
    }
}
