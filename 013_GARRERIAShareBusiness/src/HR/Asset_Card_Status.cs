/*
 * Builds a three-entry combobox list of card pairing statuses, in the order Paired, UnPaired,
 * None; each entry's value is the status string, and its caption is localized through the main
 * object's message manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.HR
{
    public class Asset_Card_Status
    {
        public Asset_Card_Status()
        {
        }
        public static string Paired = "Paired";
        public static string UnPaired = "UnPaired";
        public static string None = "None";

        public static List<ItemCombobox> Get_Asset_Card_Status(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lstStatus = new List<ItemCombobox>();
            // Each message key is the prefix joined directly to the status value with no
            // separator, so Paired looks up "MSG_ASSET_CONVERT_ID_2Paired".
            lstStatus.Add(new ItemCombobox(Paired, ftsmain.MsgManager.Localize("MSG_ASSET_CONVERT_ID_2" + Paired)));
            lstStatus.Add(new ItemCombobox(UnPaired, ftsmain.MsgManager.Localize("MSG_ASSET_CONVERT_ID_2" + UnPaired)));
            lstStatus.Add(new ItemCombobox(None, ftsmain.MsgManager.Localize("MSG_ASSET_CONVERT_ID_2" + None)));

            return lstStatus;
        }
    }
}
