// Names that Hr_Employee_Manager_Temp.cs reads as WorkingModeEnums.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class WorkingModeEnums
    {
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode OFFLINE = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.OFFLINE;
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode ONLINE = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Online;
    }
}
