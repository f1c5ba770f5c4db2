// Names that BI_Data.RecruitmentData.cs reads as SqlUserContext.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class SqlUserContext
    {
        public const string COL_ORG_ID = "ORG_ID";
    }
}
