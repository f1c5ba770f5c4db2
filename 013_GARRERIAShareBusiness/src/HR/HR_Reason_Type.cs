/*
 * Defines fixed string codes for HR reason types and units of measure, and builds lists of
 * code/label pairs from them. Each builder makes a new list on every call and pairs each code with
 * a label from ftsmain.ResourceManager. The label key is a class prefix plus the code, looked up
 * in a section named for that group. Items come back in a fixed order, and nothing is kept between
 * calls except the static code fields. The two register builders return the same seven leading
 * reason codes, one as labelled items and one as bare strings.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Holds the unit codes. Each code's value equals its field name, so one string serves as both
    /// the stored item value and the suffix of its resource key.
    /// </summary>
    public class Hr_Unit_Reason_Type
    {
        public Hr_Unit_Reason_Type()
        {

        }
        /// <summary>
        /// These values are read each time a list is built. Changing one changes both the stored
        /// value and the resource key used for its label.
        /// </summary>
        public static string MONTH = "MONTH";
        public static string DAY = "DAY";
        public static string HOURS_STOPPAGE = "HOURS_STOPPAGE";
        public static string HOURS_SUB_STOPPAGE = "HOURS_SUB_STOPPAGE";
        public static string HOURS_NOT_STOPPAGE = "HOURS_NOT_STOPPAGE";

        /// <summary>
        /// Returns four items: MONTH, DAY, HOURS_STOPPAGE and HOURS_NOT_STOPPAGE.
        /// HOURS_SUB_STOPPAGE is not in this list. For example, MONTH gets its label from key
        /// "Hr_Unit_Reason_Type_MONTH" in section "Enum_Hr_Unit_Reason". ftsmain and its
        /// ResourceManager must be non-null, since every item dereferences them.
        /// </summary>
        public static List<ItemCombobox> GetHrUnitReasonType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> l = new List<ItemCombobox>();
            l.Add(new ItemCombobox(MONTH, ftsmain.ResourceManager.GetLocalizedText("Hr_Unit_Reason_Type_" + MONTH, "Enum_Hr_Unit_Reason")));
            l.Add(new ItemCombobox(DAY, ftsmain.ResourceManager.GetLocalizedText("Hr_Unit_Reason_Type_" + DAY, "Enum_Hr_Unit_Reason")));
            l.Add(new ItemCombobox(HOURS_STOPPAGE, ftsmain.ResourceManager.GetLocalizedText("Hr_Unit_Reason_Type_" + HOURS_STOPPAGE, "Enum_Hr_Unit_Reason")));
            l.Add(new ItemCombobox(HOURS_NOT_STOPPAGE, ftsmain.ResourceManager.GetLocalizedText("Hr_Unit_Reason_Type_" + HOURS_NOT_STOPPAGE, "Enum_Hr_Unit_Reason")));
            return l;
        }

        /// <summary>
        /// Returns only the hour-based units, three items. Unlike the full list, it includes
        /// HOURS_SUB_STOPPAGE, placed between HOURS_STOPPAGE and HOURS_NOT_STOPPAGE.
        /// </summary>
        public static List<ItemCombobox> GetHrUnitReasonType_Hours(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> l = new List<ItemCombobox>();

            l.Add(new ItemCombobox(HOURS_STOPPAGE, ftsmain.ResourceManager.GetLocalizedText("Hr_Unit_Reason_Type_" + HOURS_STOPPAGE, "Enum_Hr_Unit_Reason")));
            l.Add(new ItemCombobox(HOURS_SUB_STOPPAGE, ftsmain.ResourceManager.GetLocalizedText("Hr_Unit_Reason_Type_" + HOURS_SUB_STOPPAGE, "Enum_Hr_Unit_Reason")));
            l.Add(new ItemCombobox(HOURS_NOT_STOPPAGE, ftsmain.ResourceManager.GetLocalizedText("Hr_Unit_Reason_Type_" + HOURS_NOT_STOPPAGE, "Enum_Hr_Unit_Reason")));
            return l;
        }

    }

    public partial class Hr_Reason_Type
    {
        /// <summary>
        /// Holds the reason codes and the two unit-of-measure codes. Every lookup in this class
        /// uses the section name "Enum_Hr_REason" with exactly that casing.
        /// </summary>
        public Hr_Reason_Type()
        {

        }
        public static string Leave_Has_Salary = "Leave_Has_Salary";
        public static string Leave_Not_Salary = "Leave_Not_Salary";
        public static string Leave_Minus_Salary = "Leave_Minus_Salary";
        public static string Work_Outside = "Work_Outside";
        public static string Is_Priority = "Is_Priority";
        public static string Is_Notice = "Is_Notice";
        public static string Is_Work = "Is_Work";
        public static string Is_After_Hours = "Is_After_Hours";
        public static string Is_Before = "Is_Before";
        public static string Is_Forget = "Is_Forget";
        public static string Is_Come = "Is_Come";
        public static string Is_Check_Odd = "Is_Check_Odd";
        public static string Is_Unknow = "Is_Unknow";
        public static string Is_Weekend = "Is_Weekend";
        public static string Is_Holiday = "Is_Holiday";
        public static string BY_HOUR = "BY_HOUR";
        public static string BY_SESSION = "BY_SESSION";

        /// <summary>
        /// Returns all fifteen reason codes, from Leave_Has_Salary through Is_Holiday. BY_HOUR and
        /// BY_SESSION are left out because GetUnitMeasurement lists them. For example, Is_Holiday
        /// is labelled from key "Hr_Reason_Type_Is_Holiday".
        /// </summary>
        public static List<ItemCombobox> GetHrReasonType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> l = new List<ItemCombobox>();
            l.Add(new ItemCombobox(Leave_Has_Salary, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Leave_Has_Salary, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Leave_Not_Salary, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Leave_Not_Salary, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Leave_Minus_Salary, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Leave_Minus_Salary, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Work_Outside, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Work_Outside, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Priority, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Priority, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Notice, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Notice, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Work, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Work, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_After_Hours, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_After_Hours, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Before, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Before, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Forget, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Forget, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Come, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Come, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Check_Odd, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Check_Odd, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Unknow, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Unknow, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Weekend, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Weekend, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Holiday, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Holiday, "Enum_Hr_REason")));
            return l;
        }

        /// <summary>
        /// Returns the first seven codes of GetHrReasonType, in the same order and with the same
        /// labels, ending at Is_Work. GetList_String_Reason_Regiter returns the same seven codes as
        /// plain strings, so adding or removing a code here means changing that method to match.
        /// </summary>
        public static List<ItemCombobox> GetListReason_Type_Regiter(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> l = new List<ItemCombobox>();
            l.Add(new ItemCombobox(Leave_Has_Salary, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Leave_Has_Salary, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Leave_Not_Salary, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Leave_Not_Salary, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Leave_Minus_Salary, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Leave_Minus_Salary, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Work_Outside, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Work_Outside, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Priority, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Priority, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Notice, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Notice, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(Is_Work, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + Is_Work, "Enum_Hr_REason")));
            return l;
        }

        /// <summary>
        /// The first item has an empty value and the label "ItemNone" from section "Common", so a
        /// combo box can show that no unit is chosen. The empty string therefore stands for no
        /// unit, and the list always has three items.
        /// </summary>
        public static List<ItemCombobox> GetUnitMeasurement(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> l = new List<ItemCombobox>();
            l.Add(new ItemCombobox("", ftsmain.ResourceManager.GetLocalizedText("ItemNone", "Common")));
            l.Add(new ItemCombobox(BY_HOUR, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + BY_HOUR, "Enum_Hr_REason")));
            l.Add(new ItemCombobox(BY_SESSION, ftsmain.ResourceManager.GetLocalizedText("Hr_Reason_Type_" + BY_SESSION, "Enum_Hr_REason")));
            return l;
        }

        /// <summary>
        /// Returns the seven register codes with no resource lookup, in the same order as
        /// GetListReason_Type_Regiter.
        /// </summary>
        public static List<string> GetList_String_Reason_Regiter(GARRERIAMain ftsmain)
        {
            List<string> l = new List<string>();
            l.Add(Leave_Has_Salary);
            l.Add(Leave_Not_Salary);
            l.Add(Leave_Minus_Salary);
            l.Add(Work_Outside);
            l.Add(Is_Priority);
            l.Add(Is_Notice);
            l.Add(Is_Work);
            return l;
        }

    }
}
