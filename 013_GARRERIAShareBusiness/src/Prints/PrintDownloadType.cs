/*
 * Names downloadable templates by slug-style codes and builds a localized list of them.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static class PrintDownloadType
    {
        /// <summary>
        /// Unlike the other choice lists, these codes get no prefix, and each full code string is
        /// passed as its own localization key.
        /// </summary>
        public static string ANCHI = "mau-quyet-dinh-ve-viec-ap-dung-hoa-don-tu-in";
        public static string HOADON = "mau-quyet-dinh-ve-viec-ap-dung-hoa-don-dien-tu";
        public static string KHAC = "mau-don-de-nghi-su-dung-hoa-don-gtgt-dat-in-tu-in";
        /// <summary>
        /// Shares its name with PrintType.GetPrintTypeList but returns these three download codes
        /// in the order ANCHI, HOADON, KHAC.
        /// </summary>
        public static List<ItemCombobox> GetPrintTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                 new ItemCombobox(PrintDownloadType.ANCHI,     ftsmain.MsgManager.Localize(PrintDownloadType.ANCHI)),
                 new ItemCombobox(PrintDownloadType.HOADON,    ftsmain.MsgManager.Localize(PrintDownloadType.HOADON)),
                 new ItemCombobox(PrintDownloadType.KHAC,      ftsmain.MsgManager.Localize(PrintDownloadType.KHAC))
            };
        }
    }
}
