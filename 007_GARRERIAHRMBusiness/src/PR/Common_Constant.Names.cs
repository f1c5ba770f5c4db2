// Names that hr_employee_rqfb_payroll_time.cs read as Common_Constant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Common_Constant
    {
        public const string EMAIL_TYPE_NOT_EXIST = "EMAIL_TYPE_NOT_EXIST";
    }
}
