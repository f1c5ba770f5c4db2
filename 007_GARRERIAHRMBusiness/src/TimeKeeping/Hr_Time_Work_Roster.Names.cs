// Names that Hr_Time_Work_V3.LoadData.cs read as Hr_Time_Work_Roster.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Work_Roster
    {
        public const string DATE_END = "DATE_END";
        public const string DATE_START = "DATE_START";
    }
}
