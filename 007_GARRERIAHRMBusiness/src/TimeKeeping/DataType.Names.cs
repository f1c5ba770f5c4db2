// Names that Hr_Plan_Stoppage.cs compares with DataColumn.DataType.Name as DataType.X: the names of
// the column types.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static class DataType
    {
        public const string Boolean = "Boolean";
        public const string DateTime = "DateTime";
        public const string String = "String";
    }
}
