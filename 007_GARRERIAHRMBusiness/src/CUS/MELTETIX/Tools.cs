// Steps MELTETIX_Dm_Flight_Infomation.cs calls as Tools.X to add its stored condition.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    internal static class Tools
    {
        /// <summary>The two values differ (a condition is set).</summary>
        internal static bool CompareTwoObject(object first, object second)
        {
            return !object.Equals(first ?? string.Empty, second ?? string.Empty);
        }

        /// <summary>The query, the always-true WHERE and the condition after it.</summary>
        internal static string AddCondition(string sql, string where, string condition)
        {
            return string.Concat(sql, where, " ", condition);
        }
    }
}
