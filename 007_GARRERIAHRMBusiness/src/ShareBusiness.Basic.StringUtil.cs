// The condition steps that Hr_Candidates_Position.cs calls as GARRERIA.ShareBusiness.Basic.StringUtil.X.
namespace GARRERIA.ShareBusiness.Basic
{
    internal static class StringUtil
    {
        public static string AddWhereAnd(string sql, string condition)
        {
            return string.Concat(sql, " AND ", condition);
        }

        public static string AddWhereOr(string sql, string condition)
        {
            return string.Concat(sql, " OR ", condition);
        }
    }
}
