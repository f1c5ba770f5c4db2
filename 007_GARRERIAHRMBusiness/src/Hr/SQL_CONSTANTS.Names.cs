// Names that Hr_Employee_Contract_Temp_New.cs reads as SQL_CONSTANTS.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQL_CONSTANTS
    {
        public const string HR_GET_SEQUENCE_CONTRACT_NO = "HR_GET_SEQUENCE_CONTRACT_NO";
        public const string HR_GET_SEQUENCE_CONTRACT_NO_CONTRACT_TYPE = "HR_GET_SEQUENCE_CONTRACT_NO_CONTRACT_TYPE";
        public const string HR_GET_SEQUENCE_CONTRACT_NO_END = "";
        public const string HR_GET_SEQUENCE_CONTRACT_NO_PR_KEY = "HR_GET_SEQUENCE_CONTRACT_NO_PR_KEY";
    }
}
