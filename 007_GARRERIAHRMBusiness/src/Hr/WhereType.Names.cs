// Names that Dm_Develop_Politics.cs reads as WhereType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class WhereType
    {
        public const string INNER = "INNER";
    }
}
