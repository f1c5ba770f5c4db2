// Names that Job_Tran_Request.cs reads as GARRERIA.HRMBusiness.Hrm_Job.Job_Title.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
    internal static class Job_Title
    {
        public const string strKhoaTk = "strKhoaTk";
    }
}
