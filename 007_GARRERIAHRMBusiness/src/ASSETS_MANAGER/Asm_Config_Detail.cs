/*
 * Builds an in-memory lookup table of four asset configuration categories, each stored as a code
 * string with its localized label.
 */
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Config_Detail
    {
        public Asm_Config_Detail()
        {
        }
        public static string MATERIAL = "Material";
        public static string JOB = "Job";
        public static string EXPENSE = "Expense";
        public static string POSITION = "Workplace";
        public static DataTable Get_Asm_Config_Detail(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "ASM_CONFIG_COLLECTION";
            // The ID column holds the category constants, and the column named ASM_DEPRECIATION
            // holds the localized label for each one.
            DataColumn colASM_CONFIG_COLLECTION_ID = dt.Columns.Add("ASM_CONFIG_COLLECTION_ID", typeof(string));
            DataColumn ColASM_DEPRECIATION = dt.Columns.Add("ASM_DEPRECIATION", typeof(string));
            dt.Rows.Add(new object[] { MATERIAL, ftsmain.ResourceManager.GetLocalizedText(MATERIAL, "Chất liệu") });
            dt.Rows.Add(new object[] { JOB, ftsmain.ResourceManager.GetLocalizedText(JOB, "Chuyên ngành") });
            dt.Rows.Add(new object[] { EXPENSE, ftsmain.ResourceManager.GetLocalizedText(EXPENSE, "Nguồn chi") });
            dt.Rows.Add(new object[] { POSITION, ftsmain.ResourceManager.GetLocalizedText(POSITION, "Vị Trí") });
            // AcceptChanges marks the four rows Unchanged. Without it they stay Added, and a later
            // GetChanges or save would treat them as new rows.
            dt.AcceptChanges();
            // The key is set after the rows are added. The four distinct codes meet its uniqueness
            // rule, callers can look rows up with Rows.Find by code, and adding a duplicate code
            // afterwards throws.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ASM_CONFIG_COLLECTION_ID"] };
            return dt;
        }
    }
}
