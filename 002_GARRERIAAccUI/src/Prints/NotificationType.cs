using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Offers the values of the NOTIFICATION_TYPE field of an invoice error notice as combo-box
    /// items. Written beside EInvForm from its callers (FrmPrints_Notification): codes 1 (cancel)
    /// and 3 (replace) cancel the invoice, 2 (adjust) is checked by Prints_NotificationManager;
    /// the ND70 list adds 5, which the manager refuses for templates registered in full (CDDU).
    /// </summary>
    public class NotificationType
    {
        /// <summary>
        /// Labels come from the message manager ("NOTIFICATION_TYPE_" + code, as
        /// Rpt_Prints_Notification reads them).
        /// </summary>
        public static List<ItemCombobox> GetNotificationTypeList(GARRERIAMain ftsmain)
        {
            return GetList(ftsmain, "1", "2", "3");
        }

        /// <summary>
        /// The list of the notice form as decree 70 has it (PBAN_XML_TBSS 2.1.0).
        /// </summary>
        public static List<ItemCombobox> GetNotificationTypeND70List(GARRERIAMain ftsmain)
        {
            return GetList(ftsmain, "1", "2", "3", "5");
        }

        static List<ItemCombobox> GetList(GARRERIAMain ftsmain, params string[] codes)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            foreach (string code in codes)
                lst.Add(new ItemCombobox(code, ftsmain.MsgManager.Localize("NOTIFICATION_TYPE_" + code)));
            return lst;
        }
    }
}
