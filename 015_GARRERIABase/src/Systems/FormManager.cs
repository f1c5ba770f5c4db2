/*
 * Reads captions and typed values from a database, caches them in memory, and in DESIGN or IsDev
 * mode writes missing or changed entries back. Values live in resourceFields, keyed by an owner
 * string (originalStr), a field name and a type joined by a separator, each mapping to a
 * two-element object array. GetSetting, GetSettingOrDefault and ApplyVisibility check that cache
 * first, call loadFromDB for the owner string on a miss, and then fall back to a default that is
 * cached in every mode. Captions are held separately and are filled only when Reload runs mView.
 * Database writes, apart from those made by the two GetSetting methods, also need an admin user
 * group.
 */
using System;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;
using App.Input;
using static App.Input.PackedStringTable;

namespace GARRERIA.Base.Systems
{
    /// <summary>
    /// Each instance keeps its own caches. Nothing here is synchronised, so the Hashtables are only
    /// as consistent as the calling code makes them.
    /// </summary>
    public class FormManager
    {
        /// <summary>
        /// When set, this supplies DbMain, SysCacheVista, ResourceManager and user info; most
        /// members dereference it without checking for null.
        /// </summary>
        GARRERIAMainBase mainBase = null;
        /// <summary>
        /// Caption text keyed by the trimmed key column. The constructors leave it empty, so only
        /// mView, through Reload, fills it, and AddCaption adds single entries.
        /// </summary>
        Hashtable captions;
        /// <summary>
        /// Maps composite keys (owner + separator + field + separator + type) to object[2] arrays,
        /// which loadFromDB and the fallback paths fill.
        /// </summary>
        Hashtable resourceFields;
        DataTable resourceTable = null;
        /// <summary>
        /// Read by loadFromDB and mView only while mainBase is null.
        /// </summary>
        Database defaultDatabase = null;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="value"></param>
        internal FormManager(GARRERIAMainBase value)
        {
            // mainBase must be assigned before loadFromDB, because loadFromDB uses it to choose
            // DbMain and the web query.
            mainBase = value;
            captions = new Hashtable();
            resourceFields = new Hashtable();
            // Preloads the entries for a fixed owner string, so those keys are already cached
            // before the first lookup.
            loadFromDB(ReadPackedString(2542));
        }

        public FormManager(Database database)
        {
            // With this constructor mainBase stays null, so loadFromDB reads from this database,
            // and outside DESIGN or IsDev mode it loads nothing, since the cache path needs
            // mainBase.
            defaultDatabase = database;
            captions = new Hashtable();
            resourceFields = new Hashtable();
            loadFromDB(ReadPackedString(2542));
        }

        /// <summary>
        /// GARRERIAMain
        /// </summary>
        public GARRERIAMainBase GARRERIAMain
        {
            // Attaching a main object later switches loadFromDB and mView to DbMain and
            // SysCacheVista, and lets the mainBase-dependent methods run.
            set { mainBase = value; }
        }

