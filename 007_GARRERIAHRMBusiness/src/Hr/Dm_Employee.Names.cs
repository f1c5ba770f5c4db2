// Names that Status_Hr_Require.cs reads as Dm_Employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Employee
    {
        public const string FIRSTNAME = "FIRSTNAME";
        public const string LASTNAME = "LASTNAME";
        public const string TABLE = "TABLE";
        public const string thTableName = "thTableName";
    }
}
