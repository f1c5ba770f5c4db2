// Names that Dm_Seniority_Year.cs reads as MIRORIAFieldCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MIRORIAFieldCollection
    {
        public const string CREATOR = "CREATOR";
        public const string DATE_CREATE = "DATE_CREATE";
        public const string END_YEAR = "END_YEAR";
        public const string IS_SPECIAL = "IS_SPECIAL";
        public const string QUALIFY_YEAR = "QUALIFY_YEAR";
        public const string SENY_UID = "SENY_UID";
        public const string START_YEAR = "START_YEAR";
    }
}
