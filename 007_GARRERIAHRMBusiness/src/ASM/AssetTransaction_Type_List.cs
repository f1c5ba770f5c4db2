/*
 * Supplies the three depreciation method codes (by month, by year, by ratio) and turns them into
 * combobox items whose display text is read from the resource file and then localized.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASM
{
    public class AssetTransaction_Type_List
    {
        public static string BY_MONTH = "BY_MONTH";
        public static string BY_YEAR = "BY_YEAR";
        public static string BY_RATIO = "BY_RATIO";

        /// <summary>
        /// Each code serves as both the item value and the resource key; a new list is built on
        /// every call.
        /// </summary>
        public static List<ItemCombobox> GetDepreciationMethodList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(BY_MONTH, ftsmain.MsgManager.Localize(BusinessResource.Resource.ResourceManager.GetString(BY_MONTH))),
                new ItemCombobox(BY_YEAR, ftsmain.MsgManager.Localize(BusinessResource.Resource.ResourceManager.GetString(BY_YEAR))),
                new ItemCombobox(BY_RATIO, ftsmain.MsgManager.Localize(BusinessResource.Resource.ResourceManager.GetString(BY_RATIO)))
            };
        }
    }
}
