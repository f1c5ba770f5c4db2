// Stand-in for the project's Enterprise Library Data fork (see Database.cs): a command
// parameter made apart from its command, for callers that add it themselves
// (command.Parameters.Add(db.CreateParameter(name, type, value))).
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	public partial class Database
	{
		/// <summary>
		/// An input parameter as AddInParameter makes it: the name as the SQL writes it
		/// (BuildParameterName), the type and the value (null as DBNull).
		/// </summary>
		public DbParameter CreateParameter(string name, DbType dbType, object value)
		{
			SqliteParameter parameter = new SqliteParameter(BuildParameterName(name), dbType);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = value ?? DBNull.Value;
			return parameter;
		}
	}
}
