// Names that Import_Dm_From_Excel.Import_Excel.cs reads as Hr_OnceTimeRewardAndPunish.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_OnceTimeRewardAndPunish
    {
        public const string RTDescription = "RTDescription";
        public const string RTOrganizationParent_Id = "RTOrganizationParent_Id";
        public const string RTOrganization_Id = "RTOrganization_Id";
    }
}
