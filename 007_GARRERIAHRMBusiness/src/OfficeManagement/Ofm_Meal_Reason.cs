/*
 * Builds a two-column lookup table of meal reason codes, pairing each id from the static fields
 * with a name from the resource manager of the passed main object. Each localization key is the
 * table name, a dot and the id, for example "Ofm_Meal_Reason.Reason3", and the Vietnamese text is
 * passed as the second argument.
 */
using GARRERIA.Base.Systems;
using System.Data;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Meal_Reason
    {
        public Ofm_Meal_Reason()
        {

        }

        /// <summary>
        /// These ids are public static fields rather than constants, so reassigning one changes
        /// both the row id and the localization key built in GetDataTable.
        /// </summary>
        public static string Reason1 = "Reason1";
        public static string Reason2 = "Reason2";
        public static string Reason3 = "Reason3";
        public static string Reason4 = "Reason4";
        public static string Reason5 = "Reason5";
        public static string Reason6 = "Reason6";


        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            DataTable data = new DataTable();
            data.TableName = "Ofm_Meal_Reason";
            DataColumn col_id = data.Columns.Add("id", typeof(string));
            DataColumn col_name = data.Columns.Add("name", typeof(string));
            data.Rows.Add(new object[] { Reason1, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Meal_Reason" + "." + Reason1, "Đang mang thai") });
            data.Rows.Add(new object[] { Reason2, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Meal_Reason" + "." + Reason2, "Thai sản từ 03 tháng trở lên") });
            data.Rows.Add(new object[] { Reason3, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Meal_Reason" + "." + Reason3, "Nuôi con nhỏ dưới 12 tháng") });
            data.Rows.Add(new object[] { Reason4, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Meal_Reason" + "." + Reason4, "Nghỉ bệnh không phép hàng ngày") });
            data.Rows.Add(new object[] { Reason5, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Meal_Reason" + "." + Reason5, "Nghỉ ốm dài hạn( nghĩ ốm dài ngày)") });
            data.Rows.Add(new object[] { Reason6, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Meal_Reason" + "." + Reason6, "Conflict lịch") });

            // The rows are marked Unchanged before the key is set, so GetChanges on the returned
            // table yields nothing. Keying on id lets callers use Rows.Find with a reason id.
            data.AcceptChanges();
            data.PrimaryKey = new DataColumn[] { data.Columns["id"] };
            return data;
        }
    }
}
