/*
 * Gives the two construction type codes, "01" and "02", their localized display text. The list
 * method feeds a combo box with code/text pairs, and the lookup method turns a stored code back
 * into text. Both use the key "CONSTRUCTION_TYPE_" plus the code with the built-in Vietnamese text
 * as the default, so a label changed in one method must be changed in the other.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// Loại công trình.
    /// </summary>
    public static class Construction_Type
    {
        public static string _01 = "01";
        public static string _02 = "02";
        public static List<ItemCombobox> GetConstruction_TypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(_01, ftsmain.ResourceManager.GetLocalizedText("CONSTRUCTION_TYPE_" + _01, "Bồn LPG & phụ tải (mặt hàng gas rời)")),
                new ItemCombobox(_02, ftsmain.ResourceManager.GetLocalizedText("CONSTRUCTION_TYPE_" + _02, "Hệ thống LPG dàn bình & phụ tải (mặt hàng bình 12,48)")),
            };
        }

        public static string GetConstruction_Type(GARRERIAMain ftsmain, string construction_id)
        {
            // The case labels are literals, so they must stay equal to _01 and _02. Anything else,
            // including null, returns an empty string.
            switch (construction_id)
            { 
                case "01":
                    return ftsmain.ResourceManager.GetLocalizedText("CONSTRUCTION_TYPE_" + _01, "Bồn LPG & phụ tải (mặt hàng gas rời)");
                case "02":
                    return ftsmain.ResourceManager.GetLocalizedText("CONSTRUCTION_TYPE_" + _02, "Hệ thống LPG dàn bình & phụ tải (mặt hàng bình 12,48)");
                default:
                    return String.Empty;
            }
        }


    }
}
