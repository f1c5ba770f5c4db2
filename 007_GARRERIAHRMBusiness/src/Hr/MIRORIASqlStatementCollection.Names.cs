// Names that Dm_Seniority_Year.cs reads as MIRORIASqlStatementCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MIRORIASqlStatementCollection
    {
        public const string GET_DM_SENIORITY_YEAR_ALL = "GET_DM_SENIORITY_YEAR_ALL";
    }
}
