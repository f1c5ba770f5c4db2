using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Contracts
{
    /// <summary>
    /// Rate type codes stored in RATE_TYPE of the contract and sales order rates (an interest rate per
    /// year or per month); the message keys "RATE_TYPE_" + code supply display names.
    /// </summary>
    public static class RateType
    {
        public static string YEAR = "YEAR";
        public static string MONTH = "MONTH";
        public static List<ItemCombobox> GetRateTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(YEAR, ftsmain.MsgManager.Localize("RATE_TYPE_" + YEAR)),
                new ItemCombobox(MONTH, ftsmain.MsgManager.Localize("RATE_TYPE_" + MONTH))
            };
        }
    }
}
