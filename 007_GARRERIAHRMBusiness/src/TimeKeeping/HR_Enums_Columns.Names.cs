// Names that Hr_Time_Work_Tmp.LeaveDiligenceLock.cs read as HR_Enums_Columns.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HR_Enums_Columns
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string ID = "ID";
    }
}
