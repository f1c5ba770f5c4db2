using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// The STATUS of an accounting transaction: a draft, or posted to the ledger.
    /// </summary>
    public static class GARRERIATransactionStatus
    {
        public const string DRAFT = "DRAFT";
        public const string POSTED = "POSTED";

        public static List<ItemCombobox> GetGARRERIATransactionStatusList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(DRAFT, ftsmain.ResourceManager, "TransactionStatus." + DRAFT, DRAFT));
            list.Add(new ItemCombobox(POSTED, ftsmain.ResourceManager, "TransactionStatus." + POSTED, POSTED));
            return list;
        }
    }
}
