using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Notification type codes "1" to "4". The digit is the stored value, and the comments give the
    /// case each one covers.
    /// </summary>
    public class PrintsNotiType
    {
        public const string TYPE1 = "1";  //Giải thể, chấm dứt HĐ điện tử, chuyển đổi HĐ
        public const string TYPE2 = "2";  //(TB-02) Thông báo hủy hóa đơn điện tử có mã của cơ quan thuế
        public const string TYPE3 = "3";  //(TB-03) Mất, cháy, hỏng hóa đơn điện tử có mã của cơ quan thuế
        public const string TYPE4 = "4";  //(TB-04) Các trường hợp khác

        /// <summary>
        /// Label keys take the form "PRINTS_NOTITYPE_" plus the digit, for example
        /// "PRINTS_NOTITYPE_2". Keep the codes as strings, because the keys are built by
        /// concatenation.
        /// </summary>
        public static List<ItemCombobox> GetPrintsNotiTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PrintsNotiType.TYPE1,              ftsmain.MsgManager.Localize("PRINTS_NOTITYPE_" + PrintsNotiType.TYPE1))             ,
                 new ItemCombobox(PrintsNotiType.TYPE2,              ftsmain.MsgManager.Localize("PRINTS_NOTITYPE_" + PrintsNotiType.TYPE2))             ,
                 new ItemCombobox(PrintsNotiType.TYPE3,              ftsmain.MsgManager.Localize("PRINTS_NOTITYPE_" + PrintsNotiType.TYPE3))             ,
                 new ItemCombobox(PrintsNotiType.TYPE4,              ftsmain.MsgManager.Localize("PRINTS_NOTITYPE_" + PrintsNotiType.TYPE4))
            };
        }
    }
}
