// The query step that Rpt_Email_Disciplinary_Action.cs calls as Utils.StringFormat(sql, clause, values):
// the clause, its $0, $1 ... replaced by the values, appended to sql.
namespace GARRERIA.HRMBusiness.TempHtml.DisciplinaryTreatTemp
{
	internal static class Utils
	{
		internal static string StringFormat(string sql, string clause, params string[] values)
		{
			for (int i = 0; i < values.Length; i++)
				clause = clause.Replace("$" + i, values[i]);
			return string.Concat(sql, clause);
		}
	}
}
