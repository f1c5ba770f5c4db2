// The statement step that Asm_Mt_Maintenance_Config.cs calls as DbCommon.SmartFormat(sql, clause, values).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class DbCommon
	{
		/// <summary>The statement followed by the clause, the values filling the clause's {0}, {1} ...</summary>
		internal static string SmartFormat(string sql, string clause, params object[] values)
		{
			return string.Concat(sql, " ", values.Length > 0 ? string.Format(clause, values) : clause);
		}
	}
}
