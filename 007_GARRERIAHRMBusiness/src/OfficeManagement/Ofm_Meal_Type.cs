/*
 * Builds the two-row meal type lookup table with the same id and name layout as the meal reason
 * table, using keys such as "Ofm_Meal_Type.Type2".
 */
using GARRERIA.Base.Systems;
using System.Data;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Meal_Type
    {
        public Ofm_Meal_Type()
        {

        }
        public static string Type1 = "Type1";
        public static string Type2 = "Type2";


        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            DataTable data = new DataTable();
            data.TableName = "Ofm_Meal_Type";
            DataColumn col_id = data.Columns.Add("id", typeof(string));
            DataColumn col_name = data.Columns.Add("name", typeof(string));
            data.Rows.Add(new object[] { Type1 , garreriaMain.ResourceManager.GetLocalizedText("Ofm_Meal_Type" + "." + Type1, "Ăn ca 1") });
            data.Rows.Add(new object[] { Type2, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Meal_Type" + "." + Type2, "Ăn ca 2") });

            // Accepting changes and setting id as the primary key leaves no pending row states and
            // allows lookup by type id.
            data.AcceptChanges();
            data.PrimaryKey = new DataColumn[] { data.Columns["id"] };
            return data;
        }
    }
}
