/*
 * Supplies the building cost categories for a selection list. Each category is a public static
 * string code, and the one method pairs every code with display text looked up through the
 * resource manager of the main application object passed in. That object must not be null, and
 * stored values can be compared against these fields.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Building
{
    public class Hr_Building_Pay_Type
    {
        public Hr_Building_Pay_Type()
        {

        }
        #region combo box chọn phân loại chi phí công trình
        #region Enum Hr_Building_Pay_Type
        //-------->> begin  Hr_Building_Pay_Type<<<---------
        public static string ELECTRIC = @"ELECTRIC";
        public static string GROUND = @"GROUND";
        public static string OTHER_COSTS = @"OTHER_COSTS";
        //--------------------------<<< end Hr_Building_Pay_Type >>>

        //---------->> begin Hr_Building_Pay_Type <<<-------------
        public static List<ItemCombobox> GetHrBuildingPayType(GARRERIAMain ftsmain)
        {
            // A new list is built on every call. Each lookup key is the prefix followed by the
            // code, so ELECTRIC is looked up as "HR_FIXED_ASSESTELECTRIC", with Vietnamese text
            // passed alongside the key.
            return new List<ItemCombobox>()
            {
                new ItemCombobox((ELECTRIC),ftsmain.ResourceManager.GetLocalizedText("HR_FIXED_ASSEST" + ELECTRIC,"Chi phí tiền điện")),
                new ItemCombobox((GROUND),ftsmain.ResourceManager.GetLocalizedText("HR_FIXED_ASSEST" + GROUND,"Chi phí tiền mặt bằng")),
                new ItemCombobox((OTHER_COSTS),ftsmain.ResourceManager.GetLocalizedText("HR_FIXED_ASSEST" + OTHER_COSTS,"Chi phí mắt bằng"))

            };
        }
        //----------------------------<<< end Hr_Building_Pay_Type >>>
        #endregion
        #endregion
    }
}
