/*
 * Defines the receipt status codes for prints and builds their localized list, with label keys
 * formed as PRINT_RECEIPT_STATUS_ plus the code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static  class PrintsReceiptStatus
    {
        /// <summary>
        /// Several code strings here match those in PrintsNotification, so a stored value alone
        /// does not show which class it came from; only the label key prefixes differ.
        /// </summary>
        public static string DRAFT = "DRAFT";
        public static  string WAIT = "WAIT";
        public static  string POSTED = "POSTED";
        public static  string RECEIVED = "RECEIVED";
        public static  string NOTRECEIVED = "NOTRECEIVED";
        public static  string NOTPOSTED = "NOTPOSTED";

        /// <summary>
        /// Returns six entries in declaration order, DRAFT through NOTPOSTED, with no ALL option.
        /// For example, NOTRECEIVED looks up PRINT_RECEIPT_STATUS_NOTRECEIVED.
        /// </summary>
        public static  List<ItemCombobox> GetPrintStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PrintsReceiptStatus.DRAFT,         ftsmain.MsgManager.Localize("PRINT_RECEIPT_STATUS_" + PrintsReceiptStatus.DRAFT))             ,
                 new ItemCombobox(PrintsReceiptStatus.WAIT,          ftsmain.MsgManager.Localize("PRINT_RECEIPT_STATUS_" + PrintsReceiptStatus.WAIT))              ,
                 new ItemCombobox(PrintsReceiptStatus.POSTED,        ftsmain.MsgManager.Localize("PRINT_RECEIPT_STATUS_" + PrintsReceiptStatus.POSTED))            ,
                 new ItemCombobox(PrintsReceiptStatus.RECEIVED,      ftsmain.MsgManager.Localize("PRINT_RECEIPT_STATUS_" + PrintsReceiptStatus.RECEIVED))            ,
                 new ItemCombobox(PrintsReceiptStatus.NOTRECEIVED,   ftsmain.MsgManager.Localize("PRINT_RECEIPT_STATUS_" + PrintsReceiptStatus.NOTRECEIVED))          ,
                 new ItemCombobox(PrintsReceiptStatus.NOTPOSTED,     ftsmain.MsgManager.Localize("PRINT_RECEIPT_STATUS_" + PrintsReceiptStatus.NOTPOSTED))              
            };
        }
    }
}
