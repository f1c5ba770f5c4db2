// The view statement that As_Asset_Rq_Detail.cs fills slot by slot (ArgenConst.X) and joins:
// StringHelper.GetString(statementName) and StringHelper.BuildSql(slots).
namespace GARRERIA.HRMBusiness.ASM
{
	internal static class StringHelper
	{
		/// <summary>The empty slots of a view statement (select list, table, key column, key value, order).</summary>
		internal static string[] GetString(string statementName)
		{
			return new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
		}

		/// <summary>SELECT select-list FROM table [WHERE key = value] [ORDER BY order].</summary>
		internal static string BuildSql(string[] slots)
		{
			string sql = string.Concat("SELECT ", slots[ArgenConst.SELECTFIELD], " FROM ", slots[ArgenConst.TABLENAME]);
			if (!string.IsNullOrEmpty(slots[ArgenConst.CONDITTION_VIEW]))
				sql = string.Concat(sql, " WHERE ", slots[ArgenConst.CONDITTION_VIEW], " = ", slots[ArgenConst.VALUE_VIEW]);
			if (!string.IsNullOrEmpty(slots[ArgenConst.ORDER_VIEW]))
				sql = string.Concat(sql, " ORDER BY ", slots[ArgenConst.ORDER_VIEW]);
			return sql;
		}
	}
}
