/*
 * Holds two status codes and builds a combo-box list that pairs each code with the text localized
 * under "TP_STATUS_" plus the code, TP_ORDER first. The fields are writable statics, so the list
 * uses whatever values they hold at call time.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data.Common;

namespace GARRERIA.TransportBusiness.TP
{
    public static class TP_Status
    {
        public static string TP_ORDER = "TP_ORDER";
     
        public static string TP_CONFIRM = "TP_CONFIRM";
        public static List<ItemCombobox> GetStatusList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> statuslist = new List<ItemCombobox>()
            {
               new ItemCombobox(TP_ORDER,ftsmain.MsgManager.Localize("TP_STATUS_"+TP_ORDER)),
               
               new ItemCombobox(TP_CONFIRM,ftsmain.MsgManager.Localize("TP_STATUS_"+TP_CONFIRM))
            };
            return statuslist;

        }
      
    }
}
