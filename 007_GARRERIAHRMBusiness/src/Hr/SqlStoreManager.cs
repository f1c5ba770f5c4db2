// The stored-procedure calls that Hr_Employee_Vihicle_Temp_Web.cs reads as SqlStoreManager.GetSqlString(procedure, value, schema).
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlStoreManager
    {
        public static string GetSqlString(string procedure, string value, string schema)
        {
            return "EXEC " + schema + "." + procedure + " N'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
