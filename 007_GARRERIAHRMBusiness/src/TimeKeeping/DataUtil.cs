namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Names of table fields as the resource texts key them.</summary>
    internal static class DataUtil
    {
        /// <summary>The field qualified by its table, "Table.Field".</summary>
        public static string GetTableField(string tableName, string fieldName)
        {
            return tableName + "." + fieldName;
        }
    }
}
