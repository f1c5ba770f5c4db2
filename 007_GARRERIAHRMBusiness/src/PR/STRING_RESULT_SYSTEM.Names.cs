// Names that Pr_Pit_Data.ImportData.cs read as STRING_RESULT_SYSTEM.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class STRING_RESULT_SYSTEM
    {
        public const string DAY_INSERT_END_GREATER_THAN_DAY_END = "";
    }
}
