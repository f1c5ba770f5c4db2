using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// The side of a ledger line or the balance type of an account, as stored in DEBIT_CREDIT and
    /// BALANCE_TYPE: debit, credit, or both (an account whose balance may fall on either side).
    /// </summary>
    public static class DebitCredit
    {
        public const string DEB = "DEB";
        public const string CRD = "CRD";
        public const string DEBCRD = "DEBCRD";

        public static List<ItemCombobox> GetDebitCreditList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(DEB, ftsmain.ResourceManager, "DebitCredit." + DEB, DEB));
            list.Add(new ItemCombobox(CRD, ftsmain.ResourceManager, "DebitCredit." + CRD, CRD));
            return list;
        }
    }
}
