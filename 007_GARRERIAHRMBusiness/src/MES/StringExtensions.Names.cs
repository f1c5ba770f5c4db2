// Text steps the MES classes call on a string: code.Resources_Value() (Mes_Status.cs) and
// sql.AddString(clause) (Mes_Po_Plan_Step.cs).
namespace GARRERIA.HRMBusiness.MES
{
	internal static class MesStringExtensions
	{
		/// <summary>The resource id of a status code: the code itself.</summary>
		internal static string Resources_Value(this string code)
		{
			return code;
		}

		internal static string AddString(this string sql, string clause)
		{
			return string.Concat(sql, " ", clause);
		}
	}
}
