// Stand-in for the project's fork of Enterprise Library Data over Mono.Data.Sqlite:
// the connection Database.CreateConnection hands out. It is a SQLite connection that tells its
// Database about the transactions begun on it, so the Database's own commands issued meanwhile
// (without a transaction argument) run inside that transaction, on that one connection.
// A connection handed out while a transaction runs shares that transaction's connection: opening
// and closing it leave the shared connection as it is.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	internal sealed class LocalConnection : DbConnection
	{
		readonly Database database;
		readonly SqliteConnection connection;
		readonly bool shared;

		internal LocalConnection(Database database, SqliteConnection connection, bool shared)
		{
			this.database = database;
			this.connection = connection;
			this.shared = shared;
		}

		public override string ConnectionString
		{
			get { return connection.ConnectionString; }
			set { connection.ConnectionString = value; }
		}

		public override string Database
		{
			get { return connection.Database; }
		}

		public override string DataSource
		{
			get { return connection.DataSource; }
		}

		public override string ServerVersion
		{
			get { return connection.ServerVersion; }
		}

		public override ConnectionState State
		{
			get { return connection.State; }
		}

		public override void Open()
		{
			if (!shared || connection.State != ConnectionState.Open)
				connection.Open();
		}

		public override void Close()
		{
			if (!shared)
				connection.Close();
		}

		public override void ChangeDatabase(string databaseName)
		{
			connection.ChangeDatabase(databaseName);
		}

		// SQLite has one isolation level; the level asked for (Snapshot, ...) is not passed on.
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			SqliteTransaction transaction = connection.BeginTransaction();
			database.Track(transaction, connection, false, false);
			return transaction;
		}

		protected override DbCommand CreateDbCommand()
		{
			return connection.CreateCommand();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && !shared)
				connection.Dispose();
			base.Dispose(disposing);
		}
	}
}
