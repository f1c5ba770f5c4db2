// Names that Pr_Employee_Salary_Year.Get_BeginOut_FromTo_ByEmpID.cs read as Pr_Shift_Scheduler.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Shift_Scheduler
    {
        public const string Fld_Date = "Fld_Date";
    }
}
