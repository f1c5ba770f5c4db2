/*
 * Lists the three sales-order status codes and builds combobox items that pair each code with its
 * localized caption, looked up under the key SBO_STATUS_ followed by the code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
namespace GARRERIA.AccBusiness.Sale
{
    public static class SBOStatus
    {
        public static string PENDING_APPROVAL = "PENDING_APPROVAL";
        public static string OPEN = "OPEN";
        public static string RELEASED = "RELEASED";
        /// <summary>
        /// Items come back in fixed order: PENDING_APPROVAL, OPEN, then RELEASED.
        /// </summary>
        public static List<ItemCombobox> GetSBOStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(PENDING_APPROVAL, ftsmain.MsgManager.Localize("SBO_STATUS_" + PENDING_APPROVAL)),
                new ItemCombobox(OPEN, ftsmain.MsgManager.Localize("SBO_STATUS_" + OPEN)),
                new ItemCombobox(RELEASED, ftsmain.MsgManager.Localize("SBO_STATUS_" + RELEASED))
            };
        }

    }
}
