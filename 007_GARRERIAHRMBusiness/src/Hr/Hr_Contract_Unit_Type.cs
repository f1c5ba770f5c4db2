/*
 * Supplies the day, month and year unit options as combobox items. Each item's value is the
 * constant string, and its label comes from MsgManager.Localize with an "Item." prefixed key.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Contract_Unit_Type
    {
        public Hr_Contract_Unit_Type()
        {
        }
        /// <summary>
        /// These hold the same literal texts, and so resolve the same localization keys, as the
        /// matching constants in Hr_Contract_AutoContractNo_Type.
        /// </summary>
        public static String DAY = "Ngày";
        public static String MONTH = "Tháng";
        public static String YEAR = "Năm";

        public static List<ItemCombobox> GetListItem(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> resut = new List<ItemCombobox>
            {
                new ItemCombobox(DAY, ftsmain.MsgManager.Localize(string.Format("Item.{0}", DAY))),
                new ItemCombobox(MONTH, ftsmain.MsgManager.Localize(string.Format("Item.{0}", MONTH))),
                new ItemCombobox(YEAR, ftsmain.MsgManager.Localize(string.Format("Item.{0}", YEAR))),
            };

            return resut;
        }
    }
}
