/*
 * Defines the fixed set of cycle filter codes and turns them into combo-box items, pairing each
 * code with a localized caption.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.POS
{
    public static class Filter_Cycle
    {
        public static string ALL = "ALL";
        public static string BIRTHDAY = "BIRTHDAY";
        public static string FUTURE = "FUTURE";
        public static string OUT_DATE = "OUT_DATE";
        #region Static Function
        /// <summary>
        /// Items always come in the order ALL, BIRTHDAY, FUTURE, OUT_DATE. Each caption is looked
        /// up under the key FILTER_CYCLE_ plus the code, with the built-in text passed alongside.
        /// </summary>
        public static List<ItemCombobox> GetFilter_Cycle(Base.Systems.GARRERIAMain ftsmain)
        {
            return
            new List<ItemCombobox>()
            {
                new ItemCombobox(ALL,ftsmain.ResourceManager.GetLocalizedText("FILTER_CYCLE_" + ALL,"Toàn bộ")),
                new ItemCombobox(BIRTHDAY,ftsmain.ResourceManager.GetLocalizedText("FILTER_CYCLE_" + BIRTHDAY,"Chúc mừng sinh nhật")),
                new ItemCombobox(FUTURE,ftsmain.ResourceManager.GetLocalizedText("FILTER_CYCLE_" + FUTURE,"Dự kiến lấy hàng")),
                new ItemCombobox(OUT_DATE,ftsmain.ResourceManager.GetLocalizedText("FILTER_CYCLE_" + OUT_DATE,"Quá hạn lấy hàng"))
            };
        }

        #endregion
    }
}
