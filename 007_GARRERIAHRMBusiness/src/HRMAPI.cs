/*
 * Converts between DataTable objects and JSON text with Newtonsoft.Json, using one static method
 * for each direction.
 */
using System.Data;
using Newtonsoft.Json;


namespace GARRERIA.HRMBusiness
{
    public class HRMAPI
    {
        public HRMAPI() { }
        public static System.Data.DataTable getDataTabel(string str)
        {
            return JsonConvert.DeserializeObject<System.Data.DataTable>(str);
        }
        public static string ConvertTableToString(System.Data.DataTable dt)
        {
            return JsonConvert.SerializeObject(dt);
        }
    }
}
