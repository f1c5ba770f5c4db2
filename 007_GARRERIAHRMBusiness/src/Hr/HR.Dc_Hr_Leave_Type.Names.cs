// Names that Hr_Employee_Leave_About_Web.CheckRules.cs reads as GARRERIA.HRMBusiness.HR.Dc_Hr_Leave_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dc_Hr_Leave_Type
    {
        public const string LWP = "LWP";
    }
}
