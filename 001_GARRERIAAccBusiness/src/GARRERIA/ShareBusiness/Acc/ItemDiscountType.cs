/*
 * Defines the short string codes for the kinds of item discount and turns them into a localized
 * list of code and label pairs for a combo box. Each label comes from the message manager of the
 * passed GARRERIAMain, so that object must already be set up before the list is built.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    public static class ItemDiscountType
    {
        /// <summary>
        /// Each code is used both as the stored value of a combo item and as the suffix of its
        /// localization key. Changing a code therefore also changes which message is looked up.
        /// </summary>
        public static string CUSTOMER = "C";
        public static string CUSTOMER_CLASS = "CC";
        public static string ITEM = "I";
        public static string ITEM_CLASS = "IC";
        public static string CUSTOMER_ITEM = "CI";
        public static string CUSTOMER_CLASS_ITEM_CLASS = "CCIC";
        public static string CUSTOMER_CLASS_ITEM = "CCI";
        public static string CUSTOMER_ITEM_CLASS = "CIC";

        /// <summary>
        /// Builds a new list on every call, in the same order as the fields above. Each label key
        /// is the prefix plus the code, so CUSTOMER_CLASS "CC" gives "ITEM_DISCOUNT_TYPE_CC".
        /// </summary>
        public static List<ItemCombobox> GetItemDiscountTypeList(GARRERIAMain ftsmain) {
            return new List<ItemCombobox>{
                new ItemCombobox(CUSTOMER, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_TYPE_"+CUSTOMER)),
                new ItemCombobox(CUSTOMER_CLASS, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_TYPE_"+CUSTOMER_CLASS)),
                new ItemCombobox(ITEM, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_TYPE_"+ITEM)),
                new ItemCombobox(ITEM_CLASS, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_TYPE_"+ITEM_CLASS)),
                new ItemCombobox(CUSTOMER_ITEM, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_TYPE_"+CUSTOMER_ITEM)),
                new ItemCombobox(CUSTOMER_CLASS_ITEM_CLASS, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_TYPE_"+CUSTOMER_CLASS_ITEM_CLASS)),
                new ItemCombobox(CUSTOMER_CLASS_ITEM, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_TYPE_"+CUSTOMER_CLASS_ITEM)),
                new ItemCombobox(CUSTOMER_ITEM_CLASS, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_TYPE_"+CUSTOMER_ITEM_CLASS)),
            };
        }
    }
}
