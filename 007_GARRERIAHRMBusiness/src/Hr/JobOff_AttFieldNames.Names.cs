// Names that Hr_Employee_Leave_About_Web.LoadDataByStep.cs reads as JobOff_AttFieldNames.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class JobOff_AttFieldNames
    {
        public const string Status = "Status";
    }
}
