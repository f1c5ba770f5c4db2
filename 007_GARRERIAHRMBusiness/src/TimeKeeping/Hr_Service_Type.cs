/*
 * Defines the service-type codes of the timekeeping business layer as string constants and turns
 * them into localized combobox items. Each constant's value is the same text as its field name.
 * GetServiceType pairs each code with display text looked up from the resource manager, under a
 * key made of "TIMEKEEPING_BUSINESS" followed by the code. The constants are the only state here,
 * so the method can be called any number of times and builds a fresh list on each call.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Holds only static members, so callers use the constants and GetServiceType without creating
    /// an instance.
    /// </summary>
    public class Hr_Service_Type
    {
        /// <summary>
        /// Empty instance constructor; an instance carries nothing of its own, since every field
        /// and the method are static.
        /// </summary>
        public Hr_Service_Type()
        {
        }

        /// <summary>
        /// Each value matches its field name letter for letter, so the code compared or stored
        /// elsewhere is the same text a reader sees in the source. Changing a value without
        /// renaming its field makes the two diverge, and the resource key built in GetServiceType
        /// follows the value, not the name.
        /// </summary>
        public static string AUTO_APPROVED_HR_EMPLOYEE_LEAVE = "AUTO_APPROVED_HR_EMPLOYEE_LEAVE";
        public static string CALC_AND_SEND_TIMECHECK = "CALC_AND_SEND_TIMECHECK";
        public static string TIMEKEEPING = "TIMEKEEPING";
        public static string NOTIFICATION = "NOTIFICATION";
        public static string SYNC_MCC = "SYNC_MCC";
        public static string NOTIFICATION_REPORT_EMAIL = "NOTIFICATION_REPORT_EMAIL";
        public static string NOTIFICATION_LATE_EARLY_EVERYDAY = "NOTIFICATION_LATE_EARLY_EVERYDAY";
        public static string NOTIFICATION_LATE_EARLY_FIRST_OF_WEEK = "NOTIFICATION_LATE_EARLY_FIRST_OF_WEEK";
        public static string AUTO_APPROVED_LEAVE_ABOUT = "AUTO_APPROVED_LEAVE_ABOUT";
        public static string AUTO_APPROVED_LEAVE_ABOUT_DX = "AUTO_APPROVED_LEAVE_ABOUT_DX";
        public static string AUTO_CREATE_NEW_EMPLOYEE_PER = "AUTO_CREATE_NEW_EMPLOYEE_PER";
        public static string AUTO_APPROVED_HR_PERMISSION = "AUTO_APPROVED_HR_PERMISSION";
        public static string AUTO_APPROVED_HR_TRAVEL_BUSSINESS = "AUTO_APPROVED_HR_TRAVEL_BUSSINESS";
        public static string AUTO_END_HR_TRAVEL_BUSSINESS_TIMEKEEPING = "AUTO_END_HR_TRAVEL_BUSSINESS_TIMEKEEPING";
        public static string SEND_EMAIL_CERTIFICATION = "SEND_EMAIL_CERTIFICATION";
        public static string SEND_EMAIL_HEALTH = "SEND_EMAIL_HEALTH";
        public static string SEND_EMAIL_LEAVE_PLAN = "SEND_EMAIL_LEAVE_PLAN";
        public static string GET_API_TIMEKEEPING_PGAS_DN = "GET_API_TIMEKEEPING_PGAS_DN";
        public static string AUTO_PUT_EMPLOYEE_TO_OA = "AUTO_PUT_EMPLOYEE_TO_OA";
        public static string TIMEKEEPING_CAYI = "TIMEKEEPING_CAYI";
        public static string TK_AUTO_DELETE_EMPLOYEE_NVIEC = "TK_AUTO_DELETE_EMPLOYEE_NVIEC";
        /// <summary>
        /// A new constant is not offered in the list until a matching item is added in
        /// GetServiceType; at present each of the 22 constants declared above appears there exactly
        /// once.
        /// </summary>
        public static string AUTO_PUT_ORG_AND_POSITION_TO_CAYI = "AUTO_PUT_ORG_AND_POSITION_TO_CAYI";

        /// <summary>
        /// Builds one ItemCombobox per service type, passing the code first and the localized text
        /// second. ftsmain.ResourceManager is read while building the first item, so a null ftsmain
        /// throws NullReferenceException before any list is returned.
        /// </summary>
        public static List<ItemCombobox> GetServiceType(GARRERIAMain ftsmain) {
            // The resource key joins the prefix and the code with no separator: for TIMEKEEPING
            // the key is "TIMEKEEPING_BUSINESSTIMEKEEPING", and the code itself goes to
            // GetLocalizedText as its second argument. Items keep this list's order, not the
            // declaration order, so CALC_AND_SEND_TIMECHECK comes first, while
            // AUTO_APPROVED_HR_EMPLOYEE_LEAVE, declared first, sits fourteenth. Adding, removing
            // or reordering entries here changes only what the returned list holds and its order,
            // not the constants themselves.
            return new List<ItemCombobox> {
                new ItemCombobox(Hr_Service_Type.CALC_AND_SEND_TIMECHECK, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.CALC_AND_SEND_TIMECHECK, Hr_Service_Type.CALC_AND_SEND_TIMECHECK)),
                new ItemCombobox(Hr_Service_Type.TIMEKEEPING, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.TIMEKEEPING, Hr_Service_Type.TIMEKEEPING)),
                new ItemCombobox(Hr_Service_Type.SYNC_MCC, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.SYNC_MCC, Hr_Service_Type.SYNC_MCC)),
                new ItemCombobox(Hr_Service_Type.NOTIFICATION, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.NOTIFICATION, Hr_Service_Type.NOTIFICATION)),
                new ItemCombobox(Hr_Service_Type.NOTIFICATION_REPORT_EMAIL, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.NOTIFICATION_REPORT_EMAIL, Hr_Service_Type.NOTIFICATION_REPORT_EMAIL)),
                new ItemCombobox(Hr_Service_Type.NOTIFICATION_LATE_EARLY_EVERYDAY, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.NOTIFICATION_LATE_EARLY_EVERYDAY, Hr_Service_Type.NOTIFICATION_LATE_EARLY_EVERYDAY)),
                new ItemCombobox(Hr_Service_Type.NOTIFICATION_LATE_EARLY_FIRST_OF_WEEK, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.NOTIFICATION_LATE_EARLY_FIRST_OF_WEEK, Hr_Service_Type.NOTIFICATION_LATE_EARLY_FIRST_OF_WEEK)),
                new ItemCombobox(Hr_Service_Type.AUTO_APPROVED_LEAVE_ABOUT, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.AUTO_APPROVED_LEAVE_ABOUT, Hr_Service_Type.AUTO_APPROVED_LEAVE_ABOUT)),
                new ItemCombobox(Hr_Service_Type.AUTO_APPROVED_HR_PERMISSION, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.AUTO_APPROVED_HR_PERMISSION, Hr_Service_Type.AUTO_APPROVED_HR_PERMISSION)),
                new ItemCombobox(Hr_Service_Type.AUTO_CREATE_NEW_EMPLOYEE_PER, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.AUTO_CREATE_NEW_EMPLOYEE_PER, Hr_Service_Type.AUTO_CREATE_NEW_EMPLOYEE_PER)),
                new ItemCombobox(Hr_Service_Type.AUTO_APPROVED_HR_TRAVEL_BUSSINESS, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.AUTO_APPROVED_HR_TRAVEL_BUSSINESS, Hr_Service_Type.AUTO_APPROVED_HR_TRAVEL_BUSSINESS)),
                new ItemCombobox(Hr_Service_Type.AUTO_END_HR_TRAVEL_BUSSINESS_TIMEKEEPING, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.AUTO_END_HR_TRAVEL_BUSSINESS_TIMEKEEPING, Hr_Service_Type.AUTO_END_HR_TRAVEL_BUSSINESS_TIMEKEEPING)),
                new ItemCombobox(Hr_Service_Type.AUTO_APPROVED_LEAVE_ABOUT_DX, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.AUTO_APPROVED_LEAVE_ABOUT_DX, Hr_Service_Type.AUTO_APPROVED_LEAVE_ABOUT_DX)),
                new ItemCombobox(Hr_Service_Type.AUTO_APPROVED_HR_EMPLOYEE_LEAVE, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.AUTO_APPROVED_HR_EMPLOYEE_LEAVE, Hr_Service_Type.AUTO_APPROVED_HR_EMPLOYEE_LEAVE)),
                new ItemCombobox(Hr_Service_Type.SEND_EMAIL_CERTIFICATION, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.SEND_EMAIL_CERTIFICATION, Hr_Service_Type.SEND_EMAIL_CERTIFICATION)),
                new ItemCombobox(Hr_Service_Type.SEND_EMAIL_HEALTH, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.SEND_EMAIL_HEALTH, Hr_Service_Type.SEND_EMAIL_HEALTH)),
                new ItemCombobox(Hr_Service_Type.SEND_EMAIL_LEAVE_PLAN, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.SEND_EMAIL_LEAVE_PLAN, Hr_Service_Type.SEND_EMAIL_LEAVE_PLAN)),
                new ItemCombobox(Hr_Service_Type.GET_API_TIMEKEEPING_PGAS_DN, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.GET_API_TIMEKEEPING_PGAS_DN, Hr_Service_Type.GET_API_TIMEKEEPING_PGAS_DN)),
                new ItemCombobox(Hr_Service_Type.AUTO_PUT_EMPLOYEE_TO_OA, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.AUTO_PUT_EMPLOYEE_TO_OA, Hr_Service_Type.AUTO_PUT_EMPLOYEE_TO_OA)),
                new ItemCombobox(Hr_Service_Type.TIMEKEEPING_CAYI, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.TIMEKEEPING_CAYI, Hr_Service_Type.TIMEKEEPING_CAYI)),
                new ItemCombobox(Hr_Service_Type.TK_AUTO_DELETE_EMPLOYEE_NVIEC, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.TK_AUTO_DELETE_EMPLOYEE_NVIEC, Hr_Service_Type.TK_AUTO_DELETE_EMPLOYEE_NVIEC)),
                new ItemCombobox(Hr_Service_Type.AUTO_PUT_ORG_AND_POSITION_TO_CAYI, ftsmain.ResourceManager.GetLocalizedText("TIMEKEEPING_BUSINESS" + Hr_Service_Type.AUTO_PUT_ORG_AND_POSITION_TO_CAYI, Hr_Service_Type.AUTO_PUT_ORG_AND_POSITION_TO_CAYI))
            };
        }
    }
}
