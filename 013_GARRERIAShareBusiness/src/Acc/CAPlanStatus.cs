/*
 * Holds the three plan status codes and builds a new combo box list that pairs each code with the
 * message found under "CAPlanStatus" plus the code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public class CAPlanStatus
    {
        public CAPlanStatus()
        {
        }

        public static string PENDING_APPROVAL = "PENDING_APPROVAL";
        /// <summary>
        /// The stored codes differ from the field names: APPROVED holds "APPROVE" and CANCELED
        /// holds "CANCEL". The lookup keys are therefore "CAPlanStatusAPPROVE" and
        /// "CAPlanStatusCANCEL".
        /// </summary>
        public static string APPROVED = "APPROVE";
        public static string CANCELED = "CANCEL";

        public static List<ItemCombobox> GetCAPlanStatusList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(PENDING_APPROVAL, ftsmain.MsgManager.Localize("CAPlanStatus" + PENDING_APPROVAL)));
            list.Add(new ItemCombobox(APPROVED, ftsmain.MsgManager.Localize("CAPlanStatus" + APPROVED)));
            list.Add(new ItemCombobox(CANCELED, ftsmain.MsgManager.Localize("CAPlanStatus" + CANCELED)));
            return list;
        }

    }
}
