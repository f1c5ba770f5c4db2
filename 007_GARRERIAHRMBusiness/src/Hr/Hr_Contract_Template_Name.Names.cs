// Names that Hr_Employee_Contract_Temp_New.cs reads as Hr_Contract_Template_Name.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Contract_Template_Name
    {
        public const string CONTRACT_EXPIREDTIME = "CONTRACT_EXPIREDTIME";
        public const string CONTRACT_FROMTIME = "CONTRACT_FROMTIME";
        public const string EXCEED_TIME_STATUS = "EXCEED_TIME_STATUS";
    }
}
