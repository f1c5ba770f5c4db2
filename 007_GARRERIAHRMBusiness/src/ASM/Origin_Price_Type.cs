/*
 * Defines the two origin price type codes and builds combobox items for them, using each code as
 * both the value and the resource key whose text is then localized.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Origin_Price_Type
    {
        public static string Price_Type_Bugdet = "BUGDET";
        public static string Price_Type_Other = "OTHER";

        /// <summary>
        /// The budget code comes first in the returned list.
        /// </summary>
        public static List<ItemCombobox> GetOriginPriceTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Price_Type_Bugdet, ftsmain.MsgManager.Localize(BusinessResource.Resource.ResourceManager.GetString(Price_Type_Bugdet))),
                new ItemCombobox(Price_Type_Other, ftsmain.MsgManager.Localize(BusinessResource.Resource.ResourceManager.GetString(Price_Type_Other)))
            };
        }
    }
}
