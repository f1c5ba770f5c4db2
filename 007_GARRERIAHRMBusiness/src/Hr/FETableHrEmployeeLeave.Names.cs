// Names that Hr_Employee_Leave_About_New.SetRole.cs reads as FETableHrEmployeeLeave.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FETableHrEmployeeLeave
    {
        public const string ColEmployeeCode = "ColEmployeeCode";
        public const string ColLeaveTimes = "ColLeaveTimes";
        public const string ColLeaveType = "ColLeaveType";
    }
}
