// Names that Hr_Time_Work_V4_Tmp.ForUpdateEmloyee.cs read as CultureInfoName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CultureInfoName
    {
        public const int Year_Atlantic = 0;
        public const int Year_BELVEVIK = 0;
        public const int Year_Laos = 0;
    }
}
