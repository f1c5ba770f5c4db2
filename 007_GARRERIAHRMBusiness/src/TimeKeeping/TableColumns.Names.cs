// Names that Hr_Time_Work_Import.cs read as TableColumns.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TableColumns
    {
        public const string FIRST_COLUMN = "FIRST_COLUMN";
        public const string LAST_COLUMN = "LAST_COLUMN";
    }
}
