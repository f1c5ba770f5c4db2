// Names that HR_Time_Work_V4.19.cs read as SystemLanguage.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SystemLanguage
    {
        public const string CurrentLanguage = "CurrentLanguage";
    }
}
