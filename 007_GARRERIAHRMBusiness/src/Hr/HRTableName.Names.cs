// Names that Hr_Employee_Health.cs reads as HRTableName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRTableName
    {
        public const string Position_ = "Position_";
    }
}
