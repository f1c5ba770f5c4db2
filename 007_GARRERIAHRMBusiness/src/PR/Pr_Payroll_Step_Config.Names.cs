// Names that Pr_Payroll_Step_Config.cs read as GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.X.
namespace GARRERIA.HRMBusiness
{
    internal static partial class Pr_Payroll_Step_Config
    {
        public const string CHECKSUM_VAL = "CHECKSUM_VAL";
        public const string GUID = "GUID";
        public const string JOB_TRAN_ID = "JOB_TRAN_ID";
        public const string LUPD = "LUPD";
        public const string SEQ = "SEQ";
        public const string STATUS_ID = "STATUS_ID";
        public const string TIMEKEEPING_TYPE_ID = "TIMEKEEPING_TYPE_ID";
        public const string TableName = "TableName";
        public const string USER_ID = "USER_ID";
    }
}
