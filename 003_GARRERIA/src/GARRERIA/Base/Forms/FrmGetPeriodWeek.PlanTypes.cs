namespace GARRERIA.Base.Forms
{
    /// <summary>Plan types the period form reads and returns, each its own name.</summary>
    internal static class CAPlanRecord
    {
        public const string const_CAPlanType_CompanyDefine = "CompanyDefine";
        public const string const_CAPlanType_OrganDefine = "OrganDefine";
        public const string const_CAPlanType_PersonalDefine = "PersonalDefine";
    }
}
