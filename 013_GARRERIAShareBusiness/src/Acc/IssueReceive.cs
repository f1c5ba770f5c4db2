/*
 * Defines the three issue/receive codes and turns them into combobox items whose display text is
 * localized through MsgManager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Acc
{
    public class IssueReceive
    {
        public IssueReceive()
        { }

        public static string ISSUE = "ISSUE";
        public static string RECEIVE = "RECEIVE";
        public static string BALANCE = "BALANCE";

        public static List<ItemCombobox> GetIssueReceiveList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> ret = new List<ItemCombobox>();

            // Items appear in the order RECEIVE, ISSUE, BALANCE. Each text comes from a key such
            // as "IssueReceive.RECEIVE", while the raw code stays the item value.
            ret.Add(new ItemCombobox(IssueReceive.RECEIVE, ftsmain.MsgManager.Localize(string.Concat("IssueReceive.",IssueReceive.RECEIVE))));
            ret.Add(new ItemCombobox(IssueReceive.ISSUE, ftsmain.MsgManager.Localize(string.Concat("IssueReceive.", IssueReceive.ISSUE))));
            ret.Add(new ItemCombobox(IssueReceive.BALANCE, ftsmain.MsgManager.Localize(string.Concat("IssueReceive.", IssueReceive.BALANCE))));

            return ret;

        }

    }
}
