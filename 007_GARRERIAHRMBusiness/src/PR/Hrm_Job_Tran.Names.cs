// Names that Pr_Payroll_Step_Config.cs read as Hrm_Job_Tran.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Hrm_Job_Tran
    {
        public const string JOB_TRAN_ID = "JOB_TRAN_ID";
        public const string TableName = "TableName";
    }
}
