/*
 * Looks up database rows by a composed key for English, Japanese or Korean text and, when a row is
 * found, runs an update that stores a second composed key with a newly calculated id. It then
 * caches the row's P_KEY in Resources when the application language matches. The three methods
 * share one shape and differ only in the texts from PackedStringTable and the language they test.
 * They rely on mainBase for database access and the current language, and on the Resources
 * collection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using App.Input;



namespace GARRERIA.Base.Systems
{
    public partial class ResourceManager
    {
        /// <summary>
        /// Callers pass four parts. Code forms the lookup key and Detail forms the key that is
        /// stored and cached; Local and Explan appear in both.
        /// </summary>
        private void LoadEnglishResource(string Code, string Detail, string Local, string Explan)
        {
            // The key is prefix, Code, separator, Local, separator, Explan. With prefix P,
            // separator S and parts A, B, C, the result is P A S B S C.
            string sKey = PackedStringTable.GetText(5465) + Code + PackedStringTable.GetText(2762) + Local + PackedStringTable.GetText(2762) + Explan;

            // This key has the same layout as sKey but with Detail first. The row is found by
            // Code, yet recorded and cached under Detail.
            string sResKey = PackedStringTable.GetText(5465) + Detail + PackedStringTable.GetText(2762) + Local + PackedStringTable.GetText(2762) + Explan;

            // Single quotes are doubled so the key stays inside the quoted literal that the
            // trailing "'" closes.
            DataTable dt = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(PackedStringTable.GetText(15409) + sKey.Replace("'", "''") + "'"), "SPECLIST");
            // If no row matches, the method does nothing. If several rows match, only the first is
            // used.
            if (dt.Rows.Count > 0)
            {

                // The update text places sResKey as a literal between two separator texts. It
                // surrounds it with the KEYB and P_KEY tokens, which InsertParameterToken builds
                // to match the provider's placeholder form.
                string sQryUp = PackedStringTable.GetText(8260) +
                                     mainBase.InsertParameterToken("KEYB") +
                                     PackedStringTable.GetText(1360) + sResKey.Replace("'", "''") + PackedStringTable.GetText(1360) +
                                     mainBase.InsertParameterToken("P_KEY") +
                                     PackedStringTable.GetText(535);
                DbCommand dbCmdup = mainBase.DbMain.GetSqlStringCommand(sQryUp);

                // KEYB receives a fresh id from CalculateNextId. P_KEY ties the update to the row
                // that was found.
                mainBase.DbMain.AddInParameter(dbCmdup, "KEYB", DbType.String, ParameterValues.CalculateNextId(PackedStringTable.GetText(8420), mainBase));
                mainBase.DbMain.AddInParameter(dbCmdup, "P_KEY", DbType.String, dt.Rows[0]["P_KEY"]);


                // Any exception from the update is caught and ignored, so the caching step below
                // runs whether or not the update succeeded.
                try
                {
                    int iResult = mainBase.DbMain.ExecuteNonQuery(dbCmdup);
                }
                catch (Exception)
                {
                }
                // Caching happens only when the active language is EN. An entry already present
                // under sResKey is kept as it is.
                if (mainBase.Language == Language.EN)
                {
                    if (Resources[sResKey] == null)
                    {

                        Resources.Add(sResKey, dt.Rows[0]["P_KEY"]);
                    }
                }
            }

        }
        /// <summary>
        /// Takes the same steps as LoadEnglishResource, with its own query, update and id texts,
        /// and caches only under Language.JP.
        /// </summary>
        private void LoadJapaneseResource(string Code, string Detail, string Local, string Explan)
        {
            string sKey = PackedStringTable.GetText(5465) + Code + PackedStringTable.GetText(2762) + Local + PackedStringTable.GetText(2762) + Explan;

            string sResKey = PackedStringTable.GetText(5465) + Detail + PackedStringTable.GetText(2762) + Local + PackedStringTable.GetText(2762) + Explan;

            DataTable dt = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(PackedStringTable.GetText(15500) + sKey.Replace("'", "''") + "'"), "SPECLIST");
            if (dt.Rows.Count > 0)
            {

                string sQryUp = PackedStringTable.GetText(8558) +
                                     mainBase.InsertParameterToken("KEYB") +
                                     PackedStringTable.GetText(1360) + sResKey.Replace("'", "''") + PackedStringTable.GetText(1360) +
                                     mainBase.InsertParameterToken("P_KEY") +
                                     PackedStringTable.GetText(535);
                DbCommand dbCmdup = mainBase.DbMain.GetSqlStringCommand(sQryUp);

                mainBase.DbMain.AddInParameter(dbCmdup, "KEYB", DbType.String, ParameterValues.CalculateNextId(PackedStringTable.GetText(8681), mainBase));
                mainBase.DbMain.AddInParameter(dbCmdup, "P_KEY", DbType.String, dt.Rows[0]["P_KEY"]);


                try
                {
                    int iResult = mainBase.DbMain.ExecuteNonQuery(dbCmdup);
                }
                catch (Exception)
                {
                }
                if (mainBase.Language == Language.JP)
                {
                    if (Resources[sResKey] == null)
                    {

                        Resources.Add(sResKey, dt.Rows[0]["P_KEY"]);
                    }
                }
            }

        }
        /// <summary>
        /// Takes the same steps as LoadEnglishResource, with its own query, update and id texts,
        /// and caches only under Language.KR.
        /// </summary>
        private void LoadKoreanResource(string Code, string Detail, string Local, string Explan)
        {
            string sKey = PackedStringTable.GetText(5465) + Code + PackedStringTable.GetText(2762) + Local + PackedStringTable.GetText(2762) + Explan;

            string sResKey = PackedStringTable.GetText(5465) + Detail + PackedStringTable.GetText(2762) + Local + PackedStringTable.GetText(2762) + Explan;

            DataTable dt = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(PackedStringTable.GetText(15138) + sKey.Replace("'", "''") + "'"), "SPECLIST");
            if (dt.Rows.Count > 0)
            {

                string sQryUp = PackedStringTable.GetText(8819) +
                                     mainBase.InsertParameterToken("KEYB") +
                                     PackedStringTable.GetText(1360) + sResKey.Replace("'", "''") + PackedStringTable.GetText(1360) +
                                     mainBase.InsertParameterToken("P_KEY") +
                                     PackedStringTable.GetText(535);
                DbCommand dbCmdup = mainBase.DbMain.GetSqlStringCommand(sQryUp);

                mainBase.DbMain.AddInParameter(dbCmdup, "KEYB", DbType.String, ParameterValues.CalculateNextId(PackedStringTable.GetText(8942), mainBase));
                mainBase.DbMain.AddInParameter(dbCmdup, "P_KEY", DbType.String, dt.Rows[0]["P_KEY"]);


                try
                {
                    int iResult = mainBase.DbMain.ExecuteNonQuery(dbCmdup);
                }
                catch (Exception)
                {
                }
                if (mainBase.Language == Language.KR)
                {
                    if (Resources[sResKey] == null)
                    {

                        Resources.Add(sResKey, dt.Rows[0]["P_KEY"]);
                    }
                }
            }

        }
    }



}
