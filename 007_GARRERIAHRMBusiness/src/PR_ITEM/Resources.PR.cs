// global::Resources.PR.Get, which Pr_Employee_Salary_Sp.cs reads its table name with: the table of a business class.
namespace Resources
{
    internal static class PR
    {
        /// <summary>The table name kept under the class name key: the class's own name.</summary>
        internal static string Get(string key)
        {
            return key;
        }
    }
}
