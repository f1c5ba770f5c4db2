// Names that Dm_Time_Device.cs read as SQLStringHRM.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SQLStringHRM
    {
        public const string GetEmployeeIDs = "GetEmployeeIDs";
    }
}
