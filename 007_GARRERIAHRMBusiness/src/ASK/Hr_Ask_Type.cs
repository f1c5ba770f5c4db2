/*
 * Builds the HR_ASK_TYPE lookup table with two rows, one for each evaluation period, keyed on
 * VALUE. Its display text comes from resource keys under the "COMPANY." prefix.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Digital;
using System.Data;

namespace GARRERIA.HRMBusiness.ASK
{
    public static class Hr_Ask_Type
    {
        /// <summary>
        /// Each string is both the stored VALUE and the suffix of its resource key, so editing it
        /// changes both.
        /// </summary>
        public static string HALF_YEAR = "6 Tháng";
        public static string WHOLE_YEAR = "1 Năm";
        public static DataTable ASK_TYPE(GARRERIAMain garreriaMain)
        {
            var values = new DataTable();
            values.TableName = "HR_ASK_TYPE";
            var value = values.Columns.Add("VALUE", typeof(string));
            var description = values.Columns.Add("DESCRIPTION", typeof(string));
            values.Rows.Add(new object[] { HALF_YEAR,
                garreriaMain.ResourceManager.GetLocalizedText("COMPANY." + HALF_YEAR, "6 Tháng") });
            values.Rows.Add(new object[] { WHOLE_YEAR,
                garreriaMain.ResourceManager.GetLocalizedText("COMPANY." + WHOLE_YEAR, "1 Năm") });
            values.AcceptChanges();
            values.PrimaryKey = new[] { values.Columns["VALUE"] };
            return values;
        }
    }
}
