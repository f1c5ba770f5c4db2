/*
 * Holds the currency codes VND and USD and builds a localized list of them.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static class PrintsForm
    {
        public static string VND = "VND";
        public static string USD = "USD";

        /// <summary>
        /// Returns VND first, then USD, labelled from the keys PRINT_FORM_VND and PRINT_FORM_USD.
        /// </summary>
        public static List<ItemCombobox> GetTranFormList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PrintsForm.VND,       ftsmain.MsgManager.Localize("PRINT_FORM_" + PrintsForm.VND))             ,
                 new ItemCombobox(PrintsForm.USD,       ftsmain.MsgManager.Localize("PRINT_FORM_" + PrintsForm.USD))              
            };
        }
    }
}
