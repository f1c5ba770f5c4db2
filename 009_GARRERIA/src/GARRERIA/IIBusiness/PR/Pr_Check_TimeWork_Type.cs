/*
 * Builds the two combobox choices for whether time work is checked, pairing each stored code with
 * a localized label.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.IIBusiness.PR
{
    public class Pr_Check_TimeWork_Type
    {
        /// <summary>
        /// Each code also ends its own localization key, so changing a code also changes which
        /// label text is looked up.
        /// </summary>
        public static string IS_CHECK_TIMEWORK = "Y";

        public static string IS_NOT_CHECK_TIMEWORK = "N";

        public static List<ItemCombobox> GetType(GARRERIAMain ftsmain)
        {
            // The check option always comes before the no-check option.
            return new List<ItemCombobox>()
            {
                new ItemCombobox(IS_CHECK_TIMEWORK, ftsmain.ResourceManager.GetLocalizedText($"IIBusiness.PR.Pr_Check_TimeWork_Type.{IS_CHECK_TIMEWORK}", "Check time work"))
                ,
                new ItemCombobox(IS_NOT_CHECK_TIMEWORK, ftsmain.ResourceManager.GetLocalizedText($"IIBusiness.PR.Pr_Check_TimeWork_Type.{IS_NOT_CHECK_TIMEWORK}", "Do not check time work"))
            };
        }
    }
}
