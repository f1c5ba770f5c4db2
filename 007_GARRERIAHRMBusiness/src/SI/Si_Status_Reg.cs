/*
 * Defines four registration status codes and builds a combobox list pairing each code with a label
 * from the message manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.SI
{
    public class Si_Status_Reg
    {
        public Si_Status_Reg()
        {
        }

        /// <summary>
        /// These strings are the stored values and key suffixes, so WAITING is looked up as
        /// sys_regisWAITING; the list keeps this order.
        /// </summary>
        public static string WAITING = "WAITING";
        public static string CANCEL = "CANCEL";
        public static string PAID = "PAID";
        public static string UNPAID = "UNPAID";

        public static List<ItemCombobox> Get_Status_Reg_List(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(WAITING , ftsmain.MsgManager.Localize("sys_regis" + WAITING)),
                new ItemCombobox(CANCEL , ftsmain.MsgManager.Localize("sys_regis" + CANCEL)),
                new ItemCombobox(PAID , ftsmain.MsgManager.Localize("sys_regis" + PAID)),
                new ItemCombobox(UNPAID , ftsmain.MsgManager.Localize("sys_regis" + UNPAID)),
            };
        }
    }
}
