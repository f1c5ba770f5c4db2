// Names that Si_Ins_Employee_V1.cs read as HrColumnName.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class HrColumnName
    {
        public const string HR_DEPARTMENT_COLUMN = "HR_DEPARTMENT_COLUMN";
        public const string HR_DEPARTMENT_COLUMN_ALL = "HR_DEPARTMENT_COLUMN_ALL";
        public const string HR_POSITION_COLUMN = "HR_POSITION_COLUMN";
        public const string HR_POSITION_ID = "HR_POSITION_ID";
        public const string HR_SECTION_COLUMN = "HR_SECTION_COLUMN";
    }
}
