// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_Work_Plan.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Work_Plan
    {
        public const string DATE_WORK = "DATE_WORK";
        public const string DATE_WORK_END = "DATE_WORK_END";
        public const string YEAR_WORK = "YEAR_WORK";
    }
}
