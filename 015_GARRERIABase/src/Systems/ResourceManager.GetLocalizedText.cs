/*
 * Resolves a resource code to display text for the current language, seeding the message table
 * with the caller's default whenever a translation is missing. A web instance queries the table
 * for the current language's column on every call, inserts the default as a new row when nothing
 * is found, and returns the default; it never writes to the in-memory Resources cache. A non-web
 * instance answers from Resources first. On a miss it inserts the default into one new row per
 * configured language, but only in service mode or against a dev database, then caches and returns
 * the default. Row IDs come from per-language sequence names passed to
 * ParameterValues.CalculateNextId.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using App.Input;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Summary description for ResourceManager.
	/// </summary>
	public partial class ResourceManager
	{
		/// <summary>Resource code the status lists localize their items under.</summary>
		internal const string RESOURCE_STATUS = "RESOURCE_STATUS";

		/// <summary>
		/// Indexer shorthand for resourceManager[code, fallback]. It behaves exactly like
		/// GetLocalizedText, including the database writes it makes when a code is missing.
		/// </summary>
		internal String this[String code, String defaultString]
		{
		    get { return GetLocalizedText(code, defaultString); }
		}

		/// <summary>
		/// translate value in database
		/// </summary>
		internal String GetLocalizedText(String code, String defaultString)
		{
			// Keys are stored and looked up in upper case, so "save_ok" and "SAVE_OK" reach the
			// same table row and cache entry. A null code throws here, before any lookup runs.
			code = code.ToUpper();
			// This is the in-memory value for the code, and only the non-web branch below consults
			// it.
			object textValing = Resources[code];
			// Web instances go to the database on every call instead of the cache, so a
			// translation edited in the table is seen on the next call.
			if (mainBase.IsWeb)
			{
				string sql = string.Empty;
				// The language branch that runs assigns command first to its SELECT and then to
				// its INSERT. The shared execute step after the branches runs whatever command
				// holds at that point.
				DbCommand command = null;
				// Every language branch has the same shape and differs only in its value column
				// and its sequence name. EN uses RESOURCEVALUE, KR uses RESOURCEVALUEKOR, JP uses
				// RESOURCEVALUEJAP, CN uses RESOURCEVALUECHN, LAOS uses RESOURCEVALUEOTHER, and
				// any other language falls to RESOURCEVALUEVIE.
				if (mainBase.Language == Language.EN)
				{
					// Because of the IS NOT NULL filter, a row that has this key but no text in
					// this language's column counts as missing. Such a key goes down the insert
					// path instead of returning an empty value.
					sql = "SELECT " + SYS_MessagesTable.RESOURCEVALUE + " FROM " + SYS_MessagesTable.TABLE_NAME +
						  " WHERE " + SYS_MessagesTable.RESOURCEKEY + " = " + mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY) +
						  " AND " + SYS_MessagesTable.RESOURCEVALUE + " IS NOT NULL";
					// The placeholder in the SQL text comes from BuildParameterName on the same
					// column name used for the parameter added next, so the two have to stay in
					// step.
					command = mainBase.DbMain.GetSqlStringCommand(sql);
					mainBase.DbMain.AddInParameter(
						command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);

					// ExecuteScalar yields the first column of the first matching row. A null
					// result (no row) and DBNull (no value) are both treated as not found.
					object valueFromDB = mainBase.DbMain.ExecuteScalar(command);
					if (valueFromDB != null && valueFromDB != DBNull.Value) return valueFromDB.ToString();
					else
					{
						// The INSERT text is built from seven pieces: the column list up to
						// "VALUES (", the three parameter placeholders with comma separators
						// between them, and the closing parenthesis.
						var insertVal = new string[7];
						insertVal[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
									   SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUE + ") VALUES (";
						insertVal[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
						insertVal[2] = ", ";
						insertVal[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
						insertVal[4] = ", ";
						insertVal[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUE);
						insertVal[6] = ")";
						sql = String.Concat(insertVal);
						command = mainBase.DbMain.GetSqlStringCommand(sql);
						// The ID comes from CalculateNextId with a sequence name of TABLE_NAME, an
						// underscore, and the language, so the name differs for each language
						// branch.
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.ID, DbType.Int64,
							ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.EN, mainBase));
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
						// The caller's default becomes the stored text for this language. Once the
						// insert succeeds, the next call with the same code finds it through the
						// SELECT above.
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEVALUE, DbType.String, defaultString);
					}
				}
				else if (mainBase.Language == Language.KR)
				{
					// This is the Korean branch, which runs the same lookup-then-insert flow
					// against RESOURCEVALUEKOR.
					sql = "SELECT " + SYS_MessagesTable.RESOURCEVALUEKOR + " FROM " + SYS_MessagesTable.TABLE_NAME +
						  " WHERE " + SYS_MessagesTable.RESOURCEKEY + " = " + mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY) +
						  " AND " + SYS_MessagesTable.RESOURCEVALUEKOR + " IS NOT NULL";
					command = mainBase.DbMain.GetSqlStringCommand(sql);
					mainBase.DbMain.AddInParameter(
						command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);

					object valueFromDB = mainBase.DbMain.ExecuteScalar(command);
					if (valueFromDB != null && valueFromDB != DBNull.Value) return valueFromDB.ToString();
					else
					{
						var insertVal = new string[7];
						insertVal[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
									   SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUEKOR + ") VALUES (";
						insertVal[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
						insertVal[2] = ", ";
						insertVal[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
						insertVal[4] = ", ";
						insertVal[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUEKOR);
						insertVal[6] = ")";
						sql = String.Concat(insertVal);
						command = mainBase.DbMain.GetSqlStringCommand(sql);
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.ID, DbType.Int64,
							ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.KR, mainBase));
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEVALUEKOR, DbType.String, defaultString);
					}
				}
				else if (mainBase.Language == Language.JP)
				{
					// This is the Japanese branch, which runs the same flow against
					// RESOURCEVALUEJAP.
					sql = "SELECT " + SYS_MessagesTable.RESOURCEVALUEJAP + " FROM " + SYS_MessagesTable.TABLE_NAME +
						  " WHERE " + SYS_MessagesTable.RESOURCEKEY + " = " + mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY) +
						  " AND " + SYS_MessagesTable.RESOURCEVALUEJAP + " IS NOT NULL";
					command = mainBase.DbMain.GetSqlStringCommand(sql);
					mainBase.DbMain.AddInParameter(
						command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);

					object valueFromDB = mainBase.DbMain.ExecuteScalar(command);
					if (valueFromDB != null && valueFromDB != DBNull.Value) return valueFromDB.ToString();
					else
					{
						var insertVal = new string[7];
						insertVal[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
									   SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUEJAP + ") VALUES (";
						insertVal[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
						insertVal[2] = ", ";
						insertVal[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
						insertVal[4] = ", ";
						insertVal[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUEJAP);
						insertVal[6] = ")";
						sql = String.Concat(insertVal);
						command = mainBase.DbMain.GetSqlStringCommand(sql);
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.ID, DbType.Int64,
							ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.JP, mainBase));
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEVALUEJAP, DbType.String, defaultString);
					}
				}
				else if (mainBase.Language == Language.CN)
				{
					// This is the Chinese branch, which runs the same flow against
					// RESOURCEVALUECHN.
					sql = "SELECT " + SYS_MessagesTable.RESOURCEVALUECHN + " FROM " + SYS_MessagesTable.TABLE_NAME +
						  " WHERE " + SYS_MessagesTable.RESOURCEKEY + " = " + mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY) +
						  " AND " + SYS_MessagesTable.RESOURCEVALUECHN + " IS NOT NULL";
					command = mainBase.DbMain.GetSqlStringCommand(sql);
					mainBase.DbMain.AddInParameter(
						command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);

					object valueFromDB = mainBase.DbMain.ExecuteScalar(command);
					if (valueFromDB != null && valueFromDB != DBNull.Value) return valueFromDB.ToString();
					else
					{
						var insertVal = new string[7];
						insertVal[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
									   SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUECHN + ") VALUES (";
						insertVal[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
						insertVal[2] = ", ";
						insertVal[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
						insertVal[4] = ", ";
						insertVal[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUECHN);
						insertVal[6] = ")";
						sql = String.Concat(insertVal);
						command = mainBase.DbMain.GetSqlStringCommand(sql);
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.ID, DbType.Int64,
							ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.CN, mainBase));
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEVALUECHN, DbType.String, defaultString);
					}
				}
				else if (mainBase.Language == Language.LAOS)
				{
					// LAOS reads and writes the RESOURCEVALUEOTHER column rather than a column of
					// its own.
					sql = "SELECT " + SYS_MessagesTable.RESOURCEVALUEOTHER + " FROM " + SYS_MessagesTable.TABLE_NAME +
						  " WHERE " + SYS_MessagesTable.RESOURCEKEY + " = " + mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY) +
						  " AND " + SYS_MessagesTable.RESOURCEVALUEOTHER + " IS NOT NULL";
					command = mainBase.DbMain.GetSqlStringCommand(sql);
					mainBase.DbMain.AddInParameter(
						command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);

					object valueFromDB = mainBase.DbMain.ExecuteScalar(command);
					if (valueFromDB != null && valueFromDB != DBNull.Value) return valueFromDB.ToString();
					else
					{
						var insertVal = new string[7];
						insertVal[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
									   SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUEOTHER + ") VALUES (";
						insertVal[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
						insertVal[2] = ", ";
						insertVal[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
						insertVal[4] = ", ";
						insertVal[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUEOTHER);
						insertVal[6] = ")";
						sql = String.Concat(insertVal);
						command = mainBase.DbMain.GetSqlStringCommand(sql);
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.ID, DbType.Int64,
							ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.LAOS, mainBase));
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
						mainBase.DbMain.AddInParameter(
							command,
							SYS_MessagesTable.RESOURCEVALUEOTHER,
							DbType.String,
							defaultString);
					}
				}
				else
				{
					// This branch handles VN and any language value not matched above, and all of
					// them share the RESOURCEVALUEVIE column.
					sql = "SELECT " + SYS_MessagesTable.RESOURCEVALUEVIE + " FROM " + SYS_MessagesTable.TABLE_NAME +
						  " WHERE " + SYS_MessagesTable.RESOURCEKEY + " = " + mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY) +
						  " AND " + SYS_MessagesTable.RESOURCEVALUEVIE + " IS NOT NULL";
					command = mainBase.DbMain.GetSqlStringCommand(sql);
					mainBase.DbMain.AddInParameter(
						command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);

					object valueFromDB = mainBase.DbMain.ExecuteScalar(command);
					if (valueFromDB != null && valueFromDB != DBNull.Value) return valueFromDB.ToString();
					else
					{
						var insertVal = new string[7];
						insertVal[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
									   SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUEVIE + ") VALUES (";
						insertVal[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
						insertVal[2] = ", ";
						insertVal[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
						insertVal[4] = ", ";
						insertVal[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUEVIE);
						insertVal[6] = ")";
						sql = String.Concat(insertVal);
						command = mainBase.DbMain.GetSqlStringCommand(sql);
						// The sequence name here always uses Language.VN, even when the current
						// language is some other unmatched value.
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.ID, DbType.Int64,
							ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.VN, mainBase));
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
						mainBase.DbMain.AddInParameter(
							command, SYS_MessagesTable.RESOURCEVALUEVIE, DbType.String, defaultString);
					}
				}

				// Execution reaches this point only when the SELECT found nothing. At that point
				// command holds the INSERT built in the matching branch.
				if (command != null)
				{
					try
					{
						// Any exception from the insert is caught and dropped. The call still
						// returns the default, and the next call for the same code queries and
						// tries to insert again.
						int count = mainBase.DbMain.ExecuteNonQuery(command);
					}
					catch (Exception ex)
					{
					}
				}

				// On a miss the web path returns the default without caching it. The default keeps
				// being returned until the table holds a value in this language's column.
				return defaultString;
			}
			else
			{
				// On a cache hit the method returns without any database access. Only a null cache
				// value counts as a miss.
				if (textValing != null) return textValing.ToString();
				else
				{
					//Ghi vao DB
					if (mainBase.DbMain.WorkingMode == WorkingMode.SERVICE || mainBase.DbMain.IsDev)
					{
						// Seeding runs only in SERVICE working mode or against a dev database; any
						// other mode skips straight to caching. Each language found in the
						// languages list gets its own INSERT into its own column, in the order VN,
						// EN, JP, KR, LAOS, CN. One missing code can therefore create up to six
						// rows with the same key.
						if (languages.IndexOf(Language.VN) >= 0)
						{
							var insertString = new string[7];
							insertString[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
											  SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUEVIE + ") VALUES (";
							insertString[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
							insertString[2] = ", ";
							insertString[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
							insertString[4] = ", ";
							insertString[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUEVIE);
							insertString[6] = ")";
							string sql = String.Concat(insertString);
							DbCommand command = mainBase.DbMain.GetSqlStringCommand(sql);
							// Each insert draws its ID from that language's sequence name before
							// it executes, so the rows for one code get IDs from different
							// sequences.
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.ID, DbType.Int64,
								ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.VN, mainBase));
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEVALUEVIE, DbType.String, defaultString);
							// Failures are ignored separately for each insert, so a failing
							// language does not stop the languages after it.
							try
							{
								int count = mainBase.DbMain.ExecuteNonQuery(command);
							}
							catch (Exception ex)
							{
							}
						}

						// English goes into RESOURCEVALUE, using the EN sequence name.
						if (languages.IndexOf(Language.EN) >= 0)
						{
							var insertString = new string[7];
							insertString[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
											  SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUE + ") VALUES (";
							insertString[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
							insertString[2] = ", ";
							insertString[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
							insertString[4] = ", ";
							insertString[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUE);
							insertString[6] = ")";
							string sql = String.Concat(insertString);
							DbCommand command = mainBase.DbMain.GetSqlStringCommand(sql);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.ID, DbType.Int64,
								ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.EN, mainBase));
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEVALUE, DbType.String, defaultString);
							try
							{
								int count = mainBase.DbMain.ExecuteNonQuery(command);
							}
							catch (Exception ex)
							{
							}
						}

						// Japanese goes into RESOURCEVALUEJAP, using the JP sequence name.
						if (languages.IndexOf(Language.JP) >= 0)
						{
							var insertString = new string[7];
							insertString[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
											  SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUEJAP + ") VALUES (";
							insertString[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
							insertString[2] = ", ";
							insertString[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
							insertString[4] = ", ";
							insertString[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUEJAP);
							insertString[6] = ")";
							string sql = String.Concat(insertString);
							DbCommand command = mainBase.DbMain.GetSqlStringCommand(sql);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.ID, DbType.Int64,
								ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.JP, mainBase));
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEVALUEJAP, DbType.String, defaultString);
							try
							{
								int count = mainBase.DbMain.ExecuteNonQuery(command);
							}
							catch (Exception ex)
							{
							}
						}

						// Korean goes into RESOURCEVALUEKOR, using the KR sequence name.
						if (languages.IndexOf(Language.KR) >= 0)
						{
							var insertString = new string[7];
							insertString[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
											  SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUEKOR + ") VALUES (";
							insertString[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
							insertString[2] = ", ";
							insertString[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
							insertString[4] = ", ";
							insertString[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUEKOR);
							insertString[6] = ")";
							string sql = String.Concat(insertString);
							DbCommand command = mainBase.DbMain.GetSqlStringCommand(sql);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.ID, DbType.Int64,
								ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.KR, mainBase));
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEVALUEKOR, DbType.String, defaultString);
							try
							{
								int count = mainBase.DbMain.ExecuteNonQuery(command);
							}
							catch (Exception ex)
							{
							}
						}

						// LAOS goes into RESOURCEVALUEOTHER, using the LAOS sequence name.
						if (languages.IndexOf(Language.LAOS) >= 0)
						{
							var insertString = new string[7];
							insertString[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
											  SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUEOTHER + ") VALUES (";
							insertString[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
							insertString[2] = ", ";
							insertString[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
							insertString[4] = ", ";
							insertString[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUEOTHER);
							insertString[6] = ")";
							string sql = String.Concat(insertString);
							DbCommand command = mainBase.DbMain.GetSqlStringCommand(sql);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.ID, DbType.Int64,
								ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.LAOS, mainBase));
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEVALUEOTHER, DbType.String, defaultString);
							try
							{
								var count = mainBase.DbMain.ExecuteNonQuery(command);
							}
							catch (Exception ex)
							{
							}
						}

						// Chinese goes into RESOURCEVALUECHN, using the CN sequence name.
						if (languages.IndexOf(Language.CN) >= 0)
						{
							var insertString = new string[7];
							insertString[0] = "INSERT INTO " + SYS_MessagesTable.TABLE_NAME + " (" + SYS_MessagesTable.ID + ", " +
											  SYS_MessagesTable.RESOURCEKEY + ", " + SYS_MessagesTable.RESOURCEVALUECHN + ") VALUES (";
							insertString[1] = mainBase.BuildParameterName(SYS_MessagesTable.ID);
							insertString[2] = ", ";
							insertString[3] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEKEY);
							insertString[4] = ", ";
							insertString[5] = mainBase.BuildParameterName(SYS_MessagesTable.RESOURCEVALUECHN);
							insertString[6] = ")";
							string sql = String.Concat(insertString);
							DbCommand command = mainBase.DbMain.GetSqlStringCommand(sql);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.ID, DbType.Int64,
								ParameterValues.CalculateNextId(SYS_MessagesTable.TABLE_NAME + "_" + Language.CN, mainBase));
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEKEY, DbType.String, code);
							mainBase.DbMain.AddInParameter(
								command, SYS_MessagesTable.RESOURCEVALUECHN, DbType.String, defaultString);
							try
							{
								int count = mainBase.DbMain.ExecuteNonQuery(command);
							}
							catch (Exception ex)
							{
							}
						}
					}

					// The default is cached whether or not any insert ran or succeeded. Later
					// calls for this code in the same instance return it from Resources without
					// touching the database.
					Resources.Add(code, defaultString);
					// The return value is the caller's default, even when an insert has just
					// stored that same text for the configured languages.
					return defaultString;
				}
			}
		}
	}
}
