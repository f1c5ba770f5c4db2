// Names that Hr_Employee_Leave_About_V1.cs reads as HRM.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRM
    {
        public const string mStaticHr_Employee_Leave_About = "mStaticHr_Employee_Leave_About";
    }
}
