// Parameter and table names that Hr_Employee_Leave_About_New.SetRole.cs reads as DbParameterCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DbParameterCollection
    {
        public const string Dungchung = "Dungchung";
        public const string ParaEmployeeIdList = "ParaEmployeeIdList";
        public const string ParaEmployeeIds = "ParaEmployeeIds";
        public const string ParaTypeAbsentCompensate = "ParaTypeAbsentCompensate";
    }
}
