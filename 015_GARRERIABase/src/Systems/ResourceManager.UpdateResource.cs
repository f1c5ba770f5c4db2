/*
 * Changes a localized text entry both in the in-memory Resources collection and, when the database
 * connection allows writes, in the database. A key already present in memory is replaced there,
 * and only the row for the current mainBase.Language is rewritten. A new key gets one inserted row
 * for each language found in the languages list, and it is added to memory only after those
 * inserts. Every SQL statement is built by joining text pieces from PackedStringTable, with the
 * key embedded as a literal and the text bound as a parameter. The update path and the insert path
 * share only the key normalization and the working-mode gate.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using App.Input;

namespace GARRERIA.Base.Systems
{
    public partial class ResourceManager
    {
        /// <summary>
        /// Callers pass the raw key and the new text. The key is normalized before it is used
        /// anywhere, so memory and database always see the same uppercase form. Nothing is
        /// returned, and the ExecuteNonQuery results are stored but never checked. In the update
        /// path a database exception is not caught and reaches the caller. In the insert path each
        /// language's exception is swallowed.
        /// </summary>
        internal void UpdateResource(string key, string value)
        {
            // Uppercasing makes keys case-insensitive. For example, "save_btn" and "Save_Btn" both
            // become "SAVE_BTN", so both the Resources lookup and the database row refer to one
            // entry. A null key throws here, before anything is changed.
            key = key.ToUpper();
            // The key is spliced into the SQL text as a quoted literal, so each single quote is
            // doubled to keep it inside the literal. For example, the key "O'NEIL" becomes O''NEIL
            // in the statement, while the original key is still used for Resources.
            string sqlKey = key.Replace("'", "''");

            // Existence is decided by the indexer returning non-null, not by a separate contains
            // check. This choice picks between rewriting one language's row and inserting rows for
            // every configured language.
            if ( Resources[key] != null )
            {
                // Removing and then adding replaces the stored text under the same key. The
                // in-memory change happens before any database work, so it remains even if the
                // database write below throws.
                Resources.Remove(key);
                Resources.Add(key, value);

                // Database writes happen only in Net working mode or when IsDev is set. In any
                // other mode the update changes memory only.
                if (mainBase.DbMain.WorkingMode == WorkingMode.Net || mainBase.DbMain.IsDev)
                {
                    // Exactly one of the branches below assigns and runs a statement. The branch
                    // is chosen by matching the current mainBase.Language against five packed
                    // strings, with a final fallback.
                    string sql = string.Empty;
                    //Save to database
                    if ( mainBase.Language == PackedStringTable.ReadPackedString(7880) )
                    {
                        // Each statement has the same shape: a branch-specific leading piece, then
                        // the provider-specific placeholder from GetParameterName, then a shared
                        // connecting piece, then the escaped key, then a closing piece. Only the
                        // leading piece differs between branches.
                        sql = PackedStringTable.ReadPackedString(9750)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(9829)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(523);

                        // DbMain wraps the SQL text in a provider command, so that the placeholder
                        // name built above matches the parameter added next.
                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        // The new text is bound as a String parameter rather than spliced into the
                        // SQL, so its quotes need no escaping. The parameter name must be the same
                        // packed string that was passed to GetParameterName above.
                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);

                        // This call is not wrapped in try. A failure propagates to the caller
                        // after Resources already holds the new text, so memory and database can
                        // then disagree.
                        var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        
                    }
                    else if ( mainBase.Language == PackedStringTable.ReadPackedString(7885) )
                    {
                        // Same statement shape as the first branch, with a different leading piece
                        // for the second language match.
                        sql = PackedStringTable.ReadPackedString(9860)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(9829)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(523);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);

                        var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        
                    }
                    else if ( mainBase.Language == PackedStringTable.ReadPackedString(7890) )
                    {
                        // Third language match. Only the leading piece differs.
                        sql = PackedStringTable.ReadPackedString(9939)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(9829)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(523);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);

                        var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        
                    }
                    else if ( mainBase.Language == PackedStringTable.ReadPackedString(7895) )
                    {
                        // Fourth language match. Only the leading piece differs.
                        sql = PackedStringTable.ReadPackedString(10018)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(9829)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(523);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);

                        var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        
                    }
                    else if ( mainBase.Language == PackedStringTable.ReadPackedString(7904) )
                    {
                        // Fifth language match. Only the leading piece differs.
                        sql = PackedStringTable.ReadPackedString(10101)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(9829)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(523);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);

                        var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        
                    }
                    else
                    {
                        // Fallback used when mainBase.Language matches none of the five strings,
                        // so an update always writes exactly one statement in the gated modes.
                        sql = PackedStringTable.ReadPackedString(10180)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(9829)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(523);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);

                        var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        
                    }
                }
            }
            else
            {
                // The same gate as the update path. Outside Net or dev mode a new key is added
                // only to memory, at the end of the method.
                if (mainBase.DbMain.WorkingMode == WorkingMode.Net || mainBase.DbMain.IsDev)
                {
                    // These checks are independent ifs, not else-ifs, so a new key gets one insert
                    // for each language present in languages. If all six are configured, six
                    // statements run in the order VN, EN, JP, KR, LAOS, CN.
                    if ( languages.IndexOf(Language.VN) >= 0 )
                    {
                        // The insert statement carries two placeholders: an id parameter before
                        // the key literal and the text parameter after it. They are joined by
                        // shared pieces, with only the leading piece specific to this language.
                        var sql = PackedStringTable.ReadPackedString(10253)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8383))
                            + PackedStringTable.ReadPackedString(8396)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(1360)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(535);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        // The id comes from ParameterValues.CalculateNextId, called with a
                        // language-specific packed string and mainBase. It is computed just before
                        // this insert, so each language's id is derived separately.
                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(9725), mainBase));

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);

                        try
                        {
                            // Any exception from this insert is swallowed. A failing language does
                            // not stop the following languages, and it does not stop the in-memory
                            // add at the end.
                            var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        }
                        catch (Exception)
                        {
                            //Ignore data without primary key
                        }
                    }

                    // EN insert: same shape, with its own leading piece and its own
                    // CalculateNextId argument.
                    if (languages.IndexOf(Language.EN) >= 0)
                    {
                        var sql = PackedStringTable.ReadPackedString(10372)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8383))
                            + PackedStringTable.ReadPackedString(8396)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(1360)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(535);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(8420), mainBase));

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);
                        try
                        {
                            var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        }
                        catch (Exception)
                        {
                            //Ignore data without primary key
                        }
                    }
                    // JP insert, following the same pattern.
                    if (languages.IndexOf(Language.JP) >= 0)
                    {
                        var sql = PackedStringTable.ReadPackedString(10497)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8383))
                            + PackedStringTable.ReadPackedString(8396)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(1360)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(535);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(8681), mainBase));

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);
                        try
                        {
                            var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        }
                        catch (Exception)
                        {
                            //Ignore data without primary key
                        }
                    }
                    // KR insert, following the same pattern.
                    if (languages.IndexOf(Language.KR) >= 0)
                    {
                        var sql = PackedStringTable.ReadPackedString(10622)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8383))
                            + PackedStringTable.ReadPackedString(8396)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(1360)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(535);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(8942), mainBase));

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);
                        try
                        {
                            var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        }
                        catch (Exception)
                        {
                            //Ignore data without primary key
                        }
                    }
                    // LAOS insert, following the same pattern.
                    if (languages.IndexOf(Language.LAOS) >= 0)
                    {
                        var sql = PackedStringTable.ReadPackedString(10747)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8383))
                            + PackedStringTable.ReadPackedString(8396)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(1360)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(535);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(9211), mainBase));

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);
                        try
                        {
                            var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        }
                        catch (Exception)
                        {
                            //Ignore data without primary key
                        }
                    }
                    // CN insert, the last of the six independent checks.
                    if ( languages.IndexOf(Language.CN) >= 0 )
                    {
                        var sql = PackedStringTable.ReadPackedString(10877)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8383))
                            + PackedStringTable.ReadPackedString(8396)
                            + sqlKey
                            + PackedStringTable.ReadPackedString(1360)
                            + mainBase.GetParameterName(PackedStringTable.ReadPackedString(8401))
                            + PackedStringTable.ReadPackedString(535);

                        var cmd = mainBase.DbMain.GetSqlStringCommand(sql);

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(9476), mainBase));

                        mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, value);
                        try
                        {
                            var ret = mainBase.DbMain.ExecuteNonQuery(cmd);
                        }
                        catch (Exception)
                        {
                            //Ignore data without primary key
                        }
                    }
                }
    
                // The new entry is added to memory regardless of the working mode and of whether
                // any insert succeeded. On this path the earlier lookup found no non-null entry
                // for the key.
                Resources.Add(key, value);
            }
        }
        
    }
}
