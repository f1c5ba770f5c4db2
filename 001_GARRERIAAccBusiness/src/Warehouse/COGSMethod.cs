/*
 * Holds four string codes as public static fields; nothing here defines their meaning.
 */
namespace GARRERIA.AccBusiness.Warehouse
{
    public class COGSMethod
    {
        public static string DD = "DD";
        public static string DDLN = "DDLN";
        public static string NTXT = "NTXT";
        public static string BQTT = "BQTT";
    }
}
