// Names that hr_employee_rqfb_payroll_time.cs read as Sys_EmailTemplate.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Sys_EmailTemplate
    {
        public const string PRRP002 = "PRRP002";
        public const string PRRP007 = "PRRP007";
    }
}
