// Names that Hr_Time_Work_V3.LoadData.cs read as _DataTempOriginal.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class _DataTempOriginal
    {
        public const string TableName = "TableName";
    }
}
