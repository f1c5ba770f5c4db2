// Names that Dm_Seniority_Year.cs reads as MIRORIATableCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MIRORIATableCollection
    {
        public const string HRM_DM_SENIORITY_YEAR = "HRM_DM_SENIORITY_YEAR";
    }
}
