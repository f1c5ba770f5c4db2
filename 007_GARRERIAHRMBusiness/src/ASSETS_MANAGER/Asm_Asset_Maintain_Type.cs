/*
 * Defines the BY_MONTH and BY_YEAR period codes and builds a combobox list that pairs each code
 * with a label from the message manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Asset_Maintain_Type
    {
        public Asm_Asset_Maintain_Type()
        {
        }
        public static string BY_MONTH = "BY_MONTH";
        public static string BY_YEAR = "BY_YEAR";
        public static List<ItemCombobox> GetDepreciationMethodList(GARRERIAMain ftsmain)
        {
            // Each label's localization key is a fixed prefix with the code appended directly,
            // with no separator between them.
            return new List<ItemCombobox>
            {
                new ItemCombobox(BY_MONTH,ftsmain.MsgManager.Localize("Tinh_Dinh_Dinh_Mat_Dung_Theo" + BY_MONTH)),
                new ItemCombobox(BY_YEAR,ftsmain.MsgManager.Localize("Tinh_Dinh_Dinh_Mat_Dung_Theo" + BY_YEAR))
            };
        }
    }
}
