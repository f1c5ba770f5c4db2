// Names that Hr_Employee_Health.cs reads as HREntityType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HREntityType
    {
        public const string HR_CATEGORY = "HR_CATEGORY";
    }
}
