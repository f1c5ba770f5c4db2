// Names that Pr_Employee_Salary_New.ZaloNoticeAndOtp.cs read as GalveLor.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GalveLor
    {
        public const int FALSE = 0;
        public const string SENT_TYPE_EMAIL = "SENT_TYPE_EMAIL";
        public const bool USE_SQL_CACHE = false;
    }
}
