// The SQL templates that Dg_Device_Organization.cs and Dg_Shift_Work.cs read as SqlMapping.GetSqlString(name, table, column).
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlMapping
    {
        /// <summary>GetAll_Data_With_Organization: the rows of the table whose column equals the parameter of the same name.</summary>
        public static string GetSqlString(string name, string tableName, string column)
        {
            return "SELECT * FROM " + tableName + " WHERE " + column + " = @" + column;
        }
    }
}
