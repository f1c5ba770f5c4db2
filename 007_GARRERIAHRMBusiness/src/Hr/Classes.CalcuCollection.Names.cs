// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs reads as GARRERIA.Base.Classes.CalcuCollection.X: the short flags of its
// isCalcAll / isLoadEmpty parameters, all employees (1) or not all (0).
namespace GARRERIA.Base.Classes
{
    internal static class CalcuCollection
    {
        public const short CalcuAll = 1;
        public const short CalcuNoAll = 0;
    }
}
