// Dm_SAP_WOR.GARRERIA.cs reads its statements as Utils.Sql.GetSQLString(table, name): for a *_GetAll name,
// every row of the table.
namespace GARRERIA.HRMBusiness.Common.SAP
{
    internal static class Utils
    {
        internal static class Sql
        {
            public static string GetSQLString(string tableName, string name) { return "SELECT * FROM " + tableName; }
        }
    }
}
