// Names that Hr_Employee_Contract.AddAndUpdate.cs reads as TN.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TN
    {
        public const string BASIC_WAGES = "BASIC_WAGES";
        public const string BRANCH_ID = "BRANCH_ID";
        public const string COMPANY_ID = "COMPANY_ID";
        public const string CONTRACT_GROUP_ID = "CONTRACT_GROUP_ID";
        public const string CONTRACT_NO = "CONTRACT_NO";
        public const string DATE_FROM = "DATE_FROM";
        public const string DATE_TO = "DATE_TO";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string END_DATE = "END_DATE";
        public const string HR_EMPLOYEE_CONTRACT_GROUP = "HR_EMPLOYEE_CONTRACT_GROUP";
        public const string INSURANCE_REF = "INSURANCE_REF";
        public const string RECORDINGDATE = "RECORDINGDATE";
        public const string RECORD_DT = "RECORD_DT";
        public const string RECORD_STATUS = "RECORD_STATUS";
        public const string STATUS_ID = "STATUS_ID";
        public const string STATUS_UPDATER = "STATUS_UPDATER";
        public const string TAX_TYPE = "TAX_TYPE";
    }
}
