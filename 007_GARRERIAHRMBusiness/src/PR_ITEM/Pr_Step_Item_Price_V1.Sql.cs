// The statements Pr_Step_Item_Price_V1 loads its rows with (LoadData, CopyData: the item's prices of the
// period; LoadEmptyData: the columns only), and the steps it calls as DmSql.X and GARRERIALanguage.X.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Step_Item_Price_V1
    {
        private string Sql()
        {
            return string.Concat("SELECT * FROM ", TableName,
                " WHERE ", Constants.Fields.ITEM_ID, " = ", GARRERIAMain.BuildParameterName(Constants.Fields.ITEM_ID),
                " AND ", Constants.Fields.DAY_START, " >= ", GARRERIAMain.BuildParameterName(Constants.Fields.DAY_START),
                " AND ", Constants.Fields.DAY_START, " <= ", GARRERIAMain.BuildParameterName(Constants.Fields.DAY_END));
        }

        private string SqlEmpty()
        {
            return string.Concat("SELECT * FROM ", TableName, " WHERE 1 = 0");
        }
    }

    /// <summary>The lookup filters Pr_Step_Item_Price_V1 reads as DmSql.X; their text is not in the tree, each gives its name as the statement id.</summary>
    internal static class DmSql
    {
        internal static string Sql_Pr_Item_Code_Name() { return "Sql_Pr_Item_Code_Name"; }
        internal static string Sql_Money_Unit_Gl() { return "Sql_Money_Unit_Gl"; }
        internal static string Sql_Pr_Step_Work_Gl() { return "Sql_Pr_Step_Work_Gl"; }
    }

    internal static class GARRERIALanguage
    {
        /// <summary>The message id with the values it names (the message text is not in the tree).</summary>
        internal static string GetLanguage(string messageId, params object[] values)
        {
            return values.Length == 0 ? messageId : messageId + ": " + string.Join(", ", values);
        }
    }
}
