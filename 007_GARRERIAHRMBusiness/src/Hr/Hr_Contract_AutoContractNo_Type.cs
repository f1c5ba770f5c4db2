/*
 * Builds the combobox options for automatic contract numbering. Each public constant is both the
 * value an item stores and, prefixed with "Item.", the key passed to MsgManager.Localize to get
 * the label shown.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Contract_AutoContractNo_Type
    {
        public Hr_Contract_AutoContractNo_Type()
        {
        }
        public static String ALL = "Tất cả";
        public static String MONTH = "Tháng";
        public static String YEAR = "Năm";
        public static String DAY = "Ngày";

        /// <summary>
        /// Builds a new list on every call, ordered ALL, MONTH, YEAR, DAY. For example, MONTH
        /// yields value "Tháng" and label Localize("Item.Tháng").
        /// </summary>
        public static List<ItemCombobox> GetListItem(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> resut = new List<ItemCombobox>
            {
                new ItemCombobox(ALL, ftsmain.MsgManager.Localize(string.Format("Item.{0}", ALL))),
                new ItemCombobox(MONTH, ftsmain.MsgManager.Localize(string.Format("Item.{0}", MONTH))),
                new ItemCombobox(YEAR, ftsmain.MsgManager.Localize(string.Format("Item.{0}", YEAR))),
                new ItemCombobox(DAY, ftsmain.MsgManager.Localize(string.Format("Item.{0}", DAY))),
            };

            return resut;
        }
    }
}
