// Names that Status_Hr_Require.cs reads as Dm_Employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Employee
    {
        public const string thTableName = "thTableName";
    }
}
