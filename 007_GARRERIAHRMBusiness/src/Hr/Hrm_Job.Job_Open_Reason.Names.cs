// Names that Job_Tran_Request.cs reads as GARRERIA.HRMBusiness.Hrm_Job.Job_Open_Reason.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
    internal static class Job_Open_Reason
    {
        public const string strKhoaTk = "strKhoaTk";
    }
}
