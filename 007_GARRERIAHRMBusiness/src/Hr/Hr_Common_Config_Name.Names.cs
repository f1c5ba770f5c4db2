// Names that Hr_Employee_Contract_Temp_New.cs reads as Hr_Common_Config_Name.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Common_Config_Name
    {
        public const string DEFAULT_ORGANIZATION = "DEFAULT_ORGANIZATION";
        public const string DEFAULT_PR_ORGANIZATION = "DEFAULT_PR_ORGANIZATION";
    }
}
