// Names that HR_Time_Work_V4.SmoothAndCheckTimeWork.cs read as SystemLanguage.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SystemLanguage
    {
        public const string CurrentLanguage = "CurrentLanguage";
    }
}
