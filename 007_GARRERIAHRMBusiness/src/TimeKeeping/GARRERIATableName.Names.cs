// Names that Dm_Time_Device.UpdateHrEmployeeOtherTemp.cs read as GARRERIATableName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIATableName
    {
        public const string HR_EMPLOYEE_TEMP = "HR_EMPLOYEE_TEMP";
    }
}