        /// <summary>
        /// Returns localized text for the key prefix plus the original value, with the caption, or
        /// the upper-cased value, as the fallback. For example, "save" becomes "SAVE"; if captions
        /// holds "SAVE", its text is the fallback, and otherwise "SAVE" itself is.
        /// </summary>
        internal string GetCaption(string value)
        {
            // Captions are looked up by the upper-cased value, but the resource key below still
            // uses the value as passed.
            string result = value.ToUpper();
            object caption;

            caption = captions[result];
            if (caption != null)
            {
                result = caption.ToString();
            }
            else
            {
                // A missing caption is written to the database only in DESIGN or IsDev mode and
                // only for admin groups; in every other case the fallback is simply the
                // upper-cased value.
                if (mainBase.DbMain.WorkingMode == WorkingType.DESIGN || mainBase.DbMain.IsDev)
                {
                    if (ParameterValues.IsAdminGroup(mainBase.UserInfo.UserGroupID))
                    {
                        string strSQL;
                        // The SQL text embeds the upper-cased value three times.
                        strSQL = ReadPackedString(2549) + result + ReadPackedString(2190) + result + ReadPackedString(2190) + result + ReadPackedString(2701);
                        try
                        {
                            // Any exception from this statement is caught and discarded, so the
                            // caption lookup still returns a result.
                            int n = mainBase.DbMain.ExecuteNonQuery(mainBase.DbMain.GetSqlStringCommand(strSQL));
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }

            // The second argument is passed to GetLocalizedText as the fallback text.
            return mainBase.ResourceManager.GetLocalizedText(ReadPackedString(2710) + value, result);
        }

        /// <summary>
        /// Returns a stored value converted by the kind in rc_field: a bool for one kind, an int
        /// for another, and the raw cached object otherwise. Two rc_type values, compared
        /// case-insensitively, bypass the cache and go to ResourceManager.
        /// </summary>
        internal object GetSetting(string originalStr, string fieldName, string rc_type, string rc_field)
        {
            object oldValue = null;

            if (string.Compare(rc_type, ReadPackedString(2729), true) == 0 || string.Compare(rc_type, ReadPackedString(2738), true) == 0)
            {
                // For these types the resource key is built from the owner, field and type, and an
                // empty default is used when no text exists.
                oldValue = mainBase.ResourceManager.GetLocalizedText(ReadPackedString(2753) + originalStr + ReadPackedString(2762) + fieldName + ReadPackedString(2762) + rc_type, string.Empty);
            }
            else
            {
                string strKey = originalStr + ReadPackedString(359) + fieldName + ReadPackedString(359) + rc_type;

                // The same key format is built in loadFromDB, so a cache hit here depends on the
                // loaded rows carrying matching field and type columns.
                var rcFieldInfo = resourceFields[strKey] as object[];
                if (rcFieldInfo == null)
                {
                    // On a miss, every entry for this owner is loaded once and the lookup is
                    // retried before the method falls back to a default.
                    this.loadFromDB(originalStr);
                    rcFieldInfo = resourceFields[strKey] as object[];
                }

                if (rcFieldInfo != null)
                {
                    // The element chosen by IntConstants.GetIndex holds the stored value.
                    oldValue = rcFieldInfo[IntConstants.GetIndex(3092)];
                }
                else
                {
                    string insertSQL = ReadPackedString(2765) + mainBase.InsertParameterToken(ReadPackedString(2170)) + ReadPackedString(2183) + originalStr + ReadPackedString(2190) + fieldName + ReadPackedString(2190) + rc_type + ReadPackedString(2190) + rc_field + ReadPackedString(2987) + mainBase.InsertParameterToken(ReadPackedString(2994)) + ReadPackedString(535);
                    // The ID comes from CalculateNextId, not from the database at insert time, and
                    // is bound as a decimal parameter.
                    decimal maxID = ParameterValues.CalculateNextId(ReadPackedString(3023), mainBase);

                    DbCommand strSQLCommand = mainBase.DbMain.GetSqlStringCommand(insertSQL);
                    mainBase.DbMain.AddInParameter(strSQLCommand, ReadPackedString(2170), DbType.Decimal, maxID);

                    object cn_yn;
                    // The default depends on rc_field: empty for one kind, a marker string for the
                    // boolean kind and another constant for the integer kind. An unrecognised kind
                    // also gets an empty string.
                    if (rc_field == ReadPackedString(3048))
                    {
                        cn_yn = string.Empty;
                    }
                    else if (rc_field == ReadPackedString(3061))
                    {
                        cn_yn = ReadPackedString(3083);
                    }
                    else if (rc_field == ReadPackedString(3076))
                    {
                        cn_yn = ReadPackedString(3086);
                    }
                    else
                    {
                        cn_yn = string.Empty;
                    }
                    mainBase.DbMain.AddInParameter(strSQLCommand, ReadPackedString(3089), DbType.String, cn_yn);

                    // The insert runs only in DESIGN or IsDev mode and does not require an admin
                    // group. Its failures are caught and discarded.
                    if ((mainBase.DbMain.WorkingMode == WorkingType.DESIGN || mainBase.DbMain.IsDev))
                    {
                        try
                        {
                            int cnt = mainBase.DbMain.ExecuteNonQuery(strSQLCommand);
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    // The default is cached even when the insert was skipped or failed, so later
                    // calls hit the cache. Add cannot clash here, because the key was missing even
                    // after the reload.
                    resourceFields.Add(originalStr + ReadPackedString(359) + fieldName + ReadPackedString(359) + rc_type, new object[] { rc_field, cn_yn });
                    oldValue = cn_yn;
                }
            }

            if (rc_field == ReadPackedString(3061))
            {
                // A boolean-kind value is true only when its text equals the marker string
                // ReadPackedString(3083).
                return oldValue.ToString() == ReadPackedString(3083);
            }
            else if (rc_field == ReadPackedString(3076))
            {
                // Convert.ToInt32 receives whatever object is cached, so a cached string is parsed
                // here.
                return Convert.ToInt32(oldValue);
            }
            else
            {
                return oldValue;
            }
        }

        /// <summary>
        /// Sets the control's visibility from a cached entry whose key is the owner, the separator,
        /// the upper-cased control name and a fixed suffix. If no entry exists after a reload,
        /// Visible is left unchanged and nothing is inserted.
        /// </summary>
        internal void ApplyVisibility(string originalStr, Control value)
        {
            string strKey = originalStr + ReadPackedString(359) + value.Name.ToUpper() + ReadPackedString(3118);
            object[] rcFieldInfo = resourceFields[strKey] as object[];
            if (rcFieldInfo == null)
            {
                this.loadFromDB(originalStr);
                rcFieldInfo = resourceFields[strKey] as object[];
            }

            if (rcFieldInfo != null)
            {
                // Visible becomes true only when the chosen element equals the marker string used
                // for true.
                value.Visible = rcFieldInfo[IntConstants.GetIndex(3204)].ToString() == ReadPackedString(3083);
            }
        }

        /// <summary>
        /// Works like GetSetting, but the caller's value becomes the default. The boolean kind
        /// requires value to be a bool and the integer kind requires an int, or the casts throw.
        /// </summary>
        internal object GetSettingOrDefault(string originalStr, string fieldName, string rc_type, string rc_field, object value)
        {
            object oldValue = null;

            if (string.Compare(rc_type, ReadPackedString(2729), true) == 0 || string.Compare(rc_type, ReadPackedString(2738), true) == 0)
            {
                // For these types the caller's value, converted with ToString, is the fallback
                // text.
                oldValue = mainBase.ResourceManager.GetLocalizedText(ReadPackedString(2753) + originalStr + ReadPackedString(2762) + fieldName + ReadPackedString(2762) + rc_type, value.ToString());
            }
            else
            {
                string strKey = originalStr + ReadPackedString(359) + fieldName + ReadPackedString(359) + rc_type;

                var rcFieldInfo = resourceFields[strKey] as object[];
                if (rcFieldInfo == null)
                {
                    this.loadFromDB(originalStr);
                    rcFieldInfo = resourceFields[strKey] as object[];
                }

                if (rcFieldInfo != null)
                {
                    // On a cache hit the element is converted by kind, while the final conversion
                    // below converts it again and returns the same type.
                    if (rc_field == ReadPackedString(3076))
                    {
                        oldValue = Convert.ToInt32(rcFieldInfo[IntConstants.GetIndex(3272)]);
                    }
                    else if (rc_field == ReadPackedString(3061))
                    {
                        oldValue = rcFieldInfo[IntConstants.GetIndex(3276)].ToString() == ReadPackedString(3083);
                    }
                    else
                    {
                        oldValue = rcFieldInfo[IntConstants.GetIndex(3284)].ToString();
                    }
                }
                else
                {
                    // Unlike GetSetting, the whole insert, including CalculateNextId, is skipped
                    // outside DESIGN or IsDev mode.
                    if (mainBase.DbMain.WorkingMode == WorkingType.DESIGN || mainBase.DbMain.IsDev)
                    {
                        string insertSQL = ReadPackedString(2765) + mainBase.InsertParameterToken(ReadPackedString(2170)) + ReadPackedString(2183) + originalStr + ReadPackedString(2190) + fieldName + ReadPackedString(2190) + rc_type + ReadPackedString(2190) + rc_field + ReadPackedString(2987) + mainBase.InsertParameterToken(ReadPackedString(2994)) + ReadPackedString(535);
                        decimal maxID = ParameterValues.CalculateNextId(ReadPackedString(3023), mainBase);

                        DbCommand strSQLCommand = mainBase.DbMain.GetSqlStringCommand(insertSQL);
                        mainBase.DbMain.AddInParameter(strSQLCommand, ReadPackedString(2170), DbType.Decimal, maxID);

                        if (rc_field == ReadPackedString(3048))
                        {
                            mainBase.DbMain.AddInParameter(strSQLCommand, ReadPackedString(3089), DbType.String, value);
                        }
                        else if (rc_field == ReadPackedString(3061))
                        {
                            // A boolean default is stored as one of two marker strings, matching
                            // how cached booleans are compared when read back.
                            mainBase.DbMain.AddInParameter(strSQLCommand, ReadPackedString(3089), DbType.String, (bool)value ? ReadPackedString(3083) : ReadPackedString(3086));
                        }
                        else if (rc_field == ReadPackedString(3076))
                        {
                            mainBase.DbMain.AddInParameter(strSQLCommand, ReadPackedString(3089), DbType.String, ((int)value).ToString());
                        }
                        else
                        {
                            mainBase.DbMain.AddInParameter(strSQLCommand, ReadPackedString(3089), DbType.String, value.ToString());
                        }
                        try
                        {
                            // Insert failures are caught and ignored; the default is still cached
                            // below.
                            int cnt = mainBase.DbMain.ExecuteNonQuery(strSQLCommand);
                        }
                        catch (Exception ex)
                        {
                        }

                    }

                    // Bools are cached as the same marker strings written to the database, while
                    // other types are cached unchanged. For example, true is cached as
                    // ReadPackedString(3083) and comes back as true from the check below.
                    object cachedValue = value is bool ? (bool)value ? ReadPackedString(3083) : ReadPackedString(3086) : value;
                    resourceFields.Add(originalStr + ReadPackedString(359) + fieldName + ReadPackedString(359) + rc_type, new object[] { rc_field, cachedValue });
                    oldValue = cachedValue;
                }
            }

            if (rc_field == ReadPackedString(3061))
            {
                // ToString is used so that a cached marker string and a converted bool are
                // compared the same way.
                return oldValue.ToString() == ReadPackedString(3083);
            }
            else if (rc_field == ReadPackedString(3076))
            {
                return Convert.ToInt32(oldValue);
            }
            else
            {
                return oldValue;
            }
        }

        /// <summary>
        /// Loads every entry for the owner string into resourceFields. It reads from DbMain (or
        /// defaultDatabase) in DESIGN or IsDev mode, otherwise from SysCacheVista, and only when
        /// mainBase is set.
        /// </summary>
        private void loadFromDB(string value)
        {
            Database database;
            if (mainBase != null)
            {
                database = mainBase.DbMain;
            }
            else
            {
                database = defaultDatabase;
            }

            string strSQL = string.Empty;

            if (database.WorkingMode == WorkingType.DESIGN || database.IsDev)
            {                
                // The owner string is concatenated directly into the query text.
                strSQL = ReadPackedString(3135) + value + ReadPackedString(523);

                if (mainBase != null && mainBase.IsWeb)
                {
                    // In web mode this query text replaces the previous one and does not include
                    // the owner string, but the rows are still keyed under the owner string passed
                    // in.
                    strSQL = ReadPackedString(3351);
                }

                using (IDataReader reader = database.ExecuteReader(database.GetSqlStringCommand(strSQL)))
                {
                    while (reader.Read())
                    {
                        string strRegulKey = reader[ReadPackedString(3551)].ToString().Trim();
                        string strRegulation = reader[ReadPackedString(3574)].ToString().Trim();
                        // The key is built the same way as the lookup keys in GetSetting, so the
                        // two columns must hold the field name and the type.
                        string strKey = value + ReadPackedString(359) + strRegulKey + ReadPackedString(359) + strRegulation;

                        //避免重复
                        if (resourceFields.Contains(strKey))
                        {
                            // Removing before adding lets a reload, or a repeated row, overwrite
                            // the entry, since Hashtable.Add throws on an existing key. The last
                            // row read wins.
                            resourceFields.Remove(strKey);
                        }
                        // Both stored values are trimmed strings, so integers and booleans are
                        // converted on every read.
                        resourceFields.Add(strKey, new object[] { reader[ReadPackedString(3601)].ToString().Trim(), reader[ReadPackedString(2994)].ToString().Trim() });
                    }
                }
            }
            else if(mainBase != null)
            {
                // Same key and value layout as the branch above, read from the cache database with
                // the owner-filtered query.
                using (IDataReader readerCache = mainBase.SysCacheVista.ExecuteReader(mainBase.SysCacheVista.GetSqlStringCommand(ReadPackedString(3135) + value + ReadPackedString(523))))
                {
                    while (readerCache.Read())
                    {
                        string strRegulKey = readerCache[ReadPackedString(3551)].ToString().Trim();
                        string strRegulation = readerCache[ReadPackedString(3574)].ToString().Trim();
                        string strKey = value + ReadPackedString(359) + strRegulKey + ReadPackedString(359) + strRegulation;

                        //避免重复
                        if (resourceFields.Contains(strKey))
                        {
                            resourceFields.Remove(strKey);
                        }
                        resourceFields.Add(strKey, new object[] { readerCache[ReadPackedString(3601)].ToString().Trim(), readerCache[ReadPackedString(2994)].ToString().Trim() });
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds captions from the same source loadFromDB would choose. It uses Add without a
        /// duplicate check, so the query must return distinct trimmed keys or the Hashtable throws.
        /// </summary>
        private void mView()
        {
            if (captions != null)
            {
                // Clearing first means a failed read leaves captions partly filled.
                captions.Clear();
            }
            Database database;
            if (mainBase != null)
            {
                database = mainBase.DbMain;
            }
            else
            {
                database = defaultDatabase;
            }
            if (database.WorkingMode == WorkingType.DESIGN || database.IsDev)
            {
                using (IDataReader reader = database.ExecuteReader(database.GetSqlStringCommand(ReadPackedString(3628))))
                {
                    while (reader.Read())
                    {
                        // Keys are trimmed but not upper-cased, while GetCaption looks up the
                        // upper-cased value.
                        captions.Add(reader[ReadPackedString(3715)].ToString().Trim(), reader[ReadPackedString(3734)].ToString());
                    }
                }
            }
            else if (mainBase != null)
            {
                using (IDataReader reaserCache = mainBase.SysCacheVista.ExecuteReader(mainBase.SysCacheVista.GetSqlStringCommand(ReadPackedString(3628))))
                {
                    while (reaserCache.Read())
                    {
                        captions.Add(reaserCache[ReadPackedString(3715)].ToString().Trim(), reaserCache[ReadPackedString(3734)].ToString());
                    }
                }
            }
            
        }
        /// <summary>
        /// Refreshes captions and empties resourceFields, so each owner string reloads lazily on
        /// its next lookup.
        /// </summary>
        internal void Reload()
        {
            mView();
            resourceFields.Clear();
        }

        internal void Reload(string originalStr)
        {
            mView();
            // Refreshes only this owner string's entries, overwriting existing keys, and keeps
            // entries cached for other owners.
            loadFromDB(originalStr);
        }

        /// <summary>
        /// Writes a caption row for a key that captions does not hold yet, in DESIGN or IsDev mode
        /// and only for admin groups.
        /// </summary>
        internal void AddCaption(string originalStr)
        {
            if (mainBase.DbMain.WorkingMode == WorkingType.DESIGN || mainBase.DbMain.IsDev)
            {
                if (ParameterValues.IsAdminGroup(mainBase.UserInfo.UserGroupID))
                {
                    // The check uses originalStr exactly as passed, without upper-casing.
                    if (!captions.Contains(originalStr))
                    {
                        string strSQL;
                        strSQL = ReadPackedString(3759) + originalStr + ReadPackedString(2190) + originalStr + ReadPackedString(2190) + originalStr + ReadPackedString(3925);
                        try
                        {
                            int n = mainBase.DbMain.ExecuteNonQuery(mainBase.DbMain.GetSqlStringCommand(strSQL));
                        }
                        catch (Exception ex)
                        {
                        }
                        // The key is cached with itself as the text, whether or not the insert
                        // succeeded, so each key is inserted at most once per load of captions.
                        captions.Add(originalStr, originalStr);
                    }
                }
            }
        }

        /// <summary>
        /// Saves an integer as a string through an update followed, when needed, by an insert.
        /// Every exception is swallowed, including those from the update and from CalculateNextId,
        /// and resourceFields is not updated.
        /// </summary>
        internal void SaveIntSetting(string originalStr, Int32 id)
        {
            if (mainBase.DbMain.WorkingMode == WorkingType.DESIGN || mainBase.DbMain.IsDev)
            {
                if (ParameterValues.IsAdminGroup(mainBase.UserInfo.UserGroupID))
                {
                    try
                    {
                        string strSQL = ReadPackedString(3938) + mainBase.InsertParameterToken(ReadPackedString(2994)) + ReadPackedString(4019) + originalStr + ReadPackedString(4056) + originalStr + ReadPackedString(4095);
                        DbCommand strSQLCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
                        mainBase.DbMain.AddParameter(strSQLCommand, ReadPackedString(2994), DbType.String, ParameterDirection.Input, ReadPackedString(2994), DataRowVersion.Current, id.ToString().Trim());
                        // A count of zero means no row matched, so a new row is inserted with the
                        // next ID.
                        if (mainBase.DbMain.ExecuteNonQuery(strSQLCommand) == 0)
                        {
                            decimal maxID = ParameterValues.CalculateNextId(ReadPackedString(3023), mainBase);

                            strSQL = ReadPackedString(2765) + mainBase.InsertParameterToken(ReadPackedString(2170)) + ReadPackedString(2183) + originalStr + ReadPackedString(2190) + originalStr + ReadPackedString(4152) + mainBase.InsertParameterToken(ReadPackedString(2994)) + ReadPackedString(535);
                            strSQLCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
                            mainBase.DbMain.AddParameter(strSQLCommand, ReadPackedString(2170), DbType.Decimal, ParameterDirection.Input, ReadPackedString(2170), DataRowVersion.Current, maxID);
                            mainBase.DbMain.AddParameter(strSQLCommand, ReadPackedString(2994), DbType.String, ParameterDirection.Input, ReadPackedString(2994), DataRowVersion.Current, id.ToString().Trim());
                            try
                            {
                                int cnt = mainBase.DbMain.ExecuteNonQuery(strSQLCommand);
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                    }
                    catch (GARRERIAException pe)
                    {
                        // The method returns quietly so that a failed save does not stop the
                        // caller.
                        return; //错误时不终止程序
                    }
                    catch (Exception ex)
                    {
                        return; //错误时不终止程序
                    }
                }
            }
        }

        /// <summary>
        /// Same update-then-insert pattern as SaveIntSetting, with different SQL suffixes. Only the
        /// insert is guarded, so exceptions from the update or from CalculateNextId reach the
        /// caller.
        /// </summary>
        internal void SaveIntegerSetting(string originalStr, Int32 value)
        {
            if (mainBase.DbMain.WorkingMode == WorkingType.DESIGN || mainBase.DbMain.IsDev)
            {
                if (ParameterValues.IsAdminGroup(mainBase.UserInfo.UserGroupID))
                {
                    string strSQL = ReadPackedString(3938) + mainBase.InsertParameterToken(ReadPackedString(2994)) + ReadPackedString(4019) + originalStr + ReadPackedString(4056) + originalStr + ReadPackedString(4189);
                    DbCommand strSQLCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
                    mainBase.DbMain.AddParameter(strSQLCommand, ReadPackedString(2994), DbType.String, ParameterDirection.Input, ReadPackedString(2994), DataRowVersion.Current, value.ToString().Trim());
                    if (mainBase.DbMain.ExecuteNonQuery(strSQLCommand) == 0)
                    {
                        decimal maxID = ParameterValues.CalculateNextId(ReadPackedString(3023), mainBase);

                        strSQL = ReadPackedString(2765) + mainBase.InsertParameterToken(ReadPackedString(2170)) + ReadPackedString(2183) + originalStr + ReadPackedString(2190) + originalStr + ReadPackedString(4244) + mainBase.InsertParameterToken(ReadPackedString(2994)) + ReadPackedString(535);
                        strSQLCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);
                        mainBase.DbMain.AddParameter(strSQLCommand, ReadPackedString(2170), DbType.Decimal, ParameterDirection.Input, ReadPackedString(2170), DataRowVersion.Current, maxID);
                        mainBase.DbMain.AddParameter(strSQLCommand, ReadPackedString(2994), DbType.String, ParameterDirection.Input, ReadPackedString(2994), DataRowVersion.Current, value.ToString().Trim());
                        try
                        {
                            int cnt = mainBase.DbMain.ExecuteNonQuery(strSQLCommand);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates a stored value in DESIGN or IsDev mode for admin groups. For the cached types,
        /// only a key already in resourceFields is updated: there is no lazy load and no insert, so
        /// an uncached key is ignored.
        /// </summary>
        internal void SetValue(string originalStr, string fieldName, string rc_type, string rc_field, object value)
        {
            if (mainBase.DbMain.WorkingMode == WorkingType.DESIGN || mainBase.DbMain.IsDev)
            {
                if (ParameterValues.IsAdminGroup(mainBase.UserInfo.UserGroupID))
                {
                    if (string.Compare(rc_type, ReadPackedString(2729), true) == 0 || string.Compare(rc_type, ReadPackedString(2738), true) == 0)
                    {
                        mainBase.ResourceManager.UpdateResource(ReadPackedString(2753) + originalStr + ReadPackedString(2762) + fieldName + ReadPackedString(2762) + rc_type, value.ToString());
                    }
                    else
                    {
                        string strKey = originalStr + ReadPackedString(359) + fieldName + ReadPackedString(359) + rc_type;
                        object[] objRowRes = resourceFields[strKey] as object[];
                        object currentValue = null;
                        if (objRowRes != null)
                        {
                            if (rc_field == ReadPackedString(3076))
                            {
                                currentValue = Convert.ToInt32(objRowRes[IntConstants.GetIndex(3908)]);
                            }
                            else if (rc_field == ReadPackedString(3061))
                            {
                                currentValue = objRowRes[IntConstants.GetIndex(3912)].ToString() == ReadPackedString(3083);
                            }
                            else
                            {
                                currentValue = objRowRes[IntConstants.GetIndex(3920)].ToString();
                            }

                            // The comparison uses Equals on the typed current value, so the types
                            // must match. For the integer kind, a cached 5 against a passed string
                            // "5" counts as a change and triggers an update.
                            if (!currentValue.Equals(value))
                            {
                                string strSQL;
                                strSQL = ReadPackedString(4279) + mainBase.InsertParameterToken(ReadPackedString(3089)) + ReadPackedString(4019) + originalStr + ReadPackedString(4056) + fieldName + ReadPackedString(4358) + rc_type + ReadPackedString(523);

                                DbCommand strSQLCommand = mainBase.DbMain.GetSqlStringCommand(strSQL);

                                string cn_yn = string.Empty;

                                if (rc_field == ReadPackedString(3061))
                                {
                                    // value must be a bool for the boolean kind and an int for the
                                    // integer kind, or these casts throw before anything is
                                    // written.
                                    cn_yn = (bool)value ? ReadPackedString(3083) : ReadPackedString(3086);
                                }
                                else if (rc_field == ReadPackedString(3076))
                                {
                                    cn_yn = ((int)value).ToString();
                                }
                                else
                                {
                                    cn_yn = value.ToString();
                                }

                                // The cache is changed before the update runs and is not rolled
                                // back if ExecuteNonQuery throws, so the exception reaches the
                                // caller with the cache already modified.
                                objRowRes[IntConstants.GetIndex(3964)] = cn_yn;
                                mainBase.DbMain.AddInParameter(strSQLCommand, ReadPackedString(3089), DbType.String, cn_yn);

                                int cnt = mainBase.DbMain.ExecuteNonQuery(strSQLCommand);
                            }
                        }
                    }
                }
            }
        }
    }
}
