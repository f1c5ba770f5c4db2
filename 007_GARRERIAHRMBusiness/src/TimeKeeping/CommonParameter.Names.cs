// Names that Hr_Time_Work_Manual_Ration.cs read as CommonParameter.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CommonParameter
    {
        public const string LIST_PR_ORGANIZATION_ID = "LIST_PR_ORGANIZATION_ID";
        public const string MA_DV = "MA_DV";
    }
}
