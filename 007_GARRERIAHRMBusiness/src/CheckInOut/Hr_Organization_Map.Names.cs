// Names that Hr_Time_Checkinout_Map.LoadData.cs read as Hr_Organization_Map.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Hr_Organization_Map
    {
        public const string TableName = "TableName";
    }
}
