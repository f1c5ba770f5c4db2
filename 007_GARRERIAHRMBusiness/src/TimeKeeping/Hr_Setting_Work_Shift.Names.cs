// Names that Hr_Time_Work_V3.LoadData.cs read as Hr_Setting_Work_Shift.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Setting_Work_Shift
    {
        public const string FIRST_LAST_HALF = "FIRST_LAST_HALF";
    }
}
