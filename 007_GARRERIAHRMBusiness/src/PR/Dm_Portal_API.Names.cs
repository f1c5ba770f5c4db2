// Names that Pr_Employee_Salary_Advance.cs read as Dm_Portal_API.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Dm_Portal_API
    {
        public const string URL = "URL";
    }
}
