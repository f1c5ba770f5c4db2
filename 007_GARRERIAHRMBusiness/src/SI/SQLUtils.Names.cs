// What Hr_Insurance_History.cs reads as SQLUtils.Instance: the builder of its select by one key.
namespace GARRERIA.HRMBusiness.SI
{
    internal sealed partial class SQLUtils
    {
        public static readonly SQLUtils Instance = new SQLUtils();

        /// <summary>The rows of table whose column equals the parameter (a name built by BuildParameterName).</summary>
        public string CreateSQLQuery(string table, string parameter, string column)
        {
            return "SELECT * FROM " + table + " WHERE " + column + " = " + parameter;
        }
    }
}
