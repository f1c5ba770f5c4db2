/*
 * Holds the filter codes ALL, CONVERT and DRAFT for conversion status and builds a localized list
 * of them, with label keys formed as PRINT_CONVERT_ plus the code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static class PrintConvertStatus
    {
        public static string ALL = "ALL";
        public static string CONVERT = "CONVERT";
        public static string DRAFT = "DRAFT";

        /// <summary>
        /// ALL is placed first. DRAFT here maps to PRINT_CONVERT_DRAFT, which is a different key
        /// from the DRAFT codes in the other status classes even though the code string is the
        /// same.
        /// </summary>
        public static List<ItemCombobox> GetPrintMailConvertList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PrintConvertStatus.ALL,           ftsmain.MsgManager.Localize("PRINT_CONVERT_" + PrintConvertStatus.ALL))             ,
                 new ItemCombobox(PrintConvertStatus.CONVERT,       ftsmain.MsgManager.Localize("PRINT_CONVERT_" + PrintConvertStatus.CONVERT))            ,
                 new ItemCombobox(PrintConvertStatus.DRAFT,         ftsmain.MsgManager.Localize("PRINT_CONVERT_" + PrintConvertStatus.DRAFT))              
            };
        }
    }
}
