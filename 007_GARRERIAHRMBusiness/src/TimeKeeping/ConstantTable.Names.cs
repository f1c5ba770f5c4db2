// Names that Hr_Shift_Plan_V4.cs read as ConstantTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConstantTable
    {
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string HR_SHIFT_PLAN_RECORD = "HR_SHIFT_PLAN_RECORD";
        public const string ID = "ID";
        public const string PROCEDURE = "";
        public const string ROW_ID = "ROW_ID";
    }
}
