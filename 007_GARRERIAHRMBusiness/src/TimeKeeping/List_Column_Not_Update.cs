/*
 * Builds combobox items for five timekeeping columns, each pairing a column key with display text
 * from the main object's resource manager. Callers can read the static keys directly or call
 * GetListColumnNotUpdate to fill a selector.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class List_Column_Not_Update
    {
        public List_Column_Not_Update() { }

        /// <summary>
        /// These keys are static but not readonly, so reassigning one changes both the item key and
        /// its lookup key for every later call.
        /// </summary>
        public static string SHIFT_ID = "SHIFT_ID";
        public static string LEAVE_REASON_ID_1 = "LEAVE_REASON_ID_1";
        public static string LEAVE_REASON_ID_2 = "LEAVE_REASON_ID_2";
        public static string LEAVE_REASON_OTHER = "LEAVE_REASON_OTHER";
        public static string WORKDAY_TYPE = "WORKDAY_TYPE";

        public static List<ItemCombobox> GetListColumnNotUpdate(GARRERIAMain garreriaMain)
        {
            // Each call builds a new list in this fixed order. Every item dereferences
            // garreriaMain, so a null argument throws.
            return new List<ItemCombobox>
            {
                new ItemCombobox(SHIFT_ID, garreriaMain.ResourceManager.GetLocalizedText($"LanguageDictionary_{SHIFT_ID}", "Ca làm việc")),
                new ItemCombobox(LEAVE_REASON_ID_1, garreriaMain.ResourceManager.GetLocalizedText($"LanguageDictionary_{LEAVE_REASON_ID_1}", "Lý do nghỉ 1")),
                new ItemCombobox(LEAVE_REASON_ID_2, garreriaMain.ResourceManager.GetLocalizedText($"LanguageDictionary_{LEAVE_REASON_ID_2}", "Lý do nghỉ 2")),
                new ItemCombobox(LEAVE_REASON_OTHER, garreriaMain.ResourceManager.GetLocalizedText($"LanguageDictionary_{LEAVE_REASON_OTHER}", "Lý do nghỉ khác")),
                new ItemCombobox(WORKDAY_TYPE, garreriaMain.ResourceManager.GetLocalizedText($"LanguageDictionary_{WORKDAY_TYPE}", "Kiểu ngày công"))
            };
        }
    }
}
