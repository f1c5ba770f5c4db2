// Names that Status_Hr_Require.cs reads as Departments.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Departments
    {
        public const string thTableName = "thTableName";
        public const string vSortOrder = "vSortOrder";
    }
}
