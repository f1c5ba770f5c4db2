// Stand-in for the project's fork of Enterprise Library Data over Mono.Data.Sqlite:
// the Database members the program calls, run on the local SQLite file named by the
// connection string. SQL passes through SqlDialect before it runs; DateTime values are stored
// as "yyyy-MM-dd HH:mm:ss" text and Guid values as their lower-case text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Global.Classes;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	public partial class Database
	{
		// A transaction begun through this Database (BeginTransactionOnline) or on a connection
		// it handed out; commands given no transaction on the same thread run inside the latest.
		sealed class Held
		{
			public SqliteTransaction Transaction;
			public SqliteConnection Connection;
			public int Thread;
			public bool Online;
			public bool OwnsConnection;
		}

		readonly List<Held> held = new List<Held>();
		string connectionString;

		static Database()
		{
			SqlFunctions.Register();
		}

		public Database(string connectionString)
		{
			this.connectionString = connectionString;
		}

		#region Settings

		/// <summary>Offline or Online, set by the program from its IsOffline setting.</summary>
		public WorkingMode WorkingMode { get; set; }

		public bool IsDev { get; set; }

		/// <summary>Whether the texts come from a local message table of their own; here they are in the database.</summary>
		public bool IsResourceLocal { get; set; }

		public bool IsCompression { get; set; }

		/// <summary>Address of the online server.</summary>
		public string Url { get; set; }

		/// <summary>The company (database) chosen at login.</summary>
		public string DatabaseOnline { get; set; }

		/// <summary>
		/// Whether the online server answers. The online server (SOAP, at Url) is an outside host
		/// this stand-in does not reach, so online mode is never ready.
		/// </summary>
		public bool OnlineReady()
		{
			return false;
		}

		public string GetConnectionString()
		{
			return connectionString;
		}

		public void SetConnectionString(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>
		/// The companies the login form lists: the local database, named by HRM_COMPANY.COMPANY_NAME
		/// when that table exists, else by its file name. (Online, the server would list them for the
		/// tenant.)
		/// </summary>
		public List<CompanyInfo> GetCompanyOnline(string tenantId)
		{
			using (SqliteConnection connection = Open())
			using (SqliteCommand command = new SqliteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = 'HRM_COMPANY' COLLATE NOCASE", connection))
			{
				string id = connection.DataSource, name = id;
				if (Convert.ToInt64(command.ExecuteScalar(), CultureInfo.InvariantCulture) > 0)
				{
					command.CommandText = "SELECT COMPANY_NAME FROM HRM_COMPANY LIMIT 1";
					object value = command.ExecuteScalar();
					if (value != null && !(value is DBNull) && value.ToString().Trim().Length > 0)
						name = value.ToString().Trim();
				}
				return new List<CompanyInfo> { new CompanyInfo(id, name) };
			}
		}

		#endregion

		#region Connections and transactions

		/// <summary>
		/// A new, closed connection to the database; while a transaction runs on this thread, the
		/// connection of that transaction instead (its transactions then nest in the running one).
		/// </summary>
		public DbConnection CreateConnection()
		{
			SqliteTransaction current = Current();
			return current != null ? new LocalConnection(this, current.Connection, true) : new LocalConnection(this, new SqliteConnection(connectionString), false);
		}

		SqliteConnection Open()
		{
			SqliteConnection connection = new SqliteConnection(connectionString);
			connection.Open();
			return connection;
		}

		public DbTransaction BeginTransaction(DbConnection connection)
		{
			return connection.BeginTransaction();
		}

		public void RollbackTransaction(DbTransaction transaction)
		{
			transaction.Rollback();
		}

		/// <summary>The transaction this thread's commands run in, or null.</summary>
		public DbTransaction CurrentTransaction
		{
			get { return Current(); }
		}

		/// <summary>
		/// Starts the transaction the program's online branch uses: commands then given no
		/// transaction run in it until CommitTransactionOnline. It goes on the connection of a
		/// transaction already running on this thread, else on a connection of its own.
		/// </summary>
		public void BeginTransactionOnline()
		{
			SqliteTransaction current = Current();
			SqliteConnection connection = current != null ? current.Connection : Open();
			Track(connection.BeginTransaction(), connection, true, current == null);
		}

		public void CommitTransactionOnline()
		{
			Held online = null;
			int thread = Thread.CurrentThread.ManagedThreadId;
			lock (held)
			{
				int i = held.FindLastIndex(h => h.Online && h.Thread == thread);
				if (i < 0)
					return;
				online = held[i];
				held.RemoveAt(i);
			}
			try
			{
				if (online.Transaction.Connection != null)
					online.Transaction.Commit();
			}
			finally
			{
				if (online.OwnsConnection)
					online.Connection.Dispose();
			}
		}

		internal void Track(SqliteTransaction transaction, SqliteConnection connection, bool online, bool ownsConnection)
		{
			lock (held)
				held.Add(new Held { Transaction = transaction, Connection = connection, Thread = Thread.CurrentThread.ManagedThreadId, Online = online, OwnsConnection = ownsConnection });
		}

		SqliteTransaction Current()
		{
			int thread = Thread.CurrentThread.ManagedThreadId;
			lock (held)
			{
				foreach (Held ended in held.FindAll(h => h.Transaction.Connection == null || h.Connection.State != ConnectionState.Open))
				{
					held.Remove(ended);
					if (ended.OwnsConnection)
						ended.Connection.Dispose();
				}
				Held latest = held.FindLast(h => h.Thread == thread);
				return latest == null ? null : latest.Transaction;
			}
		}

		// A command failing in an online transaction rolls the whole transaction back here; the
		// program's own rollback then finds none.
		void Abandon(SqliteTransaction transaction)
		{
			SqliteConnection connection = transaction.Connection;
			List<Held> online;
			lock (held)
			{
				online = held.FindAll(h => h.Online && h.Connection == connection);
				if (connection == null || online.Count == 0)
					return;
				held.RemoveAll(online.Contains);
			}
			transaction.Rollback();
			foreach (Held h in online)
				if (h.OwnsConnection)
					h.Connection.Dispose();
		}

		// Runs work on the command: in the given transaction, else in this thread's current one,
		// else on a connection of its own (kept open for a reader, which closes it).
		T Run<T>(DbCommand command, DbTransaction transaction, Func<SqliteCommand, T> work, bool keepOpen = false)
		{
			SqliteCommand cmd = Prepare(command);
			SqliteTransaction tran = transaction != null ? (SqliteTransaction)transaction : Current();
			if (tran != null)
			{
				Attach(cmd, tran.Connection, tran);
				try
				{
					return work(cmd);
				}
				catch
				{
					Abandon(tran);
					throw;
				}
			}
			SqliteConnection connection = Open();
			bool done = false;
			try
			{
				Attach(cmd, connection, null);
				T result = work(cmd);
				done = true;
				return result;
			}
			finally
			{
				if (!done || !keepOpen)
					connection.Dispose();
			}
		}

		static void Attach(SqliteCommand command, SqliteConnection connection, SqliteTransaction transaction)
		{
			if (command.Connection != connection)
			{
				if (command.Connection != null)
					command.Transaction = null;
				command.Connection = connection;
			}
			command.Transaction = transaction;
		}

		#endregion

		#region Commands and parameters

		public DbCommand GetSqlStringCommand(string query)
		{
			return new SqliteCommand(query);
		}

		/// <summary>The text that runs a stored procedure with the given parameters ("EXEC name @a, @b").</summary>
		public string GetSqlCommand(string procedureName, params string[] parameterNames)
		{
			return "EXEC " + procedureName + " " + string.Join(", ", parameterNames);
		}

		/// <summary>
		/// The text that reads table's columns and no row: verb, then what goes before the table
		/// (selectFrom, e.g. "Distinct * From"), then the table and a Where that matches nothing.
		/// </summary>
		public string GetSqlLoadEmptyData(string verb, string table, string selectFrom)
		{
			return verb + " " + selectFrom + " " + table + " Where 1 = 0";
		}

		/// <summary>
		/// SQLite has no stored procedures: the command holds the procedure name as its text, so
		/// running it fails with SQLite's own error.
		/// </summary>
		public DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			return new SqliteCommand(storedProcedureName);
		}

		/// <summary>The parameter name as the SQL writes it: "X" gives "@X"; "" gives "@".</summary>
		public string BuildParameterName(string name)
		{
			return name.Length > 0 && "@:$".IndexOf(name[0]) >= 0 ? name : "@" + name;
		}

		/// <summary>A column name quoted as the generated commands quote it: "X" gives "[X]".</summary>
		public string AddQuote(string name)
		{
			return "[" + name + "]";
		}

		/// <summary>A condition no row meets.</summary>
		public string AlwaysFalseCondition()
		{
			return "1 = 0";
		}

		/// <summary>A command that returns no row.</summary>
		public DbCommand AlwaysFalseCommand
		{
			get { return GetSqlStringCommand("SELECT NULL WHERE " + AlwaysFalseCondition()); }
		}

		/// <summary>The length of a GUID in text form (36).</summary>
		public int ConstGuidLength
		{
			get { return Guid.Empty.ToString().Length; }
		}

		public void AddInParameter(DbCommand command, string name, DbType dbType)
		{
			AddParameter(command, name, dbType, ParameterDirection.Input, null, DataRowVersion.Default, null);
		}

		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			AddParameter(command, name, dbType, ParameterDirection.Input, null, DataRowVersion.Default, value);
		}

		public void AddInParameter(DbCommand command, string name, DbType dbType, int size, object value)
		{
			AddInParameter(command, name, dbType, value);
			command.Parameters[command.Parameters.Count - 1].Size = size;
		}

		/// <summary>The object the callers lock on so that their loads through this database do not interleave.</summary>
		public object PlsqlSynchronizingObject { get; } = new object();

		public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
		{
			AddParameter(command, name, dbType, ParameterDirection.Output, null, DataRowVersion.Default, DBNull.Value);
			command.Parameters[command.Parameters.Count - 1].Size = size;
		}

		public void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
		{
			SqliteParameter parameter = new SqliteParameter(BuildParameterName(name), dbType);
			parameter.Direction = direction;
			parameter.SourceColumn = sourceColumn ?? string.Empty;
			parameter.SourceVersion = sourceVersion;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}

		// Translates the SQL and turns parameter values into what the database stores.
		static SqliteCommand Prepare(DbCommand command)
		{
			SqliteCommand cmd = (SqliteCommand)command;
			cmd.CommandText = SqlDialect.Translate(cmd.CommandText);
			foreach (SqliteParameter parameter in cmd.Parameters)
				Normalize(parameter);
			return cmd;
		}

		static void Normalize(SqliteParameter parameter)
		{
			object value = parameter.Value;
			DbType type = parameter.DbType;
			bool dateType = type == DbType.Date || type == DbType.DateTime || type == DbType.DateTime2 || type == DbType.DateTimeOffset;
			DateTime date;
			Guid guid;
			if (value == null)
				parameter.Value = DBNull.Value;
			else if (value is DateTime || (dateType && value is string && DateTime.TryParse((string)value, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)))
			{
				date = value is DateTime ? (DateTime)value : DateTime.Parse((string)value, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces);
				parameter.DbType = DbType.String;
				parameter.Value = SqlFunctions.FormatDate(type == DbType.Date ? date.Date : date);
			}
			else if (value is Guid)
			{
				parameter.DbType = DbType.String;
				parameter.Value = value.ToString();
			}
			else if (type == DbType.Guid && value is string)
			{
				parameter.DbType = DbType.String;
				if (Guid.TryParse((string)value, out guid))
					parameter.Value = guid.ToString();
			}
		}

		#endregion

		#region Running commands

		/// <summary>
		/// An empty statement runs nothing, as SQLite runs an empty statement: no rows, nothing
		/// changed. (The statements the code reads from its packed table are empty.)
		/// </summary>
		static bool IsEmpty(DbCommand command)
		{
			return string.IsNullOrWhiteSpace(command.CommandText);
		}

		public int ExecuteNonQuery(DbCommand command)
		{
			return ExecuteNonQuery(command, null);
		}

		public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
		{
			if (IsEmpty(command)) return 0;
			return Run(command, transaction, c => c.ExecuteNonQuery());
		}

		public object ExecuteScalar(DbCommand command)
		{
			return ExecuteScalar(command, null);
		}

		public object ExecuteScalar(DbCommand command, DbTransaction transaction)
		{
			if (IsEmpty(command)) return null;
			return Run(command, transaction, c => c.ExecuteScalar());
		}

		public IDataReader ExecuteReader(DbCommand command)
		{
			return ExecuteReader(command, null);
		}

		/// <summary>Without a transaction the reader closes its own connection when disposed.</summary>
		public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
		{
			if (IsEmpty(command)) return new DataTableReader(new DataTable());
			return Run(command, transaction, c => (IDataReader)c.ExecuteReader(c.Transaction == null ? CommandBehavior.CloseConnection : CommandBehavior.Default), true);
		}

		/// <summary>Fills the DataSet's table of that name (made if missing) with the rows.</summary>
		public void LoadDataSet(DbCommand command, DataSet dataSet, string tableName)
		{
			LoadDataSet(command, dataSet, new[] { tableName }, null);
		}

		public void LoadDataSet(DbCommand command, DataSet dataSet, string tableName, DbTransaction transaction)
		{
			LoadDataSet(command, dataSet, new[] { tableName }, transaction);
		}

		/// <summary>Fills one table per result set of the command, in order.</summary>
		public void LoadDataSet(DbCommand command, DataSet dataSet, params string[] tableNames)
		{
			LoadDataSet(command, dataSet, tableNames, null);
		}

		void LoadDataSet(DbCommand command, DataSet dataSet, string[] tableNames, DbTransaction transaction)
		{
			if (IsEmpty(command))
			{
				foreach (string name in tableNames)
					if (!dataSet.Tables.Contains(name))
						dataSet.Tables.Add(name);
				return;
			}
			Run(command, transaction, c =>
			{
				SqliteDataAdapter adapter = new SqliteDataAdapter(c);
				for (int i = 0; i < tableNames.Length; i++)
					adapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
				return adapter.Fill(dataSet);
			});
		}

		public DataTable LoadDataTable(DbCommand command)
		{
			return LoadDataTable(command, "Table", null);
		}

		public DataTable LoadDataTable(DbCommand command, string tableName)
		{
			return LoadDataTable(command, tableName, null);
		}

		/// <summary>A new table (in no DataSet) with the rows.</summary>
		public DataTable LoadDataTable(DbCommand command, string tableName, DbTransaction transaction)
		{
			DataTable table = new DataTable(tableName);
			if (!IsEmpty(command))
				Run(command, transaction, c => new SqliteDataAdapter(c).Fill(table));
			return table;
		}

		#endregion

		#region Saving a DataTable

		/// <summary>INSERT of the table's columns but the excluded ones (comma-separated).</summary>
		public DbCommand CreateInsertCommand(string tableName, DataTable table)
		{
			return CreateInsertCommand(tableName, table, null);
		}

		public DbCommand CreateInsertCommand(string tableName, DataTable table, string excludedFields)
		{
			SqliteCommand command = new SqliteCommand();
			StringBuilder names = new StringBuilder(), values = new StringBuilder();
			foreach (DataColumn column in Columns(table, excludedFields, null))
			{
				if (names.Length > 0)
				{
					names.Append(", ");
					values.Append(", ");
				}
				names.Append('[').Append(column.ColumnName).Append(']');
				values.Append(AddSourceParameter(command, column, DataRowVersion.Current));
			}
			command.CommandText = "INSERT INTO " + tableName + " (" + names + ") VALUES (" + values + ")";
			return command;
		}

		/// <summary>UPDATE of the columns but the id fields and the excluded ones, for the row whose
		/// id fields (comma-separated) have the row's original values.</summary>
		public DbCommand CreateUpdateCommand(string tableName, DataTable table, string idFields)
		{
			return CreateUpdateCommand(tableName, table, idFields, null);
		}

		public DbCommand CreateUpdateCommand(string tableName, DataTable table, string idFields, string excludedFields)
		{
			SqliteCommand command = new SqliteCommand();
			StringBuilder set = new StringBuilder();
			foreach (DataColumn column in Columns(table, excludedFields, idFields))
			{
				if (set.Length > 0)
					set.Append(", ");
				set.Append('[').Append(column.ColumnName).Append("] = ").Append(AddSourceParameter(command, column, DataRowVersion.Current));
			}
			command.CommandText = "UPDATE " + tableName + " SET " + set + " WHERE " + KeyCondition(command, table, idFields);
			return command;
		}

		/// <summary>DELETE of the row whose id fields have the row's original values.</summary>
		public DbCommand CreateDeleteCommand(string tableName, DataTable table, string idFields)
		{
			SqliteCommand command = new SqliteCommand();
			command.CommandText = "DELETE FROM " + tableName + " WHERE " + KeyCondition(command, table, idFields);
			return command;
		}

		static List<string> Names(string list)
		{
			List<string> names = new List<string>();
			foreach (string name in (list ?? string.Empty).Split(','))
				if (name.Trim().Length > 0)
					names.Add(name.Trim().ToUpperInvariant());
			return names;
		}

		static List<DataColumn> Columns(DataTable table, string excludedFields, string idFields)
		{
			List<string> skip = Names(excludedFields);
			skip.AddRange(Names(idFields));
			List<DataColumn> columns = new List<DataColumn>();
			foreach (DataColumn column in table.Columns)
				if (!skip.Contains(column.ColumnName.ToUpperInvariant()))
					columns.Add(column);
			return columns;
		}

		static string KeyCondition(SqliteCommand command, DataTable table, string idFields)
		{
			List<string> ids = Names(idFields);
			if (ids.Count == 0)
				throw new ArgumentException("No id field given for table " + table.TableName + ".", "idFields");
			StringBuilder where = new StringBuilder();
			foreach (string id in ids)
			{
				DataColumn column = table.Columns[id];
				if (column == null)
					throw new ArgumentException("Table " + table.TableName + " has no column " + id + ".", "idFields");
				if (where.Length > 0)
					where.Append(" AND ");
				where.Append('[').Append(column.ColumnName).Append("] = ").Append(AddSourceParameter(command, column, DataRowVersion.Original));
			}
			return where.ToString();
		}

		static string AddSourceParameter(SqliteCommand command, DataColumn column, DataRowVersion version)
		{
			SqliteParameter parameter = new SqliteParameter("@p" + command.Parameters.Count, TypeOf(column.DataType));
			parameter.SourceColumn = column.ColumnName;
			parameter.SourceVersion = version;
			command.Parameters.Add(parameter);
			return parameter.ParameterName;
		}

		static DbType TypeOf(Type type)
		{
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.String: return DbType.String;
				case TypeCode.DateTime: return DbType.DateTime;
				case TypeCode.Decimal: return DbType.Decimal;
				case TypeCode.Double: return DbType.Double;
				case TypeCode.Single: return DbType.Single;
				case TypeCode.Int64: return DbType.Int64;
				case TypeCode.Int32: return DbType.Int32;
				case TypeCode.Int16: return DbType.Int16;
				case TypeCode.Byte: return DbType.Byte;
				case TypeCode.Boolean: return DbType.Boolean;
				default: return type == typeof(Guid) ? DbType.Guid : type == typeof(byte[]) ? DbType.Binary : DbType.Object;
			}
		}

		public int UpdateTable(DataTable table, DbCommand insertCommand)
		{
			return Update(table, insertCommand, null, null, null, UpdateBehavior.Standard);
		}

		public int UpdateTable(DataTable table, DbCommand insertCommand, DbCommand updateCommand)
		{
			return Update(table, insertCommand, updateCommand, null, null, UpdateBehavior.Standard);
		}

		public int UpdateTable(DataTable table, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand)
		{
			return Update(table, insertCommand, updateCommand, deleteCommand, null, UpdateBehavior.Standard);
		}

		public int UpdateTable(DataTable table, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, UpdateBehavior updateBehavior)
		{
			return Update(table, insertCommand, updateCommand, deleteCommand, null, updateBehavior);
		}

		public int UpdateTable(DataTable table, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, DbTransaction transaction)
		{
			return Update(table, insertCommand, updateCommand, deleteCommand, transaction, UpdateBehavior.Standard);
		}

		public int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand = null, DbCommand deleteCommand = null)
		{
			return Update(dataSet.Tables[tableName], insertCommand, updateCommand, deleteCommand, null, UpdateBehavior.Standard);
		}

		public int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, UpdateBehavior updateBehavior)
		{
			return Update(dataSet.Tables[tableName], insertCommand, updateCommand, deleteCommand, null, updateBehavior);
		}

		public int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, DbTransaction transaction)
		{
			return Update(dataSet.Tables[tableName], insertCommand, updateCommand, deleteCommand, transaction, UpdateBehavior.Standard);
		}

		/// <summary>The batch size is not used: SQLite gets one statement per row.</summary>
		public int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, UpdateBehavior updateBehavior, int? updateBatchSize)
		{
			return Update(dataSet.Tables[tableName], insertCommand, updateCommand, deleteCommand, null, updateBehavior);
		}

		public int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, DbTransaction transaction, int? updateBatchSize)
		{
			return Update(dataSet.Tables[tableName], insertCommand, updateCommand, deleteCommand, transaction, UpdateBehavior.Standard);
		}

		// Sends the added, changed and deleted rows (in table order) through their command, with
		// the parameters taken from each row's source columns, and accepts each row written
		// (as a DataAdapter does). Returns the number of rows written.
		int Update(DataTable table, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, DbTransaction transaction, UpdateBehavior behavior)
		{
			DataRow[] rows = table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted);
			if (rows.Length == 0)
				return 0;
			foreach (DbCommand command in new[] { insertCommand, updateCommand, deleteCommand })
				if (command != null)
					command.CommandText = SqlDialect.Translate(command.CommandText);

			SqliteTransaction tran = transaction != null ? (SqliteTransaction)transaction : Current();
			SqliteConnection own = tran == null ? Open() : null;
			SqliteConnection connection = own ?? tran.Connection;
			SqliteTransaction ownTransaction = behavior == UpdateBehavior.Transactional ? connection.BeginTransaction() : null;
			if (ownTransaction != null)
				tran = ownTransaction;
			int written = 0;
			try
			{
				foreach (DataRow row in rows)
				{
					DataRowState state = row.RowState;
					SqliteCommand command = (SqliteCommand)(state == DataRowState.Added ? insertCommand : state == DataRowState.Modified ? updateCommand : deleteCommand);
					if (command == null)
						throw new InvalidOperationException("No command to save a " + state + " row of table " + table.TableName + ".");
					try
					{
						foreach (SqliteParameter parameter in command.Parameters)
						{
							if (parameter.SourceColumn.Length > 0)
							{
								DataRowVersion version = state == DataRowState.Deleted ? DataRowVersion.Original
									: row.HasVersion(parameter.SourceVersion) ? parameter.SourceVersion : DataRowVersion.Current;
								parameter.Value = row[parameter.SourceColumn, version];
							}
							Normalize(parameter);
						}
						Attach(command, connection, tran);
						command.ExecuteNonQuery();
						row.AcceptChanges();
						written++;
					}
					catch (Exception e) when (behavior == UpdateBehavior.Continue)
					{
						row.RowError = e.Message;
					}
				}
				if (ownTransaction != null)
					ownTransaction.Commit();
				return written;
			}
			catch
			{
				if (ownTransaction != null)
					ownTransaction.Rollback();
				else if (tran != null)
					Abandon(tran);
				throw;
			}
			finally
			{
				if (own != null)
					own.Dispose();
			}
		}

		#endregion
	}
}
