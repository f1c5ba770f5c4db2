// Names that Hr_Employee_Leave_About_New.SetRole.cs reads as FETableHrEmployeeLeaveNew.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FETableHrEmployeeLeaveNew
    {
        public const string ColEmployeeCode = "ColEmployeeCode";
        public const string ColEmployeeId = "ColEmployeeId";
        public const string ColEmployeeName = "ColEmployeeName";
        public const string ColFromTime = "ColFromTime";
        public const string ColIsCompanyDayOff = "ColIsCompanyDayOff";
        public const string ColIsPayCheck = "ColIsPayCheck";
        public const string ColLeaveCode = "ColLeaveCode";
        public const string ColLeaveDate = "ColLeaveDate";
        public const string ColLeaveStatus = "ColLeaveStatus";
        public const string ColLeaveTime = "ColLeaveTime";
        public const string ColToTime = "ColToTime";
    }
}
