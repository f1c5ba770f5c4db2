// Names that HR_Notifications_Config.4.cs reads as HRMSqlSelect.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMSqlSelect
    {
        public const string Get_HrEmployees_Info = "Get_HrEmployees_Info";
    }
}
