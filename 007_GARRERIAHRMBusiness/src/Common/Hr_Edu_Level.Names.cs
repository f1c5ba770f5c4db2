// Names that BI_Data.LoadDataBiHrmSummary.cs reads as Hr_Edu_Level.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Hr_Edu_Level
    {
        public const string c_edu_level = "c_edu_level";
    }
}
