/*
 * Maps the two test classification codes, DK and DX, to localized display text.
 * GetClassify_Test_TypeList builds the code/text pairs for a combo box, and GetClassify_Test_Type
 * turns one stored code back into its text. Both read the resource key formed as "CLASSIFY_TEST_"
 * plus the code, with the built-in Vietnamese text as the default.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.POSBusiness.Sale
{
    public static class Classify_Test_Type
    {
        public static string DK = "DK";
        public static string DX = "DX";
        public static List<ItemCombobox> GetClassify_Test_TypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(DK, ftsmain.ResourceManager.GetLocalizedText("CLASSIFY_TEST_" + DK, "Định kỳ")),
                new ItemCombobox(DX, ftsmain.ResourceManager.GetLocalizedText("CLASSIFY_TEST_" + DX, "Đột xuất"))
            };
        }

        public static string GetClassify_Test_Type(GARRERIAMain ftsmain, string construction_id)
        {
            // The case labels are literals and must stay equal to DK and DX, because those fields
            // are writable statics and the list method reads the fields.
            switch (construction_id)
            {
                case "DK":
                    return ftsmain.ResourceManager.GetLocalizedText("CLASSIFY_TEST_" + DK, "Định kỳ");
                case "DX":
                    return ftsmain.ResourceManager.GetLocalizedText("CLASSIFY_TEST_" + DX, "Đột xuất");
                // Any other code, null included, gives an empty string instead of an exception.
                default:
                    return String.Empty;
            }
        }


    }
}
