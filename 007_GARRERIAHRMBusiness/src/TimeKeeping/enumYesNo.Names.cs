// Names that Hr_Time_Work_Tmp.LeaveAndWorkingIds.cs read as enumYesNo.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class enumYesNo
    {
        public const int Yes = 0;
    }
}
