// Names that Hr_Plan_OverTime_New.EmailServices.cs read as CMConstant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CMConstant
    {
        public const string DateTimeFormatAppLoad3 = "DateTimeFormatAppLoad3";
        public const string FullAuthoriztion = "FullAuthoriztion";
        public const string SecoundLevel = "SecoundLevel";
    }
}
