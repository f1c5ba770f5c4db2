// Names that Hr_Employee_Leave_About_Web.LoadDataByOrg.cs reads as ModuleId.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ModuleId
    {
        public const string LEA = "LEA";
    }
}
