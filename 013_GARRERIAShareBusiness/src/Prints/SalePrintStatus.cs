/*
 * Defines sale print status codes and builds a localized list of them, with keys formed as
 * SALE_PRINT_STATUS_ plus the code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static  class SalePrintStatus
    {
        public static string ALL = "ALL";
        /// <summary>
        /// Field names and stored values differ for several entries: CHUA_PH holds CHUAPH and DA_PH
        /// holds PHATHANH. The value, not the name, goes into the list and the key.
        /// </summary>
        public static string CHUA_PH = "CHUAPH";
        public static string DA_PH = "PHATHANH";
        public static string XOA_HD = "XOA";
        public static string HUY_HD = "HUY";
        public static string MAT_HD = "MAT";
        public static string DIEU_CHINH = "DIEUCHINH";

        /// <summary>
        /// ALL comes first, then CHUA_PH, DA_PH, XOA_HD, HUY_HD and DIEU_CHINH. DA_PH, for example,
        /// looks up SALE_PRINT_STATUS_PHATHANH, not a key built from the field name.
        /// </summary>
        public static List<ItemCombobox> GetPrintStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(SalePrintStatus.ALL,         ftsmain.MsgManager.Localize("SALE_PRINT_STATUS_" + SalePrintStatus.ALL))             ,
                 new ItemCombobox(SalePrintStatus.CHUA_PH,     ftsmain.MsgManager.Localize("SALE_PRINT_STATUS_" + SalePrintStatus.CHUA_PH))              ,
                 new ItemCombobox(SalePrintStatus.DA_PH,       ftsmain.MsgManager.Localize("SALE_PRINT_STATUS_" + SalePrintStatus.DA_PH))            ,
                 new ItemCombobox(SalePrintStatus.XOA_HD,      ftsmain.MsgManager.Localize("SALE_PRINT_STATUS_" + SalePrintStatus.XOA_HD))            ,
                 new ItemCombobox(SalePrintStatus.HUY_HD,      ftsmain.MsgManager.Localize("SALE_PRINT_STATUS_" + SalePrintStatus.HUY_HD))            ,
                 new ItemCombobox(SalePrintStatus.DIEU_CHINH,  ftsmain.MsgManager.Localize("SALE_PRINT_STATUS_" + SalePrintStatus.DIEU_CHINH))              
            };
        }
    }
}
