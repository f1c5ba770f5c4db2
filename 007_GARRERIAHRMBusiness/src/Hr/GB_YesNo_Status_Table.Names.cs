// Names that Hr_Employee_Education.cs reads as GB_YesNo_Status_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GB_YesNo_Status_Table
    {
        public const string g_TableName = "g_TableName";
        public const string g_YN_Status_Code = "g_YN_Status_Code";
    }
}
