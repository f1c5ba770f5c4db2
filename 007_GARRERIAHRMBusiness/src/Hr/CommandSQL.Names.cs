// Names that Hr_Labor_Plan.cs reads as CommandSQL.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommandSQL
    {
        public const string HR_LABOR_PLAN_EMPTY = "HR_LABOR_PLAN_EMPTY";
    }
}
