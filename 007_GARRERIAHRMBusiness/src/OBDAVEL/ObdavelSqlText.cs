// SQL text steps that OBDAVELDatasets.cs calls as FTSSQLTools.X and GARRERIA.Base.SqlBuilder.X.
namespace GARRERIA.HRMBusiness.OBDAVEL
{
    internal static class FTSSQLTools
    {
        /// <summary>sql with the joining text and the tail added after it.</summary>
        internal static string StringAppendTail(string sql, string joiner, string tail)
        {
            return string.Concat(sql, joiner, tail);
        }
    }
}

namespace GARRERIA.Base
{
    internal static partial class SqlBuilder
    {
        /// <summary>The WHERE condition of a lookup of table: the filter, or one that holds for every row when there is none.</summary>
        internal static string GetEmptyWhere(string table, string filter)
        {
            return string.IsNullOrEmpty(filter) ? "1 = 1" : filter;
        }
    }
}
