// Query and number steps the mail templates call as Funtion.AddFilter (Rpt_Emai_Ofm_Meal_Customer.cs),
// Mu.Divide / Mu.ArrayAdd (Rpt_Planning_Fee.cs) and sql.ReplaceVariable / sql.AppendWhere
// (Rpt_Email_Hr_Candidates_Interview_Schedule.cs).
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static class Funtion
	{
		/// <summary>sql with the condition added after keyword; a second WHERE condition is joined with AND.</summary>
		internal static string AddFilter(string sql, string keyword, string condition)
		{
			bool hasKeyword = sql.IndexOf(" " + keyword + " ", System.StringComparison.OrdinalIgnoreCase) >= 0;
			return string.Concat(sql, hasKeyword ? " AND " : " " + keyword + " ", condition);
		}
	}

	internal static class Mu
	{
		/// <summary>first / second; a zero divisor gives zero.</summary>
		internal static decimal Divide(decimal first, decimal second)
		{
			return second == decimal.Zero ? decimal.Zero : first / second;
		}

		/// <summary>count empty slots for the template variables.</summary>
		internal static string[] ArrayAdd(int count)
		{
			return new string[count];
		}
	}

	internal static class SqlTextExtensions
	{
		internal static string ReplaceVariable(this string sql, string token, string value)
		{
			return sql.Replace(token, value);
		}

		/// <summary>sql with the condition after WHERE, or after AND when sql has a WHERE already.</summary>
		internal static string AppendWhere(this string sql, string condition)
		{
			bool hasWhere = sql.IndexOf(" WHERE ", System.StringComparison.OrdinalIgnoreCase) >= 0;
			return string.Concat(sql, hasWhere ? " AND " : " WHERE ", condition);
		}
	}
}
