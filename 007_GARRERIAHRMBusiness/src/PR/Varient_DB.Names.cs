// Names that hr_employee_rqfb_payroll_time.cs read as Varient_DB.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Varient_DB
    {
        public const string TableNull = "TableNull";
    }
}
