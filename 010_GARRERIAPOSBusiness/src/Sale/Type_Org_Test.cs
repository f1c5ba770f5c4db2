/*
 * Defines two codes, TL and TN, whose localized names come from the keys "TYPE_ORG_TEST_TL" and
 * "TYPE_ORG_TEST_TN", falling back to Vietnamese text for in-house and outsourced.
 */
using System.Collections.Generic;

namespace GARRERIA.POSBusiness.Sale
{
    using GARRERIA.Base.Systems;
    public static class Type_Org_Test
    {
        public static string TL = "TL";
        public static string TN = "TN";
        /// <summary>
        /// Builds a new two-item list on each call, with TL before TN.
        /// </summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetType_Org_TestList(GARRERIAMain ftsmain)
        {
            return new List<GARRERIA.Base.Classes.ItemCombobox>()
            {
                new GARRERIA.Base.Classes.ItemCombobox(TL,ftsmain.ResourceManager.GetLocalizedText("TYPE_ORG_TEST_" + TL,"Tự làm")),
                new GARRERIA.Base.Classes.ItemCombobox(TN,ftsmain.ResourceManager.GetLocalizedText("TYPE_ORG_TEST_" + TN,"Thuê ngoài")),
            };
        }
        /// <summary>
        /// Matching is exact and case-sensitive, so "tl", null or any other value returns an empty
        /// string.
        /// </summary>
        public static string GetType_Org_Test_Name(GARRERIAMain ftsmain, string Type_Org_Test)
        {
            switch (Type_Org_Test)
            {
                case "TL":
                    return ftsmain.ResourceManager.GetLocalizedText("TYPE_ORG_TEST_" + TL, "Tự làm");
                case "TN":
                    return ftsmain.ResourceManager.GetLocalizedText("TYPE_ORG_TEST_" + TN, "Thuê ngoài");
                default:
                    return string.Empty;
            }
        }
    }
}
