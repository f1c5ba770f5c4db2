// Names that Pr_Employee_Salary_New.UpdateData.cs read as ConstColumn.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ConstColumn
    {
        public const string CAL_FLAG = "CAL_FLAG";
        public const string DEPEND = "DEPEND";
        public const string EMP_ACTIVE = "EMP_ACTIVE";
        public const string FLAG = "FLAG";
        public const string MODIFIEDDATE = "MODIFIEDDATE";
        public const string MODIFIEDLAN = "MODIFIEDLAN";
        public const string MODIFIEDUSER = "MODIFIEDUSER";
        public const string SELECT_DATA = "";
        public const string TOTAL_ROW_EMP = "TOTAL_ROW_EMP";
    }
}
