// Names that Hr_Time_Checkinout_Map.6.cs read as BuildJoinSql.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class BuildJoinSql
    {
        public const string commandSqlText = "";
    }
}
