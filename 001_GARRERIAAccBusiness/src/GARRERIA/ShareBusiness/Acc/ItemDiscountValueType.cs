/*
 * Defines the string codes for how an item discount value is expressed and builds a localized
 * combo box list from them. It follows the same pattern as the discount type list, using its own
 * key prefix.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    public static class ItemDiscountValueType
    {
        public static string PERCENTAGE = "PERCENTAGE";
        public static string AMOUNT = "AMOUNT";
        public static string AMOUNT_TOTAL = "AMOUNT_TOTAL";
        /// <summary>
        /// The stored code differs from the field name here, so the value "QTY_SAME_ITEM" is what
        /// gets saved and localized.
        /// </summary>
        public static string QUANTITY_SAME_ITEM = "QTY_SAME_ITEM";
        public static string QUANTITY_OTHER_ITEM = "QTY_OTHER_ITEM";

        /// <summary>
        /// Labels are keyed by prefix plus code, so QUANTITY_OTHER_ITEM looks up
        /// "ITEM_DISCOUNT_VALUE_TYPE_QTY_OTHER_ITEM".
        /// </summary>
        public static List<ItemCombobox> GetItemDiscountValueTypeList(GARRERIAMain ftsmain) {
            return new List<ItemCombobox>{
                new ItemCombobox(PERCENTAGE, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_VALUE_TYPE_"+PERCENTAGE)),
                new ItemCombobox(AMOUNT, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_VALUE_TYPE_"+AMOUNT)),
                new ItemCombobox(AMOUNT_TOTAL, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_VALUE_TYPE_"+AMOUNT_TOTAL)),
                new ItemCombobox(QUANTITY_SAME_ITEM, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_VALUE_TYPE_"+QUANTITY_SAME_ITEM)),
                new ItemCombobox(QUANTITY_OTHER_ITEM, ftsmain.MsgManager.Localize("ITEM_DISCOUNT_VALUE_TYPE_"+QUANTITY_OTHER_ITEM)),
            };
        }
    }
}
