// Names that Hr_Employee_Contract_Temp_New.cs reads as Hr_Contract_Type_Name.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Contract_Type_Name
    {
        public const string AUTO_CONTRACT_CHARACTER = "AUTO_CONTRACT_CHARACTER";
        public const string AUTO_CONTRACT_NO_TYPE = "AUTO_CONTRACT_NO_TYPE";
        public const string CONTRACT_TYPE_ID = "CONTRACT_TYPE_ID";
        public const string UNIT_CODE = "UNIT_CODE";
    }
}
