// Names that Dm_Time_Device.UpdateHrEmployeeOtherTemp.cs read as EmployeeTemp.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class EmployeeTemp
    {
        public const string EMPLOYEE_TIMEATTENDANCE_CODE = "EMPLOYEE_TIMEATTENDANCE_CODE";
    }
}
