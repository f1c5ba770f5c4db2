/*
 * Holds the one-letter plan period codes W, M and Q and builds a new combo box list in that order.
 * Each item is labeled by the message found under "CAPlanType" plus the letter.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public class CAPlanType
    {
        public CAPlanType()
        {
        }
        /// <summary>
        /// Only the single letter is stored and used in the key, for example "CAPlanTypeW" for
        /// WEEK.
        /// </summary>
        public static string WEEK = "W";
        public static string MONTH = "M";
        public static string QUARTER = "Q";

        public static List<ItemCombobox> GetCAPlanTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(WEEK, ftsmain.MsgManager.Localize("CAPlanType" + WEEK)));
            list.Add(new ItemCombobox(MONTH, ftsmain.MsgManager.Localize("CAPlanType" + MONTH)));
            list.Add(new ItemCombobox(QUARTER, ftsmain.MsgManager.Localize("CAPlanType" + QUARTER)));
            return list;
        }
    }
}
