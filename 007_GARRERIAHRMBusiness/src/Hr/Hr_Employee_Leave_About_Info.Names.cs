// Names that Hr_Employee_Leave_About_V1.OnRowValidating.cs reads as Hr_Employee_Leave_About_Info.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Leave_About_Info
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
