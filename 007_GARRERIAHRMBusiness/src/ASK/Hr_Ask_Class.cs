/*
 * Builds an in-memory lookup table of competency classes in which each row pairs a fixed code with
 * display text from the resource manager. The resource key is "COMPETENCY." plus the code, and the
 * literal passed beside it is handed to GetLocalizedText as a second argument. The table is named
 * HR_ASK_CLASS, is keyed on VALUE, and its five rows are committed before it is returned.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Digital;
using System.Data;

namespace GARRERIA.HRMBusiness.ASK
{
    public static class Hr_Ask_Class
    {
        /// <summary>
        /// These fields are public and not readonly, so reassigning one changes both the stored
        /// code and the resource key built from it.
        /// </summary>
        public static string COMPETENCY_CORE = "Core";
        public static string COMPETENCY_MANAGEMENT = "Management";
        public static string COMPETENCY_LEADER = "Leader";
        public static string COMPETENCY_CAPACITY = "Capactity";
        public static string COMPETENCY_SKILL = "Skill";
        public static DataTable ASK_CLASS(GARRERIAMain garreriaMain)
        {
            var values = new DataTable();
            values.TableName = "HR_ASK_CLASS";
            var value = values.Columns.Add("VALUE", typeof(string));
            var description = values.Columns.Add("DESCRIPTION", typeof(string));
            values.Rows.Add(new object[] { COMPETENCY_CORE,
                garreriaMain.ResourceManager.GetLocalizedText("COMPETENCY." + COMPETENCY_CORE, "Core") });
            values.Rows.Add(new object[] { COMPETENCY_MANAGEMENT,
                garreriaMain.ResourceManager.GetLocalizedText("COMPETENCY." + COMPETENCY_MANAGEMENT, "Management") });
            values.Rows.Add(new object[] { COMPETENCY_LEADER,
                garreriaMain.ResourceManager.GetLocalizedText("COMPETENCY." + COMPETENCY_LEADER, "Leader") });
            values.Rows.Add(new object[] { COMPETENCY_CAPACITY,
                garreriaMain.ResourceManager.GetLocalizedText("COMPETENCY." + COMPETENCY_CAPACITY, "Capactity") });
            values.Rows.Add(new object[] { COMPETENCY_SKILL,
                garreriaMain.ResourceManager.GetLocalizedText("COMPETENCY." + COMPETENCY_SKILL, "Skill") });
            // Marks the added rows Unchanged, so code that checks row state does not see them as
            // pending inserts.
            values.AcceptChanges();
            // The key is set after the rows exist, so the five codes must stay distinct or setting
            // it throws; the key lets callers use Rows.Find with a code.
            values.PrimaryKey = new[] { values.Columns["VALUE"] };
            return values;
        }
    }
}
