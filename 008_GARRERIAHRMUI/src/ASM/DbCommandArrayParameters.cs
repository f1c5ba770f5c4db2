using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMUI.ASM
{
	/// <summary>
	/// The array helper the asset reports call (Rpt_As_Assets, Rpt_As_Assets_Maintenance_Plan): binds each
	/// value of a list as its own parameter (name0, name1, ...) and puts the list of their markers where the
	/// command text holds the placeholder ("{name}" unless another is given), so a key list reaches an
	/// IN (...) without its values being joined into the SQL text.
	/// </summary>
	internal static class DbCommandArrayParameters
	{
		internal static DbParameter[] AddArrayParameters<T>(this DbCommand command, string name, IEnumerable<T> values, DbType dbType, string placeholder = null)
		{
			List<DbParameter> parameters = new List<DbParameter>();
			List<string> markers = new List<string>();
			foreach (T value in values)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@" + name + parameters.Count;
				parameter.DbType = dbType;
				parameter.Value = value;
				command.Parameters.Add(parameter);
				parameters.Add(parameter);
				markers.Add(parameter.ParameterName);
			}
			command.CommandText = command.CommandText.Replace("{" + (placeholder ?? name) + "}", string.Join(", ", markers));
			return parameters.ToArray();
		}
	}
}
