// Names that Hr_Insurance_History_View.cs read as HRMSql.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class HRMSql
    {
        public const string SELECT_CONTRACT_INSURANCE_CHECK_MOM = "";
        public const string SELECT_CONTRACT_INSURANCE_MOM = "";
        public const string SELECT_HR_INSURANCE_INFO = "";
        public const string SELECT_HR_INSURANCE_LEAVE = "";
        public const string SELECT_INSURANCE_CHECK_MOM = "";
        public const string SELECT_INSURANCE_CONTRIBUTION_HISTORY = "";
        public const string SELECT_INSURANCE_LEAVE = "";
        public const string SELECT_INSURANCE_MOM = "";
    }
}
