/*
 * Holds the two maintenance period codes, monthly and yearly, and builds combobox items for them
 * the same way as the depreciation list, looking each code up in the resources and localizing it.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class Asset_Maintain_Type
    {
        /// <summary>
        /// Thuc hien bao tri theo thang
        /// </summary>
        public static string BY_MONTH = "BY_MONTH";
        /// <summary>
        /// Thuc hien bao tri theo nam
        /// </summary>
        public static string BY_YEAR = "BY_YEAR";

        /// <summary>
        /// Returns a new two-item list on every call, month first.
        /// </summary>
        public static List<ItemCombobox> GetDepreciationMethodList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(BY_MONTH, ftsmain.MsgManager.Localize(BusinessResource.Resource.ResourceManager.GetString(BY_MONTH))),
                new ItemCombobox(BY_YEAR, ftsmain.MsgManager.Localize(BusinessResource.Resource.ResourceManager.GetString(BY_YEAR)))
            };
        }
    }
}
