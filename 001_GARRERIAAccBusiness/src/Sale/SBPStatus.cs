/*
 * Holds the two approval status codes and builds combobox items that pair each code with the
 * caption localized under SBP_STATUS_ plus the code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
namespace GARRERIA.AccBusiness.Sale
{
    public static class SBPStatus
    {
        public static string PENDING_APPROVAL = "PENDING_APPROVAL";
        public static string APPROVAL = "APPROVAL";
        /// <summary>
        /// Returns PENDING_APPROVAL first, then APPROVAL; for example, APPROVAL uses the key
        /// SBP_STATUS_APPROVAL.
        /// </summary>
        public static List<ItemCombobox> GetSBOStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(PENDING_APPROVAL, ftsmain.MsgManager.Localize("SBP_STATUS_" + PENDING_APPROVAL)),
                new ItemCombobox(APPROVAL, ftsmain.MsgManager.Localize("SBP_STATUS_" + APPROVAL))
            };
        }
        
    }
}
