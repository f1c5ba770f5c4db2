/*
 * Builds a new DataTable of three fixed owner-type codes on each call and pairs every code with a
 * display name from the resource manager. The public static strings are both the row keys and the
 * last part of each resource path, so a stored ID can be compared with them directly.
 */
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.TR
{
    public static class Dm_Ows_Type
    {
        public static string TYPE_OF_BUSINESS = "TypeOfBusiness";
        public static string TYPE_OF_OWNER = "TypeOfOwner";
        public static string NATURE_OF_BUSINESS = "NatureOfBusiness";

        /// <summary>
        /// Each name comes from GetLocalizedText with a path built from the table name and the
        /// code, for example Dm_Ows_Type with TypeOfBusiness. The Vietnamese literal is passed as
        /// the default text.
        /// </summary>
        public static DataTable getDm_Ows_Type(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            DataTable r = new DataTable();
            r.TableName = "Dm_Ows_Type";
            //Create DataColumn
            DataColumn c_Dm_Ows_Type_ID = r.Columns.Add("Dm_Ows_Type_ID", /*Key*/typeof(string));
            // The ID column is the primary key, so adding a repeated code would throw.
            DataColumn c_Dm_Ows_Type_Name = r.Columns.Add("Dm_Ows_Type_Name", typeof(string));
            //SET TABLE PRIMARY KEY
            r.PrimaryKey = new DataColumn[] { r.Columns["Dm_Ows_Type_ID"] };
            //ADD DATA ROW
            DataRow t_Dm_Ows_Type_Row;
            //Dm_Ows_Type TYPE_OF_BUSINESS
            t_Dm_Ows_Type_Row = r.Rows.Add(new object[] { TYPE_OF_BUSINESS, garreriaMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Systems.ModuleInfo.GenModuleResPath("Dm_Ows_Type", TYPE_OF_BUSINESS), "Loại hình doanh nghiệp") });
            //Dm_Ows_Type TYPE_OF_OWNER
            t_Dm_Ows_Type_Row = r.Rows.Add(new object[] { TYPE_OF_OWNER, garreriaMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Systems.ModuleInfo.GenModuleResPath("Dm_Ows_Type", TYPE_OF_OWNER), "Nguồn gốc doanh nghiệp") });
            //Dm_Ows_Type NATURE_OF_BUSINESS
            t_Dm_Ows_Type_Row = r.Rows.Add(new object[] { NATURE_OF_BUSINESS, garreriaMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Systems.ModuleInfo.GenModuleResPath("Dm_Ows_Type", NATURE_OF_BUSINESS), "Lĩnh vực kinh doanh") });

            return r;
        }
    }
}
