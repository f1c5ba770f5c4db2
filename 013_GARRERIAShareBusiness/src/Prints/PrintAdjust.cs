/*
 * Holds the adjustment codes used for printing and builds their localized choice list. The class
 * is partial, so its members may be declared across more than one file. GetPrintAdjustList forms
 * each label key by prefixing PRINT_ADJUST_ to the code, so TT78 looks up PRINT_ADJUST_TT78.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.ShareBusiness.Prints
{
    public static partial class PrintAdjust
    {
        //danh sach hang hoa
        public static string TT78 = "TT78";
        public static string ASC = "ASC";
        public static string DESC = "DESC";

        public static string PRICE_ASC = "PRICE_ASC";
        public static string PRICE_DESC = "PRICE_DESC";

        public static string INFO = "INFO"; //Dieu chinh thong tin hoa don: Nguoi mua, tai khoan, hinh thuc thanh toan
        public static string TAXINFO = "TAXINFO"; //Dieu chinh thong tin thue gtgt

        /// <summary>
        /// Returns five entries in the order TT78, ASC, DESC, INFO, TAXINFO. The codes are static
        /// fields rather than constants, so the keys are built from whatever values the fields hold
        /// when the method runs.
        /// </summary>
        public static List<ItemCombobox> GetPrintAdjustList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PrintAdjust.TT78,                  ftsmain.MsgManager.Localize("PRINT_ADJUST_" + PrintAdjust.TT78))                  ,
                 new ItemCombobox(PrintAdjust.ASC,                  ftsmain.MsgManager.Localize("PRINT_ADJUST_" + PrintAdjust.ASC))                  ,
                 new ItemCombobox(PrintAdjust.DESC,                 ftsmain.MsgManager.Localize("PRINT_ADJUST_" + PrintAdjust.DESC))                  ,
                 new ItemCombobox(PrintAdjust.INFO,                 ftsmain.MsgManager.Localize("PRINT_ADJUST_" + PrintAdjust.INFO)),
                 new ItemCombobox(PrintAdjust.TAXINFO,                 ftsmain.MsgManager.Localize("PRINT_ADJUST_" + PrintAdjust.TAXINFO))                 
            };
        }
    }
}
