/*
 * Defines four contractor category codes as public static strings. The method builds a selection
 * list that pairs each code with a label from the message manager of the main application object
 * passed in, which must not be null.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Building
{
    public class Hr_Building_Tran_Type
    {
        public Hr_Building_Tran_Type()
        {

        }
        #region combo box chọn phân loại nhà thầu công trình
        #region Enum Hr_Building_Tran_Type
        //-------->> begin  Hr_Building_Tran_Type<<<---------
        public static string CONTRACT = @"CONTRACT";
        public static string DESIGN = @"DESIGN";
        public static string CONSTRUCTION = @"CONSTRUCTION";
        public static string WIRING = @"WIRING";
        //--------------------------<<< end Hr_Building_Tran_Type >>>

        //---------->> begin Hr_Building_Tran_Type <<<-------------
        public static List<ItemCombobox> GetHr_Building_Equipment_Type(GARRERIAMain ftsmain)
        {
            // Returns all four codes in declaration order as a new list on each call. Label keys
            // are "Photu" followed by the code, so DESIGN is localized as "PhotuDESIGN"; the
            // contractor stage list uses the same prefix.
            return new List<ItemCombobox>()
            {
                new ItemCombobox((CONTRACT),ftsmain.MsgManager.Localize("Photu" + CONTRACT)),
                new ItemCombobox((DESIGN),ftsmain.MsgManager.Localize("Photu" + DESIGN)),
                new ItemCombobox((CONSTRUCTION),ftsmain.MsgManager.Localize("Photu" + CONSTRUCTION)),
                new ItemCombobox((WIRING),ftsmain.MsgManager.Localize("Photu" + WIRING)),
             
            };
        }

        #endregion
        #endregion

    }
}
