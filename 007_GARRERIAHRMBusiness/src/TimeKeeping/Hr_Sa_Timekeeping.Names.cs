// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_Sa_Timekeeping.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Sa_Timekeeping
    {
        public const string NUM_HOUR = "NUM_HOUR";
    }
}
