/*
 * Builds the items for a charge type combo box. Each of four string codes is paired with display
 * text, made by appending the code to a StringTable prefix and localizing that key through the
 * caller's message manager.
 */
using System.Collections.Generic;
using System.Text;
using App.Messaging;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    public static class Charge_Type
    {
        public static string CAUBEN = "CB";
        public static string DORAC = "DR";
        public static string COIDAY = "CD";
        public static string NUOC = "N";

        public static List<ItemCombobox> GetChargeList(GARRERIAMain ftsmain)
        {
            // Each call builds a new list, so callers may change it freely. Entries keep the order
            // in which they are added below.
            List<ItemCombobox> list = new List<ItemCombobox>();

            list.Add(new ItemCombobox(CAUBEN, ftsmain.MsgManager.Localize(StringTable.GetString(165484) + CAUBEN)));
            list.Add(new ItemCombobox(DORAC, ftsmain.MsgManager.Localize(StringTable.GetString(165484) + DORAC)));
            list.Add(new ItemCombobox(COIDAY, ftsmain.MsgManager.Localize(StringTable.GetString(165484) + COIDAY)));
            list.Add(new ItemCombobox(NUOC, ftsmain.MsgManager.Localize(StringTable.GetString(165484) + NUOC)));

            return list;
        }
    }
}
