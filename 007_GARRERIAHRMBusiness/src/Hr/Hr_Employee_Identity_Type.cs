/*
 * Defines string codes for employee identity document kinds and turns them into combobox items
 * whose labels come from the localizer.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Identity_Type
    {
        public Hr_Employee_Identity_Type()
        {

        }

        /// <summary>
        /// Căn cước công dân
        /// </summary>
        public static string IDENTITY = "IDENTITY";

        /// <summary>
        /// Hộ chiếu
        /// </summary>
        public static string PASSPORT = "PASSPORT";

        /// <summary>
        /// Giấy phép lao động
        /// </summary>
        public static string WORK_PERMIT = "WORK_PERMIT";

        /// <summary>
        /// Builds a new list on each call, in the fixed order identity, passport, work permit. Each
        /// label key is the shared prefix plus the code, so IDENTITY is looked up as
        /// MsgHrEducationClass1IDENTITY.
        /// </summary>
        public static List<ItemCombobox> GetEducationType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(IDENTITY, ftsmain.MsgManager.Localize("MsgHrEducationClass1" + IDENTITY)),
                new ItemCombobox(PASSPORT, ftsmain.MsgManager.Localize("MsgHrEducationClass1" + PASSPORT)),
                new ItemCombobox(WORK_PERMIT, ftsmain.MsgManager.Localize("MsgHrEducationClass1" + WORK_PERMIT)),
            };
        }
    }
}
