/*
 * Turns three report template codes into a localized list of report choices.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public class PrintReportType
    {
        /// <summary>
        /// The constant names and their values differ: MAU01 holds RPT_HD01. The value, not the
        /// name, goes into the list and forms the key.
        /// </summary>
        public const string MAU01 = "RPT_HD01";
        public const string MAU02 = "RPT_HD02";
        public const string MAU03 = "RPT_HD03";

        /// <summary>
        /// Keys are REPORT_ plus the value, so MAU02 yields REPORT_RPT_HD02. A trailing comma after
        /// the last entry is allowed in a collection initializer.
        /// </summary>
        public static List<ItemCombobox> GetReportList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                    
                    new ItemCombobox(PrintReportType.MAU01,              ftsmain.MsgManager.Localize("REPORT_" + PrintReportType.MAU01))             ,
                    new ItemCombobox(PrintReportType.MAU02,              ftsmain.MsgManager.Localize("REPORT_" + PrintReportType.MAU02))             ,
                    new ItemCombobox(PrintReportType.MAU03,              ftsmain.MsgManager.Localize("REPORT_" + PrintReportType.MAU03))             ,
            };
        }
    }
}
