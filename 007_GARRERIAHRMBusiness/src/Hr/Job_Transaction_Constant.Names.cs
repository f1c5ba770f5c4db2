// Names that Hr_Employee_Travel_Bussiness.cs reads as Job_Transaction_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Job_Transaction_Constant
    {
        public const string CREATE_USER = "CREATE_USER";
        public const string JOB_TRAN_CONFIG_ID = "JOB_TRAN_CONFIG_ID";
        public const string ORG_ID = "ORG_ID";
        public const string TYPE = "TYPE";
    }
}
