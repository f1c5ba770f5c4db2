/*
 * Defines the fixed recruitment-round type codes and turns them into combobox items, each pairing
 * a code with its localized display text. The display text is looked up under the resource code
 * shared by the main object.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Dm_Recruitment_Round_Type
    {
        public static string ALL = "ALL";
        public static string FILTER = "FILTER";
        public static string INTERVIEW = "INTERVIEW";
        public static string TEST = "TEST";
        public static string HEALTH = "HEALTH";
        public static string SELECTION = "SELECTION";

        /// <summary>
        /// Builds a new list on every call, in the order ALL, FILTER, INTERVIEW, TEST, HEALTH,
        /// SELECTION, so ALL always comes first. Each code is also the key for its own localized
        /// text.
        /// </summary>
        public static List<ItemCombobox> GetRecruitmentRoundType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(ALL, ftsmain.ResourceManager.GetLocalizedText(GARRERIAMainBase.RESOURCECODE, ALL)),
                new ItemCombobox(FILTER, ftsmain.ResourceManager.GetLocalizedText(GARRERIAMainBase.RESOURCECODE, FILTER)),
                new ItemCombobox(INTERVIEW, ftsmain.ResourceManager.GetLocalizedText(GARRERIAMainBase.RESOURCECODE, INTERVIEW)),
                new ItemCombobox(TEST, ftsmain.ResourceManager.GetLocalizedText(GARRERIAMainBase.RESOURCECODE, TEST)),
                new ItemCombobox(HEALTH, ftsmain.ResourceManager.GetLocalizedText(GARRERIAMainBase.RESOURCECODE, HEALTH)),
                new ItemCombobox(SELECTION, ftsmain.ResourceManager.GetLocalizedText(GARRERIAMainBase.RESOURCECODE, SELECTION))
            };
        }
    }
}
