// Names that Pr_Payroll_Step_Config.cs read as Hrm_TimeKeeping_Type.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Hrm_TimeKeeping_Type
    {
        public const string TIMEKEEPING_TYPE_ID = "TIMEKEEPING_TYPE_ID";
        public const string TableName = "TableName";
    }
}
