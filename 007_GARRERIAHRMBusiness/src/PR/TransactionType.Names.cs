// Names that Pr_Employee_Salary_New.ZaloNoticeAndOtp.cs read as TransactionType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class TransactionType
    {
        public const string Appointment = "Appointment";
    }
}
