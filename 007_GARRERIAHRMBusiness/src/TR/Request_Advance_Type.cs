/*
 * Holds the advance and payment request codes and builds combobox items in which each code serves
 * as the value and as its localization key.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TR
{
    public static class Request_Advance_Type
    {
        public static string Request_Advance = "Request_Advance";
        public static string Request_Payment = "Request_Payment";
        public static List<ItemCombobox> GetAllRequestAdvanceType(GARRERIAMain ftsmain)
        {
            // Builds a fresh list on each call, with advance first.
            return new List<ItemCombobox>
            {
                new ItemCombobox(Request_Advance,ftsmain.MsgManager.Localize(Request_Advance)),
                new ItemCombobox(Request_Payment,ftsmain.MsgManager.Localize(Request_Payment))
            };
        }
    }
}
