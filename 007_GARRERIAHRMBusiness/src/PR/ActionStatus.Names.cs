// Names that Pr_Employee_Salary_V1.GetValue_Insurance.cs read as ActionStatus.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ActionStatus
    {
        public const string Update = "";
    }
}
