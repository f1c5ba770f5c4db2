/*
 * Builds a lookup table of the twelve training months. Each row pairs a fixed code string with a
 * localized display title. The static T1–T12 fields supply both the stored code and the suffix of
 * the resource key, so changing one field changes both.
 */
using System.Data;

namespace GARRERIA.HRMBusiness.Training
{
    public class Training_Month
    {
        /// <summary>
        /// These twelve fields are public and not readonly. Reassigning one at runtime changes the
        /// codes and resource keys that later calls to GetTraining_Month produce.
        /// </summary>
        public static string T1 = "Tháng 01";
        public static string T2 = "Tháng 02";
        public static string T3 = "Tháng 03";
        public static string T4 = "Tháng 04";
        public static string T5 = "Tháng 05";
        public static string T6 = "Tháng 06";
        public static string T7 = "Tháng 07";
        public static string T8 = "Tháng 08";
        public static string T9 = "Tháng 09";
        public static string T10 = "Tháng 10";
        public static string T11 = "Tháng 11";
        public static string T12 = "Tháng 12";


        /// <summary>
        /// Returns a new table on every call, with rows in month order 1 to 12. ftsmain is
        /// dereferenced once per row for its ResourceManager, so it must not be null.
        /// </summary>
        public static DataTable GetTraining_Month(Base.Systems.GARRERIAMain ftsmain)
        {
            DataTable results = new DataTable("Training_Month"); 
            DataColumn Code = results.Columns.Add("Code", typeof(string));
            DataColumn Title = results.Columns.Add("Title", typeof(string));
            // Code is the primary key. Rows.Add throws a ConstraintException if two of the T
            // fields hold the same string, for example after one is reassigned to match another.
            results.PrimaryKey = new DataColumn[] { results.Columns["Code"] };

            // ánh xạ giá trị
            results.Rows.Add(new object[] { T1, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T1, "Month 1") });
            // Each title is looked up under "Training_Month_" followed by the month's code, for
            // example "Training_Month_" + T2. An English label such as "Month 2" is passed as the
            // second argument.
            results.Rows.Add(new object[] { T2, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T2, "Month 2") });
            results.Rows.Add(new object[] { T3, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T3, "Month 3") });
            results.Rows.Add(new object[] { T4, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T4, "Month 4") });
            results.Rows.Add(new object[] { T5, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T5, "Month 5") });
            results.Rows.Add(new object[] { T6, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T6, "Month 6") });
            results.Rows.Add(new object[] { T7, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T7, "Month 7") });
            results.Rows.Add(new object[] { T8, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T8, "Month 8") });
            results.Rows.Add(new object[] { T9, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T9, "Month 9") });
            results.Rows.Add(new object[] { T10, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T10, "Month 10") });
            results.Rows.Add(new object[] { T11, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T11, "Month 11") });
            results.Rows.Add(new object[] { T12, ftsmain.ResourceManager.GetLocalizedText("Training_Month_" + T12, "Month 12") });
            return results;
        }
    }
}
