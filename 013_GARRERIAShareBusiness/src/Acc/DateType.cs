/*
 * Holds the four date type codes and turns them into combo box items. Each item's text comes from
 * localizing a StringTable prefix followed by the code.
 */
using System.Collections.Generic;
using System.Text;
using App.Messaging;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    public static partial class DateType
    {
        public static string DAY = "D";
        public static string MONTH = "M";
        public static string FIXED_DATE_NEXT_MONTH = "FM";
        public static string FIXED_DATE_THIS_MONTH = "FC";

        /// <summary>
        /// ftsmain is dereferenced for every item, so a null argument throws NullReferenceException
        /// before any list is returned.
        /// </summary>
        public static List<ItemCombobox> GetDateTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();

            list.Add(new ItemCombobox(DAY, ftsmain.MsgManager.Localize(StringTable.GetString(165680) + DAY)));
            list.Add(new ItemCombobox(MONTH, ftsmain.MsgManager.Localize(StringTable.GetString(165680) + MONTH)));
            // For example, this entry's text key is the prefix from 165680 followed by "FM", while
            // its stored value is just "FM".
            list.Add(new ItemCombobox(FIXED_DATE_NEXT_MONTH, ftsmain.MsgManager.Localize(StringTable.GetString(165680) + FIXED_DATE_NEXT_MONTH)));
            list.Add(new ItemCombobox(FIXED_DATE_THIS_MONTH, ftsmain.MsgManager.Localize(StringTable.GetString(165680) + FIXED_DATE_THIS_MONTH)));

            return list;
        }
    }
}
