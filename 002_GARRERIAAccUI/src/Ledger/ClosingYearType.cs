using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Ledger
{
    /// <summary>
    /// What the year closing carries forward (FrmClosingYear): account balances, account balances
    /// by bank, partner balances by account, or warehouse balances.
    /// </summary>
    public static class ClosingYearType
    {
        public const string ACCOUNT = "ACCOUNT";
        public const string BANK_ACCOUNT = "BANK_ACCOUNT";
        public const string PRACCOUNT = "PRACCOUNT";
        public const string WAREHOUSE = "WAREHOUSE";

        /// <summary>
        /// Each label key is "CLOSING_YEAR_TYPE_" plus the code, as PrintAdjust names its labels.
        /// </summary>
        public static List<ItemCombobox> GetClosingYearTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(ACCOUNT, ftsmain.MsgManager.Localize("CLOSING_YEAR_TYPE_" + ACCOUNT)),
                new ItemCombobox(BANK_ACCOUNT, ftsmain.MsgManager.Localize("CLOSING_YEAR_TYPE_" + BANK_ACCOUNT)),
                new ItemCombobox(PRACCOUNT, ftsmain.MsgManager.Localize("CLOSING_YEAR_TYPE_" + PRACCOUNT)),
                new ItemCombobox(WAREHOUSE, ftsmain.MsgManager.Localize("CLOSING_YEAR_TYPE_" + WAREHOUSE))
            };
        }
    }
}
