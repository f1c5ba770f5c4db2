// Names that Hr_Plan_OverTime_New.CheckMaxOTData.cs read as GARRERIAMessages.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAMessages
    {
        public const string IsToTalMaxOtR2 = "IsToTalMaxOtR2";
        public const string MsgPassMaxTotalOvertime = "MsgPassMaxTotalOvertime";
    }
}
