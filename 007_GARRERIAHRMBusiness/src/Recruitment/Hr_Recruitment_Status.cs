/*
 * Defines the recruitment round statuses as stored text values and builds a localized list of them
 * for a combobox.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Recruitment_Status
    {
        public Hr_Recruitment_Status()
        {
        }

        /// <summary>
        /// These strings are the values stored in the database. Cancel is also matched literally in
        /// the SQL of Hr_Recruitment_Round_Sec_User, so renaming it would break that filter.
        /// </summary>
        public static string Plan = "Lên kế hoạch";
        public static string Recevied_Apply = "Nhận hồ sơ";
        public static string InProgress = "Đang thực hiện";
        public static string Finish = "Hoàn thành";
        public static string Cancel = "Hủy";

        /// <summary>
        /// Each label key is "system_language_label" followed by the stored value. For example,
        /// Finish is looked up as that prefix plus the Finish string. The list keeps the order from
        /// Plan to Cancel.
        /// </summary>
        public static List<ItemCombobox> GetResultStatus(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
                {
                    new ItemCombobox(Plan, ftsmain.MsgManager.Localize("system_language_label" + Plan)),
                    new ItemCombobox(Recevied_Apply, ftsmain.MsgManager.Localize("system_language_label" + Recevied_Apply)),
                    new ItemCombobox(InProgress, ftsmain.MsgManager.Localize("system_language_label" + InProgress)),
                    new ItemCombobox(Finish, ftsmain.MsgManager.Localize("system_language_label" + Finish)),
                    new ItemCombobox(Cancel, ftsmain.MsgManager.Localize("system_language_label" + Cancel)),
                };
        }
    }
}
