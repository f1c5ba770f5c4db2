/*
 * Supplies the two e-invoice form choices, YES and NO, as combobox items with localized captions.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public class EInvForm
    {
        public const string YES = "YES";
        public const string NO = "NO";

        /// <summary>
        /// Builds a new list on each call, YES first, with captions taken from the message manager.
        /// </summary>
        public static List<ItemCombobox> GetEInvFormList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            lst.Add(new ItemCombobox(YES, ftsmain.MsgManager.Localize("EINV_FORM_YES")));
            lst.Add(new ItemCombobox(NO, ftsmain.MsgManager.Localize("EINV_FORM_NO")));
            return lst;
        }
    }
}
