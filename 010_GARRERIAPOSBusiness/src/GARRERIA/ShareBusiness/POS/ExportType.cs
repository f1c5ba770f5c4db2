/*
 * Holds string codes for kinds of stock export and builds combobox items that pair each code with
 * a localized label.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.ShareBusiness.POS
{
    public static class ExportType
    {
        /// <summary>
        /// Each code is both the item value and the suffix of its label key, so SU_DUNG is shown
        /// with the text for EXPORT_TYPE_SU_DUNG.
        /// </summary>
        public static string SU_DUNG = "SU_DUNG";
        public static string HONG = "HONG";
        public static string HUY = "HUY";
        public static string MAT = "MAT";
        public static string XUAT_TRA_LAI = "XUAT_TRA_LAI";

        /// <summary>
        /// NHAN is not among the items GetExportTypeList returns.
        /// </summary>
        public static string NHAN = "NHAN";

        /// <summary>
        /// Builds a new list of five items on each call, in the order declared.
        /// </summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetExportTypeList(GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>()
            {
                new GARRERIA.Base.Classes.ItemCombobox(SU_DUNG, ftsmain. MsgManager.Localize("EXPORT_TYPE_" + SU_DUNG)),
                new GARRERIA.Base.Classes.ItemCombobox(HONG, ftsmain. MsgManager.Localize("EXPORT_TYPE_" + HONG)),
                new GARRERIA.Base.Classes.ItemCombobox(HUY, ftsmain. MsgManager.Localize("EXPORT_TYPE_" + HUY)),
                new GARRERIA.Base.Classes.ItemCombobox(MAT, ftsmain. MsgManager.Localize("EXPORT_TYPE_" + MAT)),
                new GARRERIA.Base.Classes.ItemCombobox(XUAT_TRA_LAI, ftsmain. MsgManager.Localize("EXPORT_TYPE_" + XUAT_TRA_LAI))
            };
        }
    }
}
