// Names that Pr_Employee_Salary_V1.Calc_TimeSheet.cs read as SysParameter.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SysParameter
    {
        public const string FIELD_DATE_END = "FIELD_DATE_END";
        public const string FIELD_DATE_START = "FIELD_DATE_START";
    }
}
