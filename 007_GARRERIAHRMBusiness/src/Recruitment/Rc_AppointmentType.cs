/*
 * Defines the appointment type codes and turns them into combobox items whose text is the
 * localized form of each code.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Rc_AppointmentType
    {
        public static string REG = "REG";
        public static string APPOINT = "APPOINT";
        public static string RESULT = "RESULTS";

        /// <summary>
        /// Builds a new list on each call, in the order REG, APPOINT, RESULT; RESULT's code is
        /// RESULTS, which is also its localization key.
        /// </summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetRc_AppointmentType(GARRERIAMain ftsmain)
        {
            return new List<GARRERIA.Base.Classes.ItemCombobox>()
            {
                new GARRERIA.Base.Classes.ItemCombobox(REG,ftsmain.MsgManager.Localize(REG)),
                new GARRERIA.Base.Classes.ItemCombobox(APPOINT,ftsmain.MsgManager.Localize(APPOINT)),
                new GARRERIA.Base.Classes.ItemCombobox(RESULT,ftsmain.MsgManager.Localize(RESULT))
            };
        }
    }
}
