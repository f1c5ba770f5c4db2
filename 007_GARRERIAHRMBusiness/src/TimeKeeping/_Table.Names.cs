// Names that Hr_Shift_Plan_V4.cs read as _Table.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class _Table
    {
        public const string CREATED_USER_ID = "CREATED_USER_ID";
        public const string DATE_CREATED = "DATE_CREATED";
        public const string PARENT_ID = "PARENT_ID";
        public const string UPDATE_COUNT = "";
    }
}
