// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs reads as GARRERIA.Base.Classes.CalcuCollection.X.
namespace GARRERIA.Base.Classes
{
    internal static class CalcuCollection
    {
        public const string CalcuAll = "CalcuAll";
        public const string CalcuNoAll = "CalcuNoAll";
    }
}
