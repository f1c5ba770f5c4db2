/*
 * Renames localized resource entries. Each update method builds a lookup key from fixed text
 * fragments, the old name and one or more part strings, then finds the matching
 * WISDOM_RES_RESOURCES row. It rewrites that row using a key built from the new name and a value
 * from ParameterValues.CalculateNextId. The key string serves twice: with single quotes doubled
 * when spliced into SQL text, and unchanged when stored in the in-memory Resources table. That
 * table is touched only when mainBase.Language matches the language being updated.
 * UpdateAllResources runs the language steps in a fixed order with the same four arguments.
 */
using System;
using System.IO.IsolatedStorage;
using System.Data.Common;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using App.Input;
using GARRERIA.Base.Systems;
namespace GARRERIA.Base.Systems
{
    public partial class ResourceManager
    {
        /// <summary>
        /// Handles two resource entries for one part. The two halves differ only in the last key
        /// fragment, and each is looked up, updated and cached on its own.
        /// </summary>
        private void UpdateLaosResource(string oldName, string newName, string part)
        {
            // The old-name key locates the existing row, and the new-name key built next is the
            // text written back. Both use identical fragments, so only the name differs between
            // them.
            string[] _keywords = { PackedStringTable.ReadPackedString(2753), oldName, PackedStringTable.ReadPackedString(2762), part, PackedStringTable.ReadPackedString(14632) };
            string _where = string.Concat(_keywords);

            string[] _keywords2 = { PackedStringTable.ReadPackedString(2753), newName, PackedStringTable.ReadPackedString(2762), part, PackedStringTable.ReadPackedString(14632) };
            string _where2 = string.Concat(_keywords2);

            // Single quotes are doubled only for the SQL text. For example, O'Neil becomes O''Neil
            // inside the query, while the key later stored in Resources keeps O'Neil.
            DataTable dt = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(string.Concat(PackedStringTable.ReadPackedString(15229), _where.Replace("'", "''"), PackedStringTable.ReadPackedString(523))), "WISDOM_RES_RESOURCES");

            // When no row matches, nothing is written for this half and the method moves on to the
            // second key.
            if (dt.Rows.Count > 0)
            {
                //Update to database
                string[] tupdate = { PackedStringTable.ReadPackedString(9084), mainBase.InsertParameterToken("WISDOM_RESOURCE_VALUE"), PackedStringTable.ReadPackedString(1360), _where2.Replace("'", "''"), PackedStringTable.ReadPackedString(1360), mainBase.InsertParameterToken("WISDOM_RESOURCE_ID"), PackedStringTable.ReadPackedString(535) };
                string _sql_update = string.Join("", tupdate);
                DbCommand _comm = mainBase.DbMain.GetSqlStringCommand(_sql_update);
                // The new value comes from CalculateNextId rather than from the caller, so each
                // update draws a value from that helper at the time of the call.
                mainBase.DbMain.AddInParameter(_comm, "WISDOM_RESOURCE_VALUE", DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(9211), mainBase));
                // Only the first matching row's id is used, so any further rows with the same key
                // are left unchanged.
                mainBase.DbMain.AddInParameter(_comm, "WISDOM_RESOURCE_ID", DbType.Int64, dt.Rows[0]["WISDOM_RESOURCE_ID"]);
                try
                {
                    int intRowReturn = mainBase.DbMain.ExecuteNonQuery(_comm);
                }
                catch (Exception)
                {
                }

                //Update to Current Hashtable
                if (this.mainBase.Language == Language.LAOS)
                {
                    // Add rejects a key that is already present, so the key is added only when the
                    // lookup finds nothing. It maps to the row id, not to the newly written value.
                    if (Resources[_where2] == null)
                    {
                        Resources.Add(_where2, dt.Rows[0]["WISDOM_RESOURCE_ID"]);
                    }
                }
            }

            // The second pass repeats the first with a different closing fragment, and it runs
            // whether or not the first pass found a row.
            string[] _keywords3 = { PackedStringTable.ReadPackedString(2753), oldName, PackedStringTable.ReadPackedString(2762), part, PackedStringTable.ReadPackedString(14758) };
            _where = string.Concat(_keywords3);

            string[] _keywords4 = { PackedStringTable.ReadPackedString(2753), newName, PackedStringTable.ReadPackedString(2762), part, PackedStringTable.ReadPackedString(14758) };
            _where2 = string.Concat(_keywords4);

