/*
 * Defines the string codes for timekeeping notification types and builds localized lists that pair
 * each code with a display text. Both builder methods take the application's main object and look
 * up one text per code through its resource manager. The two lists hold the same eleven codes in
 * the same order, so a new type has to be added as a constant and to both methods.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Notifications_Type_Timekeeping
    {
        /// <summary>
        /// Each constant's value equals its name. The value is both the code carried by a list item
        /// and the suffix of its resource key. The fields are static but not readonly, so assigning
        /// one changes the code used by every later call of both builders.
        /// </summary>
        public static string IS_LATE_IN = "IS_LATE_IN";
        public static string IS_EARLY_OUT = "IS_EARLY_OUT";
        public static string FORGET = "FORGET";
        public static string NO_CHECK = "NO_CHECK";
        public static string PRERENT_SA = "PRERENT_SA";
        public static string PRERENT_PM = "PRERENT_PM";
        public static string MISSING_SA = "MISSING_SA";
        public static string MISSING_PM = "MISSING_PM";
        public static string CHECK_OUT_AM = "CHECK_OUT_AM";
        public static string CHECK_OUT_PM = "CHECK_OUT_PM";
        /// <summary>
        /// ALL is declared here but is not among the items either builder returns.
        /// </summary>
        public static string ALL = "ALL";
        public static string TIMEKEEPING_EVERYDAY = "TIMEKEEPING_EVERYDAY";
        /// <summary>
        /// Returns one ItemCombobox per code, with the code first and the localized text second.
        /// The resource key is the class name, a dot and the code, so FORGET is looked up as
        /// "Hr_Notifications_Type_Timekeeping.FORGET", and the code itself is passed as the second
        /// argument of GetLocalizedText. A new list is built on each call, so changing one returned
        /// list does not affect another.
        /// </summary>
        public static List<ItemCombobox> GetNotifications_Type(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(IS_LATE_IN, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + IS_LATE_IN, IS_LATE_IN)),
                new ItemCombobox(IS_EARLY_OUT, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + IS_EARLY_OUT, IS_EARLY_OUT)),
                new ItemCombobox(FORGET, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + FORGET, FORGET)),
                new ItemCombobox(NO_CHECK, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + NO_CHECK, NO_CHECK)),
                new ItemCombobox(PRERENT_SA, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + PRERENT_SA, PRERENT_SA)),
                new ItemCombobox(PRERENT_PM, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + PRERENT_PM, PRERENT_PM)),
                new ItemCombobox(MISSING_SA, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + MISSING_SA, MISSING_SA)),
                new ItemCombobox(MISSING_PM, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + MISSING_PM, MISSING_PM)),
                new ItemCombobox(CHECK_OUT_AM, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + CHECK_OUT_AM, CHECK_OUT_AM)),
                new ItemCombobox(CHECK_OUT_PM, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + CHECK_OUT_PM, CHECK_OUT_PM)),
                new ItemCombobox(TIMEKEEPING_EVERYDAY, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + TIMEKEEPING_EVERYDAY, TIMEKEEPING_EVERYDAY))
            };
        }
        /// <summary>
        /// Builds the same eleven code and text pairs as ObjectInfo objects instead of ItemCombobox
        /// items, with identical keys and order. ftsmain must not be null, since its
        /// ResourceManager is read for every entry.
        /// </summary>
        public static List<ObjectInfo> GetNotifications_Type_Object(GARRERIAMain ftsmain)
        {
            return new List<ObjectInfo>()
            {
                new ObjectInfo(IS_LATE_IN, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + IS_LATE_IN, IS_LATE_IN)),
                new ObjectInfo(IS_EARLY_OUT, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + IS_EARLY_OUT, IS_EARLY_OUT)),
                new ObjectInfo(FORGET, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + FORGET, FORGET)),
                new ObjectInfo(NO_CHECK, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + NO_CHECK, NO_CHECK)),
                new ObjectInfo(PRERENT_SA, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + PRERENT_SA, PRERENT_SA)),
                new ObjectInfo(PRERENT_PM, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + PRERENT_PM, PRERENT_PM)),
                new ObjectInfo(MISSING_SA, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + MISSING_SA, MISSING_SA)),
                new ObjectInfo(MISSING_PM, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + MISSING_PM, MISSING_PM)),
                new ObjectInfo(CHECK_OUT_AM, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + CHECK_OUT_AM, CHECK_OUT_AM)),
                new ObjectInfo(CHECK_OUT_PM, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + CHECK_OUT_PM, CHECK_OUT_PM)),
                new ObjectInfo(TIMEKEEPING_EVERYDAY, ftsmain.ResourceManager.GetLocalizedText("Hr_Notifications_Type_Timekeeping." + TIMEKEEPING_EVERYDAY, TIMEKEEPING_EVERYDAY))
            };
        }
    }
}
