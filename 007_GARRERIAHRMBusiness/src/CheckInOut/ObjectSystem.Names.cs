// Names that Hr_Time_Checkinout_Map.SaveAllAndSetManager.cs read as ObjectSystem.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class ObjectSystem
    {
        public const string DateFormatString = "DateFormatString";
    }
}
