using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// SQL helpers the HRM business classes (007) call on the main object.
	/// </summary>
	public partial class GARRERIAMain
	{
		/// <summary>
		/// Puts the parameter marker of this database in place of each "?name" in the statement
		/// ("Year=?m_year_select" gives "Year=@m_year_select").
		/// </summary>
		internal string BraceTableFields(string sql, params string[] names)
		{
			foreach (string name in names)
				sql = sql.Replace("?" + name, BuildParameterName(name));
			return sql;
		}
	}
}
