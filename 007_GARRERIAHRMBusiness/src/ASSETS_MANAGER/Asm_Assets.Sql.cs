using System;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets
    {
        // The statement pieces that the loaders of Asm_Assets.3/.5/.9 build their queries from.

        string GetSelectAllQuery()
        {
            return "SELECT * ";
        }

        string GetFrom()
        {
            return string.Concat(" FROM ", TableName);
        }

        /// <summary>The order of the list: by the key field when there is one.</summary>
        string GetOrderCondition()
        {
            return string.IsNullOrEmpty(KeyField) ? string.Empty : string.Concat(" ORDER BY ", KeyField);
        }

        string MakeSql()
        {
            return string.Concat("SELECT * FROM ", TableName);
        }

        /// <summary>
        /// The organization object as Asm_Assets.7 reads it (Dm_Pr_Organization._Type, GetIdNodeChild): the
        /// organization tree of part 013 (GARRERIA.ShareBusiness.HR.Dm_Pr_Organization), nested here so the
        /// name binds only in this class.
        /// </summary>
        static class Dm_Pr_Organization
        {
            internal const string _Type = "Dm_Pr_Organization";

            internal static string GetIdNodeChild(GARRERIA.Base.Systems.GARRERIAMain ftsmain, object parentOrganizationId)
            {
                return GARRERIA.ShareBusiness.HR.Dm_Pr_Organization.GetIdNodeChild(ftsmain, parentOrganizationId);
            }
        }

        /// <summary>The stored statement with its quoted value and its suffix.</summary>
        string LoadSqlStr(string statement, string value, string suffix)
        {
            return string.Concat(statement, " '", (value ?? string.Empty).Replace("'", "''"), "' ", suffix);
        }
    }

    /// <summary>The step that Asm_Assets.5 calls as SqlWhere.AddWhere(sql, condition[, values]).</summary>
    internal static class SqlWhere
    {
        /// <summary>The statement with the condition added (after WHERE when it has none yet, else after AND);
        /// the values fill the condition's {0}, {1} ...</summary>
        internal static string AddWhere(string sql, string condition, params object[] values)
        {
            bool hasWhere = sql.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase) >= 0;
            return string.Concat(sql, hasWhere ? " AND " : " WHERE ", values.Length > 0 ? string.Format(condition, values) : condition);
        }
    }
}
