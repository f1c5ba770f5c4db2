// Names that Pr_Employee_Salary_Config_V1.cs read as Sys_Sql_Function.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Sys_Sql_Function
    {
        public const string TableName = "TableName";
    }
}
