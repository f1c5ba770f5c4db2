using GARRERIA.Base.Classes;
using System.Collections.Generic;

namespace GARRERIA.IIBusiness.PR
{
    public class Pr_Month_Cal_List
    {
        public Pr_Month_Cal_List() { }

        /// <summary>
        /// Month codes run from "02" for January to "13" for Dec, one code per month. Each code is
        /// both the value stored for the month and the suffix of its resource key, so changing a
        /// code also changes which display name is looked up.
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
        /// Builds a new list on every call, in calendar order from January to Dec. Each name is
        /// looked up at call time, so it follows the current language. For example, January gets
        /// the key "MsgResource02".
        /// </summary>
        public static List<ItemCombobox> GetMonthCalList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(January, ftsmain.MsgManager.msg("MsgResource" + January)),
                new ItemCombobox(February, ftsmain.MsgManager.msg("MsgResource" + February)),
                new ItemCombobox(March, ftsmain.MsgManager.msg("MsgResource" + March)),
                new ItemCombobox(April, ftsmain.MsgManager.msg("MsgResource" + April)),
                new ItemCombobox(May, ftsmain.MsgManager.msg("MsgResource" + May)),
                new ItemCombobox(June, ftsmain.MsgManager.msg("MsgResource" + June)),
                new ItemCombobox(July, ftsmain.MsgManager.msg("MsgResource" + July)),
                new ItemCombobox(August, ftsmain.MsgManager.msg("MsgResource" + August)),
                new ItemCombobox(September, ftsmain.MsgManager.msg("MsgResource" + September)),
                new ItemCombobox(October, ftsmain.MsgManager.msg("MsgResource" + October)),
                new ItemCombobox(November, ftsmain.MsgManager.msg("MsgResource" + November)),
                new ItemCombobox(Dec, ftsmain.MsgManager.msg("MsgResource" + Dec))
            };
        }

        /// <summary>
        /// Gives the same twelve code and name pairs in the same order as GetMonthCalList, as
        /// ObjectInfo items. If a month is added or changed in one method, change the other to
        /// match.
        /// </summary>
        public static List<ObjectInfo> GetMonthCalListObjectInfos(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ObjectInfo>
            {
                new ObjectInfo(January, ftsmain.MsgManager.msg("MsgResource" + January)),
                new ObjectInfo(February, ftsmain.MsgManager.msg("MsgResource" + February)),
                new ObjectInfo(March, ftsmain.MsgManager.msg("MsgResource" + March)),
                new ObjectInfo(April, ftsmain.MsgManager.msg("MsgResource" + April)),
                new ObjectInfo(May, ftsmain.MsgManager.msg("MsgResource" + May)),
                new ObjectInfo(June, ftsmain.MsgManager.msg("MsgResource" + June)),
                new ObjectInfo(July, ftsmain.MsgManager.msg("MsgResource" + July)),
                new ObjectInfo(August, ftsmain.MsgManager.msg("MsgResource" + August)),
                new ObjectInfo(September, ftsmain.MsgManager.msg("MsgResource" + September)),
                new ObjectInfo(October, ftsmain.MsgManager.msg("MsgResource" + October)),
                new ObjectInfo(November, ftsmain.MsgManager.msg("MsgResource" + November)),
                new ObjectInfo(Dec, ftsmain.MsgManager.msg("MsgResource" + Dec))

            };
        }
    }
}
