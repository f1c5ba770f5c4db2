/*
 * Holds the two payment method codes and builds combobox items in which each code serves as the
 * item value and as its localization key.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TR
{
    public static class Payment_Method_Type
    {
        public static string Method_Type_Cash = "Method_Type_Cash";
        public static string Method_Type_Transfer = "Method_Type_Transfer";
        public static List<ItemCombobox> GetAllPayment_Method_Type(GARRERIAMain ftsmain)
        {
            // Builds a fresh list on each call, with cash first.
            return new List<ItemCombobox>
            {
                new ItemCombobox(Method_Type_Cash,ftsmain.MsgManager.Localize(Method_Type_Cash)),
                new ItemCombobox(Method_Type_Transfer,ftsmain.MsgManager.Localize(Method_Type_Transfer))

            };
        }
    }
}
