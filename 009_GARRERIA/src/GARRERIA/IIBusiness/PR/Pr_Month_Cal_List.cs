/*
 * Builds the twelve month choices as code and localized label pairs for list controls. Each label
 * comes from the message manager under the key "MsgResource" plus the month code. The two methods
 * yield the same pairs in the same order, January first, and differ only in the item type they
 * wrap them in.
 */
using GARRERIA.Base.Classes;
using System.Collections.Generic;

namespace GARRERIA.IIBusiness.PR
{
    public class Pr_Month_Cal_List
    {
        public Pr_Month_Cal_List() { }

        /// <summary>
        /// Month codes run as two-digit strings one above the calendar month, so January is "02"
        /// and Dec is "13". The fields are static but not readonly, so any assignment changes both
        /// the stored code and the resource key used by later calls.
        /// </summary>
        public static string January = "02";
        public static string February = "03";
        public static string March = "04";
        public static string April = "05";
        public static string May = "06";
        public static string June = "07";
        public static string July = "08";
        public static string August = "09";
        public static string September = "10";
        public static string October = "11";
        public static string November = "12";
        public static string Dec = "13";

        /// <summary>
        /// Returns a new list on each call, so callers may reorder or trim it freely. For January
        /// the key looked up is "MsgResource02", and that string also becomes the item's value. A
        /// null ftsmain or MsgManager throws at the first entry.
        /// </summary>
        public static List<ItemCombobox> GetMonthCalList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(January, ftsmain.MsgManager.Localize("MsgResource" + January)),
                new ItemCombobox(February, ftsmain.MsgManager.Localize("MsgResource" + February)),
                new ItemCombobox(March, ftsmain.MsgManager.Localize("MsgResource" + March)),
                new ItemCombobox(April, ftsmain.MsgManager.Localize("MsgResource" + April)),
                new ItemCombobox(May, ftsmain.MsgManager.Localize("MsgResource" + May)),
                new ItemCombobox(June, ftsmain.MsgManager.Localize("MsgResource" + June)),
                new ItemCombobox(July, ftsmain.MsgManager.Localize("MsgResource" + July)),
                new ItemCombobox(August, ftsmain.MsgManager.Localize("MsgResource" + August)),
                new ItemCombobox(September, ftsmain.MsgManager.Localize("MsgResource" + September)),
                new ItemCombobox(October, ftsmain.MsgManager.Localize("MsgResource" + October)),
                new ItemCombobox(November, ftsmain.MsgManager.Localize("MsgResource" + November)),
                new ItemCombobox(Dec, ftsmain.MsgManager.Localize("MsgResource" + Dec))
            };
        }

        /// <summary>
        /// Mirrors GetMonthCalList entry for entry with ObjectInfo items, so a change to one
        /// method's codes or order should be matched in the other.
        /// </summary>
        public static List<ObjectInfo> GetMonthCalListObjectInfos(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ObjectInfo>
            {
                new ObjectInfo(January, ftsmain.MsgManager.Localize("MsgResource" + January)),
                new ObjectInfo(February, ftsmain.MsgManager.Localize("MsgResource" + February)),
                new ObjectInfo(March, ftsmain.MsgManager.Localize("MsgResource" + March)),
                new ObjectInfo(April, ftsmain.MsgManager.Localize("MsgResource" + April)),
                new ObjectInfo(May, ftsmain.MsgManager.Localize("MsgResource" + May)),
                new ObjectInfo(June, ftsmain.MsgManager.Localize("MsgResource" + June)),
                new ObjectInfo(July, ftsmain.MsgManager.Localize("MsgResource" + July)),
                new ObjectInfo(August, ftsmain.MsgManager.Localize("MsgResource" + August)),
                new ObjectInfo(September, ftsmain.MsgManager.Localize("MsgResource" + September)),
                new ObjectInfo(October, ftsmain.MsgManager.Localize("MsgResource" + October)),
                new ObjectInfo(November, ftsmain.MsgManager.Localize("MsgResource" + November)),
                new ObjectInfo(Dec, ftsmain.MsgManager.Localize("MsgResource" + Dec))

            };
        }
    }
}
