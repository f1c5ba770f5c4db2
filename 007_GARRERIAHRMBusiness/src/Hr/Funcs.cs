// Hr_Employee_Rewards_Faults_New.cs builds its SELECT text with Funcs.GetSqlLoadData(fields, table, condition).
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Funcs
    {
        /// <summary>SELECT of the fields of the table, with the condition when there is one.</summary>
        public static string GetSqlLoadData(string fields, string tableName, string condition)
        {
            return "SELECT " + fields + " FROM " + tableName + (string.IsNullOrEmpty(condition) ? string.Empty : " WHERE " + condition);
        }
    }
}
