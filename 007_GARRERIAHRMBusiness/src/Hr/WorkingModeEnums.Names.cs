// Names that Hr_Employee_Manager_Temp.cs reads as WorkingModeEnums.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class WorkingModeEnums
    {
        public const string OFFLINE = "OFFLINE";
        public const string ONLINE = "ONLINE";
    }
}
