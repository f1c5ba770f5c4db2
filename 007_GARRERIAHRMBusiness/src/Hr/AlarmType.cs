/*
 * Defines short string codes for the kinds of HR alarms and builds a localized list of them for
 * selection controls.
 */
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.HR
{
    public class AlarmType
    {
        public AlarmType()
        {
        }
        /// <summary>
        /// Each code is also the key looked up under the AlarmType resource section, so changing a
        /// value changes which text is shown.
        /// </summary>
        public static string BIRTHDAY = "B";
        public static string CONTRACT = "C";
        public static string IDENTITY = "I";
        public static string HEALTH = "H";
        public static string PASSPORT = "P";
        public static string CERTIFICATION = "CE";
        public static string VISA = "V";
        public static string WORK_PERMIT = "W";

        /// <summary>
        /// Builds a new list on each call, pairing each code with its text from the main object's
        /// resource manager; the list order puts PASSPORT before HEALTH, unlike the field order.
        /// </summary>
        public static List<ItemCombobox> GetComBoList(GARRERIAMain ftsmain) {
            return new List<ItemCombobox>
            {
                new ItemCombobox(BIRTHDAY,ftsmain.ResourceManager.GetLocalizedText("AlarmType", BIRTHDAY)),
                new ItemCombobox(CONTRACT,ftsmain.ResourceManager.GetLocalizedText("AlarmType", CONTRACT)),
                new ItemCombobox(IDENTITY,ftsmain.ResourceManager.GetLocalizedText("AlarmType", IDENTITY)),
                new ItemCombobox(PASSPORT,ftsmain.ResourceManager.GetLocalizedText("AlarmType", PASSPORT)),
                new ItemCombobox(HEALTH,ftsmain.ResourceManager.GetLocalizedText("AlarmType", HEALTH)),
                new ItemCombobox(CERTIFICATION,ftsmain.ResourceManager.GetLocalizedText("AlarmType", CERTIFICATION)),
                new ItemCombobox(VISA,ftsmain.ResourceManager.GetLocalizedText("AlarmType", VISA)),
                new ItemCombobox(WORK_PERMIT,ftsmain.ResourceManager.GetLocalizedText("AlarmType", WORK_PERMIT)),                
            };
        }
    }  
}
