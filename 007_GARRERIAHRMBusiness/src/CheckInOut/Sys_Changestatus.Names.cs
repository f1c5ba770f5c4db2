// Names that Hr_Time_Checkinout_Map.LoadData.cs read as Sys_Changestatus.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Sys_Changestatus
    {
        public const string TableName = "TableName";
    }
}
