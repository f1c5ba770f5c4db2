/*
 * Defines the mail-status filter codes ALL, SENT and DRAFT and builds a localized list of them for
 * a selection control.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static class PrintMailStatus
    {
        public static string ALL = "ALL";
        public static string SENT = "SENT";
        public static string DRAFT = "DRAFT";

        /// <summary>
        /// Each label key is PRINT_MAIL_ plus the code, for example PRINT_MAIL_SENT. A fresh list
        /// is returned on every call, so a caller may change it without affecting later calls.
        /// </summary>
        public static List<ItemCombobox> GetPrintMailStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PrintMailStatus.ALL,              ftsmain.MsgManager.Localize("PRINT_MAIL_" + PrintMailStatus.ALL))             ,
                 new ItemCombobox(PrintMailStatus.SENT,              ftsmain.MsgManager.Localize("PRINT_MAIL_" + PrintMailStatus.SENT))             ,
                 new ItemCombobox(PrintMailStatus.DRAFT,              ftsmain.MsgManager.Localize("PRINT_MAIL_" + PrintMailStatus.DRAFT))
            };
        }
    }
}
