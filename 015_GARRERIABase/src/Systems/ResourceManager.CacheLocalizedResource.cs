/*
 * Copies a localized resource value from a module-scoped key to a component-scoped key, once for
 * each of two key variants. For each variant the method builds a module key and a component key
 * from the same pieces. It then loads rows matching the module key, and when enough rows come back
 * it runs a non-query command carrying the component key, a newly calculated id and the row's
 * value. In the VN language the value is also put into the shared Resources collection under the
 * component key. EscapeSqlLiteral doubles quotes in the keys that are placed directly into SQL
 * text.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using App.Input;

namespace GARRERIA.Base.Systems
{
    public partial class ResourceManager
    {
        /// <summary>
        /// Runs two independent passes that differ only in the closing text piece of the keys.
        /// Nothing is returned. Exceptions from the write commands are discarded, but exceptions
        /// from LoadDataTable are not caught and reach the caller.
        /// </summary>
        private void CacheLocalizedResource(string sModule, string sComponent, string sResourceId)
        {
            // The module key joins five pieces: a leading text, the module, a middle text, the
            // resource id and a closing text. The component key below has the same shape, so the
            // two keys differ only in module versus component.
            string[] asParams = new string[IntConstants.GetIndex(8576)];
            asParams[IntConstants.GetIndex(8580)] = PackedStringTable.GetText(2753);
            asParams[IntConstants.GetIndex(8584)] = sModule;
            asParams[IntConstants.GetIndex(8588)] = PackedStringTable.GetText(2762);
            asParams[IntConstants.GetIndex(8592)] = sResourceId;
            asParams[IntConstants.GetIndex(8596)] = PackedStringTable.GetText(14632);
            string ssResourceString = string.Concat(asParams);

            string[] asParamsComponent = new string[IntConstants.GetIndex(8600)];
            asParamsComponent[IntConstants.GetIndex(8604)] = PackedStringTable.GetText(2753);
            asParamsComponent[IntConstants.GetIndex(8608)] = sComponent;
            asParamsComponent[IntConstants.GetIndex(8612)] = PackedStringTable.GetText(2762);
            asParamsComponent[IntConstants.GetIndex(8616)] = sResourceId;
            asParamsComponent[IntConstants.GetIndex(8620)] = PackedStringTable.GetText(14632);
            string ssComponentString = string.Concat(asParamsComponent);

            // The module key is escaped and placed inside the query text rather than passed as a
            // parameter. Doubling its quotes through EscapeSqlLiteral keeps a key such as O'Neil
            // from ending the literal early.
            DataTable dtResource = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(string.Concat(PackedStringTable.GetText(14643), EscapeSqlLiteral(ssResourceString), PackedStringTable.GetText(523))), PackedStringTable.GetText(1953));

            if (dtResource.Rows.Count > IntConstants.GetIndex(8624))
            {
                string[] asQuery = new string[IntConstants.GetIndex(8628)];
                asQuery[IntConstants.GetIndex(8632)] = PackedStringTable.GetText(9608);
                // The token names here come from the same table entries as the names later given
                // to AddInParameter, so a change to one must be matched in the other.
                asQuery[IntConstants.GetIndex(8636)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8383));
                asQuery[IntConstants.GetIndex(8640)] = PackedStringTable.GetText(1360);
                asQuery[IntConstants.GetIndex(8644)] = EscapeSqlLiteral(ssComponentString);
                asQuery[IntConstants.GetIndex(8648)] = PackedStringTable.GetText(1360);
                asQuery[IntConstants.GetIndex(8652)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8401));
                asQuery[IntConstants.GetIndex(8656)] = PackedStringTable.GetText(535);

                string ssQuery = string.Concat(asQuery);

                DbCommand dbCommand = mainBase.DbMain.GetSqlStringCommand(ssQuery);
                // A new id is calculated for every execution. The second parameter copies the
                // column of the same name from the loaded row, so the command carries the module
                // entry's value.
                mainBase.DbMain.AddInParameter(dbCommand, PackedStringTable.GetText(8383), (DbType)IntConstants.GetIndex(8660), ParameterValues.CalculateNextId(PackedStringTable.GetText(9725), mainBase));
                mainBase.DbMain.AddInParameter(dbCommand, PackedStringTable.GetText(8401), (DbType)IntConstants.GetIndex(8664), dtResource.Rows[IntConstants.GetIndex(8668)][PackedStringTable.GetText(8401)]);

                // Any exception from the command is caught and dropped, so a failed execution does
                // not stop the cache step or the second pass.
                try
                {
                    int iRe = mainBase.DbMain.ExecuteNonQuery(dbCommand);
                }
                catch (Exception)
                {
                }

                // The value is also cached in memory only for the VN language. The null check
                // keeps an existing entry and avoids adding the same key twice.
                if (mainBase.Language == Language.VN)
                {
                    if (Resources[ssComponentString] == null)
                    {
                        Resources.Add(ssComponentString, dtResource.Rows[IntConstants.GetIndex(8672)][PackedStringTable.GetText(8401)]);
                    }
                }
            }

            // Second pass: the same keys are rebuilt with a different closing text, overwriting
            // the first pass's key and table variables, and the steps above repeat.
            string[] asComQuery = new string[IntConstants.GetIndex(8676)];
            asComQuery[IntConstants.GetIndex(8680)] = PackedStringTable.GetText(2753);
            asComQuery[IntConstants.GetIndex(8684)] = sModule;
            asComQuery[IntConstants.GetIndex(8688)] = PackedStringTable.GetText(2762);
            asComQuery[IntConstants.GetIndex(8692)] = sResourceId;
            asComQuery[IntConstants.GetIndex(8696)] = PackedStringTable.GetText(14758);
            ssResourceString = string.Concat(asComQuery);

            string[] asComQueryComponent = new string[IntConstants.GetIndex(8700)];
            asComQueryComponent[IntConstants.GetIndex(8704)] = PackedStringTable.GetText(2753);
            asComQueryComponent[IntConstants.GetIndex(8708)] = sComponent;
            asComQueryComponent[IntConstants.GetIndex(8712)] = PackedStringTable.GetText(2762);
            asComQueryComponent[IntConstants.GetIndex(8716)] = sResourceId;
            asComQueryComponent[IntConstants.GetIndex(8720)] = PackedStringTable.GetText(14758);
            ssComponentString = string.Concat(asComQueryComponent);

            dtResource = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(string.Concat(PackedStringTable.GetText(14643), EscapeSqlLiteral(ssResourceString), PackedStringTable.GetText(523))), PackedStringTable.GetText(1953));

            if (dtResource.Rows.Count > IntConstants.GetIndex(8724))
            {
                string[] asQuery = new string[IntConstants.GetIndex(8728)];
                asQuery[IntConstants.GetIndex(8732)] = PackedStringTable.GetText(9608);
                asQuery[IntConstants.GetIndex(8736)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8383));
                asQuery[IntConstants.GetIndex(8740)] = PackedStringTable.GetText(1360);
                asQuery[IntConstants.GetIndex(8744)] = EscapeSqlLiteral(ssComponentString);
                asQuery[IntConstants.GetIndex(8748)] = PackedStringTable.GetText(1360);
                asQuery[IntConstants.GetIndex(8752)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8401));
                asQuery[IntConstants.GetIndex(8756)] = PackedStringTable.GetText(535);

                string ssQuery = string.Concat(asQuery);

                DbCommand dbCommand = mainBase.DbMain.GetSqlStringCommand(ssQuery);
                mainBase.DbMain.AddInParameter(dbCommand, PackedStringTable.GetText(8383), (DbType)IntConstants.GetIndex(8760), ParameterValues.CalculateNextId(PackedStringTable.GetText(9725), mainBase));
                mainBase.DbMain.AddInParameter(dbCommand, PackedStringTable.GetText(8401), (DbType)IntConstants.GetIndex(8764), dtResource.Rows[IntConstants.GetIndex(8768)][PackedStringTable.GetText(8401)]);

                try
                {
                    int iRe = mainBase.DbMain.ExecuteNonQuery(dbCommand);
                }
                catch (Exception)
                {
                }

                // Same cache rule as the first pass, keyed by this pass's component key.
                if (mainBase.Language == Language.VN)
                {
                    if (Resources[ssComponentString] == null)
                    {
                        Resources.Add(ssComponentString, dtResource.Rows[IntConstants.GetIndex(8772)][PackedStringTable.GetText(8401)]);
                    }
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
