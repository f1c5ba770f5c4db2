// Names that Hr_Time_Work_V4_Tmp.ForUpdateEmloyee.cs read as Hr_TimeType.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_TimeType
    {
        public const string LateSick = "LateSick";
    }
}
