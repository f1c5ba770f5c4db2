// Names that Dm_Contract_Type.cs reads as Hr_Contract.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Contract
    {
        public const string GET_DESC_Contract_Type = "GET_DESC_Contract_Type";
    }
}
