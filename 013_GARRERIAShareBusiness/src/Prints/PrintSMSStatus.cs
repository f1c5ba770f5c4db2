/*
 * Defines the SMS-status filter codes ALL, SENT and DRAFT and builds their localized list. The
 * code strings match the mail-status codes, but the label keys are its own.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static class PrintSMSStatus
    {
        public static string ALL = "ALL";
        public static string SENT = "SENT";
        public static string DRAFT = "DRAFT";

        /// <summary>
        /// Keys take the form PRINT_SMS_ plus the code, so DRAFT looks up PRINT_SMS_DRAFT rather
        /// than the mail or conversion key.
        /// </summary>
        public static List<ItemCombobox> GetPrintSMSStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PrintSMSStatus.ALL,              ftsmain.MsgManager.Localize("PRINT_SMS_" + PrintSMSStatus.ALL))             ,
                 new ItemCombobox(PrintSMSStatus.SENT,              ftsmain.MsgManager.Localize("PRINT_SMS_" + PrintSMSStatus.SENT))             ,
                 new ItemCombobox(PrintSMSStatus.DRAFT,              ftsmain.MsgManager.Localize("PRINT_SMS_" + PrintSMSStatus.DRAFT))
            };
        }
    }
}
