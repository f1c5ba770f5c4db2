/*
 * Defines the codes DELETE, CANCEL and LOSS for removing a print and builds their localized list.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static class PrintsDeleteType
    {
        public static string DELETE = "DELETE";
        public static string CANCEL = "CANCEL";
        public static string LOSS = "LOSS";

        /// <summary>
        /// Labels come from keys with the PRINT_TRAN_TYPE_ prefix, for example
        /// PRINT_TRAN_TYPE_LOSS. The entries are listed in the order DELETE, CANCEL, LOSS.
        /// </summary>
        public static List<ItemCombobox> GetTranTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PrintsDeleteType.DELETE,       ftsmain.MsgManager.Localize("PRINT_TRAN_TYPE_" + PrintsDeleteType.DELETE))             ,
                 new ItemCombobox(PrintsDeleteType.CANCEL,       ftsmain.MsgManager.Localize("PRINT_TRAN_TYPE_" + PrintsDeleteType.CANCEL))            ,
                 new ItemCombobox(PrintsDeleteType.LOSS,         ftsmain.MsgManager.Localize("PRINT_TRAN_TYPE_" + PrintsDeleteType.LOSS))              
            };
        }
    }
}
