// Names that Hr_Plan_OverTime_New.CountAllData.cs read as CommonViewProperty.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CommonViewProperty
    {
        public const string APPROVED_STATUS = "APPROVED_STATUS";
        public const string APPROVOR_EMPLOYEE_CODE = "APPROVOR_EMPLOYEE_CODE";
        public const string APPROVOR_EMPLOYEE_CODE5 = "APPROVOR_EMPLOYEE_CODE5";
        public const string FROM_DATE = "FROM_DATE";
        public const string REPLACE_EMPLOYEE_CODE = "REPLACE_EMPLOYEE_CODE";
        public const string TO_DATE = "TO_DATE";
    }
}
