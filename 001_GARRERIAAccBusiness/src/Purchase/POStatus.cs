/*
 * Defines the four purchase-order status codes and turns them into code/caption pairs for a
 * picker, with each caption fetched from the message manager.
 */
namespace GARRERIA.AccBusiness.Purchase
{
    using System.Collections.Generic;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;

    public static class POStatus
    {
        public static string PENDING_APPROVAL = "PENDING_APPROVAL";
        public static string APPROVED = "APPROVED";
        public static string RECEIVED = "RECEIVED";
        public static string CANCEL = "CANCEL";

        public static List<ItemCombobox> GetPOStatusList(GARRERIAMain ftsmain)
        {

            // The order is pending approval, approved, received, cancel. Each caption key is the
            // code with PO_STATUS_ in front, so APPROVED is looked up as PO_STATUS_APPROVED.
            return new List<ItemCombobox>() 
            {
               new ItemCombobox(PENDING_APPROVAL, ftsmain.MsgManager.Localize("PO_STATUS_" + PENDING_APPROVAL)),
               new ItemCombobox(APPROVED, ftsmain.MsgManager.Localize("PO_STATUS_" + APPROVED)),
               new ItemCombobox(RECEIVED, ftsmain.MsgManager.Localize("PO_STATUS_" + RECEIVED)),
               new ItemCombobox(CANCEL, ftsmain.MsgManager.Localize("PO_STATUS_" + CANCEL)),
            };
        }
    }
}
