// Stand-in for the project's fork of Enterprise Library Data over Mono.Data.Sqlite:
// files of the program import this namespace; the database is the same SQLite one.
namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	public class SqlDatabase : Database
	{
		public SqlDatabase(string connectionString) : base(connectionString)
		{
		}
	}
}
