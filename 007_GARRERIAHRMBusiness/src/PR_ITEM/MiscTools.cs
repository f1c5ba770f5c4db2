// GARRERIA.Base.Systems.MiscTools.CreateReadDataSyntax (Pr_Item_Price.cs) and GARRERIA.Base.GARRERIADataResource
// (Pr_Sa_Qty_Year.cs): named in full by their only callers, written beside them.
namespace GARRERIA.Base.Systems
{
    internal static class MiscTools
    {
        /// <summary>The statement reading table's rows that meet the condition, ordered by the id column.</summary>
        internal static string CreateReadDataSyntax(string idColumn, string table, string condition)
        {
            return string.Concat("SELECT * FROM ", table, " WHERE ", condition, " ORDER BY ", idColumn);
        }
    }
}

namespace GARRERIA.Base
{
    internal static class GARRERIADataResource
    {
        /// <summary>The approval status a row takes when it is edited (STATUSAPP).</summary>
        public const string STRING_EDIT = "STRING_EDIT";
    }
}
