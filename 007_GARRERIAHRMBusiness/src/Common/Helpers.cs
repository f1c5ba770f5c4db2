using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>
    /// The small text, row and number steps that BI_Data's summary queries are written with.
    /// </summary>
    internal static partial class Helpers
    {
        internal static class CommandHolder
        {
            internal static readonly DbCommand Default = null;
        }

        internal static class TextJoiner
        {
            internal static string Join(string text, string part) { return string.Concat(text, part); }
        }

        internal static class StringJoiner
        {
            internal static string Join(string[] parts) { return string.Concat(parts); }
        }

        internal static class StringArrayFactory
        {
            internal static string[] Create(int length) { return new string[length]; }
        }

        internal static class SqlClauseBuilder
        {
            internal static string Build(string sql, string before, string value, string after) { return string.Concat(sql, before, value, after); }
        }

        internal static class SqlFilterAppender
        {
            internal static string Append(string sql, string clause, string value) { return string.Concat(sql, clause, value); }
        }

        internal static class DataRowCast
        {
            internal static DataRow ToDataRow(object item) { return (DataRow)item; }
        }

        internal static class StringEquality2
        {
            internal static bool AreEqual(string a, string b) { return string.Equals(a, b); }
        }

        internal static class DecimalAddition
        {
            internal static decimal Add(decimal a, decimal b) { return a + b; }
        }

        internal static class DecimalRatio
        {
            internal static decimal Divide(decimal a, decimal b) { return a / b; }
        }

        internal static class DecimalRounder
        {
            internal static decimal Apply(decimal value, decimal factor) { return value * factor; }
        }
    }
}
