// Names that BI_Data.RecruitmentData.cs reads as COL.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class COL
    {
        public const string CHECKED = "CHECKED";
    }
}
