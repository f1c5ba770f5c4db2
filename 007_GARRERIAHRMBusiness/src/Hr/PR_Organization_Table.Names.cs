// Names that Hr_Employee_Education.cs reads as PR_Organization_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class PR_Organization_Table
    {
        public const string g_LawCode = "g_LawCode";
        public const string g_OrganizationCode = "g_OrganizationCode";
        public const string g_TableName = "g_TableName";
    }
}
