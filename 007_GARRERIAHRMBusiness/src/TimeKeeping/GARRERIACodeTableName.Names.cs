// Names that Dm_Time_Device.UpdateHrEmployeeOtherTemp.cs read as GARRERIACodeTableName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIACodeTableName
    {
        public const string HR_EMPLOYEE_TEMP = "HR_EMPLOYEE_TEMP";
    }
}
