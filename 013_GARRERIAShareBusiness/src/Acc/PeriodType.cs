/*
 * Lists the five reporting period codes, from DAY to YEAR, and exposes them as combobox items with
 * localized captions.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Acc
{
    public class PeriodType
    {
        public PeriodType() { }

        public static string DAY = "DAY";
        public static string WEEK = "WEEK";
        public static string MONTH = "MONTH";
        public static string QUARTER = "QUARTER";
        public static string YEAR = "YEAR";

        /// <summary>
        /// A new list is built on every call, so a caller may change its copy without affecting
        /// others.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetPeriodList(GARRERIAMain ftsmain)
        {
            List<Base.Classes.ItemCombobox> ret = new List<Base.Classes.ItemCombobox>();

            // The order is fixed from shortest period to longest. Each caption key joins
            // "PeriodType." with the code, so MONTH reads its text from "PeriodType.MONTH", and
            // the code stays the item value.
            ret.Add(new Base.Classes.ItemCombobox(PeriodType.DAY,  ftsmain.MsgManager.Localize(string.Concat("PeriodType.", PeriodType.DAY))));
            ret.Add(new Base.Classes.ItemCombobox(PeriodType.WEEK, ftsmain.MsgManager.Localize(string.Concat("PeriodType.", PeriodType.WEEK))));
            ret.Add(new Base.Classes.ItemCombobox(PeriodType.MONTH,ftsmain.MsgManager.Localize(string.Concat("PeriodType.", PeriodType.MONTH))));
            ret.Add(new Base.Classes.ItemCombobox(PeriodType.QUARTER, ftsmain.MsgManager.Localize(string.Concat("PeriodType.", PeriodType.QUARTER))));
            ret.Add(new Base.Classes.ItemCombobox(PeriodType.YEAR, ftsmain.MsgManager.Localize(string.Concat("PeriodType.", PeriodType.YEAR))));

            return ret;
        }
       
    }
}
