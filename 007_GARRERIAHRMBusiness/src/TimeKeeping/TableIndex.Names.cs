// Names that Hr_Time_Work_V4.ServiceCalculateTimeWork.cs read as TableIndex.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TableIndex
    {
        public const int DataTable = 0;
        public const int ResultSP = 0;
        public const int TimeSheet = 0;
    }
}