            // Reassigning dt drops the first pass's result, which is no longer needed.
            dt = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(string.Concat(PackedStringTable.ReadPackedString(15229), _where.Replace("'", "''"), PackedStringTable.ReadPackedString(523))), "WISDOM_RES_RESOURCES");

            if (dt.Rows.Count > 0)
            {
                //Update to database
                string[] tupdate = { PackedStringTable.ReadPackedString(9084), mainBase.InsertParameterToken("WISDOM_RESOURCE_VALUE"), PackedStringTable.ReadPackedString(1360), _where2.Replace("'", "''"), PackedStringTable.ReadPackedString(1360), mainBase.InsertParameterToken("WISDOM_RESOURCE_ID"), PackedStringTable.ReadPackedString(535) };
                string _sql_update = string.Join("", tupdate);
                DbCommand _comm = mainBase.DbMain.GetSqlStringCommand(_sql_update);
                mainBase.DbMain.AddInParameter(_comm, "WISDOM_RESOURCE_VALUE", DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(9211), mainBase));
                mainBase.DbMain.AddInParameter(_comm, "WISDOM_RESOURCE_ID", DbType.Int64, dt.Rows[0]["WISDOM_RESOURCE_ID"]);
                try
                {
                    int intRowReturn = mainBase.DbMain.ExecuteNonQuery(_comm);
                }
                catch (Exception)
                {
                }
                //Update to Current Hashtable
                if (this.mainBase.Language == Language.LAOS)
                {
                    if (Resources[_where2] == null)
                    {
                        Resources.Add(_where2, dt.Rows[0]["WISDOM_RESOURCE_ID"]);
                    }
                }
            }
        }

        /// <summary>
        /// The steps run in a fixed order, and each receives the same old and new names and both
        /// parts.
        /// </summary>
        internal void UpdateAllResources(string oldName, string newName, string firstPart, string secondPart)
        {
            UpdateVietnameseResource(oldName, newName, firstPart, secondPart);
            LoadEnglishResource(oldName, newName, firstPart, secondPart);
            LoadJapaneseResource(oldName, newName, firstPart, secondPart);
            LoadKoreanResource(oldName, newName, firstPart, secondPart);
            RegisterTranslation(oldName, newName, firstPart, secondPart);
        }

        /// <summary>
        /// Handles a single entry whose key joins both parts, separated by the same fragment used
        /// between name and part.
        /// </summary>
        private void UpdateVietnameseResource(string oldName, string newName, string firstPart, string secondPart)
        {
            string[] _keywords = { PackedStringTable.ReadPackedString(5465), oldName, PackedStringTable.ReadPackedString(2762), firstPart, PackedStringTable.ReadPackedString(2762), secondPart };
            string _where = string.Concat(_keywords);

            string[] _keywords2 = { PackedStringTable.ReadPackedString(5465), newName, PackedStringTable.ReadPackedString(2762), firstPart, PackedStringTable.ReadPackedString(2762), secondPart };
            string _where2 = string.Concat(_keywords2);

            // The query prefix differs from the one in UpdateLaosResource, but the quote doubling
            // and the table name are the same.
            DataTable dt = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(string.Concat(PackedStringTable.ReadPackedString(15324), _where.Replace("'", "''"), PackedStringTable.ReadPackedString(523))), "WISDOM_RES_RESOURCES");

            if (dt.Rows.Count > 0)
            {
                //Update to database
                string[] tupdate = { PackedStringTable.ReadPackedString(9608), mainBase.InsertParameterToken("WISDOM_RESOURCE_VALUE"), PackedStringTable.ReadPackedString(8396), _where2.Replace("'", "''"), PackedStringTable.ReadPackedString(1360), mainBase.InsertParameterToken("WISDOM_RESOURCE_ID"), PackedStringTable.ReadPackedString(535) };
                string _sql_update = string.Join("", tupdate);
                DbCommand _comm = mainBase.DbMain.GetSqlStringCommand(_sql_update);
                // This argument to CalculateNextId differs from the one in UpdateLaosResource, so
                // the two languages draw their values separately.
                mainBase.DbMain.AddInParameter(_comm, "WISDOM_RESOURCE_VALUE", DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(9725), mainBase));
                mainBase.DbMain.AddInParameter(_comm, "WISDOM_RESOURCE_ID", DbType.Int64, dt.Rows[0]["WISDOM_RESOURCE_ID"]);
                try
                {
                    int intRowReturn = mainBase.DbMain.ExecuteNonQuery(_comm);
                }
                catch (Exception)
                {
                }
                //Update to Current Hashtable
                if (this.mainBase.Language == Language.VN)
                {
                    // Only a VN session gets the new key cached. In other sessions the database
                    // row changes but Resources is left as it is.
                    if (Resources[_where2] == null)
                    {
                        Resources.Add(_where2, dt.Rows[0]["WISDOM_RESOURCE_ID"]);
                    }
                }
            }
        }
    }
}
