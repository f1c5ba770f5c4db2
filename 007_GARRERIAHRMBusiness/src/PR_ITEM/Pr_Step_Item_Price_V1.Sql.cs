// The statements Pr_Step_Item_Price_V1 loads its rows with (LoadData, CopyData: the item's prices of the
// period; LoadEmptyData: the columns only), and the step it calls as GARRERIALanguage.X.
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

    internal static class GARRERIALanguage
    {
        /// <summary>The message id with the values it names (the message text is not in the tree).</summary>
        internal static string GetLanguage(string messageId, params object[] values)
        {
            return values.Length == 0 ? messageId : messageId + ": " + string.Join(", ", values);
        }
    }
}
