// Names that Hr_Time_Work_Tmp.LoadData.cs read as _dt_TimeWork_old.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class _dt_TimeWork_old
    {
        public const string TableName = "TableName";
    }
}
