// Names that Hr_Plan_OverTime_New.CheckMaxOTData.cs read as GARRERIAParameters.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAParameters
    {
        public const string OverTime = "OverTime";
    }
}
