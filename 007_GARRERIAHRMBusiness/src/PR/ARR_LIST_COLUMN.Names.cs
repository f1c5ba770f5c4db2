// Names that Pr_Pit_Data.LoadFields.cs read as ARR_LIST_COLUMN.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ARR_LIST_COLUMN
    {
        public const int Length = 0;
    }
}
