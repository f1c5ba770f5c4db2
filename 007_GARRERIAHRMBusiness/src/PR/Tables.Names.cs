// Names that hr_employee_rqfb_payroll_time.cs read as Tables.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Tables
    {
        public const string Hr_Employee_Rqfb_Payroll_Time = "Hr_Employee_Rqfb_Payroll_Time";
        public const string Hr_Organization = "Hr_Organization";
    }
}
