namespace GARRERIA.HRMBusiness.Kaizen
{
    /// <summary>The text steps the Kaizen classes call on their SQL text.</summary>
    internal static class KaizenStringExtensions
    {
        /// <summary>The condition, made of its pieces, added with AND.</summary>
        public static string And(this string sql, params string[] parts) { return sql + " AND " + string.Concat(parts); }
    }
}
