// Names that Dm_Tree_Position.cs reads as HRParameter.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRParameter
    {
        public const string AUTOINFO_TYPE_ID = "AUTOINFO_TYPE_ID";
    }
}
