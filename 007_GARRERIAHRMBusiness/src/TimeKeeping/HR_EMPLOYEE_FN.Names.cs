// Names that Hr_Switch_Shift_Plan.cs read as HR_EMPLOYEE_FN.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HR_EMPLOYEE_FN
    {
        public const string TABLENAME = "TABLENAME";
    }
}
