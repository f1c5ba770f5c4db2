/*
 * Lists transaction status codes as combobox options, each one valued by its raw status string and
 * labelled with localized text.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.IIBusiness
{
    public static class TranStatus
    {
        public static string PENDING = "Pending";
        public static string COMPLETED = "Completed";
        public static string APPROVAL = "Approval";
        public static string CANCELLATION = "Cancellation";
        public static string WITHDRAW = "Withdraw";
        /// <summary>
        /// Builds a new list on each call, in the fixed order Pending, Completed, Approval,
        /// Cancellation, Withdraw. Each label key is the status appended to
        /// MessageTable.IISmallEquip, so the Pending label is looked up under IISmallEquip +
        /// "Pending".
        /// </summary>
        public static List<ItemCombobox> getTransactionTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(PENDING, ftsmain.MsgManager.Localize(MessageTable.IISmallEquip + PENDING)),
                new ItemCombobox(COMPLETED, ftsmain.MsgManager.Localize(MessageTable.IISmallEquip + COMPLETED)),
                new ItemCombobox(APPROVAL, ftsmain.MsgManager.Localize(MessageTable.IISmallEquip + APPROVAL)),
                new ItemCombobox(CANCELLATION, ftsmain.MsgManager.Localize(MessageTable.IISmallEquip + CANCELLATION)),
                new ItemCombobox(WITHDRAW, ftsmain.MsgManager.Localize(MessageTable.IISmallEquip + WITHDRAW))
            };
        }
    }
}
