// Sc_Class.cs and Sc_Room.cs add a WHERE/ORDER BY tail to their SELECT text with SQLHelper.FilterCommand.
namespace GARRERIA.HRMBusiness.School
{
    internal static class SQLHelper
    {
        public static string FilterCommand(string sql, string filter) { return sql + filter; }
    }
}
