// Names that Hr_Plan_Overtime.cs, Hr_Time_Work_Tmp.UpdateData.cs read as ColumnName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ColumnName
    {
        public const string CheckSum = "CheckSum";
        public const string EmployeeCheckSum = "EmployeeCheckSum";
        public const string InTime = "InTime";
        public const string Note = "Note";
        public const string OutTime = "OutTime";
        public const string OutTimeInDay = "OutTimeInDay";
        public const string Pr_organization_id = "Pr_organization_id";
        public const string TotalHour = "TotalHour";
        public const string WorkDate = "WorkDate";
    }
}
