// The table name that Status_Hr_Require.cs reads as Dm_Department.thTableName.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Department
    {
        public const string thTableName = "Dm_Department";
    }
}
