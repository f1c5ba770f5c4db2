// Names that Status_Hr_Require.cs reads as SHr_Require.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SHr_Require
    {
        public const string thRequire_Id = "thRequire_Id";
    }
}
