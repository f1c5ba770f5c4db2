/*
 * Builds the items for a cost method combo box. Nine string codes are each paired with display
 * text, made by appending the code to a StringTable prefix and localizing that key. All members
 * are static, so an instance created through the empty constructor holds no state.
 */
using System.Collections.Generic;
using System.Text;
using App.Messaging;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    public class CostMethod
    {
        public CostMethod()
        {
        }

        /// <summary>
        /// These codes are public and not readonly. Reassigning one changes both the value stored
        /// in its item and the key its text is looked up under.
        /// </summary>
        public static string BQ = "N";
        public static string DD = "D";
        public static string DDLN = "DL";
        public static string DDLOT = "DLO";
        public static string DDSERINO = "DS";
        public static string NTXT = "NT";
        public static string BQTT = "G";
        public static string HT = "HT";
        public static string BQLN = "BQLOAI";

        public static List<ItemCombobox> GetCostMethodList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();

            // Only BQ's key uses the prefix from 165555; every later entry uses the prefix from
            // 165580, so BQ's text is found under a different prefix.
            list.Add(new ItemCombobox(BQ, ftsmain.MsgManager.Localize(StringTable.GetString(165555) + BQ)));
            list.Add(new ItemCombobox(DD, ftsmain.MsgManager.Localize(StringTable.GetString(165580) + DD)));
            list.Add(new ItemCombobox(DDLN, ftsmain.MsgManager.Localize(StringTable.GetString(165580) + DDLN)));
            list.Add(new ItemCombobox(DDLOT, ftsmain.MsgManager.Localize(StringTable.GetString(165580) + DDLOT)));
            list.Add(new ItemCombobox(DDSERINO, ftsmain.MsgManager.Localize(StringTable.GetString(165580) + DDSERINO)));
            list.Add(new ItemCombobox(NTXT, ftsmain.MsgManager.Localize(StringTable.GetString(165580) + NTXT)));
            list.Add(new ItemCombobox(BQTT, ftsmain.MsgManager.Localize(StringTable.GetString(165580) + BQTT)));
            list.Add(new ItemCombobox(HT, ftsmain.MsgManager.Localize(StringTable.GetString(165580) + HT)));
            list.Add(new ItemCombobox(BQLN, ftsmain.MsgManager.Localize(StringTable.GetString(165580) + BQLN)));

            return list;
        }
    }
}
