// Names that Hr_Employee_Leave_About_Web.CheckReasonSetup.cs reads as OJ_PostedJob_FieldName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class OJ_PostedJob_FieldName
    {
        public const string JobCode = "JobCode";
    }
}
