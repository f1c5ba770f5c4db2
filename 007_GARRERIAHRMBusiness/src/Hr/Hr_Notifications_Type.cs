/*
 * Defines the text codes of HR notification types and turns them into a list of combobox items for
 * choosing a type. Each code is a public static string field. GetNotifications_Type reads those
 * fields when it is called and pairs each code with a localized label. It adds a fixed set of
 * entries in a fixed order, then appends one seniority entry for each piece of a pipe-separated
 * system variable.
 */
#region using

using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using System;
using System.Data.SqlClient;

#endregion

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Notifications_Type
    {
        #region Định giá trị cho Notifications type
        /// <summary>
        /// Loại thông báo
        /// </summary>
        public static string CONTRACT_EXP = "HR_NOTIFICATIONS_CONTRACT_EXP";   //Thông báo hết hiệu lực hợp đồng

        /// <summary>
        /// Every code here starts with "HR_NOTIFICATIONS_". The item value built from each code is
        /// the exact text other code compares against, so changing a value changes which entries
        /// match it.
        /// </summary>
        public static string WORK_OFF = "HR_NOTIFICATIONS_WORK_OFF";   //Thông báo cho người cần duyệt trả lời

        public static string POSITION_EXP = "HR_NOTIFICATIONS_POSITION_EXP";
        public static string RETIREMENT_AGE = "HR_NOTIFICATIONS_RETIREMENT_AGE"; //Thông báo Tuổi nghỉ hưu
        public static string BIRTHDAY = "HR_NOTIFICATIONS_BIRTHDAY";
        public static string REG_LEAVE = "HR_NOTIFICATIONS_REG_LEAVE";
        public static string EMPLOYEE_LEAVE = "HR_NOTIFICATIONS_EMPLOYEE_LEAVE";
        public static string MATERNITY_LEAVE = "HR_NOTIFICATIONS_MATERNITY_LEAVE";
        /// <summary>
        /// TIME_WORK is never added by GetNotifications_Type, so it does not appear in the combobox
        /// list even though it is declared here.
        /// </summary>
        public static string TIME_WORK = "HR_NOTIFICATIONS_TIME_WORK";   //Thông báo chấm công
        public static string EXP_IDENTITY = "HR_NOTIFICATIONS_EXP_IDENTITY";   //Thông báo hết hạn CMND
        public static string EXP_PASSPORT = "HR_NOTIFICATIONS_EXP_PASSPORT";   //Thông báo hết hạn Passport
        public static string EXP_WORK_PERMIT = "HR_NOTIFICATIONS_EXP_WORK_PERMIT";   //Thông báo hết hạn thẻ thu nhap
        public static string EXP_VISA = "HR_NOTIFICATIONS_EXP_VISA";   //Thông báo hết hạn visa
        public static string EXP_PIT_REDUCTION = "HR_NOTIFICATIONS_EXP_PIT_REDUCTION";   //Thông báo hết hạn giam tru thue
        public static string CM_8_3 = "HR_NOTIFICATIONS_CM_8_3";   //Thông báo
        public static string CM_20_10 = "HR_NOTIFICATIONS_CM_20_10";   //Thông báo
        public static string REG_OT_V3 = "HR_NOTIFICATIONS_REG_OT_V3";//Thông báo làm thêm giờ.
        public static string FEEDBACK_OT_V3 = "HR_NOTIFICATIONS_FEEDBACK_OT_V3"; //Thông báo phản hồi
        public static string SEND_MAIL_SA_PAYSLIP = "HR_NOTIFICATIONS_SEND_MAIL_SA_PAYSLIP";//Thông báo gửi bảng lương qua email
        public static string CM_30_4 = "HR_NOTIFICATIONS_CM_30_4";// Thông báo kỷ niệm thống nhat đất nước
        public static string CHECK_SERVICE_STATUS = "HR_NOTIFICATIONS_CHECK_SERVICE_STATUS";// Thông báo kiểm tra hạn mức dịch vụ
        public static string NEW_EMPLOYEE = "HR_NOTIFICATIONS_NEW_EMPLOYEE";//Thông báo kiểm tra em mới vào công ty
        public static string EDIT_POSITION = "HR_NOTIFICATIONS_EDIT_POSITION";//Thông báo kiểm tra Chức danh thay đổi
        public static string EDIT_PR_ORGANIZATION = "HR_NOTIFICATIONS_EDIT_PR_ORGANIZATION";//Thông báo kiểm tra Phòng ban thay đổi
        public static string SEND_EMAIL_TIMESHEET = "HR_NOTIFICATIONS_SEND_EMAIL_TIMESHEET";//Thông báo kiểm tra bảng chấm công
        public static string SEND_EMAIL_TIMESHEET_EVERYDAY = "HR_NOTIFICATIONS_SEND_EMAIL_TIMESHEET_EVERYDAY";//Thông báo kiểm tra bảng chấm công Hàng ngày
        /// <summary>
        /// The misspelling "FISRTDAYOFWEEK" is part of the stored code, so it must be kept as it is
        /// wherever this code is matched.
        /// </summary>
        public static string SEND_EMAIL_TIMESHEET_FISRTDAYOFWEEK = "HR_NOTIFICATIONS_SEND_EMAIL_TIMESHEET_FISRTDAYOFWEEK";//Thông báo kiểm tra bảng chấm công Ngay đầu tuần
        public static string SEND_EMAIL_ACTIVE_USER_WEB = "HR_NOTIFICATIONS_SEND_EMAIL_ACTIVE_USER_WEB";//Thông báo cho user kích hoạt đăng nhập
        public static string SEND_EMAIL_ASSET_MAINTENANCE_DUE = "HR_NOTIFICATIONS_SEND_EMAIL_ASSET_MAINTENANCE_DUE";//Thông báo đến hạn bảo trì tài sản gửi hàng ngày
        /// <summary>
        /// Unlike the other fields, this is a format template with a {0} slot, not a finished code.
        /// Each token read from the system variable is put in that slot, so the token "01" gives
        /// "HR_NOTIFICATIONS_SEND_EMAIL_SENIORITY01".
        /// </summary>
        public static string SEND_EMAIL_SENIORITY = "HR_NOTIFICATIONS_SEND_EMAIL_SENIORITY{0}";
        #endregion

        #region get for combobox

        /// <summary>
        /// Lấy danh sách  loại thông báo
        /// </summary>
        /// <returns>List<ItemCombobox></returns>
        public static List<ItemCombobox> GetNotifications_Type(GARRERIAMain ftsmain)
        {

            // The order of the Add calls below is the order of the list, and it differs from the
            // order the fields are declared in. For example, CM_8_3 comes right after BIRTHDAY
            // here.
            var data = new List<ItemCombobox>();
            // Each item takes the raw code as its value. Its text comes from GetLocalizedText,
            // using a key made by putting the code into AddonHRM.ResourceFixPath, and the code
            // itself is also passed as the second argument.
            data.Add(new ItemCombobox(CONTRACT_EXP, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, CONTRACT_EXP), CONTRACT_EXP)));
            data.Add(new ItemCombobox(WORK_OFF, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, WORK_OFF), WORK_OFF)));
            data.Add(new ItemCombobox(POSITION_EXP, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, POSITION_EXP), POSITION_EXP)));
            data.Add(new ItemCombobox(RETIREMENT_AGE, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, RETIREMENT_AGE), RETIREMENT_AGE)));
            data.Add(new ItemCombobox(BIRTHDAY, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, BIRTHDAY), BIRTHDAY)));
            data.Add(new ItemCombobox(CM_8_3, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, CM_8_3), CM_8_3)));
            data.Add(new ItemCombobox(CM_20_10, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, CM_20_10), CM_20_10)));
            data.Add(new ItemCombobox(CM_30_4, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, CM_30_4), CM_30_4)));
            data.Add(new ItemCombobox(MATERNITY_LEAVE, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, MATERNITY_LEAVE), MATERNITY_LEAVE)));
            data.Add(new ItemCombobox(REG_LEAVE, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, REG_LEAVE), REG_LEAVE)));
            data.Add(new ItemCombobox(EMPLOYEE_LEAVE, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, EMPLOYEE_LEAVE), EMPLOYEE_LEAVE)));
            data.Add(new ItemCombobox(EXP_IDENTITY, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, EXP_IDENTITY), EXP_IDENTITY)));
            data.Add(new ItemCombobox(EXP_PASSPORT, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, EXP_PASSPORT), EXP_PASSPORT)));
            data.Add(new ItemCombobox(EXP_WORK_PERMIT, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, EXP_WORK_PERMIT), EXP_WORK_PERMIT)));
            data.Add(new ItemCombobox(EXP_VISA, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, EXP_VISA), EXP_VISA)));
            data.Add(new ItemCombobox(EXP_PIT_REDUCTION, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, EXP_PIT_REDUCTION), EXP_PIT_REDUCTION)));
            data.Add(new ItemCombobox(REG_OT_V3, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, REG_OT_V3), REG_OT_V3)));
            data.Add(new ItemCombobox(FEEDBACK_OT_V3, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, FEEDBACK_OT_V3), FEEDBACK_OT_V3)));
            data.Add(new ItemCombobox(SEND_MAIL_SA_PAYSLIP, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, SEND_MAIL_SA_PAYSLIP), SEND_MAIL_SA_PAYSLIP)));
            data.Add(new ItemCombobox(CHECK_SERVICE_STATUS, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, CHECK_SERVICE_STATUS), CHECK_SERVICE_STATUS)));
            data.Add(new ItemCombobox(NEW_EMPLOYEE, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, NEW_EMPLOYEE), NEW_EMPLOYEE)));
            data.Add(new ItemCombobox(EDIT_POSITION, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, EDIT_POSITION), EDIT_POSITION)));
            data.Add(new ItemCombobox(EDIT_PR_ORGANIZATION, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, EDIT_PR_ORGANIZATION), EDIT_PR_ORGANIZATION)));
            data.Add(new ItemCombobox(SEND_EMAIL_TIMESHEET, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, SEND_EMAIL_TIMESHEET), SEND_EMAIL_TIMESHEET)));
            data.Add(new ItemCombobox(SEND_EMAIL_TIMESHEET_EVERYDAY, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, SEND_EMAIL_TIMESHEET_EVERYDAY), SEND_EMAIL_TIMESHEET_EVERYDAY)));
            data.Add(new ItemCombobox(SEND_EMAIL_TIMESHEET_FISRTDAYOFWEEK, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, SEND_EMAIL_TIMESHEET_FISRTDAYOFWEEK), SEND_EMAIL_TIMESHEET_FISRTDAYOFWEEK)));
            data.Add(new ItemCombobox(SEND_EMAIL_ACTIVE_USER_WEB, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, SEND_EMAIL_ACTIVE_USER_WEB), SEND_EMAIL_ACTIVE_USER_WEB)));
            data.Add(new ItemCombobox(SEND_EMAIL_ASSET_MAINTENANCE_DUE, ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, SEND_EMAIL_ASSET_MAINTENANCE_DUE), SEND_EMAIL_ASSET_MAINTENANCE_DUE)));
            #region Add dynamic seniority = 01, 02, 03,...
            // Wraps only the dynamic part. Any exception from reading the system variable or
            // building its entries is caught and ignored, so the method still returns the 28 fixed
            // items. Entries added before a failure stay in the list.
            try
            {
                // The variable's text is split on '|', and each piece becomes one entry even
                // though the loop names it gender. A value of "01|02" yields two seniority items,
                // and consecutive pipes would yield empty pieces that are added too.
                string[] genders = ftsmain.SystemVars["HR_NOTIFICATIONS_TYPE_SENIORITY_LOCALE"].ToString().Split('|');
                foreach (string gender in genders)
                {
                    // The item value and the second argument to GetLocalizedText use the template
                    // with the token filled in. The resource key is built differently: it passes
                    // the unfilled template and the token to ResourceFixPath as two separate
                    // format arguments.
                    data.Add(new ItemCombobox(string.Format(SEND_EMAIL_SENIORITY, gender), ftsmain.ResourceManager.GetLocalizedText(string.Format(AddonHRM.ResourceFixPath, SEND_EMAIL_SENIORITY, gender), string.Format(SEND_EMAIL_SENIORITY, gender))));
                }
            }
            catch (Exception)
            {
            }
            #endregion
            // The list holds the 28 fixed entries plus one per seniority token. When the system
            // variable cannot be read, it holds only the fixed entries.
            return data;

        }
        #endregion
    }
}
