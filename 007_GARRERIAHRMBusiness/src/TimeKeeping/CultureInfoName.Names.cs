// Names that Hr_Time_Work_V4_Tmp.10.cs read as CultureInfoName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CultureInfoName
    {
        public const string Year_Atlantic = "Year_Atlantic";
        public const string Year_BELVEVIK = "Year_BELVEVIK";
        public const string Year_Laos = "Year_Laos";
    }
}
