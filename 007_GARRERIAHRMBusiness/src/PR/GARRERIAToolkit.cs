// GARRERIA.Base.Systems.GARRERIAToolkit.BuildStoreProcSqlString, which only
// Pr_Employee_Salary_Eva_Year_Config calls: the call text of a stored procedure of the resource
// store, in the form its LoadData writes out by hand ("proc @sys_resource = '...', ...").
namespace GARRERIA.Base.Systems
{
    internal static class GARRERIAToolkit
    {
        /// <summary>procedure @sys_resource = 'resource', @sys_owner = 'option'[, @sys_tree_id = parameter]:
        /// the option names what the procedure returns; a parameter, when given, is the built name
        /// of the value the caller adds to the command.</summary>
        internal static string BuildStoreProcSqlString(string procedure, string resource, string option, params string[] parameters)
        {
            string sql = string.Concat(procedure, " @sys_resource = '", resource, "', @sys_owner = '", option, "'");
            foreach (string parameter in parameters)
            {
                sql = string.Concat(sql, ", @sys_tree_id = ", parameter);
            }
            return sql;
        }
    }
}
