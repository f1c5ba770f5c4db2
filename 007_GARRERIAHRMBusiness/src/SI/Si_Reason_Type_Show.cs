/*
 * Supplies the LABOR and PREMIUMS reason type codes and turns them into a two-item combobox list,
 * with each code paired with text localized from "RSREASONTYPESHOW" plus the code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.SI
{
    public class Si_Reason_Type_Show
    {
        public Si_Reason_Type_Show()
        {
        }

        public static string LABOR = "LABOR";
        public static string PREMIUMS = "PREMIUMS";

        public static List<ItemCombobox> GetAllTranType_ShowList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
           {
                new ItemCombobox (LABOR, ftsmain.MsgManager.Localize ("RSREASONTYPESHOW" + LABOR)),
                new ItemCombobox (PREMIUMS, ftsmain.MsgManager.Localize ("RSREASONTYPESHOW" + PREMIUMS))
           };
        }
    }
}
