/*
 * Defines the five politics-status codes "1" to "5" and builds a combobox list pairing each code
 * with localized text. The text is looked up under the key "Hr_Politics_Status" followed by the
 * code.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Politics_Status
    {
        public Hr_Politics_Status()
        {
        }

        /// <summary>
        /// These are mutable statics rather than constants, so reassigning one changes both the
        /// stored code and its localization key.
        /// </summary>
        public static string IS_PARTY = "1";
        public static string IS_YOUTH = "2";
        public static string IS_ARMY = "3";
        public static string IS_VETERAN = "4";
        public static string IS_UNION = "5";

        /// <summary>
        /// Builds a new list on each call, in fixed order. For example, IS_ARMY yields the value
        /// "3" with text localized from the key "Hr_Politics_Status3".
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetPoliticsStatus(GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(IS_PARTY, ftsmain.MsgManager.Localize(string.Format("Hr_Politics_Status{0}", IS_PARTY))),
                new Base.Classes.ItemCombobox(IS_YOUTH, ftsmain.MsgManager.Localize(string.Format("Hr_Politics_Status{0}", IS_YOUTH))),
                new Base.Classes.ItemCombobox(IS_ARMY, ftsmain.MsgManager.Localize(string.Format("Hr_Politics_Status{0}", IS_ARMY))),
                new Base.Classes.ItemCombobox(IS_VETERAN, ftsmain.MsgManager.Localize(string.Format("Hr_Politics_Status{0}", IS_VETERAN))),
                new Base.Classes.ItemCombobox(IS_UNION, ftsmain.MsgManager.Localize(string.Format("Hr_Politics_Status{0}", IS_UNION)))
                                                   };
        }
    }
}
