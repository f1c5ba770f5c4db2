// Names that Dm_Time_Device.DownAllUserInfo.cs read as Dm_Time_Employee.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Dm_Time_Employee
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
