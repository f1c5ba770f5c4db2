namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// The business relationship roles (BussinessRelationshipType); constants, as its switch
    /// needs them. Each value is the stored key, the same as its name.
    /// </summary>
    public static partial class RoleType
    {
        public const string Adverse_Party = "Adverse_Party";
        public const string Alliance = "Alliance";
        public const string General_Counsel = "General_Counsel";
        public const string Investment = "Investment";
        public const string Landlord = "Landlord";
        public const string Lendee = "Lendee";
        public const string Lender = "Lender";
        public const string Lessee = "Lessee";
        public const string Lessor = "Lessor";
        public const string Pension_Plan = "Pension_Plan";
        public const string Subcontractor = "Subcontractor";
        public const string Supplier = "Supplier";
        public const string Tenant = "Tenant";
        public const string Vendor = "Vendor";
    }
}
