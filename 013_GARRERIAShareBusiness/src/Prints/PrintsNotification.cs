/*
 * Defines the status codes for a print notification and builds a localized list of all six for a
 * selection control. GetPrintsNotificationList appends each code to PRINT_NOTIFICATION_STATUS_ to
 * find its label.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static class PrintsNotification
    {
         /// <summary>
         /// Unlike the filter lists in this namespace, there is no ALL entry here, so the returned
         /// list holds only actual statuses.
         /// </summary>
         public static string DRAFT = "DRAFT";
        public static string WAIT = "WAIT";
        public static string POSTED = "POSTED";
        public static string NOTPOSTED = "NOTPOSTED";
        public static string RECEIVED = "RECEIVED";
        public static string CANCEL = "CANCEL";

        /// <summary>
        /// Entries follow the declaration order DRAFT, WAIT, POSTED, NOTPOSTED, RECEIVED, CANCEL.
        /// For instance, NOTPOSTED looks up PRINT_NOTIFICATION_STATUS_NOTPOSTED.
        /// </summary>
        public static List<ItemCombobox> GetPrintsNotificationList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                 new ItemCombobox(PrintsNotification.DRAFT,         ftsmain.MsgManager.Localize("PRINT_NOTIFICATION_STATUS_" + PrintsNotification.DRAFT))    ,
                 new ItemCombobox(PrintsNotification.WAIT,          ftsmain.MsgManager.Localize("PRINT_NOTIFICATION_STATUS_" + PrintsNotification.WAIT))     ,
                 new ItemCombobox(PrintsNotification.POSTED,        ftsmain.MsgManager.Localize("PRINT_NOTIFICATION_STATUS_" + PrintsNotification.POSTED))        ,
                 new ItemCombobox(PrintsNotification.NOTPOSTED,     ftsmain.MsgManager.Localize("PRINT_NOTIFICATION_STATUS_" + PrintsNotification.NOTPOSTED))     ,
                 new ItemCombobox(PrintsNotification.RECEIVED,      ftsmain.MsgManager.Localize("PRINT_NOTIFICATION_STATUS_" + PrintsNotification.RECEIVED))      ,
                 new ItemCombobox(PrintsNotification.CANCEL,        ftsmain.MsgManager.Localize("PRINT_NOTIFICATION_STATUS_" + PrintsNotification.CANCEL))        
            };
        }
    }
}
