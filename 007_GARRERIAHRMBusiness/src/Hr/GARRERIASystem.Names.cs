// Names that Dm_Document_Type.cs, Dm_Employee_Reward.cs read as GARRERIASystem.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIASystem
    {
        public const string DEV_HRM_HR_DM_DOCUMENT_TYPE = "DEV_HRM_HR_DM_DOCUMENT_TYPE";
        public const string DM_EMPLOYEE_REWARD = "DM_EMPLOYEE_REWARD";
    }
}
