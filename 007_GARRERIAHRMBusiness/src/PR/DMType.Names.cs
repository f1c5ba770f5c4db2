// Names that Pr_Employee_Salary_List_NS.cs read as DMType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DMType
    {
        public const string Pr_Departments = "Pr_Departments";
        public const string Pr_Employee_Salary_List = "Pr_Employee_Salary_List";
        public const string Pr_Employee_Types = "Pr_Employee_Types";
        public const string Pr_Hr_Organization = "Pr_Hr_Organization";
    }
}
