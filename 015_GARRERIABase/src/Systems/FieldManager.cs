/*
 * Caches column definitions read from the database, keyed by upper-cased table name plus column
 * name, and returns them as FieldInfo objects. Either constructor seeds the cache by loading one
 * table. GetFieldInfo and the indexers look up a key, load that table on a miss, and fall back to
 * fixed values when the column is still not found. Definitions are read from the main object's
 * database (or the typed database when there is no main object) if its working mode matches or it
 * is a development database; otherwise they are read from the main object's cache database.
 * ClearCache and ReloadFields empty the whole cache, and ReloadFields then reloads one table.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using App.Input;

namespace GARRERIA.Base.Systems {
	public partial class FieldManager {
		#region Fields

		/// <summary>
		/// Maps "TABLE" + separator + column to an object array holding one int and three booleans,
		/// in the order FieldInfo's constructor takes them.
		/// </summary>
		private System.Collections.Hashtable _fieldDefinitions;
		/// <summary>
		/// Used only when no main object is set, which is the case after the Database constructor.
		/// </summary>
		private Microsoft.Practices.EnterpriseLibrary.Data.Database _typedDatabase;
		private GARRERIAMainBase _garreriaMain;

		#endregion

		/// <summary>
		/// Sets the main object before loading, because FillFieldDefinitions picks its database
		/// from it.
		/// </summary>
		public FieldManager(GARRERIAMainBase ftsmain) {
			GARRERIAMain = ftsmain;
			_fieldDefinitions = new System.Collections.Hashtable();
			FillFieldDefinitions(PackedStringTable.GetText(2542));
		}

		/// <summary>
		/// With no main object, loading reads only this database, and lookup misses never write
		/// back.
		/// </summary>
		public FieldManager(Database database) {
			_typedDatabase = database;
			_fieldDefinitions = new System.Collections.Hashtable();
			FillFieldDefinitions(PackedStringTable.GetText(2542));

		}
		#region Properties
		/// <summary>
		/// Write-only; a null value makes the load use the typed database and turns off the write
		/// on a miss.
		/// </summary>
		public GARRERIAMainBase GARRERIAMain
		{
			set
			{
				this._garreriaMain = value;
			}
		}

		#endregion

		#region Intern methods

        internal void ClearCache()
        {
            // Any exception thrown by Clear is swallowed, so callers never see a failure here.
            try
            {
				_fieldDefinitions.Clear();
            }
            catch (Exception)
            {
            } 
           

        }

        /// <summary>
        /// Shorthand for the four-argument GetFieldInfo; the three-argument indexer below passes
        /// nullable as true.
        /// </summary>
        internal FieldInfo this[string tableName, string columnName, System.Data.DbType dataType, bool nullable]
        {
            get { return GetFieldInfo(tableName, columnName, dataType, nullable); }
        }

        internal FieldInfo this[string tableName, string columnName, System.Data.DbType dataType]
        {
            get { return GetFieldInfo(tableName, columnName, dataType); }
        }

        /// <summary>A text column (the form the callers use for id and name columns).</summary>
        internal FieldInfo GetFieldInfo(string tableName, string columnName)
        {
            return GetFieldInfo(tableName, columnName, System.Data.DbType.String, true);
        }

        internal FieldInfo GetFieldInfo(string tableName, string columnName, System.Data.DbType dataType)
        {
            return GetFieldInfo(tableName, columnName, dataType, true);
        }

        /// <summary>As GetFieldInfo(tableName, columnName, dataType, nullable) with nullable as 0 or 1.</summary>
        internal FieldInfo GetFieldInfo(string tableName, string columnName, System.Data.DbType dataType, int nullable)
        {
            // Any nonzero value counts as nullable, so 2 and -1 both give true.
            return GetFieldInfo(tableName, columnName, dataType, nullable != 0);
        }

        internal FieldInfo GetFieldInfo(string tableName, string columnName, System.Data.DbType dataType, bool nullable)
		{
			// Keys are stored with upper-cased table names, so "orders" and "ORDERS" find the same
			// entry; the column name is matched as given.
			tableName = tableName.ToUpper();
			string ht = string.Concat(tableName, PackedStringTable.GetText(359), columnName); 
			object[] arrFieldDefinition = (object[])_fieldDefinitions[ht]; 
			// On a miss the whole table is loaded, not just this column. A column that stays
			// absent causes a new query on every call.
			if (arrFieldDefinition == null) {
				FillFieldDefinitions(tableName);
				arrFieldDefinition = (object[])_fieldDefinitions[ht];
			}
			// Still missing after loading the table. The write below happens only with a main
			// object in the matching working mode or a development database, and only for the
			// user's group that SolutionIsEx accepts.
			if (arrFieldDefinition == null) { 
				if (_garreriaMain != null && ((int)_garreriaMain.DbMain.WorkingMode == IntConstants.GetIndex(2836) || _garreriaMain.DbMain.IsDev)) {
					if (ParameterValues.SolutionIsEx(_garreriaMain.UserInfo.UserGroupID)) {
						// Builds the command text from literal pieces. The table and column names
						// are escaped because they are spliced into the text.
						string[] strSQL = new string[IntConstants.GetIndex(2840)];
						strSQL[IntConstants.GetIndex(2844)] = PackedStringTable.GetText(1958);
						strSQL[IntConstants.GetIndex(2848)] = _garreriaMain.InsertParameterToken(PackedStringTable.GetText(2170));
						strSQL[IntConstants.GetIndex(2852)] = PackedStringTable.GetText(2183);
						strSQL[IntConstants.GetIndex(2856)] = EscapeSqlLiteral(tableName);
						strSQL[IntConstants.GetIndex(2860)] = PackedStringTable.GetText(2190);
						strSQL[IntConstants.GetIndex(2864)] = EscapeSqlLiteral(columnName);
						strSQL[IntConstants.GetIndex(2868)] = PackedStringTable.GetText(2197);
						string strCmd = string.Concat(strSQL);
						// The next id is computed before the command and bound as a parameter, not
						// concatenated into the text.
						decimal nextId = ParameterValues.CalculateNextId(PackedStringTable.GetText(2218), _garreriaMain);
						System.Data.Common.DbCommand cmd = _garreriaMain.DbMain.GetSqlStringCommand(strCmd);
						_garreriaMain.DbMain.AddInParameter(cmd, PackedStringTable.GetText(2170), (System.Data.DbType)IntConstants.GetIndex(2872), nextId);
						int result = _garreriaMain.DbMain.ExecuteNonQuery(cmd);
					}
				}
				// Keeps the caller's column name, type and nullable flag and takes every other
				// value from fixed constants.
				return new FieldInfo(columnName, dataType, IntConstants.GetIndex(2876), nullable, IntConstants.GetIndex(2880) != 0, IntConstants.GetIndex(2884) != 0, IntConstants.GetIndex(2888) != 0);
			}
            else
            {
                // The nullable flag always comes from the caller; the cached array supplies only
                // the int and the three booleans.
                return new FieldInfo(columnName, dataType, System.Convert.ToInt32(arrFieldDefinition[IntConstants.GetIndex(2892)]), nullable, System.Convert.ToBoolean(arrFieldDefinition[IntConstants.GetIndex(2896)]), System.Convert.ToBoolean(arrFieldDefinition[IntConstants.GetIndex(2900)]), System.Convert.ToBoolean(arrFieldDefinition[IntConstants.GetIndex(2904)]));
            }
		}

		/// <summary>
		/// Adds to the cache without clearing it. The caller is expected to pass the table name
		/// already upper-cased, as GetFieldInfo and ReloadFields do, so that the keys match.
		/// </summary>
		private void FillFieldDefinitions(string tableName)
		{
			Database db;
            if (_garreriaMain != null)
            {
                db = _garreriaMain.DbMain;
            }
            else
            {
                db = _typedDatabase;
            }

            // The database chosen above is read only in this working mode or for development.
            // Otherwise the cache database is read, and with no main object nothing is loaded.
            if ((int)db.WorkingMode == IntConstants.GetIndex(2908) || db.IsDev)
            {
                using (System.Data.IDataReader reader = db.ExecuteReader(db.GetSqlStringCommand(string.Concat(PackedStringTable.GetText(2237), EscapeSqlLiteral(tableName), PackedStringTable.GetText(523)))))
                {
                    while (reader.Read())
                    {
                        // Trimming removes padding around the column name, so a value like "NAME
                        // " is stored under "NAME".
                        string keyValue = ((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2445)].ToString().Trim();
                        // When a key is already present it is kept, so the first row or earlier
                        // load wins over later duplicates.
                        if (!_fieldDefinitions.Contains(string.Concat(tableName, PackedStringTable.GetText(359), keyValue)))
                        {
                            string key = string.Concat(tableName, PackedStringTable.GetText(359), keyValue);
                            // Slots are filled in the same order in which GetFieldInfo reads them
                            // back.
                            object[] definition = new object[IntConstants.GetIndex(2912)];

                            definition[IntConstants.GetIndex(2916)] = System.Convert.ToInt32(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2466)]);

                            definition[IntConstants.GetIndex(2920)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2491)]);

                            definition[IntConstants.GetIndex(2924)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2508)]);

                            definition[IntConstants.GetIndex(2928)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2531)]);

                            _fieldDefinitions.Add(key, definition);
                        }
                    }
                }
            }
            else if (_garreriaMain != null)
            {

                // Same query and row handling as above, run against the main object's cache
                // database.
                using (System.Data.IDataReader reader = _garreriaMain.SysCacheVista.ExecuteReader(_garreriaMain.SysCacheVista.GetSqlStringCommand(string.Concat(PackedStringTable.GetText(2237), EscapeSqlLiteral(tableName), PackedStringTable.GetText(523)))))
                {
                    while (reader.Read())
                    {

                        string keyValue = ((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2445)].ToString().Trim();
                        if (!_fieldDefinitions.Contains(string.Concat(tableName, PackedStringTable.GetText(359), keyValue)))
                        {
                            string key = string.Concat(tableName, PackedStringTable.GetText(359), keyValue);
                            object[] definition = new object[IntConstants.GetIndex(2932)];

                            definition[IntConstants.GetIndex(2936)] = System.Convert.ToInt32(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2466)]);

                            definition[IntConstants.GetIndex(2940)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2491)]);

                            definition[IntConstants.GetIndex(2944)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2508)]);

                            definition[IntConstants.GetIndex(2948)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2531)]);

                            _fieldDefinitions.Add(key, definition);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Unlike FillFieldDefinitions, this clears every table's entries first, so other tables
        /// are reloaded lazily on their next lookup.
        /// </summary>
        internal void ReloadFields(string tableName) {
			tableName = tableName.ToUpper();
            _fieldDefinitions.Clear();
            // Like FillFieldDefinitions, this check reads the main object's database when one is
            // set, or the typed database otherwise.
            Database db = _garreriaMain != null ? _garreriaMain.DbMain : _typedDatabase;
            // The same mode test as FillFieldDefinitions, so a reload reads from the same source
            // as the original load.
            if ((int)db.WorkingMode == IntConstants.GetIndex(2952) || db.IsDev) {
				using (System.Data.IDataReader reader = db.ExecuteReader(db.GetSqlStringCommand(string.Concat(PackedStringTable.GetText(2237), EscapeSqlLiteral(tableName), PackedStringTable.GetText(523))))) {
					while (reader.Read()) {
						string keyValue = ((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2445)].ToString().Trim();
						if (!_fieldDefinitions.Contains(string.Concat(tableName, PackedStringTable.GetText(359), keyValue))) {
							string key = string.Concat(tableName, PackedStringTable.GetText(359), keyValue);
							object[] definition = new object[IntConstants.GetIndex(2956)];

							definition[IntConstants.GetIndex(2960)] = System.Convert.ToInt32(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2466)]);

							definition[IntConstants.GetIndex(2964)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2491)]);

							definition[IntConstants.GetIndex(2968)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2508)]);

							definition[IntConstants.GetIndex(2972)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2531)]);

							_fieldDefinitions.Add(key, definition);
						}
					}
				}
			}
            else if (_garreriaMain != null)
            {
				// Cache-database branch. With no main object and a non-matching mode, the cache
				// stays empty after the clear.
				using (System.Data.IDataReader reader = _garreriaMain.SysCacheVista.ExecuteReader(_garreriaMain.SysCacheVista.GetSqlStringCommand(string.Concat(PackedStringTable.GetText(2237), EscapeSqlLiteral(tableName), PackedStringTable.GetText(523))))) {
					while (reader.Read()) {

						string keyValue = ((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2445)].ToString().Trim();
						if (!_fieldDefinitions.Contains(string.Concat(tableName, PackedStringTable.GetText(359), keyValue))) {
							string key = string.Concat(tableName, PackedStringTable.GetText(359), keyValue);
							object[] definition = new object[IntConstants.GetIndex(2976)];

							definition[IntConstants.GetIndex(2980)] = System.Convert.ToInt32(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2466)]);

							definition[IntConstants.GetIndex(2984)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2491)]);

							definition[IntConstants.GetIndex(2988)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2508)]);

							definition[IntConstants.GetIndex(2992)] = System.Convert.ToBoolean(((System.Data.IDataRecord)reader)[PackedStringTable.GetText(2531)]);

							_fieldDefinitions.Add(key, definition);
						}
					}
				}
			}
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. a'b
		/// becomes a''b. Null passes through as null.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
    }
}
