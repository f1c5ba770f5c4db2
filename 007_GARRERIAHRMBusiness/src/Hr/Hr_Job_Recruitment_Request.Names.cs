// Names that Hr_Employee_Contract_Exp_View.cs reads as Hr_Job_Recruitment_Request.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Job_Recruitment_Request
    {
        public const string NONE = "NONE";
    }
}
