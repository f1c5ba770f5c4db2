/*
 * Loads one row of five boolean flags per module code from table T_JvTest once, at construction,
 * into an in-memory hashtable keyed by the trimmed upper-case code. Later calls answer per-name
 * questions from that cache without touching the database again. The database comes from the main
 * object's DbMain when one was given, and otherwise from the database passed in directly. Each
 * query method reads one slot of the cached array, and most of them answer true for a name that
 * has no row.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections;
using System.Data.Common;
using System.Data;

namespace GARRERIA.Base.Systems
{
    /// <summary>
    /// 互通信息存取管理
    /// </summary>
    public partial class CommunicateManager
    {
        /// <summary>
        /// When set, this takes precedence over m_database as the source that LoadDatas reads from.
        /// </summary>
        private GARRERIAMainBase m_garreriaMain;
        private Database m_database;

        /// <summary>
        /// Maps an upper-case module code to an object[5] of booleans in column order bEdit,
        /// bDelete, bPrint, bCaption, bNavigatorVisible; only LoadDatas fills it.
        /// </summary>
        private Hashtable hCaches = null;

        internal CommunicateManager(GARRERIAMainBase garreriaMain)
        {
            // The property must be assigned before LoadDatas runs so that the cache is read from
            // the main object's DbMain rather than from the null m_database.
            this.GARRERIAMain = garreriaMain;

            hCaches = new Hashtable();

            LoadDatas();
        }

        public CommunicateManager(Database database)
        {
            m_database = database;

            hCaches = new Hashtable();

            LoadDatas();
        }

        public GARRERIAMainBase GARRERIAMain { set { m_garreriaMain = value; } }

        private void LoadDatas()
        {
            Database database;
            if (m_garreriaMain != null)
            {
                database = m_garreriaMain.DbMain;
            }
            else
            {
                database = m_database;
            }
            // Localized or development databases are streamed through a data reader, and all
            // others are loaded into a DataTable first; both branches build identical cache
            // entries.
            if (database.WorkingMode == WorkingMode.Localized || database.IsDev)
            {

                using (IDataReader reader = database.ExecuteReader(database.GetSqlStringCommand("SELECT * FROM T_JvTest WITH (NOLOCK)")))
                {
                    while (reader.Read())
                    {
                        // Trim and ToUpper make " ab " and "AB" the same key; when codes are
                        // duplicated, only the first row read is kept.
                        string sModName = reader["sModCode"].ToString().Trim().ToUpper();
                        if (hCaches.Contains(sModName) == false)
                        {
                            // Convert.ToBoolean throws on a DBNull flag column, which aborts the
                            // constructor.
                            hCaches.Add(sModName, new object[] {
                                    Convert.ToBoolean(reader["bEdit"]),
                                    Convert.ToBoolean(reader["bDelete"]),
                                    Convert.ToBoolean(reader["bPrint"]),
                                    Convert.ToBoolean(reader["bCaption"]),
                                    Convert.ToBoolean(reader["bNavigatorVisible"])
                            });
                        }
                    }
                }
            }
            else
            {
                // 使用 ADO.NET
                DataTable dtResult = database.LoadDataTable(database.GetSqlStringCommand("SELECT * FROM T_JvTest WITH (NOLOCK)"), "CL_REPORT");
                foreach (DataRow dr in dtResult.Rows)
                {
                    string sModName = dr["sModCode"].ToString().Trim().ToUpper();
                    if (hCaches.Contains(sModName) == false)
                    {
                        hCaches.Add(sModName, new object[] {
                                Convert.ToBoolean(dr["bEdit"]),
                                Convert.ToBoolean(dr["bDelete"]),
                                Convert.ToBoolean(dr["bPrint"]),
                                Convert.ToBoolean(dr["bCaption"]),
                                Convert.ToBoolean(dr["bNavigatorVisible"])
                        });
                    }
                }
            }
        }

        internal bool IsBoundField(String sModName)
        {
            // The key is upper-cased but not trimmed, unlike the keys built in LoadDatas, so a
            // name with surrounding spaces finds no entry.
            object[] objValue = (object[])hCaches[sModName.ToUpper()];
            if (objValue != null)
            {
                // With bEdit false, bDelete false and bPrint true, the result is true; with all
                // three false, it is false; if either of the first two is true, it is true.
                if (!Convert.ToBoolean(objValue[0]) && !Convert.ToBoolean(objValue[1]))
                {
                    return Convert.ToBoolean(objValue[2]);
                }
                return true;
            }
            // Reached only when the name has no entry, so this yields false, unlike the other
            // lookups, which default to true.
            return hCaches.Contains(sModName.ToUpper());
        }

        internal bool AllowsDbNull(String sModName)
        {
            object[] objValue = (object[])hCaches[sModName.ToUpper()];
            if (objValue != null)
            {
                // Answers from the bDelete column.
                return Convert.ToBoolean(objValue[1]);
            }
            return true;
        }

        internal bool IsRequiredField(String sModName)
        {
            object[] objValue = (object[])hCaches[sModName.ToUpper()];
            if (objValue != null)
            {
                // Answers from the bPrint column.
                return Convert.ToBoolean(objValue[2]);
            }
            return true;
        }

        internal bool IsNameField(String sModName)
        {
            object[] objValue = (object[])hCaches[sModName.ToUpper()];
            if (objValue != null)
            {
                // Answers from the bCaption column.
                return Convert.ToBoolean(objValue[3]);
            }
            return true;
        }

        internal bool IsPrimaryKeyField(String sModName)
        {
            object[] objValue = (object[])hCaches[sModName.ToUpper()];
            if (objValue != null)
            {
                // Answers from the bNavigatorVisible column.
                return Convert.ToBoolean(objValue[4]);
            }
            return true;
        }

        /// <summary>Whether the table is one the web application exchanges (it has a row in the transfer table).</summary>
        internal bool Check_AppWeb(String tableName)
        {
            // Trims as well as upper-cases the name, matching how the keys were built.
            return hCaches.Contains(tableName.Trim().ToUpper());
        }

        /// <summary>Whether the table is one the transfer service exchanges (it has a row in the transfer table).</summary>
        internal bool Check_AppSVC(String tableName)
        {
            // Same lookup as Check_AppWeb, so the two always agree for a given name.
            return hCaches.Contains(tableName.Trim().ToUpper());
        }

        internal bool IsVisibleField(String sModName)
        {
            object[] objValue = (object[])hCaches[sModName.ToUpper()];
            if (objValue != null)
            {
                // Answers from the bEdit column; unknown names count as visible.
                return Convert.ToBoolean(objValue[0]);
            }
            return true;
        }
    }
}
