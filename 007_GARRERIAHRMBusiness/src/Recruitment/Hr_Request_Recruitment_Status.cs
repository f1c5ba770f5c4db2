/*
 * Defines the statuses of a recruitment request as stored text values and builds a localized list
 * of them for a combobox.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Request_Recruitment_Status
    {
        public Hr_Request_Recruitment_Status()
        {

        }

        /// <summary>
        /// Wait ends with a trailing space, and that space is part of both the stored value and its
        /// localization key.
        /// </summary>
        public static string Wait = "Đang chờ ";
        public static string OK = "Đồng ý";
        public static string NotOK = "Không đồng ý";
        public static string Cancel = "Hủy";


        /// <summary>
        /// Builds label keys in the same way as Hr_Recruitment_Status, with "system_language_label"
        /// plus the stored value, in the order Wait, OK, NotOK, Cancel.
        /// </summary>
        public static List<ItemCombobox> GetHr_Request_Recruitment_Status(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox (Wait, ftsmain.MsgManager.Localize("system_language_label" + Wait)),
                new ItemCombobox (OK, ftsmain.MsgManager.Localize("system_language_label" + OK)),
                new ItemCombobox (NotOK, ftsmain.MsgManager.Localize("system_language_label" + NotOK)),
                new ItemCombobox (Cancel, ftsmain.MsgManager.Localize("system_language_label" + Cancel))
            };
        }
    }
}
