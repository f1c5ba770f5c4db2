/*
 * Holds twenty-two public static string codes named HR_AUTO_INFO_TYPE_01 to HR_AUTO_INFO_TYPE_22,
 * with consecutive values from HR5100 to HR5121, and builds a list of combobox items from them.
 * GetHrAutoInfoType pairs a code with text returned by MsgManager.Localize for each entry and
 * returns a new list on every call. All members are static, so no instance is needed for any of
 * this. The fields are neither const nor readonly, so the list reads their values at call time,
 * and any assignment to them elsewhere changes what later calls produce.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public class HrAutoInfoType
    {
        /// <summary>
        /// Empty constructor; every member of the class is static, so creating an instance adds
        /// nothing.
        /// </summary>
        public HrAutoInfoType()
        {
        }

        /// <summary>
        /// Values follow the suffix in step: suffix n maps to HR51 followed by n minus one as two
        /// digits. For example, _01 is HR5100, _11 is HR5110 and _22 is HR5121.
        /// </summary>
        public static string HR_AUTO_INFO_TYPE_01 = "HR5100";
        public static string HR_AUTO_INFO_TYPE_02 = "HR5101";
        public static string HR_AUTO_INFO_TYPE_03 = "HR5102";
        public static string HR_AUTO_INFO_TYPE_04 = "HR5103";
        public static string HR_AUTO_INFO_TYPE_05 = "HR5104";
        public static string HR_AUTO_INFO_TYPE_06 = "HR5105";
        public static string HR_AUTO_INFO_TYPE_07 = "HR5106";
        public static string HR_AUTO_INFO_TYPE_08 = "HR5107";
        public static string HR_AUTO_INFO_TYPE_09 = "HR5108";
        public static string HR_AUTO_INFO_TYPE_10 = "HR5109";
        public static string HR_AUTO_INFO_TYPE_11 = "HR5110";
        public static string HR_AUTO_INFO_TYPE_12 = "HR5111";
        public static string HR_AUTO_INFO_TYPE_13 = "HR5112";
        public static string HR_AUTO_INFO_TYPE_14 = "HR5113";
        public static string HR_AUTO_INFO_TYPE_15 = "HR5114";
        public static string HR_AUTO_INFO_TYPE_16 = "HR5115";
        public static string HR_AUTO_INFO_TYPE_17 = "HR5116";

        /// <summary>
        /// These five continue the same sequence from HR5117 to HR5121.
        /// </summary>
        public static string HR_AUTO_INFO_TYPE_18 = "HR5117";
        public static string HR_AUTO_INFO_TYPE_19 = "HR5118";
        public static string HR_AUTO_INFO_TYPE_20 = "HR5119";
        public static string HR_AUTO_INFO_TYPE_21 = "HR5120";
        public static string HR_AUTO_INFO_TYPE_22 = "HR5121";

        /// <summary>
        /// Returns twenty items, one for each code from _01 through _20, in declaration order; _21
        /// and _22 do not appear in the list. A new list is allocated on every call, so one caller
        /// changing the returned list does not affect what another caller receives. The ftsmain
        /// argument is used only to reach MsgManager for each item's text.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetHrAutoInfoType(GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>() {
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_01,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_01))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_02,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_02))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_03,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_03))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_04,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_04))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_05,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_05))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_06,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_06))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_07,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_07))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_08,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_08))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_09,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_09))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_10,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_10))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_11,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_11))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_12,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_12))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_13,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_13))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_14,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_14))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_15,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_15))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_16,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_16))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_17,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_17))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_18,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_18))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_19,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_19))),
                new Base.Classes.ItemCombobox(HR_AUTO_INFO_TYPE_20,ftsmain.MsgManager.Localize(string.Format("HR5100", HR_AUTO_INFO_TYPE_20))),
            };
        }
    }
}
