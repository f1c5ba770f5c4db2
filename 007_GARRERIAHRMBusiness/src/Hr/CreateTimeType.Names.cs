// Names that Hr_Employee_Leave_About_Web.CheckReasonSetup.cs reads as CreateTimeType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CreateTimeType
    {
        public const string Update = "Update";
    }
}
