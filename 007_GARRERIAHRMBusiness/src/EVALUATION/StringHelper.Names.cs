using System.Text.RegularExpressions;

// Text steps that Evaluation_Protocol_Detail.cs calls as StringHelper.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static class StringHelper
	{
		/// <summary>The value is set: neither empty nor equal to the given empty value.</summary>
		internal static bool IsNotEmpty(string value, string emptyValue)
		{
			return !string.IsNullOrEmpty(value) && !string.Equals(value, emptyValue);
		}

		/// <summary>Appends clause to sql; each @name in clause takes the next of values, in order.</summary>
		internal static string AddString(string sql, string clause, params string[] values)
		{
			int i = 0;
			clause = Regex.Replace(clause, @"@\w+", m => i < values.Length ? values[i++] : m.Value);
			return string.Concat(sql, " ", clause);
		}
	}
}
