// Names that Hr_Employee_Increase_Salary.cs reads as AddCondition.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class AddCondition
    {
        public const string GroupLeaderOf = "GroupLeaderOf";
    }
}
