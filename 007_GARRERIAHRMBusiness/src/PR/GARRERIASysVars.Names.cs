// Names that Pr_Employee_Salary_New.LoadKyHieuChamCong.cs read as GARRERIASysVars.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIASysVars
    {
        public const string TIMEKEEPING_DAY_CHANGE_WORK_STATUS = "TIMEKEEPING_DAY_CHANGE_WORK_STATUS";
    }
}
