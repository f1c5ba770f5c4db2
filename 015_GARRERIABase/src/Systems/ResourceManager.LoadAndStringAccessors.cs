/*
 * Loads localized message text from a database into the shared Resources collection and offers
 * key-building accessors over it. LoadResources and LoadAlternateResources take the database and
 * language from mainBase when it is set, else from the database and language fields. Each clears
 * Resources, builds a SELECT of MessageID plus one language column, and adds each row keyed by
 * MessageID. Because both loaders fill the same collection, whichever ran last decides its
 * contents. The accessors join fixed prefixes, keys and titles into dotted keys and pass them to
 * GetLocalizedText or UpdateResource, mostly through mainBase.ResourceManager, so mainBase must be
 * set for them.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;

namespace GARRERIA.Base.Systems
{
    public partial class ResourceManager
    {
        #region Method
        /// <summary>
        /// Local resources in Vista mode are read from TSys24HMessage and the method returns there.
        /// Cloud or dev mode reads the System database table. Any other mode loads nothing, so
        /// Resources stays empty after the clear.
        /// </summary>
        private void LoadResources()
        {
            Database db;
            string lang;
            // lang must be non-null, since Equals is called on it below.
            if (mainBase != null)
            {
                db = mainBase.DbMain;
                lang = mainBase.Language;

            }
            else
            {
                db = database;
                lang = language;
            }

            // Clearing comes before any query, so a branch that reads nothing leaves Resources
            // empty rather than holding the previous language.
            Resources.Clear();
            string cmd;
            if (db.IsResourceLocal)
            {
                if (db.WorkingMode == GARRERIAMainBase.WorkingModes.Vista)
                {
                    // The comparison is ordinal and case-sensitive, so "vi" matches none of the
                    // codes and falls to the final else, which reads the English column.
                    if (lang.Equals("VI"))
                    {
                        cmd = "SELECT [MessageID], [MessageVI] FROM [dbo].[TSys24HMessage]";
                    }
                    else if (lang.Equals("EN"))
                    {
                        cmd = "SELECT [MessageID], [MessageEN] FROM [dbo].[TSys24HMessage]";
                    }
                    else if (lang.Equals("CN"))
                    {
                        cmd = "SELECT [MessageID], [MessageCN] FROM [dbo].[TSys24HMessage]";

                    }
                    else if (lang.Equals("TW"))
                    {
                        cmd = "SELECT [MessageID], [MessageTW] FROM [dbo].[TSys24HMessage]";

                    }
                    else if (lang.Equals("ID"))
                    {
                        // For "ID" the second column is MessageID again, so each entry maps an ID
                        // to itself.
                        cmd = "SELECT [MessageID], [MessageID] FROM [dbo].[TSys24HMessage]";

                    }
                    else
                    {
                        cmd = "SELECT [MessageID], [MessageEN] FROM [dbo].[TSys24HMessage]";

                    }

                    // The Vista read goes through mainBase.SysCacheVista rather than db. Without
                    // mainBase no query runs, yet the return below still happens, leaving
                    // Resources empty.
                    if (mainBase != null)
                    {
                        using (IDataReader drd = mainBase.SysCacheVista.ExecuteReader(mainBase.SysCacheVista.GetSqlStringCommand(cmd)))
                        {
                            while (drd.Read())
                            {
                                // The key is read by column name and the value by ordinal 1, which
                                // is whichever language column the SELECT put second.
                                Resources.Add(drd["MessageID"], drd[1]);
                            }
                        }
                    }
                    // This return keeps Vista local mode from also running the Cloud/dev query
                    // below.
                    return;


                }
            }
            // Reached when resources are not local, or local but not in Vista mode.
            if (db.WorkingMode == GARRERIAMainBase.WorkingModes.Cloud || db.IsDev)
            {
                if (lang.Equals("VI"))
                {
                    cmd = "SELECT [MessageID], [MessageVI] FROM [System].[dbo].[TSys24HMessageC]";
                }
                else if (lang.Equals("EN"))
                {
                    cmd = "SELECT [MessageID], [MessageEN] FROM [System].[dbo].[TSys24HMessageC]";
                }
                else if (lang.Equals("CN"))
                {
                    cmd = "SELECT [MessageID], [MessageCN] FROM [System].[dbo].[TSys24HMessageC]";

                }
                else if (lang.Equals("TW"))
                {
                    cmd = "SELECT [MessageID], [MessageTW] FROM [System].[dbo].[TSys24HMessageC]";

                }
                else if (lang.Equals("ID"))
                {
                    cmd = "SELECT [MessageID], [MessageID] FROM [System].[dbo].[TSys24HMessageC]";

                }
                else
                {
                    cmd = "SELECT [MessageID], [MessageEN] FROM [System].[dbo].[TSys24HMessageC]";

                }
                // Without mainBase, db and lang come from the fallback fields and the caller is
                // not treated as a web client.
                if (mainBase != null && mainBase.IsWeb)
                {
                    // WHERE has to be appended before ORDER BY. For a web client with "EN" the
                    // final text is "SELECT [MessageID], [MessageEN] FROM
                    // [System].[dbo].[TSys24HMessageC] WHERE [MessageType] = '1' ORDER BY
                    // [MessageID] ".
                    cmd = cmd + " WHERE [MessageType] = '1'";
                }
                cmd = cmd + " ORDER BY  [MessageID] ";
                using (IDataReader drd = db.ExecuteReader(db.GetSqlStringCommand(cmd)))
                {
                    while (drd.Read())
                    {
                        Resources.Add(drd["MessageID"], drd[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the same Resources as LoadResources, from TSys24HMessageTC in Cloud or dev mode
        /// and otherwise from TSys24HMessageC through SysCacheVista. Unlike LoadResources it
        /// applies no web filter and no ORDER BY. Reload does not call it.
        /// </summary>
        private void LoadAlternateResources()
        {
            Database db;
            string lang;
            if (mainBase != null)
            {
                db = mainBase.DbMain;
                lang = mainBase.Language;

            }
            else
            {
                db = database;
                lang = language;
            }

            Resources.Clear();
            string cmd;
            if (db.WorkingMode == GARRERIAMainBase.WorkingModes.Cloud || db.IsDev)
            {
                if (lang.Equals("VI"))
                {
                    cmd = "SELECT [MessageID], [MessageVI] FROM [System].[dbo].[TSys24HMessageTC]";
                }
                else if (lang.Equals("EN"))
                {
                    cmd = "SELECT [MessageID], [MessageEN] FROM [System].[dbo].[TSys24HMessageTC]";
                }
                else if (lang.Equals("CN"))
                {
                    cmd = "SELECT [MessageID], [MessageCN] FROM [System].[dbo].[TSys24HMessageTC]";

                }
                else if (lang.Equals("TW"))
                {
                    cmd = "SELECT [MessageID], [MessageTW] FROM [System].[dbo].[TSys24HMessageTC]";

                }
                else if (lang.Equals("ID"))
                {
                    cmd = "SELECT [MessageID], [MessageID] FROM [System].[dbo].[TSys24HMessageTC]";

                }
                else
                {
                    cmd = "SELECT [MessageID], [MessageEN] FROM [System].[dbo].[TSys24HMessageTC]";

                }
                using (IDataReader drd = db.ExecuteReader(db.GetSqlStringCommand(cmd)))
                {
                    while (drd.Read())
                    {
                        Resources.Add(drd["MessageID"], drd[1]);
                    }
                }
                return;

            }else
            {
                if (lang.Equals("VI"))
                {
                    cmd = "SELECT [MessageID], [MessageVI] FROM [dbo].[TSys24HMessageC]";
                }
                else if (lang.Equals("EN"))
                {
                    cmd = "SELECT [MessageID], [MessageEN] FROM [dbo].[TSys24HMessageC]";
                }
                else if (lang.Equals("CN"))
                {
                    cmd = "SELECT [MessageID], [MessageCN] FROM [dbo].[TSys24HMessageC]";

                }
                else if (lang.Equals("TW"))
                {
                    cmd = "SELECT [MessageID], [MessageTW] FROM [dbo].[TSys24HMessageC]";

                }
                else if (lang.Equals("ID"))
                {
                    cmd = "SELECT [MessageID], [MessageID] FROM [dbo].[TSys24HMessageC]";

                }
                else
                {
                    cmd = "SELECT [MessageID], [MessageEN] FROM [dbo].[TSys24HMessageC]";

                }
                // Outside Cloud/dev mode without mainBase, nothing is queried and Resources is
                // left empty.
                if (mainBase !=null)
                {
                    using (IDataReader drd = mainBase.SysCacheVista.ExecuteReader(mainBase.SysCacheVista.GetSqlStringCommand(cmd)))
                    {
                        while (drd.Read())
                        {
                            Resources.Add(drd["MessageID"], drd[1]);
                        }
                    }
                }
            }
            
        }
        #endregion
        #region Function
        /// <summary>
        /// Only LoadResources runs here, so Reload replaces any content that LoadAlternateResources
        /// loaded.
        /// </summary>
        internal void Reload()
        {
            LoadResources();
        }

        internal string GetString(string keyString)
        {
            // The default is the full key, so a missing entry shows as text such as
            // "SysMessage.E001" rather than as an empty string.
            return mainBase.ResourceManager.GetLocalizedText("SysMessage." + keyString, "SysMessage." + keyString);

        }

        /// <summary>
        /// The text of group + "." + key ("DoctorRateType.DONE"), or defaultString when there is none.
        /// </summary>
        internal string GetString(string group, string keyString, string defaultString)
        {
            // This calls GetLocalizedText on this instance, not on mainBase.ResourceManager, so it
            // is the only reader here that does not touch mainBase.
            return GetLocalizedText(group + "." + keyString, defaultString);
        }

        internal string GetText(string keyString)
        {
            // Same pattern as GetString(string) with the "MsgCode." prefix: a missing entry
            // returns the key itself.
            return mainBase.ResourceManager.GetLocalizedText("MsgCode." + keyString, "MsgCode." + keyString);

        }

        internal void SetString(string keyString, string mesage)
        {
            // Writes under the same "SysMessage." key form that GetString(string) reads.
            mainBase.ResourceManager.UpdateResource("SysMessage." + keyString, mesage);

        }

        /// <summary>
        /// No dot separates the prefix from keyString. keyString "Form" with title 5 gives
        /// "TranslateForm.5", and a null title gives "TranslateForm.null" with the default "null".
        /// The default is the title text, not the key.
        /// </summary>
        internal string GetFormattedString(string keyString, object title)
        {
            ResourceManager rm = mainBase.ResourceManager;
            string strKey = "Translate";
            string strKeyTran = keyString;
            string strKeyDelimiter = ".";
            string transTitle;
            if (title == null)
            {
                transTitle = "null";
            }
            else
            {
                transTitle = title.ToString();
            }
            return rm.GetLocalizedText(strKey + strKeyTran + strKeyDelimiter + transTitle, transTitle);
        }

        /// <summary>
        /// Builds exactly the key GetFormattedString reads, including the "null" text for a null
        /// title.
        /// </summary>
        internal void SetFormattedString(string tranStr, object title, string message)
        {
            ResourceManager rm = mainBase.ResourceManager;
            string strKey = "Translate";
            string strKeyTran = tranStr;
            string strKeyDelimiter = ".";
            string transTitle;
            if (title == null)
            {
                transTitle = "null";
            }
            else
            {
                transTitle = title.ToString();
            }

            rm.UpdateResource(strKey + strKeyTran + strKeyDelimiter + transTitle, message);
        }

        /// <summary>
        /// Same key shape as GetFormattedString with prefix "Alert", but a missing entry returns an
        /// empty string instead of the title.
        /// </summary>
        internal string GetFormattedValue(string keyString, object title)
        {
            ResourceManager rm = mainBase.ResourceManager;
            string strKey = "Alert";
            string strKeyTran = keyString;
            string strKeyDelimiter = ".";
            string transTitle;
            if (title == null)
            {
                transTitle = "null";
            }
            else
            {
                transTitle = title.ToString();
            }
            return rm.GetLocalizedText(strKey + strKeyTran + strKeyDelimiter + transTitle, string.Empty);
        }

        /// <summary>
        /// Writes the "Alert" key that GetFormattedValue reads.
        /// </summary>
        internal void SetFormattedValue(string tranStr, object title, string message)
        {
            ResourceManager rm = mainBase.ResourceManager;
            string strKey = "Alert";
            string strKeyTran = tranStr;
            string strKeyDelimiter = ".";
            string transTitle;
            if (title == null)
            {
                transTitle = "null";
            }
            else
            {
                transTitle = title.ToString();
            }

            rm.UpdateResource(strKey + strKeyTran + strKeyDelimiter + transTitle, message);
        }

        internal string GetIndexedString(string tranStr, int title)
        {
            // The int is formatted into the key: tranStr "Row" with title 3 gives "AlertSRow.3". A
            // missing entry returns an empty string.
            return mainBase.ResourceManager.GetLocalizedText("AlertS" + tranStr + "." + title.ToString(), string.Empty);
        }
        internal void SetIndexedString(string tranStr, int title, string message)
        {
            mainBase.ResourceManager.UpdateResource("AlertS" + tranStr + "." + title.ToString(), message);
        }

        internal string GetQualifiedString(string tranStr, string title, string defaultValue)
        {
            // title is not null-checked. A null string concatenates as empty, so tranStr "X" with
            // a null title gives "TextX." rather than "TextX.null".
            return mainBase.ResourceManager.GetLocalizedText("Text" + tranStr + "." + title, defaultValue);
        }

        /// <summary>
        /// Same "Text" key as the three-argument overload, with an empty default.
        /// </summary>
        internal string GetQualifiedString(string tranStr, string title)
        {
            return mainBase.ResourceManager.GetLocalizedText("Text" + tranStr + "." + title, string.Empty);
        }

        internal void SetQualifiedString(string tranStr, string title, string message)
        {
            // Writes the "Text" key that both GetQualifiedString overloads read.
            mainBase.ResourceManager.UpdateResource("Text" + tranStr + "." + title, message);

        }

        internal void SaveAllResources(string keyString, string id, string message)
        {
            // The five calls run in this fixed order with the same three arguments. An exception
            // in one stops the ones after it.
            CacheLocalizedResource(keyString, id, message);
            StoreResource(keyString, id, message);
            SaveLocalizedName(keyString, id, message);
            LoadLocalizedText(keyString, id, message);
            UpdateLaosResource(keyString, id, message);
        }
        #endregion
    }
}
