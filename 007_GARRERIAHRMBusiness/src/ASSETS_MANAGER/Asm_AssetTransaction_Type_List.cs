/*
 * Supplies fixed code lists for two asset dropdowns, one for depreciation method and one for
 * origin price type. Each list pairs a stored code with a caption localized through the main
 * object's message manager, using a key built from the "BASE_Combobox_" prefix and that code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_AssetTransaction_Type_List
    {
        /// <summary>
        /// Each code string is used both as the item value and as the suffix of its caption's
        /// localization key, so changing one changes both.
        /// </summary>
        public static string BY_MONTH = "BY_MONTH";
        public static string BY_YEAR = "BY_YEAR";
        public static string BY_RATIO = "BY_RATIO";

        public static List<ItemCombobox> GetDepreciationMethodList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> collection = new List<ItemCombobox>();

            collection.Add(new ItemCombobox(BY_MONTH, ftsmain.MsgManager.Localize(CmStr.Str_Format("BASE_Combobox_", BY_MONTH))));
            collection.Add(new ItemCombobox(BY_YEAR, ftsmain.MsgManager.Localize(CmStr.Str_Format("BASE_Combobox_", BY_YEAR))));
            collection.Add(new ItemCombobox(BY_RATIO, ftsmain.MsgManager.Localize(CmStr.Str_Format("BASE_Combobox_", BY_RATIO))));

            return collection;
        }

    }

    public class Asm_Origin_Price_Type
    {
        public static string Price_Type_Bugdet = "Budget";
        public static string Price_Type_Other = "Other";

        /// <summary>
        /// Returns the two price types in fixed order, budget first, each with a caption localized
        /// from its code.
        /// </summary>
        public static List<ItemCombobox> GetOriginPriceTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> collection = new List<ItemCombobox>();

            collection.Add(new ItemCombobox(Price_Type_Bugdet, ftsmain.MsgManager.Localize(CmStr.Str_Format("BASE_Combobox_", Price_Type_Bugdet))));
            collection.Add(new ItemCombobox(Price_Type_Other, ftsmain.MsgManager.Localize(CmStr.Str_Format("BASE_Combobox_", Price_Type_Other))));

            return collection;
        }

    }
}
