using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Offers the two values for the METHOD_FORM field (how invoice data is sent: each invoice in
    /// full, CDDU, or by summary table, CBTHOP) as combo-box items. Written beside EInvForm from
    /// its callers (FrmPrints_Receipt); the codes are the ones PrintsExport and
    /// Prints_NotificationManager test.
    /// </summary>
    public class MethodForm
    {
        public const string CDDU = "CDDU";
        public const string CBTHOP = "CBTHOP";

        /// <summary>
        /// Labels come from the message manager ("METHOD_FORM_" + code, as Rpt_Receipt reads them).
        /// </summary>
        public static List<ItemCombobox> GetMethodFormList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            lst.Add(new ItemCombobox(CDDU, ftsmain.MsgManager.Localize("METHOD_FORM_" + CDDU)));
            lst.Add(new ItemCombobox(CBTHOP, ftsmain.MsgManager.Localize("METHOD_FORM_" + CBTHOP)));
            return lst;
        }
    }
}
