// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_Absent_Workplan_Detail.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Absent_Workplan_Detail
    {
        public const string DATE_WORK = "DATE_WORK";
    }
}
