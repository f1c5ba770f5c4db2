/*
 * Defines the timekeeping notification type codes and builds localized lists of them for selection
 * controls. Both builders take the main application object and resolve each label through its
 * ResourceManager, using the core module prefix, a dot and the code itself as the key. A code's
 * value therefore doubles as the tail of its resource key. One builder returns ItemCombobox
 * entries and the other returns ObjectInfo entries, and the codes they share appear in the same
 * order in both.
 */
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    public class Hr_Notifications_Type_Timekeeping_Base
    {
        public Hr_Notifications_Type_Timekeeping_Base()
        {
        }


        /// <summary>
        /// Returns thirteen entries in a fixed order: eleven attendance-related codes followed by
        /// two email codes. Each label comes from the key made of the core prefix, "." and the
        /// code, so IS_LATE_IN is looked up under the core prefix followed by ".IS_LATE_IN". A new
        /// list is built on every call, so one caller's changes to its list do not reach other
        /// callers.
        /// </summary>
        public static List<ItemCombobox> GetNotifications_Type(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> item = new List<ItemCombobox>();
            item.Add(new ItemCombobox(IS_LATE_IN, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + IS_LATE_IN, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(IS_EARLY_OUT, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + IS_EARLY_OUT, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(FORGET, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + FORGET, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(NO_CHECK, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + NO_CHECK, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(PRERENT_SA, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + PRERENT_SA, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(PRERENT_PM, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + PRERENT_PM, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(MISSING_SA, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + MISSING_SA, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(MISSING_PM, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + MISSING_PM, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(CHECK_OUT_AM, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + CHECK_OUT_AM, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(CHECK_OUT_PM, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + CHECK_OUT_PM, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(TIMEKEEPING_EVERYDAY, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + TIMEKEEPING_EVERYDAY, LanguageExtension.UNICODE_ENCODING)));
            // The two email codes appear only in this combobox list, because the ObjectInfo
            // builder below stops at TIMEKEEPING_EVERYDAY.
            item.Add(new ItemCombobox(SEND_EMAIL_ACTIVE_USER_WEB, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + SEND_EMAIL_ACTIVE_USER_WEB, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ItemCombobox(SEND_EMAIL_REPORT, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + SEND_EMAIL_REPORT, LanguageExtension.UNICODE_ENCODING)));
            return item;
        }

        /// <summary>
        /// Builds the same labels as ObjectInfo entries but returns eleven items ending at
        /// TIMEKEEPING_EVERYDAY, so a change to a shared code or to the order has to be made in
        /// both builders to keep the two lists aligned.
        /// </summary>
        public static List<ObjectInfo> GetNotifications_Type_Object(GARRERIAMain ftsmain)
        {
            List<ObjectInfo> item = new List<ObjectInfo>();
            item.Add(new ObjectInfo(IS_LATE_IN, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + IS_LATE_IN, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(IS_EARLY_OUT, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + IS_EARLY_OUT, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(FORGET, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + FORGET, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(NO_CHECK, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + NO_CHECK, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(PRERENT_SA, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + PRERENT_SA, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(PRERENT_PM, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + PRERENT_PM, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(MISSING_SA, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + MISSING_SA, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(MISSING_PM, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + MISSING_PM, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(CHECK_OUT_AM, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + CHECK_OUT_AM, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(CHECK_OUT_PM, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + CHECK_OUT_PM, LanguageExtension.UNICODE_ENCODING)));
            item.Add(new ObjectInfo(TIMEKEEPING_EVERYDAY, ftsmain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + "." + TIMEKEEPING_EVERYDAY, LanguageExtension.UNICODE_ENCODING)));
            return item;
        }
        /// <summary>
        /// These fields are static but not readonly, and both builders read them on every call, so
        /// reassigning one elsewhere changes both the stored code and the resource key used for its
        /// label. Their initializers run before the first static member of the class is used, so
        /// declaring them below the methods does not affect the lists.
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
        public static string ALL = "ALL";
        public static string TIMEKEEPING_EVERYDAY = "TIMEKEEPING_EVERYDAY";
        public static string SEND_EMAIL_ACTIVE_USER_WEB = "SEND_EMAIL_ACTIVE_USER_WEB";
        public static string SEND_EMAIL_REPORT = "SEND_EMAIL_REPORT";
    }
}
