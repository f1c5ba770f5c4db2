// The statement Pr_Item_Output.3.cs reads as SQL.GetSQLString(id, ...): its SQL text is not in the tree,
// so the statement id is given, as the other statement-id classes of this folder do.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static class SQL
    {
        internal static string GetSQLString(string statementId, params string[] parts)
        {
            return statementId;
        }
    }
}
