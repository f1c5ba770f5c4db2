/*
 * Checks JSON-loaded tables against the SQL Server schema of the table with the same name, and
 * diffs JSON rows against an existing DataSet by primary key. Both CompareJsonWithTableSchema
 * overloads fetch column metadata (ColumnName, DataType, MaxLength) through a stored procedure on
 * ftsmain.DbMain. They map each DataType through GetDbTypeToCsharpType and test cell values with
 * TryConvertTo, adding one Schema_Error per problem instead of stopping.
 * CompareJsonDataWithDataSet sets a single-column primary key on both sides and emits INSERT,
 * UPDATE and DELETE DataChange entries. Bad data becomes list entries, while missing map keys,
 * tables or columns throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using System.Globalization;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.Base.Utilities
{
    /// <summary>
    /// Utility for Json Data
    /// </summary>
    public static class JsonDataSetUtil
    {
        /// <summary>
        /// Use in Json save
        /// List Columns that exists in source but not exist in Schema
        /// Inform User
        /// </summary>
        /// <param name="jsonDataSet"></param>
        /// <returns></returns>
        public static void CompareJsonWithTableSchema(GARRERIAMain ftsmain, DataSet jsonDataSet, out List<Schema_Error> ListColumnJsonMissing)
        {
            // The out list is created before any query, so the caller gets an empty list, not
            // null, when nothing is found; errors from every table of the set accumulate in this
            // one list.
            ListColumnJsonMissing = new List<Schema_Error>();

            // One map is built per call and shared by all tables; its keys are lowercase, which is
            // why every lookup below trims and lowercases the schema DataType first.
            var dbTypeToCsharpType = GetDbTypeToCsharpType();

            // Each JSON table is validated on its own against the schema of the database table
            // whose name equals its TableName.
            foreach (DataTable sourceTable in jsonDataSet.Tables)
            {
                var strSQL = "SP_GET_SQL_SERVER_TABLE_DETAILS";
                // The procedure name is sent as the command, with the table name passed as the
                // CommandName parameter; the returned rows are read below through their
                // ColumnName, DataType and MaxLength fields.
                var cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
                ftsmain.DbMain.AddInParameter(cmd, "CommandName", DbType.AnsiString, sourceTable.TableName.ToString());
                // One schema query runs per JSON table; a null result or zero rows skips the table
                // without any entry, so a table name unknown to the database produces no errors at
                // all.
                var table = ftsmain.DbMain.LoadDataTable(cmd, "Table"); //SQL TABLE SCHEMA


                if (table != null)
                {
                    if (table.Rows.Count > 0)
                    {
                        // The loop is driven by the schema, not by the JSON: each database column
                        // is checked once, and JSON columns that the schema lacks are never
                        // reported.
                        foreach (DataRow row in table.Rows)
                        {
                            //Column Properties
                            var columnProperties = row;
                            // typeof(object) marks a column absent from the JSON; it stays so
                            // after check 1 reports the column, and checks 2 and 4 then skip it.
                            // The map lookup for check 2 still runs for every schema row, and a
                            // DataType that is not a map key, such as xml or uniqueidentifier,
                            // makes the indexer throw KeyNotFoundException and ends the whole
                            // call.
                            Type sourcetableColumnType = typeof(object);

                            //Comparaison begin
                            //1)Check if json table column exists in Sql table schema
                            if (sourceTable.Columns.IndexOf(columnProperties["ColumnName"].ToString().Trim()) < 0)
                                ListColumnJsonMissing.Add(new Schema_Error()
                                {
                                    Table = sourceTable.TableName,
                                    ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                    DataType = columnProperties["DataType"].ToString().Trim(),
                                    ErrorType = "Column in json not exist in target table."
                                });
                            else
                                sourcetableColumnType = sourceTable.Columns[columnProperties["ColumnName"].ToString().Trim()].DataType;

                            //2)Check if json contains value of bad type
                            if (dbTypeToCsharpType[columnProperties["DataType"].ToString().Trim().ToLower()] != typeof(object))
                            {
                                //Check original column Type
                                if (sourcetableColumnType != typeof(object))
                                {
                                    // Values are tested only when the JSON column's own type
                                    // differs from the mapped type: a JSON string column against
                                    // an int target is tested cell by cell, an int column against
                                    // int is not.
                                    if (dbTypeToCsharpType[columnProperties["DataType"].ToString().Trim().ToLower()] != sourcetableColumnType)
                                    {
                                        // A one-row table is reported without a RowNumber, while
                                        // the loop below numbers rows; with zero rows the loop
                                        // runs no times and nothing is added.
                                        if (sourceTable.Rows.Count == 1)
                                        {
                                            // Example: a cell holding "abc" checked against an int
                                            // target makes Convert.ChangeType throw
                                            // FormatException, so aux is null and an error is
                                            // added; "42" converts to 42 and passes.
                                            var aux = TryConvertTo(sourceTable.Rows[0][columnProperties["ColumnName"].ToString().Trim()], dbTypeToCsharpType[columnProperties["DataType"].ToString().Trim().ToLower()]);
                                            if (aux == null)
                                            {
                                                // A null cell also gives null from TryConvertTo when
                                                // the target is a value type, so nulls are excluded
                                                // here and this check never reports nullability.
                                                if (!sourceTable.Rows[0].IsNull(columnProperties["ColumnName"].ToString().Trim()))
                                                    ListColumnJsonMissing.Add(new Schema_Error()
                                                    {
                                                        Table = sourceTable.TableName,
                                                        ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                                        DataType = columnProperties["DataType"].ToString().Trim(),
                                                        ErrorType = "Cannot convert to Json type."
                                                    });
                                            }

                                        }
                                        else
                                        {
                                            // Numbering is 1-based and counts every row, flagged
                                            // or not: a failure in the third row is reported as
                                            // RowNumber 3.
                                            int rowNumber = 1;
                                            foreach (DataRow row1 in sourceTable.Rows)
                                            {
                                                var aux = TryConvertTo(row1[columnProperties["ColumnName"].ToString().Trim()], dbTypeToCsharpType[columnProperties["DataType"].ToString().Trim().ToLower()]);
                                                if (aux == null)
                                                {
                                                    if (!row1.IsNull(columnProperties["ColumnName"].ToString().Trim()))
                                                        ListColumnJsonMissing.Add(new Schema_Error()
                                                        {
                                                            Table = sourceTable.TableName,
                                                            ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                                            DataType = columnProperties["DataType"].ToString().Trim(),
                                                            ErrorType = "Cannot convert to Json type.",
                                                            RowNumber = rowNumber
                                                        });

                                                }
                                                rowNumber += 1;

                                            }
                                        }

                                    }
                                }
                            }
                            //3)Check if contains invalid Size
                            if (columnProperties["DataType"].ToString().Trim() == "varchar")
                            {
                                // Check 3 applies only when the trimmed schema type is exactly
                                // "varchar", compared case-sensitively unlike the map lookups.
                                // Index is taken before the Where filter, so it is the 1-based
                                // position in the whole table: with MaxLength 5 and "abcdef" in
                                // the second row, Index is 2. Null cells are skipped, and a DBNull
                                // MaxLength makes Convert.ToInt32 throw InvalidCastException.
                                var rowsInvalidsLengs = sourceTable.AsEnumerable().Select((row1, i) => new
                                {
                                    row1,
                                    Index = i + 1

                                }).Where(x => !x.row1.IsNull(columnProperties["ColumnName"].ToString().Trim()) && x.row1[columnProperties["ColumnName"].ToString().Trim()].ToString().Length > Convert.ToInt32(columnProperties["MaxLength"]));
                                // The query is deferred, so Any and the foreach each run the
                                // filter over all rows again; one entry is added per over-long
                                // cell.
                                if (rowsInvalidsLengs.Any())
                                {
                                    foreach (var item in rowsInvalidsLengs)
                                    {
                                        ListColumnJsonMissing.Add(new Schema_Error()
                                        {
                                            Table = sourceTable.TableName,
                                            ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                            DataType = columnProperties["DataType"].ToString().Trim(),
                                            ErrorType = "Value exceed Column Size.",
                                            RowNumber = item.Index

                                        });
                                    }
                                }
                            }

                            //4)Check if Value <= Get the type and size
                            if (sourcetableColumnType != typeof(object))
                            {
                                // Check 4 runs for any JSON column of type string, whatever the
                                // schema type, so a too-long varchar value is reported both here
                                // and by check 3, with different messages.
                                if (Type.GetTypeCode(sourcetableColumnType) == TypeCode.String)
                                {
                                    if (columnProperties["MaxLength"] != DBNull.Value)
                                    {
                                        // A DBNull MaxLength, or one of 1 or less, skips this
                                        // check for the column.
                                        if (Convert.ToInt32(columnProperties["MaxLength"]) > 1)
                                        {
                                            // Here the Where runs before the Select, so Index
                                            // counts only the offending rows, from 0: if the third
                                            // and seventh rows are too long they carry RowNumber 0
                                            // and 1. Null cells become an empty string through
                                            // ToString and so never exceed the length.
                                            var invalidLengthCond = sourceTable.AsEnumerable().Where(x => x[columnProperties["ColumnName"].ToString().Trim()].ToString().Length > Convert.ToInt32(columnProperties["MaxLength"])).Select((row1, i) => new
                                            {
                                                row1,
                                                Index = i

                                            });
                                            if (invalidLengthCond.Any())
                                            {
                                                foreach (var item in invalidLengthCond)
                                                {
                                                    ListColumnJsonMissing.Add(new Schema_Error()
                                                    {
                                                        Table = sourceTable.TableName,
                                                        ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                                        DataType = columnProperties["DataType"].ToString().Trim(),
                                                        ErrorType = "Column Lenght not met.",
                                                        RowNumber = item.Index

                                                    });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            //Comparaison end 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Use in Json save
        /// List Columns that exists in source but not exist in Schema
        /// Inform User
        /// </summary>
        /// <param name="jsonDataTable"></param>
        /// <returns></returns>
        public static void CompareJsonWithTableSchema(GARRERIAMain ftsmain, DataTable jsonDataTable, out List<Schema_Error> ListColumnJsonMissing)
        {
            // Runs the same four checks as the DataSet overload on a single table, with one schema
            // query; every entry carries jsonDataTable.TableName.
            ListColumnJsonMissing = new List<Schema_Error>();

            var dbTypeToCsharpType = GetDbTypeToCsharpType();

            var strSQL = "SP_GET_SQL_SERVER_TABLE_DETAILS";
            var cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, "CommandName", DbType.AnsiString, jsonDataTable.TableName.ToString());
            // A null or empty schema result leaves the out list empty, so an unknown table name
            // gives no errors.
            var table = ftsmain.DbMain.LoadDataTable(cmd, "Table"); //SQL TABLE SCHEMA


            if (table != null)
            {
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        //Column Properties
                        var columnProperties = row;
                        // Same sentinel as above: it stays typeof(object) when the column is
                        // missing from the JSON, and the map lookup that follows throws for an
                        // unmapped schema DataType.
                        Type sourcetableColumnType = typeof(object);

                        //Comparaison begin
                        //1)Check if json table column exists in Sql table schema
                        if (jsonDataTable.Columns.IndexOf(columnProperties["ColumnName"].ToString().Trim()) < 0)
                            ListColumnJsonMissing.Add(new Schema_Error()
                            {
                                Table = jsonDataTable.TableName,
                                ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                DataType = columnProperties["DataType"].ToString().Trim(),
                                ErrorType = "Column in json not exist in target table."
                            });
                        else
                            sourcetableColumnType = jsonDataTable.Columns[columnProperties["ColumnName"].ToString().Trim()].DataType;

                        //2)Check if json contains value of bad type
                        if (dbTypeToCsharpType[columnProperties["DataType"].ToString().Trim().ToLower()] != typeof(object))
                        {
                            //Check original column Type
                            if (sourcetableColumnType != typeof(object))
                            {
                                if (dbTypeToCsharpType[columnProperties["DataType"].ToString().Trim().ToLower()] != sourcetableColumnType)
                                {
                                    // One row gives an entry without RowNumber; several rows give
                                    // 1-based numbers from the loop below; zero rows give nothing.
                                    if (jsonDataTable.Rows.Count == 1)
                                    {
                                        var aux = TryConvertTo(jsonDataTable.Rows[0][columnProperties["ColumnName"].ToString().Trim()], dbTypeToCsharpType[columnProperties["DataType"].ToString().Trim().ToLower()]);
                                        if (aux == null)
                                        {
                                            if (!jsonDataTable.Rows[0].IsNull(columnProperties["ColumnName"].ToString().Trim()))
                                                ListColumnJsonMissing.Add(new Schema_Error()
                                                {
                                                    Table = jsonDataTable.TableName,
                                                    ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                                    DataType = columnProperties["DataType"].ToString().Trim(),
                                                    ErrorType = "Cannot convert to Json type."
                                                });
                                        }

                                    }
                                    else
                                    {
                                        int rowNumber = 1;
                                        foreach (DataRow row1 in jsonDataTable.Rows)
                                        {
                                            // A cell that is not null and cannot be converted is
                                            // reported; nulls are skipped by the IsNull test.
                                            var aux = TryConvertTo(row1[columnProperties["ColumnName"].ToString().Trim()], dbTypeToCsharpType[columnProperties["DataType"].ToString().Trim().ToLower()]);
                                            if (aux == null)
                                            {
                                                if (!row1.IsNull(columnProperties["ColumnName"].ToString().Trim()))
                                                    ListColumnJsonMissing.Add(new Schema_Error()
                                                    {
                                                        Table = jsonDataTable.TableName,
                                                        ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                                        DataType = columnProperties["DataType"].ToString().Trim(),
                                                        ErrorType = "Cannot convert to Json type.",
                                                        RowNumber = rowNumber
                                                    });

                                            }
                                            rowNumber += 1;

                                        }
                                    }

                                }
                            }
                        }
                        //3)Check if contains invalid Size
                        if (columnProperties["DataType"].ToString().Trim() == "varchar")
                        {
                            // Index is the 1-based position in the whole table because it is
                            // assigned before filtering; null cells are skipped.
                            var rowsInvalidsLengs = jsonDataTable.AsEnumerable().Select((row1, i) => new
                            {
                                row1,
                                Index = i + 1

                            }).Where(x => !x.row1.IsNull(columnProperties["ColumnName"].ToString().Trim()) && x.row1[columnProperties["ColumnName"].ToString().Trim()].ToString().Length > Convert.ToInt32(columnProperties["MaxLength"]));
                            if (rowsInvalidsLengs.Any())
                            {
                                foreach (var item in rowsInvalidsLengs)
                                {
                                    ListColumnJsonMissing.Add(new Schema_Error()
                                    {
                                        Table = jsonDataTable.TableName,
                                        ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                        DataType = columnProperties["DataType"].ToString().Trim(),
                                        ErrorType = "Value exceed Column Size.",
                                        RowNumber = item.Index

                                    });
                                }
                            }
                        }

                        //4)Check if contains invalid size
                        if (sourcetableColumnType != typeof(object))
                        {
                            if (Type.GetTypeCode(sourcetableColumnType) == TypeCode.String)
                            {
                                if (columnProperties["MaxLength"] != DBNull.Value)
                                {
                                    if (Convert.ToInt32(columnProperties["MaxLength"]) > 1)
                                    {
                                        // Filtering comes first here, so Index is 0-based among
                                        // offending rows only, differing from the numbering of
                                        // check 3 for the same cell.
                                        var invalidLengthCond = jsonDataTable.AsEnumerable().Where(x => x[columnProperties["ColumnName"].ToString().Trim()].ToString().Length > Convert.ToInt32(columnProperties["MaxLength"])).Select((row1, i) => new
                                        {
                                            row1,
                                            Index = i

                                        });
                                        if (invalidLengthCond.Any())
                                        {
                                            foreach (var item in invalidLengthCond)
                                            {
                                                ListColumnJsonMissing.Add(new Schema_Error()
                                                {
                                                    Table = jsonDataTable.TableName,
                                                    ColumnName = columnProperties["ColumnName"].ToString().Trim(),
                                                    DataType = columnProperties["DataType"].ToString().Trim(),
                                                    ErrorType = "Column Lenght not met.",
                                                    RowNumber = item.Index

                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        //Comparaison end 
                    }
                }
            }
        }

        /// <summary>
        /// Use in Json save
        /// List difs per cell
        /// </summary>
        /// <param name="jsonDataSet"></param>
        /// <param name="sourceDataSet"></param>
        /// <returns></returns>
        public static void CompareJsonDataWithDataSet(DataSet jsonDataSet, DataSet sourceDataSet, Dictionary<string, string> listPrKeyMaping, out List<DataChange> listDataDif)
        {
            // The entries set here carry no table name, so entries from different tables are told
            // apart only by their order in the list.
            listDataDif = new List<DataChange>();

            //ADD,DEL and UPD per CELL
            foreach (DataTable sourceTable in jsonDataSet.Tables)
            {
                // The DataTableCollection indexer returns null for an unknown name, and setting
                // PrimaryKey below then throws NullReferenceException; the listPrKeyMaping indexer
                // throws KeyNotFoundException for a table without an entry.
                var clientTable = sourceDataSet.Tables[sourceTable.TableName];

                //Define Pk
                var prkCol = listPrKeyMaping[sourceTable.TableName];
                // Setting PrimaryKey changes both tables the caller passed in, and throws if the
                // key column holds duplicate or null values; the key is what makes Rows.Find work
                // below.
                sourceTable.PrimaryKey = new[] { sourceTable.Columns[prkCol] };
                clientTable.PrimaryKey = new[] { clientTable.Columns[prkCol] };

                // JSON rows are numbered from 2, so the first JSON row is reported as 2, while the
                // delete pass numbers client rows from 1.
                var rowNumber = 2;
                foreach (DataRow sourceRow in sourceTable.Rows)
                {
                    // Find looks up the key value in the client table; no match means the JSON row
                    // is reported as an INSERT carrying only its row number.
                    if (clientTable.Rows.Find(sourceRow[prkCol]) == null)
                    {
                        //Si la ligne n'existe pas dans la client table : INSERT
                        listDataDif.Add(new DataChange()
                        {
                            Action = "INSERT",
                            RowNumber = rowNumber
                        });
                    }
                    else
                    {
                        // Check the cells against the target table
                        var targetRow = clientTable.Rows.Find(sourceRow[prkCol]);
                        // Every JSON column is compared, so the client table needs a column of
                        // each name or the indexer throws; client-only columns are ignored.
                        foreach (DataColumn col in sourceTable.Columns)
                        {
                            // object.Equals on boxed values needs equal type and value: an int 5
                            // against a long 5 counts as a change and gives an UPDATE, while two
                            // DBNull cells are equal. DataBefore and DataAfter are ToString forms,
                            // so DBNull shows as an empty string.
                            if (!Equals(sourceRow[col.ColumnName], targetRow[col.ColumnName]))
                            {
                                listDataDif.Add(new DataChange()
                                {
                                    Action = "UPDATE",
                                    RowNumber = rowNumber,
                                    ColumnName = col.ColumnName,
                                    DataBefore = targetRow[col.ColumnName].ToString(),
                                    DataAfter = sourceRow[col.ColumnName].ToString()
                                });
                            }

                        }
                    }
                    rowNumber += 1;
                }

                //3. Check ALL original rows against the json data to see if any rows are missing (use primary key)
                rowNumber = 1;
                // The second pass walks client rows in table order; any row whose key is absent
                // from the JSON table yields a DELETE with its 1-based position in the client
                // table.
                foreach (DataRow targetRow in clientTable.Rows)
                {
                    if (sourceTable.Rows.Find(targetRow[prkCol]) == null)
                    {
                        listDataDif.Add(new DataChange()
                        {
                            Action = "DELETE",
                            RowNumber = rowNumber
                        });
                    }
                    rowNumber += 1;
                }
            }
        }

        /// <summary>
        /// Converts through Convert.ChangeType under the invariant culture, so "1.5" parses to 1.5
        /// whatever the machine culture; any exception is caught and null returned. A null result
        /// therefore means a failed conversion or a null input, which is why callers also test
        /// IsNull.
        /// </summary>
        public static object TryConvertTo(object input, Type type)
        {
            object outPut = null;
            try
            {
                outPut = Convert.ChangeType(input, type, CultureInfo.InvariantCulture);
                return outPut;
            }
            catch
            {
                return outPut;
            }
        }

        /// <summary>
        /// Return a map of lowercase SQL type name to C# type
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, Type> GetDbTypeToCsharpType()
        {
            // A new dictionary is built on every call, so a caller may change its copy freely.
            // Keys are lowercased SqlDbType names, e.g. SqlDbType.DateTime2 gives "datetime2", so
            // they match lowercased schema type names; the map holds 18 entries.
            var dbTypeToCsharpType = new Dictionary<string, Type>();

            dbTypeToCsharpType.Add(SqlDbType.Binary.ToString().ToLower(), typeof(byte[]));
            dbTypeToCsharpType.Add(SqlDbType.Decimal.ToString().ToLower(), typeof(decimal));
            dbTypeToCsharpType.Add(SqlDbType.Int.ToString().ToLower(), typeof(int));
            // Several SQL types share one C# target, such as Money and Decimal both giving
            // decimal, but each key is distinct, which Add requires since it throws on a duplicate
            // key.
            dbTypeToCsharpType.Add(SqlDbType.Money.ToString().ToLower(), typeof(decimal));
            dbTypeToCsharpType.Add(SqlDbType.VarBinary.ToString().ToLower(), typeof(byte[]));
            dbTypeToCsharpType.Add(SqlDbType.SmallInt.ToString().ToLower(), typeof(short));
            dbTypeToCsharpType.Add(SqlDbType.Char.ToString().ToLower(), typeof(string));
            dbTypeToCsharpType.Add(SqlDbType.Date.ToString().ToLower(), typeof(DateTime));
            // ntext is written as a literal key in the same lowercase form as the others.
            dbTypeToCsharpType.Add("ntext", typeof(string));
            dbTypeToCsharpType.Add(SqlDbType.NChar.ToString().ToLower(), typeof(string));
            dbTypeToCsharpType.Add(SqlDbType.Text.ToString().ToLower(), typeof(string));
            dbTypeToCsharpType.Add(SqlDbType.DateTime.ToString().ToLower(), typeof(DateTime));
            dbTypeToCsharpType.Add(SqlDbType.Float.ToString().ToLower(), typeof(double));
            dbTypeToCsharpType.Add(SqlDbType.DateTime2.ToString().ToLower(), typeof(DateTime));
            dbTypeToCsharpType.Add(SqlDbType.BigInt.ToString().ToLower(), typeof(long));
            dbTypeToCsharpType.Add(SqlDbType.NVarChar.ToString().ToLower(), typeof(string));
            dbTypeToCsharpType.Add(SqlDbType.VarChar.ToString().ToLower(), typeof(string));
            dbTypeToCsharpType.Add(SqlDbType.Bit.ToString().ToLower(), typeof(bool));
            // The comparisons require every schema DataType to appear here; types such as tinyint,
            // real or time are absent and make those lookups throw.
            return dbTypeToCsharpType;
        }
    }
}
