// Names that Si_Ins_Employee_V1.cs read as HrTableName.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class HrTableName
    {
        public const string HR_DEPARTMENT_TABLE = "HR_DEPARTMENT_TABLE";
        public const string HR_ORGANIZATION_TABLE = "HR_ORGANIZATION_TABLE";
        public const string HR_POSITION_TABLE = "HR_POSITION_TABLE";
        public const string HR_SECTION_TABLE = "HR_SECTION_TABLE";
    }
}
