/*
 * Supplies the three social-insurance employee status codes and builds a combobox item list that
 * pairs each code with text localized from the key "FLDSISTATUS" followed by that code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.SI
{
    public class Si_Employee_Status
    {
        public Si_Employee_Status()
        {
        }

        public static string JOINING = "JOINING";
        public static string REDUCTION = "REDUCTION";
        public static string TEM_REDUCTION = "TEMP_REDUCTION";

        /// <summary>
        /// Items come out in the order JOINING, REDUCTION, TEMP_REDUCTION, and a new list is built
        /// on every call.
        /// </summary>
        public static List<ItemCombobox> GetSi_Status_List(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
           {
                new ItemCombobox (JOINING, ftsmain.MsgManager.Localize ("FLDSISTATUS" + JOINING)),
                new ItemCombobox (REDUCTION, ftsmain.MsgManager.Localize ("FLDSISTATUS" + REDUCTION)),
                new ItemCombobox (TEM_REDUCTION, ftsmain.MsgManager.Localize ("FLDSISTATUS" + TEM_REDUCTION))
           };
        }
    }
}
