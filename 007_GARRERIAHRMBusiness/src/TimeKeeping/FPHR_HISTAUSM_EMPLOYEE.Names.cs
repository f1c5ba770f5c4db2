// Names that Hr_Actual_Shift_Meal.cs read as FPHR_HISTAUSM_EMPLOYEE.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FPHR_HISTAUSM_EMPLOYEE
    {
        public const string E_STATUS = "E_STATUS";
    }
}
