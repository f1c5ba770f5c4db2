/*
 * Supplies the two test result values, CO and KHONG, with localized text. They are offered both as
 * combo box items and as a lookup from a stored value. Keys are "CATEGORIES_TEST_R_" plus the
 * value, falling back to the built-in Vietnamese text.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// Danh mục khoản mục thử nghiệm.
    /// </summary>
    public static class Categories_Test_Result
    {
        public static string CO = "CO";
        public static string KHONG = "KHONG";

        public static List<ItemCombobox> GetCategories_Test_ResultList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(CO, ftsmain.ResourceManager.GetLocalizedText("CATEGORIES_TEST_R_" + CO, "Đạt/Có")),
                new ItemCombobox(KHONG, ftsmain.ResourceManager.GetLocalizedText("CATEGORIES_TEST_R_" + KHONG, "Không đạt/Không có"))
            };
        }

        public static string GetCategories_Test_Result(GARRERIAMain ftsmain, string result)
        {
            // Unknown values and null fall through to an empty string, so a blank or unexpected
            // result shows as blank text.
            switch (result)
            { 
                case "CO":
                    return ftsmain.ResourceManager.GetLocalizedText("CATEGORIES_TEST_R_" + CO, "Đạt/Có");
                case "KHONG":
                    return ftsmain.ResourceManager.GetLocalizedText("CATEGORIES_TEST_R_" + KHONG, "Không đạt/Không có");
                default:
                    return String.Empty;
            }
        }

    }
}
