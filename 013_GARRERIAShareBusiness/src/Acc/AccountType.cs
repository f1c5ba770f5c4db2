/*
 * Defines the string codes for account types and turns them into a list of combo box items. Each
 * item's shown text comes from the message manager of the passed GARRERIAMain. The text is looked
 * up under the key made of the prefix "AccountType" and that code. Callers keep the code as the
 * stored value and show the localized text as the label.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public static  class AccountType
    {
        /// <summary>
        /// Each code is a public static field, not a const, so any code can reassign it at run
        /// time. The list built later uses whatever value the field holds at that moment, and that
        /// value also forms the localization key.
        /// </summary>
        public static string CASH = "CASH";
        public static string BANK = "BANK";
        public static string ACCOUNT_RECEIVABLE = "ACCOUNT_RECEIVABLE";
        public static string OTHER_CURRENT_ASSET = "OTHER_CURRENT_ASSET";
        public static string FIXED_ASSET = "FIXED_ASSET";
        public static string OTHER_ASSET = "OTHER_ASSET";
        public static string ACCOUNT_PAYABLE = "ACCOUNT_PAYABLE";
        public static string LOAN = "LOAN";
        public static string CREDIT_CARD = "CREDIT_CARD";
        public static string OTHER_CURRENT_LIABILITY = "OTHER_CURRENT_LIABILITY";
        public static string LONG_TERM_LIABILITY = "LONG_TERM_LIABILITY";
        public static string EQUITY = "EQUITY";
        public static string INCOME = "INCOME";
        public static string OTHER_INCOME = "OTHER_INCOME";
        public static string COGS = "COGS";
        public static string EXPENSE = "EXPENSE";
        public static string OTHER_EXPENSE = "OTHER_EXPENSE";
        public static string WORK_INPROGRESS = "WORK_INPROGRESS";
        public static string RESULT = "RESULT";
        public static string NON_POSTING = "NON_POSTING";

        /// <summary>
        /// Builds a new list on each call, so a caller may change its copy freely. ftsmain must not
        /// be null, because its MsgManager is read for every one of the twenty entries.
        /// </summary>
        public static List<ItemCombobox> GetAccountTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            // The lookup key is the prefix joined directly to the code: "AccountType" + "CASH"
            // gives "AccountTypeCASH". Renaming a code therefore needs a matching message entry,
            // or the label lookup changes.
            list.Add(new ItemCombobox(CASH, ftsmain.MsgManager.Localize("AccountType" + CASH)));
            list.Add(new ItemCombobox(BANK, ftsmain.MsgManager.Localize("AccountType" + BANK)));
            list.Add(new ItemCombobox(ACCOUNT_RECEIVABLE, ftsmain.MsgManager.Localize("AccountType" + ACCOUNT_RECEIVABLE)));
            list.Add(new ItemCombobox(OTHER_CURRENT_ASSET, ftsmain.MsgManager.Localize("AccountType" + OTHER_CURRENT_ASSET)));

            list.Add(new ItemCombobox(FIXED_ASSET, ftsmain.MsgManager.Localize("AccountType" + FIXED_ASSET)));
            list.Add(new ItemCombobox(OTHER_ASSET, ftsmain.MsgManager.Localize("AccountType" + OTHER_ASSET)));

            list.Add(new ItemCombobox(ACCOUNT_PAYABLE, ftsmain.MsgManager.Localize("AccountType" + ACCOUNT_PAYABLE)));
            list.Add(new ItemCombobox(LOAN, ftsmain.MsgManager.Localize("AccountType" + LOAN)));
            list.Add(new ItemCombobox(CREDIT_CARD, ftsmain.MsgManager.Localize("AccountType" + CREDIT_CARD)));
            list.Add(new ItemCombobox(OTHER_CURRENT_LIABILITY, ftsmain.MsgManager.Localize("AccountType" + OTHER_CURRENT_LIABILITY)));
            list.Add(new ItemCombobox(LONG_TERM_LIABILITY, ftsmain.MsgManager.Localize("AccountType" + LONG_TERM_LIABILITY)));

            list.Add(new ItemCombobox(EQUITY, ftsmain.MsgManager.Localize("AccountType" + EQUITY)));

            list.Add(new ItemCombobox(INCOME, ftsmain.MsgManager.Localize("AccountType" + INCOME)));
            list.Add(new ItemCombobox(OTHER_INCOME, ftsmain.MsgManager.Localize("AccountType" + OTHER_INCOME)));
            list.Add(new ItemCombobox(COGS, ftsmain.MsgManager.Localize("AccountType" + COGS)));
            list.Add(new ItemCombobox(EXPENSE, ftsmain.MsgManager.Localize("AccountType" + EXPENSE)));
            list.Add(new ItemCombobox(OTHER_EXPENSE, ftsmain.MsgManager.Localize("AccountType" + OTHER_EXPENSE)));

            list.Add(new ItemCombobox(WORK_INPROGRESS, ftsmain.MsgManager.Localize("AccountType" + WORK_INPROGRESS)));
            list.Add(new ItemCombobox(RESULT, ftsmain.MsgManager.Localize("AccountType" + RESULT)));
            list.Add(new ItemCombobox(NON_POSTING, ftsmain.MsgManager.Localize("AccountType" + NON_POSTING)));
            // Entries come back in the order they were added, and a control bound to this list
            // shows them in that same order.
            return list;
        }
    }
}
