/*
 * Defines two-digit print type codes and builds a localized list of them.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static class PrintType
     {
        /// <summary>
        /// The codes are numeric strings with leading zeros, so they must be compared as strings,
        /// because parsing 00 to a number would give 0.
        /// </summary>
        public static string ANCHI = "00";  //par_type = '00'
        public static string HOADON = "01";  //par_type = '01'
        public static string KHAC = "99";  //par_type = '99'
        /// <summary>
        /// Label keys append the digits to PRINT_TYPE_, giving PRINT_TYPE_00, PRINT_TYPE_01 and
        /// PRINT_TYPE_99, in that order.
        /// </summary>
        public static List<ItemCombobox> GetPrintTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PrintType.ANCHI,      ftsmain.MsgManager.Localize("PRINT_TYPE_" + PrintType.ANCHI))             ,
                 new ItemCombobox(PrintType.HOADON,       ftsmain.MsgManager.Localize("PRINT_TYPE_" + PrintType.HOADON))             ,
                 new ItemCombobox(PrintType.KHAC,      ftsmain.MsgManager.Localize("PRINT_TYPE_" + PrintType.KHAC))              
            };
        }
    }
}
