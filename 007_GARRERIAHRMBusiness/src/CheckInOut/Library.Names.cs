// What Hr_Time_Checkinout_Api_Key.cs calls as Library.Global.X: the statement limited to the rows
// whose field is one of the values of a comma list (quoted, quotes doubled).
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Library
    {
        internal static class Global
        {
            internal static string Add_All_Condition_To_SqlString(string sql, string field, string values)
            {
                return Functions.AddWhereClause(sql, field + " IN " + Functions.PopulateString(values));
            }
        }
    }
}
